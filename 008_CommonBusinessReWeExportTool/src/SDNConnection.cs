/*
 * Talks to a REST server over HttpWebRequest to get an OAuth token, open a session, list
 * organizations, load an organization's project domains and upload a file into one. URLs come from
 * SDNHelper.Impl, and the state shared across calls lives in LoginInfo and the three organization
 * lists. The calls depend on order. Connect stores AccessToken, which every later request sends as
 * a bearer token, and CreateSession stores SessionId, which the organization, domain and upload
 * URLs embed. GetResponse throws WebException on an error status, so a failed request stops its
 * method before the reply is read.
 */
using Dorrinex.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace Common.Business.ReWe.ExportTool
{
	internal class SDNConnection
	{
		#region Ctor

		public SDNConnection()
		{
			LoginInfo = new SDNLoginInfo();
			Kanzleien = new List<SDNOrganization>();
			Mandanten = new List<SDNOrganization>();
			Sonstige = new List<SDNOrganization>();
		}
		#endregion Ctor

		#region Properties

		/// <summary>
		/// Filled by Connect and CreateSession, and the instance itself is only assigned in the
		/// constructor.
		/// </summary>
		public SDNLoginInfo LoginInfo { get; private set; }
		public List<SDNOrganization> Kanzleien { get; private set; }
		public List<SDNOrganization> Mandanten { get; private set; }
		public List<SDNOrganization> Sonstige { get; set; }
		#endregion Properties

		#region public Methods
		/// <summary>
		/// The parameters of the token URL built from the settings, the password among them, are
		/// posted as the form body, not in the URL. GetResponse throws on an error status, so
		/// LoginInfo changes only after a successful reply.
		/// </summary>
		public void Connect()
		{
			// Splits at the first '?' only. The part before it is the endpoint, and the query
			// after it becomes the form body. With no '?', the body is empty.
			string[] tokenUrl = SDNHelper.Impl.GetTokenUrl().Split(new[] { '?' }, 2);
			HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new Uri(tokenUrl[0]));
			webRequest.Accept = "application/json, text/javascript, */*; q=0.01";
			webRequest.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
			webRequest.Method = "POST";
			byte[] form = Encoding.UTF8.GetBytes(tokenUrl.Length > 1 ? tokenUrl[1] : "");
			// ContentLength has to be set before GetRequestStream opens the body.
			webRequest.ContentLength = form.Length;
			Stream requestStream = webRequest.GetRequestStream();
			requestStream.Write(form, 0, form.Length);
			requestStream.Close();
			HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
			Stream responseStream = response.GetResponseStream();
			if (responseStream != null)
			{
				StreamReader readStream = new StreamReader(responseStream, Encoding.Default);
				String Data = readStream.ReadToEnd();
				// Template for DeserializeAnonymousType, in which all three fields arrive as
				// strings.
				var resultSc = new { access_token = "", refresh_token = "", expires_in = "" };
				var data = JsonConvert.DeserializeAnonymousType(Data, resultSc);
				if (data != null)
				{
					LoginInfo.AccessToken = data.access_token;
					// expires_in is seconds as text, so "3600" becomes a TimeSpan of 01:00:00.
					LoginInfo.ExpiresIn = TimeSpan.FromSeconds(Convert.ToInt32(data.expires_in));
					LoginInfo.RefreshToken = data.refresh_token;

					Static.TraceMessage("Login successful. ExpiresIn:{0}", 
						new object[] { LoginInfo.ExpiresIn.ToString() });
				}
				readStream.Close();
				responseStream.Close();
			}
		}

		public void CreateSession()
		{
			var webRequest = (HttpWebRequest)WebRequest.Create(new Uri(SDNHelper.Impl.GetCreateSession()));
			webRequest.Accept = "application/json, text/javascript, */*; q=0.01";
			// Built the same way as AuthorizationHeader, from the token that Connect stored.
			webRequest.Headers[HttpRequestHeader.Authorization] = String.Format("Bearer {0}", LoginInfo.AccessToken);
			webRequest.Method = "GET";
			HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
			Stream responseStream = response.GetResponseStream();
			if (responseStream != null)
			{
				StreamReader readStream = new StreamReader(responseStream, Encoding.Default);
				String Data = readStream.ReadToEnd();
				var resultSc = new { ID = "", Organization = "", ApplicationId = "", UserId = "" };
				var data = JsonConvert.DeserializeAnonymousType(Data, resultSc);
				if (data != null)
				{
					// SessionId becomes the sid value of the later URLs, while TenantId is only
					// stored and traced in this class.
					LoginInfo.SessionId = data.ID;
					LoginInfo.TenantId = data.Organization;

					Static.TraceMessage("Create session successful. SessionInfo:{0} Organization/TenantId:{1}",
						new object[] { LoginInfo.SessionId, LoginInfo.TenantId });
				}
				readStream.Close();
				responseStream.Close();
			}
		}

		public void ReadOrganizations()
		{
			// Cleared first so that a repeated call replaces rather than appends. If a later
			// request throws, the lists after it stay empty.
			Kanzleien.Clear();
			Mandanten.Clear();
			Sonstige.Clear();

			// Kanzlei
			foreach (var organization in EnumOrganizations("practice"))
			{
				Kanzleien.Add(organization);
			}

			// Mandanten
			foreach (var organization in EnumOrganizations("client"))
			{
				Mandanten.Add(organization);
			}

			// Sonstige
			foreach (var organization in EnumOrganizations("root"))
			{
				Sonstige.Add(organization);
			}
		}

		public void LoadDomains(SDNOrganization organization)
		{
			// Cleared before the request, so a failed request leaves the organization with no
			// domains.
			organization.Domains.Clear();

			var webRequest = (HttpWebRequest)WebRequest.Create(new Uri(SDNHelper.Impl.GetOrganizationDomains(LoginInfo.SessionId, organization.Id)));
			webRequest.Accept = "application/json, text/javascript, */*; q=0.01";
			webRequest.ContentType = "application/json";
			webRequest.Headers[HttpRequestHeader.Authorization] = AuthorizationHeader;
			webRequest.Method = "GET";
			HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
			Stream responseStream = response.GetResponseStream();
			if (responseStream != null)
			{
				StreamReader readStream = new StreamReader(responseStream, Encoding.UTF8);
				var jsonData = readStream.ReadToEnd();
				var domainInfo = JObject.Parse(jsonData);
				// A reply without a "Projekte" array leaves Domains empty. Each entry's four
				// fields map onto one SDNDomain.
				if (domainInfo.TryGetValue("Projekte", out var values))
				{
					foreach (var value in values)
					{
						var domain = new SDNDomain();
						domain.BusinessDomainNameSpace = value["BusinessDomain"].Value<string>();
						domain.DomainObject = value["DomainObject"].Value<string>();
						domain.ID = value["id"].Value<string>();
						domain.Name = value["Name"].Value<string>();

						organization.Domains.Add(domain);
					}
				}

				readStream.Close();
				responseStream.Close();
			}
		}

		public void DoFileUpload(SDNDomain sdnDomain, string importService, string organizationId, string filename, string format)
		{
			var header = new WebHeaderCollection();
			header[HttpRequestHeader.Authorization] = AuthorizationHeader;

			// The upload URL combines the domain's namespace, object and id with the session id,
			// the target organization and the format.
			var webResponse = (HttpWebResponse)Upload.PostFile(
				new Uri(SDNHelper.Impl.GetUploadFileUrl(sdnDomain.BusinessDomainNameSpace, sdnDomain.DomainObject, importService, sdnDomain.ID, LoginInfo.SessionId, organizationId, format)),
				(NameValueCollection)null,
				filename,
				(string)null,
				"files",
				(CookieContainer)null,
				header);

			Stream responseStream = webResponse.GetResponseStream();
			if (responseStream != null)
			{
				StreamReader readStream = new StreamReader(responseStream, Encoding.Default);
				// The reply body is read to the end and discarded, and the method returns nothing.
				readStream.ReadToEnd();
				readStream.Close();
				responseStream.Close();
			}
		}

		/// <summary>
		/// Needs ReadOrganizations first. The match is an exact string comparison, so 42 finds "42"
		/// but not "0042". A miss returns null.
		/// </summary>
		public SDNOrganization FindMandantOrganization(int mandantenNr)
		{
			// Searches only Mandanten, the "client" selection, so Kanzleien and Sonstige are never
			// checked.
			var organization = Mandanten.Find(item => item.Number == mandantenNr.ToString());

			if (null != organization)
			{
				return organization;
			}
			else
			{
				return null;
			}
		}

		#endregion public Methods

		#region private Methods
		private List<SDNOrganization> EnumOrganizations(string selection)
		{
			var organizationsToReturn = new List<SDNOrganization>();

			var webRequest = (HttpWebRequest)WebRequest.Create(new Uri(SDNHelper.Impl.GetEnumOrganizationsUrl(LoginInfo.SessionId, selection)));
			webRequest.Accept = "application/json, text/javascript, */*; q=0.01";
			webRequest.ContentType = "application/json";
			webRequest.Headers[HttpRequestHeader.Authorization] = AuthorizationHeader;
			webRequest.Method = "POST";

			// Sent as the JSON body {canAdd:false, maxRows:0}, while the selection itself travels
			// in the URL.
			var postData = new { canAdd = false, maxRows = 0 };
			WritePostData(webRequest, postData);

			HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
			Stream responseStream = response.GetResponseStream();
			if (responseStream != null)
			{
				StreamReader readStream = new StreamReader(responseStream, Encoding.UTF8);
				var jsonData = readStream.ReadToEnd();
				var Organizations = JObject.Parse(jsonData);
				// Organizations come from the "Data" array, and without it the result is an empty
				// list.
				if (Organizations.TryGetValue("Data", out var values))
				{
					foreach (var value in values)
					{
						var organization = new SDNOrganization();
						organization.Id = value["id"].Value<string>();
						organization.IsFirma = value["Firma"].Value<bool>();
						organization.IsKanzlei = value["Kanzlei"].Value<bool>();
						organization.Name = value["Name"].Value<string>();
						// Kept as a string, which FindMandantOrganization compares against the
						// formatted number.
						organization.Number = value["Nummer"].Value<string>();

						organizationsToReturn.Add(organization);
					}
				}

				readStream.Close();
				responseStream.Close();
			}

			return organizationsToReturn;
		}

		private string AuthorizationHeader
		{
			// Built on each read, so it always carries the current AccessToken. Before Connect it
			// is "Bearer " with nothing after it.
			get { return String.Format("Bearer {0}", LoginInfo.AccessToken); }
		}

		private void WritePostData<T>(HttpWebRequest request, T data)
		{
			// Indented formatting only adds whitespace, and the JSON values are unchanged.
			string postData = JsonConvert.SerializeObject(data, Formatting.Indented);
			byte[] bytes = Encoding.UTF8.GetBytes(postData);

			// Must come before GetRequestStream, because HttpWebRequest rejects a length change
			// once the body stream is open.
			request.ContentLength = bytes.Length;
			Stream requestStream = request.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
		}
		#endregion private Methods
	}
}
