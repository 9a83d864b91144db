namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PostfachAnfrageAntwortResponseCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Response des PostfachAnfrage")]
    public class PostfachAnfrageAntwortResponseCType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<DatengruppeAnfrageCType> _datengruppe;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private PostfachAnfrageAntwortResponseCTypeEinschraenkung _einschraenkung = PostfachAnfrageAntwortResponseCTypeEinschraenkung.Alle;

        [System.Xml.Serialization.XmlElementAttribute("Datengruppe", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public List<DatengruppeAnfrageCType> Datengruppe {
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
        
        public PostfachAnfrageAntwortResponseCType() {
            this._datengruppe = new List<DatengruppeAnfrageCType>();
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
        
        [System.ComponentModel.DefaultValueAttribute(PostfachAnfrageAntwortResponseCTypeEinschraenkung.Alle)]
        [System.Xml.Serialization.XmlAttributeAttribute("einschraenkung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PostfachAnfrageAntwortResponseCTypeEinschraenkung Einschraenkung {
            get {
                return _einschraenkung;
            }
            set {
                _einschraenkung = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "1", "10000")]
        [System.Xml.Serialization.XmlAttributeAttribute("max", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Max {
            get;
            set;
        }
    }
}
