/*
 * One row of a year overview as a data contract with short keys. It holds current and
 * previous-year values, cumulative sums, TEuro forms, deviations, the month as text, short text
 * and number, a tendency text, a percent flag and a decimal-places count.
 * JahresuebersichtHochrechnung adds nested rows Durchschnitt, Saison, RestWieVorjahr and
 * Individuell, all created with the object.
 */
using System;
using System.Runtime.Serialization;

namespace Business.Beratung.VisualReports.Model
{
    [DataContract]

    public class Jahresuebersicht
    {
        [DataMember(Name = "aju")]
        public decimal AktuellJahresuebersicht { get; set; }

        [DataMember(Name = "vju")]
        public decimal VorJahresuebersicht { get; set; }

        /// <summary>
        /// Nullable, so it can be serialized as null. Of the deviation members, only
        /// VorJahresAbweichung, VorJahresAbweichungKumuliert and
        /// VorJahresAbweichungKumuliertWertTEuro can be null; the rest are 0 when unset.
        /// </summary>
        [DataMember(Name = "vja")]
        public decimal? VorJahresAbweichung { get; set; }

        [DataMember(Name = "vjbw")]
        public decimal VorJahresAbweichungWert { get; set; }

        [DataMember(Name = "vjbwt")]
        public decimal VorJahresAbweichungWertTEuro { get; set; }

        [DataMember(Name = "vjbwk")]
        public decimal? VorJahresAbweichungKumuliert { get; set; }

        [DataMember(Name = "vjbwkw")]
        public decimal VorJahresAbweichungKumuliertWert { get; set; }

        [DataMember(Name = "vjbwkt")]
        public decimal? VorJahresAbweichungKumuliertWertTEuro { get; set; }

        [DataMember(Name = "ajk")]
        public decimal AktuellJahrKumuliert { get; set; }

        [DataMember(Name = "vjk")]
        public decimal VorJahrKumuliert { get; set; }

        [DataMember(Name = "m")]
        public String Monat { get; set; }

        [DataMember(Name = "ms")]
        public String MonatKurz { get; set; }

        [DataMember(Name = "ajut")]
        public decimal AktuellJahresuebersichtTEuro { get; set; }

        [DataMember(Name = "vjut")]
        public decimal VorJahresuebersichtTEuro { get; set; }

        [DataMember(Name = "ajkt")]
        public decimal AktuellJahrKumuliertTEuro { get; set; }

        [DataMember(Name = "vjkt")]
        public decimal VorJahrKumuliertTEuro { get; set; }

        [DataMember(Name = "mi")]
        public Int32 MonatInt { get; set; }

        [DataMember(Name = "t")]
        public string Tendenz { get; set; }

        [DataMember(Name = "p")]
        public bool Prozent { get; set; }

        /// <summary>
        /// Same lower-case member name as the base member that the position constructors fill from
        /// decimalStellenNachKomma.
        /// </summary>
        [DataMember(Name = "dz")]
        public int decimalAwayfromZero { get; set; }
    }

    [DataContract]
    public class JahresuebersichtHochrechnung : Jahresuebersicht
    {
        /// <summary>
        /// The field initializers run when the object is made with new. DataContractSerializer and
        /// DataContractJsonSerializer skip initializers, so a nested row missing from their input
        /// stays null after reading.
        /// </summary>
        [DataMember(Name = "ds")]
        public Jahresuebersicht Durchschnitt = new Jahresuebersicht();

        [DataMember(Name = "s")]
        public Jahresuebersicht Saison = new Jahresuebersicht();
        
        [DataMember(Name = "rw")]
        public Jahresuebersicht RestWieVorjahr = new Jahresuebersicht();

        [DataMember(Name = "i")]
        public Jahresuebersicht Individuell = new Jahresuebersicht();
    }
}
