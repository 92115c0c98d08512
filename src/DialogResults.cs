/*
 * Unsigned enums for the outcomes of error, message and OAuth dialogs, and for which button set a
 * message dialog shows.
 */
namespace RemoteplayUI
{
    public enum ERROR_DIALOG_RESULT : uint
    {
        RESULT_OK,
        RESULT_SUGGEST,
        RESULT_APPLICATION_CLOSE,
        RESULT_UPDATE_CHECK
    };

    public enum MESSAGE_DIALOG_RESULT : uint
    {
        RESULT_OK,
        RESULT_YES,
        RESULT_NO,
        RESULT_RETRY,
        RESULT_BACK,
        RESULT_CANCEL
    };

    /// <summary>
    /// Each value picks a button set: OK alone, Yes/No, or Retry/Back, numbered 0 to 2.
    /// </summary>
    public enum MESSAGE_DIALOG_SHOW_TYPE : uint
    {
        BUTTON_SHOW_OK,
        SHOW_YESNO,
        SHOW_RETRYBACK
    };

    public enum OAUTH_GET_RESULT : uint
    {
        OK,
        RESULT_CLOSED,
        RESULT_MAINTENANCE,
        Error,
        ErrorUnauthorized,  // HTTP 401
        NotFound            // HTTP 403
    };
}
