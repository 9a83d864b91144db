namespace ElsterXml.Brm
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenehmigenAntwortCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("GenehmigenAntwort", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DescriptionAttribute("Zusätzliche Felder in der Antwort auf \"Antrag Genehmigen\".")]
    public class GenehmigenAntwortCType {
        [System.Xml.Serialization.XmlElementAttribute("AntragsDatum", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("Der Zeitpunkt, an dem der Antrag gestellt wurde.")]
        public System.DateTime AntragsDatum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AntragsStatus", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Der Status, den der Antrag nach Bearbeiten der Genehmigung hat (mögliche Zustände: \"" +
            "genehmigt\" oder \"abgelehnt\").")]
        public AntragStatusSType AntragsStatus {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Recht", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DescriptionAttribute("Der Name des speziellen Rechts, das dem Datenabrufer durch diese Genehmigung zugestand" +
            "en wurde.")]
        public string Recht {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DatenabruferName", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Der Name des Datenabrufers, Länge maximal 160 Zeichen. Zusammengesetzt aus: Vorname, Vo" +
            "rsatz (wie z.B. \"von und zu\"), Nachname und Zusatz (wie z.B. \"sen.\") im Falle einer" +
            " mit IdNr registrierten Person. Im Fall einer Organisation steht hier der Name de" +
            "r Organisation.")]
        public string DatenabruferName {
            get;
            set;
        }
    }
}
