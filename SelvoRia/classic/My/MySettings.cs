/*
 * Gives typed access to the older client's settings through ApplicationSettingsBase. Each property
 * reads and writes the base class's indexer under its own name, and its attribute decides whether
 * it is user-scoped and writable or application-scoped and read-only. MySettingsProperty exposes
 * the single shared instance as My.Settings for Visual Basic code.
 */
namespace SelvoRia.My
{
    /// <summary>
    /// The settings that Visual Basic's My.Settings gives the older client: user-scoped strings,
    /// empty by default, kept in the user's user.config by Save(); and the portal's address, read from
    /// SelvoRia.exe.config.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated()]
    internal sealed partial class MySettings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that calls from several threads are serialised, and
        /// this one wrapped instance serves the whole process.
        /// </summary>
        private static MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Configuration.DefaultSettingValue("")]
        public string Username
        {
            get
            {
                // The first read loads the stored value, or the empty default. The cast relies on
                // the property's declared string type.
                return (string)this["Username"];
            }

            set
            {
                this["Username"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Configuration.DefaultSettingValue("")]
        public string Password
        {
            get
            {
                return (string)this["Password"];
            }

            set
            {
                this["Password"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Configuration.DefaultSettingValue("")]
        public string Server
        {
            get
            {
                return (string)this["Server"];
            }

            set
            {
                this["Server"] = value;
            }
        }

        /// <summary>
        /// Being application-scoped, this setting cannot be written at run time, so it has a getter
        /// alone.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting()]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Configuration.DefaultSettingValue("https://vpn-portal.example/vpn/")]
        public string PortalUrl
        {
            get
            {
                return (string)this["PortalUrl"];
            }
        }
    }

    /// <summary>
    /// HideModuleName lets Visual Basic code write My.Settings without naming this module.
    /// </summary>
    [Microsoft.VisualBasic.HideModuleName()]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Runtime.CompilerServices.CompilerGenerated()]
    internal static class MySettingsProperty
    {
        internal static MySettings Settings
        {
            get
            {
                return MySettings.Default;
            }
        }
    }
}
