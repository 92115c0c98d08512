/*
 * Declares page event-argument types that add nothing to EventArgs, so a handler learns only which
 * type was raised; most come as a plain and a Wpf-suffixed pair with the same empty body.
 */
using System;

namespace RemoteplayUI.page
{
    // ページのイベント引数（ページ側の delegate が名前で参照する）
    public class ConnectingEventArgs : EventArgs { }
    public class ConnectingWpfEventArgs : EventArgs { }
    public class ConnectionTargetEventArgs : EventArgs { }
    public class ConnectionTargetWpfEventArgs : EventArgs { }
    public class EnterPassCodeEventArgs : EventArgs { }
    public class EnterPassCodeWpfEventArgs : EventArgs { }
    public class PlatformPrivacyEventArgs : EventArgs { }
    public class PlatformPrivacyWpfEventArgs : EventArgs { }
    public class RegisterGuideEventArgs : EventArgs { }
    public class RegisterGuideWpfEventArgs : EventArgs { }
    /// <summary>
    /// Unpaired: no plain SelectTarget type is declared, and StreamingEventArgs below has no Wpf
    /// twin.
    /// </summary>
    public class SelectTargetWpfEventArgs : EventArgs { }
    public class StreamingEventArgs : EventArgs { }
    public class StartUpEventArgs : EventArgs { }
    public class StartSignInEventArgs : EventArgs { }
    public class StartUpWpfEventArgs : EventArgs { }
    public class StartSignInWpfEventArgs : EventArgs { }
}
