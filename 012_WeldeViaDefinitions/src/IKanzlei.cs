using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Die Kanzlei.
    /// </summary>
    public interface IKanzlei : IDisposable
    {
        string KanzleiName { get; }
    }
}
