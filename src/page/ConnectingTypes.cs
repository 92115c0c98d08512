/*
 * Enums and handler delegates for the connecting page: the actions a user takes on the page, how
 * connecting ended, and which connection route was started.
 */
namespace RemoteplayUI.page
{
    public enum CONNECTING_WPF_EVENT : uint
    {
        EVENT_REGISTER_MANUALLY,
        EVENT_CANCEL
    };

    /// <summary>
    /// Sixteen outcome codes numbered 0 to 15 in declared order. RESULT_START_STREAMING is 0, so a
    /// default-initialized value reads as that result.
    /// </summary>
    public enum CONNECT_RESULT : uint
    {
        RESULT_START_STREAMING,
        RESULT_CONNECT_ERROR,
        RESULT_TERMINATE,
        RESULT_NEED_PASSCODE,
        RESULT_PINCODE_ERROR,
        RESULT_PINCODE_ERROR_BY_NOT_FOUND,
        RESULT_NEED_PINCODE_BY_SKIP,
        RESULT_NEED_PINCODE_BY_RETRY,
        RESULT_NEED_PINCODE_BY_NOT_FOUND,
        RESULT_NO_PRIMARY_PS4,
        RESULT_NO_PRIMARY_PS4_REGISTERED_DEVICE,
        RESULT_REQ_TERM_APPLICATION,
        RESULT_CHECK_DEVICE_LIST,
        RESULT_CAN_DEVICE_NOT_FOUND_ERROR,
        RESULT_CONNECT_CAN_ERROR,
        RESULT_NEED_PSN_SIGN_IN
    };

    /// <summary>
    /// The three connection routes are home, internet and IP direct, numbered 0 to 2.
    /// </summary>
    public enum CONNECT_TYPE : uint
    {
        CONNECT_TYPE_HOME_START,
        CONNECT_TYPE_INTERNET_START,
        CONNECT_TYPE_IPDIRECT_START
    };

    public delegate void ConnectingEventHandler(object sender, ConnectingEventArgs e);
    public delegate void ConnectingWpfEventHandler(object sender, ConnectingWpfEventArgs e);
}
