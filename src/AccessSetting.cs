namespace RemoteplayUI
{
    /// <summary>
    /// The user's theme and display-scaling settings that ThemeController applies, read from the
    /// same registry values as ThemeController.Initialize.
    /// </summary>
    internal class AccessSetting
    {
        public ThemeMode DarkThemeSelected { get; private set; } = ThemeMode.None;

        /// <summary>
        /// Display scaling as a factor, for example 1.25 for 125 %.
        /// </summary>
        public double ZoomValue { get; private set; }

        public AccessSetting()
        {
            ReadSettingFromUser();
        }

        /// <summary>
        /// Reads both settings again and returns true when either differs from the last read.
        /// </summary>
        public bool ReadSettingFromUser()
        {
            ThemeMode theme = ThemeController.GetWindowsTheme();
            double zoom = ThemeController.GetWindowsUserZoomFactor();
            bool isChanged = theme != DarkThemeSelected || zoom != ZoomValue;
            DarkThemeSelected = theme;
            ZoomValue = zoom;
            return isChanged;
        }
    }
}
