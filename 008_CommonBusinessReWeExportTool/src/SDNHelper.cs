/*
 * Turns the URL templates from the application settings into request URLs by replacing $(NAME)
 * placeholders. Impl creates one instance on first use and copies every setting into its public
 * properties. Later changes to those properties affect every URL built afterwards. SDNConnection
 * passes in the session and organization values it has gathered.
 */
using Dorrinex.Configuration;

namespace Common.Business.ReWe.ExportTool
{
	public sealed class SDNHelper
	{
		private static SDNHelper _instance = null;
		public static SDNHelper Impl
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				if (null == _instance)
				{
					// Settings are read only here, once, so changes to them after the first access
					// are not seen.
					_instance = new SDNHelper
					{
						TokenService = Properties.Settings.Default.TokenService,
						CreateSession = Properties.Settings.Default.CreateSession,
						UploadFile = Properties.Settings.Default.UploadFile,
						GetNavigation = Properties.Settings.Default.GetNavigation,
						EnumOrganizations = Properties.Settings.Default.EnumOrganizations,
						SDNOAuth = Properties.Settings.Default.SDNOAuth,
						SDNMainPage = Properties.Settings.Default.SDNMainPage,
						SDNServer = Properties.Settings.Default.SDNServer,
						SDNUserName = Properties.Settings.Default.SDNUserName,
						SDNPasswort = Properties.Settings.Default.SDNPasswort,
						SDNClientNumber = Properties.Settings.Default.SDNClientNumber,
					};
				}
				return _instance;
			}
		}

		public string TokenService { get; set; }
		public string CreateSession { get; set; }
		public string UploadFile { get; set; }
		public string GetNavigation { get; set; }
		public string EnumOrganizations { get; set; }
		public string SDNOAuth { get; set; }
		public string SDNMainPage { get; set; }
		public string SDNServer { get; set; }
		public string SDNUserName { get; set; }
		public string SDNPasswort { get; set; }
		public string SDNClientNumber { get; set; }

		private SDNHelper()
		{
		}

		public string GetTokenUrl()
		{
			// Only these five placeholders are filled, and any other $(...) text stays as written.
			return TokenService
				.Replace("$(SDNOAUTH)", SDNOAuth)
				.Replace("$(USERNAME)", SDNUserName)
				.Replace("$(PASSWORD)", SDNPasswort)
				.Replace("$(SDNMAINPAGE)", SDNMainPage)
				.Replace("$(CLIENTNUMBER)", SDNClientNumber);
		}

		public string GetCreateSession()
		{
			return CreateSession
				.Replace("$(SDNSERVER)", SDNServer);
		}

		public string GetUploadFileUrl(string domainNamespace, string domainName, string importService, string domainId, string sessionId, string organizationId, string format)
		{
			// Each placeholder is replaced wherever it occurs. A null argument, such as the
			// session id before CreateSession, removes its placeholder, because string.Replace
			// treats a null new value as empty.
			return UploadFile
				.Replace("$(SDNSERVER)", SDNServer)
				.Replace("$(NAMESPACE)", domainNamespace)
				.Replace("$(DOMAIN)", domainName)
				.Replace("$(IMPORTSERVICE)", importService)
				.Replace("$(DOMAINID)", domainId)
				.Replace("$(SESSIONID)", sessionId)
				.Replace("$(ORGANIZATIONID)", organizationId)
				.Replace("$(FORMAT)", format);
		}

		public string GetOrganizationDomains(string sessionId, string organizationId)
		{
			return GetNavigation
				.Replace("$(SDNSERVER)", SDNServer)
				.Replace("$(SESSIONID)", sessionId)
				.Replace("$(ORGANIZATIONID)", organizationId)
				.Replace("$(TYPE)", "projekte");
		}

		public string GetEnumOrganizationsUrl(string sessionId, string selection)
		{
			// For example, sessionId "s1" and selection "client" turn
			// sid=$(SESSIONID)&selection=$(SELECTION) into sid=s1&selection=client.
			return EnumOrganizations
				.Replace("$(SDNSERVER)", SDNServer)
				.Replace("$(SESSIONID)", sessionId)
				.Replace("$(SELECTION)", selection);
		}
	}
}
