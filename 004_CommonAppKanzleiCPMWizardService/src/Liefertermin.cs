using System;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
    /// <summary>
    /// Start and delivery dates of one process of a sent service agreement.
    /// </summary>
    public class Liefertermin
    {
        public string VorgangId { get; set; }

        public string Vorgang { get; set; }

        public DateTime Startdatum { get; set; }

        public DateTime? LieferterminMandant { get; set; }

        public DateTime? LieferterminKanzlei { get; set; }
    }
}
