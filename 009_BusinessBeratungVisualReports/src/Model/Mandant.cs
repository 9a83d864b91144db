/*
 * Serializable client data. Mandant bundles one MandantDaten record and a list of Bilanz lines,
 * both created by field initializers, so a Mandant made with new starts with an empty record and
 * an empty list. MandantDaten holds the client master data plus ReportingJahr, ReportingMonat and
 * ReportingMonatString.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Business.Beratung.VisualReports.Model
{
    [DataContract]
    public class Mandant
    {
        [DataMember(Name = "MandantDaten")]
        public MandantDaten MandantDaten = new MandantDaten();

        /// <summary>
        /// The C# name is Bilanz, but the serialized key is BilanzPositionen.
        /// </summary>
        [DataMember(Name = "BilanzPositionen")]
        public List<Bilanz> Bilanz = new List<Bilanz>();

        public Mandant()
        {
        }
    }

    [DataContract]
    public class MandantDaten
    {
        /// <summary>
        /// No Name is given on these members, so each serializes under its C# name.
        /// </summary>
        [DataMember]
        public uint Nr { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Rechtsform { get; set; }

        [DataMember]
        public string Kurzbezeichnung { get; set; }

        [DataMember]
        public string Strasse { get; set; }

        [DataMember]
        public string ArtUnternehmen { get; set; }

        [DataMember]
        public string PLZ { get; set; }

        [DataMember]
        public string Ort { get; set; }

        [DataMember]
        public string UST_Identnummer { get; set; }
        [DataMember]
        public int ReportingJahr { get; set; }

        [DataMember]
        public int ReportingMonat { get; set; }

        [DataMember]
        public string ReportingMonatString { get; set; }

        public MandantDaten()
        { }

        /// <summary>
        /// Fills only the master data; ArtUnternehmen and the three Reporting members keep null or
        /// 0.
        /// </summary>
        public MandantDaten(uint nr, string name, string rechtsform, string kurzbezeichnung, string strasse, string plz, string ort, string ust_nr)
        {
            Nr = nr;
            Name = name;
            Rechtsform = rechtsform;
            Kurzbezeichnung = kurzbezeichnung;
            Strasse = strasse;
            PLZ = plz;
            Ort = ort;
            UST_Identnummer = ust_nr;
        }
    }
}
