/*
 * Turns the stored theme and zoom settings into values on a shared BindViewModel. The fixed dark
 * and light brushes are built once in the static constructor. The instance constructor creates the
 * view model and the settings accessor, then applies the theme and the text scale. changeTheme
 * copies one set of brushes and resource images into the view model. setTextScale multiplies three
 * base font sizes by the zoom factor and passes the zoom times 100 to
 * RemotePlayCtlMethods.setTextScalePtr, and onNotifySettingChangeCallback rereads the settings and
 * repeats both steps only when the reread reports a change.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RP = RemoteplayUI;

/// <summary>
/// Builds and owns the shared BindViewModel and fills it from the stored theme and zoom settings.
/// It is also the only caller that pushes the zoom to the native layer.
/// </summary>
partial class ThemeController
{
    /// <summary>
    /// This is filled lazily by getInstance. The constructor is public, so other code can still
    /// create separate instances, each with its own view model and settings object.
    /// </summary>
    static private ThemeController _instance = null;
    /// <summary>
    /// This is created in the constructor. changeTheme and setTextScale update its properties
    /// rather than replacing it, so existing bindings keep receiving changes.
    /// </summary>
    private RP.BindViewModel _bindViewModel;
    /// <summary>
    /// This is the source of DarkThemeSelected and ZoomValue. Both are read from it each time the
    /// theme or scale is applied, not cached here.
    /// </summary>
    private RP.AccessSetting _setting;

    /// <summary>
    /// Each dark/light pair feeds one BindViewModel brush property. The brushes are static and
    /// assigned by reference, so all instances share them, and changing one brush's Color would
    /// show everywhere it is bound.
    /// </summary>
    static SolidColorBrush _darkPageBackgroundColor;
    static SolidColorBrush _lightPageBackgroundColor;
    static SolidColorBrush _darkListBackgroundColor;
    static SolidColorBrush _lightListBackgroundColor;
    static SolidColorBrush _darkListItemHilightColor;
    static SolidColorBrush _lightListItemHilightColor;
    static SolidColorBrush _darkPrimaryTextColor;
    static SolidColorBrush _lightPrimaryTextColor;
    static SolidColorBrush _darkSecondaryTextColor;
    static SolidColorBrush _lightSecondaryTextColor;
    static SolidColorBrush _darkAccentTextColor;
    static SolidColorBrush _lightAccentTextColor;
    static SolidColorBrush _darkDisableTextColor;
    static SolidColorBrush _lightDisableTextColor;
    static SolidColorBrush _darkPrimaryButtonBackgroundColor;
    static SolidColorBrush _lightPrimaryButtonBackgroundColor;
    static SolidColorBrush _darkPrimaryButtonForegroundColor;
    static SolidColorBrush _lightPrimaryButtonForegroundColor;
    static SolidColorBrush _darkPrimaryButtonBackgroundDisableColor;
    static SolidColorBrush _lightPrimaryButtonBackgroundDisableColor;
    static SolidColorBrush _darkTextFieldBackgroundColor;
    static SolidColorBrush _lightTextFieldBackgroundColor;
    static SolidColorBrush _darkTextFieldStrokeColor;
    static SolidColorBrush _lightTextFieldStrokeColor;
    static SolidColorBrush _darkPlaceholderColor;
    static SolidColorBrush _lightPlaceholderColor;
    /// <summary>
    /// These are the base sizes at zoom 1.0. setTextScale multiplies each by ZoomValue before
    /// storing it in the view model.
    /// </summary>
    static double _normalFontSize = 20;
    static double _smallFontSize = 16;
    static double _largeFontSize = 48;

    /// <summary>
    /// This runs once before the class is first used, so every brush exists before any constructor
    /// calls changeTheme.
    /// </summary>
    static ThemeController()
    {
        //static initialize

        _darkPageBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 34, 37, 40));
        _lightPageBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        _darkListBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 27, 10, 28));
        _lightListBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        // Color.FromArgb takes alpha first: 30 out of 255 is about 12 percent opacity, so this
        // highlight is a faint white tint over whatever lies beneath.
        _darkListItemHilightColor = new SolidColorBrush(Color.FromArgb(30, 255, 255, 255));
        _lightListItemHilightColor = new SolidColorBrush(Color.FromArgb(30, 0, 0, 0));
        _darkPrimaryTextColor = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        _lightPrimaryTextColor = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
        _darkSecondaryTextColor = new SolidColorBrush(Color.FromArgb(255, 191, 191, 191));
        _lightSecondaryTextColor = new SolidColorBrush(Color.FromArgb(255, 180, 180, 180));
        _darkAccentTextColor = new SolidColorBrush(Color.FromArgb(255, 28, 214, 255));
        _lightAccentTextColor = new SolidColorBrush(Color.FromArgb(255, 0, 191, 217));
        _darkDisableTextColor = new SolidColorBrush(Color.FromArgb(255, 98, 139, 148));
        _lightDisableTextColor = new SolidColorBrush(Color.FromArgb(255, 253, 219, 164));
        _darkPrimaryButtonBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        _lightPrimaryButtonBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 0, 151, 181));
        _darkPrimaryButtonForegroundColor = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
        _lightPrimaryButtonForegroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        _darkPrimaryButtonBackgroundDisableColor = new SolidColorBrush(Color.FromArgb(171, 180, 180, 180));
        _lightPrimaryButtonBackgroundDisableColor = new SolidColorBrush(Color.FromArgb(102, 94, 255, 102));
        _darkTextFieldBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 27, 10, 28));
        _lightTextFieldBackgroundColor = new SolidColorBrush(Color.FromArgb(30, 0, 0, 0));
        _darkTextFieldStrokeColor = new SolidColorBrush(Color.FromArgb(255, 180, 180, 180));
        _lightTextFieldStrokeColor = new SolidColorBrush(Color.FromArgb(255, 191, 191, 191));
        _darkPlaceholderColor = new SolidColorBrush(Color.FromArgb(102, 255, 255, 255));
        _lightPlaceholderColor = new SolidColorBrush(Color.FromArgb(102, 0, 0, 0));
    }
    /// <summary>
    /// The first call creates the instance, which also builds the view model and applies the
    /// current settings. Later calls return that same instance.
    /// </summary>
    static public ThemeController getInstance()
    {
        if (_instance == null)
            _instance = new ThemeController();
        return _instance;
    }
    public ThemeController()
    {
        // Initialize runs before _bindViewModel and _setting are assigned, so both fields are
        // still null at that point.
        Initialize();
        _bindViewModel = new RP.BindViewModel();
        _setting = new RP.AccessSetting();
        // The view model must exist before changeTheme and setTextScale run, since both write into
        // it. The dark set is chosen only when the setting equals ThemeMode.Dark, and any other
        // value gives the light set.
        changeTheme(_setting.DarkThemeSelected == RP.ThemeMode.Dark);
        setTextScale();
    }

    public RP.BindViewModel getBindViewModel() { return _bindViewModel; }

    /// <summary>
    /// This is called when settings may have changed, and the return value of ReadSettingFromUser
    /// decides whether anything is reapplied. If the view model or the settings object is null, the
    /// call does nothing.
    /// </summary>
    public void onNotifySettingChangeCallback()
    {
        if (_bindViewModel != null)
        {
            bool isChanged = false;
            if (_setting != null)
            {
                isChanged = _setting.ReadSettingFromUser();
            }
            if (isChanged)
            {
                // Theme and zoom are reapplied together even if only one changed. Unchanged
                // brushes and font sizes raise no event because of the setters' equality checks,
                // but every image is rebuilt and re-announced.
                changeTheme(_setting.DarkThemeSelected == RP.ThemeMode.Dark);
                setTextScale();
            }
        }
    }
    /// <summary>
    /// Sets all thirteen brushes and twelve images from one variant. Each image is decoded afresh
    /// through imageOf on every call, so switching themes creates new ImageSource objects each
    /// time.
    /// </summary>
    void changeTheme(bool isDark)
    {
        if (isDark)
        {
            _bindViewModel.PageBackgroundColor = _darkPageBackgroundColor;
            _bindViewModel.ListBackgroundColor = _darkListBackgroundColor;
            _bindViewModel.PrimaryTextColor = _darkPrimaryTextColor;
            _bindViewModel.SecondaryTextColor = _darkSecondaryTextColor;
            _bindViewModel.DisableTextColor = _darkDisableTextColor;
            _bindViewModel.PrimaryButtonBackgroundColor = _darkPrimaryButtonBackgroundColor;
            _bindViewModel.PrimaryButtonForegroundColor = _darkPrimaryButtonForegroundColor;
            _bindViewModel.AccentTextColor = _darkAccentTextColor;
            _bindViewModel.TextFieldBackgroundColor = _darkTextFieldBackgroundColor;
            _bindViewModel.TextFieldStrokeColor = _darkTextFieldStrokeColor;
            _bindViewModel.ListItemHilightColor = _darkListItemHilightColor;
            _bindViewModel.PlaceholderColor = _darkPlaceholderColor;
            _bindViewModel.PrimaryButtonBackgroundDisableColor = _darkPrimaryButtonBackgroundDisableColor;
            _bindViewModel.TopImage = imageOf(RP.Properties.Resources.REMOTE_PLAY_DT_PSR_WD_120_103);
            _bindViewModel.SettingsIcon = imageOf(RP.Properties.Resources.APP_ICON_PLAYINFO_SETTINGS);
            _bindViewModel.ControllerIcon = imageOf(RP.Properties.Resources.APP_ICON_PLAYINFO_CONTROLLER);
            _bindViewModel.BackIcon = imageOf(RP.Properties.Resources.APP_ICON_BACK_TM);
            _bindViewModel.Ps4ButtonIcon = imageOf(RP.Properties.Resources.PS4_FUNCTION_ICON_MOVE_DT);
            _bindViewModel.Ps5ButtonIcon = imageOf(RP.Properties.Resources.PS5_FUNCTION_ICON_MOVE_DT);
            _bindViewModel.AsteriskImage = imageOf(RP.Properties.Resources.REMOTE_PLAY_ICON_PIN_DT);
            _bindViewModel.PasscodeGuideImage = imageOf(RP.Properties.Resources.REMOTE_PLAY_CAPTION_IMAGE_DT);
            _bindViewModel.ClientImage = imageOf(RP.Properties.Resources.REMOTE_PLAY_IMAGE_RIGHT_SIDE_DT);
            _bindViewModel.ConnectingDotImage = imageOf(RP.Properties.Resources.PROGRESS_CONNECTING_DOT);
            _bindViewModel.HostPS4Image = imageOf(RP.Properties.Resources.PS4_INACTIVE);
            _bindViewModel.HostPS5Image = imageOf(RP.Properties.Resources.PS5_INACTIVE);

        }
        else
        {
            _bindViewModel.PageBackgroundColor = _lightPageBackgroundColor;
            _bindViewModel.ListBackgroundColor = _lightListBackgroundColor;
            _bindViewModel.PrimaryTextColor = _lightPrimaryTextColor;
            _bindViewModel.SecondaryTextColor = _lightSecondaryTextColor;
            _bindViewModel.DisableTextColor = _lightDisableTextColor;
            _bindViewModel.PrimaryButtonBackgroundColor = _lightPrimaryButtonBackgroundColor;
            _bindViewModel.PrimaryButtonForegroundColor = _lightPrimaryButtonForegroundColor;
            _bindViewModel.AccentTextColor = _lightAccentTextColor;
            _bindViewModel.TextFieldBackgroundColor = _lightTextFieldBackgroundColor;
            _bindViewModel.TextFieldStrokeColor = _lightTextFieldStrokeColor;
            _bindViewModel.ListItemHilightColor = _lightListItemHilightColor;
            _bindViewModel.PlaceholderColor = _lightPlaceholderColor;
            _bindViewModel.PrimaryButtonBackgroundDisableColor = _lightPrimaryButtonBackgroundDisableColor;
            _bindViewModel.TopImage = imageOf(RP.Properties.Resources.REMOTE_PLAY_WHITE_PS_120_103);
            _bindViewModel.SettingsIcon = imageOf(RP.Properties.Resources.APP_ICON_PLAYINFO_SETTINGS_WHITE);
            _bindViewModel.ControllerIcon = imageOf(RP.Properties.Resources.APP_ICON_PLAYINFO_CONTROLLER_WHITE);
            _bindViewModel.BackIcon = imageOf(RP.Properties.Resources.APP_ICON_BACK_WHITE_TM);
            _bindViewModel.Ps4ButtonIcon = imageOf(RP.Properties.Resources.PS4_FUNCTION_ICON_MOVE_WHITE_DT);
            _bindViewModel.Ps5ButtonIcon = imageOf(RP.Properties.Resources.PS5_FUNCTION_ICON_MOVE_WHITE_DT);
            _bindViewModel.AsteriskImage = imageOf(RP.Properties.Resources.REMOTE_PLAY_ICON_PIN_WHITE_DT);
            _bindViewModel.PasscodeGuideImage = imageOf(RP.Properties.Resources.REMOTE_PLAY_CAPTION_IMAGE_LT);
            _bindViewModel.ClientImage = imageOf(RP.Properties.Resources.REMOTE_PLAY_IMAGE_RIGHT_SIDE_LT);
            _bindViewModel.ConnectingDotImage = imageOf(RP.Properties.Resources.PROGRESS_CONNECTING_DOT_WHITE);
            _bindViewModel.HostPS4Image = imageOf(RP.Properties.Resources.PS4_INACTIVE_WHITE);
            _bindViewModel.HostPS5Image = imageOf(RP.Properties.Resources.PS5_INACTIVE_WHITE);

        }
    }

    /// <summary>
    /// For example, with ZoomValue 1.5 the sizes become 24, 30 and 72, and the native layer
    /// receives 150. A view-model font size only raises a change event when the product differs
    /// from the stored value.
    /// </summary>
    void setTextScale()
    {
        _bindViewModel.SmallFontSize = _smallFontSize * _setting.ZoomValue;
        _bindViewModel.NormalFontSize = _normalFontSize * _setting.ZoomValue;
        _bindViewModel.LargeFontSize = _largeFontSize * _setting.ZoomValue;
        // The cast truncates toward zero, so a zoom of 1.257 gives 125, not 126.
        uint value = (uint)(_setting.ZoomValue * 100);
        RP.RemotePlayCtlMethods.setTextScalePtr(value);
    }
    /// <summary>
    /// This compares the setting afresh on each call rather than tracking which variant changeTheme
    /// last applied.
    /// </summary>
    public bool isDarkModeSelected() { return _setting.DarkThemeSelected == RP.ThemeMode.Dark; }
    public double getZoomValue() { return _setting.ZoomValue; }

    /// <summary>
    /// Converts a System.Drawing Bitmap into a WPF ImageSource by encoding it to PNG in memory and
    /// decoding it again. A null bitmap yields null, which leaves the bound image empty.
    /// </summary>
    ImageSource imageOf(System.Drawing.Bitmap image)
    {
        if (image == null)
            return null;
        // The stream is not disposed: with BitmapCacheOption.Default the decoder may read pixel
        // data from it later, so it must stay alive along with the returned frame.
        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
        // In right-to-left locales pictures are mirrored horizontally. RotateFlip changes the
        // passed Bitmap in place; the Bitmap is released once saved, so each call takes its own.
        if (RemoteplayUI.LocaleChecker.IsRtl())
            image.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
        image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
        // After this returns, the caller can no longer use the Bitmap it passed in.
        image.Dispose();
        PngBitmapDecoder pngBitmapDecoder = new PngBitmapDecoder(memoryStream, BitmapCreateOptions.None, BitmapCacheOption.Default);
        // A PNG holds a single frame, so Frames[0] is the whole image.
        return pngBitmapDecoder.Frames[0];
    }
}
