namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("StatusabfrageResponseCTypeBereitstellung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StatusabfrageResponseCTypeBereitstellung {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string BereitstellungsTicket {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string Status {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string BekanntgabeVorgangsId {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{4}(0?[1-9]|1[0-2])(0?[1-9]|[12][0-9]|3[01])(0?[0-9]|1[0-9]|2[0-3])([0-9]|[0-" +
            "5][0-9]){2}")]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string EMailVersandZeitpunkt {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{4}(0?[1-9]|1[0-2])(0?[1-9]|[12][0-9]|3[01])(0?[0-9]|1[0-9]|2[0-3])([0-9]|[0-" +
            "5][0-9]){2}")]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string AbrufZeitpunkt {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{4}(0?[1-9]|1[0-2])(0?[1-9]|[12][0-9]|3[01])(0?[0-9]|1[0-9]|2[0-3])([0-9]|[0-" +
            "5][0-9]){2}")]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string LoeschZeitpunkt {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public StatusabfrageResponseCTypeBereitstellungFehler Fehler {
            get;
            set;
        }
    }
}
