// Stand-in for an employee of the business-object library (IMitarbeiter), as the JSON data set holds it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    /// <summary>
    /// Holds an employee as plain settable properties, with empty lists by default; JSON members
    /// without a matching property are kept in Weitere, and the two access methods return each
    /// list's organisations together with whether that list is active.
    /// </summary>
    public class Mitarbeiter : IMitarbeiter
    {
        public Guid? GUID { get; set; }

        public Guid? NetworkmemberId { get; set; }

        public Guid? CpmBusinessUnitId { get; set; }

        public uint MitarbeiterNr { get; set; }

        public string LoginName { get; set; }

        public bool IsPortalAdmin { get; set; }

        public bool HasRightAOKonfigurator { get; set; }

        public bool HasRightAOKommunikation { get; set; }

        public bool HasRightAOVorerfassung { get; set; }

        public DateTime? Eintritt { get; set; }

        public DateTime? Austritt { get; set; }

        public DateTime? Geburtstag { get; set; }

        public Geschlecht Geschlecht { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public string Titel { get; set; }

        public string Kurzbezeichnung { get; set; }

        public List<Kommunikation> Kommunikation { get; set; } = new List<Kommunikation>();

        public List<MitarbeiterArbeitszeiten> MitarbeiterArbeitszeiten { get; set; } = new List<MitarbeiterArbeitszeiten>();

        public List<Adresse> Adressen { get; set; } = new List<Adresse>();

        public List<Bankverbindung> Bankverbindungen { get; set; } = new List<Bankverbindung>();

        /// <summary>Portal-Organisationen, auf die der Mitarbeiter zugreifen darf bzw. nicht darf.</summary>
        public Zugriffsliste ZugriffErlaubt { get; set; } = new Zugriffsliste();

        public Zugriffsliste ZugriffVerweigert { get; set; } = new Zugriffsliste();

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        public List<Guid> ClientAccessAllowedList(out bool active)
        {
            active = ZugriffErlaubt.Aktiv;
            return ZugriffErlaubt.Organisationen;
        }

        public List<Guid> ClientAccessDeniedList(out bool active)
        {
            active = ZugriffVerweigert.Aktiv;
            return ZugriffVerweigert.Organisationen;
        }
    }

    /// <summary>Eine Liste von Portal-Organisationen, die gilt, wenn sie aktiv ist.</summary>
    public class Zugriffsliste
    {
        public bool Aktiv { get; set; }

        public List<Guid> Organisationen { get; set; } = new List<Guid>();
    }
}
