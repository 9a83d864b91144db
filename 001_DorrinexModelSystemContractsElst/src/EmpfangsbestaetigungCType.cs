namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("EmpfangsbestaetigungCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EmpfangsbestaetigungCType {
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z]{1,32}")]
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Id {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{11}")]
        [System.Xml.Serialization.XmlAttributeAttribute("idnr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Idnr {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("veranlagungsjahr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Veranlagungsjahr {
            get;
            set;
        }
    }
}
