using System;
using System.Net;

namespace Dorrinex.Business.Global.PortalApi
{
    /// <summary>
    /// Für die Dauer eines Portalaufrufs TLS 1.2 zusätzlich zu den eingestellten Protokollen erlauben; Dispose stellt
    /// die vorherige Einstellung wieder her.
    /// </summary>
    public sealed class PortalSecurityProtocol : IDisposable
    {
        private readonly SecurityProtocolType _vorher;

        public PortalSecurityProtocol()
        {
            _vorher = ServicePointManager.SecurityProtocol;
            ServicePointManager.SecurityProtocol = _vorher | SecurityProtocolType.Tls12;
        }

        public void Dispose()
        {
            ServicePointManager.SecurityProtocol = _vorher;
        }
    }
}
