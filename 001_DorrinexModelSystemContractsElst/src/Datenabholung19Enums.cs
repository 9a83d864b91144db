/*
 * Declares the empty common base of all payload classes and the enums of the data-retrieval
 * schema, each mapped to its XML spelling. The XmlEnum attributes supply the text the serializer
 * reads and writes. That lets a C# identifier differ in case from the schema value, or start with
 * a letter where the schema value is a digit. Enums without such attributes are written under
 * their identifiers. Several enums carry identical members but remain distinct types, one per
 * schema position.
 */
namespace Dorrinex.ModelSystem.Contracts.Elster {
    
    
    /// <summary>
    /// Gemeinsame Basis der Nutzdaten-Klassen (ElsterXML Nutzdaten); jede Datenart leitet davon ab.
    /// </summary>
    public class NutzdatenCType {
    }
}

namespace Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Version des Übertragungsformats.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("DatenabholungVersion", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public enum DatenabholungVersion {
        
        /// <summary>
        /// A C# identifier cannot begin with a digit, so the schema value 19 is held as Item19 and
        /// mapped back by the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("AnfrageCTypeEinschraenkung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public enum AnfrageCTypeEinschraenkung {
        
        /// <summary>
        /// Neue is value 0, so an unset field of this type serializes as neue. The lowercase text
        /// comes from the attribute, not from the identifier.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("neue")]
        Neue,
        
        [System.Xml.Serialization.XmlEnumAttribute("alle")]
        Alle,
    }
    
    /// <summary>
    /// This enum has the same members in the same order as AnfrageCTypeEinschraenkung but is a
    /// separate type. A value converts by cast:
    /// (PostfachAnfrageRequestCTypeEinschraenkung)AnfrageCTypeEinschraenkung.Alle gives Alle,
    /// because both are 1. Reordering the members of one of these enums would break such casts.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("PostfachAnfrageRequestCTypeEinschraenkung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public enum PostfachAnfrageRequestCTypeEinschraenkung {
        
        [System.Xml.Serialization.XmlEnumAttribute("neue")]
        Neue,
        
        [System.Xml.Serialization.XmlEnumAttribute("alle")]
        Alle,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("PostfachAnfrageAntwortResponseCTypeEinschraenkung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public enum PostfachAnfrageAntwortResponseCTypeEinschraenkung {
        
        [System.Xml.Serialization.XmlEnumAttribute("neue")]
        Neue,
        
        [System.Xml.Serialization.XmlEnumAttribute("alle")]
        Alle,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("PostfachStatusRequestCTypeEinschraenkung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public enum PostfachStatusRequestCTypeEinschraenkung {
        
        [System.Xml.Serialization.XmlEnumAttribute("neue")]
        Neue,
        
        [System.Xml.Serialization.XmlEnumAttribute("alle")]
        Alle,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("PostfachStatusAntwortResponseCTypeEinschraenkung", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public enum PostfachStatusAntwortResponseCTypeEinschraenkung {
        
        [System.Xml.Serialization.XmlEnumAttribute("neue")]
        Neue,
        
        [System.Xml.Serialization.XmlEnumAttribute("alle")]
        Alle,
    }
    
    /// <summary>
    /// Bundesland der Anfrage.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("AnfrageCTypeBundesland", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public enum AnfrageCTypeBundesland {
        /// <summary>
        /// With no XmlEnum attributes, the serializer writes each identifier itself, e.g. NW.
        /// Values run from BW = 0 to TH = 15 in declaration order, so inserting or reordering
        /// members changes any stored integer.
        /// </summary>
        BW,
        BY,
        BE,
        BB,
        HB,
        HH,
        HE,
        MV,
        ND,
        NW,
        RP,
        SL,
        SN,
        ST,
        SH,
        TH,
    }
    
    /// <summary>
    /// Kodierung des Werts einer Metainformation; ohne Angabe Text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("MetaCTypeCoding", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public enum MetaCTypeCoding {
        
        /// <summary>
        /// Text is declared first and so is the default value 0, which matches the case of no
        /// coding being given.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("text")]
        Text,
        
        [System.Xml.Serialization.XmlEnumAttribute("base64")]
        Base64,
    }
    
    /// <summary>
    /// Rolle des Abfragenden in der Statusabfrage.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("StatusabfrageRequestCTypeRolle", Namespace="http://finkonsens.de/elster/elsterdatenabholung/v2", AnonymousType=true)]
    public enum StatusabfrageRequestCTypeRolle {
        
        /// <summary>
        /// Lowercase schema spellings come from the attributes. Dateninhaber is 0 and therefore the
        /// default of an unset field.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("dateninhaber")]
        Dateninhaber,
        
        [System.Xml.Serialization.XmlEnumAttribute("berechtigter")]
        Berechtigter,
    }
}
