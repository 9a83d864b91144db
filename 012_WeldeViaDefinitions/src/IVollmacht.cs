using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Einsatzbereiche eines Zertifikats; kombinierbar.
    /// </summary>
    [Flags]
    public enum CertScope
    {
        Elster = 1,
    }

    /// <summary>
    /// Eine ELSTER-Vollmacht (Berechtigung) eines Mandanten in der Vollmachtsdatenbank.
    /// </summary>
    public interface IVollmacht : IDisposable
    {
        string Name { get; set; }
        string Vorname { get; set; }
        string Titel { get; set; }
        string SteuerId { get; set; }
        uint MandantNr { get; set; }
        DateTime Geburtstag { get; set; }
        AntragsStatus Status { get; set; }
        DateTime? Antragsdatum { get; set; }
        string ArtdesRechts { get; set; }
        DateTime? Gueltigkeitsdauer { get; set; }
        string Ordnungsbegriff { get; set; }
        string Transferticket { get; set; }
        string Fehler { get; set; }

        /// <summary>Die VollmachtID der Vollmachtsdatenbank.</summary>
        string AntragsId { get; set; }
        string Freischaltcode { get; set; }
        string BearbeitetVon { get; set; }
        DateTime BearbeitetAm { get; set; }

        /// <summary>Id des Zertifikats, mit dem beantragt wurde.</summary>
        string CertGuid { get; set; }
        int Aenderungstyp { get; set; }
        DateTime LetzterBelegabruf { get; set; }
        bool IsKanzlei { get; set; }
        string Firmenname { get; set; }
        MandantenType MandantenType { get; set; }
        bool UntervollmachtenMoeglich { get; set; }

        /// <summary>Ausgeschlossene Steuerarten und Verfahren, durch Komma getrennt.</summary>
        string Ausschluss { get; set; }
        bool EntgegennahmeSteuerbescheide { get; set; }
        bool EntgegennahmeMahnungen { get; set; }
        DateTime? GueltigVon { get; set; }
        bool ErloeschenVollmacht { get; set; }
        bool AbrufbefugnisNichtErteilt { get; set; }
        bool UnbeschraenkteAbrufbefugnis { get; set; }
        bool DivaTeilnahme { get; set; }
        VDBVersion VdbVersion { get; set; }

        /// <summary>Speichert die Vollmacht; 0 bei Erfolg.</summary>
        int Store();

        /// <summary>Löscht die Vollmacht; 0 bei Erfolg.</summary>
        int Delete();

        int Reorganize();

        /// <summary>Finanzämter und Steuernummern des Vollmachtgebers.</summary>
        List<SteuernummerFinanzamt> SteuernummerFinanzamtListe();
    }

    /// <summary>
    /// Die Vollmachten der Bibliothek.
    /// </summary>
    public interface IVollmachtContainer : IDisposable
    {
        void Initialize(IBOLibrary boLibrary);

        /// <summary>
        /// Die Vollmachten, eingeschränkt durch die Variablen "mandant" (Mandantennummer) und "aktentype"
        /// (<see cref="AktenType"/>); ein leerer Wert schränkt nicht ein.
        /// </summary>
        IList<IVollmacht> GetRechte(Dictionary<string, string> variablen);

        /// <summary>Eine neue Vollmacht; gespeichert wird sie erst mit Store.</summary>
        IVollmacht AddNewRecht();
    }

    /// <summary>
    /// Status einer Vollmacht. Der Antrag, die Vollmachtsdatenbank und die Anzeige nennen denselben Status
    /// unterschiedlich: Namen derselben Bedeutung haben denselben Wert.
    /// </summary>
    public enum AntragsStatus
    {
        Nichtbeantragt,
        Offen,
        Beantragt = Offen,
        Vorbereitet = Offen,
        Genehmigt,
        Aktiv = Genehmigt,
        AktivGueltig = Genehmigt,
        Abgelehnt,
        Zurueckgewiesen = Abgelehnt,
        Storniert,
        Ignoriert,
        Abgelaufen,
        Gesperrt,
        GeaendertWartetAufBevollmaechtigten,
        Unbekannt,
    }

    public enum VDBVersion
    {
        Version101,
        Brm_7_1,
    }

    /// <summary>
    /// Art der Akte, in der die Vollmachten gezeigt werden.
    /// </summary>
    public enum AktenType
    {
        CheckUpMandant,
        CheckUpKanzlei,
    }

    /// <summary>
    /// Ein Mandant, für den Vollmachten angelegt werden; ohne Steuer-ID werden alle Personen des Mandanten genommen.
    /// </summary>
    public class PersonDataViewModel
    {
        public PersonDataViewModel(int mandantNr, string steuerIdentnummer, string name, DateTime? geburtstag, int veranlagungsjahr, bool isKanzlei)
        {
            MandantNr = mandantNr;
            SteuerIdentnummer = steuerIdentnummer;
            IsKanzlei = isKanzlei;
        }

        public int MandantNr { get; }
        public string SteuerIdentnummer { get; }
        public bool IsKanzlei { get; }
    }
}
