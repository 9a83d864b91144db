using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Zugang zur Business-Objekt-Bibliothek: Mandanten, Kanzlei und Benutzer.
    /// <see cref="ResourceConnection.ConnectToLibrary()"/> liefert sie.
    /// </summary>
    public interface IBOLibrary : IDisposable
    {
        /// <summary>
        /// Sperrt die Bibliothek für diese Verbindung; der Kontext gibt die Sperre beim Dispose frei.
        /// </summary>
        IContext Lock();

        /// <summary>
        /// Liefert den noch gültigen Kontext zurück oder sperrt neu.
        /// </summary>
        IContext ReLock(IContext context);

        /// <summary>
        /// Gibt alle Sperren dieser Verbindung frei.
        /// </summary>
        void UnLock();

        void Close();

        bool IsOpen();

        IKanzlei GetHauptkanzlei();

        /// <summary>
        /// Benutzer mit dem Anmeldenamen, null wenn es ihn nicht gibt.
        /// </summary>
        IUser GetUser(string userName);

        /// <summary>
        /// Die Mandanten (isKanzlei = false) oder die Kanzlei-Mandanten (isKanzlei = true).
        /// </summary>
        IMandanten GetMandanten(bool isKanzlei);

        /// <summary>
        /// Mandant mit der Nummer, null wenn es ihn nicht gibt.
        /// </summary>
        IMandant GetMandant(uint mandantNr, bool isKanzlei = false);

        /// <summary>
        /// Mandant mit der Organisations-ID im Portal, null wenn es ihn nicht gibt.
        /// </summary>
        IMandant GetMandant(Guid portalOrganizationId);

        /// <summary>
        /// Die Kanzleistempel der Kanzlei.
        /// </summary>
        IKanzleistempelContainer KanzleistempelContainer { get; }

        /// <summary>
        /// Mandant oder Kanzlei-Mandant mit der Nummer, geladen für den Zweck; null wenn es ihn nicht gibt.
        /// </summary>
        IMandant GetMandant(uint mandantNr, MandantLoadContext loadContext);

        /// <summary>Das Produkt, das die Bibliothek bedient.</summary>
        Implementierung SourceType { get; }

        string SourceName { get; }

        /// <summary>Kanzlei mit der Nummer, null wenn es sie nicht gibt.</summary>
        IKanzlei GetKanzlei(uint kanzleiNr);

        /// <summary>Die Mitarbeiter der Kanzlei (0: der Hauptkanzlei).</summary>
        List<IMitarbeiter> GetMitarbeiterListe(uint kanzleiNr);

        /// <summary>Mitarbeiter der Kanzlei (0: der Hauptkanzlei) mit der Nummer, null wenn es ihn nicht gibt.</summary>
        IMitarbeiter GetMitarbeiter(uint kanzleiNr, uint mitarbeiterNr);

        List<IUser> GetUsers();

        IGlobalDataFactory GetGlobalDataFactory();

        /// <summary>Meldungen der Bibliothek an den Benutzer.</summary>
        ISystemMessages GetSystemMessages();

        List<CPMBusinessUnit> GetCPMBusinessUnits();

        List<CPMBusinessUnitGroup> GetCPMBusinessUnitGroups();

        /// <summary>Organisationseinheit mit der GUID, null wenn es sie nicht gibt.</summary>
        CPMBusinessUnit GetCPMBusinessUnit(Guid guid);

        CPMBusinessUnitGroup GetCPMBusinessUnitGroup(Guid guid);

        IPortalInformation GetPortalInformation();

        IPortalSettingsManager GetPortalSettingsManager();

        /// <summary>
        /// Die Portalnachrichten: Dateien an die Organisationen im Portal.
        /// </summary>
        IPortalNachrichtenVerwaltung GetPortalNachrichtenVerwaltung();
    }
}
