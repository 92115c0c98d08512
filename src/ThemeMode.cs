/*
 * Colour theme choice: Dark, Light or None, numbered 0 to 2.
 */
namespace RemoteplayUI
{
    public enum ThemeMode : int
    {
        Dark,
        Light,
        None
    };
}
