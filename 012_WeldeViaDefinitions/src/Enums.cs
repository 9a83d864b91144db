using System;

namespace WeldeVia.Definitions.Enums
{
    /// <summary>
    /// Art einer <see cref="Adresse"/>.
    /// </summary>
    public enum AdressTyp
    {
        Privat,
        PrivatAdresse = Privat,
        Geschaeftlich,
        Geschaeftsadresse = Geschaeftlich,
        DienstlichePrivat,
        Nebenadresse,
        Zustelladresse,
        Sonstiges,
        Haupt,
        Unbekannt,
    }

    /// <summary>
    /// Bilanzierungsart eines <see cref="Buchungskreis"/>.
    /// </summary>
    public enum BuchKreisBilanzierungsArt
    {
        HGB,
        Steuerlich,
    }

    /// <summary>
    /// Bilanzierungsart eines <see cref="Auswertungskreis"/>.
    /// </summary>
    public enum BilMog_BilanzierungsArt
    {
    }

    /// <summary>
    /// Belegart eines Belegstapels.
    /// </summary>
    public enum ReceiptType
    {
    }

    public enum AuftragStatus
    {
    }

    public enum AuftragsZeitraum
    {
    }

    /// <summary>
    /// Speichermedium eines Zertifikats. <see cref="CertInfo.IsValid"/> lässt die Werte von Softcert bis Smartcard zu.
    /// </summary>
    public enum CertInfoDeviceType
    {
        CERTDEVICETYPE_SOFTCERT = 1,
        CERTDEVICETYPE_STICK = 2,
        CERTDEVICETYPE_SMARTCARD = 3,
    }

    /// <summary>
    /// Kartentyp einer Signaturkarte; der Auftrag speichert die Zahl.
    /// </summary>
    public enum SmartCardId
    {
        SMARTCARD_ID_DORRINEX = 1,
        SMARTCARD_ID_BND_NOTARKAMMER,
        SMARTCARD_ID_DB_SIGNATURCARD,
        SMARTCARD_ID_DTRUST_2048,
        SMARTCARD_ID_DTRUST,
        SMARTCARD_ID_MEDISIGN,
        SMARTCARD_ID_SIGNTRUST,
        SMARTCARD_ID_STRUST,
        SMARTCARD_ID_SPARKASSENCARD,
        SMARTCARD_ID_DATEV_CLASSIC,
        SMARTCARD_ID_DATEV_MIDENTITY,
        SMARTCARD_ID_DATEV_ZERT,
        SMARTCARD_ID_STB_KAMMER,
        SMARTCARD_ID_TELESEC,
        SMARTCARD_ID_TELESEC_PKS,
        SMARTCARD_ID_DTRUST_INTARSYS,
    }

    /// <summary>
    /// Stick-Typ; die Zahl ist der im Auftrag gespeicherte Stick-Index.
    /// </summary>
    public enum StickId
    {
        STICK_ID_CRYPTO = 1,
        STICK_ID_SICHERHEITSSTICK = 2,
    }

    /// <summary>
    /// Schlüssel der Verarbeitungsdaten eines Zertifikatsauftrags.
    /// </summary>
    public enum CertificateData : uint
    {
        SOFT_CERT_PKCS12 = 1,
    }

    /// <summary>
    /// Wie <see cref="ResourceConnection.ConnectToLibrary(OpenMode)"/> öffnet.
    /// </summary>
    public enum OpenMode
    {
        NormalOpen,
        UsePreLoadedSettings,
    }

    /// <summary>
    /// Portal-Status eines Mandanten.
    /// </summary>
    public enum MandantenPortalStatus
    {
        keins,
        aktiv,
        inaktiv,
    }

    /// <summary>
    /// Art einer Kommunikationsverbindung.
    /// </summary>
    public enum KommunikationsTyp
    {
        Telefon,
        Fax,
        Mobiltelefon,
        DirektTelefon,
        Email,
        Webseite,
        Homepage = Webseite,
        WWW = Webseite,
    }

    public enum Geschlecht
    {
        Maennlich,
        Weiblich,
    }

    /// <summary>
    /// Steuerart einer Steuernummer.
    /// </summary>
    public enum Steuerart
    {
        Undefiniert,
        EStNrSteuerpfl,
        GewSt,
        KommanditgesellschaftAufAktien,
        UmsatzsteuerAllgemein,
    }

    /// <summary>
    /// Art eines Mandanten. Die Teile nennen dieselbe Art unterschiedlich: Namen derselben Bedeutung haben
    /// denselben Wert (Unternehmen und JuristischePerson, wie die ELSTER-Vollmachten sie nennen).
    /// </summary>
    public enum MandantenType
    {
        NatuerlichePerson,
        Steuerpflichtiger = NatuerlichePerson,
        Natürliche_Person = NatuerlichePerson,
        JuristischePerson,
        Unternehmen = JuristischePerson,
        NichtNatuerlichePerson = JuristischePerson,
        Nicht_Natürliche_Person = JuristischePerson,
        ZmE = JuristischePerson,
        Gemeinschaft,
        InterneGruppe,
        Kanzlei,
        NatPersonMitArZ,
        Gesellschafter_Natürliche_Person = NatPersonMitArZ,
    }

