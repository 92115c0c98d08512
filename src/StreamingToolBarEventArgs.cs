/*
 * Event data that carries one STREAMING_TOOLBAR_EVENT value in its public result field.
 */
namespace RemoteplayUI
{
    using System;

    public class StreamingToolBarEventArgs : EventArgs
    {
        public STREAMING_TOOLBAR_EVENT result;
    }
}
