namespace Dorrinex.ModelSystem.Contracts.Elster.FsE_BZSt2202101
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	[System.Xml.Serialization.XmlRootAttribute("BZSt2", Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21", IsNullable=false)]
	public class BZSt2_CType
	{
		
		private BZSt2_63717016_CType bZSt2Field;
		
		private string versionField;
		
		public BZSt2_CType()
		{
			this.versionField = "21";
		}
		
		public BZSt2_63717016_CType BZSt2
		{
			get
			{
				return this.bZSt2Field;
			}
			set
			{
				this.bZSt2Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string version
		{
			get
			{
				return this.versionField;
			}
			set
			{
				this.versionField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class BZSt2_63717016_CType
	{
		
		private string finanzamtField;
		
		private string jahrField;
		
		private string idNrField;
		
		private string stNrEinkommensteuerField;
		
		private string stNrFeststellungField;
		
		private string stNrKoerperschaftsteuerField;
		
		private AllgemeineAngaben_2038944481_CType allgemeineAngabenField;
		
		private Mitteilungen_2038944481_CType mitteilungenField;
		
		private Mitwirkung_2038944481_CType mitwirkungField;
		
		public string Finanzamt
		{
			get
			{
				return this.finanzamtField;
			}
			set
			{
				this.finanzamtField = value;
			}
		}
		
		public string Jahr
		{
			get
			{
				return this.jahrField;
			}
			set
			{
				this.jahrField = value;
			}
		}
		
		public string IdNr
		{
			get
			{
				return this.idNrField;
			}
			set
			{
				this.idNrField = value;
			}
		}
		
		public string StNrEinkommensteuer
		{
			get
			{
				return this.stNrEinkommensteuerField;
			}
			set
			{
				this.stNrEinkommensteuerField = value;
			}
		}
		
		public string StNrFeststellung
		{
			get
			{
				return this.stNrFeststellungField;
			}
			set
			{
				this.stNrFeststellungField = value;
			}
		}
		
		public string StNrKoerperschaftsteuer
		{
			get
			{
				return this.stNrKoerperschaftsteuerField;
			}
			set
			{
				this.stNrKoerperschaftsteuerField = value;
			}
		}
		
		public AllgemeineAngaben_2038944481_CType AllgemeineAngaben
		{
			get
			{
				return this.allgemeineAngabenField;
			}
			set
			{
				this.allgemeineAngabenField = value;
			}
		}
		
		public Mitteilungen_2038944481_CType Mitteilungen
		{
			get
			{
				return this.mitteilungenField;
			}
			set
			{
				this.mitteilungenField = value;
			}
		}
		
		public Mitwirkung_2038944481_CType Mitwirkung
		{
			get
			{
				return this.mitwirkungField;
			}
			set
			{
				this.mitwirkungField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class AllgemeineAngaben_2038944481_CType
	{
		
		private Enum_BZSt2_AllgemeineAngaben_ArtPerson_SType artPersonField;
		
		private bool artPersonFieldSpecified;
		
		private string nameField;
		
		private string vornameField;
		
		private string titelField;
		
		private Enum_BZSt2_AllgemeineAngaben_Rechtsform_SType rechtsformField;
		
		private bool rechtsformFieldSpecified;
		
		private string sonstigeRechtsformField;
		
		private string geburtsdatumField;
		
		private Enum_BZSt2_AllgemeineAngaben_ArtAdresse_SType artAdresseField;
		
		private bool artAdresseFieldSpecified;
		
		private string cOGeberNameField;
		
		private Adresse_m530912934_CType adresseField;
		
		public Enum_BZSt2_AllgemeineAngaben_ArtPerson_SType ArtPerson
		{
			get
			{
				return this.artPersonField;
			}
			set
			{
				this.artPersonField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ArtPersonSpecified
		{
			get
			{
				return this.artPersonFieldSpecified;
			}
			set
			{
				this.artPersonFieldSpecified = value;
			}
		}
		
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}
		
		public string Vorname
		{
			get
			{
				return this.vornameField;
			}
			set
			{
				this.vornameField = value;
			}
		}
		
		public string Titel
		{
			get
			{
				return this.titelField;
			}
			set
			{
				this.titelField = value;
			}
		}
		
		public Enum_BZSt2_AllgemeineAngaben_Rechtsform_SType Rechtsform
		{
			get
			{
				return this.rechtsformField;
			}
			set
			{
				this.rechtsformField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RechtsformSpecified
		{
			get
			{
				return this.rechtsformFieldSpecified;
			}
			set
			{
				this.rechtsformFieldSpecified = value;
			}
		}
		
		public string SonstigeRechtsform
		{
			get
			{
				return this.sonstigeRechtsformField;
			}
			set
			{
				this.sonstigeRechtsformField = value;
			}
		}
		
		public string Geburtsdatum
		{
			get
			{
				return this.geburtsdatumField;
			}
			set
			{
				this.geburtsdatumField = value;
			}
		}
		
		public Enum_BZSt2_AllgemeineAngaben_ArtAdresse_SType ArtAdresse
		{
			get
			{
				return this.artAdresseField;
			}
			set
			{
				this.artAdresseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ArtAdresseSpecified
		{
			get
			{
				return this.artAdresseFieldSpecified;
			}
			set
			{
				this.artAdresseFieldSpecified = value;
			}
		}
		
		public string COGeberName
		{
			get
			{
				return this.cOGeberNameField;
			}
			set
			{
				this.cOGeberNameField = value;
			}
		}
		
		public Adresse_m530912934_CType Adresse
		{
			get
			{
				return this.adresseField;
			}
			set
			{
				this.adresseField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class Adresse_m530912934_CType
	{
		
		private StrAdr_m1113274995_CType strAdrField;
		
		private PostfAdr_m1113274995_CType postfAdrField;
		
		public StrAdr_m1113274995_CType StrAdr
		{
			get
			{
				return this.strAdrField;
			}
			set
			{
				this.strAdrField = value;
			}
		}
		
		public PostfAdr_m1113274995_CType PostfAdr
		{
			get
			{
				return this.postfAdrField;
			}
			set
			{
				this.postfAdrField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class StrAdr_m1113274995_CType
	{
		
		private string strasseField;
		
		private string hausnummerField;
		
		private string hausnummerzusatzField;
		
		private string adresszusatzField;
		
		private string plzField;
		
		private string ortField;
		
		public string Strasse
		{
			get
			{
				return this.strasseField;
			}
			set
			{
				this.strasseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
		public string Hausnummer
		{
			get
			{
				return this.hausnummerField;
			}
			set
			{
				this.hausnummerField = value;
			}
		}
		
		public string Hausnummerzusatz
		{
			get
			{
				return this.hausnummerzusatzField;
			}
			set
			{
				this.hausnummerzusatzField = value;
			}
		}
		
		public string Adresszusatz
		{
			get
			{
				return this.adresszusatzField;
			}
			set
			{
				this.adresszusatzField = value;
			}
		}
		
		public string Plz
		{
			get
			{
				return this.plzField;
			}
			set
			{
				this.plzField = value;
			}
		}
		
		public string Ort
		{
			get
			{
				return this.ortField;
			}
			set
			{
				this.ortField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class Mitwirkung_2038944481_CType
	{
		
		private Ja1BaseSType mitSteuerberaterField;
		
		private bool mitSteuerberaterFieldSpecified;
		
		private string nameField;
		
		private string vornameField;
		
		private string anschriftField;
		
		private string wohnortField;
		
		private string telefonNrField;
		
		private string bearbeiterKzField;
		
		private string mandantNrField;
		
		private string zusAngabenField;
		
		private string mandantNrDatenabholungField;
		
		public Ja1BaseSType MitSteuerberater
		{
			get
			{
				return this.mitSteuerberaterField;
			}
			set
			{
				this.mitSteuerberaterField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool MitSteuerberaterSpecified
		{
			get
			{
				return this.mitSteuerberaterFieldSpecified;
			}
			set
			{
				this.mitSteuerberaterFieldSpecified = value;
			}
		}
		
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}
		
		public string Vorname
		{
			get
			{
				return this.vornameField;
			}
			set
			{
				this.vornameField = value;
			}
		}
		
		public string Anschrift
		{
			get
			{
				return this.anschriftField;
			}
			set
			{
				this.anschriftField = value;
			}
		}
		
		public string Wohnort
		{
			get
			{
				return this.wohnortField;
			}
			set
			{
				this.wohnortField = value;
			}
		}
		
		public string TelefonNr
		{
			get
			{
				return this.telefonNrField;
			}
			set
			{
				this.telefonNrField = value;
			}
		}
		
		public string BearbeiterKz
		{
			get
			{
				return this.bearbeiterKzField;
			}
			set
			{
				this.bearbeiterKzField = value;
			}
		}
		
		public string MandantNr
		{
			get
			{
				return this.mandantNrField;
			}
			set
			{
				this.mandantNrField = value;
			}
		}
		
		public string ZusAngaben
		{
			get
			{
				return this.zusAngabenField;
			}
			set
			{
				this.zusAngabenField = value;
			}
		}
		
		public string MandantNrDatenabholung
		{
			get
			{
				return this.mandantNrDatenabholungField;
			}
			set
			{
				this.mandantNrDatenabholungField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class WeitereAngaben_400347757_CType
	{
		
		private string drittstaatGesGruendungDatumField;
		
		private Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_WeitereAngaben_DrittstaatGesFirmenzweck_SType drittstaatGesFirmenzweckField;
		
		private bool drittstaatGesFirmenzweckFieldSpecified;
		
		private string drittstaatGesInlandsFAField;
		
		private Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_WeitereAngaben_DrittstaatGesArtIdNrStNr_SType drittstaatGesArtIdNrStNrField;
		
		private bool drittstaatGesArtIdNrStNrFieldSpecified;
		
		private string drittstaatGesIdNrStNrField;
		
		private JaNein12BaseSType beteiligungAnDrittstaatGesField;
		
		private bool beteiligungAnDrittstaatGesFieldSpecified;
		
		private decimal anteilAnDrittstaatGesField;
		
		private bool anteilAnDrittstaatGesFieldSpecified;
		
		private string anteilAnDrittstaatGesSeitField;

		public string DrittstaatGesGruendungDatum
		{
			get
			{
				return this.drittstaatGesGruendungDatumField;
			}
			set
			{
				this.drittstaatGesGruendungDatumField = value;
			}
		}
		
		public Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_WeitereAngaben_DrittstaatGesFirmenzweck_SType DrittstaatGesFirmenzweck
		{
			get
			{
				return this.drittstaatGesFirmenzweckField;
			}
			set
			{
				this.drittstaatGesFirmenzweckField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DrittstaatGesFirmenzweckSpecified
		{
			get
			{
				return this.drittstaatGesFirmenzweckFieldSpecified;
			}
			set
			{
				this.drittstaatGesFirmenzweckFieldSpecified = value;
			}
		}
		
		public string DrittstaatGesInlandsFA
		{
			get
			{
				return this.drittstaatGesInlandsFAField;
			}
			set
			{
				this.drittstaatGesInlandsFAField = value;
			}
		}
		
		public Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_WeitereAngaben_DrittstaatGesArtIdNrStNr_SType DrittstaatGesArtIdNrStNr
		{
			get
			{
				return this.drittstaatGesArtIdNrStNrField;
			}
			set
			{
				this.drittstaatGesArtIdNrStNrField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DrittstaatGesArtIdNrStNrSpecified
		{
			get
			{
				return this.drittstaatGesArtIdNrStNrFieldSpecified;
			}
			set
			{
				this.drittstaatGesArtIdNrStNrFieldSpecified = value;
			}
		}
		
		public string DrittstaatGesIdNrStNr
		{
			get
			{
				return this.drittstaatGesIdNrStNrField;
			}
			set
			{
				this.drittstaatGesIdNrStNrField = value;
			}
		}
		
		public JaNein12BaseSType BeteiligungAnDrittstaatGes
		{
			get
			{
				return this.beteiligungAnDrittstaatGesField;
			}
			set
			{
				this.beteiligungAnDrittstaatGesField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BeteiligungAnDrittstaatGesSpecified
		{
			get
			{
				return this.beteiligungAnDrittstaatGesFieldSpecified;
			}
			set
			{
				this.beteiligungAnDrittstaatGesFieldSpecified = value;
			}
		}
		
		public decimal AnteilAnDrittstaatGes
		{
			get
			{
				return this.anteilAnDrittstaatGesField;
			}
			set
			{
				this.anteilAnDrittstaatGesField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AnteilAnDrittstaatGesSpecified
		{
			get
			{
				return this.anteilAnDrittstaatGesFieldSpecified;
			}
			set
			{
				this.anteilAnDrittstaatGesFieldSpecified = value;
			}
		}
		
		public string AnteilAnDrittstaatGesSeit
		{
			get
			{
				return this.anteilAnDrittstaatGesSeitField;
			}
			set
			{
				this.anteilAnDrittstaatGesSeitField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class PostfAdr_m1534722894_CType
	{
		
		private string sitzDrittstaatGesStaatPostfachField;
		
		private string sitzDrittstaatGesStaatPostfachPLZField;
		
		private string sitzDrittstaatGesStaatPostfachOrtField;
		
		private Enum_ISO_3166_1_2stellig_5_BaseSType sitzDrittstaatGesPostfachStaatField;
		
		private bool sitzDrittstaatGesPostfachStaatFieldSpecified;
		
		public string SitzDrittstaatGesStaatPostfach
		{
			get
			{
				return this.sitzDrittstaatGesStaatPostfachField;
			}
			set
			{
				this.sitzDrittstaatGesStaatPostfachField = value;
			}
		}
		
		public string SitzDrittstaatGesStaatPostfachPLZ
		{
			get
			{
				return this.sitzDrittstaatGesStaatPostfachPLZField;
			}
			set
			{
				this.sitzDrittstaatGesStaatPostfachPLZField = value;
			}
		}
		
		public string SitzDrittstaatGesStaatPostfachOrt
		{
			get
			{
				return this.sitzDrittstaatGesStaatPostfachOrtField;
			}
			set
			{
				this.sitzDrittstaatGesStaatPostfachOrtField = value;
			}
		}
		
		public Enum_ISO_3166_1_2stellig_5_BaseSType SitzDrittstaatGesPostfachStaat
		{
			get
			{
				return this.sitzDrittstaatGesPostfachStaatField;
			}
			set
			{
				this.sitzDrittstaatGesPostfachStaatField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SitzDrittstaatGesPostfachStaatSpecified
		{
			get
			{
				return this.sitzDrittstaatGesPostfachStaatFieldSpecified;
			}
			set
			{
				this.sitzDrittstaatGesPostfachStaatFieldSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class AuslAdr_m1534722894_CType
	{
		
		private string sitzDrittstaatGesStaatStrasseField;
		
		private string sitzDrittstaatGesStaatHausnummerField;
		
		private string sitzDrittstaatGesStaatHausnummerzusatzField;
		
		private string sitzDrittstaatGesStaatAdresszusatzField;
		
		private string sitzDrittstaatGesStaatPLZField;
		
		private string sitzDrittstaatGesStaatOrtField;
		
		private Enum_ISO_3166_1_2stellig_5_BaseSType sitzDrittstaatGesStaatField;
		
		private bool sitzDrittstaatGesStaatFieldSpecified;
		
		public string SitzDrittstaatGesStaatStrasse
		{
			get
			{
				return this.sitzDrittstaatGesStaatStrasseField;
			}
			set
			{
				this.sitzDrittstaatGesStaatStrasseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
		public string SitzDrittstaatGesStaatHausnummer
		{
			get
			{
				return this.sitzDrittstaatGesStaatHausnummerField;
			}
			set
			{
				this.sitzDrittstaatGesStaatHausnummerField = value;
			}
		}
		
		public string SitzDrittstaatGesStaatHausnummerzusatz
		{
			get
			{
				return this.sitzDrittstaatGesStaatHausnummerzusatzField;
			}
			set
			{
				this.sitzDrittstaatGesStaatHausnummerzusatzField = value;
			}
		}
		
		public string SitzDrittstaatGesStaatAdresszusatz
		{
			get
			{
				return this.sitzDrittstaatGesStaatAdresszusatzField;
			}
			set
			{
				this.sitzDrittstaatGesStaatAdresszusatzField = value;
			}
		}
		
		public string SitzDrittstaatGesStaatPLZ
		{
			get
			{
				return this.sitzDrittstaatGesStaatPLZField;
			}
			set
			{
				this.sitzDrittstaatGesStaatPLZField = value;
			}
		}
		
		public string SitzDrittstaatGesStaatOrt
		{
			get
			{
				return this.sitzDrittstaatGesStaatOrtField;
			}
			set
			{
				this.sitzDrittstaatGesStaatOrtField = value;
			}
		}
		
		public Enum_ISO_3166_1_2stellig_5_BaseSType SitzDrittstaatGesStaat
		{
			get
			{
				return this.sitzDrittstaatGesStaatField;
			}
			set
			{
				this.sitzDrittstaatGesStaatField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SitzDrittstaatGesStaatSpecified
		{
			get
			{
				return this.sitzDrittstaatGesStaatFieldSpecified;
			}
			set
			{
				this.sitzDrittstaatGesStaatFieldSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class SitzAuslGesB_373567142_CType
	{
		
		private string sitzAuslGesBCOGeberNameField;
		
		private AuslAdr_m1534722894_CType auslAdrField;
		
		private PostfAdr_m1534722894_CType postfAdrField;
		
		public string SitzAuslGesBCOGeberName
		{
			get
			{
				return this.sitzAuslGesBCOGeberNameField;
			}
			set
			{
				this.sitzAuslGesBCOGeberNameField = value;
			}
		}
		
		public AuslAdr_m1534722894_CType AuslAdr
		{
			get
			{
				return this.auslAdrField;
			}
			set
			{
				this.auslAdrField = value;
			}
		}
		
		public PostfAdr_m1534722894_CType PostfAdr
		{
			get
			{
				return this.postfAdrField;
			}
			set
			{
				this.postfAdrField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class PostfAdr_m930624999_CType
	{
		
		private string drittstaatGesPostfachField;
		
		private string drittstaatGesPostfachPLZField;
		
		private string drittstaatGesPostfachOrtField;
		
		private Enum_ISO_3166_1_2stellig_5_BaseSType drittstaatGesPostfachStaatField;
		
		private bool drittstaatGesPostfachStaatFieldSpecified;
		
		public string DrittstaatGesPostfach
		{
			get
			{
				return this.drittstaatGesPostfachField;
			}
			set
			{
				this.drittstaatGesPostfachField = value;
			}
		}
		
		public string DrittstaatGesPostfachPLZ
		{
			get
			{
				return this.drittstaatGesPostfachPLZField;
			}
			set
			{
				this.drittstaatGesPostfachPLZField = value;
			}
		}
		
		public string DrittstaatGesPostfachOrt
		{
			get
			{
				return this.drittstaatGesPostfachOrtField;
			}
			set
			{
				this.drittstaatGesPostfachOrtField = value;
			}
		}
		
		public Enum_ISO_3166_1_2stellig_5_BaseSType DrittstaatGesPostfachStaat
		{
			get
			{
				return this.drittstaatGesPostfachStaatField;
			}
			set
			{
				this.drittstaatGesPostfachStaatField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DrittstaatGesPostfachStaatSpecified
		{
			get
			{
				return this.drittstaatGesPostfachStaatFieldSpecified;
			}
			set
			{
				this.drittstaatGesPostfachStaatFieldSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class AuslAdr_m930624999_CType
	{
		
		private string drittstaatGesStrasseField;
		
		private string drittstaatGesHausnummerField;
		
		private string drittstaatGesHausnummerzusatzField;
		
		private string drittstaatGesAdresszusatzField;
		
		private string drittstaatGesPLZField;
		
		private string drittstaatGesOrtField;
		
		private Enum_ISO_3166_1_2stellig_5_BaseSType drittstaatGesStaatField;
		
		private bool drittstaatGesStaatFieldSpecified;
		
		public string DrittstaatGesStrasse
		{
			get
			{
				return this.drittstaatGesStrasseField;
			}
			set
			{
				this.drittstaatGesStrasseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
		public string DrittstaatGesHausnummer
		{
			get
			{
				return this.drittstaatGesHausnummerField;
			}
			set
			{
				this.drittstaatGesHausnummerField = value;
			}
		}
		
		public string DrittstaatGesHausnummerzusatz
		{
			get
			{
				return this.drittstaatGesHausnummerzusatzField;
			}
			set
			{
				this.drittstaatGesHausnummerzusatzField = value;
			}
		}
		
		public string DrittstaatGesAdresszusatz
		{
			get
			{
				return this.drittstaatGesAdresszusatzField;
			}
			set
			{
				this.drittstaatGesAdresszusatzField = value;
			}
		}
		
		public string DrittstaatGesPLZ
		{
			get
			{
				return this.drittstaatGesPLZField;
			}
			set
			{
				this.drittstaatGesPLZField = value;
			}
		}
		
		public string DrittstaatGesOrt
		{
			get
			{
				return this.drittstaatGesOrtField;
			}
			set
			{
				this.drittstaatGesOrtField = value;
			}
		}
		
		public Enum_ISO_3166_1_2stellig_5_BaseSType DrittstaatGesStaat
		{
			get
			{
				return this.drittstaatGesStaatField;
			}
			set
			{
				this.drittstaatGesStaatField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DrittstaatGesStaatSpecified
		{
			get
			{
				return this.drittstaatGesStaatFieldSpecified;
			}
			set
			{
				this.drittstaatGesStaatFieldSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class Adresse_373567142_CType
	{
		
		private AuslAdr_m930624999_CType auslAdrField;
		
		private PostfAdr_m930624999_CType postfAdrField;
		
		public AuslAdr_m930624999_CType AuslAdr
		{
			get
			{
				return this.auslAdrField;
			}
			set
			{
				this.auslAdrField = value;
			}
		}
		
		public PostfAdr_m930624999_CType PostfAdr
		{
			get
			{
				return this.postfAdrField;
			}
			set
			{
				this.postfAdrField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class DrittstaatGesFirmennamen_373567142_CType
	{
		
		private string drittstaatGesFirmennameField;
		
		public string DrittstaatGesFirmenname
		{
			get
			{
				return this.drittstaatGesFirmennameField;
			}
			set
			{
				this.drittstaatGesFirmennameField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class AllgemeineAngaben_400347757_CType
	{
		
		private Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_AllgemeineAngaben_DrittstaatGesRechtsform_SType drittstaatGesRechtsformField;
		
		private bool drittstaatGesRechtsformFieldSpecified;
		
		private string drittstaatGesSonstigeRechtsformField;
		
		private Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_AllgemeineAngaben_DrittstaatGesArtAdresse_SType drittstaatGesArtAdresseField;
		
		private bool drittstaatGesArtAdresseFieldSpecified;
		
		private string drittstaatGesCOGeberNameField;
		
		private DrittstaatGesFirmennamen_373567142_CType[] drittstaatGesFirmennamenField;
		
		private Adresse_373567142_CType adresseField;
		
		private SitzAuslGesB_373567142_CType sitzAuslGesBField;
		
		public Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_AllgemeineAngaben_DrittstaatGesRechtsform_SType DrittstaatGesRechtsform
		{
			get
			{
				return this.drittstaatGesRechtsformField;
			}
			set
			{
				this.drittstaatGesRechtsformField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DrittstaatGesRechtsformSpecified
		{
			get
			{
				return this.drittstaatGesRechtsformFieldSpecified;
			}
			set
			{
				this.drittstaatGesRechtsformFieldSpecified = value;
			}
		}
		
		public string DrittstaatGesSonstigeRechtsform
		{
			get
			{
				return this.drittstaatGesSonstigeRechtsformField;
			}
			set
			{
				this.drittstaatGesSonstigeRechtsformField = value;
			}
		}
		
		public Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_AllgemeineAngaben_DrittstaatGesArtAdresse_SType DrittstaatGesArtAdresse
		{
			get
			{
				return this.drittstaatGesArtAdresseField;
			}
			set
			{
				this.drittstaatGesArtAdresseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DrittstaatGesArtAdresseSpecified
		{
			get
			{
				return this.drittstaatGesArtAdresseFieldSpecified;
			}
			set
			{
				this.drittstaatGesArtAdresseFieldSpecified = value;
			}
		}
		
		public string DrittstaatGesCOGeberName
		{
			get
			{
				return this.drittstaatGesCOGeberNameField;
			}
			set
			{
				this.drittstaatGesCOGeberNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("DrittstaatGesFirmennamen")]
		public DrittstaatGesFirmennamen_373567142_CType[] DrittstaatGesFirmennamen
		{
			get
			{
				return this.drittstaatGesFirmennamenField;
			}
			set
			{
				this.drittstaatGesFirmennamenField = value;
			}
		}
		
		public Adresse_373567142_CType Adresse
		{
			get
			{
				return this.adresseField;
			}
			set
			{
				this.adresseField = value;
			}
		}
		
		public SitzAuslGesB_373567142_CType SitzAuslGesB
		{
			get
			{
				return this.sitzAuslGesBField;
			}
			set
			{
				this.sitzAuslGesBField = value;
			}
		}
	}
}
