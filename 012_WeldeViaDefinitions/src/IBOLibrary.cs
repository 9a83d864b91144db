using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Zugang zur Business-Objekt-Bibliothek: Mandanten, Kanzlei und Benutzer.
    /// <see cref="ResourceConnection.ConnectToLibrary()"/> liefert sie.
    /// </summary>
    public interface IBOLibrary : IDisposable
    {
        /// <summary>
        /// Sperrt die Bibliothek für diese Verbindung; der Kontext gibt die Sperre beim Dispose frei.
        /// </summary>
        IContext Lock();

        /// <summary>
        /// Liefert den noch gültigen Kontext zurück oder sperrt neu.
        /// </summary>
        IContext ReLock(IContext context);

        /// <summary>
        /// Gibt alle Sperren dieser Verbindung frei.
        /// </summary>
        void UnLock();

        void Close();

        bool IsOpen();

        IKanzlei GetHauptkanzlei();

        /// <summary>
        /// Benutzer mit dem Anmeldenamen, null wenn es ihn nicht gibt.
        /// </summary>
        IUser GetUser(string userName);

        /// <summary>
        /// Die Mandanten (isKanzlei = false) oder die Kanzlei-Mandanten (isKanzlei = true).
        /// </summary>
        IMandanten GetMandanten(bool isKanzlei);

        /// <summary>
        /// Mandant mit der Nummer, null wenn es ihn nicht gibt.
        /// </summary>
        IMandant GetMandant(uint mandantNr, bool isKanzlei = false);

        IPortalInformation GetPortalInformation();

        IPortalSettingsManager GetPortalSettingsManager();
    }
}