    /// <summary>
    /// Welche Kontaktdaten eines Mandanten <see cref="IMandantenDaten.GetKontaktInterface(KontaktType)"/> liefert.
    /// </summary>
    public enum KontaktType
    {
        StammdatenPerson,
        Steuerpflichtiger = StammdatenPerson,
        StammdatenUnternehmen,
        Unternehmen = StammdatenUnternehmen,
        StammdatenEhepartner,
        Ehegatte = StammdatenEhepartner,
        KanzleiStammdatenUnternehmen,
        Person = StammdatenPerson,
        Firma = StammdatenUnternehmen,
    }

    public enum KontaktInterfaceOptions
    {
        /// <summary>Auch einen Ehepartner, der als eigener Kontakt geführt wird.</summary>
        EhepartnerIndirect = 1,
    }

    /// <summary>
    /// Was beim Laden eines Mandanten gebraucht wird.
    /// </summary>
    public enum MandantLoadContext
    {
        ErsteSeite,
    }

    public enum JahresabschlussTyp
    {
        Unbestimmt,
        Handelsrecht,
        Steuerrecht,
        Einnahmenueberschussrechnung,
        Bilanzmäßig,
        BWA,
    }

    /// <summary>
    /// Zeitraum einer Frist für CPM.
    /// </summary>
    public enum CpmPeriode
    {
        Unbestimmt,
        Monat,
        Quartal,
        Jahr,
    }

    /// <summary>
    /// Hilfeseiten, die CPM anzeigt.
    /// </summary>
    public enum CpmHelpUrlTypes
    {
        ReadOnlyRoles,
        ReadOnlyTeam,
    }

    public enum Rechtsform
    {
        Unbekannt,
        EinzelunternehmenNatPerson,
        Einzelunternehmen = EinzelunternehmenNatPerson,
        EU = EinzelunternehmenNatPerson,
        GbR,
        OHG,
        PartG,
        KG,
        GmbH,
        AG,
        GmbHAndCoKG,
        AndereHandelsgesellschaft,
        EK,
        AndereHandelsgesellschaftKGaA,
        EinzelgewerbePerson,
        UG,
        AndereKollGesellschaft,
        GmbHAndCoOHG,
        UGAndCoAG,
        LLP,
        LLC,
        Organschaftsfall,
        PPP,
        Kleinunternehmer,
        Unternehmensteil,
        UnternehmensteilOstZone,
        FreieBerufe,
        FreiberuflicheTätigkeit = FreieBerufe,
        SteuerpflBerliner,
        SteuerpflBerlinerOZ,
        LWUmsatzsteuersatz,
        LWUmsatzsteuersatzOstZone,
        OeffentlicheHand,
        Stiftung,
        GmbHSteuerpflchtigen,
        PrivatAnlage,
        Bruchtteilsgemeinschaft,
        Versicherungsvertreterverbund,
        Organkreis,
        Genossenschaft,
        EingetragenerVerein,
        KGaA,
        SE,
        Limited,
        Koerperschaft,
        AnstaltOeffentlichenRechts,
        Erbengemeinschaft,
        Wohnungseigentuemergemeinschaft,
        Sonstige,
        FreiberuflicheTätigkeitIPG,
        Vermietung,
        Gelegenheitsveranlagung,
        Land_Forstwirte,
        Land_ForstWirtschaftGesellschaft,
        Land_ForstwirtBrutto,
        // Die Rechtsformen, nach denen die Visual Reports (009) den Gesellschaftstyp wählen.
        Kanton = 100,
        Kommanditgesellschaft,
        GesellschaftBuergerlichenRechts,
        Partnerschaftsgesellschaft,
        AnstaltDesOeffentlichenRechts,
        KoerperschaftDesOeffentlichenRechts,
        Verein,
        Keine,
        Personengesellschaften,
        Kollektivgesellschaft,
        EinfacheGesellschaft,
        StaatlicheAnstalt,
        Anstalt,
        AktiengesellschaftEinzelunternehmung,
        AktiengesellschaftStaat,
        AktiengesellschaftRegionalverband,
        AktiengesellschaftMehrereAktionaere,
        AktiengesellschaftDerenOffentlielicherHand,
        AktiengesellschaftBundAktionaer,
        AktienGesellschaftSonstiges,
        Partnerschaft,
        BesondereHaftung,
        Gemeinschaft,
        Genossenschaften,
        MitGesellschaftsstellung,
        OeffentlicheRechtlicheAnstalt,
        Kolonat,
        Gemeinden,
        RechtlichSelbstaendig,
        Gesellschaft,
        Kapitalgesellschaften,
        EingetrageneGenossenschaft,
        OeffentlicheUnternehmen,
        Eigenbetrieb,
        Zweckverband,
    }
}

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Welches Produkt die Bibliothek bedient.
    /// </summary>
    public enum Implementierung
    {
        Dorrinex,
        DorrinexAcom,
        UnternehmenOnline,
        Connect,
        RSTemotion,
    }
}
