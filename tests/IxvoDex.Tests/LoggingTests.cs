/*
 * Checks that messages logged through the add-in's logger reach both the test site's log collector
 * and the log4net memory appender, and that user settings survive a first-start save and are reset
 * when they hold a value the test treats as the older encryption. Every test here works on the
 * shared static Properties.Settings.Default. Tests that change stored settings call Site.SignIn at
 * the end to put the usual sign-in back for later tests.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IxvoDex.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void LogsReachLog4netAndTheCollector()
        {
            using (var word = new Word())
            {
                // The random id tags each message, so the filter below picks only this test's
                // entries out of a collector that other tests also write to.
                string id = Guid.NewGuid().ToString("N");
                ThisAddIn.Logger.Info("info " + id);
                ThisAddIn.Logger.Warn("warn " + id);
                ThisAddIn.Logger.Error("error " + id, new InvalidOperationException("boom"));
                ThisAddIn.Logger.Fatal("fatal " + id);
                ThisAddIn.Logger.Debug("debug " + id);

                // The collector holds raw JSON strings. Each one is parsed and kept only if its
                // message carries this test's id.
                var sent = Site.Server.Logs.Select(JObject.Parse).Where(l => ((string)l["message"]).Contains(id)).ToList();
                // Five calls give four entries in this order: Warn is sent as WARNING, Fatal as
                // ERROR, and Debug is not sent to the collector.
                Assert.Equal(new[] { "INFO", "WARNING", "ERROR", "ERROR" }, sent.Select(l => (string)l["severity"]));
                // Index 2 is the Error call, whose exception message follows the text after " - ".
                Assert.Equal("error " + id + " - boom", (string)sent[2]["message"]);
                Assert.Null(sent[0]["method"]);

                // An afternoon entry shows its hour on a 24-hour clock.
                var memory = (MemoryAppender)((Hierarchy)LogManager.GetRepository()).Root.GetAppender("MemoryAppender");
                // Appends straight to the memory appender, bypassing the logger. The timestamp is
                // built in local time and converted to UTC, so the check on the last line holds
                // only if the layout prints it back in local, 24-hour form.
                memory.DoAppend(new LoggingEvent(new LoggingEventData
                {
                    Level = log4net.Core.Level.Info,
                    Message = "afternoon " + id,
                    TimeStampUtc = new DateTime(2026, 12, 14, 15, 4, 5, DateTimeKind.Local).ToUniversalTime(),
                }));

                // The memory log also holds the Debug line that the collector never got. Levels
                // are padded to five characters, as in "[INFO ] ".
                string log = ThisAddIn.Logger.TryGetMemoryLog();
                Assert.Contains("[INFO ] ", log);
                Assert.Contains("info " + id, log);
                Assert.Contains("[ERROR] ", log);
                Assert.Contains("System.InvalidOperationException: boom", log);
                Assert.Contains("debug " + id, log);
                Assert.Contains("2026-12-14 15:04:05.000 - afternoon " + id, log);
            }
        }

        [Fact]
        public void SettingsWithTheOldEncryptionAreResetOnTheNextAction()
        {
            using (var word = new Word("text\r"))
            {
                // Stores a Base64 string in place of an encrypted URL. The asserts require the
                // next ribbon action to reset both the URL and the password so that each decrypts
                // to an empty string.
                Properties.Settings.Default.XPLANURL = Convert.ToBase64String(new byte[32]);
                word.Click("unhighlight");
                Assert.Equal("", StringCipher.Decrypt(Properties.Settings.Default.XPLANURL));
                Assert.Equal("", StringCipher.Decrypt(Properties.Settings.Default.Password));
            }
            // Puts back the usual sign-in that the reset wiped.
            Site.SignIn("adviser", "secret");
        }
    
        [Fact]
        public void SavingOnAFirstStartKeepsTheSettingsThatWereOnlyRead()
        {
            // Mono keeps the settings in <local data>/<company>/<assembly>_<evidence>/user.config.
            var data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Looks two folder levels below local application data and deletes user.config in each
            // folder named after the test assembly, so the next Reload falls back to the defaults.
            foreach (var folder in Directory.GetDirectories(data).SelectMany(Directory.GetDirectories).Where(d => Path.GetFileName(d).StartsWith("IxvoDex.Tests")))
            {
                File.Delete(Path.Combine(folder, "user.config"));
            }
            Properties.Settings.Default.Reload();
            Assert.Equal("Yellow;Blue;Red;Green", Properties.Settings.Default.Colours);

            // Only XPLANURL is assigned. Colours is only read, and after Save and Reload it must
            // still hold the default list rather than being dropped.
            Properties.Settings.Default.XPLANURL = StringCipher.Encrypt(Site.Url);
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
            Assert.Equal("Yellow;Blue;Red;Green", Properties.Settings.Default.Colours);
            Site.SignIn("adviser", "secret");
        }
    }
}
