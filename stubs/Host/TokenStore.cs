// Stand-in for the OneClick connector's token store that the desktop shell keeps as a named object: for its one
// portal it signs on at the portal's OAuth token service with the login it was given and hands out that token.
using System;
using Dorrinex.Business.Global.SDNApi;
using Dorrinex.OneClick.Connector.Services;

namespace Suite.Stubs.Host
{
    public class TokenStore : ITokenStore
    {
        private readonly Guid _portalId;
        private readonly string _portalUrl, _tenant, _user, _password;

        public TokenStore(Guid portalId, string portalUrl, string tenant, string user, string password)
        {
            _portalId = portalId;
            _portalUrl = portalUrl;
            _tenant = tenant;
            _user = user;
            _password = password;
        }

        public Uri GetPortalUri(Guid portalId)
        {
            return portalId == _portalId ? new Uri(_portalUrl.TrimEnd('/') + "/") : null;
        }

        public string GetAccessToken(Guid portalId, Guid networkMemberId)
        {
            return portalId == _portalId ? SDNApiBo.Authorize(_portalUrl, _tenant, _user, _password)?.AccessToken : null;
        }
    }
}
