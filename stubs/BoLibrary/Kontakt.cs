// Stand-in for the contact data of the business-object library (IKontakt), as the JSON data set holds them
// (the contact of a debtor or creditor account).
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    public class Kontakt : IKontakt
    {
        /// <summary>Anrede einer Person; Unternehmen haben keine.</summary>
        public string Anrede { get; set; }

        public string Name { get; set; }

        public string Name2 { get; set; }

        public string Name3 { get; set; }

        public string Name4 { get; set; }

        public List<Kommunikation> Kommunikation { get; set; } = new List<Kommunikation>();

        public List<Adresse> Adresse { get; set; } = new List<Adresse>();

        public Guid GUID { get; set; }

        [JsonIgnore]
        public FirmenDaten FirmenDaten => Anrede == null ? new FirmenDaten { Bezeichnung = Name } : null;

        [JsonIgnore]
        public PersonDaten PersonDaten => Anrede == null ? null : new PersonDaten { Anrede = Anrede };

        public void Dispose()
        {
        }
    }
}
