/*
 * Reads the current user's Windows theme and display scaling from the registry and keeps them for
 * the class. GetWindowsTheme reads the system light-theme flag and falls back to the apps flag if
 * that read throws. Initialize stores the theme and zoom factor, which Theme and ZoomFactor return
 * until Initialize runs again.
 */
using System;
using System.Collections.Generic;

internal partial class ThemeController
{
    /// <summary>
    /// Stays None until Initialize is called.
    /// </summary>
    private RemoteplayUI.ThemeMode theme = RemoteplayUI.ThemeMode.None;
    private double zoomFactor=Constant.WebViewDefaultZoom;
    internal static RemoteplayUI.ThemeMode GetWindowsTheme()
    {
        RemoteplayUI.ThemeMode result=RemoteplayUI.ThemeMode.Light;
        try
        {
            int? systemUsesLightTheme=Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Themes\\Personalize", "SystemUsesLightTheme", null) as int?;
            // A missing or non-integer value reads as null, which is not zero, so it yields Light.
            result = systemUsesLightTheme == BinaryConst.Zero ? RemoteplayUI.ThemeMode.Dark : RemoteplayUI.ThemeMode.Light;
        }
        catch (Exception)
        {
            result = GetApplicationTheme();
        }

        return result;
    }

    private static RemoteplayUI.ThemeMode GetApplicationTheme()
    {
        RemoteplayUI.ThemeMode result=RemoteplayUI.ThemeMode.Light;
        try
        {
            int? appsUseLightTheme=Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Themes\\Personalize", "AppsUseLightTheme", null) as int?;
            result = appsUseLightTheme == BinaryConst.Zero ? RemoteplayUI.ThemeMode.Dark : RemoteplayUI.ThemeMode.Light;
        }
        catch (Exception)
        {
        }
        return result;
    }
    internal static double GetWindowsUserZoomFactor()
    {
        double result=Constant.WebViewDefaultZoom;
        try
        {
            int? logPixels=Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Control Panel\\Desktop", "LogPixels", null) as int?;
            // A missing LogPixels counts as 96, giving 1.0; for example, 144 gives 1.5. If the
            // read throws, the result stays WebViewDefaultZoom.
            result = logPixels??96;
            result/=96.0;
        }
        catch (Exception)
        {
        }
        return result;
    }
    public bool IsApplicationLightTheme()
    {
        return GetApplicationTheme() == RemoteplayUI.ThemeMode.Light;
    }
    public bool IsWindowsLightTheme()
    {
        return GetWindowsTheme() == RemoteplayUI.ThemeMode.Light;
    }
    public void Initialize()
    {
        theme=GetWindowsTheme();
        zoomFactor=GetWindowsUserZoomFactor();
    }
    public RemoteplayUI.ThemeMode Theme
    {
        get
        {
            return theme;
        }
    }
    public double ZoomFactor => zoomFactor;
}
