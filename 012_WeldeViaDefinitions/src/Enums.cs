using System;

namespace WeldeVia.Definitions.Enums
{
    /// <summary>
    /// Art einer <see cref="Adresse"/>.
    /// </summary>
    public enum AdressTyp
    {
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
    /// Einsatzbereiche eines Zertifikats; kombinierbar.
    /// </summary>
    [Flags]
    public enum CertScope
    {
        Elster = 1,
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
    public enum KommunikationsTyp
    {
        Telefon,
        Email,
        Fax,
        WWW,
    }

    public enum MandantenPortalStatus
    {
        keins,
        aktiv,
        inaktiv,
    }
}
