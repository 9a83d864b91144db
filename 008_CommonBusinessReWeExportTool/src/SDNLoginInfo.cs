/*
 * Holds the token and session values that SDNConnection stores and sends with later requests.
 */
using System;

namespace Common.Business.ReWe.ExportTool
{
	internal class SDNLoginInfo
	{
		public SDNLoginInfo()
		{
		}

		public String AccessToken { get; set; }
		public String RefreshToken { get; set; }
		public TimeSpan ExpiresIn { get; set; }
		public String SessionId { get; set; }
		public String TenantId { get; set; }
	}
}
