/*
 * Turns a failed HTTP response into an exception that carries the server's status description for
 * callers.
 */
using System;
using System.Net;

namespace IxvoDex
{
    public class ZenrorioAPIException : Exception
    {
        public string APIMessage { get; set; }
        public ZenrorioAPIException(HttpWebResponse response)
        {
            APIMessage = response.StatusDescription;
        }
    }
}
