namespace WeldeVia.Definitions
{
    /// <summary>
    /// Versendet Dateien als Portalnachrichten.
    /// </summary>
    public interface IPortalNachrichtenVerwaltung
    {
        /// <summary>Schickt die Datei; 0 heißt gesendet, sonst ein Fehlercode.</summary>
        int SendFile(PortalSendFileMessageDescription description);
    }

    /// <summary>
    /// Eine Datei als Portalnachricht: Art, Empfänger (Organisation im Portal), Warteschlange, Beschreibung und Nutzdaten.
    /// </summary>
    public class PortalSendFileMessageDescription
    {
        public string Filename { get; set; }
        public string MessageType { get; set; }
        public string ReceiverNetworkMemberId { get; set; }
        public string BaseQueue { get; set; }
        public string Description { get; set; }
        public string UserDataXml { get; set; }
    }
}
