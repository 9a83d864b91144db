namespace ElsterXml.Headerbasis.V3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.206.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Die Zuordnung der Datenarten zu den Verfahren ist in der Liste \"Verfahren - Datenar" +
        "ten - Vorgang\" beschrieben. Dort sind auch die zugelassenen XML-Vorgänge aufgefü" +
        "hrt. Der erlaubte Zeichensatz für Datenart ist: [a-zA-Z0-9] {1,25}")]
    [System.Xml.Serialization.XmlTypeAttribute("DatenArtSType", Namespace="http://www.elster.de/elsterxml/schema/headerbasis/v3")]
    public enum DatenArtSType {
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVirenscan")]
        DatenlieferungLangusteNBA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMVProtokoll")]
        ProtNTJMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        NTJMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaStundungZinsVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaStundungVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaStundungMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaErlassVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaErlassMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaAdvZinsVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaAdvVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaAdvMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterLKStoDVE")]
        ForschungszulageStat,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        EPAntwort,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterLKStoDVE")]
        GrundsteuerStat,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        BSBQuittung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKaFE")]
        BSBDatenExportRMS,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVASpielbankabgabe,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        Troncabgabe,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVAInvStG51Feststellung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        OnlinePokerStA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        OVMVRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        VirtuelleAutomatenStA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        GEWAbmeldung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        KiStASperrvermerkRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        KiStAZulassungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaBescheidErbSt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaBescheidSchenkSt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        EPKurzmitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        GewStZerlegungGemeinde,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaSonstigerVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaSonstigeMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        EinspruchNachtrag,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        EinspruchRuecknahme,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterGeCoASYN")]
        OZGDruckResponse,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterFT")]
        KiStZahlungenErstattungen,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErkaerung")]
        HUSTAnmeldungHH,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterPortal")]
        OZGStatusaenderung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKDialog")]
        PlatIne,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVAVirtuelleAutomatenStB,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVAOnlinePokerStB,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVATroncabgabe,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        VAGMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        OGHMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        XPIMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        BSBMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMVProtokoll")]
        ProtXPIMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKStoKS")]
        GESARequest,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKStoKS")]
        GESAResponse,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        FESMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        KTTAnzeigeHH,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        KTTAnmeldungHH,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        VGNAnzeigeHH,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        VGNAnmeldungHH,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        VGNAnmeldungHB,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        WTBAnmeldungHB,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        UENSTAnzeigeBE,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        UENSTAnmeldungBE,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        VGNAnzeigeBE,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        VGNAnmeldungBE,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        HUSTAnmeldungHB,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        HUSTAnmeldungBE,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterGeCoASYN")]
        OZGDruck,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        [System.Xml.Serialization.XmlEnumAttribute("AntragUStVerguetung4a")]
        AntragUStVerguetung4A,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        [System.Xml.Serialization.XmlEnumAttribute("Gewinnermittlung13aEStG")]
        Gewinnermittlung13AEStG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        InvStG51Feststellung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellungRM")]
        FehlerBereitstellungGrSt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertAenderung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertAnbieterwechsel,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertAntrag,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertDatenaenderung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertVerzicht,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        KapEStEntlastungEStG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        KapEStEntlastungKStG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        KapEStFreiMeldung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        PostUDL,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        StAbEntlastung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        VERSAntragStNr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaBescheidGewSt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaBescheidUSt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        BAA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterFT")]
        BAAKM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaBescheidKSt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaBescheidFEIN,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        Erbschaftsteuer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        Schenkungsteuer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        FLHMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        FSAKAuskunft,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        FSAKAuskunftRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        KassenangelegenheitenVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        KStOptVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        SteueroasenabwehrVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoPostfachRechteW,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoPostfachRechteG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoPostfachRechteL,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoPostfachRechte,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        AltZertVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        KapEStEntlastungVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        PostUDLVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        [System.Xml.Serialization.XmlEnumAttribute("StAb50aVA")]
        StAb50AVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        StAbEntlastungVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertAenderungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertAnbieterwechselRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertAntragRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertDatenaenderungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        AltZertVerzichtRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        KapEStEntlastungEStGRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        KapEStEntlastungKStGRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        KapEStFreiMeldungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        PostUDLRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        StAbEntlastungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        VERSAntragStNrRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterGeCoSYN")]
        OZGKrossAbfrage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        OZGMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        AntrVerbindlicheZusage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        VerbindlicheZusage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        OZGBescheid,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        OZGAntwort,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterGeCoSYN")]
        OZGGinsterAbfrage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterFSE")]
        FsEVerein,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterDatenabholung")]
        PostfachAnfrage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterDatenabholung")]
        PostfachStatus,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        EinlagenrueckgewaehrRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        IdNrMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        IdNrMitteilungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        BZStRuecknahmeWiderspRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        EinlagenrueckgewaehrVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        FSAKZulassungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        Einlagenrueckgewaehr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        BZStRuecknahmeWidersp,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        FSAKZulassung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRMOrg")]
        LStHVDivaAdresseRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        KKVMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        GDBMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        GMBAX,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        GMBVX,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        Gewerbemeldung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterEGVP")]
        NachrichtZumGerichtECSE,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterGINSTER")]
        WIdNrSuche,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRMOrg")]
        LStHVDivaAdresseBRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        LStHVDivaAdresse,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        AnhangRueckmeldung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterLanguste")]
        FortfuehrungNBARM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterLanguste")]
        FortfuehrungNBA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterDatenversand")]
        BUKRD,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaEinwilligungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        DivaWiderruf,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        DivaEinwilligungAnlage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        DivaEinwilligungUpdate,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        DivaEinwilligungAntrag,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterEMail")]
        DivaEinwilligungCodeEMail,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBrief")]
        DivaEinwilligungCodeBrief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterZfaZivit")]
        IdentabgleichArt5,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterZfaZivit")]
        IdentabgleichArt5RM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        LotteriesteuerMehrfach,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVALotteriesteuerMehr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVATotalisator,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVASportwettensteuer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVABuchmachersteuer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVAAnzeigeEinerLotterie,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DIVALotteriesteuerEinmal,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        Buchmachersteuer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        Sportwettensteuer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        Totalisatorsteuer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        AnzeigeEinerLotterie,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterAnmeldung")]
        LotteriesteuerEinmalig,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        DivaEinwilligungID,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        BRMDivaHinweis,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBrief")]
        ZugangsNrIdNr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        DivaErgebnisliste,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        DivaWiderrufBRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        DivaEinwilligungFreisch,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        DivaEinwilligungAnlageBRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        DivaEinwilligungUpdateBRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        KStAntragOptionPersG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        DivaBescheidESt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKDialog")]
        GSGAbfrage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterGINSTER")]
        WIdNrAendReq,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterGINSTER")]
        WIdNrAendBundReq,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterGINSTER")]
        WIdNrAendRes,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterGINSTER")]
        WIdNrAendBundRes,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        GlueckspielF,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        GlueckspielA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterDatenabholung")]
        MitteilungAbholung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        GrundsteuerHH,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        GrundsteuerNI,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoVorhabenAntrag,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoVorhabenAntragL,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoVorhabenAntragG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoVorhabenAntragW,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoMitarbeiterAntrag,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoMitarbeiterAntragL,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoMitarbeiterAntragG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        NezoMitarbeiterAntragW,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        BerechtigungL,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterSelfServicePortal")]
        NezoSPAntrag,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterSelfServicePortal")]
        NezoSPAntragL,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterSelfServicePortal")]
        NezoSPAntragG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterSelfServicePortal")]
        NezoSPAntragW,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterALIEN")]
        [System.Xml.Serialization.XmlEnumAttribute("ErhebungAzV50a")]
        ErhebungAzV50A,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterALIEN")]
        [System.Xml.Serialization.XmlEnumAttribute("GrunddatenAzV50a")]
        GrunddatenAzV50A,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        LohnersatzMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB oder Verfahren ElsterVollmachtDB")]
        VNoVMVLoeschung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        VerbindlicheAuskunftInfoF,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSEURegistrierungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSEUAenderungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSEUAbmeldungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSEUErklaerungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSNonEURegistrierung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSNonEUAenderung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSNonEUAbmeldung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSNonEUErklaerung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSNonEURegistrierungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSNonEUAenderungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSNonEUAbmeldungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSNonEUErklaerungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSEURegistrierung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSEUAenderung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSEUAbmeldung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterExtern")]
        OSSEUErklaerung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterLanguste")]
        AenderungLangusteRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterLanguste")]
        AenderungLanguste,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterLanguste")]
        AnfrageLanguste,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterDatenabholung")]
        EPStBescheidAbholung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterDatenabholung")]
        EPStMitteilungAbholung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        AntrVerbindlicheAuskunft,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        VerbindlicheAuskunft,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        GrundsteuerHE,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVIES")]
        ErwerbeQ,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVIES")]
        ErwerbeJ,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVIES")]
        PositivlisteJ,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVIES")]
        PositivlisteM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        VerbindlicheAuskunftInfoA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        GMBX,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterFT")]
        AnfrageCoronaSoforthilfe,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterDAME")]
        LandAnfrageCoronaHilfe,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMVZentraleAuswertung")]
        LandAntwortCoronaHilfe,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        AntwortCoronaSoforthilfe,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterFT")]
        CovidNovHilfeBescheid,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterNachricht")]
        BZSt2,
        
        [System.Xml.Serialization.XmlEnumAttribute("34a")]
        Item34A,
        
        [System.Xml.Serialization.XmlEnumAttribute("50a")]
        Item50A,
        
        AAZD,
        
        AbholungErinnerungEMail,
        
        [System.ComponentModel.DescriptionAttribute("ElsterBrief")]
        AktivierungscodeRegVOR,
        
        [System.ComponentModel.DescriptionAttribute("ElsterBrief")]
        AktivierungscodeRegBZSt,
        
        [System.ComponentModel.DescriptionAttribute("ElsterBrief")]
        AktivierungscodeZErnBZSt,
        
        Fristverlaengerung,
        
        AnpassungVorauszahlung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterEGVP")]
        AnstossTestnachricht,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBrief")]
        AktivierungscodeRegIdNr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBrief")]
        AktivierungscodeRegStNr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBrief")]
        AktivierungscodeRegReVer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBrief")]
        AktivierungscodeZErnIdNr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBrief")]
        AktivierungscodeZErnStNr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBrief")]
        AktivierungscodeZErnReVer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBrief")]
        AbrufcodeBrief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBrief")]
        FreischaltcodeBrief,
        
        AenderungAdresse,
        
        AenderungBankverbindung,
        
        Belegnachreichung,
        
        SachlicheBilligkeitsgruende,
        
        PersoenlicheBilligkeitsgruende,
        
        Erlass,
        
        Vollstreckungsaufschub,
        
        SonstigeNachrichten,
        
        AbrufcodeAntrag,
        
        AbrufcodeEMail,
        
        AbrufcodeStorno,
        
        AenderungslisteDUe,
        
        AenderungslisteElstam,
        
        AenderungslisteHinweis,
        
        AenderungslisteStatus,
        
        AIFA,
        
        AktenAbgabe,
        
        AktenAbgabeInfo,
        
        ALB,
        
        Allgemein,
        
        ANAuskunft,
        
        ANAuskunftElstam,
        
        ANAuskunftRequest,
        
        AnfrMeldedatenIdNr,
        
        AnfrMeldedatenPerson,
        
        AntraegeRechteLoeschen,
        
        AntraegeUndRechte,
        
        ASPZ,
        
        ASPZR,
        
        AuslaendischeLebensversicherung,
        
        AVFG,
        
        AVZF,
        
        AVZFR,
        
        AWST,
        
        AWSTR,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: OpenZoll")]
        IAAP,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: OpenZoll")]
        IEA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern- - IOSS")]
        IOSSRegistrierung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern- - IOSS")]
        IOSSAenderung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern- - IOSS")]
        IOSSAbmeldung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern- - IOSS")]
        IOSSErklaerung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern- - IOSS")]
        IOSSRegistrierungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern- - IOSS")]
        IOSSAenderungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern- - IOSS")]
        IOSSAbmeldungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern- - IOSS")]
        IOSSErklaerungRM,
        
        BBANK,
        
        BescheidnachrichtAnEOP,
        
        BetPG,
        
        Bilanz,
        
        BLZ,
        
        BUCH,
        
        BUKON,
        
        BUKOR,
        
        BUKWZ,
        
        BZStDiverse,
        
        BZStDiverseRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        CRS,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        CRSRM,
        
        DAAL,
        
        DaBu216,
        
        DEICH,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDiva")]
        DIVABescheid,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDiva")]
        ProtokollBereitstellung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDiva")]
        FehlerBereitstellung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDiva")]
        AbholProtokoll,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDiva")]
        LoeschungDB,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDiva")]
        AbfrageBescheidStatus,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDiva")]
        AntwortBescheidStatus,
        
        DUeAbmelden,
        
        DUeAnmelden,
        
        DUeUmmelden,
        
        EARLDatenExportDAME,
        
        EARLDatenExportRMS,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        ECOM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        ECOMRM,
        
        [System.ComponentModel.DescriptionAttribute("ElsterEGVP")]
        EGVPMail,
        
        [System.ComponentModel.DescriptionAttribute("ElsterEGVP")]
        EGVPNachricht,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBereitstellung")]
        EPBescheid,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBereitstellung")]
        EPMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDatenabholung")]
        ElsterEPBescheidDaten,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDatenabholung")]
        ElsterEPMitteilungDaten,
        
        [System.ComponentModel.DescriptionAttribute("ElsterEGVP")]
        Empfangsbekenntnis,
        
        [System.ComponentModel.DescriptionAttribute("ElsterEGVP")]
        SendungsquittungEGVP,
        
        Einspruch,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern, Datenart: EKIST Vorgang: send-Auth, Datenart: EKISTRM" +
            " Vorgang: send-NoSig")]
        EKIST,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern, Datenart: EKIST Vorgang: send-Auth, Datenart: EKISTRM" +
            " Vorgang: send-NoSig")]
        EKISTRM,
        
        EKoFreischaltung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDatenuebernahmeEOP")]
        ELStAMDueEOP,
        
        ElsterDivDaten,
        
        ElsterDIVADaten,
        
        ElsterErklaerungDaten,
        
        ElsterFTDaten,
        
        ElsterKMVDaten,
        
        ElsterLohnDaten,
        
        ElsterLohn2ANDaten,
        
        ElsterLohn2Daten,
        
        ElsterLohnInternVersand,
        
        ElsterVaStDaten,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBereitstellung")]
        ELOProtokoll,
        
        EMAK,
        
        EMAKFRM,
        
        USTVEUFRM,
        
        EMAKF,
        
        ErbStBStat,
        
        ErbStBStatRM,
        
        ErgMeldedatenIdNr,
        
        ErgMeldedatenPerson,
        
        ESB,
        
        ESSGS,
        
        ESSRM,
        
        ESt,
        
        EStbeschraenkt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterPortal")]
        EStBITVBescheid,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDIVA")]
        EStBITVBescheidAnf,
        
        EStDueEOP,
        
        UStDueEOP,
        
        EUERDueEOP,
        
        [System.Xml.Serialization.XmlEnumAttribute("34aDueEOP")]
        Item34ADueEOP,
        
        GewStDueEOP,
        
        GewStZDueEOP,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren:ElsterBereitstellung")]
        Gewerbesteuerbescheid,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren:ElsterBereitstellung")]
        Gewerbesteuermitteilung,
        
        ZMDODueEOP,
        
        LStADueEOP,
        
        LStBDueEOP,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren:ElsterBRM SpezRechtListeGINSTER: Vollmachtsinformationen")]
        SpezRechtListeGINSTER,
        
        UStVADueEOP,
        
        ESTBS,
        
        EStBStat,
        
        EStBStatRM,
        
        ESTGS,
        
        ESTGX,
        
        EStGStat,
        
        EStGStatRM,
        
        ESTRM,
        
        ESt4BMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterTransferAsynchron Datenart: ETRVerfAntragEreignis")]
        ETRVerfAntragEreignis,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterTransferSynchron, ELSTER-Transfer-Verfahrensantrag. Für die Zut" +
            "eilung der Berechtigung zu einem gewählten Verfahren. Resultiert bei Erfolg in ei" +
            "nem offenen Antrag.")]
        ETRVerfAntrag,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterTransferSynchron, Genehmigen offener ETR-Verfahrensanträge. Refe" +
            "renziert einen zuvor gestellten ELSTER-Transfer-Verfahrensantrag. Resultiert bei" +
            " Erfolg in genehmigtem Auftrag.")]
        ETRVerfAntragGenehmigung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterTransferSynchron, Stornieren genehmigter bzw. Ablehnen offener " +
            "ETR Verfahrensanträge. Referenziert einen zuvor gestellten ETR-Verfahrensantrag." +
            " Resultiert bei Erfolg in abgelehntem Auftrag.")]
        ETRVerfAntragStorno,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterTransferSynchron, Anzeigen der Anträge. Zeigt anhand der übergeb" +
            "enen Suchkriterien (Nutzer, AntragsStatus, AntragsDatum, Von, Bis) eine Liste vo" +
            "n Anträgen an.")]
        ETRVerfAntragListe,
        
        EUER,
        
        EUERStatRM,
        
        EUn,
        
        EURS,
        
        EUZIR,
        
        F15K,
        
        F15L,
        
        FAMKA,
        
        FAMKARM,
        
        FATCA,
        
        FATCARM,
        
        FDSuche,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterKMV")]
        FZLMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterEGVP")]
        FehlermeldungAnGericht,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterEGVP")]
        NachrichtZumGericht,
        
        FEIGS,
        
        FEIN,
        
        FEINB,
        
        FISCH,
        
        FreischaltcodeEMail,
        
        FreistellungKapitalertraegeBV,
        
        FSADE,
        
        FSADV,
        
        FSAK,
        
        FSLOG,
        
        GDA,
        
        GELF,
        
        GEWAB,
        
        GEWAN,
        
        GEWBA,
        
        GEWBS,
        
        GEWGI,
        
        GEWGS,
        
        GEWHN,
        
        GEWMB,
        
        GewSt,
        
        GewStBStat,
        
        GewStBStatRM,
        
        GewStGStat,
        
        GewStGStatRM,
        
        GewStZ,
        
        GEWTP,
        
        GEWUM,
        
        GEWUL,
        
        GEWXX,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterGecoSyn")]
        GiBeKuAnfrageSyn,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterKStoKS")]
        GiBeKuAnfrage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterKStoKS")]
        GiBeKuAntwort,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        VMErgebnisListeVNSicht,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM und Verfahren ElsterVollmachtDB")]
        LStHVVMAnlage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM oder Verfahren ElsterVollmachtDB")]
        LStHVVMUpdate,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM oder Verfahren ElsterVollmachtDB")]
        VMoVMVFreischaltung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        VollmachtDetails,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM oder Verfahren ElsterVollmachtDB")]
        VollfAAnlage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM oder ElsterVollmachtDB")]
        AbrufvollmachtAnlage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM oder Verfahren ElsterVollmachtDB")]
        VMoVMVStBAnlage,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM oder Verfahren ElsterVollmachtDB")]
        VollfAUpdate,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM oder Verfahren ElsterVollmachtDB")]
        AbrufvollmachtUpdate,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        VMoVMVStBUpdate,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM")]
        VNoVMVRegistrierung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRM oder Verfahren ElsterVollmachtDB")]
        VNoVMVUpdate,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        BRMVMHinweis,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        LStHVVMID,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        VMoVMVAntragVMC,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBereitstellung")]
        LStHVVMRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRMOrg")]
        LStHVOrgUpdate,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRMOrg")]
        VNoVMVUpdateRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBRMOrg")]
        VNoVMVUpdateFA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVollmachtDB")]
        VMWiderruf,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBrief")]
        VollfACodeBrief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBrief")]
        AbrufvollmachtcodeBrief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBrief")]
        VMoVMVStBCodeBrief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBrief")]
        AktivierungscodeUpgrStNr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBrief")]
        AktivierungscodeUpgrIdNr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterBrief")]
        AktivierungscodeNLOMGStNr,
        
        GINSTERLieferung,
        
        GINSTERLieferungAbel,
        
        GINSTERLieferungDuebel,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterInKA")]
        GrenzfiskalRMSExportFamKa,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        Grundsteuerwert,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        GrundsteuerBY,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterErklaerung")]
        GrundsteuerBW,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMVZentral")]
        GrundrenteAnfrageKMV,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMVZentral")]
        GrundrenteAntwortKMV,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterDAME")]
        GrundrenteAnfrageLand,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterDRVBund")]
        GrundrenteAntwortDRV,
        
        InKAFATCA,
        
        InKAEIE,
        
        InKAEDF,
        
        InKAELP,
        
        InKAEIP,
        
        InKAEPN,
        
        ProtInKAFATCA,
        
        ProtInKAEIE,
        
        ProtInKAEDF,
        
        ProtInKAELP,
        
        ProtInKAEIP,
        
        ProtInKAEPN,
        
        ZObELBestaetigungAbel,
        
        ZObELBestaetigungDuebel,
        
        GMB,
        
        GMBAE,
        
        GMBV,
        
        GRSTE,
        
        GSB,
        
        GWPH1,
        
        HHRE,
        
        HWKD,
        
        HWKR,
        
        IdentabgleichArt1,
        
        IdentabgleichArt2,
        
        IdentabgleichArt3,
        
        IdentabgleichArt4,
        
        IdentabgleichArt1RM,
        
        IdentabgleichArt2RM,
        
        IdentabgleichArt3RM,
        
        IdentabgleichArt4RM,
        
        IdentabgleichKindRM,
        
        IdentabgleichKind,
        
        IdNrRechercheKMVTyp1,
        
        IdNrRechercheKMVTyp1RM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterLanguste")]
        IdNrRechercheLANGUSTETyp1,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterLanguste")]
        IdNrRechercheLANGUSTETyp1RM,
        
        IdentAbgleichKMVTyp2,
        
        IdentAbgleichKMVTyp2RM,
        
        IdentAbgleichKMVTyp3,
        
        IdentAbgleichKMVTyp3RM,
        
        IdentAbgleichKMVTyp4,
        
        IdentAbgleichKMVTyp4RM,
        
        IdNrRechercheELohnTyp1,
        
        IdNrRechercheELohnTyp1RM,
        
        IdentAbgleichELohnTyp2,
        
        IdentAbgleichELohnTyp2RM,
        
        IdentAbgleichELohnTyp3,
        
        IdentAbgleichELohnTyp3RM,
        
        IdentAbgleichELohnTyp4,
        
        IdentAbgleichELohnTyp4RM,
        
        IDNrSuche,
        
        IDSERV,
        
        IDSERVRM,
        
        VergabeAenderungIFAS,
        
        InfoBestEingang,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterPortal;")]
        InfoBestStatus,
        
        InvStG56Abs5,
        
        KanzleiAnlage,
        
        KanzleiUpdate,
        
        KanzleiLoeschen,
        
        KapEStA,
        
        KapEStDivAuswertung,
        
        KapEStDivAufkommen,
        
        KapEStDivBuchungen,
        
        KapEStDivNachweis,
        
        KapEStDivZahlungsaustausch,
        
        KapEStInvStG,
        
        KapG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ELsterFSE")]
        KapGAus,
        
        KAPID,
        
        KAPIF,
        
        KAPIP,
        
        KATEW,
        
        KBL,
        
        KEVIZZAX,
        
        KEVIZZBG,
        
        KEVIZZF0,
        
        KEVIZZF1,
        
        KEVIZZGX,
        
        KEVIZZJX,
        
        KEVIZZK0,
        
        KEVIZZKX,
        
        KEVIZZMX,
        
        KEVIZZN1,
        
        KEVIZZN2,
        
        KEVIZZNX,
        
        KEVIZZRM,
        
        KEVIZZRX,
        
        KEVIZZSX,
        
        KEVIZZUX,
        
        KEVIZZWX,
        
        KEVIZZZX,
        
        KISTA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ELsterExtern")]
        KiStASperrvermerk,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ELsterExtern")]
        KiStAZulassung,
        
        KISTARM,
        
        KISTM,
        
        KMFreistellungsauftrag,
        
        KMVProtokoll,
        
        [System.ComponentModel.DescriptionAttribute("KMV")]
        KMVExportRBM,
        
        KOF,
        
        KOFH,
        
        KOFZ,
        
        KOFL,
        
        Kontoabfrage,
        
        KontoEreignis,
        
        Kontoinformation,
        
        KPAD,
        
        KPAF,
        
        KPAP,
        
        KPBU,
        
        KPDAK,
        
        KPDAW,
        
        KPDNV,
        
        KPKAU,
        
        KPKAW,
        
        KPKAZ,
        
        KPKRM,
        
        KPZA,
        
        KPZAD,
        
        KPZE,
        
        KPZL,
        
        KrankenPflegeVersicherung,
        
        KSt,
        
        KSTBS,
        
        KStBStat,
        
        KStBStatRM,
        
        KSTGS,
        
        KStGStat,
        
        KStGStatRM,
        
        KStZ,
        
        KV,
        
        KVABG,
        
        LLIST,
        
        Lohnersatzleistung,
        
        IdentAbgleichLANGUSTETyp2,
        
        IdentAbgleichLANGUSTETyp2RM,
        
        IdNrRechercheLANGUSTETyp3,
        
        IdNrRechercheLANGUSTETyp3RM,
        
        AntragsbriefFreischaltCode,
        
        RegistrierungReVerSt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren (max. 25 Zeichen): ElsterKMVZentraleAuswertung")]
        ZFALohnersatzAnf,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDRVBund")]
        ZFALohnersatzRM,
        
        LStA,
        
        LStB,
        
        LStZerlegungDaten,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDAME")]
        LStBAuswertungDaten,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDAME")]
        DAMEErgebnis,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        LStHVAntragAnnahme,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        LStHVQualiCode,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        LStHVListeAccounts,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        LStHVMitarbeiterAntrag,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        QualifizierungLStHV,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        QualifizierungVVEMail,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        LStHVAntragAblehnung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        LStHVLoeschAccountListe,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        LStHVQualiAntragVV,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        LStHVQualiAntragBStL,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBRMOrg")]
        LStHVListeBSt,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDatenabholung")]
        ElsterVollmachtDaten,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern;")]
        ELANRM,
        
        M1SS,
        
        M1SSRM,
        
        MAVIdent,
        
        MAVIdentRM,
        
        MELK,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterEGVP")]
        MeldungFehlerFachlich,
        
        MFSB,
        
        MitteilungAbrufCode,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterKontakt")]
        NichtSteuerlicheNachricht,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterKMV")]
        C19Mitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        COBRADAC6Mitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        COBRAISGMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        COBRAOEMitteilung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        COBRADAC6MitteilungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        COBRAISGMitteilungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        COBRAOEMitteilungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        FTTAntrStNrRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        FTTAntrStNr,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterNachricht")]
        ForschungZulAntrag,
        
        NLIST,
        
        NVBFreistellungsauftrag,
        
        PersG,
        
        PersGBStat,
        
        PersGBStatRM,
        
        PortalPostfachnachrichten,
        
        POSLJ,
        
        POSLM,
        
        ProtAuslaendischeLebensversicherung,
        
        ProtErgMeldedatenIdNr,
        
        ProtErgMeldedatenPerson,
        
        ProtESt4BMitteilung,
        
        ProtEUZinsmitteilung,
        
        ProtInKACRS,
        
        InKACRS,
        
        ProtKrankenPflegeVersicherung,
        
        ProtKMFreistellungsauftrag,
        
        ProtRBM,
        
        ProtNVBFreistellungsauftrag,
        
        ProtRiesterVersicherung,
        
        ProtRuerupVersicherung,
        
        ProtZuschVorsorgeaufwand,
        
        RBM,
        
        RDAL,
        
        Registrierung,
        
        RegistrierungReVerStEMail,
        
        RegInfo,
        
        RegInfoAusschluss,
        
        RetInfo,
        
        RegRequestedInfo,
        
        RetRequestedInfo,
        
        RegAkzeptanz,
        
        RegAkzEinwendung,
        
        RegAblehnung,
        
        RegAnfrage,
        
        RFSB,
        
        RiesterVersicherung,
        
        RME,
        
        RuerupVersicherung,
        
        SADVF,
        
        SEPA,
        
        SondEStStat,
        
        SondEStStatRM,
        
        SperrvermerkKirchensteuer,
        
        ProtSperrvermerkKirchensteuer,
        
        SpezRechtAntrag,
        
        SpezRechtFreischaltung,
        
        SpezRechtGenehmigung,
        
        SpezRechtListe,
        
        SpezRechtStorno,
        
        SpezRechtTeilnahme,
        
        STBKE,
        
        [System.ComponentModel.DescriptionAttribute("Intern")]
        Statusabfrage,
        
        [System.Xml.Serialization.XmlEnumAttribute("StAb50a")]
        StAb50A,
        
        [System.Xml.Serialization.XmlEnumAttribute("StAbS50a")]
        [System.ComponentModel.DescriptionAttribute("Übermittlung: Wie bisher bei der Anmeldung § 50a EStG der Jahre 2010 bis 2013 im E" +
            "OP")]
        StAbS50A,
        
        STE,
        
        STK,
        
        SteuernummernInfo,
        
        SteuernummernSuche,
        
        SV,
        
        TEST,
        
        TEST7,
        
        TOT,
        
        UnentgeltlicheDepotuebertragung,
        
        USB,
        
        USt,
        
        UStBStat,
        
        UStBStatRM,
        
        USTGS,
        
        USTRM,
        
        UStVA,
        
        UStVABStat,
        
        UStVABStatRM,
        
        UStVEU,
        
        UStVEUF,
        
        UStVEURM,
        
        USTFINA,
        
        USTFINARM,
        
        UVVGS,
        
        VCSYN,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterKStoKS")]
        VgsyncWfVorgang,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterKStoKS")]
        VgsyncQuittung,
        
        VaStBeleg,
        
        VaStGinsterListe,
        
        VaStInfo,
        
        VaStNachforderung,
        
        VaStTeilnehmer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVaSt")]
        VaStFspNachforderung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVaSt")]
        VaStFspQuittung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVaSt")]
        VaStFspTeilnehmer,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterVaSt")]
        VaStFspBeleg,
        
        VaStQuittung,
        
        VerfuegungsmitteilungASPZ,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren ElsterKMV")]
        VermoegenswirksameLeistung,
        
        VERS,
        
        VOBU,
        
        VOEA,
        
        VOERS,
        
        VVAEB,
        
        VWDVG,
        
        WIDA,
        
        WIDR,
        
        WeDaReErgebnis,
        
        WiderrufAbfrageRecht,
        
        WPMB,
        
        WPMBR,
        
        WPML,
        
        WPMLR,
        
        ZMAlt,
        
        ZMDO,
        
        ZMEWJ,
        
        [System.Xml.Serialization.XmlEnumAttribute(" ")]
        Item_,
        
        ZObELBestaetigung,
        
        Zuwendungsbestaetigung,
        
        [System.Xml.Serialization.XmlEnumAttribute("ZV21a3")]
        ZV21A3,
        
        USEGA,
        
        VIFAA,
        
        IDNRA,
        
        USEGR,
        
        VIFAR,
        
        IDNRR,
        
        PayInfo,
        
        PayReminder,
        
        Erstattung,
        
        ErklaerungAnfrage,
        
        Mahnung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        ZMDORM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        VERSRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        VVAEBRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        [System.Xml.Serialization.XmlEnumAttribute("StAb50aRM")]
        StAb50ARM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        FTTMeldungRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        FTTMeldung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        BOPQuittung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        BZStWidersp,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        BZStBelege,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        BZStOZGInfo,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        BZStWiderspRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        BZStBelegeRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        BZStOZGInfoRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBereitstellung")]
        FTTMeldungVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterLavendel")]
        ELeVWiederaufnahmeEhe,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterLavendel")]
        ELeVSteuerklassenwechsel,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterLavendel")]
        ELeVGetrenntlebend,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterLavendel")]
        ELeVErmaessigung,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterLavendel")]
        ELeVAntragELStAM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        FSAKRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        EMAKRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        MELKRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterVollmachtDB")]
        BRMVDBRueckmeldungAnlief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterVollmachtDB")]
        VDBBRMVollmachtAnlageLief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterVollmachtDB")]
        VDBBRMVollmachtUpdateLief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterVollmachtDB")]
        VDBBRMRueckmeldungLief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterVollmachtDB")]
        VollmachtStornoLief,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterGinsterVDB")]
        StnrInfo,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterGinsterVDB")]
        StnrSuch,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterGinsterVDB")]
        StatusVdbL,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterGinsterVDB")]
        Pruef,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterGinsterVDB")]
        StatusVdbZ,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        StatusInvStGRM,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterExtern")]
        StatusInvStG,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBereitstellung")]
        StatusInvStGVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBereitstellung")]
        UStVEUVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterBereitstellung")]
        VERSVA,
        
        [System.ComponentModel.DescriptionAttribute("Verfahren: ElsterDatenabholung")]
        DIVADatenBZSt,
        
        [System.ComponentModel.DescriptionAttribute("ElsterGinsterVDB")]
        KDBVollmacht,
        
        [System.ComponentModel.DescriptionAttribute("ElsterKDialog")]
        USLORequest,
        
        [System.ComponentModel.DescriptionAttribute("ElsterKDialog")]
        USLOAbfrage,
        
        [System.ComponentModel.DescriptionAttribute("ElsterKDialog")]
        USLOResponse,
        
        [System.ComponentModel.DescriptionAttribute("ElsterKDialog")]
        USLOInfoBund,
        
        [System.ComponentModel.DescriptionAttribute("ElsterGinsterVDB")]
        VDBVollmacht,
        
        [System.ComponentModel.DescriptionAttribute("ElsterGinsterVDB")]
        VDBVollmachtRM,
        
        [System.ComponentModel.DescriptionAttribute("ElsterBereitstellung")]
        KDBVollmachtRM,
        
        [System.ComponentModel.DescriptionAttribute("ElsterBereitstellung")]
        VDBKDBRueckmeldungLief,
        
        [System.ComponentModel.DescriptionAttribute("ElsterVollmachtDB")]
        BRMVollmachtStorno,
        
        [System.ComponentModel.DescriptionAttribute("ElsterVollmachtDB")]
        VollmachtStornoAnlief,
        
        ZuschVorsorgeaufwand,
        
        [System.ComponentModel.DescriptionAttribute("ElsterEmail")]
        ZertifikatsMonitoring,
        
        [System.ComponentModel.DescriptionAttribute("ElsterKMVProtokoll")]
        ProtInKADAC6,
        
        [System.ComponentModel.DescriptionAttribute("ElsterKMVProtokoll")]
        InKADAC6,
    }
}
