namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PostfachAnfrageRequestCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Request der PostfachAnfrage")]
    public class PostfachAnfrageRequestCType {
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{4}((0[1-9])|(1[0-2]))((3[0-1])|(2[0-9])|(1[0-9])|(0[1-9]))")]
        [System.Xml.Serialization.XmlAttributeAttribute("von", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Von {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{4}((0[1-9])|(1[0-2]))((3[0-1])|(2[0-9])|(1[0-9])|(0[1-9]))")]
        [System.Xml.Serialization.XmlAttributeAttribute("bis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bis {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private PostfachAnfrageRequestCTypeEinschraenkung _einschraenkung = PostfachAnfrageRequestCTypeEinschraenkung.Alle;
        
        [System.ComponentModel.DefaultValueAttribute(PostfachAnfrageRequestCTypeEinschraenkung.Alle)]
        [System.Xml.Serialization.XmlAttributeAttribute("einschraenkung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PostfachAnfrageRequestCTypeEinschraenkung Einschraenkung {
            get {
                return _einschraenkung;
            }
            set {
                _einschraenkung = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "1", "10000")]
        [System.Xml.Serialization.XmlAttributeAttribute("max", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Max {
            get;
            set;
        }
    }
}
