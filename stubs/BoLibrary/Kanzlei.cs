// Stand-in for the firm of the business-object library (IKanzlei), as the JSON data set holds it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    public class Kanzlei : IKanzlei
    {
        public uint Nr { get; set; }

        public string KanzleiName { get; set; }

        /// <summary>Die Portal-ID der Datenbank, null ohne Portal.</summary>
        public Guid? PortalId { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        public void Dispose()
        {
        }
    }
}
