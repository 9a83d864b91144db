namespace ElsterXml.Brm
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtListeCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("SpezRechtListe", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DescriptionAttribute("Anzeigen der Anträge und Rechte. Zeigt eine Liste der Anträge an, an denen der Absender de" +
        "r Anfrage als Dateninhaber oder Datenabrufer beteiligt ist. Rechteverwalter könne" +
        "n sich die Anträge eines mit IdNr registrierten Dateninhabers bzw. Datenabrufers " +
        "anzeigen, wenn sie dessen IdNr und Geburtstdatum mit angeben. Neben offenen und g" +
        "enehmigten Anträgen werden auch Anträge in anderen Zuständen angezeigt, genaueres " +
        "steht in der Definition des Elements \"SpezRechtListe\".")]
    public class SpezRechtListeCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<VollmachtsdatenCType> _vollmachtsdaten;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AbstrakterAntragCType> _antrag;
        
        [System.Xml.Serialization.XmlElementAttribute("ReVerStBesucherIdNr", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Die IdNr des Dateninhabers bzw. Datenabrufers, wenn das Anzeigen der Liste durch einen" +
            " Rechteverwalter erfolgt. Ansonsten wird dieses Element ignoriert.")]
        public string ReVerStBesucherIdNr {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ReVerStBesucherGeburtstag", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"\d{4}-\d{2}-\d{2}")]
        [System.ComponentModel.DescriptionAttribute(@"Das Geburtsdatum des Dateninhabers bzw. Datenabrufers, wenn das Anzeigen der Liste durch einen Rechteverwalter erfolgt. Ansonsten wird dieses Element ignoriert. Teilbekannte Geburtstage werden unterstützt. Als Wildcard ist nur die 0 erlaubt; Angabe im ISO-8601-Standard JJJJ-MM-TT Folgende teilbekannten Geburtsdaten sind möglich: - 1976-03-00 - 1976-00-00")]
        public string ReVerStBesucherGeburtstag {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vollmachtsdaten", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.DescriptionAttribute("Liste der angezeigten Vollmachstdaten.")]
        public System.Collections.Generic.List<VollmachtsdatenCType> Vollmachtsdaten {
            get {
                return this._vollmachtsdaten;
            }
            private set {
                this._vollmachtsdaten = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VollmachtsdatenSpecified {
            get {
                return (Vollmachtsdaten.Count != 0);
            }
        }
        
        public SpezRechtListeCType() {
            this._vollmachtsdaten = new System.Collections.Generic.List<VollmachtsdatenCType>();
            this._antrag = new System.Collections.Generic.List<AbstrakterAntragCType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Antrag", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Liste der angezeigten Anträge. Anträge, bei denen die Person die Position des Dateninh" +
            "abers bekleidet, sind vom Typ DateninhaberAntragCType. Anträge bei denen die Pers" +
            "on die Position des Datenabrufers bekleidet, sind vom Typ DatenabruferAntragCType" +
            ".")]
        public System.Collections.Generic.List<AbstrakterAntragCType> Antrag {
            get {
                return this._antrag;
            }
            private set {
                this._antrag = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AntragSpecified {
            get {
                return (Antrag.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Suchkriterien", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
        [System.ComponentModel.DescriptionAttribute("Suchkriterien, mit denen die Liste der angezeigten Anträge eingeschänkt werden kann.")]
        public SuchkriterienCType Suchkriterien {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DescriptionAttribute(@"Ab Version 3 von SpezRechtListe (Response) ist die Angabe des Elements Veranlagungszeitraum verpflichtend. Das Element selbst wird aber aufgrund der Abwärtskompatibilität als optinal geführt. Ab Version 4 (Response) ist die Angabe des Elements Verfahren nicht mehr erlaubt. Mit Version 5 werden VDB-Berechtigungen im Element ""Antrag"" abgerufen; hierbei handelt es sich um eine Zwischenlösung zur Version 6. Ab Version 6 werden VDB-Berechtigungen im Element ""Vollmachtsdaten"" abgerufen (Response); die VDB-Berechtigungen werden dann nicht mehr im Element ""Antrag"" wie in Version 5 abgerufen. Ab Version 7 werden Stammdaten des Vollmachtnehmers zu VDB-Berechtigungen im Unterelement ""Vollmachtnehmer"" des Elements ""Vollmachtsdaten"" abgerufen.")]
        public SpezRechtListeCTypeVersion Version {
            get;
            set;
        }
    }
}
