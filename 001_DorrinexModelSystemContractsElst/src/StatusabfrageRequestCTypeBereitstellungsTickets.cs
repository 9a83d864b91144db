namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("StatusabfrageRequestCTypeBereitstellungsTickets", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StatusabfrageRequestCTypeBereitstellungsTickets {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<string> _bereitstellungsTicket;

        [System.Xml.Serialization.XmlElementAttribute("BereitstellungsTicket", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<string> BereitstellungsTicket {
            get {
                return _bereitstellungsTicket;
            }
            private set {
                 _bereitstellungsTicket = value;
            }
        }
        
        public StatusabfrageRequestCTypeBereitstellungsTickets() {
            this._bereitstellungsTicket = new List<string>();
        }
    }
}
