using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Common.Foundation.Global.ConnectSDN
{
    /// <summary>
    /// The framework's connection to the SDN portal: a token for the configured user, a session, and the upload of a
    /// message file. The host sets the addresses and the login.
    /// </summary>
    public class SDNConnect
    {
        public static string SDNServer { get; set; } = "http://localhost:8097/sdn-local-debug/rest";
        public static string SDNOAuth { get; set; } = "http://localhost:8097/sdn-local-debug/oauth";
        public static string SDNUserName { get; set; }
        public static string SDNPasswort { get; set; }
        public static string SDNClientNumber { get; set; }

        public string AccessToken { get; private set; }
        public string SessionId { get; private set; }
        public string TenantId { get; private set; }

        /// <summary>Gets a token and opens a session; throws WebException when the portal refuses.</summary>
        public void Connect()
        {
            var token = Send("POST", $"{SDNOAuth}/token", $"clientnumber={Escape(SDNClientNumber)}&username={Escape(SDNUserName)}&password={Escape(SDNPasswort)}&grant_type=password");
            AccessToken = token.Value<string>("access_token");
            var session = Send("GET", $"{SDNServer}/DirectoryService/CreateSession");
            SessionId = session.Value<string>("ID");
            TenantId = session.Value<string>("Organization");
        }

        /// <summary>Posts the file as a multipart request, the description in the query string.</summary>
        public void UploadMessage(string fileName, MessageDescription description)
        {
            var uri = new Uri($"{SDNServer}/fileservice/message?sid={Escape(SessionId)}&receiver={Escape(description.Receiver)}" +
                $"&application={Escape(description.ApplicationId)}&command={Escape(description.CommandName)}&pathId={Escape(description.PathId)}" +
                $"&messageId={Escape(description.messageId)}&clientNo={description.ClientNo}&description={Escape(description.Description)}");
            var headers = new WebHeaderCollection();
            headers[HttpRequestHeader.Authorization] = "Bearer " + AccessToken;
            using (Upload.PostFile(uri, (NameValueCollection)null, fileName, null, "files", null, headers))
            {
            }
        }

        /// <summary>A form, such as the login, goes in the body, so no password stands in the URL.</summary>
        private JObject Send(string method, string url, string form = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Accept = "application/json";
            if (AccessToken != null)
                request.Headers[HttpRequestHeader.Authorization] = "Bearer " + AccessToken;
            if (form != null)
            {
                var body = Encoding.UTF8.GetBytes(form);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = body.Length;
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return JObject.Parse(reader.ReadToEnd());
        }

        private static string Escape(string value)
        {
            return Uri.EscapeDataString(value ?? "");
        }
    }
}
