// Stand-in for a client of the business-object library (IMandant), as the JSON data set holds it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.BoLibrary
{
    public class Mandant : IMandant
    {
        public uint MandantNr { get; set; }

        public string Kurzbezeichnung { get; set; }

        /// <summary>Der Mandantensatz der Kanzlei selbst.</summary>
        public bool IsKanzlei { get; set; }

        public Guid? PortalOrganizationId { get; set; }

        public MandantenPortalStatus PortalStatus { get; set; }

        /// <summary>Benutzer mit Zugriff auf den Mandanten; ohne Liste haben alle Benutzer Zugriff.</summary>
        public List<string> Zugriff { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        public string GetKurzbezeichnung()
        {
            return Kurzbezeichnung;
        }

        public Guid? GetPortalOrganizationId()
        {
            return PortalOrganizationId;
        }

        public MandantenPortalStatus GetPortalStatus()
        {
            return PortalStatus;
        }

        public bool IsAccessGranted(IUser user)
        {
            var benutzer = user as Benutzer;
            return benutzer != null && (Zugriff == null || Zugriff.Exists(name => string.Equals(name, benutzer.Name, StringComparison.OrdinalIgnoreCase)));
        }

        public void Dispose()
        {
        }
    }
}
