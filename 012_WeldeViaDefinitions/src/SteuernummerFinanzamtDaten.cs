namespace WeldeVia.Definitions
{
    /// <summary>
    /// Eine Steuernummer beim Finanzamt, wie die Liste der Vollmachten sie zeigt: mit ihrer Herkunft und dem Ergebnis der Prüfung.
    /// </summary>
    public class SteuernummerFinanzamtDaten : SteuernummerFinanzamt
    {
        /// <summary>Woher die Steuernummer stammt (Mandant, Kontakt).</summary>
        public string Quelle { get; set; }

        public string TaxNumberStatusMessage { get; set; }
    }
}
