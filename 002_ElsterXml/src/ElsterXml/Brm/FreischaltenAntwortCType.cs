namespace ElsterXml.Brm
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FreischaltenAntwortCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("FreischaltenAntwort", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DescriptionAttribute("Zusätzliche Felder in der Antwort auf \"Antrag Freischalten\".")]
    public class FreischaltenAntwortCType {
        [System.Xml.Serialization.XmlElementAttribute("AntragsDatum", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("Der Zeitpunkt, an dem der Antrag gestellt wurde.")]
        public System.DateTime AntragsDatum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AntragsStatus", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Der Status, den der Antrag nach Bearbeiten der Freischaltung hat (möglicher Zustand: \"" +
            "genehmigt\").")]
        public AntragStatusSType AntragsStatus {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Recht", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DescriptionAttribute("Der Name des speziellen Rechts, das dem Datenabrufer durch diese Freischaltung zugest" +
            "anden wurde.")]
        public string Recht {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberOrdnungsbegriff", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DataAnnotations.MaxLength(30)]
        [System.ComponentModel.DescriptionAttribute("Ordnungsbegriff, den der Datenabrufer diesem Vorgang zugeordnet hat.")]
        public string DateninhaberOrdnungsbegriff {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberIdNr", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Die IdNr des Dateninhabers.")]
        public string DateninhaberIdNr {
            get;
            set;
        }
    }
}
