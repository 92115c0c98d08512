/*
 * Result, event and mode enums with handler delegates for the registration guide; REGISTER_MODE
 * numbers BY_SKIP, BY_NOT_FOUND and BY_RETRY 0 to 2.
 */
namespace RemoteplayUI.page
{
    public enum REGISTER_GUIDE_RESULT : uint
    {
        RESULT_OK,
        RESULT_CANCEL
    };

    public enum REGISTER_GUIDE_WPF_EVENT : uint
    {
        EVENT_START_REGISTER,
        EVENT_CANCEL
    };

    public enum REGISTER_MODE : uint
    {
        REGISTER_MODE_BY_SKIP,
        REGISTER_MODE_BY_NOT_FOUND,
        REGISTER_MODE_BY_RETRY
    };

    public delegate void RegisterGuideEventHandler(object sender, RegisterGuideEventArgs e);
    public delegate void RegisterGuideWpfEventHandler(object sender, RegisterGuideWpfEventArgs e);
}
