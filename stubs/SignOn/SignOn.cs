// Stand-in for the suite's portal sign-on (Dorrinex.Business.Global.PortalApi.SignOn, AccountPrincipalHelper): the
// sign-in service is not rebuilt. The host signs on with what it has (authority, client id, the firm's organisation,
// an access token of the SDN portal and the portal's address) and the pieces hand that back.
using System;
using Dorrinex.Business.Global.PortalApi.Model;

namespace Dorrinex.Business.Global.PortalApi
{
    public static class SignOn
    {
        private static string _authority, _clientId, _organizationId, _accessToken, _sdnEnvironmentUrl;

        /// <summary>The host's sign-on: what the later calls hand back.</summary>
        public static void SignIn(string authority, string clientId, string organizationId, string accessToken, string sdnEnvironmentUrl)
        {
            _authority = authority;
            _clientId = clientId;
            _organizationId = organizationId;
            _accessToken = accessToken;
            _sdnEnvironmentUrl = sdnEnvironmentUrl;
        }

        public static void GetOrganizationInfos(out string authority, out string clientId, out string organizationId)
        {
            authority = _authority;
            clientId = _clientId;
            organizationId = _organizationId;
        }

        /// <summary>The access token of the signed-on account, null before the sign-on.</summary>
        public static string GetAccessToken()
        {
            return _accessToken;
        }

        /// <summary>The principal of the signed-on organisation; null for any other.</summary>
        internal static PortalAPIAccountPrincipal GetAccountPrincipal(Guid organizationId)
        {
            Guid signedOn;
            if (!Guid.TryParse(_organizationId, out signedOn) || signedOn != organizationId)
                return null;
            return new PortalAPIAccountPrincipal { OrganizationId = organizationId, SdnEnvironmentUrl = _sdnEnvironmentUrl };
        }
    }
}

namespace Dorrinex.Business.Global.PortalApi.Model
{
    /// <summary>The portal account of an organisation: where its SDN environment is.</summary>
    public class PortalAPIAccountPrincipal
    {
        public Guid OrganizationId { get; set; }

        public string SdnEnvironmentUrl { get; set; }
    }
}

namespace Dorrinex.Business.Global.PortalApiHelper
{
    using Dorrinex.Business.Global.PortalApi;
    using Dorrinex.Business.Global.PortalApi.Model;

    public class AccountPrincipalHelper
    {
        public Guid OrganizationId { get; set; }

        public PortalAPIAccountPrincipal GetAccountPrincipal()
        {
            return SignOn.GetAccountPrincipal(OrganizationId);
        }
    }
}
