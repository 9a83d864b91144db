using System;
using Common.App.Kanzlei.Mandantenauswahl;
using WeldeVia.Definitions;

namespace Suite.Start
{
    /// <summary>
    /// <c>clients [ActivePortal|UserHasAccessTo|None ...] [type=Desktop]</c>: the host's part for the client selection.
    /// Builds <see cref="ClientSelectionBO"/> with the connection type and the combined filter and prints its clients.
    /// </summary>
    internal static class ClientsVerb
    {
        internal static int Run(Arguments args)
        {
            var filter = ClientSelectionFilter.None;
            foreach (var word in args.Words)
                filter |= (ClientSelectionFilter)Enum.Parse(typeof(ClientSelectionFilter), word, true);

            string type = args.Get("type");
            var connectionType = type == null
                ? ResourceConnection.DetectConnectionType()
                : (ResourceConnection.ConnectionType)Enum.Parse(typeof(ResourceConnection.ConnectionType), type, true);

            var selection = new ClientSelectionBO(connectionType, filter);
            foreach (var client in selection.ClientList)
                Console.WriteLine("{0,6}  {1,-32}  {2}", client.MandantNr, client.Kurzbezeichnung, client.OnlineStatus);
            return 0;
        }
    }
}
