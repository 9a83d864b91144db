#pragma warning disable 1591

namespace Dorrinex.ModelSystem.Contracts.Elster.VMoVMVFreischaltung1
{
    /// <summary>
    /// Static stuff.
    /// </summary>
    static class Static
    {
        /// <summary>
        /// Logger.
        /// </summary>
        internal static Dorrinex.Diagnostics.TraceSource Trace = new Dorrinex.Diagnostics.TraceSource(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);
    }
}

namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// Anfordern einer vorbereiteten Datenabholung aus einer Postfachanfrage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Datenabholung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Datenabholung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class Datenabholung {
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.StatusabfrageResponseCTypeBereitstellung> _bereitstellungen;
        
        /// <summary>
        /// Fingerprint des berechtigten Zertifikats.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fingerprint", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.FingerprintCType Fingerprint {
            get;
            set;
        }
        
        /// <summary>
        /// Zertifikat was zum Abholen verwendet wird.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Abholzertifikat", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", DataType="base64Binary")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        public byte[] Abholzertifikat {
            get;
            set;
        }
        
        /// <summary>
        /// Elemente eine Postfachanfrage. 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Anfrage", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AnfrageCType Anfrage {
            get;
            set;
        }
        
        /// <summary>
        /// Elemente der Abholung. Muss für alle IDs, die bereits angefordert sind, ein Prozess 'Abholung von Nachrichten' initiieren.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Abholung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AbholungCType Abholung {
            get;
            set;
        }
        
        /// <summary>
        /// Empfangsbestätigung für erhaltene Daten. Muss einen Prozess 'Abholung von Nachrichten' initiieren.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Empfangsbestaetigung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.EmpfangsbestaetigungCType Empfangsbestaetigung {
            get;
            set;
        }
        
        /// <summary>
        /// Besondere Statusabfrage.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Statusabfrage", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.StatusabfrageRequestCType Statusabfrage {
            get;
            set;
        }
        
        /// <summary>
        /// Bestätigung über das Anfordern einer Statusabfrage.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("Bereitstellungen", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Bereitstellung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.StatusabfrageResponseCTypeBereitstellung> Bereitstellungen {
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
                return ( this.Bereitstellungen.Count != 0);
            }
        }
        
        public Datenabholung() {
            this._bereitstellungen = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.StatusabfrageResponseCTypeBereitstellung>();
        }
        
        /// <summary>
        /// Funktion zur Abfrage von PostfachStatus-Nachrichten.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PostfachStatus", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.PostfachStatusRequestCType PostfachStatus {
            get;
            set;
        }
        
        /// <summary>
        /// PostfachStatus-Antwort nach Abfrage einer PostfachStatus-Nachricht.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PostfachStatusAntwort", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.PostfachStatusAntwortResponseCType PostfachStatusAntwort {
            get;
            set;
        }
        
        /// <summary>
        /// Funktion zur Anfrage von Nachrichten aus dem Postfach (z.B. Prüfergebnis &quot;Bereit zur Abholung&quot;). 
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PostfachAnfrage", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.PostfachAnfrageRequestCType PostfachAnfrage {
            get;
            set;
        }
        
        /// <summary>
        /// Funktion zur Antwort auf Nachrichten aus dem Postfach (z.B. Prüfergebnis &quot;Bereit zur Abholung&quot;).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PostfachAnfrageAntwort", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.PostfachAnfrageAntwortResponseCType PostfachAnfrageAntwort {
            get;
            set;
        }
        
        /// <summary>
        /// Version des Übertragungsformats. Für 19. Generation. 
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DatenabholungVersion Version {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Fingerprint dieses Zertifikats.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FingerprintCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class FingerprintCType {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", DataType="hexBinary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(25)]
        public byte[] Name {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Elemente einer Postfachanfrage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AnfrageCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class AnfrageCType {
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AntwortIdCType> _id;
        
        private AnfrageCTypeEinschraenkung _einschraenkung = AnfrageCTypeEinschraenkung.Alle;
        
        private string _max = "100";
        
        /// <summary>
        /// Hier soll eine Liste von Antwort-IDs angegeben werden, für die eine Abholung angefordert werden soll.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Id", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AntwortIdCType> Id {
            get {
                return _id;
            }
            private set {
                _id = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return ( this.Id.Count != 0);
            }
        }
        
        /// <summary>
        /// Einschränkung der Ausgabe der Antwort-IDs. Hiermit wird gesteuert, ob auch bereits abgerufene IDs zurückgegeben werden sollen und ob alle Antworten eines Nutzers, oder nur die des FingerPrints dieses Zertifikats abholbar sein sollen.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(AnfrageCTypeEinschraenkung.Alle)]
        [System.Xml.Serialization.XmlAttributeAttribute("einschraenkung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AnfrageCTypeEinschraenkung Einschraenkung {
            get {
                return _einschraenkung;
            }
            set {
                _einschraenkung = value;
            }
        }
        
        /// <summary>
        /// Abholung von Daten, die ab diesem Datum zur Abholung bereitstehen. Parameter von ist nur erlaubt, wenn Einschraenkung auf alle (Wert „Alle“ oder nicht angegeben) steht und die Anfrage wird nur Datensätze mit frei „false“ zurückliefern. Parameter Von ist nur im Format YYYYMMDD (z.B. 20130901) erlaubt.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{4}((0[1-9])|(1[0-2]))((3[0-1])|(2[0-9])|(1[0-9])|(0[1-9]))")]
        [System.Xml.Serialization.XmlAttributeAttribute("von", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Von {
            get;
            set;
        }
        
        /// <summary>
        /// Abholung von Daten, die bis zu diesem Datum zur Abholung bereitstehen. Parameter von ist nur erlaubt, wenn Einschraenkung auf alle (Wert „Alle“ oder nicht angegeben) steht und die Anfrage wird nur Datensätze mit frei „false“ zurückliefern. Parameter Bis ist nur im Format YYYYMMDD (z.B. 20130901) erlaubt.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{4}((0[1-9])|(1[0-2]))((3[0-1])|(2[0-9])|(1[0-9])|(0[1-9]))")]
        [System.Xml.Serialization.XmlAttributeAttribute("bis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bis {
            get;
            set;
        }
        
        /// <summary>
        /// Veranlagungsjahr.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("veranlagungsjahr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Veranlagungsjahr {
            get;
            set;
        }
        
        /// <summary>
        /// Die Datenart (Steuerart)
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("steuerart", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z]{1,32}")]
        public string Steuerart {
            get;
            set;
        }
        
        /// <summary>
        /// Das Finanzamt, von dem Prüfergebnisse abgerufen werden sollen.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("finanzamt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Finanzamt {
            get;
            set;
        }
        
        /// <summary>
        /// Bundesland, für welches Prüfergebnisse abgerufen werden sollen.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("bundesland", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AnfrageCTypeBundesland Bundesland {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BundeslandSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Maximale Anzahl der rückzugebenden Antwort-IDs im Bereich von 1 bis 10000; voreingestellt = 100.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("100")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "1", "10000")]
        [System.Xml.Serialization.XmlAttributeAttribute("max", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Max {
            get {
                return _max;
            }
            set {
                _max = value;
            }
        }
        
        /// <summary>
        /// Vom Antragsteller frei vergebbares Anforderungsticket
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("anforderungsticket", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z]{1,32}")]
        public string Anforderungsticket {
            get;
            set;
        }
        
        /// <summary>
        /// Hier wird die AGSTNr aus der Anfrage zurückgeliefert, die nur bei Beantragung von Anträgen auf Steuervergünstigung benutzt wird.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("agstnr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z]{1,32}")]
        public string Agstnr {
            get;
            set;
        }
        
        /// <summary>
        /// Hier wird die Schemaversion aus der Anfrage zurückgeliefert.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("schemaversion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[+-]{0,1}[0-9]{1,5}")]
        public string Schemaversion {
            get;
            set;
        }
        
        /// <summary>
        /// Elsterticket der Lieferung an ELSTER
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("lieferticket", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Lieferticket {
            get;
            set;
        }
        
        /// <summary>
        /// Die IdNr des Antrags.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("idnr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{11}")]
        public string Idnr {
            get;
            set;
        }
        
        /// <summary>
        /// Die Belegart des Antrags.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("belegart", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z_]{1,32}")]
        public string Belegart {
            get;
            set;
        }
        
        /// <summary>
        /// Geschäftzeichen des gerade abgerufenen Antrags
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("geschaeftszeichen", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Geschaeftszeichen {
            get;
            set;
        }
        
        public AnfrageCType() {
            this._id = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AntwortIdCType>();
        }
    }
    
    /// <summary>
    /// Variablen von Antwortnachricht.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AntwortIdCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class AntwortIdCType {
        
        /// <summary>
        /// Meta-Daten zu den Postfach-Datensätzen.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MetaInformationen", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaInformationenCType MetaInformationen {
            get;
            set;
        }
        
        /// <summary>
        /// Id des Postes (Rückmeldung der Abholung), für welchen die Daten bereitgestellt wurden.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9a-km-z]{2}[0-9]{3}[0-9a-km-z]{27}")]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// Größe der Elemente in Postfach
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("groesse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Groesse {
            get;
            set;
        }
        
        /// <summary>
        /// Die Datenart (Steuerart) der Postfach-Datensätze
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("steuerart", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Steuerart {
            get;
            set;
        }
        
        /// <summary>
        /// Die Belegart des abgerufenen Antrags.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("belegart", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Belegart {
            get;
            set;
        }
        
        /// <summary>
        /// Die Schema-Version in der die Postfachelemente verfügbar sind.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("schemaversion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Schemaversion {
            get;
            set;
        }
        
        /// <summary>
        /// Zur Abholung bereitgestellt
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("hashwert", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Hashwert {
            get;
            set;
        }
        
        /// <summary>
        /// Steuerungsparameter
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("bereitstellungsticket", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z]{1,32}")]
        public string Bereitstellungsticket {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Container für Metadaten.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("MetaInformationenCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class MetaInformationenCType {
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaCType> _meta;
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaInfoMapCType> _metaInfoMaps;
        
        /// <summary>
        /// Metainformationen zu einem Werteelement. Äquivalent zu "MetaInfoMap".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Meta", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaCType> Meta {
            get {
                return _meta;
            }
            private set {
                _meta = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetaSpecified {
            get {
                return ( this.Meta.Count != 0);
            }
        }
        
        public MetaInformationenCType() {
            this._meta = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaCType>();
            this._metaInfoMaps = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaInfoMapCType>();
        }
        
        /// <summary>
        /// Metainformationen in der Listenstruktur. Äquivalent zu "Meta".
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("MetaInfoMaps", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        [System.Xml.Serialization.XmlArrayItemAttribute("MetaInfoMap", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaInfoMapCType> MetaInfoMaps {
            get {
                return _metaInfoMaps;
            }
            private set {
                _metaInfoMaps = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetaInfoMapsSpecified {
            get {
                return ( this.MetaInfoMaps.Count != 0);
            }
        }
        
        /// <summary>
        /// Fehlermeldungen
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Eine Meta-Information.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("MetaCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class MetaCType {
        
        private MetaCTypeCoding _coding;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]+")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(32)]
        public string Name {
            get;
            set;
        }
        
        [System.ComponentModel.DefaultValueAttribute(MetaCTypeCoding.Text)]
        [System.Xml.Serialization.XmlAttributeAttribute("coding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetaCTypeCoding Coding {
            get {
                return _coding;
            }
            set {
                _coding = value;
            }
        }
    }
    
    /// <summary>
    /// Listenstruktur von einem Meta-Informationen zu einem Werteelement.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("MetaInfoMapsCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class MetaInfoMapsCType {
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaInfoMapCType> _metaInfoMap;
        
        /// <summary>
        /// Eine Map-Struktur.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MetaInfoMap", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaInfoMapCType> MetaInfoMap {
            get {
                return _metaInfoMap;
            }
            private set {
                _metaInfoMap = value;
            }
        }
        
        public MetaInfoMapsCType() {
            this._metaInfoMap = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaInfoMapCType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("MetaInfoMapCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class MetaInfoMapCType {
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaCType> _meta;
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaListCType> _metaList;
        
        /// <summary>
        /// Metainformation zu einem Wertefeld.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Meta", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaCType> Meta {
            get {
                return _meta;
            }
            private set {
                _meta = value;
            }
        }
        
        public MetaInfoMapCType() {
            this._meta = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaCType>();
            this._metaList = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaListCType>();
        }
        
        /// <summary>
        /// Liste von Metainformationen zu einem Werte-Feld. Die Wertefolge wird unter einem zusätzlichen Element &lt;MetaListElement&gt; aufgelistet.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MetaList", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaListCType> MetaList {
            get {
                return _metaList;
            }
            private set {
                _metaList = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetaListSpecified {
            get {
                return ( this.MetaList.Count != 0);
            }
        }
        
        /// <summary>
        /// Typ der Map-Struktur die der Map angibt.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("typ", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]+")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(32)]
        public string Typ {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Metainformationen zu einem Wertefeld in der Listenstruktur.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("MetaListCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class MetaListCType {
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaListElementCType> _metaListElement;
        
        /// <summary>
        /// Die Werte-Liste.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MetaListElement", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaListElementCType> MetaListElement {
            get {
                return _metaListElement;
            }
            private set {
                _metaListElement = value;
            }
        }
        
        public MetaListCType() {
            this._metaListElement = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaListElementCType>();
        }
        
        /// <summary>
        /// Typ (Art) der Liste
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("typ", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]+")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(32)]
        public string Typ {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Ein Metawert in einer Listenstruktur.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("MetaListElementCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class MetaListElementCType {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]+")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(32)]
        public string Name {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Enthält alle für einen Antragsteller zur Abholung bereitstehenden Nutzdaten.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AbholungCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class AbholungCType {
        
        /// <summary>
        /// Meta-Informationen zu einem Prozess.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MetaInformationen", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetaInformationenCType MetaInformationen {
            get;
            set;
        }
        
        /// <summary>
        /// Die Nutzdaten als Zip-Datei, wenn Datensatz in der E₂-Datenabholung nicht mehr als eine Datei enthält.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Datenpaket", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string Datenpaket {
            get;
            set;
        }
        
        /// <summary>
        /// Info-Element wenn Datensatz in der E₂-Datenabholung mehrere Dateien enthält.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Download", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AbholungCTypeDownload Download {
            get;
            set;
        }
        
        /// <summary>
        /// Anhänge der Antwort.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Anhaenge", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AbholungCTypeAnhaenge Anhaenge {
            get;
            set;
        }
        
        /// <summary>
        /// Id des Postes (Rückmeldung der Abholung), für welchen die Daten bereitgestellt wurden.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9a-km-z]{2}[0-9]{3}[0-9a-km-z]{27}")]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// Die Datenart des abgerufenen Antrags
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("steuerart", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Steuerart {
            get;
            set;
        }
        
        /// <summary>
        /// IdNr des abgerufenen Antrags.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("idnr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{11}")]
        public string Idnr {
            get;
            set;
        }
        
        /// <summary>
        /// Die Veranlagung Jahr des abgerufenen Antrags.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("veranlagungsjahr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Veranlagungsjahr {
            get;
            set;
        }
        
        /// <summary>
        /// Ein Parameter muss wegen der Nutzdaten der Übertragungsweg angegeben werden (Übertragung in Datenpaket(base64) oder über SOAP-Anhänge(SwAYef))
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("uebertragungsweg", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AbholungCTypeUebertragungsweg Uebertragungsweg {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UebertragungswegSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Ein Parameter muss wegen der Nutzdaten die einzund ausgepackt werde müssen der Encoding aus XML's angegeben werden.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("encoding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z\\-]{1,32}")]
        public string Encoding {
            get;
            set;
        }
        
        /// <summary>
        /// Steuerungsparameter
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("bereitstellungsticket", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9A-Za-z]{1,32}")]
        public string Bereitstellungsticket {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Info-Element wenn Datensatz in der E₂-Datenabholung mehrere Dateien enthält.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AbholungCTypeDownload", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public class AbholungCTypeDownload {
        
        /// <summary>
        /// URL, die den Download der Nutzdaten enthält.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Url", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string Url {
            get;
            set;
        }
        
        /// <summary>
        /// Username, der für die Basic-Authentifizierung verwendet werden muss.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Benutzer", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string Benutzer {
            get;
            set;
        }
        
        /// <summary>
        /// Passwort, der für die Basic-Authentifizierung verwendet werden muss.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Passwort", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string Passwort {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Anhänge der Antwort mit metadaten pro Anhang
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AbholungCTypeAnhaenge", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public class AbholungCTypeAnhaenge {
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AbholungCTypeAnhaengeAnhang> _anhang;
        
        /// <summary>
        /// Anhang der Antwort mit Metadaten
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Anhang", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AbholungCTypeAnhaengeAnhang> Anhang {
            get {
                return _anhang;
            }
            private set {
                _anhang = value;
            }
        }
        
        public AbholungCTypeAnhaenge() {
            this._anhang = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.AbholungCTypeAnhaengeAnhang>();
        }
        
        /// <summary>
        /// Version 
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Version {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Anhang der Antwort mit Metadaten
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AbholungCTypeAnhaengeAnhang", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public class AbholungCTypeAnhaengeAnhang {
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetadatumAnhangCType> _metadatenAnhang;
        
        /// <summary>
        /// Name/Bezeichnung der Datei im Format Datenart_Name.Extension wobei dort Vor- und Nachname des Anhangdateiersteller auftaucht.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Dateibezeichnung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string Dateibezeichnung {
            get;
            set;
        }
        
        /// <summary>
        /// Dateityp
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Dateityp", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string Dateityp {
            get;
            set;
        }
        
        /// <summary>
        /// Dateiinhalt
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Dateiinhalt", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public string Dateiinhalt {
            get;
            set;
        }
        
        /// <summary>
        /// Metadaten des Anhangs
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("MetadatenAnhang", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        [System.Xml.Serialization.XmlArrayItemAttribute("MetadatumAnhang", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetadatumAnhangCType> MetadatenAnhang {
            get {
                return _metadatenAnhang;
            }
            private set {
                _metadatenAnhang = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetadatenAnhangSpecified {
            get {
                return ( this.MetadatenAnhang.Count != 0);
            }
        }
        
        public AbholungCTypeAnhaengeAnhang() {
            this._metadatenAnhang = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetadatumAnhangCType>();
        }
    }
    
    /// <summary>
    /// Metadaten des Anhangs
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("MetadatenAnhangCType", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
    public class MetadatenAnhangCType {
        
        private System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetadatumAnhangCType> _metadatumAnhang;
        
        /// <summary>
        /// Metadatum des Anhangs
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MetadatumAnhang", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2")]
        public System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetadatumAnhangCType> MetadatumAnhang {
            get {
                return _metadatumAnhang;
            }
            private set {
                _metadatumAnhang = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetadatumAnhangSpecified {
            get {
                return ( this.MetadatumAnhang.Count != 0);
            }
        }
        
        public MetadatenAnhangCType() {
            this._metadatumAnhang = new System.Collections.Generic.List<Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.MetadatumAnhangCType>();
        }
    }
}
