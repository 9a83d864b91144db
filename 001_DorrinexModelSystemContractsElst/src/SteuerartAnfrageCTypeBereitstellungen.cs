namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SteuerartAnfrageCTypeBereitstellungen", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SteuerartAnfrageCTypeBereitstellungen {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<BereitstellungAnfrageCType> _bereitstellung;

        [System.Xml.Serialization.XmlElementAttribute("Bereitstellung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<BereitstellungAnfrageCType> Bereitstellung {
            get {
                return _bereitstellung;
            }
            private set {
                 _bereitstellung = value;
            }
        }
        
        public SteuerartAnfrageCTypeBereitstellungen() {
            this._bereitstellung = new List<BereitstellungAnfrageCType>();
        }
    }
}
