/*
 * Turns a client interface into a plain data object with its number, short name, portal
 * organization id, and a portal status mapped to the nested PortalStatus enum.
 */
using WeldeVia.Definitions;
using System;

namespace Common.App.Kanzlei.Mandantenauswahl
{
    public class MandantData
    {
        public uint MandantNr { get; set; }
        public string Kurzbezeichnung { get; set; }
        public Guid OrganizationId { get; set; }
        public PortalStatus OnlineStatus { get; set; }

        public MandantData()
        {

        }

        public MandantData(IMandant client)
        {
            MandantNr = client.MandantNr;
            Kurzbezeichnung = client.GetKurzbezeichnung();

            // A client without a portal id gets Guid.Empty, which is the same value the selection
            // filter treats as having no portal.
            OrganizationId = client.GetPortalOrganizationId() ?? Guid.Empty;

            // Any status other than aktiv or inaktiv stays NotGenerated, and this constructor
            // never sets None.
            OnlineStatus = PortalStatus.NotGenerated;
            switch (client.GetPortalStatus())
            {
                case WeldeVia.Definitions.Enums.MandantenPortalStatus.aktiv:
                    OnlineStatus = PortalStatus.Generated;
                    break;
                case WeldeVia.Definitions.Enums.MandantenPortalStatus.inaktiv:
                    OnlineStatus = PortalStatus.Deactivated;
                    break;
            }
        }

        public enum PortalStatus
        {
            None,
            NotGenerated,
            Generated,
            Deactivated
        }
    }
}
