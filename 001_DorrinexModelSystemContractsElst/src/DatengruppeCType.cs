namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("DatengruppeCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DatengruppeCType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<SteuerartCType> _steuerart;

        [System.Xml.Serialization.XmlElementAttribute("Steuerart", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<SteuerartCType> Steuerart {
            get {
                return _steuerart;
            }
            private set {
                 _steuerart = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SteuerartSpecified {
            get {
                return Steuerart.Count != 0;
            }
        }
        
        public DatengruppeCType() {
            this._steuerart = new List<SteuerartCType>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get;
            set;
        }
    }
}
