namespace Dorrinex.ModelSystem.Contracts.Elster.FsE_BZSt2202101 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public enum Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_AllgemeineAngaben_DrittstaatGesRechtsform_SType {
        
        /// <remarks/>
        Einzelfirma,
        
        /// <remarks/>
        Personengesellschaft_Allg,
        
        /// <remarks/>
        GbR,
        
        /// <remarks/>
        OHG,
        
        /// <remarks/>
        KG,
        
        /// <remarks/>
        GmbH_Und_Co_KG,
        
        /// <remarks/>
        GmbH,
        
        /// <remarks/>
        AG,
        
        /// <remarks/>
        Genossenschaft,
        
        /// <remarks/>
        UG,
        
        /// <remarks/>
        Ltd,
        
        /// <remarks/>
        KGaA,
        
        /// <remarks/>
        Stiftung,
        
        /// <remarks/>
        Familienstiftung,
        
        /// <remarks/>
        Verein,
        
        /// <remarks/>
        Eingetragener_Verein,
        
        /// <remarks/>
        Sonstige_Rechtsform,
        
        /// <remarks/>
        A_S,
        
        /// <remarks/>
        AB,
        
        /// <remarks/>
        ApS,
        
        /// <remarks/>
        AS,
        
        /// <remarks/>
        BVBA,
        
        /// <remarks/>
        CV,
        
        /// <remarks/>
        doo,
        
        /// <remarks/>
        I_S,
        
        /// <remarks/>
        Inc,
        
        /// <remarks/>
        K_S,
        
        /// <remarks/>
        LLC,
        
        /// <remarks/>
        NV,
        
        /// <remarks/>
        SA,
        
        /// <remarks/>
        Spa,
        
        /// <remarks/>
        SRL,
        
        /// <remarks/>
        BV,
        
        /// <remarks/>
        FZE,
        
        /// <remarks/>
        GP,
        
        /// <remarks/>
        LLP,
        
        /// <remarks/>
        Pte_Ltd,
        
        /// <remarks/>
        SOPARFI,
        
        /// <remarks/>
        SPV,
        
        /// <remarks/>
        SICAV_SICAF,
        
        /// <remarks/>
        SICAR,
        
        /// <remarks/>
        SIF,
        
        /// <remarks/>
        CoLtd,
        
        /// <remarks/>
        Corp,
        
        /// <remarks/>
        LP,
        
        /// <remarks/>
        Ltda,
        
        /// <remarks/>
        Pty_Ltd,
        
        /// <remarks/>
        SL,
        
        /// <remarks/>
        PLC,
        
        /// <remarks/>
        sro,
        
        /// <remarks/>
        Lda,
        
        /// <remarks/>
        AD,
        
        /// <remarks/>
        Bt,
        
        /// <remarks/>
        dd,
        
        /// <remarks/>
        Kft,
        
        /// <remarks/>
        Rt,
        
        /// <remarks/>
        SARL,
        
        /// <remarks/>
        SC,
        
        /// <remarks/>
        Spzoo,
        
        /// <remarks/>
        VoF,
        
        /// <remarks/>
        jdoo,
        
        /// <remarks/>
        zrt,
        
        /// <remarks/>
        UAB,
        
        /// <remarks/>
        SIA,
        
        /// <remarks/>
        OÜ,
        
        /// <remarks/>
        OOO,
        
        /// <remarks/>
        ZAO,
        
        /// <remarks/>
        OAO,
        
        /// <remarks/>
        TOV,
        
        /// <remarks/>
        IP,
        
        /// <remarks/>
        PIDPC,
        
