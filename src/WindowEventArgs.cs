using System;

namespace RemoteplayUI
{
    /// <summary>
    /// Carries which way the streaming window was closed to the handler of Form2Event.
    /// </summary>
    public class Form2EventArgs : EventArgs
    {
        public FORM2_EVENT result;
    }

    public class DeviceListWpfEventArgs : EventArgs { }

    public class ProhibitContentsWpfEventArgs : EventArgs { }
}
