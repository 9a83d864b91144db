namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("StatusabfrageResponseCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Response der Statusabfrage")]
    public class StatusabfrageResponseCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<StatusabfrageResponseCTypeBereitstellung> _bereitstellung;

        [System.Xml.Serialization.XmlElementAttribute("Bereitstellung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<StatusabfrageResponseCTypeBereitstellung> Bereitstellung {
            get {
                return _bereitstellung;
            }
            private set {
                 _bereitstellung = value;
            }
        }
        
        public StatusabfrageResponseCType() {
            this._bereitstellung = new List<StatusabfrageResponseCTypeBereitstellung>();
        }
    }
}
