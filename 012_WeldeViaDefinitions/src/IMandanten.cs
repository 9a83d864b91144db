using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Liste von Mandanten.
    /// </summary>
    public interface IMandanten : IEnumerable<IMandant>, IDisposable
    {
        int Count { get; }
    }
}
