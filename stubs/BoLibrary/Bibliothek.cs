// Stand-in for the business-object library (IBOLibrary) over the JSON data set (Datenbestand).
using System;
using System.Collections.Generic;
using System.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    public class Bibliothek : IBOLibrary
    {
        private Datenbestand _bestand;
        private Sperrkontext _kontext;

        public Bibliothek(Datenbestand bestand)
        {
            _bestand = bestand;
        }

        /// <summary>Der Datenbestand der Verbindung; wirft, wenn sie geschlossen ist.</summary>
        public Datenbestand Bestand
        {
            get
            {
                if (_bestand == null)
                    throw new InvalidOperationException("Die Verbindung zur Bibliothek ist geschlossen.");
                return _bestand;
            }
        }

        /// <summary>Hält die Verbindung eine Sperre?</summary>
        public bool IsLocked => _kontext != null && _kontext.Gueltig;

        public IContext Lock()
        {
            if (_bestand == null)
                throw new InvalidOperationException("Die Verbindung zur Bibliothek ist geschlossen.");
            if (!IsLocked)
                _kontext = new Sperrkontext();
            _kontext.Tiefe++;
            return _kontext;
        }

        public IContext ReLock(IContext context)
        {
            return context == _kontext && IsLocked ? context : Lock();
        }

        public void UnLock()
        {
            _kontext?.Freigeben();
            _kontext = null;
        }

        public void Close()
        {
            UnLock();
            _bestand?.Schliessen();
            _bestand = null;
        }

        public bool IsOpen()
        {
            return _bestand != null;
        }

        public void Dispose()
        {
            Close();
        }

        public IKanzlei GetHauptkanzlei()
        {
            return Bestand.Kanzlei;
        }

        public IUser GetUser(string userName)
        {
            return Bestand.Benutzer.FirstOrDefault(b => string.Equals(b.Name, userName, StringComparison.OrdinalIgnoreCase));
        }

        public IMandanten GetMandanten(bool isKanzlei)
        {
            return new Mandanten(Bestand.Mandanten.Where(m => m.IstKanzlei == isKanzlei).OrderBy(m => m.MandantNr));
        }

        public IMandant GetMandant(uint mandantNr, bool isKanzlei = false)
        {
            return Bestand.FindeMandant(mandantNr, isKanzlei);
        }

        public IMandant GetMandant(Guid portalOrganizationId)
        {
            return Bestand.Mandanten.FirstOrDefault(m => m.PortalOrganizationId == portalOrganizationId);
        }

        public IKanzleistempelContainer KanzleistempelContainer => new KanzleistempelContainer(Bestand);

        public IMandant GetMandant(uint mandantNr, MandantLoadContext loadContext)
        {
            return Bestand.Mandanten.FirstOrDefault(m => m.MandantNr == mandantNr);
        }

        public Implementierung SourceType => Bestand.Implementierung;

        public string SourceName => Bestand.Quellname;

        public IKanzlei GetKanzlei(uint kanzleiNr)
        {
            return Bestand.Kanzlei != null && Bestand.Kanzlei.Nr == kanzleiNr ? Bestand.Kanzlei : null;
        }

        public List<IMitarbeiter> GetMitarbeiterListe(uint kanzleiNr)
        {
            return kanzleiNr == 0 || GetKanzlei(kanzleiNr) != null ? Bestand.Mitarbeiter.Cast<IMitarbeiter>().ToList() : new List<IMitarbeiter>();
        }

        public IMitarbeiter GetMitarbeiter(uint kanzleiNr, uint mitarbeiterNr)
        {
            return GetMitarbeiterListe(kanzleiNr).FirstOrDefault(m => m.MitarbeiterNr == mitarbeiterNr);
        }

        public List<IUser> GetUsers()
        {
            return Bestand.Benutzer.Cast<IUser>().ToList();
        }

        public IGlobalDataFactory GetGlobalDataFactory()
        {
            return Bestand;
        }

        public ISystemMessages GetSystemMessages()
        {
            return SystemMessages.Instance;
        }

        public List<CPMBusinessUnit> GetCPMBusinessUnits()
        {
            return Bestand.Organisationseinheiten;
        }

        public List<CPMBusinessUnitGroup> GetCPMBusinessUnitGroups()
        {
            return Bestand.Organisationsgruppen;
        }

        public CPMBusinessUnit GetCPMBusinessUnit(Guid guid)
        {
            return Bestand.Organisationseinheiten.FirstOrDefault(e => e.GUID == guid);
        }

        public CPMBusinessUnitGroup GetCPMBusinessUnitGroup(Guid guid)
        {
            return Bestand.Organisationsgruppen.FirstOrDefault(g => g.GUID == guid);
        }

        public IPortalInformation GetPortalInformation()
        {
            return new PortalEinstellungen(Bestand);
        }

        public IPortalSettingsManager GetPortalSettingsManager()
        {
            return new PortalEinstellungen(Bestand);
        }

        public IPortalNachrichtenVerwaltung GetPortalNachrichtenVerwaltung()
        {
            return new Portalnachrichten(Bestand);
        }
    }

    /// <summary>
    /// Sperre einer <see cref="Bibliothek"/>: jedes Lock zählt eine Stufe, jedes Dispose gibt eine frei,
    /// UnLock alle.
    /// </summary>
    public class Sperrkontext : IContext
    {
        internal int Tiefe { get; set; }

        public bool Gueltig => Tiefe > 0;

        internal void Freigeben()
        {
            Tiefe = 0;
        }

        public void ReleaseAll()
        {
            Freigeben();
        }

        public void Dispose()
        {
            if (Tiefe > 0)
                Tiefe--;
        }
    }
}
