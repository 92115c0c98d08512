/*
 * Result codes and events for passcode entry; RESULT_OK is 0, RESULT_CANCEL is 1 and
 * RESULT_DISCONNECT is 2.
 */
namespace RemoteplayUI.page
{
    public enum ENTER_PASSCODE_RESULT : uint
    {
        RESULT_OK,
        RESULT_CANCEL,
        RESULT_DISCONNECT
    };

    public enum ENTER_PASSCODE_WPF_EVENT : uint
    {
        EVENT_CANCEL
    };

    public delegate void EnterPassCodeEventHandler(object sender, EnterPassCodeEventArgs e);
    public delegate void EnterPassCodeWpfEventHandler(object sender, EnterPassCodeWpfEventArgs e);
}
