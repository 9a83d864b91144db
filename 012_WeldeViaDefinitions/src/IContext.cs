using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Sperrkontext einer <see cref="IBOLibrary"/>; Dispose gibt die Sperre frei.
    /// </summary>
    public interface IContext : IDisposable
    {
        /// <summary>
        /// Gibt alle Stufen der Sperre frei.
        /// </summary>
        void ReleaseAll();
    }
}