        /// <remarks/>
        TOO,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public enum Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_ArtDrittstaatGesellschaft_SType {
        
        /// <remarks/>
        DrittstaatGesAuslPersGes,
        
        /// <remarks/>
        DrittstaatGesAuslKGVermPersver,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public enum Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_WeitereAngaben_DrittstaatGesArtIdNrStNr_SType {
        
        /// <remarks/>
        Handelsregisternummer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Wirtschafts-Identifikationsnummer")]
        WirtschaftsIdentifikationsnummer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Steuerliche Identifikationsnummer")]
        SteuerlicheIdentifikationsnummer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Umsatzsteuer-Identifikationsnummer")]
        UmsatzsteuerIdentifikationsnummer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Steuernummer Einkommensteuer")]
        SteuernummerEinkommensteuer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Steuernummer Feststellung")]
        SteuernummerFeststellung,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Steuernummer Gesonderte und einheitliche Festsstellung")]
        SteuernummerGesonderteundeinheitlicheFestsstellung,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Steuernummer Gewerbesteuer")]
        SteuernummerGewerbesteuer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Steuernummer Körperschaftssteuer")]
        SteuernummerKörperschaftssteuer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Steuernummer Umsatzsteuer")]
        SteuernummerUmsatzsteuer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ausländische Stnr.")]
        ausländischeStnr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sonstige Registernummer")]
        sonstigeRegisternummer,
        
        /// <remarks/>
        Ersatzmerkmal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public enum Enum_BZSt2_Mitteilungen_DrittstaatGesellschaft_WeitereAngaben_DrittstaatGesFirmenzweck_SType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Land- und Forstwirtschaft")]
        LandundForstwirtschaft,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Gewerbliche Herstellung und Verarbeitung")]
        GewerblicheHerstellungundVerarbeitung,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Kreditinstitut oder Versicherungsunternehmen")]
        KreditinstitutoderVersicherungsunternehmen,
        
        /// <remarks/>
        Handel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Überlassung von Rechten, Plänen, Mustern")]
        ÜberlassungvonRechtenPlänenMustern,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vermietung und Verpachtung von Grundstücken")]
        VermietungundVerpachtungvonGrundstücken,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vermietung und Verpachtung von beweglichen Sachen")]
        VermietungundVerpachtungvonbeweglichenSachen,
        
        /// <remarks/>
        Verwaltung,
        
        /// <remarks/>
        Kapitalanlage,
        
        /// <remarks/>
        Finanzierung,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sonstige Dienstleistungen")]
        SonstigeDienstleistungen,
        
        /// <remarks/>
        Holding,
        
        /// <remarks/>
        Sonstiges,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public enum Enum_ISO_3166_1_2stellig_5_BaseSType {
        
        /// <remarks/>
        AF,
        
        /// <remarks/>
        EG,
        
        /// <remarks/>
        AX,
        
        /// <remarks/>
        AL,
        
        /// <remarks/>
        DZ,
        
        /// <remarks/>
        VI,
        
        /// <remarks/>
        UM,
        
        /// <remarks/>
        AS,
        
        /// <remarks/>
        AD,
        
        /// <remarks/>
        AO,
        
        /// <remarks/>
        AI,
        
        /// <remarks/>
        AQ,
        
        /// <remarks/>
        AG,
        
        /// <remarks/>
        GQ,
        
        /// <remarks/>
        AR,
        
        /// <remarks/>
        AM,
        
        /// <remarks/>
        AW,
        
        /// <remarks/>
        AZ,
        
        /// <remarks/>
        ET,
        
        /// <remarks/>
        AU,
        
        /// <remarks/>
        BS,
        
        /// <remarks/>
        BH,
        
        /// <remarks/>
        BD,
        
        /// <remarks/>
        BB,
        
        /// <remarks/>
        BY,
        
        /// <remarks/>
        BE,
        
        /// <remarks/>
        BZ,
        
        /// <remarks/>
        BJ,
        
        /// <remarks/>
        BM,
        
        /// <remarks/>
        BT,
        
        /// <remarks/>
        BO,
        
        /// <remarks/>
        BQ,
        
        /// <remarks/>
        BA,
        
        /// <remarks/>
        BW,
        
        /// <remarks/>
        BV,
        
        /// <remarks/>
        BR,
        
        /// <remarks/>
        VG,
        
        /// <remarks/>
        IO,
        
        /// <remarks/>
        BN,
        
        /// <remarks/>
        BG,
        
        /// <remarks/>
        BF,
        
        /// <remarks/>
        BI,
        
        /// <remarks/>
        CL,
        
        /// <remarks/>
        CN,
        
        /// <remarks/>
        CK,
        
        /// <remarks/>
        CR,
        
        /// <remarks/>
        CI,
        
        /// <remarks/>
        CW,
        
        /// <remarks/>
        DK,
        
        /// <remarks/>
        DE,
        
        /// <remarks/>
        DM,
        
        /// <remarks/>
        DO,
        
        /// <remarks/>
        DJ,
        
        /// <remarks/>
        EC,
        
        /// <remarks/>
        SV,
        
        /// <remarks/>
        ER,
        
        /// <remarks/>
        EE,
        
        /// <remarks/>
        FK,
        
        /// <remarks/>
        FO,
        
        /// <remarks/>
        FJ,
        
        /// <remarks/>
        FI,
        
        /// <remarks/>
        FR,
        
        /// <remarks/>
        TF,
        
        /// <remarks/>
        GF,
        
        /// <remarks/>
        PF,
        
        /// <remarks/>
        GA,
        
        /// <remarks/>
        GM,
        
        /// <remarks/>
        GE,
        
        /// <remarks/>
        GH,
        
        /// <remarks/>
        GI,
        
        /// <remarks/>
        GD,
        
        /// <remarks/>
        GR,
        
        /// <remarks/>
        GL,
        
        /// <remarks/>
        GP,
        
        /// <remarks/>
        GU,
        
        /// <remarks/>
        GT,
        
        /// <remarks/>
        GG,
        
        /// <remarks/>
        GN,
        
        /// <remarks/>
        GW,
        
        /// <remarks/>
        GY,
        
        /// <remarks/>
        HT,
        
        /// <remarks/>
        HM,
        
        /// <remarks/>
        VA,
        
        /// <remarks/>
        HN,
        
        /// <remarks/>
        HK,
        
        /// <remarks/>
        IN,
        
        /// <remarks/>
        ID,
        
        /// <remarks/>
        IM,
        
        /// <remarks/>
        IQ,
        
        /// <remarks/>
        IR,
        
        /// <remarks/>
        IE,
        
        /// <remarks/>
        IS,
        
        /// <remarks/>
        IL,
        
        /// <remarks/>
        IT,
        
        /// <remarks/>
        JM,
        
        /// <remarks/>
        JP,
        
        /// <remarks/>
        YE,
        
        /// <remarks/>
        JE,
        
        /// <remarks/>
        JO,
        
        /// <remarks/>
        KY,
        
        /// <remarks/>
        KH,
        
        /// <remarks/>
        CM,
        
        /// <remarks/>
        CA,
        
        /// <remarks/>
        CV,
        
        /// <remarks/>
        KZ,
        
        /// <remarks/>
        QA,
        
        /// <remarks/>
        KE,
        
        /// <remarks/>
        KG,
        
        /// <remarks/>
        KI,
        
        /// <remarks/>
        CC,
        
        /// <remarks/>
        CO,
        
        /// <remarks/>
        KM,
        
        /// <remarks/>
        CD,
        
        /// <remarks/>
        CG,
        
        /// <remarks/>
        SZ,
        
        /// <remarks/>
        KP,
        
        /// <remarks/>
        KR,
        
        /// <remarks/>
        KO,
        
        /// <remarks/>
        HR,
        
        /// <remarks/>
        CU,
        
        /// <remarks/>
        KW,
        
        /// <remarks/>
        LA,
        
        /// <remarks/>
        LS,
        
        /// <remarks/>
        LV,
        
        /// <remarks/>
        LB,
        
        /// <remarks/>
        LR,
        
        /// <remarks/>
        LY,
        
        /// <remarks/>
        LI,
        
        /// <remarks/>
        LT,
        
        /// <remarks/>
        LU,
        
        /// <remarks/>
        MO,
        
        /// <remarks/>
        MG,
        
        /// <remarks/>
        MW,
        
        /// <remarks/>
        MY,
        
        /// <remarks/>
        MV,
        
        /// <remarks/>
        ML,
        
        /// <remarks/>
        MT,
        
        /// <remarks/>
        MP,
        
        /// <remarks/>
        MA,
        
        /// <remarks/>
        MH,
        
        /// <remarks/>
        MQ,
        
        /// <remarks/>
        MR,
        
        /// <remarks/>
        MU,
        
        /// <remarks/>
        YT,
        
        /// <remarks/>
        MX,
        
        /// <remarks/>
        FM,
        
        /// <remarks/>
        MD,
        
        /// <remarks/>
        MC,
        
        /// <remarks/>
        MN,
        
        /// <remarks/>
        ME,
        
        /// <remarks/>
        MS,
        
        /// <remarks/>
        MZ,
        
        /// <remarks/>
        MM,
        
        /// <remarks/>
        NA,
        
        /// <remarks/>
        NR,
        
        /// <remarks/>
        NP,
        
        /// <remarks/>
        NC,
        
        /// <remarks/>
        NZ,
        
        /// <remarks/>
        NI,
        
        /// <remarks/>
        NL,
        
        /// <remarks/>
        NE,
        
        /// <remarks/>
        NG,
        
        /// <remarks/>
        NU,
        
        /// <remarks/>
        MK,
        
        /// <remarks/>
        NF,
        
        /// <remarks/>
        NO,
        
        /// <remarks/>
        OM,
        
        /// <remarks/>
        AT,
        
        /// <remarks/>
        PK,
        
        /// <remarks/>
        PS,
        
        /// <remarks/>
        PW,
        
        /// <remarks/>
        PA,
        
        /// <remarks/>
        PG,
        
        /// <remarks/>
        PY,
        
        /// <remarks/>
        PE,
        
        /// <remarks/>
        PH,
        
        /// <remarks/>
        PN,
        
        /// <remarks/>
        PL,
        
        /// <remarks/>
        PT,
        
        /// <remarks/>
        PR,
        
        /// <remarks/>
        RE,
        
        /// <remarks/>
        RW,
        
        /// <remarks/>
        RO,
        
        /// <remarks/>
        RU,
        
        /// <remarks/>
        SB,
        
        /// <remarks/>
        ZM,
        
        /// <remarks/>
        WS,
        
        /// <remarks/>
        SM,
        
        /// <remarks/>
        ST,
        
        /// <remarks/>
        SA,
        
        /// <remarks/>
        SE,
        
        /// <remarks/>
        CH,
        
        /// <remarks/>
        SN,
        
        /// <remarks/>
        RS,
        
        /// <remarks/>
        SC,
        
        /// <remarks/>
        SL,
        
        /// <remarks/>
        ZW,
        
        /// <remarks/>
        SG,
        
        /// <remarks/>
        SX,
        
        /// <remarks/>
        SK,
        
        /// <remarks/>
        SI,
        
        /// <remarks/>
        SO,
        
        /// <remarks/>
        ES,
        
        /// <remarks/>
        LK,
        
        /// <remarks/>
        BL,
        
        /// <remarks/>
        SH,
        
        /// <remarks/>
        KN,
        
        /// <remarks/>
        LC,
        
        /// <remarks/>
        MF,
        
        /// <remarks/>
        PM,
        
        /// <remarks/>
        VC,
        
        /// <remarks/>
        ZA,
        
        /// <remarks/>
        SD,
        
        /// <remarks/>
        GS,
        
        /// <remarks/>
        SS,
        
        /// <remarks/>
        SR,
        
        /// <remarks/>
        SJ,
        
        /// <remarks/>
        SY,
        
        /// <remarks/>
        TJ,
        
        /// <remarks/>
        TW,
        
        /// <remarks/>
        TZ,
        
        /// <remarks/>
        TH,
        
        /// <remarks/>
        TL,
        
        /// <remarks/>
        TG,
        
        /// <remarks/>
        TK,
        
        /// <remarks/>
        TO,
        
        /// <remarks/>
        TT,
        
        /// <remarks/>
        TD,
        
        /// <remarks/>
        CZ,
        
        /// <remarks/>
        TN,
        
        /// <remarks/>
        TR,
        
        /// <remarks/>
        TM,
        
        /// <remarks/>
        TC,
        
        /// <remarks/>
        TV,
        
        /// <remarks/>
        UG,
        
        /// <remarks/>
        UA,
        
        /// <remarks/>
        HU,
        
        /// <remarks/>
        UY,
        
        /// <remarks/>
        UZ,
        
        /// <remarks/>
        VU,
        
        /// <remarks/>
        VE,
        
        /// <remarks/>
        AE,
        
        /// <remarks/>
        GB,
        
        /// <remarks/>
        US,
        
        /// <remarks/>
        VN,
        
        /// <remarks/>
        WF,
        
        /// <remarks/>
        CX,
        
        /// <remarks/>
        EH,
        
        /// <remarks/>
        CF,
        
        /// <remarks/>
        CY,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public enum Ja1BaseSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://finkonsens.de/elster/elsternachricht/bzst2/v21")]
    public enum JaNein12BaseSType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
