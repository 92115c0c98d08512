/// <summary>
/// Layout and display constants shared by the forms.
/// </summary>
internal static class Constant
{
    /// <summary>
    /// The web view's zoom when the user's display scaling is unknown.
    /// </summary>
    public const double WebViewDefaultZoom = 1.0;

    /// <summary>
    /// The DPI that the forms' pixel sizes are designed for.
    /// </summary>
    public const float FormDefaultDpi = 96F;

    /// <summary>
    /// The smallest client width and height of the sign-in window at the default DPI.
    /// </summary>
    public const int FormMinimumSize = 400;

    /// <summary>
    /// The font family of the close dialog's buttons.
    /// </summary>
    public const string SourceHanSansNormal = "Source Han Sans Normal";
}

internal static class BinaryConst
{
    public const int Zero = 0;
    public const int One = 1;

    /// <summary>
    /// Capacity, in characters, of the buffer that receives the user-agent string.
    /// </summary>
    public const int UrlAgentSize = 512;
}

internal static class VisualMetrics
{
    /// <summary>
    /// The width and height of the sign-in window's client area at the default DPI.
    /// </summary>
    public const int DefaultFormSize = 600;
}

/// <summary>
/// Stored data-collection values that select the sign-in page's "ui" variant. They are apart
/// from the limited (3) and full (4) choices.
/// </summary>
internal static class ConfigController
{
    public const int DataCollectionPsnSan = 0;
    public const int DataCollectionPsn = 1;
    public const int DataCollectionPjp = 2;
    public const int DataCollectionScej = 5;
}
