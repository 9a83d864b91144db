namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("StatusabfrageRequestCTypeBekanntgabeVorgangsIds", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StatusabfrageRequestCTypeBekanntgabeVorgangsIds {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<string> _bekanntgabeVorgangsId;
        
        [System.Xml.Serialization.XmlElementAttribute("BekanntgabeVorgangsId", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<string> BekanntgabeVorgangsId {
            get {
                return _bekanntgabeVorgangsId;
            }
            private set {
                 _bekanntgabeVorgangsId = value;
            }
        }
        
        public StatusabfrageRequestCTypeBekanntgabeVorgangsIds() {
            this._bekanntgabeVorgangsId = new List<string>();
        }
    }
}
