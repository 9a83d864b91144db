using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Dorrinex.OneClick.Connector.Services;
using Newtonsoft.Json.Linq;

namespace Dorrinex.Business.Global.SDNApi
{
    /// <summary>
    /// Signs on to an SDN and hands out a caller that carries the access token.
    /// </summary>
    public static class SDNApiBo
    {
        /// <summary>
        /// Signs on with tenant (client number), user and password at the SDN's OAuth token service
        /// (<c>{url}/oauth/token</c>). Null when the SDN refuses or cannot be reached.
        /// </summary>
        public static SDNApiCaller Authorize(string url, string tenant, string user, string password)
        {
            var baseUri = new Uri(url.TrimEnd('/') + "/");
            try
            {
                using (var httpClient = new HttpClient())
                {
                    // The login goes in the form body, so no password stands in the URL.
                    var login = new FormUrlEncodedContent(new Dictionary<string, string> { { "clientnumber", tenant }, { "username", user }, { "password", password } });
                    var response = httpClient.PostAsync(new Uri(baseUri, "oauth/token"), login).Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        return null;
                    }

                    var token = (string)JObject.Parse(response.Content.ReadAsStringAsync().Result)["access_token"];
                    return string.IsNullOrEmpty(token) ? null : new SDNApiCaller(baseUri, token);
                }
            }
            catch (AggregateException)
            {
                return null;
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the token that the OneClick connector holds for the network member of the firm.
        /// Null when the store has none.
        /// </summary>
        public static SDNApiCaller AuthorizeByNetworkMemberId(Guid portalId, Guid kanzleiId, Guid networkMemberId, ITokenStore tokenStore)
        {
            var token = tokenStore.GetAccessToken(portalId, networkMemberId);
            var portalUri = tokenStore.GetPortalUri(portalId);
            return string.IsNullOrEmpty(token) || portalUri == null ? null : new SDNApiCaller(portalUri, token);
        }
    }

    /// <summary>
    /// An authorized access to an SDN.
    /// </summary>
    public class SDNApiCaller
    {
        private readonly Uri _baseAddress;
        private readonly string _accessToken;

        public SDNApiCaller(Uri baseAddress, string accessToken)
        {
            _baseAddress = baseAddress;
            _accessToken = accessToken;
        }

        /// <summary>The access token the caller sends.</summary>
        public string AccessToken => _accessToken;

        /// <summary>
        /// A new client on the SDN's address with the bearer token set; the caller disposes it.
        /// </summary>
        public HttpClient CreateHTTPClient()
        {
            var httpClient = new HttpClient { BaseAddress = _baseAddress };
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);
            return httpClient;
        }
    }
}
