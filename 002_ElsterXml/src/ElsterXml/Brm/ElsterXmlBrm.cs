using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

#pragma warning disable 1591

namespace ElsterXml.Brm {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VollmachtsdatenCTypeVollmachtnehmer", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VollmachtsdatenCTypeVollmachtnehmer {
        [System.Xml.Serialization.XmlElementAttribute("Name", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Vollmachtnehmername (z.B. Name der Kanzlei).")]
        public string Name {
            get;
            set;
        }
        [System.Xml.Serialization.XmlElementAttribute("Name2", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Namenszusatz des Vollmachtnehmers (z.B. Namenszusatz der Kanzlei).")]
        public string Name2 {
            get;
            set;
        }
        [System.Xml.Serialization.XmlElementAttribute("Anschrift", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Anschrift des Vollmachtnehmers (z.B. Anschrift der Kanzlei). Diese ist optional um ggf." +
            " später auch natürliche Personen, zu denen keine Anschrift ermittelt werden kann" +
            ", als Vollmachtnehmer zu unterstützen.")]
        public VollmachtsdatenCTypeVollmachtnehmerAnschrift Anschrift {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VollmachtsdatenCTypeVollmachtnehmerAnschrift", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VollmachtsdatenCTypeVollmachtnehmerAnschrift {
        [System.Xml.Serialization.XmlElementAttribute("Str", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Strasse der Organisation. Beinhaltet die Hausnummer plus eventueller Zusätze und " +
            "kann aus bis zu 72 Zeichen bestehen.")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(72)]
        public string Str {
            get;
            set;
        }
        [System.Xml.Serialization.XmlElementAttribute("Ort", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Ort der Organisation. Kann aus bis zu 72 Zeichen bestehen.")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(72)]
        public string Ort {
            get;
            set;
        }
        [System.Xml.Serialization.XmlElementAttribute("PLZ", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("PLZ für nationale Adresse. Die PLZ von internationalen Adressen befindet sich " +
            "im Typ \"AuslandsPLZ\".")]
        public string PLZ {
            get;
            set;
        }
        [System.Xml.Serialization.XmlElementAttribute("AuslandsPLZ", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public VollmachtsdatenCTypeVollmachtnehmerAnschriftAuslandsPLZ AuslandsPLZ {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VollmachtsdatenCTypeVollmachtnehmerAnschriftAuslandsPLZ", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Kombination aus ausländischer PLZ und Land für Adressen im Ausland.")]
    public class VollmachtsdatenCTypeVollmachtnehmerAnschriftAuslandsPLZ {
        [System.Xml.Serialization.XmlElementAttribute("PLZ", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Die ausländische PLZ der Kanzlei. Kann bis zu 10 Zeichen enthalten.")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(10)]
        public string PLZ {
            get;
            set;
        }
        [System.Xml.Serialization.XmlElementAttribute("Land", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Name des Landes. Kann aus bis zu 30 Zeichen bestehen.")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        public string Land {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatenabruferAntragCType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DateninhaberAntragCType))]
    [System.Xml.Serialization.XmlTypeAttribute("AbstrakterAntragCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Abstrakte Darstellung eines Antrags. Basis für DateninhaberAntragCType und Date" +
        "nabruferAntragCType.")]
    public class AbstrakterAntragCType {
        [System.Xml.Serialization.XmlElementAttribute("AntragsID", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("ID des Antrags.")]
        public string AntragsID {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AntragsDatum", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="dateTime")]
        [System.ComponentModel.Description("Zeitpunkt, zu dem der Antrag gestellt wurde.")]
        public DateTime AntragsDatum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GueltigBis", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        [System.ComponentModel.Description("Ablaufdatum des Antrags. Enthält ein tagesgenaues Datum. Das Datum 9999-12-31 wi" +
            "rd als unbefristet gültig interpretiert.")]
        public DateTime GueltigBis {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GueltigBisSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AntragsStatus", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Status des Antrags.")]
        public AntragStatusSType AntragsStatus {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GenehmigenBis", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="date")]
        [System.ComponentModel.Description("Zeitpunkt, bis zu dem ein offener Antrag seitens des Dateninhabers genehmigt wer" +
            "den muss. Feld existiert nur bei offenen Anträgen. Anträge in anderen Zuständen" +
            " besitzen dieses Feld nicht.")]
        public DateTime GenehmigenBis {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GenehmigenBisSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Recht", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Name des speziellen Rechts.")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
        public string Recht {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Verfahren", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Verfahren. Erlaubte Werte: \"ERSATZVERFAHREN\" oder \"STANDARDVERFAHREN\". Feld ist" +
            " nur gesetzt, wenn der Antrag im Zustand \'offen\' ist.")]
        public string Verfahren {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Untervollmachten", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Das Element ist nur vorhanden, wenn es sich um eine Berechtigung handelt, die a" +
            "us einer über die Vollmachtsdatenbank (VDB) der Steuerberaterkammern eingereicht" +
            "en Vollmacht abgeleitet ist. Ist das Element nicht vorhanden, so handelt es sich" +
            " um eine Berechtigung, die über das vollelektronische Verfahren bzw. Ersatzverfa" +
            "hren mit Freischaltcode erteilt wurde bzw. einen Antrag auf eine derartige Berec" +
            "htigung. Falls das Element vorhanden ist, gibt der Wert des Elements an, ob der " +
            "Dateninhaber in seiner Vollmacht die Vergabe von Untervollmachten durch die vert" +
            "retungsberechtigten Berufsträger einer Steuerberatungskanzlei erlaubt oder nicht" +
            " erlaubt. Der Wert \"true\" bedeutet, dass die vertretungsberechtigten Berufsträger" +
            " der bevollmächtigten Kanzlei die Vollmacht zum Abruf der erlaubten elektronische" +
            "n Belegarten auch an ihre Mitarbeiter weitergeben dürfen und die Mitarbeiter an " +
            "Stelle der Berufsträger den Belegabruf durchführen können. Enthält das Element \"" +
            "Untervollmachten\" den Wert \"false\", so kann der Belegabruf nur durch einen vertre" +
            "tungsberechtigten Berufsträger vorgenommen werden.")]
        public bool Untervollmachten {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UntervollmachtenSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Veranlagungszeitraum", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Veranlagungszeitraum des Antrags/Rechts.")]
        public VeranlagungszeitraumCType Veranlagungszeitraum {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SuchkriterienCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Suchkriterien, mit denen die Liste der angezeigten Anträge eingeschränkt werden kann.")]
    public class SuchkriterienCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _dateninhaber;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AntragStatusSType> _antragsStatus;
        
        public SuchkriterienCType() {
            _dateninhaber = new System.Collections.Generic.List<string>();
            _antragsStatus = new System.Collections.Generic.List<AntragStatusSType>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("Dateninhaber", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.Xml.Serialization.XmlArrayItemAttribute("DateninhaberIdNr", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Bei Angabe einer Liste von Dateninhaber-IdNrs werden nur die Anträge zurückgelie" +
            "fert, deren Dateninhaber sich in der Liste befinden. Die Anzahl der Dateninhaber" +
            "-IdNrs, nach denen gesucht werden kann, ist beschränkt. Bei Überschreitung wird " +
            "der Nutzdatenfehler 080090240 zurückgeliefert.")]
        public System.Collections.Generic.List<string> Dateninhaber {
            get {
                return this._dateninhaber;
            }
            private set {
                this._dateninhaber = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateninhaberSpecified {
            get {
                return ((this.Dateninhaber.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("AntragsStatus", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.Xml.Serialization.XmlArrayItemAttribute("AntragsStatus", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Bei der Angabe einer Liste von AntragsStatus werden nur die Anträge zurückgelie" +
            "fert, deren Status sich in der Liste befinden.")]
        public System.Collections.Generic.List<AntragStatusSType> AntragsStatus {
            get {
                return this._antragsStatus;
            }
            private set {
                this._antragsStatus = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AntragsStatusSpecified {
            get {
                return ((this.AntragsStatus.Count != 0));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AntragsDatum", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Wenn das Startdatum (Von) und/oder Enddatum (Bis) angegeben sind, dann werden n" +
            "ur die Anträge zurückgeliefert, deren Antragsdatum sich im angegebenen Zeitraum" +
            " befinden.")]
        public SuchkriterienCTypeAntragsDatum AntragsDatum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberOrdnungsbegriff", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Bei Angabe eines Textes in DateninhaberOrdnungsbegriff werden die Anträge zurüc" +
            "kgeliefert, deren Ordnungsbegriffe den angegebenen Text enthalten. Die Anträge w" +
            "erden unabhängig von Groß- und Kleinschreibung zurückgeliefert. Diese Case-Insen" +
            "sivität betrifft alle Zeichen im gewählten Zeichensatz des ELSTER-XML-Dokuments." +
            "")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        public string DateninhaberOrdnungsbegriff {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SuchkriterienCTypeDateninhaber", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SuchkriterienCTypeDateninhaber {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _dateninhaberIdNr;
        
        public SuchkriterienCTypeDateninhaber() {
            _dateninhaberIdNr = new System.Collections.Generic.List<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberIdNr", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public System.Collections.Generic.List<string> DateninhaberIdNr {
            get {
                return this._dateninhaberIdNr;
            }
            private set {
                this._dateninhaberIdNr = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SuchkriterienCTypeAntragsStatus", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SuchkriterienCTypeAntragsStatus {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AntragStatusSType> _antragsStatus;
        
        public SuchkriterienCTypeAntragsStatus() {
            _antragsStatus = new System.Collections.Generic.List<AntragStatusSType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AntragsStatus", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public System.Collections.Generic.List<AntragStatusSType> AntragsStatus {
            get {
                return this._antragsStatus;
            }
            private set {
                this._antragsStatus = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SuchkriterienCTypeAntragsDatum", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SuchkriterienCTypeAntragsDatum {
        [System.Xml.Serialization.XmlElementAttribute("Von", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="dateTime")]
        public DateTime Von {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VonSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Bis", Namespace="http://www.elster.de/elsterxml/schema/v11", DataType="dateTime")]
        public DateTime Bis {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BisSpecified {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("DateninhaberAntrag", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlTypeAttribute("DateninhaberAntragCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Darstellung eines Antrages, wie er einem Dateninhaber dargestellt wird.")]
    public class DateninhaberAntragCType : AbstrakterAntragCType {
        [System.Xml.Serialization.XmlElementAttribute("DatenabruferName", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Der ungekürzte geprüfte Name des Datenabrufers, Länge maximal 160 Zeichen. Best" +
            "eht aus: Vorname, Vorsatz (wie z.B. \"von und zu\"), Nachname und Zusatz (wie z." +
            "B. \"sen.\"), falls der Datenabrufer mit IdNr registriert ist. Falls der Datenabrufe" +
            "r eine Organisation ist, steht an dieser Stelle der Organisationsname. Das Form" +
            "at des Organisationsnames variiert je nach Registrierungsart. Ausnahme: Falls e" +
            "s sich um eine Vollmacht handelt, kann der Datenabrufername viel länger als 160 " +
            "Zeichen sein!")]
        public string DatenabruferName {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("DatenabruferAntrag", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlTypeAttribute("DatenabruferAntragCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Darstellung eines Antrages, wie er einem Datenabrufer dargestellt wird.")]
    public class DatenabruferAntragCType : AbstrakterAntragCType {
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberOrdnungsbegriff", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("Ordnungsbegriff, den der Datenabrufer diesem Vorgang zugeordnet hat.")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        public string DateninhaberOrdnungsbegriff {
            get;
            set;
        }
        [System.Xml.Serialization.XmlElementAttribute("DateninhaberIdNr", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("IdNr des Dateninhabers.")]
        public string DateninhaberIdNr {
            get;
            set;
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AntragStatusSType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.Description("Definition der zulässigen Status von Anträgen in der Schnittstelle.")]
    public enum AntragStatusSType {
        [System.ComponentModel.Description("Wird ein Antrag korrekt gestellt, erhält er automatisch den Zustand \"offen\". Ausnahme: wenn der Dateninhaber gleich dem Datenabrufer ist, geht der Zustand stattdessen direkt in \"genehmigt\" über.")]
        [System.Xml.Serialization.XmlEnumAttribute("offen")]
        Offen,
        
        [System.ComponentModel.Description("Nach Genehmigung eines offenen Antrags wird dieser in den Zustand \"genehmigt\" gesetzt.")]
        [System.Xml.Serialization.XmlEnumAttribute("genehmigt")]
        Genehmigt,
        
        [System.ComponentModel.Description("Nach Ablehnung eines offenen Antrags wird dieser in den Zustand \"abgelehnt\" gesetzt.")]
        [System.Xml.Serialization.XmlEnumAttribute("abgelehnt")]
        Abgelehnt,
        
        [System.ComponentModel.Description("Ein genehmigter Antrag geht nach Ende seiner Gültigkeitsdauer in den Zustand \"abgelaufen\" über.")]
        [System.Xml.Serialization.XmlEnumAttribute("abgelaufen")]
        Abgelaufen,
        
        [System.ComponentModel.Description("Dateninhaber können nur genehmigte Anträge stornieren, Datenabrufer können sowohl offene Anträge als auch genehmigte Anträge stornieren. Anträge wechseln von \"offen\" bzw. \"genehmigt\" nach \"widerrufen\".")]
        [System.Xml.Serialization.XmlEnumAttribute("widerrufen")]
        Widerrufen,
        
        [System.ComponentModel.Description("Ein offener Antrag wird nach Ablauf der Genehmigungsfrist auf den Zustand \"ignoriert\" gesetzt.")]
        [System.Xml.Serialization.XmlEnumAttribute("ignoriert")]
        Ignoriert,
        
        [System.ComponentModel.Description("Ein genehmigter Antrag, der durch einen neueren genehmigten Antrag (mit selbem Dateninhaber, Datenabrufer und Speziellem Recht) ersetzt wird, wechselt seinen Zustand nach \"veraltet\".")]
        [System.Xml.Serialization.XmlEnumAttribute("veraltet")]
        Veraltet,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AusschlussNameSType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.Description("Bezeichnung (Name) eines Speziellen Rechtes. Aktuell erlaubte Werte: \"ElsterDatenabholung|ElsterVaStDaten\" und \"ElsterKontoabfrage|Kontoabfrage\".")]
    public enum AusschlussNameSType {
        [System.Xml.Serialization.XmlEnumAttribute("ElsterDatenabholung|ElsterVaStDaten")]
        ElsterDatenabholungPipeElsterVaStDaten,
        
        [System.Xml.Serialization.XmlEnumAttribute("ElsterKontoabfrage|Kontoabfrage")]
        ElsterKontoabfragePipeKontoabfrage,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("DatenTeilCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DatenTeilCType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<NutzdatenblockCType> _nutzdatenblock;
        
        public DatenTeilCType() {
            _nutzdatenblock = new System.Collections.Generic.List<NutzdatenblockCType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Nutzdatenblock", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public System.Collections.Generic.List<NutzdatenblockCType> Nutzdatenblock {
            get {
                return this._nutzdatenblock;
            }
            private set {
                this._nutzdatenblock = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NutzdatenblockCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("Der Nutzdatenblock enthält jeweils einen \"NutzdatenHeader\"- und einen \"Nutzdaten" +
        "\"-Tag")]
    public class NutzdatenblockCType {
        [System.Xml.Serialization.XmlElementAttribute("NutzdatenHeader", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public NutzdatenHeaderCType NutzdatenHeader {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Nutzdaten", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public NutzdatenCType Nutzdaten {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NutzdatenCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NutzdatenCType {
        [System.Xml.Serialization.XmlElementAttribute("SpezRechtAntrag", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public SpezRechtAntragCType SpezRechtAntrag {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpezRechtTeilnahme", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public SpezRechtTeilnahmeCType SpezRechtTeilnahme {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpezRechtFreischaltung", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public SpezRechtFreischaltungCType SpezRechtFreischaltung {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpezRechtListe", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public SpezRechtListeCType SpezRechtListe {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpezRechtStorno", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public SpezRechtStornoCType SpezRechtStorno {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Elster", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlTypeAttribute("Elster", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Elster {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<NutzdatenblockCType> _datenTeil;
        
        public Elster() {
            _datenTeil = new System.Collections.Generic.List<NutzdatenblockCType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TransferHeader", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public TransferHeaderCType TransferHeader {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("DatenTeil", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Nutzdatenblock", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        [System.ComponentModel.Description("verschlüsselt")]
        public System.Collections.Generic.List<NutzdatenblockCType> DatenTeil {
            get {
                return this._datenTeil;
            }
            private set {
                this._datenTeil = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("EmpfaengerCTypeId", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.ComponentModel.Description("Attribut, nur \"L\" fürAngabe des Länderschluessel erlaubt")]
    public enum EmpfaengerCTypeId {
        
        L,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("GueltigkeitUnbegrenzt", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum GueltigkeitUnbegrenzt {
        
        [System.Xml.Serialization.XmlEnumAttribute("unbegrenzt")]
        Unbegrenzt,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SpezRechtAntragCTypeVersion", Namespace = "http://www.elster.de/elsterxml/schema/v11")]
    public enum SpezRechtAntragCTypeVersion
    {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,

        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
}
#pragma warning restore 1591
