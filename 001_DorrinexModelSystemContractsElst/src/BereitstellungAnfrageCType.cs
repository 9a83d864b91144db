namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("BereitstellungAnfrageCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BereitstellungAnfrageCType {
        [System.Xml.Serialization.XmlElementAttribute("MetaInformationen", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public MetaInformationenCType MetaInformationen {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9a-km-z]{2}[0-9]{3}[0-9a-km-z]{27}")]
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("groesse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Groesse {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z]{1,32}")]
        [System.Xml.Serialization.XmlAttributeAttribute("bereitstellungsticket", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bereitstellungsticket {
            get;
            set;
        }
    }
}
