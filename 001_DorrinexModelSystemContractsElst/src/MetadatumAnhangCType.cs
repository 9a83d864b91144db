namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MetadatumAnhangCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MetadatumAnhangCType {
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
        [System.Xml.Serialization.XmlElementAttribute("SchluesselAnhang", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string SchluesselAnhang {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("WertAnhang", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string WertAnhang {
            get;
            set;
        }
    }
}
