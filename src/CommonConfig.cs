namespace BingDesktopChanger
{
    /// <summary>
    /// The site's addresses, application settings read from the program's .exe.config.
    /// </summary>
    internal sealed partial class CommonConfig : global::System.Configuration.ApplicationSettingsBase
    {
        private static CommonConfig defaultInstance = ((CommonConfig)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new CommonConfig())));

        public static CommonConfig Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The month's archive page: {0} is the month as "00", {1} the year.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/archive/{0}-{1}.html")]
        public string RootBaseUrl
        {
            get { return ((string)(this["RootBaseUrl"])); }
        }

        /// <summary>
        /// The address that a bare image name is appended to.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/images/")]
        public string ImageBaseUrl
        {
            get { return ((string)(this["ImageBaseUrl"])); }
        }

        /// <summary>
        /// The feed of today's images.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/feed")]
        public string FeedUrl
        {
            get { return ((string)(this["FeedUrl"])); }
        }
    }
}
