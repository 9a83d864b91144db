namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PostfachStatusAntwortResponseCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Response des PostfachStatus")]
    public class PostfachStatusAntwortResponseCType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<DatengruppeCType> _datengruppe;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private PostfachStatusAntwortResponseCTypeEinschraenkung _einschraenkung = PostfachStatusAntwortResponseCTypeEinschraenkung.Alle;
        
        [System.Xml.Serialization.XmlElementAttribute("Datengruppe", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<DatengruppeCType> Datengruppe {
            get {
                return _datengruppe;
            }
            private set {
                 _datengruppe = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatengruppeSpecified {
            get {
                return Datengruppe.Count != 0;
            }
        }
        
        public PostfachStatusAntwortResponseCType() {
            this._datengruppe = new List<DatengruppeCType>();
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{4}((0[1-9])|(1[0-2]))((3[0-1])|(2[0-9])|(1[0-9])|(0[1-9]))")]
        [System.Xml.Serialization.XmlAttributeAttribute("von", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Von {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{4}((0[1-9])|(1[0-2]))((3[0-1])|(2[0-9])|(1[0-9])|(0[1-9]))")]
        [System.Xml.Serialization.XmlAttributeAttribute("bis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bis {
            get;
            set;
        }
        
        [System.ComponentModel.DefaultValueAttribute(PostfachStatusAntwortResponseCTypeEinschraenkung.Alle)]
        [System.Xml.Serialization.XmlAttributeAttribute("einschraenkung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PostfachStatusAntwortResponseCTypeEinschraenkung Einschraenkung {
            get {
                return _einschraenkung;
            }
            set {
                _einschraenkung = value;
            }
        }
    }
}
