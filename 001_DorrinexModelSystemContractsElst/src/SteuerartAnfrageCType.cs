namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SteuerartAnfrageCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SteuerartAnfrageCType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<BereitstellungAnfrageCType> _bereitstellungen;

        [System.Xml.Serialization.XmlArrayAttribute("Bereitstellungen", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Bereitstellung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<BereitstellungAnfrageCType> Bereitstellungen {
            get {
                return _bereitstellungen;
            }
            private set {
                 _bereitstellungen = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BereitstellungenSpecified {
            get {
                return Bereitstellungen.Count != 0;
            }
        }
        
        public SteuerartAnfrageCType() {
            this._bereitstellungen = new List<BereitstellungAnfrageCType>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("anzahltreffer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Anzahltreffer {
            get;
            set;
        }
    }
}
