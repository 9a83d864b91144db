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

        public uint KanzleiId { get; set; }

        public int AktuelleStandortNummer { get; set; }

        /// <summary>Adresse des Hauptstandorts (Standort 0).</summary>
        public Adresse Adresse { get; set; }

        /// <summary>Die weiteren Standorte, ab Nummer 1.</summary>
        public List<Adresse> Standorte { get; set; } = new List<Adresse>();

        /// <summary>Die Portal-ID der Datenbank, null ohne Portal.</summary>
        public Guid? PortalId { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        public Adresse GetAdresse(int standortNummer = 0)
        {
            if (standortNummer == 0)
                return Adresse;
            return standortNummer > 0 && standortNummer <= Standorte.Count ? Standorte[standortNummer - 1] : null;
        }

        public void Dispose()
        {
        }
    }
}
