/*
 * Enums and handler delegates for choosing a connection target: the result of the choice, the
 * target list type, and page events.
 */
namespace RemoteplayUI.page
{
    public enum CONNECTION_TARGET_RESULT : uint
    {
        RESULT_INTERNET_START,
        RESULT_HOME_START,
        RESULT_ENTER_PIN_START,
        RESULT_CHECK_DEVICE_LIST,
        RESULT_BACK
    };

    public enum CONNECTION_TARGET_TYPE : uint
    {
        CONNECTION_TARGET_TYPE_HOME_ONLY,
        CONNECTION_TARGET_TYPE_NORMAL
    };

    public enum CONNECTION_TARGET_WPF_EVENT : uint
    {
        EVENT_SELECTED_PS4,
        EVENT_SELECTED_PPR,
        EVENT_CANCEL
    };

    /// <summary>
    /// Repeats the first two values of CONNECTION_TARGET_WPF_EVENT, leaving out EVENT_CANCEL.
    /// </summary>
    public enum SELECT_TARGET_WPF_EVENT : uint
    {
        EVENT_SELECTED_PS4,
        EVENT_SELECTED_PPR
    };

    public delegate void ConnectionTargetEventHandler(object sender, ConnectionTargetEventArgs e);
    public delegate void ConnectionTargetWpfEventHandler(object sender, ConnectionTargetWpfEventArgs e);
}
