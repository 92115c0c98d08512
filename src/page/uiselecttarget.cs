/*
 * Declares delegate types for target selection, startup, sign-in and streaming events, plus
 * uint-backed enums for streaming results, sign-in results and sign-in UI events, so that the code
 * raising these events and the code handling them share one signature and value set.
 */
namespace RemoteplayUI.page
{
    public delegate void SelectTargetWpfEventHandler(object sender, SelectTargetWpfEventArgs e);

    /// <summary>
    /// Members carry implicit values counting from 0, so RESULT_ERROR_OCCURRED is 0 and
    /// RESULT_TERMINATE is 1; reordering them changes those numbers.
    /// </summary>
    public enum STREAMING_RESULT : uint
    {
        RESULT_ERROR_OCCURRED,
        RESULT_TERMINATE,
    }

    public delegate void StreamingEventHandler(object sender, StreamingEventArgs e);

    public delegate void StartupEventHandler(object sender, StartUpEventArgs e);

    public delegate void StartSignInEventHandler(object sender, StartSignInEventArgs e);

    /// <summary>
    /// Values run from RESULT_SIGN_IN_SUCCESS as 0 to RESULT_ACCOUNT_CHECK_ERROR as 5.
    /// </summary>
    public enum START_SIGN_IN_RESULT : uint
    {
        RESULT_SIGN_IN_SUCCESS,
        RESULT_SIGN_IN_SUCCESS_SAME_ACCOUNT,
        RESULT_SIGN_IN_FAILED,
        RESULT_GO_TO_PLATFORM_PRIVACY,
        RESULT_GO_TO_START,
        RESULT_ACCOUNT_CHECK_ERROR,
    }

    public enum START_SIGN_IN_WPF_EVENT : uint
    {
        EVENT_START_SIGN_IN,
        EVENT_CANCEL,
    }

    public delegate void StartupWpfEventHandler(object sender, StartUpWpfEventArgs e);

    public delegate void StartSignInWpfEventHandler(object sender, StartSignInWpfEventArgs e);
}
