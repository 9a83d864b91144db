#pragma warning disable 1591

namespace ElsterXml.Headerbasis.V3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.Xml.Serialization.XmlTypeAttribute("BundeslandSType", Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Einheitliche Abkuerzungen fuer die Bundeslaender bzw. alternative Empfaenger")]
    public enum BundeslandSType {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("BW = Baden-Württemberg")]
        BW,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("BY = Bayern")]
        BY,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("BE = Berlin")]
        BE,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("BB = Brandenburg")]
        BB,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("HB = Bremen")]
        HB,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("HH = Hamburg")]
        HH,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("HE = Hessen")]
        HE,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("MV = Mecklenburg-Vorpommern")]
        MV,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("ND = Niedersachsen")]
        NI,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("NW = Nordrhein-Westfalen")]
        NW,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("RP = Rheinland-Pfalz")]
        RP,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("SL = Saarland")]
        SL,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("SN = Sachsen")]
        SN,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("ST = Sachsen-Anhalt")]
        ST,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("SH = Schleswig-Holstein")]
        SH,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("TH = Thüringen")]
        TH,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("EC = ElsterCountry \"Testbundesland\" - nicht mit Echtdatenlieferung kombinieren !")]
        EC,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("BF = Bundesamt fuer Finanzen")]
        BF,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("CS = Clearingstelle")]
        CS,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("CD = Clearingstelle Düsseldorf")]
        CD,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("DEPRECATED, CM = ZPS - Kommunikation")]
        CM,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("DEPRECATED, CN = ZPS - Fachlichkeit\"")]
        CN,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("DS = DESTATIS")]
        DS,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("OP = ElsterOnline Portal")]
        OP,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("TK = Testcenter Konsens")]
        TK,
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("ZF = ZFA")]
        ZF,
    }
}

#pragma warning restore 1591
