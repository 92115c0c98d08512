/*
 * Shows a dark dialog with a message and a continuous progress bar that fills over a timeout,
 * after which the dialog closes itself. The Shown handler resets the tick count and starts an 80
 * ms WinForms timer. Each tick advances the bar until the elapsed ticks times the interval reach
 * the timeout. setTimeout must run before the dialog is shown for the bar's Maximum to match the
 * timeout. The Cancel button also stops the timer and closes the dialog, but the constructor hides
 * it.
 */
namespace RemoteplayUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class WaitDialog : Form
    {
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Timeout in milliseconds. At the default of 12, a single 80 ms tick already meets it, so
        /// without setTimeout the dialog closes on the first tick.
        /// </summary>
        private int timeout = 12;
        private int time;
        private IContainer components;
        private Button buttonCancel;
        private ProgressBar pGreenBar;
        private Label messageLabel;

        public WaitDialog()
        {
            this.InitializeComponent();
            Graphics g = this.CreateGraphics();
            // Ratio of the screen's horizontal DPI to Constant.FormDefaultDpi; it scales the
            // 12-pixel font below.
            float adaptLayoutDpiScale = g.DpiX / Constant.FormDefaultDpi;
            g.Dispose();
            this.timer = new System.Windows.Forms.Timer();
            this.timer.Interval = 80;
            this.timer.Tick += new EventHandler(this.TimerTick);
            Font tFont = SystemInformation.MenuFont;
            Font customFont = new Font(tFont.Name, 12f * adaptLayoutDpiScale, tFont.Style, GraphicsUnit.Pixel);
            BackColor = Color.FromArgb(46, 46, 46);
            LocaleChecker.AdjustFontAndLayoutForWindowsForm(this);
            pGreenBar.RightToLeftLayout = LocaleChecker.IsRtl() == true;
            Text = RpUIres.KID_QUIT_STREAMING_TITLE;
            messageLabel.Font = customFont;
            messageLabel.BackColor = Color.FromArgb(46, 46, 46);
            messageLabel.Text = RpUIres.KID_WAIT_MESSAGE;
            buttonCancel.Font = customFont;
            buttonCancel.Text = RpUIres.KID_CANCEL;
            buttonCancel.AutoSize = true;
            buttonCancel.Hide();
            buttonCancel.Update();
        }

        public void setTimeout(int timeout)
        {
            // Values below one tick interval are ignored and the previous timeout is kept. The bar's
            // Maximum is the number of whole ticks in the timeout, so no tick passes it.
            if (timeout >= this.timer.Interval)
            {
                this.timeout = timeout;
                this.pGreenBar.Maximum = timeout / this.timer.Interval;
            }
        }

        private void WaitDialogShown(object sender, EventArgs e)
        {
            // Resetting the count lets the same instance start again from zero if it is shown
            // again.
            this.time = 0;
            this.timer.Start();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            // The bar value rises by one per tick, up to the Maximum that setTimeout set (100 by
            // default).
            this.pGreenBar.Value = this.time++;
            this.pGreenBar.Update();
            // With setTimeout(800), Maximum is 10. The tick that brings time to 10 sets the bar to
            // 9, and since 10 × 80 ≥ 800 it closes the dialog.
            if (this.timeout <= this.time * this.timer.Interval)
            {
                this.timer.Stop();
                base.Close();
            }
        }

        private void buttonCancelClick(object sender, EventArgs e)
        {
            this.timer.Stop();
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // The timer is not in components; a close through the close box leaves it running.
                this.timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WaitDialog));
            this.buttonCancel = new Button();
            this.pGreenBar = new ProgressBar();
            this.messageLabel = new Label();
            this.SuspendLayout();
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.buttonCancel.ForeColor = Color.Black;
            this.buttonCancel.Location = new Point(204, 205);
            this.buttonCancel.Margin = new Padding(4, 7, 4, 7);
            this.buttonCancel.Name = "cancelButton";
            this.buttonCancel.Padding = new Padding(53, 0, 53, 0);
            this.buttonCancel.Size = new Size(206, 35);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = RpUIres.KID_CANCEL;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancelClick);
            this.pGreenBar.Location = new Point(207, 208);
            this.pGreenBar.Margin = new Padding(4, 7, 4, 7);
            this.pGreenBar.Name = "greenBar";
            this.pGreenBar.Size = new Size(209, 19);
            this.pGreenBar.Style = ProgressBarStyle.Continuous;
            this.pGreenBar.TabIndex = 5;
            this.messageLabel.ForeColor = Color.Black;
            this.messageLabel.Location = new Point(111, 23);
            this.messageLabel.Margin = new Padding(4, 0, 4, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(209, 82);
            this.messageLabel.TabIndex = 6;
            this.messageLabel.Text = RpUIres.KID_WAIT_MESSAGE;
            this.AutoScaleDimensions = new SizeF(53F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(210, 211);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.pGreenBar);
            this.Controls.Add(this.buttonCancel);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WaitDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "WaitDialog";
            this.Shown += new EventHandler(this.WaitDialogShown);
            this.ResumeLayout(false);
        }
    }
}
