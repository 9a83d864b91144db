namespace ElsterXml.Brm
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtStornoCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("SpezRechtStorno", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DescriptionAttribute("Stornieren von Anträgen.")]
    public class SpezRechtStornoCType {
        [System.Xml.Serialization.XmlElementAttribute("AntragsID", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("ID des Antrags, der storniert werden soll.")]
        public string AntragsID {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StornoAntwort", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        public StornoAntwortCType StornoAntwort {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DescriptionAttribute("Ab Version 3 von SpezRechtStorno (Response) ist die Angabe des Elements Veranlagungsz" +
            "eitraum verpflichtend. Das Element selbst wird aber aufgrund der Abwärtskompatib" +
            "ilität als optional geführt. Ab Version 4 können mit SpezRechtStorno auch Vollmac" +
            "hten widerrufen werden; in diesem Fall wird die Vollmachts-ID der Vollmacht (z.B." +
            " 0100G10569836572000043150) der zu widerrufenden Vollmacht übermittelt.")]
        public SpezRechtStornoCTypeVersion Version {
            get;
            set;
        }
    }
}
