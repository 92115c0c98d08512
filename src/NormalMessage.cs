using System;
using System.Drawing;
using System.Windows.Forms;

namespace RemoteplayUI
{
    /// <summary>
    /// A message with the buttons of its MESSAGE_DIALOG_SHOW_TYPE. After ShowDialog, Result holds
    /// the MESSAGE_DIALOG_RESULT of the button pressed; closing the window gives RESULT_CANCEL.
    /// </summary>
    public class NormalMessage : Form
    {
        private Label m_label;
        private FlowLayoutPanel m_button_panel;

        public MESSAGE_DIALOG_RESULT Result { get; private set; } = MESSAGE_DIALOG_RESULT.RESULT_CANCEL;

        public NormalMessage(string text, MESSAGE_DIALOG_SHOW_TYPE type)
        {
            InitializeComponent();
            this.Text = RpUIres.car;
            m_label.Text = text;
            // The panel fills from the right, so the first button added is the rightmost.
            switch (type)
            {
                case MESSAGE_DIALOG_SHOW_TYPE.SHOW_YESNO:
                    AddButton(RpUIres.KID_NO, MESSAGE_DIALOG_RESULT.RESULT_NO);
                    AddButton(RpUIres.KID_YES, MESSAGE_DIALOG_RESULT.RESULT_YES);
                    break;
                case MESSAGE_DIALOG_SHOW_TYPE.SHOW_RETRYBACK:
                    AddButton(RpUIres.KID_BACK, MESSAGE_DIALOG_RESULT.RESULT_BACK);
                    AddButton(RpUIres.KID_RETRY, MESSAGE_DIALOG_RESULT.RESULT_RETRY);
                    break;
                default:
                    AddButton(RpUIres.cah, MESSAGE_DIALOG_RESULT.RESULT_OK);
                    break;
            }
            LocaleChecker.AdjustFontAndLayoutForWindowsForm(this);
        }

        private void AddButton(string text, MESSAGE_DIALOG_RESULT result)
        {
            Button button = new Button();
            button.AutoSize = true;
            button.BackColor = Color.FromArgb(46, 46, 46);
            button.ForeColor = Color.White;
            button.Text = text;
            button.Click += (sender, e) =>
            {
                Result = result;
                Close();
            };
            m_button_panel.Controls.Add(button);
        }

        private void InitializeComponent()
        {
            this.m_label = new Label();
            this.m_button_panel = new FlowLayoutPanel();
            this.SuspendLayout();
            this.m_label.Dock = DockStyle.Fill;
            this.m_label.ForeColor = Color.White;
            this.m_label.Padding = new Padding(13);
            this.m_button_panel.AutoSize = true;
            this.m_button_panel.Dock = DockStyle.Bottom;
            this.m_button_panel.FlowDirection = FlowDirection.RightToLeft;
            this.m_button_panel.Padding = new Padding(8);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(46, 46, 46);
            this.ClientSize = new Size(420, 160);
            this.Controls.Add(this.m_label);
            this.Controls.Add(this.m_button_panel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NormalMessage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
