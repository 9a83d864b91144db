using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Benutzer der Anwendung.
    /// </summary>
    public interface IUser : IDisposable
    {
        bool IsDeactivated { get; }

        /// <summary>Der Mitarbeiter des Benutzers, null wenn er keiner ist.</summary>
        IMitarbeiter GetMitarbeiter();
    }
}
