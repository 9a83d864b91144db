/*
 * Data contract for one account. NR, Kurzbezeichnung, Langbezeichnung, AB, Soll, Haben and Saldo
 * are public fields; Wertvorjahr and WertVor2Jahren are properties; Bilanzwerte is a list of named
 * values. The seven-argument constructor fills only the fields, so the two prior-year properties
 * stay 0 and Bilanzwerte stays null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Business.Beratung.VisualReports.Model
{
    [DataContract(Name = "Konto", Namespace = "http://www.vendor.example")]
    public class Konto
    {
        [DataMember(Name = "NR")]
        public ulong NR;

        [DataMember(Name = "Kurzbezeichnung")]
        public string Kurzbezeichnung;

        [DataMember(Name = "Langbezeichnung")]
        public string Langbezeichnung;

        [DataMember(Name = "AB")]
        public decimal AB;

        [DataMember(Name = "Soll")]
        public decimal Soll;
        [DataMember(Name = "Haben")]
        public decimal Haben;

        [DataMember(Name = "Saldo")]
        public decimal Saldo;

        [DataMember(Name = "WertVorJahr")]
        public decimal Wertvorjahr
        {
            get;
            set;
        }

        [DataMember(Name = "WertVor2Jahren")]
        public decimal WertVor2Jahren
        {
            get;
            set;
        }

        /// <summary>
        /// No Name is given, so it serializes under its member name Bilanzwerte.
        /// </summary>
        [DataMember]
        public List<KeyValuePair<string, decimal>> Bilanzwerte { get; set; }

        public Konto(ulong nr, string kurzbezeichnung, string langbezeichnung, decimal ab, decimal soll, decimal haben, decimal saldo)
        {
            NR = nr;
            Kurzbezeichnung = kurzbezeichnung;
            Langbezeichnung = langbezeichnung;
            AB = ab;
            Soll = soll;
            Haben = haben;
            Saldo = saldo;
        }

        public Konto()
        {
        }
    }
}
