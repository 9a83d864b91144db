using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Die Teilnahme der Kanzlei am Portal.
    /// </summary>
    public interface IPortalInformation
    {
        /// <summary>Organisations-ID der Kanzlei im Portal, Guid.Empty ohne Portal.</summary>
        Guid GetPortalOrganizationId();

        /// <summary>Nimmt die Kanzlei am Portal teil?</summary>
        bool IsPortalActivated();
    }

    /// <summary>
    /// Die Portal-Einstellungen der Datenbank.
    /// </summary>
    public interface IPortalSettingsManager
    {
        /// <summary>Die Portal-ID der Datenbank in geschweiften Klammern, leer ohne Portal.</summary>
        string GetPortalIdDbProperty();
    }
}
