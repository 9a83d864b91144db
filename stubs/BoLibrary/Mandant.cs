// Stand-in for a client of the business-object library (IMandant), as the JSON data set holds it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    public class Mandant : IMandant
    {
        public uint MandantNr { get; set; }

        public string Kurzbezeichnung { get; set; }

        /// <summary>Der Mandantensatz der Kanzlei selbst.</summary>
        public bool IsKanzlei { get; set; }

        public Guid? PortalOrganizationId { get; set; }

        public MandantenPortalStatus PortalStatus { get; set; }

        /// <summary>Benutzer mit Zugriff auf den Mandanten; ohne Liste haben alle Benutzer Zugriff.</summary>
        public List<string> Zugriff { get; set; }

        /// <summary>Die Datencontainer des Mandanten nach Art.</summary>
        public Dictionary<EnumDbDataType, List<DbDatensatz>> Datencontainer { get; set; } = new Dictionary<EnumDbDataType, List<DbDatensatz>>();

        [JsonIgnore]
        internal Datenbestand Bestand { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        public string GetKurzbezeichnung()
        {
            return Kurzbezeichnung;
        }

        public Guid? GetPortalOrganizationId()
        {
            return PortalOrganizationId;
        }

        public MandantenPortalStatus GetPortalStatus()
        {
            return PortalStatus;
        }

        public bool IsAccessGranted(IUser user)
        {
            var benutzer = user as Benutzer;
            return benutzer != null && (Zugriff == null || Zugriff.Exists(name => string.Equals(name, benutzer.Name, StringComparison.OrdinalIgnoreCase)));
        }

        public IDbDataContainer GetDataContainer(EnumDbDataType dataType)
        {
            List<DbDatensatz> saetze;
            if (!Datencontainer.TryGetValue(dataType, out saetze))
                Datencontainer[dataType] = saetze = new List<DbDatensatz>();
            return new DbDatenContainer(saetze, Bestand);
        }

        public void Dispose()
        {
        }
    }
}
