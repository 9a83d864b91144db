using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

/// <summary>
/// Posts one file as multipart/form-data, together with form values, cookies and request headers.
/// </summary>
public static class Upload
{
	/// <summary>
	/// The file goes into the field <paramref name="fileFieldName"/> under its own name; a null content type sends
	/// application/octet-stream. Throws WebException on an error status, like GetResponse.
	/// </summary>
	public static WebResponse PostFile(Uri requestUri, NameValueCollection postData, string fileName, string fileContentType,
		string fileFieldName, CookieContainer cookies, NameValueCollection headers)
	{
		string boundary = "----------" + Guid.NewGuid().ToString("N");
		var request = (HttpWebRequest)WebRequest.Create(requestUri);
		request.Method = "POST";
		request.ContentType = "multipart/form-data; boundary=" + boundary;
		request.CookieContainer = cookies;
		if (headers != null)
		{
			foreach (string key in headers.AllKeys)
			{
				request.Headers[key] = headers[key];
			}
		}

		var body = new MemoryStream();
		var text = new StringBuilder();
		if (postData != null)
		{
			foreach (string key in postData.AllKeys)
			{
				text.AppendFormat("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", boundary, key, postData[key]);
			}
		}
		text.AppendFormat("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n",
			boundary, fileFieldName, Path.GetFileName(fileName), fileContentType ?? "application/octet-stream");
		Write(body, text.ToString());
		byte[] content = File.ReadAllBytes(fileName);
		body.Write(content, 0, content.Length);
		Write(body, "\r\n--" + boundary + "--\r\n");

		request.ContentLength = body.Length;
		using (Stream requestStream = request.GetRequestStream())
		{
			body.WriteTo(requestStream);
		}
		return request.GetResponse();
	}

	private static void Write(Stream stream, string text)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		stream.Write(bytes, 0, bytes.Length);
	}
}
