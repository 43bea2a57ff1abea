// Stand-in for the maker's shared REST client: a real HTTP transport. Each call is a POST to
// server:port + path, the request written as XML (ExecuteXML) or JSON (ExecuteJSON) and the
// answer read back; the token from Login travels in the Token header of every call.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Fentevo.Rest.Shared;
using Fentevo.Rest.Shared.Requests;
using Fentevo.Rest.Shared.Responses;
using Newtonsoft.Json;

namespace Fentevo.Rest.Shared
{
    /// <summary>The XML form of requests and answers, the same on both ends of the wire.</summary>
    public static class XmlWire
    {
        public static string Serialize(object value)
        {
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            }
            return text.ToString();
        }

        public static object Deserialize(Type type, string xml)
        {
            return new XmlSerializer(type).Deserialize(new StringReader(xml));
        }
    }
}

namespace Fentevo.Rest.Client.Shared
{
    public class FentevoRestClientShared
    {
        public const string LoginPath = "/access/login";
        public const string TokenHeader = "Token";
        private const int DefaultTimeout = 5000;

        private readonly string baseUrl;
        private readonly string username;
        private readonly string password;
        private readonly int timeout;
        private readonly int repeat;
        private string token;
        private bool connected;

        /// <summary>
        /// A server without a scheme is taken as http; a timeout of 0 means the default of 5 s, and
        /// a call is tried repeat times (at least once) before it fails.
        /// </summary>
        public FentevoRestClientShared(string server, int port, string username, string password, int timeout = 0, int repeat = 1)
        {
            if (!server.Contains("://"))
                server = "http://" + server;
            baseUrl = server.TrimEnd('/') + ":" + port;
            this.username = username;
            this.password = password;
            this.timeout = timeout > 0 ? timeout : DefaultTimeout;
            this.repeat = Math.Max(repeat, 1);
        }

        /// <summary>
        /// True when the server accepted the user name and password; throws an ApplicationException
        /// when the server can't be reached.
        /// </summary>
        public bool Login(int timeout)
        {
            token = null;
            var status = new RestResponseStatus();
            var request = new LoginRequest { Username = username, Password = password };
            var response = (LoginResponse)XmlWire.Deserialize(typeof(LoginResponse), Post(LoginPath, XmlWire.Serialize(request), "application/xml", ref status, timeout));
            token = response.Token;
            connected = response.Status == ServiceOperationStatus.OK && !string.IsNullOrEmpty(token);
            return connected;
        }

        /// <summary>False before a successful login and after a call that the server did not answer or refused as unauthorised.</summary>
        public bool IsConnected()
        {
            return connected;
        }

        public T ExecuteXML<T>(string path, object request, ref RestResponseStatus status)
        {
            return ExecuteXML<T>(path, request, ref status, timeout);
        }

        public T ExecuteXML<T>(string path, object request, ref RestResponseStatus status, int timeout)
        {
            return (T)XmlWire.Deserialize(typeof(T), Post(path, XmlWire.Serialize(request), "application/xml", ref status, timeout));
        }

        public T ExecuteJSON<T>(string path, object body)
        {
            var status = new RestResponseStatus();
            return JsonConvert.DeserializeObject<T>(Post(path, JsonConvert.SerializeObject(body), "application/json", ref status, timeout));
        }

        private string Post(string path, string body, string contentType, ref RestResponseStatus status, int timeout)
        {
            WebException failure = null;
            for (int attempt = 0; attempt < repeat; attempt++)
            {
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(baseUrl + path);
                    request.Method = "POST";
                    request.ContentType = contentType + "; charset=utf-8";
                    request.Timeout = timeout;
                    request.ReadWriteTimeout = timeout;
                    if (token != null)
                        request.Headers[TokenHeader] = token;
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    using (var stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                    using (var response = (HttpWebResponse)request.GetResponse())
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        status.StatusCode = response.StatusCode;
                        status.Message = response.StatusDescription;
                        return reader.ReadToEnd();
                    }
                }
                catch (WebException ex)
                {
                    failure = ex;
                    status.Message = ex.Message;
                    var answer = ex.Response as HttpWebResponse;
                    if (answer != null)
                    {
                        // The server answered: repeating won't help. Only a refused token breaks the session.
                        status.StatusCode = answer.StatusCode;
                        if (answer.StatusCode == HttpStatusCode.Unauthorized)
                            connected = false;
                        throw new ApplicationException("POST " + path + " failed: " + ex.Message, ex);
                    }
                }
            }
            connected = false;
            throw new ApplicationException("POST " + path + " failed: " + failure.Message, failure);
        }
    }
}
