using System.Windows.Forms;

namespace RemoteplayUI
{
    /// <summary>
    /// The streaming window.
    /// </summary>
    public class Form2 : Form
    {
        public event Form2EventHandler Form2Event;

        public void OnRemoteplayEvent(RpEvent emsgType, byte[] trans_data)
        {
        }

        public void EndStreaming()
        {
            Close();
        }
    }
}
