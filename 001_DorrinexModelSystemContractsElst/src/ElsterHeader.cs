/*
 * Maps the outer ElsterXML response down to the ticket of each Nutzdatenblock, and provides the
 * helper that turns an enum value into the text the serializer uses for it. Deserializing Elster
 * yields DatenTeil, whose list holds one entry per Nutzdatenblock element together with its
 * NutzdatenHeader and NutzdatenTicket. Elements with no matching property are skipped by
 * XmlSerializer. XmlEnumToString reads the same XmlEnum attributes that drive serialization, so
 * strings built by hand get the schema spelling.
 */
namespace Dorrinex.ModelSystem.Contracts.Elster {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Version des NutzdatenHeaders; die Generatoren nennen den Wert "11" einmal Item11, einmal _11.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("headerVersionSType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum headerVersionSType {
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        /// <summary>
        /// _11 has the same value 0 as Item11 and the same XML text, so either name yields "11" and
        /// the two cannot be told apart at run time.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        _11 = Item11,
    }
    
    /// <summary>
    /// Art der Empfänger-ID im NutzdatenHeader (L = Land).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("EmpfaengerIDSType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public enum EmpfaengerIDSType {
        
        /// <summary>
        /// No XmlEnum attribute, so the written text is the identifier L.
        /// </summary>
        L,
    }
    
    public static class Extensions {
        
        /// <summary>
        /// Der Name, unter dem XmlSerializer den Wert schreibt: der XmlEnum-Name, sonst der Bezeichner.
        /// </summary>
        public static string XmlEnumToString(this Enum value) {
            // ToString returns one member name, and GetField looks up the field of that name. For
            // headerVersionSType value 0, either name may come back, but both fields carry "11".
            // For a value with no name, such as (MetaCTypeCoding)5, ToString gives "5", no field
            // is found, and that string is returned. A null value fails already at GetType.
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (XmlEnumAttribute)Attribute.GetCustomAttribute(field, typeof(XmlEnumAttribute));
            // Without an attribute the identifier is returned, so AnfrageCTypeBundesland.NW gives
            // "NW", while AnfrageCTypeEinschraenkung.Alle gives "alle".
            return attribute?.Name ?? value.ToString();
        }
    }
    
    /// <summary>
    /// ElsterXML-Dokument (Antwort des Servers), gelesen bis zu den Nutzdatenblöcken.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Elster", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlTypeAttribute("Elster", Namespace="http://www.elster.de/elsterxml/schema/v11", AnonymousType=true)]
    public class Elster {
        
        /// <summary>
        /// Only DatenTeil is mapped, so every other part of the document is skipped when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DatenTeil", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public DatenTeilCType DatenTeil {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("DatenTeilCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class DatenTeilCType {
        
        /// <summary>
        /// XmlElement on a list reads repeated Nutzdatenblock elements directly, with no wrapper
        /// element. The initializer means a DatenTeil without blocks yields an empty list rather
        /// than null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Nutzdatenblock", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public List<NutzdatenblockCType> Nutzdatenblock {
            get;
            set;
        } = new List<NutzdatenblockCType>();
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NutzdatenblockCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class NutzdatenblockCType {
        
        [System.Xml.Serialization.XmlElementAttribute("NutzdatenHeader", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public NutzdatenHeaderCType NutzdatenHeader {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("NutzdatenHeaderCType", Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class NutzdatenHeaderCType {
        
        /// <summary>
        /// The ticket is kept as a string, exactly as it appears in the header.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NutzdatenTicket", Namespace="http://www.elster.de/elsterxml/schema/v11")]
        public string NutzdatenTicket {
            get;
            set;
        }
    }
}
