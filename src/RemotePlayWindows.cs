using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RemoteplayUI
{
    /// <summary>
    /// The main window. It starts the streaming library with its own handle, turns the library's
    /// messages into RemotePlayCtl.MsgEvent calls, and ends the library when it closes.
    /// </summary>
    public class RemotePlayWindows : Form
    {
        private SettingValue m_setting;
        private IntPtr m_slice_color_callback;

        public RemotePlayWindows(bool autoSignIn)
        {
            InitializeComponent();
            m_setting = new SettingValue(this);
            RemotePlayCtl.MsgEvent = OnRemoteplayEvent;
            // リモートプレイ機能全体の初期化（指定IP使用版）
            RemotePlayCtl.Init(Handle, m_setting.IpAddressValue);
        }

        // 利用中/非利用中判定コールバック設定（RemotePlayCtl.SetSliceIDColorCallback から）
        public void remoteplayctl_pSliceColor_set_callbackPtr(IntPtr callback)
        {
            m_slice_color_callback = callback;
        }

        private void OnRemoteplayEvent(RpEvent emsgType, byte[] trans_data)
        {
        }

        /// <summary>
        /// The library posts MessageID.INTERFACE_MESSAGE_ID with the RpEvent in wParam. lParam is 0
        /// or points at the event's data: an int byte count, then that many bytes.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)MessageID.INTERFACE_MESSAGE_ID)
            {
                byte[] trans_data = null;
                if (m.LParam != IntPtr.Zero)
                {
                    trans_data = new byte[Marshal.ReadInt32(m.LParam)];
                    Marshal.Copy(m.LParam + sizeof(int), trans_data, 0, trans_data.Length);
                }
                RemotePlayCtl.MsgEvent?.Invoke((RpEvent)m.WParam.ToInt32(), trans_data);
                return;
            }
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                // 二重起動された側からの通知で最前面に出す
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Activate();
                return;
            }
            base.WndProc(ref m);
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // リモートプレイ機能全体の終了
            RemotePlayCtl.Fin();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(46, 46, 46);
            this.ClientSize = new Size(640, 360);
            this.Name = "RemotePlayWindows";
            this.Text = "RemotePlayWindows";
            this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            this.ResumeLayout(false);
        }
    }
}
