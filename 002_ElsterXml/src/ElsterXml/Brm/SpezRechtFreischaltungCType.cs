namespace ElsterXml.Brm
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtFreischaltungCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("SpezRechtFreischaltung", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DescriptionAttribute("Freischalten von offenen Anträgen seitens des Datenabrufers im Papierersatzverfahren.")]
    public class SpezRechtFreischaltungCType {
        [System.Xml.Serialization.XmlElementAttribute("AntragsID", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("ID des Antrags, der freigeschalten werden soll.")]
        public string AntragsID {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Freischaltcode", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Enthält den Freischaltcode für den offenen Antrag.")]
        public string Freischaltcode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FreischaltenAntwort", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        public FreischaltenAntwortCType FreischaltenAntwort {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SpezRechtFreischaltungCTypeVersion Version {
            get;
            set;
        }
    }
}
