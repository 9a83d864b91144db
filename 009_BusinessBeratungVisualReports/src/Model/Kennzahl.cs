/*
 * Data contract for one Kennzahl: ID, Bezeichnung, the current value and the values of the two
 * previous years, serialized under the DataMember names in a fixed contract namespace.
 */
using System.Runtime.Serialization;

namespace Business.Beratung.VisualReports.Model
{
    [DataContract(Name = "Kennzahl", Namespace = "http://www.vendor.example")]
    public class Kennzahl
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        [DataMember(Name = "Bezeichnung")]
        public string Bezeichnung { get; set; }
        [DataMember(Name = "Wert")]
        public decimal Wert { get; set; }

        [DataMember(Name = "WertVorjahr1")]
        public decimal WertVorjahr1 { get; set; }

        [DataMember(Name = "WertVorjahr2")]
        public decimal WertVorjahr2 { get; set; }
    }
}
