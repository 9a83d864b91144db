/*
 * Writes portal tile JSON to a file in the user profile and sends it as a portal file message, and
 * reports whether a mandant's portal is usable. Both public methods first find the mandant by
 * number through a sessionless object search named "Mandant", kept in static fields. They go on
 * only when exactly one row matches and its Portalstatus is "erstellt". SendToPortal then writes
 * the file, gets a connection (the caller's or its own) and builds a message description with XML
 * user data from CreateTileUserDataXml. It sends only when the portal is activated and turns every
 * failure inside that step into an ApplicationException. GetPortalStatus opens and locks its own
 * connection and returns whether the portal is activated.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using Dorrinex.ModelSystem.Common.Core;
using Dorrinex.ModelSystem.Contracts.Core;
using Dorrinex.ModelSystem.Runtime.Core;
using Dorrinex.Resources.ImageCollections;
using WeldeVia.Definitions;

namespace Business.Beratung.VisualReports.Helper
{
    public class PortalMGHelper
    {
        /// <summary>
        /// Static, so SendToPortal, GetPortalStatus and every instance share the last search
        /// object; each call overwrites it and clears its search fields before use.
        /// </summary>
        public static ObjectSearch _MandantSearchProvider;
        /// <summary>
        /// Reset by each call from the provider lookup; false makes both public methods return
        /// false at once.
        /// </summary>
        public static bool _MandantSearchProviderVorhanden = false;

        /// <summary>
        /// Connection used by SendToPortal: either the caller's or one opened there when none is
        /// passed.
        /// </summary>
        private IBOLibrary _connection;

        // Portalnachrichten müssen ohne BOM sein. Encoding: UTF-16 LE ohne BOM.
        private static readonly Encoding Ucs2LeNoBom = new UnicodeEncoding(false, false);

        /// <summary>
        /// Returns true only after SendFile reports error code 0. Returns false when the Mandant
        /// search is missing, not exactly one row matches, the file is missing after writing, the
        /// status is not "erstellt", or no connection is obtained. Connection and send failures
        /// throw ApplicationException.
        /// </summary>
        public bool SendToPortal(string portalTileJSON, string mandantnummer, bool dorrinex, IBOLibrary connection, string portalOrganisationsId, string type)
        {
            bool bSend = false;

            //Check ob der Mandant einen Portalstatus hat, dazu Infos aus Mandant holen:
            IObjectSearchProvider sessionlessObjectSearchProvider = ModelSystemServiceLocator.Instance.GetSessionlessProviderOrDefault<IObjectSearchProvider>(mandantnummer);

            // The case-insensitive name check guards GetObjectSearch, which is only called when a
            // "Mandant" search is listed.
            if (!sessionlessObjectSearchProvider.Names.Contains("Mandant", StringComparer.InvariantCultureIgnoreCase))
            {
                _MandantSearchProviderVorhanden = false;
            }
            else
            {
                _MandantSearchProvider = sessionlessObjectSearchProvider.GetObjectSearch("Mandant");
                _MandantSearchProviderVorhanden = _MandantSearchProvider != null;
            }

            if (!_MandantSearchProviderVorhanden)
            {
                return bSend;
            }

            _MandantSearchProvider.ClearSearchFields();
            _MandantSearchProvider.SetSearchField("Nummer", mandantnummer);
            // Zero or several matches return false without writing any file.
            if (_MandantSearchProvider.Search() && _MandantSearchProvider.GetSelectionCount() == 1)
            {
                ProfileContext userProfileContext = GetUserProfileContext();

                var fileName = "aufeinenblick";

                //Speicherort PortalTiles
                var profilePath = ProfileHelper.GetDefaultProfileProvider().GetProfileLocation(userProfileContext);
                // The path is <profile location>\aufeinenblick.json, built from the user profile
                // context below.
                var tilesPath = profilePath + @"\" + fileName + ".json";

                // append is false, so an existing file is overwritten. This happens before the
                // Portalstatus check, so the file is updated even when nothing is sent.
                using (StreamWriter streamWriter = new StreamWriter(tilesPath, false, Ucs2LeNoBom))
                {
                    streamWriter.Write(portalTileJSON);
                }

                // Datei vorhanden?
                if (!File.Exists(tilesPath))
                {
                    return false;
                }

                // Reads Portalstatus of the single selected row; the send path runs only for
                // exactly "erstellt" (case-sensitive).
                string pValue = _MandantSearchProvider.GetSelectionMember<string>("Portalstatus").First();
                if (pValue != null && pValue == "erstellt")
                {
                    try
                    {
                        if (connection == null)
                        {
                            // A connection opened here is not locked before use.
                            _connection = ResourceConnection.ConnectToLibrary(dorrinex ? ResourceConnection.ConnectionType.ConnectionTypeDorrinex : ResourceConnection.ConnectionType.ConnectionTypeChristopherus, string.Empty, string.Empty);
                        }
                        else
                        {
                            _connection = connection;
                        }

                        if (_connection != null)
                        {
                            //Portal Kommunikationsobjekt, Teilnehmer und Kommunikationsbasis aus Profil auslesen
                            //Teilnehmerguid
                            IPortalInformation iPortalInformation = _connection.GetPortalInformation();

                            //Orgid vom Kunden holen
                            string sOrganisationsId = portalOrganisationsId;

                            iPortalInformation.GetPortalOrganizationId();

                            // Sends the written file as type "tile" to the organisation id given
                            // by the caller, through the "ImmediateOut" queue. type serves both as
                            // the description and as the XML DataKey.
                            PortalSendFileMessageDescription MessageDescription = new PortalSendFileMessageDescription()
                            {
                                Filename = tilesPath,
                                MessageType = "tile",
                                ReceiverNetworkMemberId = sOrganisationsId,
                                BaseQueue = "ImmediateOut",
                                Description = type,
                                UserDataXml = CreateTileUserDataXml(type, sOrganisationsId, DateTime.Now, DateTime.Now)
                            };

                            if (iPortalInformation.IsPortalActivated())
                            {
                                //Versand der Nachricht mit Hilfe der Funktion Nachrichtenverwaltung Portal SendFile.
                                //Da die Nachrichten schon gelesen oder beantwortet sind würde die Antwort nur verwirren.
                                int iErrorcode = _connection.GetPortalNachrichtenVerwaltung().SendFile(MessageDescription);

                                // A non-zero code becomes an exception, which the catch below
                                // wraps again.
                                if (iErrorcode != 0)
                                {
                                    //Fehler in der PortalKommunikation
                                    //Hier Fehlerausgabe mit Nachrichtentext und Fehlercode
                                    throw new ApplicationException($"Fehler beim Senden der Portalnachricht. Fehlercode {iErrorcode}.");
                                }
                                bSend = true;
                            }
                            else
                            {
                                //Fehler in der PortalKommunikation
                                //Hier Fehlerausgabe mit Nachrichtentext und Fehlercode
                                throw new ApplicationException($"Fehler beim Senden der Portalnachricht. Portal ist nicht aktiv.");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Every exception, including the two thrown above, is rewrapped. The
                        // message embeds e.ToString(), and e is not passed as the inner exception.
                        throw new ApplicationException($"Fehler beim Senden der Portalnachricht. Fehlercode {e}.");
                    }
                    finally
                    {
                        // Closes only a connection opened here and still open; a caller's
                        // connection is left in _connection.
                        if (connection == null && _connection != null)
                        {
                            if (_connection.IsOpen())
                            {
                                _connection.Close();
                                _connection.Dispose();
                                _connection = null;
                            }
                        }
                    }
                }
            }
            return bSend;
        }

        /// <summary>
        /// Hilfsmethode für das Erzeugen von XML-Daten
        /// </summary>
        private static string CreateTileUserDataXml(string dataKey, string orgId, DateTime von, DateTime bis)
        {
            // Builds <userdata> with six children. TileMemberId is always empty. The DateTime
            // values are written by XElement in ISO 8601 round-trip form; SendToPortal passes
            // DateTime.Now for both.
            var xml = new XElement("userdata");
            xml.Add(new XElement("DataKey", dataKey));
            xml.Add(new XElement("TileOrgId", orgId));
            xml.Add(new XElement("TileMemberId", ""));
            xml.Add(new XElement("CreatedBy", "DORRINEX"));
            xml.Add(new XElement("ContentDateFrom", von));
            xml.Add(new XElement("ContentDateTo", bis));

            // XElement.ToString() returns indented XML without an XML declaration.
            return xml.ToString();
        }

        private ProfileContext GetUserProfileContext()
        {
            // A user profile for the VisualReports module with the key "MobileReports"; its
            // location is where SendToPortal writes the tile file.
            var profile = new ProfileContext(ProfileType.USER, Dorrinex.Configuration.ModuleNumber.VisualReports, "MobileReports");
            return profile;
        }

        /// <summary>
        /// Static and with no connection parameter. It always opens its own connection of one fixed
        /// type and shares the static search fields with SendToPortal.
        /// </summary>
        public static bool GetPortalStatus(uint mandantenNummer)
        {
            bool status = false;

            

            // Mandant über Mandantensuche Ermittlen, da es die anderen Komponenten auch alle so machen. Die ohne Helper müssen erst einmal geholt werden
            IObjectSearchProvider portalSearchProvider = ModelSystemServiceLocator.Instance.GetSessionlessProviderOrDefault<IObjectSearchProvider>(mandantenNummer.ToString());

            //Prüfen, ob die Mandant-Suche überhaupt verfügbar ist:
            if (!portalSearchProvider.Names.Contains("Mandant", StringComparer.InvariantCultureIgnoreCase))
            {
                _MandantSearchProviderVorhanden = false;
            }
            else
            {
                _MandantSearchProvider = portalSearchProvider.GetObjectSearch("Mandant");
                _MandantSearchProviderVorhanden = _MandantSearchProvider != null;
            }


            if (!_MandantSearchProviderVorhanden)
            {
                return status;
            }

            _MandantSearchProvider.ClearSearchFields();
            _MandantSearchProvider.SetSearchField("Nummer", mandantenNummer.ToString());
            if (_MandantSearchProvider.Search() && _MandantSearchProvider.GetSelectionCount() == 1)
            {
                string pValue = _MandantSearchProvider.GetSelectionMember<string>("Portalstatus").First();
                if (pValue != null && pValue == "erstellt")
                {
                    // OK, nun eigene Libraryverbindung holen, um zu schauen, ob das MG aktiv ist.
                    using (IBOLibrary moduleLib = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.ConnectionTypeDorrinex, string.Empty, string.Empty))
                    {
                        if (moduleLib != null)
                        {
                            // Goes on only when Lock returns a context, which the using block
                            // releases afterwards.
                            using (IContext context = moduleLib.Lock())
                            {
                                if (context != null)
                                {

                                    //Check ob das Portal-MG aktiv ist:
                                    IPortalInformation iPortalInformation = moduleLib.GetPortalInformation();
                                    var pi = iPortalInformation.ToString();

                                    if (iPortalInformation.IsPortalActivated())
                                    {
                                        status = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // false in every case except a found mandant with status "erstellt" and an activated
            // portal.
            return status;
        }
    }
}
