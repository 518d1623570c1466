using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IxvoDex
{
    /// <summary>
    /// The site's API, reached at the site URL of the settings with the user's name and password.
    /// An HTTP error status is thrown as ZenrorioAPIException with the site's message.
    /// </summary>
    public static class ZenrorioClient
    {
        /// <summary>
        /// Set by the last credentials check.
        /// </summary>
        public static bool CredentialsValid { get; set; }

        public static bool CheckCredentials()
        {
            CredentialsValid = false;
            Call(client => client.DownloadString(Url("/resourceful/session/user")));
            CredentialsValid = true;
            return true;
        }

        /// <summary>
        /// Clients whose name contains the text: client id → client name.
        /// </summary>
        public static Dictionary<string, string> SearchClients(string name)
        {
            var json = Call(client => client.DownloadString(Url("/resourceful/entity/client?search=" + Uri.EscapeDataString(name ?? string.Empty))));
            var clients = new Dictionary<string, string>();
            foreach (var client in JArray.Parse(json))
            {
                clients[client["id"].ToString()] = client["name"].ToString();
            }
            return clients;
        }

        /// <summary>
        /// The fields and reports that XwordData lists, as the site sends them.
        /// </summary>
        public static Dictionary<String, List<Object>> GetXwordData()
        {
            var json = Call(client => client.DownloadString(Url("/xword/data")));
            return JsonConvert.DeserializeObject<Dictionary<String, List<Object>>>(json);
        }

        public static List<string> GetXtoolsChildren(string name, string path)
        {
            var json = Call(client => client.DownloadString(Url("/xword/xtools?name=" + Uri.EscapeDataString(name) + "&path=" + Uri.EscapeDataString(path))));
            return JsonConvert.DeserializeObject<List<string>>(json);
        }

        /// <summary>
        /// The variable names the template asks for, or null when the site could not parse it.
        /// </summary>
        public static List<String> ParseTemplate(byte[] template)
        {
            try
            {
                var json = Call(client => Encoding.UTF8.GetString(client.UploadData(Url("/xword/template/parse"), template)));
                return JsonConvert.DeserializeObject<List<String>>(json);
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error in parsing template", ex);
                return null;
            }
        }

        /// <summary>
        /// Merges the template for the client with the variables; the result's file name and
        /// content come back through the out parameters.
        /// </summary>
        public static bool Merge(int clientId, byte[] template, Dictionary<string, string> variables, out string filename, out byte[] data)
        {
            filename = null;
            data = null;
            try
            {
                var request = JsonConvert.SerializeObject(new { client_id = clientId, template = Convert.ToBase64String(template), variables = variables });
                var result = JObject.Parse(Call(client =>
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    return client.UploadString(Url("/xword/template/merge"), "POST", request);
                }));
                filename = result["filename"].ToString();
                data = Convert.FromBase64String(result["data"].ToString());
                return true;
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error in merging template", ex);
                return false;
            }
        }

        private static string Url(string path)
        {
            return StringCipher.Decrypt(Properties.Settings.Default.XPLANURL).TrimEnd('/') + path;
        }

        private static string Call(Func<WebClient, string> request)
        {
            using (var client = new ZenrorioWebClient(StringCipher.Decrypt(Properties.Settings.Default.Username),
                                                      StringCipher.Decrypt(Properties.Settings.Default.Password)))
            {
                try
                {
                    return request(client);
                }
                catch (WebException ex) when (ex.Response is HttpWebResponse)
                {
                    throw new ZenrorioAPIException((HttpWebResponse)ex.Response);
                }
            }
        }
    }
}
