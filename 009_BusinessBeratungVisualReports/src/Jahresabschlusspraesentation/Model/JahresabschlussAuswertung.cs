/*
 * Holds one named evaluation: its list of Auswertungsposition entries, the Overview that arranges
 * their Details for display, and an identifier serialized under the key poid.
 */
using Business.Beratung.VisualReports.Model;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model
{
    [DataContract]
    public class JahresabschlussAuswertung
    {
        [DataMember]
        public string Name { get; private set; }
        [DataMember]
        public List<Auswertungsposition> DataSource { get; set; }
        [DataMember]
        public Overview Overview { get; set; }
        /// <summary>
        /// Has no DataMember attribute, so Art is not part of the data contract and is not written
        /// when the evaluation is serialized.
        /// </summary>
        public string Art { get; set; }
        [DataMember(Name = "poid")]
        public string POID { get; set; }

        public JahresabschlussAuswertung()
        {
            
        }

        public JahresabschlussAuswertung(string bezeichnung, List<Auswertungsposition> listAuswertungsposition, Overview overview, string poid)
        {
            Name = bezeichnung;
            DataSource = listAuswertungsposition;
            Overview = overview;
            POID = poid;
        }
    }
}
