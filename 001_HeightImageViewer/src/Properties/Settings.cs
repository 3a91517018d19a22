namespace HeightImageViewer.Properties
{
    /// <summary>
    /// The viewer's settings. The folder last browsed is a user setting, saved when the main form
    /// closes.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Every ThinRate-th pixel of an image is shown; a divisor, so at least 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ThinRate
        {
            get { return ((int)(this["ThinRate"])); }
        }

        /// <summary>
        /// Names the gray image "contrast" instead of "monochrome".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsWordContrast
        {
            get { return ((bool)(this["IsWordContrast"])); }
        }

        /// <summary>
        /// Lists *.jpg files beside *.bmp files in a browsed folder.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsJpgEnable
        {
            get { return ((bool)(this["IsJpgEnable"])); }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HeightImageFolderPath
        {
            get { return ((string)(this["HeightImageFolderPath"])); }
            set { this["HeightImageFolderPath"] = value; }
        }
    }
}
