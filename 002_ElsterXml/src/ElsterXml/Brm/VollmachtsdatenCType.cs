namespace ElsterXml.Brm
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VollmachtsdatenCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DescriptionAttribute("Vollmachtsdaten wie sie dem Vollmachtgeber (natürliche Person) bzw. Rechteverwalter ang" +
        "ezeigt werden.")]
    public class VollmachtsdatenCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<SteuernummernCTypeSteuernummer> _steuernummern;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AusschlussNameSType> _ausschluesse;
        
        [System.Xml.Serialization.XmlElementAttribute("VollmachtsID", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DataAnnotations.MinLength(10)]
        [System.ComponentModel.DataAnnotations.MaxLength(28)]
        [System.ComponentModel.DescriptionAttribute("ID der Vollmacht wie sie von GINSTER an ELSTER geliefert wurde.")]
        public string VollmachtsID {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Datum", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        [System.ComponentModel.DescriptionAttribute("Datum, an dem die Vollmachtsdaten im BRM angelegt wurden.")]
        public System.DateTime Datum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Status", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Status der Abrufberechtigung \"aktiv\"/\"gesperrt\"/\"storniert\"")]
        public VDBVollmachtStatusSType Status {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VollmachtnehmerID", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Daten zur Vollmachtnehmer-ID.")]
        public VollmachtnehmerIDCType VollmachtnehmerID {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vollmachtnehmer", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Stammdaten des Vollmachtnehmers (Name, Anschrift).")]
        public VollmachtsdatenCTypeVollmachtnehmer Vollmachtnehmer {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vollmachtgeber", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Name des Vollmachtgebers.")]
        public DateninhaberCType Vollmachtgeber {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AusschlussVerwIdNr", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Flag, das angibt, ob die Verwendung der IdNr des Vollmachtgebers deaktiviert ist.")]
        public bool AusschlussVerwIdNr {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("Steuernummern", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Steuernummer", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Liste der Steuernummern dieser Abrufberechtigung, wie sie von GINSTER an ELSTER überm" +
            "ittelt wurde.")]
        public System.Collections.Generic.List<SteuernummernCTypeSteuernummer> Steuernummern {
            get {
                return this._steuernummern;
            }
            private set {
                this._steuernummern = value;
            }
        }
        
        public VollmachtsdatenCType() {
            this._steuernummern = new System.Collections.Generic.List<SteuernummernCTypeSteuernummer>();
            this._ausschluesse = new System.Collections.Generic.List<AusschlussNameSType>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("Ausschluesse", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Ausschluss", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Ausschlüsse von Abrufberechtigungen.")]
        public System.Collections.Generic.List<AusschlussNameSType> Ausschluesse {
            get {
                return this._ausschluesse;
            }
            private set {
                this._ausschluesse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Untervollmachten", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Angabe, ob die Abrufberechtigungen auch für Mitarbeiter des Vollmachtnehmers gilt.")]
        public bool Untervollmachten {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Veranlagungszeitraum", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Veranlagungszeitraum des VaSt-Belegabrufs.")]
        public VDBVeranlagungszeitraumCType Veranlagungszeitraum {
            get;
            set;
        }
    }
}
