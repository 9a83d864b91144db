namespace ElsterXml.Brm
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("StornoAntwortCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("StornoAntwort", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DescriptionAttribute("Zusätzliche Felder in der Antwort auf \"Antrag stornieren\".")]
    public class StornoAntwortCType {
        [System.Xml.Serialization.XmlElementAttribute("GueltigBis", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        [System.ComponentModel.DescriptionAttribute("Gültigkeit des Antrags, bevor er storniert wurde. Das Datum 9999-12-31 wird als unbef" +
            "ristet gültig interpretiert.")]
        public System.DateTime GueltigBis {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GueltigBisSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Recht", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DescriptionAttribute("Der Name des speziellen Rechts für den offenen oder genehmigten Antrag, der storniert" +
            " wurde.")]
        public string Recht {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AntragsStatus", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Der Status, den der Antrag nach Bearbeiten der Stornierung hat (mögliche Zustände: \"a" +
            "bgelehnt, widerrufen\").")]
        public AntragStatusSType AntragsStatus {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Veranlagungszeitraum", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Veranlagungszeitraum des Antrags, bevor er storniert wurde.")]
        public VeranlagungszeitraumCType Veranlagungszeitraum {
            get;
            set;
        }
    }
}
