/*
 * Data contract for one Bilanz line, with explicit member names under a fixed contract namespace.
 * Position through Wert2 are public fields set by the seven-argument constructor. Wertvorjahr and
 * WertVor2Jahren are auto-properties that stay 0 unless assigned.
 */
using System.Runtime.Serialization;

namespace Business.Beratung.VisualReports.Model
{
    [DataContract(Name = "Bilanz", Namespace = "http://www.vendor.example")]
    public class Bilanz
    {
        [DataMember(Name = "Position")]
        public uint Position;

        [DataMember(Name = "Bereich")]
        public string Bereich;

        [DataMember(Name = "Kuerzel")]
        public string Kuerzel;

        [DataMember(Name = "PositionsArt")]
        public string PositionsArt;

        [DataMember(Name = "Bezeichnung")]
        public string Bezeichnung;

        [DataMember(Name = "Wert1")]
        public decimal Wert1;

        [DataMember(Name = "Wert2")]
        public decimal Wert2;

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
        /// Leaves all strings null and all numbers 0.
        /// </summary>
        public Bilanz()
        {

        }

        /// <summary>
        /// Does not set Wertvorjahr or WertVor2Jahren.
        /// </summary>
        public Bilanz(uint position, string bereich, string kuerzel, string positionsArt, string bezeichnung, decimal wert1, decimal wert2)
        {
            Position = position;
            Bereich = bereich;
            Kuerzel = kuerzel;
            PositionsArt = positionsArt;
            Bezeichnung = bezeichnung;
            Wert1 = wert1;
            Wert2 = wert2;
        }
    }
}
