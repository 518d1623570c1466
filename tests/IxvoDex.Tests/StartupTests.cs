/*
 * Checks add-in startup end to end: each test either builds a Word object with the add-in loaded
 * or calls parsing helpers directly, then asserts on the ribbon XML, the version check result and
 * the messages shown. The version test starts a second server on the next port with its own
 * updates data and points the registry at it. It changes registry values and sign-in between Word
 * objects, and its finally block restores them so later tests see the state Site set up.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Newtonsoft.Json.Linq;
using Xunit;
using ZenroRioVersionCheck;

namespace IxvoDex.Tests
{
    public class StartupTests
    {
        [Fact]
        public void WordLoadsTheAddInAndItsRibbon()
        {
            // The constructor signs in with the default account before loading the add-in, and the
            // text becomes the document's initial content.
            using (var word = new Word("Dear client\r"))
            {
                Assert.True(ThisAddIn.VersionSupported);
                Assert.Empty(word.Messages);
                // A ribbon id other than Word's document ribbon gets an empty string, so the
                // add-in adds no markup to other ribbons.
                Assert.Equal("", word.Ribbon.GetCustomUI("Microsoft.Outlook.Mail.Read"));

                var xml = XDocument.Parse(word.Ribbon.GetCustomUI("Microsoft.Word.Document"));
                // Matching on LocalName ignores the customUI namespace, so buttons are counted
                // whatever prefix the XML uses.
                var buttons = xml.Descendants().Where(e => e.Name.LocalName == "button").ToList();
                Assert.Equal(16, buttons.Count);
                foreach (var button in buttons)
                {
                    // Each button's image attribute must name an image that the ribbon's image
                    // loader can find.
                    Assert.NotNull(word.Ribbon.OnLoadImage((string)button.Attribute("image")));
                }
                Assert.Equal("Client", word.Ribbon.GetClientLabel(new RibbonControl("client")));
                // LoadData has not been called, so the entity control reports that no data is
                // loaded.
                Assert.False(word.Ribbon.XwordDataLoaded(new RibbonControl("entity")));
            }
        }

        /// <summary>
        /// The add-in (4.12.0.0) looks up the site's major.minor (4.12) in the updates file, or
        /// "0.0" when the site cannot be reached.
        /// </summary>
        [Fact]
        public void StartupChecksTheVersionAgainstTheUpdatesFile()
        {
            var data = JObject.Parse(File.ReadAllText(Site.DataFile));
            // The 4.12 entry matches the site's version, with a minimum the add-in meets and a
            // newer recommended version; the 99.0 minimum on 0.0 makes the add-in unsupported
            // whenever the site is unreachable.
            data["updates"] = JObject.Parse("{'0.0': {'min': '99.0', 'recommended': '99.0'}, '4.12': {'min': '4.12.0.0', 'recommended': '4.13'}}");
            var file = Path.GetTempFileName();
            File.WriteAllText(file, data.ToString());
            // A second server on the next port serves the modified copy, so the main site's data
            // file is left untouched.
            var updates = new ZenrorioServer.Server(Site.Port + 1, file);
            updates.Start();
            try
            {
                Site.SetRegistry("UpdatesUrl", "http://127.0.0.1:" + (Site.Port + 1) + "/updates/xwordplugin.json");
                using (var word = new Word())
                {
                    Assert.True(ThisAddIn.VersionSupported);
                    Assert.Equal(new[] { "A newer version of the add-in is available." }, word.Messages);
                }

                // With AdminInstall set, the same check runs but the upgrade notice is not shown.
                Site.SetRegistry("AdminInstall", "1");
                using (var word = new Word())
                {
                    Assert.True(ThisAddIn.VersionSupported);
                    Assert.Empty(word.Messages);
                }
                Site.SetRegistry("AdminInstall", null);

                // Nothing listens on loopback port 1, so the site lookup fails and the 0.0 entry
                // applies; signIn: false keeps Word from restoring the working URL.
                Site.SignIn("adviser", "secret", "http://127.0.0.1:1");
                using (var word = new Word(signIn: false))
                {
                    Assert.False(ThisAddIn.VersionSupported);
                    Assert.Equal(new[] { "This version of the add-in is no longer supported by the site. Please upgrade it." }, word.Messages);
                }

                // With the updates file unreachable, the add-in treats the version as unsupported
                // and shows no message.
                updates.Stop();
                using (var word = new Word())
                {
                    Assert.False(ThisAddIn.VersionSupported);
                    Assert.Empty(word.Messages);
                }
            }
            finally
            {
                updates.Stop();
                // These values match what Site's static constructor set, so the tests that follow
                // start from the normal setup.
                Site.SetRegistry("AdminInstall", null);
                Site.SetRegistry("UpdatesUrl", Site.Url + "/updates/xwordplugin.json");
                Site.SignIn("adviser", "secret");
            }
        }

        [Fact]
        public void SiteInfoParsesTheVersionAndKeepsDefaultsForWhatTheDescriptionLacks()
        {
            var info = new ZenrorioSiteInfo("{'name': 'Site', 'version': '4.12.3rc1', 'support_server': 'help.example'}");
            // The rc1 suffix is dropped, and the first three numeric parts form the version.
            Assert.Equal(new Version(4, 12, 3), info.SiteVersion);
            Assert.Equal("help.example", info.SupportServer);

            // An empty description leaves every field at its default.
            var bare = new ZenrorioSiteInfo("{}");
            Assert.Equal(new Version(0, 0, 0), bare.SiteVersion);
            Assert.Equal("support.example", bare.SupportServer);
            // A version with only two parts throws, so the parser needs a third component.
            Assert.Throws<IndexOutOfRangeException>(() => new ZenrorioSiteInfo("{'version': '4.12'}"));
        }

        [Fact]
        public void CipherAndLevelLookups()
        {
            // Encrypt and Decrypt round-trip ordinary text.
            Assert.Equal("http://site", StringCipher.Decrypt(StringCipher.Encrypt("http://site")));
            Assert.Equal("", StringCipher.Decrypt(Properties.Settings.Default.Properties["Password"].DefaultValue.ToString()));
            Assert.Equal("Old Encryption", StringCipher.Decrypt(Convert.ToBase64String(new byte[32])));

            // Assert.Same shows that GetbyOrd returns the shared Level objects rather than new
            // ones, so levels can be compared by reference.
            Assert.Same(ZENRORIO.Level.WARN, ZENRORIO.Level.GetbyOrd(4));
            Assert.Same(ZENRORIO.Level.FATAL, ZENRORIO.Level.GetbyOrd(6));
            Assert.Same(ZENRORIO.Level.ALL, ZENRORIO.Level.GetbyOrd(7));
        }
    }
}
