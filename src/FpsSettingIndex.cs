/*
 * Frame-rate choice as a zero-based index: 30, 60 or variable.
 */
namespace RemoteplayUI
{
    public enum FpsSettingIndex : int
    {
        FPS_SETTING_30 = 0,
        FPS_SETTING_60 = 1,
        FPS_SETTING_VARIABLE = 2
    };
}
