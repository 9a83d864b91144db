/*
 * Builds, once at construction, the list of client records that the given filter lets through. The
 * constructor connects to the library with the given connection type and looks up the current user
 * and the clients. It passes each client through IsClientValid, which reads SelectionFilter, and
 * wraps each client that matches as MandantData in ClientList. SelectionFilter is assigned before
 * this loop because IsClientValid depends on it.
 */
using Dorrinex.Diagnostics;
using Dorrinex.Framework.Base;
using WeldeVia.Definitions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Common.App.Kanzlei.Mandantenauswahl
{
    internal class ClientSelectionBO
    {
        public ClientSelectionFilter SelectionFilter { get; set; }

        public List<MandantData> ClientList { get; set; }

        public ClientSelectionBO(ResourceConnection.ConnectionType connectionType, ClientSelectionFilter selectionFilter)
        {
            ClientList = new List<MandantData>();
            SelectionFilter = selectionFilter;

            using (var boLibrary = ResourceConnection.ConnectToLibrary(connectionType, "", ""))
            {
                using (boLibrary.Lock())
                {
                    using var currentUser = boLibrary.GetUser(ApplicationFactory.Application.UserName);

                    using var clients = boLibrary.GetMandanten(false);
                    // A null client collection leaves ClientList empty, which is then only traced
                    // and does not count as an error.
                    if (clients != null)
                    {
                        foreach (IMandant eachMandant in clients)
                        {
                            if (IsClientValid(eachMandant, currentUser))
                            {
                                ClientList.Add(new MandantData(eachMandant));
                            }
                        }
                    }
                }

                boLibrary.UnLock();
            }

            if (!ClientList.Any())
            {
                Static.Trace.TraceEvent(TraceEventType.Information, 0, "WeldeVia gab keine Mandanten zurück.");
            }
        }

        /// <summary>
        /// Each flag is checked on its own and the results are combined with AND. With None, every
        /// client passes. With both flags set, a client needs a non-empty portal organization id
        /// and granted access.
        /// </summary>
        private bool IsClientValid(IMandant client, IUser? currentUser = null)
        {
            var isSelectable = true;

            if (SelectionFilter.HasFlag(ClientSelectionFilter.ActivePortal))
            {
                var portalOrganizationId = client.GetPortalOrganizationId();
                // A missing id and Guid.Empty both count as having no portal.
                if (!portalOrganizationId.HasValue || portalOrganizationId.Value == Guid.Empty)
                {
                    isSelectable = false;
                }
            }

            if (SelectionFilter.HasFlag(ClientSelectionFilter.UserHasAccessTo))
            {
                isSelectable &= client.IsAccessGranted(currentUser);
            }

            return isSelectable;
        }
    }
}
