using System.Windows.Forms;

namespace RemoteplayUI
{
    /// <summary>
    /// The streaming window.
    /// </summary>
    public class Form2 : Form
    {
    }
}
