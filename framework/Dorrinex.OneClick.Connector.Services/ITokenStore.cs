using System;

namespace Dorrinex.OneClick.Connector.Services
{
    /// <summary>
    /// The OneClick connector's store of portal access tokens. The host keeps it as a named object
    /// (<c>ApplicationFactory.Application.GetNamedObject</c>).
    /// </summary>
    public interface ITokenStore
    {
        /// <summary>The address of the portal's SDN.</summary>
        Uri GetPortalUri(Guid portalId);

        /// <summary>The access token the connector holds for the network member, or null.</summary>
        string GetAccessToken(Guid portalId, Guid networkMemberId);
    }
}
