/*
 * Shows a fixed-size hint dialog whose message comes from a hosted WPF view chosen by HINT_TYPE,
 * with one or two buttons. The constructor scales the button font to the DPI, sets the WPF
 * message, widens the client area to the host, then labels and places the buttons. Three hint
 * types get a second action on the OK button, and every other type hides it. The form starts
 * transparent; OnFormShown fits it to the measured WPF height before showing it, and OnFormLoad
 * picks which button has focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RemoteplayUI
{
    public class HintDialog : Form
    {
        /// <summary>
        /// Static fields, so every instance shares them and each constructor overwrites them.
        /// </summary>
        static float m_dpi_rate;
        static HINT_TYPE m_type;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost m_eh_connection_error_dialog;
        private ConnectionErrorDialogWPF m_eh_connection_error_dialog_wpf;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        /// <summary>
        /// Values run from 0 to 8 in order. They are cast by number to
        /// ConnectionErrorDialogWPF.CONNECTION_ERROR_TYPE, so both enums must keep the same order.
        /// </summary>
        public enum HINT_TYPE : uint
        {
            NOT_FOUND = 0,
            PRIMARY_DEVICE_NOT_FOUND,
            PRIMARY_DEVICE_NOT_FOUND_REGISTERED_DEVICE,
            CAN_DEVICE_NOT_FOUND,
            CAN_ERROR,
            DUID_NOT_FOUND,
            MIC_START_HOST_ERROR,
            MIC_START_CLIENT_ERROR,
            CONNECTION_HINT
        }
        public HintDialog(HINT_TYPE type)
        {
            InitializeComponent();

            Graphics g = this.CreateGraphics();
            float dpi_x = g.DpiX;

            m_dpi_rate = dpi_x / Constant.FormDefaultDpi;

            g.Dispose();

            m_type = type;

            Font f = new Font("Segoe UI", 12.0f);
            Font buttonFont = new Font(f.Name, 12.0f * m_dpi_rate, f.Style, GraphicsUnit.Pixel);
            f.Dispose();

            this.Text = RpUIres.car;
            this.BackColor = Color.FromArgb(46, 46, 46);

            // The cast works on the number, so DUID_NOT_FOUND (5) becomes the error type whose
            // value is 5.
            m_eh_connection_error_dialog_wpf.UpdateErrorString((ConnectionErrorDialogWPF.CONNECTION_ERROR_TYPE)m_type);

            LocaleChecker.AdjustFontAndLayoutForWindowsForm(this);

            // The width follows the host, which LocaleChecker may have changed; the height is
            // kept.
            ClientSize = new Size(m_eh_connection_error_dialog.Width, ClientSize.Height);

            string leftText = RpUIres.cah;
            string rightText = null;
            // leftText keeps its default and rightText stays null except in these three cases.
            // Only they set both, so only they keep the OK button.
            switch (m_type)
            {
                case HINT_TYPE.PRIMARY_DEVICE_NOT_FOUND:
                    leftText = RpUIres.bwd;
                    rightText = RpUIres.bxo;
                    break;
                case HINT_TYPE.DUID_NOT_FOUND:
                    leftText = RpUIres.bwd;
                    rightText = RpUIres.cbt;
                    break;
                case HINT_TYPE.CAN_DEVICE_NOT_FOUND:
                    leftText = RpUIres.bwd;
                    rightText = RpUIres.cba;
                    break;
                default:
                    m_okButton.Hide();
                    break;
            }

            m_cancelButton.ForeColor = Color.FromArgb(0, 0, 0);
            m_cancelButton.BackColor = Color.FromArgb(46, 46, 46);
            m_cancelButton.Font = buttonFont;
            m_cancelButton.Text = leftText;
            m_cancelButton.AutoSize = true;
            // Cancel sits at the right edge: host width 480, button width 100 and rate 1 give Left
            // 367.
            m_cancelButton.Left = m_eh_connection_error_dialog.Width - (m_cancelButton.Width + (int)(13.0f * m_dpi_rate));
            m_cancelButton.Update();

            if (rightText != null)
            {
                m_okButton.ForeColor = Color.FromArgb(0, 0, 0);
                m_okButton.BackColor = Color.FromArgb(46, 46, 46);
                m_okButton.Font = buttonFont;
                m_okButton.Text = rightText;
                m_okButton.AutoSize = true;
                m_okButton.Update();

                // OK goes left of Cancel with a 13 * rate gap, so 367 - 100 - 13 = 254.
                m_okButton.Left = m_cancelButton.Left - m_okButton.Size.Width - (int)(13.0f * m_dpi_rate);

            }

            // Kept invisible until OnFormShown has fitted the height.
            Opacity = 0.0;
        }
        private void OnButtonCancelClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnButtonOkClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            AdjustFormSize(m_dpi_rate);
            Opacity = 1.0;
        }
        void AdjustFormSize(float dpi_rate)
        {
            // ウィンドウが開いた後にm_eh_connection_error_dialogの高さ取得するとおかしい値になるのと、
            // DPI率を変えてウィンドウが開くとm_eh_connection_error_dialogの高さが大きすぎることがあるので対応
            int viewHeightNoDpi = (int)(m_eh_connection_error_dialog_wpf.GetViewHeight()*m_dpi_rate);
            // For example, a 120-unit view at rate 1.5 is 180 px, so with the 200-px host the form
            // loses 20 px. The bottom-anchored buttons follow that edge.
            int oldHeight = m_eh_connection_error_dialog.Height;
            m_eh_connection_error_dialog.Height = viewHeightNoDpi;
            this.Height -= oldHeight - m_eh_connection_error_dialog.Height;
            this.Update();
        }
        private void OnFormLoad(object sender, EventArgs e)
        {
            // OK is hidden for every type except the three handled in the constructor's switch; in
            // that case focus goes to Cancel.
            if(m_okButton.Visible)
            {
                ActiveControl = m_okButton;
            }
            else
            {
                ActiveControl = m_cancelButton;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HintDialog));
            this.m_eh_connection_error_dialog = new System.Windows.Forms.Integration.ElementHost();
            this.m_eh_connection_error_dialog_wpf = new ConnectionErrorDialogWPF();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_eh_connection_error_dialog
            // 
            this.m_eh_connection_error_dialog.Location = new System.Drawing.Point(0, 0);
            this.m_eh_connection_error_dialog.Margin = new System.Windows.Forms.Padding(0);
            this.m_eh_connection_error_dialog.Name = "m_eh_connection_error_dialog";
            this.m_eh_connection_error_dialog.Size = new System.Drawing.Size(480, 200);
            this.m_eh_connection_error_dialog.TabIndex = 3;
            this.m_eh_connection_error_dialog.Text = "m_eh_connection_error_dialog";
            this.m_eh_connection_error_dialog.Child = this.m_eh_connection_error_dialog_wpf;
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.AutoSize = true;
            this.m_okButton.ForeColor = System.Drawing.Color.Black;
            this.m_okButton.Location = new System.Drawing.Point(260, 215);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.m_okButton.Size = new System.Drawing.Size(100, 30);
            this.m_okButton.TabIndex = 1;
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.OnButtonOkClicked);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelButton.AutoSize = true;
            this.m_cancelButton.ForeColor = System.Drawing.Color.Black;
            this.m_cancelButton.Location = new System.Drawing.Point(367, 215);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.m_cancelButton.Size = new System.Drawing.Size(100, 30);
            this.m_cancelButton.TabIndex = 2;
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.OnButtonCancelClicked);
            // 
            // HintDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 260);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_eh_connection_error_dialog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HintDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler(this.OnFormShown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
