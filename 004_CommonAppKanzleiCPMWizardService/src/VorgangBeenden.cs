using System;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
    /// <summary>
    /// One process of the chosen template as the wizard starts it: its start period and delivery dates.
    /// </summary>
    internal class VorgangBeenden
    {
        internal VorgangBeenden(Process process)
        {
            Process = process;
            DateTime datum;
            if (DateTime.TryParse(process.clientDeliveryDate, out datum)) LieferterminMandant = datum;
            if (DateTime.TryParse(process.firmDeliveryDate, out datum)) LieferterminKanzlei = datum;
        }

        internal Process Process { get; }

        internal string IdBasisvorgang => Process.typeOfWorkId;

        internal bool IsOnDemand => Process.onDemand;

        internal StartPeriod SelectedStartPeriod { get; set; }

        /// <summary>The start period as the user picked it (a month, or for on-demand processes a date).</summary>
        internal string Startperiode { get; set; }

        internal DateTime StartDatum => DateTime.Parse(SelectedStartPeriod.periodStart);

        internal DateTime? LieferterminMandant { get; set; }

        internal DateTime? LieferterminKanzlei { get; set; }

        internal bool FrameExists { get; set; }
    }
}
