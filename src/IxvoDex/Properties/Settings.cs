// The add-in's user settings. XPLANURL, Username and Password are kept encrypted with
// StringCipher; their default is the encrypted empty string.
namespace IxvoDex.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so that access from several threads is serialized,
        /// and Default hands this one wrapper to every caller.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that was only read from its default as empty; setting each value
        /// again before saving makes it write the value that was read.
        /// </summary>
        public override void Save()
        {
            // Reading PropertyValue loads the stored or default value, and assigning it back marks
            // the entry as changed, so base.Save below writes every entry, including ones not set
            // this session.
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }
            // This must come after the loop, because saving first would skip the entries the loop
            // marks.
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AAAAAAAAAAAAAAAAAAAAAB94j+bYbDF1SWl/vwwH+kM=")]
        public string XPLANURL
        {
            get { return ((string)(this["XPLANURL"])); }
            // The setter stores the string as given, and ThisAddIn.CheckVersion decrypts this
            // value with StringCipher, so a new URL must be encrypted before it is assigned.
            set { this["XPLANURL"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AAAAAAAAAAAAAAAAAAAAAB94j+bYbDF1SWl/vwwH+kM=")]
        public string Username
        {
            get { return ((string)(this["Username"])); }
            set { this["Username"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AAAAAAAAAAAAAAAAAAAAAB94j+bYbDF1SWl/vwwH+kM=")]
        public string Password
        {
            get { return ((string)(this["Password"])); }
            // ThisAddIn's startup handler decrypts this into its static Password field, and
            // assigning here does not change that field.
            set { this["Password"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RegistryKey
        {
            get { return ((string)(this["RegistryKey"])); }
            set { this["RegistryKey"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow;Blue;Red;Green")]
        public string Colours
        {
            // The default is four colour names joined by semicolons, and the getter returns that
            // whole string rather than a list.
            get { return ((string)(this["Colours"])); }
            set { this["Colours"] = value; }
        }
    }
}
