using System;
using WeldeVia.Definitions.Common;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Mandant der Kanzlei.
    /// </summary>
    public interface IMandant : IDisposable
    {
        uint MandantNr { get; }

        /// <summary>Eindeutige Id des Mandantensatzes (Mandanten und Kanzlei-Mandanten zusammen).</summary>
        int MandantId { get; }

        string GetKurzbezeichnung();

        /// <summary>
        /// Organisations-ID des Mandanten im Portal, null ohne Portal.
        /// </summary>
        Guid? GetPortalOrganizationId();

        /// <summary>
        /// Organisations-ID des Mandanten im Portal; mit <paramref name="auchInaktive"/> auch bei inaktivem Portal.
        /// </summary>
        Guid? GetPortalOrganizationId(bool auchInaktive);

        /// <summary>
        /// Legt die SDN-ID des Mandanten an (für Mandanten ohne Portal), wenn er noch keine hat.
        /// </summary>
        void GenerateSDNMandantId();

        Guid? GetSDNMandantId();

        bool IsKanzlei();

        Guid? CpmBusinessUnitId { get; }

        Guid? CpmBusinessUnitGroupId { get; }

        /// <summary>
        /// Die Stammdaten des Mandanten (zum Stichtag, ohne Stichtag die aktuellen).
        /// </summary>
        IMandantenDaten GetMandantenInterface(DateTime? stichtag = null);

        MandantenPortalStatus GetPortalStatus();

        /// <summary>
        /// Darf der Benutzer auf den Mandanten zugreifen?
        /// </summary>
        bool IsAccessGranted(IUser user);

        /// <summary>
        /// Der Datencontainer der Art; Änderungen an seinen Datensätzen bleiben beim Mandanten gespeichert.
        /// </summary>
        IDbDataContainer GetDataContainer(EnumDbDataType dataType);

        /// <summary>
        /// Der Kennzahlenwürfel des Mandanten, null ohne Fibu.
        /// </summary>
        IWuerfel GetWuerfel();

        /// <summary>
        /// Das Projekt des Sachgebiets, null wenn der Mandant keines hat.
        /// </summary>
        IProject GetProject(ProjektSachgebiet sachgebiet, int version = 0);

        /// <summary>
        /// Die Auswertungskreise der Fibu, null ohne Fibu.
        /// </summary>
        List<Auswertungskreis> LoadAuswertungskreise();

        /// <summary>
        /// Die am Stichtag gültigen Buchungskreise.
        /// </summary>
        IEnumerable<Buchungskreis> LoadBuchungskreise(DateTime stichtag);

        Auswertungskreis GetAuswertungskreisHandelsbilanz(DateTime stichtag);

        Auswertungskreis GetAuswertungskreisSteuerbilanz(DateTime stichtag);
    }
}
