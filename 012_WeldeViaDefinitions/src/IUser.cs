using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Benutzer der Anwendung.
    /// </summary>
    public interface IUser : IDisposable
    {
    }
}
