namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PostfachStatusRequestCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Request der PostfachStatus")]
    public class PostfachStatusRequestCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private PostfachStatusRequestCTypeEinschraenkung _einschraenkung = PostfachStatusRequestCTypeEinschraenkung.Alle;
        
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
        
        [System.ComponentModel.DefaultValueAttribute(PostfachStatusRequestCTypeEinschraenkung.Alle)]
        [System.Xml.Serialization.XmlAttributeAttribute("einschraenkung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PostfachStatusRequestCTypeEinschraenkung Einschraenkung {
            get {
                return _einschraenkung;
            }
            set {
                _einschraenkung = value;
            }
        }
    }
}
