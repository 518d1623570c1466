using System;
using System.Net;
using System.Text;

namespace IxvoDex
{
    /// <summary>
    /// The add-in's web client for the site's API and the log collector: JSON in UTF-8, with the
    /// user's credentials when they are given.
    /// </summary>
    public class ZenrorioWebClient : WebClient
    {
        public ZenrorioWebClient(string username = null, string password = null)
        {
            Encoding = Encoding.UTF8;
            if (!string.IsNullOrEmpty(username))
            {
                var token = Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
                Headers[HttpRequestHeader.Authorization] = "Basic " + token;
            }
        }

        /// <summary>
        /// Sends one log entry. A collector that cannot be reached must not stop the add-in, so a
        /// failure is only written to the console; calls from several threads take turns.
        /// </summary>
        public new string UploadString(string address, string method, string data)
        {
            lock (this)
            {
                try
                {
                    Headers[HttpRequestHeader.ContentType] = "application/json";
                    return base.UploadString(address, method, data);
                }
                catch (WebException ex)
                {
                    Console.Error.WriteLine("Log upload failed: " + ex.Message);
                    return string.Empty;
                }
            }
        }
    }
}
