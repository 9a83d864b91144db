using System;
using WeldeVia.Definitions.Common;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Mandant der Kanzlei.
    /// </summary>
    public interface IMandant : IDisposable
    {
        uint MandantNr { get; }

        string GetKurzbezeichnung();

        /// <summary>
        /// Organisations-ID des Mandanten im Portal, null ohne Portal.
        /// </summary>
        Guid? GetPortalOrganizationId();

        MandantenPortalStatus GetPortalStatus();

        /// <summary>
        /// Darf der Benutzer auf den Mandanten zugreifen?
        /// </summary>
        bool IsAccessGranted(IUser user);

        /// <summary>
        /// Der Datencontainer der Art; Änderungen an seinen Datensätzen bleiben beim Mandanten gespeichert.
        /// </summary>
        IDbDataContainer GetDataContainer(EnumDbDataType dataType);
    }
}
