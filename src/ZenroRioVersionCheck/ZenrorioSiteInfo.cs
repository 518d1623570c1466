/*
 * Holds a site's name, version, support server and absolute URL, read from a JSON object whose
 * keys map to these properties. The parameterless constructor sets the fallback support server and
 * version 0.0.0, which parsing keeps when a key is absent.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;

namespace ZenroRioVersionCheck
{
    class ZenrorioSiteInfo
    {
        const string DEFAULT_SUPPORT_SERVER = "support.example";
        private string _info;

        public string SiteName { get; set; }
        public Version SiteVersion { get; set; }
        public string SupportServer { get; set; }
        public string AbsoluteUrl { get; set; }

        public ZenrorioSiteInfo()
        {
            SupportServer = DEFAULT_SUPPORT_SERVER;
            SiteVersion = new Version(0, 0, 0);
        }

        /// <summary>
        /// Only keys present in the JSON are set, so SupportServer and SiteVersion keep their
        /// defaults when the JSON lacks them.
        /// </summary>
        public ZenrorioSiteInfo(string info) : this()
        {
            _info = info;
            FromString(_info);
        }

        public void FromString(string data)
        {
            // A JSON null or a non-object payload fails here or at TryGetValue; inside
            // GetSiteInfo, that failure becomes the default info.
            Dictionary<string, object> values = JsonConvert.DeserializeObject<Dictionary<string, object>>(data);
            object value;

            if (values.TryGetValue("name", out value))
                SiteName = value.ToString();

            if (values.TryGetValue("support_server", out value))
                SupportServer = value.ToString();

            if (values.TryGetValue("version", out value))
                SiteVersion = ParseVersion(value.ToString());

            if (values.TryGetValue("absolute_url", out value))
                AbsoluteUrl = value.ToString();
        }

        private static string GetNumbers(string input)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char c in input.ToCharArray())
            {
                // Keeps only the leading digits; for example, "2rc1" gives "2", while "rc1" gives
                // "", which int.Parse rejects.
                if (!Char.IsDigit(c))
                    break;

                digits.Append(c);
            }
            return digits.ToString();
        }

        private Version ParseVersion(string value)
        {
            // For example, "3.14.2rc1" splits into "3", "14" and "2rc1" and yields 3.14.2; parts
            // past the third are ignored, and fewer than three parts throw
            // IndexOutOfRangeException.
            string[] parts = value.Split('.');
            int major = int.Parse(parts[0]);
            int minor = int.Parse(parts[1]);
            int build = int.Parse(GetNumbers(parts[2]));
            return new Version(major, minor, build);
        }

        public string ToString(bool wrap = true)
        {
            List<string> lines = new List<string>();
            lines.Add(String.Format("Site Name : {0}", SiteName));
            lines.Add(String.Format("Site Version : {0}", SiteVersion.ToString()));
            lines.Add(String.Format("Support Server : {0}", SupportServer));

            // Wrapped output puts each field on its own line after a comma; unwrapped output gives
            // "Site Name : X, Site Version : 1.2.3, Support Server : Y".
            string separator = ",\n";
            if (!wrap)
                separator = ", ";

            return String.Join(separator, lines);
        }

        public override string ToString()
        {
            return ToString(true);
        }
    }
}
