using System;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
    /// <summary>
    /// What the calling application hands to the wizard: the client and, for a batch run, the delivery dates that
    /// replace those of the template.
    /// </summary>
    public interface IServiceAgreementSourceData
    {
        bool IsBatchProcess { get; }

        int MandantNummer { get; }

        DateTime? LieferterminKanzlei { get; }

        DateTime? LieferterminMandant { get; }
    }
}
