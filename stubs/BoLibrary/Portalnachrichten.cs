// Stand-in for the business-object library's portal messages (IPortalNachrichtenVerwaltung): sends the file through
// the framework's portal connection (SDNConnect) to the receiving organisation; the portal keeps it as a message.
using System;
using System.Linq;
using Common.Foundation.Global.ConnectSDN;
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    public class Portalnachrichten : IPortalNachrichtenVerwaltung
    {
        private readonly Datenbestand _bestand;

        internal Portalnachrichten(Datenbestand bestand)
        {
            _bestand = bestand;
        }

        /// <summary>0 gesendet, 1 unbekannter Empfänger, 2 das Portal hat die Nachricht nicht angenommen.</summary>
        public int SendFile(PortalSendFileMessageDescription description)
        {
            Guid organisation;
            var mandant = Guid.TryParse(description.ReceiverNetworkMemberId, out organisation)
                ? _bestand.Mandanten.FirstOrDefault(m => m.PortalOrganizationId == organisation)
                : null;
            if (mandant == null)
                return 1;
            try
            {
                var portal = new SDNConnect();
                portal.Connect();
                portal.UploadMessage(description.Filename, new MessageDescription
                {
                    ApplicationId = description.MessageType,
                    CommandName = description.Description,
                    Receiver = description.ReceiverNetworkMemberId,
                    PathId = description.BaseQueue,
                    ClientNo = mandant.MandantNr,
                    Description = description.UserDataXml,
                    messageId = Guid.NewGuid().ToString(),
                });
                return 0;
            }
            catch (Exception)
            {
                return 2;
            }
        }
    }
}
