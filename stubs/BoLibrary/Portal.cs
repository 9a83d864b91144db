// Stand-in for the business-object library's portal information and portal settings: the firm's portal
// organisation (that of its own client record) and the database's portal id ("PortalId" of the firm).
using System;
using System.Linq;
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    public class PortalEinstellungen : IPortalInformation, IPortalSettingsManager
    {
        private readonly Datenbestand _bestand;

        internal PortalEinstellungen(Datenbestand bestand)
        {
            _bestand = bestand;
        }

        public Guid GetPortalOrganizationId()
        {
            return _bestand.Mandanten.FirstOrDefault(m => m.IsKanzlei())?.PortalOrganizationId ?? Guid.Empty;
        }

        public bool IsPortalActivated()
        {
            return GetPortalOrganizationId() != Guid.Empty;
        }

        public string GetPortalIdDbProperty()
        {
            var portalId = _bestand.Kanzlei?.PortalId;
            return portalId == null ? string.Empty : portalId.Value.ToString("B");
        }
    }
}
