using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Sperrkontext einer <see cref="IBOLibrary"/>; Dispose gibt die Sperre frei.
    /// </summary>
    public interface IContext : IDisposable
    {
    }
}
