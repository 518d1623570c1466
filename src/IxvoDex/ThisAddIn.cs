using System;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using ZenroRioVersionCheck;
using Word = Microsoft.Office.Interop.Word;

namespace IxvoDex
{
    /// <summary>
    /// The add-in Word loads: it configures logging, loads the settings and checks the add-in's
    /// version against the site at startup, and gives Word the ribbon.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        public static ZENRORIO.Logger Logger = ZENRORIO.Logger.Get(typeof(ThisAddIn));

        /// <summary>
        /// False until the version check has found this version supported.
        /// </summary>
        public static bool VersionSupported;

        /// <summary>
        /// The user's site password, decrypted from the settings.
        /// </summary>
        public static string Password;

        public Word.Application Application;

        public Highlight Highlight;

        public ThisAddIn(Word.Application application)
        {
            this.Application = application;
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            ConfigureLogging();
            Logger.Info("Add-in starting");
            Password = StringCipher.Decrypt(Properties.Settings.Default.Password);
            Highlight = new Highlight();
            CheckVersion();
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            Logger.Info("Add-in shutting down");
        }

        /// <summary>
        /// Logs go to the console and to the "MemoryAppender" that Logger.TryGetMemoryLog reads.
        /// </summary>
        private static void ConfigureLogging()
        {
            var hierarchy = (Hierarchy)LogManager.GetRepository();
            if (hierarchy.Root.GetAppender("MemoryAppender") != null)
            {
                return;
            }

            var layout = new PatternLayout("[%-5p] %d{yyyy-MM-dd HH:mm:ss.fff} - %m%n");
            layout.ActivateOptions();
            var console = new ConsoleAppender { Layout = layout };
            console.ActivateOptions();
            var memory = new MemoryAppender { Name = "MemoryAppender" };
            memory.ActivateOptions();

            hierarchy.Root.AddAppender(console);
            hierarchy.Root.AddAppender(memory);
            hierarchy.Configured = true;
        }

        /// <summary>
        /// A failed check is logged and leaves the version unsupported.
        /// </summary>
        private static void CheckVersion()
        {
            try
            {
                var checker = new XwordVersionChecker(new ZenrorioWebClient(), StringCipher.Decrypt(Properties.Settings.Default.XPLANURL));
                bool supported, upgradable;
                checker.CheckVersion(out supported, out upgradable);
                VersionSupported = supported;

                if (!supported)
                {
                    MessageBox.Show("This version of the add-in is no longer supported by the site. Please upgrade it.");
                }
                else if (upgradable)
                {
                    MessageBox.Show("A newer version of the add-in is available.");
                }
            }
            catch (Exception ex)
            {
                VersionSupported = false;
                Logger.Error("Version check failed", ex);
            }
        }

        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new ZALNORORibbon(this);
        }
    }
}
