/*
 * Result and event enums plus handler delegates for the platform privacy page, whose one result is
 * RESULT_RETURN.
 */
namespace RemoteplayUI.page
{
    public enum PLATFORM_PRIVACY_RESULT : uint
    {
        RESULT_RETURN
    };

    public enum PLATFORM_PRIVACY_WPF_EVENT : uint
    {
        EVENT_CONFIRM,
        EVENT_MODIFY_SETTING
    };

    public delegate void PlatformPrivacyEventHandler(object sender, PlatformPrivacyEventArgs e);
    public delegate void PlatformPrivacyWpfEventHandler(object sender, PlatformPrivacyWpfEventArgs e);
}
