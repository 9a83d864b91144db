/*
 * Top-level container that puts type, year, period, title, Vorbehaltstext, header data and the
 * list of JahresabschlussAuswertung entries into one data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Business.Beratung.VisualReports.Model;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model
{
    [DataContract]
    public class JahresabschlussPraesentation
    {
        
        /// <summary>
        /// A plain field without DataMember, so the Mandant lives only in memory and is not part of
        /// the serialized presentation.
        /// </summary>
        public Mandant Mandant = new Mandant();

        [DataMember]
        public string Type { get; private set; }
        [DataMember]
        public int Periode { get; set; }
        [DataMember]
        public int Jahr { get; private set; }
        [DataMember]
        public string Bezeichnung { get; set; }
        [DataMember]
        public int Version { get; private set; }
        [DataMember]
        public string Vorbehaltstext { get; set; }
        [DataMember]
        public AuswertungsKopfDaten KopfDaten { get; set; }
        [DataMember]
        public List<JahresabschlussAuswertung> Auswertungen { get; set; }

        public JahresabschlussPraesentation()
        {
            
        }

        public JahresabschlussPraesentation(string type, int jahr)
        {
            // Fixes the version at 2. Periode is not set here and keeps its default of 0 until a
            // caller assigns it.
            Version = 2;
            Jahr = jahr;
            Type = type;
        }
    }
}
