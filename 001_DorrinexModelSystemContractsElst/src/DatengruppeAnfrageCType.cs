namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("DatengruppeAnfrageCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DatengruppeAnfrageCType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<SteuerartAnfrageCType> _steuerart;

        [System.Xml.Serialization.XmlElementAttribute("Steuerart", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<SteuerartAnfrageCType> Steuerart {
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
        
        public DatengruppeAnfrageCType() {
            this._steuerart = new List<SteuerartAnfrageCType>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get;
            set;
        }
    }
}
