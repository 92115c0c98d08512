/*
 * Results the startup page can produce, and the actions it raises as events. STARTUP_RESULT has
 * eleven members numbered 0 to 10 in declared order.
 */
namespace RemoteplayUI.page
{
    public enum STARTUP_RESULT : uint
    {
        RESULT_HOME_START,
        RESULT_INTERNET_START,
        RESULT_IP_DIRECT_START,
        RESULT_NETWORK_ERROR,
        RESULT_PLATFORM_PRIVACY,
        RESULT_REQ_TERM_APPLICATION,
        RESULT_REQ_CONNECTION_TARGET,
        RESULT_REQ_CONNECTION_TARGET_HOME_ONLY,
        RESULT_ENTER_PIN_START,
        RESULT_SIGN_OUT,
        RESULT_CHECK_DEVICE_LIST
    };

    public enum STARTUP_WPF_EVENT : uint
    {
        EVENT_START_CONNECTION,
        EVENT_OTHER_CONNECTION,
        EVENT_SETTINGS,
        EVENT_CONNECT_DS4
    };
}
