using System;

/// <summary>
/// P/Invoke declarations into user32 for posting a registered message to every top-level window.
/// </summary>
internal class NativeMethods
{
    /// <summary>
    /// With PostMessage, HWND_BROADCAST sends the message to all top-level windows without waiting
    /// for them to handle it.
    /// </summary>
    public const int HWND_BROADCAST = 0xFFFF;

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern bool PostMessage(System.IntPtr hwnd, int msg, System.IntPtr wparam, System.IntPtr lparam);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern int RegisterWindowMessage(string message);

    /// <summary>
    /// Computed once during type initialization. Any process registering the same GUID string in
    /// the same session gets the same message id, and a return of 0 means registration failed.
    /// </summary>
    public static readonly int WM_REGISTER_SERVER_STOP_MSG = RegisterWindowMessage("{CAF8750F-113B-4da9-A209-C955878E2A8A}");

    /// <summary>
    /// Posted by a second copy of the program to every top-level window, so that the copy already
    /// running comes to the front.
    /// </summary>
    public static readonly int WM_SHOWME = RegisterWindowMessage("{37E12145-7B54-468F-B11F-86FB68C1EF17}");
}
