/*
 * Decides whether the running add-in is supported and whether an upgrade should be offered. It
 * compares its own assembly version with the min and recommended versions from an updates JSON.
 * The JSON entry is chosen by the major.minor version that the site reports at
 * "/resourceful/site", with "0.0" as the fallback entry. Subclasses supply the project name,
 * download subfolder and upgrade registry check; the base versions of these throw
 * NotImplementedException.
 */
using System;
using Newtonsoft.Json;
using System.Net;

namespace ZenroRioVersionCheck
{
    class BaseVersionChecker
    {
        const string FALLBACK_SITEVERSION = "0.0";
        private WebClient _webclient;
        private string _zenrorio_url;

        public BaseVersionChecker(WebClient webclient, string zenrorio_url)
        {
            _webclient = webclient;
            _zenrorio_url = zenrorio_url;
        }

        protected virtual string GetProjectName()
        {
            throw new NotImplementedException();
        }

        protected string ProjectName
        {
            get { return GetProjectName(); }
        }

        protected virtual string GetDownloadSubfolder()
        {
            throw new NotImplementedException();
        }

        protected string DownloadSubfolder
        {
            get { return GetDownloadSubfolder(); }
        }

        protected virtual string GetUpgradeRegistryCheck()
        {
            throw new NotImplementedException();
        }

        public ZenrorioSiteInfo GetSiteInfo()
        {
            // An empty URL, or any failure while downloading or parsing, yields the default info
            // with version 0.0.0.
            if(_zenrorio_url.Equals(String.Empty))
            {
                return new ZenrorioSiteInfo();
            }
            
            Uri target = new Uri(_zenrorio_url + "/resourceful/site");
            
            try
            {
                return new ZenrorioSiteInfo(_webclient.DownloadString(target));
            }
            catch (Exception)
            {
                return new ZenrorioSiteInfo();
            };
        }

        public void CheckVersion(out bool supported, out bool upgradable)
        {
            VersionInfo info = GetVersionInfo();

           
            // Reads the version of the assembly that defines BaseVersionChecker, not that of a
            // subclass in another assembly.
            System.Version current_version = typeof(BaseVersionChecker).Assembly.GetName().Version;
            supported = current_version.CompareTo(info.Min) >= 0;

            object upgradeRegistryCheck = GetUpgradeRegistryCheck();

            // Any non-null registry result turns upgrades off; with null, an upgrade is offered
            // only when the recommended version is strictly newer than the current one.
            if (upgradeRegistryCheck == null)
                upgradable = info.Recommended.CompareTo(current_version) > 0;
            else
                upgradable = false; //We don't allow upgrade, admin installed
        }

        public VersionInfo GetVersionInfo()
        {

            ZenrorioSiteInfo siteInfo = GetSiteInfo();

            using WebClient client = new WebClient();
            IWebProxy webProxy = WebRequest.DefaultWebProxy;
            if (webProxy != null)
            {
                webProxy.Credentials = CredentialCache.DefaultCredentials;
                client.Proxy = webProxy;
            }

            Uri URLtarget = new Uri(GetUpdatesUrl());

            dynamic versionInfo = JsonConvert.DeserializeObject(client.DownloadString(URLtarget));

            // For example, site version 4.2.7 selects the key "4.2"; the default 0.0.0 selects
            // "0.0" directly.
            string key = String.Format("{0}.{1}", siteInfo.SiteVersion.Major, siteInfo.SiteVersion.Minor);

            dynamic siteVersionInfo = versionInfo[key];

            if (siteVersionInfo == null)
                siteVersionInfo = versionInfo[FALLBACK_SITEVERSION];

            // The chosen entry must hold "min" and "recommended" strings that Version.Parse
            // accepts.
            string min = siteVersionInfo["min"].ToString();
            string recommended = siteVersionInfo["recommended"].ToString();

            return new VersionInfo(min, recommended);
        }

        private string GetEnvironmentFromRegistry()
        {
            using Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Zalnoro\XWordPlugin");
            if (registryKey == null)
            {
                return "";
            }

            try
            {
                // A missing value makes GetValue return null, and the exception from ToString is
                // caught, so a missing key and a missing value both give an empty string.
                return registryKey.GetValue("Environment").ToString();
            }
            catch
            {
                return "";
            }
        }

        //Default fallback is Prod ZA
        private string GetUpdatesUrl()
        {
            // An admin's "UpdatesUrl" registry value points the check at another updates server.
            string registryUrl = IxvoDex.Util.GetRegistryValue("UpdatesUrl");
            if (registryUrl != null)
                return registryUrl;

            // An empty or unrecognised environment uses the default branch.
            switch (GetEnvironmentFromRegistry())
            {
                case "uat_za":
                    return "https://updates-uat-za.example/xwordplugin.json";
                case "production_za":
                    return "https://updates-production-za.example/xwordplugin.json";
                case "production_ca":
                    return "https://updates-production-ca.example/xwordplugin.json";
                case "production_uk":
                    return "https://updates-production-uk.example/xwordplugin.json";
                case "production_au":
                    return "https://updates-production-au.example/xwordplugin.json";
                default:
                    return "https://updates-production-za.example/xwordplugin.json";
            }
        }
    }
}
