namespace RemoteplayUI.Utils
{
    /// <summary>
    /// Names used by the designer code of StreamingToolBar. They are opaque tokens.
    /// </summary>
    internal static class Localization
    {
        public const string JASF1 = "JASF1";
        public const string HQ1EW6FVIOE15_LZF = "HQ1EW6FVIOE15_LZF";
        public const string HMU7GQPERUYZJV97 = "HMU7GQPERUYZJV97";
    }
}
