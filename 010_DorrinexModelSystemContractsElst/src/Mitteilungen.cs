/*
 * Data types for one ELSTER message schema, mapped to XML by XmlSerializer through their public
 * properties, each in the message namespace set by XmlType. Property names become element names
 * and enum member names become element text, so renaming either changes the XML produced. An enum
 * value that is never set serializes as the enum's first member.
 */
namespace Dorrinex.ModelSystem.Contracts.Elster.FsE_BZSt2202101
{
	/// <summary>
	/// Holds a single optional DrittstaatGesellschaft element; XmlSerializer leaves it out when the
	/// property is null.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class Mitteilungen_2038944481_CType
	{
		
		private DrittstaatGesellschaft_602848458_CType drittstaatGesellschaftField;
		
		public DrittstaatGesellschaft_602848458_CType DrittstaatGesellschaft
		{
			get
			{
				return this.drittstaatGesellschaftField;
			}
			set
			{
				this.drittstaatGesellschaftField = value;
			}
		}
	}
	
	/// <summary>
	/// A post-box address made of three text elements; the postal code is a string, so leading
	/// zeros are kept.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public class PostfAdr_m1113274995_CType
	{
		
		private string postfachField;
		
		private string postfachPLZField;
		
		private string postfachOrtField;
		
		public string Postfach
		{
			get
			{
				return this.postfachField;
			}
			set
			{
				this.postfachField = value;
			}
		}
		
		public string PostfachPLZ
		{
			get
			{
				return this.postfachPLZField;
			}
			set
			{
				this.postfachPLZField = value;
			}
		}
		
		public string PostfachOrt
		{
			get
			{
				return this.postfachOrtField;
			}
			set
			{
				this.postfachOrtField = value;
			}
		}
	}
	
	/// <summary>
	/// No member carries an XmlEnum attribute, so each is written by its own name, for example the
	/// text NatuerlichePerson.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_AllgemeineAngaben_ArtPerson_SType
	{
		NatuerlichePerson,
		Gesellschaft,
	}
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_AllgemeineAngaben_Rechtsform_SType
	{
		Einzelfirma,
		Personengesellschaft_Allg,
		GmbH,
		AG,
		Sonstige_Rechtsform,
	}
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_AllgemeineAngaben_ArtAdresse_SType
	{
		Strassenanschrift,
		Postfach,
	}
	
	/// <summary>
	/// Has the same members as Enum_BZSt2_AllgemeineAngaben_ArtAdresse_SType but is a separate
	/// type, so values must be converted by name or number and can't be assigned directly.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_AllgemeineAngaben_DrittstaatGesArtAdresse_SType
	{
		Strassenanschrift,
		Postfach,
	}
	
	/// <summary>
	/// Same members as the general ArtPerson enum, again a separate type that needs a conversion.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_AllgemeineAngaben_BeteiligteArtPerson_SType
	{
		NatuerlichePerson,
		Gesellschaft,
	}
	
	/// <summary>
	/// The same five legal forms in the same order as the general Rechtsform enum, so a cast by
	/// number keeps its meaning only while both orders match.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_AllgemeineAngaben_BeteiligteRechtsform_SType
	{
		Einzelfirma,
		Personengesellschaft_Allg,
		GmbH,
		AG,
		Sonstige_Rechtsform,
	}
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_AllgemeineAngaben_BeteiligteArtAdresse_SType
	{
		Strassenanschrift,
		Postfach,
	}
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_Beteiligte_Beteiligungsart_SType
	{
		/// <summary>
		/// Unmittelbar is member 0, so an unset participation type serializes as Unmittelbar.
		/// </summary>
		Unmittelbar,
		Mittelbar,
	}
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_WeitereAngaben_AuslGesBWaehrung_SType
	{
		/// <summary>
		/// The member names are written as the currency codes, so only these four currencies can be
		/// expressed.
		/// </summary>
		EUR,
		USD,
		GBP,
		CHF,
	}
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
	public enum Enum_BZSt2_Mitteilungen_AuslGesellschaftBetrieb_WeitereAngaben_AuslGesBFirmenzweck_SType
	{
		Handel,
		Dienstleistung,
		Produktion,
		/// <summary>
		/// The catch-all for any purpose outside the three named ones.
		/// </summary>
		Sonstiges,
	}
}
