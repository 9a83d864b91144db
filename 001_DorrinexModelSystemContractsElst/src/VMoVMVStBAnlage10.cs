/*
 * Holds the payload for creating an authorisation together with its options: grantor,
 * sub-authorisations, excluded tax types and procedures, notification authority, period, expiry,
 * retrieval rights, tax numbers and Diva participation. As in the other payloads, the root writes
 * Nutzdaten in the ELSTER namespace, and each nested type is named in the data type's own
 * namespace. Option flags are value-type enums paired with a bool property ending in Specified.
 * XmlSerializer writes such a flag only when its partner is true, and sets the partner when it
 * reads the element. Null reference properties and null arrays are left out, so unset sections
 * disappear from the XML.
 */
namespace Dorrinex.ModelSystem.Contracts.Elster.VMoVMVStBAnlage10 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Nutzdaten der Datenart VMoVMVStBAnlage (Anlage einer Vollmacht für Steuerberater), Version 10.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Nutzdaten", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class NutzdatenCType_VMoVMVStBAnlage : NutzdatenCType {
        
        [System.Xml.Serialization.XmlElementAttribute("VMoVMVStBAnlage", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
        public VMoVMVStBAnlage_CType VMoVMVStBAnlage { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("VMoVMVStBAnlage_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class VMoVMVStBAnlage_CType {
        
        /// <summary>
        /// The inner element repeats the outer name, giving two nested VMoVMVStBAnlage elements.
        /// </summary>
        public VMoVMVStBAnlage_907919129_CType VMoVMVStBAnlage { get; set; }
        
        /// <summary>
        /// Defaults to "10" for new instances and for read documents that lack the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        public string Version { get; set; } = "10";
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("VMoVMVStBAnlage_907919129_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class VMoVMVStBAnlage_907919129_CType {
        
        public Vollmachtgeber_m1011358975_CType Vollmachtgeber { get; set; }
        
        public Untervollmachten_m1011358975_CType Untervollmachten { get; set; }
        
        /// <summary>
        /// XmlArray with XmlArrayItem writes one wrapper element Ausschluss holding a
        /// SteuerartenUndVerfahren child per entry. A null array leaves out the wrapper, and
        /// IsNullable=false skips null entries instead of writing them as nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("Ausschluss")]
        [System.Xml.Serialization.XmlArrayItemAttribute("SteuerartenUndVerfahren", IsNullable=false)]
        public SteuerartenUndVerfahren_m2069678751_CType[] Ausschluss { get; set; }
        
        public Bekanntgabevollmacht_m1011358975_CType Bekanntgabevollmacht { get; set; }
        
        public ZeitlicheVertretung_m1011358975_CType ZeitlicheVertretung { get; set; }
        
        public ErloeschenVollmacht_m1011358975_CType ErloeschenVollmacht { get; set; }
        
        public Abrufbefugnis_m1011358975_CType Abrufbefugnis { get; set; }
        
        public Steuernummern_m1011358975_CType Steuernummern { get; set; }
        
        public Diva_m1011358975_CType Diva { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Vollmachtgeber_m1011358975_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class Vollmachtgeber_m1011358975_CType {
        
        /// <summary>
        /// The grantor variant is chosen by which of the two properties is non-null, because a null
        /// one is not written.
        /// </summary>
        public NatuerlichePerson_m607457298_CType NatuerlichePerson { get; set; }
        
        public NichtNatuerlichePerson_m607457298_CType NichtNatuerlichePerson { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NatuerlichePerson_m607457298_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class NatuerlichePerson_m607457298_CType {
        
        /// <summary>
        /// These are plain strings written as given, so the caller must already supply the formats.
        /// </summary>
        public string Identifikationsnummer { get; set; }
        
        /// <summary>TT.MM.JJJJ</summary>
        public string Geburtsdatum { get; set; }
        
        public string Name { get; set; }
        
        public string Vorname { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NichtNatuerlichePerson_m607457298_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class NichtNatuerlichePerson_m607457298_CType {
        
        public string Firmenname { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Untervollmachten_m1011358975_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class Untervollmachten_m1011358975_CType {
        
        /// <summary>
        /// JaXBaseSType has only Ja, so this property always holds Ja, and
        /// UntervollmachtenMoeglichSpecified alone decides whether the element appears. Example:
        /// leaving the flag false writes no UntervollmachtenMoeglich element even though the value
        /// is Ja.
        /// </summary>
        public JaXBaseSType UntervollmachtenMoeglich { get; set; }
        
        /// <summary>
        /// XmlIgnore keeps the flag out of the XML; the serializer finds it through the Specified
        /// suffix on the property name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UntervollmachtenMoeglichSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("SteuerartenUndVerfahren_m2069678751_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class SteuerartenUndVerfahren_m2069678751_CType {
        
        /// <summary>
        /// Defaults to Einkommensteuer, the first member. If SteuerartOderVerfahrenSpecified stays
        /// false, the SteuerartenUndVerfahren element is written without this child.
        /// </summary>
        public Enum_VMoVMVStBAnlage_Ausschluss_SteuerartenUndVerfahren_SteuerartOderVerfahren_SType SteuerartOderVerfahren { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SteuerartOderVerfahrenSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Bekanntgabevollmacht_m1011358975_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class Bekanntgabevollmacht_m1011358975_CType {
        
        /// <summary>
        /// Each notification type has its own Specified flag, so either one, both or neither can be
        /// written.
        /// </summary>
        public JaXBaseSType EntgegennahmeSteuerbescheide { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntgegennahmeSteuerbescheideSpecified { get; set; }
        
        public JaXBaseSType EntgegennahmeMahnungen { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntgegennahmeMahnungenSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("ZeitlicheVertretung_m1011358975_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class ZeitlicheVertretung_m1011358975_CType {
        
        /// <summary>
        /// If Vollmachtsdauer is null while ZeitlicheVertretung is set, the ZeitlicheVertretung
        /// element is written empty.
        /// </summary>
        public Vollmachtsdauer_1657308138_CType Vollmachtsdauer { get; set; }
    }
    
    /// <summary>
    /// Both years are strings written as given; the type does not enforce the JJJJ form stated in
    /// the summaries.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("Vollmachtsdauer_1657308138_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class Vollmachtsdauer_1657308138_CType {
        
        /// <summary>Veranlagungszeitraum JJJJ, ab dem die Vollmacht gilt.</summary>
        public string AbVZ { get; set; }
        
        /// <summary>Veranlagungszeitraum JJJJ, bis zu dem die Vollmacht gilt.</summary>
        public string BisVZ { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("ErloeschenVollmacht_m1011358975_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class ErloeschenVollmacht_m1011358975_CType {
        
        /// <summary>
        /// Unlike the flag enums, this one has Ja and Nein. Ja is the default 0, so the Specified
        /// partner decides between writing Ja, writing Nein, or writing nothing.
        /// </summary>
        public Enum_VMoVMVStBAnlage_ErloeschenVollmacht_VollmachtErloeschen_SType VollmachtErloeschen { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VollmachtErloeschenSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Abrufbefugnis_m1011358975_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class Abrufbefugnis_m1011358975_CType {
        
        /// <summary>
        /// The two flags are separate, each with its own Specified partner, and this class does not
        /// link them to each other.
        /// </summary>
        public JaXBaseSType AbrufbefugnisNichtErteilt { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbrufbefugnisNichtErteiltSpecified { get; set; }
        
        public JaXBaseSType UnbeschraenkteAbrufbefugnis { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnbeschraenkteAbrufbefugnisSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Steuernummern_m1011358975_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class Steuernummern_m1011358975_CType {
        
        /// <summary>
        /// XmlElement on an array writes one BekannteSteuernummer element per entry directly inside
        /// Steuernummern, with no extra wrapper. Several known numbers can therefore be listed,
        /// unlike the single one in the data-retrieval payload.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BekannteSteuernummer")]
        public BekannteSteuernummer_m666268197_CType[] BekannteSteuernummer { get; set; }
        
        public NeuaufnahmeSteuernummer_m666268197_CType NeuaufnahmeSteuernummer { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("BekannteSteuernummer_m666268197_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class BekannteSteuernummer_m666268197_CType {
        
        /// <summary>13-stellige Steuernummer im ELSTER-Format.</summary>
        public string Steuernummer { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NeuaufnahmeSteuernummer_m666268197_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class NeuaufnahmeSteuernummer_m666268197_CType {
        
        /// <summary>Vierstellige Finanzamtsnummer.</summary>
        public string Finanzamt { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Diva_m1011358975_CType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public class Diva_m1011358975_CType {
        
        /// <summary>
        /// Written only when DivaTeilnahmeSpecified is true.
        /// </summary>
        public JaXBaseSType DivaTeilnahme { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DivaTeilnahmeSpecified { get; set; }
    }
    
    /// <summary>
    /// Declared in this namespace only. The update payload declares its own JaXBaseSType, which is
    /// a different type despite the same name and member.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("JaXBaseSType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public enum JaXBaseSType {
        
        /// <summary>
        /// The single member is also the default 0, which is why every use needs a Specified
        /// partner to be optional.
        /// </summary>
        Ja,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("Enum_VMoVMVStBAnlage_ErloeschenVollmacht_VollmachtErloeschen_SType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public enum Enum_VMoVMVStBAnlage_ErloeschenVollmacht_VollmachtErloeschen_SType {
        
        /// <summary>
        /// Ja is 0 and Nein is 1.
        /// </summary>
        Ja,
        
        Nein,
    }
    
    /// <summary>
    /// Steuerarten und Verfahren, die von der Vollmacht ausgenommen werden können.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("Enum_VMoVMVStBAnlage_Ausschluss_SteuerartenUndVerfahren_SteuerartOderVerfahren_SType", Namespace="http://finkonsens.de/elster/elsterbrm/vmovmvstbanlage/v10")]
    public enum Enum_VMoVMVStBAnlage_Ausschluss_SteuerartenUndVerfahren_SteuerartOderVerfahren_SType {
        
        /// <summary>
        /// Without XmlEnum attributes, most members are written under their identifiers, including
        /// the umlauts in Körperschaftsteuer and Lohnsteuerermäßigungsverfahren.
        /// </summary>
        Einkommensteuer,
        
        Umsatzsteuer,
        
        Gewerbesteuer,
        
        Feststellungsverfahren,
        
        Körperschaftsteuer,
        
        Lohnsteuer,
        
        Grundsteuer,
        
        Grunderwerbsteuer,
        
        /// <summary>
        /// A hyphen is not allowed in a C# identifier, so the attribute restores the schema text.
        /// XmlEnumToString also returns Erbschafts-Schenkungssteuer for this value.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("Erbschafts-Schenkungssteuer")]
        Erbschafts_Schenkungssteuer,
        
        Umsatzsteuervoranmeldungsverfahren,
        
        Lohnsteuerermäßigungsverfahren,
        
        Investitionszulage,
        
        Festsetzungsverfahren,
        
        Erhebungsverfahren,
        
        Rechtsbehelfsverfahren,
        
        Finanzgerichtsbarkeitsverfahren,
        
        /// <summary>
        /// This member has no attribute, so the underscores in Straf_und_Bußgeldverfahren are
        /// written as they stand.
        /// </summary>
        Straf_und_Bußgeldverfahren,
    }
}
