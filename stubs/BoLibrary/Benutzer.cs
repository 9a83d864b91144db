// Stand-in for a user of the business-object library (IUser), as the JSON data set holds it.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    public class Benutzer : IUser
    {
        /// <summary>Anmeldename.</summary>
        public string Name { get; set; }

        public bool IsDeactivated { get; set; }

        /// <summary>Nummer des Mitarbeiters, der der Benutzer ist.</summary>
        public uint? MitarbeiterNr { get; set; }

        [JsonIgnore]
        internal Datenbestand Bestand { get; set; }

        public IMitarbeiter GetMitarbeiter()
        {
            return MitarbeiterNr == null ? null : Bestand?.Mitarbeiter.FirstOrDefault(m => m.MitarbeiterNr == MitarbeiterNr);
        }

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        public void Dispose()
        {
        }
    }
}
