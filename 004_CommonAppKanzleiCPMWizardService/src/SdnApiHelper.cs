/*
 * Sends bearer-authenticated GET requests to a REST API and turns the results into strings for a
 * WinForms application. Two synchronous entry points wrap private async methods and block until
 * the request finishes. One returns only the body; the other returns a success flag, the status
 * code and the body. Both log the call and need a non-empty token. On HttpRequestException they
 * show a message box and fall back to an empty result. The remaining helpers format a JSON error
 * body, detect empty JSON and resolve an environment URL from the signed-in organization.
 */
using Dorrinex.Business.Global.PortalApi;
using Dorrinex.Business.Global.PortalApi.Model;
using Dorrinex.Business.Global.PortalApiHelper;
using IdentityModel.Client;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
    static class SdnApiHelper
    {
        internal static string GetSdnResponse(string baseUri, string apiUri, string accessToken)
        {
            // Running the async method on a thread-pool thread keeps its continuations off the
            // caller's synchronization context, such as the UI thread, while Result blocks.
            // Exceptions other than HttpRequestException reach the caller wrapped in an
            // AggregateException.
            return Task.Run(async () =>
            {
                return await GetSdnJsonResponseAsync(baseUri, apiUri, accessToken);
            }).Result;
        }
        private static async Task<string> GetSdnJsonResponseAsync(string baseUri, string apiUri, string accessToken)
        {
            // With no token, no request is made and the empty string is returned. Callers cannot
            // tell this apart from a failed call or an empty body.
            if (string.IsNullOrEmpty(accessToken))
            {
                Functions.Log("Es wurde kein Access-Token übergeben.");
                return "";
            }
            Functions.Log("baseUri=" + baseUri + ", apiUri=" + apiUri);
            try
            {
                // The whole request runs inside the using scope of a PortalSecurityProtocol
                // instance, which is disposed once the body is read or an exception leaves the
                // block.
                using (new PortalSecurityProtocol())
                {
                    using (var httpClient = new HttpClient())
                    {
                        httpClient.BaseAddress = new Uri(baseUri);
                        httpClient.DefaultRequestHeaders.Accept.Clear();
                        httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        httpClient.SetBearerToken(accessToken);
                        // GetStringAsync throws HttpRequestException for non-success status codes,
                        // so error responses land in the catch and their body is not kept. apiUri
                        // is resolved relative to BaseAddress.
                        return await httpClient.GetStringAsync(apiUri);
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                string msg = "Problem beim Aufruf der API-Funktion (" + apiUri + ").\r\n\r\nFehlermeldung (HttpRequestException):\r\n" + ex.Message;
                if (ex.InnerException != null)
                {
                    msg += "\r\n" + ex.InnerException.Message;
                }

                // The dialog is modal, so the synchronous caller stays blocked until it is closed.
                // Only the log receives the full exception text with its stack trace.
                MessageBox.Show(msg, "Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Functions.Log(string.Format("Problem beim Aufruf der API-Funktion ({0}).\r\n\r\n{1}", apiUri, ex));
            }
            return "";
        }
        internal static bool GetSdnResponseAndStatusCode(string baseUri, string apiUri, string accessToken, out HttpStatusCode statusCode, out string responseString)
        {
            var responseTuple = Task.Run(async () =>
            {
                return await GetSdnJsonResponseAndStatusCodeAsync(baseUri, apiUri, accessToken);
            }).Result;

            // Item1 is the success flag, Item2 the status code and Item3 the body.
            statusCode = responseTuple.Item2;
            responseString = responseTuple.Item3;

            return responseTuple.Item1;
        }
        private static async Task<Tuple<bool, HttpStatusCode, string>> GetSdnJsonResponseAndStatusCodeAsync(string baseUri, string apiUri, string accessToken)
        {
            // The default of false, Unused and an empty body is returned for a missing token or an
            // HttpRequestException. The Unused code marks these cases as having no server
            // response.
            Tuple<bool, HttpStatusCode, string> res = new Tuple<bool, HttpStatusCode, string>(false, HttpStatusCode.Unused, string.Empty);

            if (string.IsNullOrEmpty(accessToken))
            {
                Functions.Log("Es wurde kein Access-Token übergeben.");
                return res;
            }

            Functions.Log("\r\nURL=" + baseUri + "/" + apiUri);
            try
            {
                using (new PortalSecurityProtocol())
                {
                    using (var httpClient = new HttpClient())
                    {
                        httpClient.BaseAddress = new Uri(baseUri);
                        httpClient.DefaultRequestHeaders.Accept.Clear();
                        httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        httpClient.SetBearerToken(accessToken);
                        // GetAsync does not throw on error status codes, so the server's error
                        // body is read and returned with the code. The catch only sees failures
                        // such as connection errors.
                        HttpResponseMessage response = await httpClient.GetAsync(apiUri);
                        string responseString = await response.Content.ReadAsStringAsync();
                        if (!response.IsSuccessStatusCode)
                        {
                            Functions.Log(string.Format("\r\nProblem beim Aufruf einer API.\r\nURL: {0}/{1}\r\nStatusCode={2}({3})\r\nServer-Fehlermeldung:\r\n{4}", baseUri, apiUri, response.StatusCode, (int)response.StatusCode, responseString));
                        }
                        return new Tuple<bool, HttpStatusCode, string>(response.IsSuccessStatusCode, response.StatusCode, responseString);
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                string msg = "Problem beim Aufruf der API-Funktion (" + apiUri + ").\r\n\r\nFehlermeldung (HttpRequestException):\r\n" + ex.Message;
                if (ex.InnerException != null)
                {
                    msg += "\r\n" + ex.InnerException.Message;
                }

                MessageBox.Show(msg, "Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Functions.Log(string.Format("Problem beim Aufruf der API-Funktion ({0}).\r\n\r\n{1}", apiUri, ex));
            }
            return res;
        }
        internal static string GetCpmApiErrorMsg(string baseUri, string apiUri, HttpStatusCode statusCode, string responseString)
        {
            if (!baseUri.EndsWith("/"))
            {
                baseUri += "/";
            }
            string fehlerMsg = string.Format("URL: {0}{1}\r\n\r\nStatus-Code: {2} ({3})\r\n\r\n", baseUri, apiUri, statusCode, (int)statusCode);

            try
            {
                // Expects {"error":{"message":...,"details":[{"message":...}]}}. Invalid JSON or
                // an unexpected shape throws here or below, and the catch appends the raw body
                // instead.
                dynamic deJsonObj = JsonConvert.DeserializeObject(responseString);
                if (deJsonObj.error == null)
                {
                    return fehlerMsg += responseString;
                }
                string message = deJsonObj.error.message;
                dynamic details = deJsonObj.error.details;
                if (details == null)
                {
                    return fehlerMsg += message;
                }
                // Only the first detail's message is used. An empty details array throws here,
                // which falls back to the raw body.
                string detailsMessage = details[0].message;

                return fehlerMsg += "Server-Fehlermeldung:\r\n" + detailsMessage;
            }
            catch
            {
                fehlerMsg += responseString;
            }

            return fehlerMsg;
        }
        // Prüft, ob der vom Server zurückget. json-Stream leer ist
        internal static bool ResponseStreamIsEmpty(string jsonResponse)
        {
            // jsonResponse must not be null, because Trim runs before the null check.
            // Whitespace-only input counts as empty. Only an exact "{}" or "[]" matches, so "{ }"
            // does not.
            jsonResponse = jsonResponse.Trim();
            return (string.IsNullOrEmpty(jsonResponse) || jsonResponse == "{}" || jsonResponse == "[]");
        }
        /// <summary>
        /// Gibt den Domänen-/Betrieb-URL zurück
        /// </summary>
        internal static string GetDomainNameSdn()
        {
            string authority, clientId, orgIdString;
            // Only the organization id is used; authority and clientId are ignored.
            SignOn.GetOrganizationInfos(out authority, out clientId, out orgIdString);

            if (string.IsNullOrEmpty(orgIdString))
            {
                return "";
            }
            // A non-empty but malformed id makes Guid.Parse throw a FormatException, which is not
            // caught here.
            Guid organizationId = Guid.Parse(orgIdString);

            var accountPrincipalHelper = new AccountPrincipalHelper
            {
                OrganizationId = organizationId
            };

            PortalAPIAccountPrincipal principal = accountPrincipalHelper.GetAccountPrincipal();
            // A missing principal gives the same empty result as a missing organization id.
            if (principal is null)
            {
                return string.Empty;
            }
            return principal.SdnEnvironmentUrl;
        }
    }
}
