namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("StatusabfrageRequestCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Request der Statusabfrage")]
    public class StatusabfrageRequestCType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<string> _bereitstellungsTickets;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<string> _bekanntgabeVorgangsIds;

        [System.Xml.Serialization.XmlArrayAttribute("BereitstellungsTickets", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        [System.Xml.Serialization.XmlArrayItemAttribute("BereitstellungsTicket", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<string> BereitstellungsTickets {
            get {
                return _bereitstellungsTickets;
            }
            private set {
                 _bereitstellungsTickets = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BereitstellungsTicketsSpecified {
            get {
                return BereitstellungsTickets.Count != 0;
            }
        }
        
        public StatusabfrageRequestCType() {
            this._bereitstellungsTickets = new List<string>();
            this._bekanntgabeVorgangsIds = new List<string>();
        }

        [System.Xml.Serialization.XmlArrayAttribute("BekanntgabeVorgangsIds", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        [System.Xml.Serialization.XmlArrayItemAttribute("BekanntgabeVorgangsId", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<string> BekanntgabeVorgangsIds {
            get {
                return _bekanntgabeVorgangsIds;
            }
            private set {
                 _bekanntgabeVorgangsIds = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BekanntgabeVorgangsIdsSpecified {
            get {
                return BekanntgabeVorgangsIds.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rolle", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusabfrageRequestCTypeRolle Rolle {
            get;
            set;
        }
    }
}
