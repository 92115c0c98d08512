/*
 * Resolution choice as an index; 1080 takes 3, out of height order.
 */
namespace RemoteplayUI
{
    public enum ResolutionSettingIndex : int
    {
        RESOLUTION_SETTING_720 = 0,
        RESOLUTION_SETTING_540 = 1,
        RESOLUTION_SETTING_360 = 2,
        RESOLUTION_SETTING_1080 = 3
    };
}
