namespace Dorrinex.ModelSystem.Contracts.Elster.FsE_BZSt2202101 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class DrittstaatGesellschaft_602848458_CType {
        
        private Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_ArtDrittstaatGesellschaft_SType artDrittstaatGesellschaftField;
        
        private bool artDrittstaatGesellschaftFieldSpecified;
        
        private AllgemeineAngaben_400347757_CType allgemeineAngabenField;
        
        private WeitereAngaben_400347757_CType weitereAngabenField;
        
        public Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_ArtDrittstaatGesellschaft_SType ArtDrittstaatGesellschaft {
            get {
                return this.artDrittstaatGesellschaftField;
            }
            set {
                this.artDrittstaatGesellschaftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArtDrittstaatGesellschaftSpecified {
            get {
                return this.artDrittstaatGesellschaftFieldSpecified;
            }
            set {
                this.artDrittstaatGesellschaftFieldSpecified = value;
            }
        }
        
        public AllgemeineAngaben_400347757_CType AllgemeineAngaben {
            get {
                return this.allgemeineAngabenField;
            }
            set {
                this.allgemeineAngabenField = value;
            }
        }
        
        public WeitereAngaben_400347757_CType WeitereAngaben {
            get {
                return this.weitereAngabenField;
            }
            set {
                this.weitereAngabenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class WeitereAngaben_m2011557377_CType {
        
        private decimal beteiligteKapitalAnteilField;
        
        private bool beteiligteKapitalAnteilFieldSpecified;
        
        private string beteiligteBeteiligungSeitField;
        
        private Ja1BaseSType beteiligungGeaendertField;
        
        private bool beteiligungGeaendertFieldSpecified;
        
        private Ja1BaseSType beteiligungAufgegebenField;
        
        private bool beteiligungAufgegebenFieldSpecified;
        
        private Ja1BaseSType beteiligungVeraeussertField;
        
        private bool beteiligungVeraeussertFieldSpecified;
        
        private string beteiligungDatumField;
        
        private string beteiligteInlandsFAField;
        
        private string beteiligteIdNrField;
        
        private string beteiligteStNrEinkommensteuerField;
        
        private string beteiligteStNrFeststellungField;
        
        private string beteiligteStNrKoepererschaftsteuerField;
        
        private string beteiligteAuslIdNrStNrField;
        
        public decimal BeteiligteKapitalAnteil {
            get {
                return this.beteiligteKapitalAnteilField;
            }
            set {
                this.beteiligteKapitalAnteilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligteKapitalAnteilSpecified {
            get {
                return this.beteiligteKapitalAnteilFieldSpecified;
            }
            set {
                this.beteiligteKapitalAnteilFieldSpecified = value;
            }
        }
        
        public string BeteiligteBeteiligungSeit {
            get {
                return this.beteiligteBeteiligungSeitField;
            }
            set {
                this.beteiligteBeteiligungSeitField = value;
            }
        }
        
        public Ja1BaseSType BeteiligungGeaendert {
            get {
                return this.beteiligungGeaendertField;
            }
            set {
                this.beteiligungGeaendertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligungGeaendertSpecified {
            get {
                return this.beteiligungGeaendertFieldSpecified;
            }
            set {
                this.beteiligungGeaendertFieldSpecified = value;
            }
        }
        
        public Ja1BaseSType BeteiligungAufgegeben {
            get {
                return this.beteiligungAufgegebenField;
            }
            set {
                this.beteiligungAufgegebenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligungAufgegebenSpecified {
            get {
                return this.beteiligungAufgegebenFieldSpecified;
            }
            set {
                this.beteiligungAufgegebenFieldSpecified = value;
            }
        }
        
        public Ja1BaseSType BeteiligungVeraeussert {
            get {
                return this.beteiligungVeraeussertField;
            }
            set {
                this.beteiligungVeraeussertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligungVeraeussertSpecified {
            get {
                return this.beteiligungVeraeussertFieldSpecified;
            }
            set {
                this.beteiligungVeraeussertFieldSpecified = value;
            }
        }
        
        public string BeteiligungDatum {
            get {
                return this.beteiligungDatumField;
            }
            set {
                this.beteiligungDatumField = value;
            }
        }
        
        public string BeteiligteInlandsFA {
            get {
                return this.beteiligteInlandsFAField;
            }
            set {
                this.beteiligteInlandsFAField = value;
            }
        }
        
        public string BeteiligteIdNr {
            get {
                return this.beteiligteIdNrField;
            }
            set {
                this.beteiligteIdNrField = value;
            }
        }
        
        public string BeteiligteStNrEinkommensteuer {
            get {
                return this.beteiligteStNrEinkommensteuerField;
            }
            set {
                this.beteiligteStNrEinkommensteuerField = value;
            }
        }
        
        public string BeteiligteStNrFeststellung {
            get {
                return this.beteiligteStNrFeststellungField;
            }
            set {
                this.beteiligteStNrFeststellungField = value;
            }
        }
        
        public string BeteiligteStNrKoepererschaftsteuer {
            get {
                return this.beteiligteStNrKoepererschaftsteuerField;
            }
            set {
                this.beteiligteStNrKoepererschaftsteuerField = value;
            }
        }
        
        public string BeteiligteAuslIdNrStNr {
            get {
                return this.beteiligteAuslIdNrStNrField;
            }
            set {
                this.beteiligteAuslIdNrStNrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class AuslAdr_1453210854_CType {
        
        private string auslBeteiligteStrasseField;
        
        private string auslBeteiligteHausnummerField;
        
        private string auslBeteiligteHausnummerzusatzField;
        
        private string auslBeteiligteAdresszusatzField;
        
        private string auslBeteiligtePLZField;
        
        private string auslBeteiligteOrtField;
        
        private Enum_ISO_3166_1_2stellig_5_BaseSType auslBeteiligteStaatField;
        
        private bool auslBeteiligteStaatFieldSpecified;
        
        public string AuslBeteiligteStrasse {
            get {
                return this.auslBeteiligteStrasseField;
            }
            set {
                this.auslBeteiligteStrasseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string AuslBeteiligteHausnummer {
            get {
                return this.auslBeteiligteHausnummerField;
            }
            set {
                this.auslBeteiligteHausnummerField = value;
            }
        }
        
        public string AuslBeteiligteHausnummerzusatz {
            get {
                return this.auslBeteiligteHausnummerzusatzField;
            }
            set {
                this.auslBeteiligteHausnummerzusatzField = value;
            }
        }
        
        public string AuslBeteiligteAdresszusatz {
            get {
                return this.auslBeteiligteAdresszusatzField;
            }
            set {
                this.auslBeteiligteAdresszusatzField = value;
            }
        }
        
        public string AuslBeteiligtePLZ {
            get {
                return this.auslBeteiligtePLZField;
            }
            set {
                this.auslBeteiligtePLZField = value;
            }
        }
        
        public string AuslBeteiligteOrt {
            get {
                return this.auslBeteiligteOrtField;
            }
            set {
                this.auslBeteiligteOrtField = value;
            }
        }
        
        public Enum_ISO_3166_1_2stellig_5_BaseSType AuslBeteiligteStaat {
            get {
                return this.auslBeteiligteStaatField;
            }
            set {
                this.auslBeteiligteStaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuslBeteiligteStaatSpecified {
            get {
                return this.auslBeteiligteStaatFieldSpecified;
            }
            set {
                this.auslBeteiligteStaatFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class PostfAdr_1453210854_CType {
        
        private string beteiligtePostfachField;
        
        private string beteiligtePostfachPLZField;
        
        private string beteiligtePostfachOrtField;
        
        public string BeteiligtePostfach {
            get {
                return this.beteiligtePostfachField;
            }
            set {
                this.beteiligtePostfachField = value;
            }
        }
        
        public string BeteiligtePostfachPLZ {
            get {
                return this.beteiligtePostfachPLZField;
            }
            set {
                this.beteiligtePostfachPLZField = value;
            }
        }
        
        public string BeteiligtePostfachOrt {
            get {
                return this.beteiligtePostfachOrtField;
            }
            set {
                this.beteiligtePostfachOrtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class StrAdr_1453210854_CType {
        
        private string beteiligteStrasseField;
        
        private decimal beteiligteHausnummerField;
        
        private bool beteiligteHausnummerFieldSpecified;
        
        private string beteiligteHausnummerzusatzField;
        
        private string beteiligteAdresszusatzField;
        
        private string beteiligtePLZField;
        
        private string beteiligteOrtField;
        
        public string BeteiligteStrasse {
            get {
                return this.beteiligteStrasseField;
            }
            set {
                this.beteiligteStrasseField = value;
            }
        }
        
        public decimal BeteiligteHausnummer {
            get {
                return this.beteiligteHausnummerField;
            }
            set {
                this.beteiligteHausnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligteHausnummerSpecified {
            get {
                return this.beteiligteHausnummerFieldSpecified;
            }
            set {
                this.beteiligteHausnummerFieldSpecified = value;
            }
        }
        
        public string BeteiligteHausnummerzusatz {
            get {
                return this.beteiligteHausnummerzusatzField;
            }
            set {
                this.beteiligteHausnummerzusatzField = value;
            }
        }
        
        public string BeteiligteAdresszusatz {
            get {
                return this.beteiligteAdresszusatzField;
            }
            set {
                this.beteiligteAdresszusatzField = value;
            }
        }
        
        public string BeteiligtePLZ {
            get {
                return this.beteiligtePLZField;
            }
            set {
                this.beteiligtePLZField = value;
            }
        }
        
        public string BeteiligteOrt {
            get {
                return this.beteiligteOrtField;
            }
            set {
                this.beteiligteOrtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class AllgemeineAngaben_m2011557377_CType {
        
        private Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_AllgemeineAngaben_BeteiligteArtPerson_SType beteiligteArtPersonField;
        
        private bool beteiligteArtPersonFieldSpecified;
        
        private string beteiligteNameField;
        
        private string beteiligteVornameField;
        
        private string beteiligteTitelField;
        
        private Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_AllgemeineAngaben_BeteiligteRechtsform_SType beteiligteRechtsformField;
        
        private bool beteiligteRechtsformFieldSpecified;
        
        private string beteiligteSonstigeRechtsformField;
        
        private Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_AllgemeineAngaben_BeteiligteArtAdresse_SType beteiligteArtAdresseField;
        
        private bool beteiligteArtAdresseFieldSpecified;
        
        private string beteiligteCOGeberNameField;
        
        private StrAdr_1453210854_CType strAdrField;
        
        private PostfAdr_1453210854_CType postfAdrField;
        
        private AuslAdr_1453210854_CType auslAdrField;

        public Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_AllgemeineAngaben_BeteiligteArtPerson_SType BeteiligteArtPerson {
            get {
                return this.beteiligteArtPersonField;
            }
            set {
                this.beteiligteArtPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligteArtPersonSpecified {
            get {
                return this.beteiligteArtPersonFieldSpecified;
            }
            set {
                this.beteiligteArtPersonFieldSpecified = value;
            }
        }
        
        public string BeteiligteName {
            get {
                return this.beteiligteNameField;
            }
            set {
                this.beteiligteNameField = value;
            }
        }
        
        public string BeteiligteVorname {
            get {
                return this.beteiligteVornameField;
            }
            set {
                this.beteiligteVornameField = value;
            }
        }
        
        public string BeteiligteTitel {
            get {
                return this.beteiligteTitelField;
            }
            set {
                this.beteiligteTitelField = value;
            }
        }
        
        public Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_AllgemeineAngaben_BeteiligteRechtsform_SType BeteiligteRechtsform {
            get {
                return this.beteiligteRechtsformField;
            }
            set {
                this.beteiligteRechtsformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligteRechtsformSpecified {
            get {
                return this.beteiligteRechtsformFieldSpecified;
            }
            set {
                this.beteiligteRechtsformFieldSpecified = value;
            }
        }
        
        public string BeteiligteSonstigeRechtsform {
            get {
                return this.beteiligteSonstigeRechtsformField;
            }
            set {
                this.beteiligteSonstigeRechtsformField = value;
            }
        }
        
        public Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_AllgemeineAngaben_BeteiligteArtAdresse_SType BeteiligteArtAdresse {
            get {
                return this.beteiligteArtAdresseField;
            }
            set {
                this.beteiligteArtAdresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligteArtAdresseSpecified {
            get {
                return this.beteiligteArtAdresseFieldSpecified;
            }
            set {
                this.beteiligteArtAdresseFieldSpecified = value;
            }
        }
        
        public string BeteiligteCOGeberName {
            get {
                return this.beteiligteCOGeberNameField;
            }
            set {
                this.beteiligteCOGeberNameField = value;
            }
        }
        
        public StrAdr_1453210854_CType StrAdr {
            get {
                return this.strAdrField;
            }
            set {
                this.strAdrField = value;
            }
        }
        
        public PostfAdr_1453210854_CType PostfAdr {
            get {
                return this.postfAdrField;
            }
            set {
                this.postfAdrField = value;
            }
        }
        
        public AuslAdr_1453210854_CType AuslAdr {
            get {
                return this.auslAdrField;
            }
            set {
                this.auslAdrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class Beteiligte_m2007144165_CType {
        
        private Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_Beteiligungsart_SType beteiligungsartField;
        
        private bool beteiligungsartFieldSpecified;
        
        private AllgemeineAngaben_m2011557377_CType allgemeineAngabenField;
        
        private WeitereAngaben_m2011557377_CType weitereAngabenField;
        
        public Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_Beteiligungsart_SType Beteiligungsart {
            get {
                return this.beteiligungsartField;
            }
            set {
                this.beteiligungsartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligungsartSpecified {
            get {
                return this.beteiligungsartFieldSpecified;
            }
            set {
                this.beteiligungsartFieldSpecified = value;
            }
        }
        
        public AllgemeineAngaben_m2011557377_CType AllgemeineAngaben {
            get {
                return this.allgemeineAngabenField;
            }
            set {
                this.allgemeineAngabenField = value;
            }
        }
        
        public WeitereAngaben_m2011557377_CType WeitereAngaben {
            get {
                return this.weitereAngabenField;
            }
            set {
                this.weitereAngabenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class WeitereAngaben_m2007144165_CType {
        
        private decimal auslGesBNominalKapitalField;
        
        private bool auslGesBNominalKapitalFieldSpecified;
        
        private Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_WeitereAngaben_AuslGesBWaehrung_SType auslGesBWaehrungField;
        
        private bool auslGesBWaehrungFieldSpecified;
        
        private string auslGesBGruendungDatumField;
        
        private Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_WeitereAngaben_AuslGesBFirmenzweck_SType auslGesBFirmenzweckField;
        
        private bool auslGesBFirmenzweckFieldSpecified;
        
        private string auslGesBInlandsFAField;
        
        private string auslGesBStNrEinkommensteuerField;
        
        private string auslGesBStNrFeststellungField;
        
        private string auslGesBStNrKoepererschaftsteuerField;
        
        private string auslGesBAuslIdNrStNrField;
        
        public decimal AuslGesBNominalKapital {
            get {
                return this.auslGesBNominalKapitalField;
            }
            set {
                this.auslGesBNominalKapitalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuslGesBNominalKapitalSpecified {
            get {
                return this.auslGesBNominalKapitalFieldSpecified;
            }
            set {
                this.auslGesBNominalKapitalFieldSpecified = value;
            }
        }
        
        public Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_WeitereAngaben_AuslGesBWaehrung_SType AuslGesBWaehrung {
            get {
                return this.auslGesBWaehrungField;
            }
            set {
                this.auslGesBWaehrungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuslGesBWaehrungSpecified {
            get {
                return this.auslGesBWaehrungFieldSpecified;
            }
            set {
                this.auslGesBWaehrungFieldSpecified = value;
            }
        }
        
        public string AuslGesBGruendungDatum {
            get {
                return this.auslGesBGruendungDatumField;
            }
            set {
                this.auslGesBGruendungDatumField = value;
            }
        }
        
        public Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_WeitereAngaben_AuslGesBFirmenzweck_SType AuslGesBFirmenzweck {
            get {
                return this.auslGesBFirmenzweckField;
            }
            set {
                this.auslGesBFirmenzweckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuslGesBFirmenzweckSpecified {
            get {
                return this.auslGesBFirmenzweckFieldSpecified;
            }
            set {
                this.auslGesBFirmenzweckFieldSpecified = value;
            }
        }
        
        public string AuslGesBInlandsFA {
            get {
                return this.auslGesBInlandsFAField;
            }
            set {
                this.auslGesBInlandsFAField = value;
            }
        }
        
        public string AuslGesBStNrEinkommensteuer {
            get {
                return this.auslGesBStNrEinkommensteuerField;
            }
            set {
                this.auslGesBStNrEinkommensteuerField = value;
            }
        }
        
        public string AuslGesBStNrFeststellung {
            get {
                return this.auslGesBStNrFeststellungField;
            }
            set {
                this.auslGesBStNrFeststellungField = value;
            }
        }
        
        public string AuslGesBStNrKoepererschaftsteuer {
            get {
                return this.auslGesBStNrKoepererschaftsteuerField;
            }
            set {
                this.auslGesBStNrKoepererschaftsteuerField = value;
            }
        }
        
        public string AuslGesBAuslIdNrStNr {
            get {
                return this.auslGesBAuslIdNrStNrField;
            }
            set {
                this.auslGesBAuslIdNrStNrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class AuslGesBFirmennamen_m2007144165_CType {
        
        private string auslGesBFirmennameField;
        
        public string AuslGesBFirmenname {
            get {
                return this.auslGesBFirmennameField;
            }
            set {
                this.auslGesBFirmennameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class AuslPostfAdr_352752480_CType {
        
        private string sitzAuslGesBPostfachField;
        
        private string sitzAuslGesBPostfachPLZField;
        
        private string sitzAuslGesBPostfachOrtField;
        
        private Enum_ISO_3166_1_2stellig_5_BaseSType sitzAuslGesBPostfachStaatField;
        
        private bool sitzAuslGesBPostfachStaatFieldSpecified;
        
        public string SitzAuslGesBPostfach {
            get {
                return this.sitzAuslGesBPostfachField;
            }
            set {
                this.sitzAuslGesBPostfachField = value;
            }
        }
        
        public string SitzAuslGesBPostfachPLZ {
            get {
                return this.sitzAuslGesBPostfachPLZField;
            }
            set {
                this.sitzAuslGesBPostfachPLZField = value;
            }
        }
        
        public string SitzAuslGesBPostfachOrt {
            get {
                return this.sitzAuslGesBPostfachOrtField;
            }
            set {
                this.sitzAuslGesBPostfachOrtField = value;
            }
        }
        
        public Enum_ISO_3166_1_2stellig_5_BaseSType SitzAuslGesBPostfachStaat {
            get {
                return this.sitzAuslGesBPostfachStaatField;
            }
            set {
                this.sitzAuslGesBPostfachStaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SitzAuslGesBPostfachStaatSpecified {
            get {
                return this.sitzAuslGesBPostfachStaatFieldSpecified;
            }
            set {
                this.sitzAuslGesBPostfachStaatFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class AuslAdr_352752480_CType {
        
        private string sitzAuslGesBStrasseField;
        
        private string sitzAuslGesBHausnummerField;
        
        private string sitzAuslGesBHausnummerzusatzField;
        
        private string sitzAuslGesBAdresszusatzField;
        
        private string sitzAuslGesBPLZField;
        
        private string sitzAuslGesBOrtField;
        
        private Enum_ISO_3166_1_2stellig_5_BaseSType sitzAuslGesBStaatField;
        
        private bool sitzAuslGesBStaatFieldSpecified;
        
        public string SitzAuslGesBStrasse {
            get {
                return this.sitzAuslGesBStrasseField;
            }
            set {
                this.sitzAuslGesBStrasseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string SitzAuslGesBHausnummer {
            get {
                return this.sitzAuslGesBHausnummerField;
            }
            set {
                this.sitzAuslGesBHausnummerField = value;
            }
        }
        
        public string SitzAuslGesBHausnummerzusatz {
            get {
                return this.sitzAuslGesBHausnummerzusatzField;
            }
            set {
                this.sitzAuslGesBHausnummerzusatzField = value;
            }
        }
        
        public string SitzAuslGesBAdresszusatz {
            get {
                return this.sitzAuslGesBAdresszusatzField;
            }
            set {
                this.sitzAuslGesBAdresszusatzField = value;
            }
        }
        
        public string SitzAuslGesBPLZ {
            get {
                return this.sitzAuslGesBPLZField;
            }
            set {
                this.sitzAuslGesBPLZField = value;
            }
        }
        
        public string SitzAuslGesBOrt {
            get {
                return this.sitzAuslGesBOrtField;
            }
            set {
                this.sitzAuslGesBOrtField = value;
            }
        }
        
        public Enum_ISO_3166_1_2stellig_5_BaseSType SitzAuslGesBStaat {
            get {
                return this.sitzAuslGesBStaatField;
            }
            set {
                this.sitzAuslGesBStaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SitzAuslGesBStaatSpecified {
            get {
                return this.sitzAuslGesBStaatFieldSpecified;
            }
            set {
                this.sitzAuslGesBStaatFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class SitzAuslGesB_m2033924780_CType {
        
        private string sitzAuslGesBCOGeberNameField;
        
        private AuslAdr_352752480_CType auslAdrField;
        
        private AuslPostfAdr_352752480_CType auslPostfAdrField;
        
        public string SitzAuslGesBCOGeberName {
            get {
                return this.sitzAuslGesBCOGeberNameField;
            }
            set {
                this.sitzAuslGesBCOGeberNameField = value;
            }
        }
        
        public AuslAdr_352752480_CType AuslAdr {
            get {
                return this.auslAdrField;
            }
            set {
                this.auslAdrField = value;
            }
        }
        
        public AuslPostfAdr_352752480_CType AuslPostfAdr {
            get {
                return this.auslPostfAdrField;
            }
            set {
                this.auslPostfAdrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public partial class PostfAdr_956850375_CType {
        
        private string auslGesBPostfachField;
        
        private string auslGesBPostfachPLZField;
        
        private string auslGesBPostfachOrtField;
        
        private Enum_ISO_3166_1_2stellig_5_BaseSType auslGesBPostfachStaatField;
        
        private bool auslGesBPostfachStaatFieldSpecified;
        
        public string AuslGesBPostfach {
            get {
                return this.auslGesBPostfachField;
            }
            set {
                this.auslGesBPostfachField = value;
            }
        }
        
        public string AuslGesBPostfachPLZ {
            get {
                return this.auslGesBPostfachPLZField;
            }
            set {
                this.auslGesBPostfachPLZField = value;
            }
        }
        
        public string AuslGesBPostfachOrt {
            get {
                return this.auslGesBPostfachOrtField;
            }
            set {
                this.auslGesBPostfachOrtField = value;
            }
        }
        
        public Enum_ISO_3166_1_2stellig_5_BaseSType AuslGesBPostfachStaat {
            get {
                return this.auslGesBPostfachStaatField;
            }
            set {
                this.auslGesBPostfachStaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuslGesBPostfachStaatSpecified {
            get {
                return this.auslGesBPostfachStaatFieldSpecified;
            }
            set {
                this.auslGesBPostfachStaatFieldSpecified = value;
            }
        }
    }
}
