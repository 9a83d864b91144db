namespace ElsterXml.Brm {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SigUser", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SigUser", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class SigUser {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<System.Xml.XmlElement> anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get {
                return this.anyField;
            }
            private set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return this.Any.Count != 0;
            }
        }
        
        public SigUser() {
            this.anyField = new System.Collections.Generic.List<System.Xml.XmlElement>();
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("EmpfaengerCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EmpfaengerCType {
        
        [System.Xml.Serialization.XmlElementAttribute("Ziel", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public ElsterXml.Headerbasis.V3.BundeslandSType Ziel { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EmpfaengerCTypeId Id { get; set; }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Datei", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Datei", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class Datei {
        
        [System.Xml.Serialization.XmlElementAttribute("Verschluesselung", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public ElsterXml.Headerbasis.V3.VerschluesselungSType Verschluesselung { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Kompression", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public ElsterXml.Headerbasis.V3.KompressionSType Kompression { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TransportSchluessel", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string TransportSchluessel { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Erstellung", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public DateiErstellung Erstellung { get; set; }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("DateiErstellung", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DateiErstellung {
        
        [System.Xml.Serialization.XmlElementAttribute("Eric", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public DateiErstellungEric Eric { get; set; }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("DateiErstellungEric", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DateiErstellungEric {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<System.Xml.XmlElement> anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get {
                return this.anyField;
            }
            private set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return this.Any.Count != 0;
            }
        }
        
        public DateiErstellungEric() {
            this.anyField = new System.Collections.Generic.List<System.Xml.XmlElement>();
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Enthält die Gültigkeit eines Antrags bzw. Rechts. Je nachdem, ob die Gültigkeit begrenzt ist oder nicht, wird entweder das Kindelement \"GueltigBis\" mit einem tagesgenauen Datumswert angezeigt, oder das Kindelement \"GueltigkeitUnbegrenzt\" mit dem Wert \"unbegrenzt\" angezeigt.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("GueltigkeitCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Gueltigkeit", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class GueltigkeitCType {
        
        [System.ComponentModel.DescriptionAttribute("Das Element GueltigBis enthält ein tagesgenaues Datum. Das Element fehlt komplett, wenn die Gueltigkeit unbefristet sein soll.")]
        [System.Xml.Serialization.XmlElementAttribute("GueltigBis", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        public System.DateTime GueltigBis { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GueltigBisSpecified { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Falls ein Antrag bzw. Recht unbefristet gültig sein soll, wird dieses Element verwendet und auf den einzigen erlaubten Wert \"unbegrenzt\" gesetzt. Bei befristeter Gültigkeit fehlt das Element komplett.")]
        [System.Xml.Serialization.XmlElementAttribute("GueltigkeitUnbegrenzt", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public GueltigkeitUnbegrenzt GueltigkeitUnbegrenzt { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GueltigkeitUnbegrenztSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Veranlagungszeitraum des Antrags/Rechts.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("VeranlagungszeitraumCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Veranlagungszeitraum", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class VeranlagungszeitraumCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> veranlagungsjahreField;
        
        [System.ComponentModel.DescriptionAttribute("Flag, mit dem man steuern kann, ob die Einschränkung einer Berechtigung auf einen Veranlagungszeitraum durchgeführt werden soll (Wert \"false\") oder ob keine Einschränkung stattfinden soll (Wert \"true\"). Wenn der Wert \"Unbeschraenkt\"==true gesetzt ist, darf weder das Element \"Veranlagungsjahre\" noch das Element \"Zeitspanne\" gesetzt sein. Gilt \"Unbeschraenkt\"==false, so muss entweder das Element \"Veranlagungsjahre\" oder das Element \"Zeitspanne\" gesetzt sein.")]
        [System.Xml.Serialization.XmlElementAttribute("Unbeschraenkt", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public bool Unbeschraenkt { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Enthält eine Liste von Veranlagungsjahren auf die das Recht zum Datenabruf entweder vom Datenabrufer, oder vom Dateninhaber eingeschränkt werden kann.")]
        [System.Xml.Serialization.XmlArrayAttribute("Veranlagungsjahre", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Jahr", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public System.Collections.Generic.List<string> Veranlagungsjahre {
            get {
                return this.veranlagungsjahreField;
            }
            private set {
                this.veranlagungsjahreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VeranlagungsjahreSpecified {
            get {
                return this.Veranlagungsjahre.Count != 0;
            }
        }
        
        public VeranlagungszeitraumCType() {
            this.veranlagungsjahreField = new System.Collections.Generic.List<string>();
        }
        
        [System.ComponentModel.DescriptionAttribute("Enthält eine Zeitspanne auf die das Recht zum Datenabruf entweder vom Datenabrufer, oder vom Dateninhaber eingeschränkt werden kann. Ist das Element \"Zeitspanne\" gesetzt, so muss mindestens eines der Elemente \"Von\" oder \"Bis\" gesetzt sein. Wenn beide Elemente (\"Von\" und \"Bis\") gesetzt sind, so muss \"Von\"?\"Bis\" gelten.")]
        [System.Xml.Serialization.XmlElementAttribute("Zeitspanne", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public ZeitspanneCType Zeitspanne { get; set; }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("JahresListeCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class JahresListeCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> jahrField;
        
        [System.ComponentModel.DescriptionAttribute("Veranlagungsjahr das in der Liste erscheinen soll. Für alle angegebenen Veranlagungsjahre in dieser Liste, soll das Recht zum Belegabruf gelten. Es können maximal 5 Veranlagungsjahre angegeben werden.")]
        [System.Xml.Serialization.XmlElementAttribute("Jahr", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public System.Collections.Generic.List<string> Jahr {
            get {
                return this.jahrField;
            }
            private set {
                this.jahrField = value;
            }
        }
        
        public JahresListeCType() {
            this.jahrField = new System.Collections.Generic.List<string>();
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ZeitspanneCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeitspanneCType {
        
        [System.ComponentModel.DescriptionAttribute("Enthält einen \"Ab/Von\"-Wert. Ab diesem Veranlagungszeitraum soll das Recht zum Belegabruf gelten.")]
        [System.Xml.Serialization.XmlElementAttribute("Von", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string Von { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Enthält einen \"Bis\"-Wert. Bis zu diesem Veranlagungszeitraum soll das Recht zum Belegabruf gelten.")]
        [System.Xml.Serialization.XmlElementAttribute("Bis", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string Bis { get; set; }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("VollmachtnehmerIDCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VollmachtnehmerIDCType {
        
        [System.ComponentModel.DescriptionAttribute("ID des Herausgebers der Vollmachten (aktuell nur DATEV [0100])")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\d{4}")]
        [System.Xml.Serialization.XmlElementAttribute("Herausgeber", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string Herausgeber { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Haupt-ID des Vollmachtnehmers, welche Datenabrufer ist (ehemals Kanzlei-ID)")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(9)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(13)]
        [System.Xml.Serialization.XmlElementAttribute("HauptID", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string HauptID { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("ID der Geschäftsstelle des Vollmachtnehmers.")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(10)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"([a-zA-Zäöüß0-9.])*")]
        [System.Xml.Serialization.XmlElementAttribute("SubID", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string SubID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Beinhaltet die Daten des Dateninhabers")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("DateninhaberCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DateninhaberCType {
        
        [System.ComponentModel.DescriptionAttribute("Der Name der natürlichen Person oder der nicht-natürlichen Person.")]
        [System.Xml.Serialization.XmlElementAttribute("Name", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string Name { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("IdNr. des Dateninhabers (nur bei natürlichen Personen).")]
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberIdNr", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string DateninhaberIdNr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Liste von Steuernummern des Dateninhabers")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SteuernummernCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SteuernummernCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<SteuernummernCTypeSteuernummer> steuernummerField;
        
        [System.ComponentModel.DescriptionAttribute("Jedes einzelne Steuernummern-Element besteht aus der Steuernummer im Bundesschema und einem Referenzzähler.")]
        [System.Xml.Serialization.XmlElementAttribute("Steuernummer", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public System.Collections.Generic.List<SteuernummernCTypeSteuernummer> Steuernummer {
            get {
                return this.steuernummerField;
            }
            private set {
                this.steuernummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SteuernummerSpecified {
            get {
                return this.Steuernummer.Count != 0;
            }
        }
        
        public SteuernummernCType() {
            this.steuernummerField = new System.Collections.Generic.List<SteuernummernCTypeSteuernummer>();
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SteuernummernCTypeSteuernummer", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SteuernummernCTypeSteuernummer {
        
        [System.ComponentModel.DescriptionAttribute("Steuernummer im Bundesschema mit 13 Ziffern")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\d{13}")]
        [System.Xml.Serialization.XmlElementAttribute("StNr", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string StNr { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Die AnzahlVG (AnzahlVollmachtGeber) gibt an, wieviele (aktive) Vollmachten mit der Steuernummer vorhanden sein müssen, damit eine Steuerkontoabfrage durchgeführt werden kann. Bei Einzelveranlagung ist der Zähler immmer 1, bei Zusammenveranlagung von Ehegatten immer 2. Größere Werte könnten zukünftig auftreten.")]
        [System.Xml.Serialization.XmlElementAttribute("AnzahlVG", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public int AnzahlVG { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Liste von Ausschluessen von Rechten")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AusschluesseCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AusschluesseCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AusschlussNameSType> ausschlussField;
        
        [System.ComponentModel.DescriptionAttribute("Bezeichnung (Name) eines Speziellen Rechtes. Es findet keine Prüfung im Schema statt, sondern durch die Anwendung. Die Werte werden als Ziffern übergeben und im WIESEL gemappt. Aktuell erlaubte Werte: 1:\"ElsterDatenabholung|ElsterVaStDaten\", 2:\"ElsterKontoabfrage|Kontoabfrage\" und 3:\"ElsterDatenabholung|ElsterLohn2ANDaten\"")]
        [System.Xml.Serialization.XmlElementAttribute("Ausschluss", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public System.Collections.Generic.List<AusschlussNameSType> Ausschluss {
            get {
                return this.ausschlussField;
            }
            private set {
                this.ausschlussField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AusschlussSpecified {
            get {
                return this.Ausschluss.Count != 0;
            }
        }
        
        public AusschluesseCType() {
            this.ausschlussField = new System.Collections.Generic.List<AusschlussNameSType>();
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Hier kann der Veranlagungszeitraum in der Form einer Liste von Veranlagungsjahren, als Zeitraum (von Jahr bis Jahr) oder als offener Zeitraum (ab dem Jahr) angegeben werden.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("VDBVeranlagungszeitraumCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VDBVeranlagungszeitraumCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ZeitlicheVertretungCType> zeitlicheVertretungField;
        
        [System.ComponentModel.DescriptionAttribute("\"true\" falls keine Einschränkungen beim Veranlagungszeitraum definiert wurde; sonst ist der Wert \"false\".")]
        [System.Xml.Serialization.XmlElementAttribute("Unbeschraenkt", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public bool Unbeschraenkt { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Stichtag ab dem die VaSt-Abrufberechtigung gültig ist.")]
        [System.Xml.Serialization.XmlElementAttribute("ZeitlVertretungAb", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        public System.DateTime ZeitlVertretungAb { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeitlVertretungAbSpecified { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Zeitintervalle für die die VaSt-Abrufberechtigung gültig ist.")]
        [System.Xml.Serialization.XmlElementAttribute("ZeitlicheVertretung", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public System.Collections.Generic.List<ZeitlicheVertretungCType> ZeitlicheVertretung {
            get {
                return this.zeitlicheVertretungField;
            }
            private set {
                this.zeitlicheVertretungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeitlicheVertretungSpecified {
            get {
                return this.ZeitlicheVertretung.Count != 0;
            }
        }
        
        public VDBVeranlagungszeitraumCType() {
            this.zeitlicheVertretungField = new System.Collections.Generic.List<ZeitlicheVertretungCType>();
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Zeitspanne, kann durch das \"bis-Datum\" eingegrenzt werden, ansonsten unbegrenzt gültig")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ZeitlicheVertretungCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeitlicheVertretungCType {
        
        [System.ComponentModel.DescriptionAttribute("Erster Tag eines Zeitintervalls.")]
        [System.Xml.Serialization.XmlElementAttribute("Von", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        public System.DateTime Von { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Zweiter Tag des Zeitintervalls.")]
        [System.Xml.Serialization.XmlElementAttribute("Bis", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        public System.DateTime Bis { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BisSpecified {
            get {
                return this.Bis != default(System.DateTime);
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Antrag auf VaSt-Teilnahme.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtTeilnahmeCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SpezRechtTeilnahme", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class SpezRechtTeilnahmeCType {
        
        [System.ComponentModel.DescriptionAttribute("Das spezielle Recht, über das ein Datenabrufer verfügen will. Momentan gültige Einträge: AbrufEBelege")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
        [System.Xml.Serialization.XmlElementAttribute("Recht", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string Recht { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Vom Datenabrufer vergebener optionaler Ordnungsbegriff für den Dateninhaber.")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberOrdnungsbegriff", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string DateninhaberOrdnungsbegriff { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Mail-Adresse des Datenabrufers. Notwendig, wenn Testmerker gesetzt. Wird ignoriert, wenn kein Testmerker gesetzt. Wird zu Testzwecken verwendet, um den Abrufcode per Mail (anstatt per Brief) zu erhalten.")]
        [System.Xml.Serialization.XmlElementAttribute("DatenabruferMail", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string DatenabruferMail { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("AntragAntwort", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public AntragAntwortCType AntragAntwort { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("version", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SpezRechtTeilnahmeCTypeVersion Version { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Zusätzliche Felder in der Antwort auf \"Antrag Stellen\".")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AntragAntwortCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("AntragAntwort", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class AntragAntwortCType {
        
        [System.ComponentModel.DescriptionAttribute("Vom System vergebene ID des Antrags. Anhand der AntragsId kann ein Antrag eindeutig identifiziert werden. Wird vergeben beim Stellen des Antrags. Wird benötigt beim Genehmigen oder Stornieren eines Antrags. Wird angezeigt beim Anzeigen von Anträgen.")]
        [System.Xml.Serialization.XmlElementAttribute("AntragsID", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string AntragsID { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Zeitpunkt, an dem der Antrag entgegengenommen wurde.")]
        [System.Xml.Serialization.XmlElementAttribute("AntragsDatum", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="dateTime")]
        public System.DateTime AntragsDatum { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Datum, bis zu dem der Antrag spätestens vom Dateninhaber genehmigt werden muss. Im Falle einer automatischen Genehmigung (Dateninhaber ist Datenabrufer) existiert dieses Feld nicht, da der Antrag beim Anlegen sofort in den Zustand \"genehmigt\" gesetzt wurde. Das Datum selbst ist \"inklusive\", erst am Folgetag wechselt der Antrag seinen Status von \"offen\" auf \"ignoriert\", er kann dann nicht mehr genehmigt werden.")]
        [System.Xml.Serialization.XmlElementAttribute("GenehmigenBis", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        public System.DateTime GenehmigenBis { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GenehmigenBisSpecified { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Der Zustand des Antrags ist nach dem Stellen des Antrags normalerweise \"offen\". Im Spezialfall (Dateninhaber ist Datenabrufer) wird der Antrag allerdings sofort automatisch genehmigt und das Feld auf \"genehmigt\" gesetzt.")]
        [System.Xml.Serialization.XmlElementAttribute("AntragsStatus", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public AntragStatusSType AntragsStatus { get; set; }
        
        [System.ComponentModel.DescriptionAttribute("Im Papierersatzverfahren wird zu Testzwecken unter bestimmten Bedingungen (Testmerker gesetzt) der im System generierte Freischaltcode zurückgeliefert.")]
        [System.Xml.Serialization.XmlElementAttribute("Freischaltcode", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string Freischaltcode { get; set; }
    }
}
