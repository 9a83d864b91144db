// Stand-in for a user of the business-object library (IUser), as the JSON data set holds it.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    public class Benutzer : IUser
    {
        /// <summary>Anmeldename.</summary>
        public string Name { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        public void Dispose()
        {
        }
    }
}
