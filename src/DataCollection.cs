/*
 * Lets the user pick one of two data-collection values in a WPF view hosted inside a Windows Forms
 * dialog, and stores the choice only when OK is pressed. The constructor loads the stored value,
 * treats anything other than VALUE_OFF as VALUE_ON, checks the matching radio button and
 * subscribes to the view's event, so each radio change updates m_setting_index. The form starts
 * transparent. On Shown it resizes the host, the panel and the form to the measured view height,
 * and only then becomes visible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using RemotePlayCommon.android_communication;

namespace RemoteplayUI
{
    public class DataCollection : Form
    {
        /// <summary>
        /// Static, so every instance shares it and each constructor overwrites it. OnFormShown
        /// reads it to turn WPF units into pixels.
        /// </summary>
        static float m_dpi_rate;
        private SettingValue m_setting;
        /// <summary>
        /// Pending choice as a DataCollectionEnum value. It is written back to m_setting only in
        /// OnButtonOkClicked.
        /// </summary>
        private int m_setting_index;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_button_cancel;
        private System.Windows.Forms.Integration.ElementHost m_eh_data_collection;
        private DataCollectionWPF m_eh_data_collection_wpf;
        private System.Windows.Forms.Button m_button_ok;
        private System.Windows.Forms.Panel m_panel;
        public DataCollection()
        {
            InitializeComponent();
            m_setting = new SettingValue();
            Graphics g = this.CreateGraphics();
            float dpi_x = g.DpiX;

            m_dpi_rate = dpi_x / Constant.FormDefaultDpi;
            g.Dispose();

            this.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            m_panel.BackColor = System.Drawing.Color.FromArgb(8, 8, 8);

            this.Text = RpUIres.car;

            Font defaultFont = SystemInformation.MenuFont;
            Font buttonFont = new Font(defaultFont.Name, 12.0f * m_dpi_rate, defaultFont.Style, GraphicsUnit.Pixel);

            m_button_cancel.Font = buttonFont;
            m_button_cancel.Text = RpUIres.bwa;
            m_button_cancel.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            m_button_cancel.AutoSize = true;

            m_button_ok.Font = buttonFont;
            m_button_ok.Text = RpUIres.cah;
            m_button_ok.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            m_button_ok.AutoSize = true;
            // AutoSize has already fitted the button to its text, so OK is placed left of Cancel
            // with a 13 * rate gap: Cancel at 372, OK width 100 and rate 1 give Left 259.
            m_button_ok.Left = m_button_cancel.Left - m_button_ok.Size.Width - (int)(13.0f * m_dpi_rate);

            LocaleChecker.AdjustFontAndLayoutForWindowsForm(this);
            m_setting_index = m_setting.DataCollectionValue;
            // Any stored value other than VALUE_OFF becomes VALUE_ON, so the radio group never
            // starts with both buttons cleared.
            if (m_setting_index != (int)DataCollectionEnum.VALUE_OFF)
            {
                m_setting_index = (int)DataCollectionEnum.VALUE_ON;
            }
            m_eh_data_collection_wpf.DataCollectionWpfEvent += OnDataCollectionEvent;
            m_eh_data_collection_wpf.SetRadioButtonValue(m_setting_index);

            m_button_cancel.Click += OnButtonCancelClicked;
            m_button_ok.Click += OnButtonOkClicked;

            Shown += OnFormShown;
            // Kept invisible until OnFormShown has fixed the sizes, so the unadjusted layout is
            // never seen.
            Opacity = 0.0;

        }

        private void OnFormShown(object sender, EventArgs e)
        {
            // ウィンドウが開いた後にeh_data_collection_wpfの高さ取得するとおかしい値になるのと、
            // DPI率を変えてウィンドウが開くとeh_data_collection_wpfの高さが大きすぎることがあるので対応
            int viewHeightNoDpi = (int)(m_eh_data_collection_wpf.getViewHeight() * m_dpi_rate);
            // For example, a 400-unit view at rate 1.25 becomes 500 px. The old host height is
            // kept to work out how much the form must change.
            int oldHeight = m_eh_data_collection.Height;
            m_eh_data_collection.Height = viewHeightNoDpi;
            m_eh_data_collection.Update();
            // The panel gets the host height plus 2 * rate pixels, so the host fits inside the
            // panel's 3D border.
            m_panel.Height = m_eh_data_collection.Height + (int)(2 * m_dpi_rate);
            m_panel.Update();
            // Shrinks the form by the same amount as the host, or grows it if the difference is
            // negative. The buttons are anchored bottom-right, so they move with the bottom edge.
            this.Height -= oldHeight - viewHeightNoDpi;
            Opacity = 1.0;
            this.Update();
        }
        /// <summary>
        /// Returns early if the OK button is null. Otherwise it relabels OK for CONNECT or for any
        /// other mode, then re-places the button because AutoSize changes its width with the text.
        /// </summary>
        public void SetDecisionMode(DATA_COLLECTION_MODE mode)
        {
            if (m_button_ok == null)
            {
                return;
            }
            switch (mode)
            {
                case DATA_COLLECTION_MODE.CONNECT:
                    m_button_ok.Text = RpUIres.bwo;
                    break;
                default:
                    m_button_ok.Text = RpUIres.cah;
                    break;
            }
            m_button_ok.Left = m_button_cancel.Left - m_button_ok.Size.Width - (int)(13.0f * m_dpi_rate);
        }

        private void OnDataCollectionEvent(object sender, DataCollectionWpfEventArgs e)
        {
            switch (e.result)
            {
                case DATA_COLLECTION_WPF_EVENT.RADIO_BUTTON_CHECKED:
                    // checked_index holds VALUE_ON or VALUE_OFF as set by the WPF view; other
                    // event kinds are ignored.
                    m_setting_index = e.checked_index;
                    break;
                default:
                    break;
            }
        }

        private void OnButtonOkClicked(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            // Stores the choice; Cancel leaves the stored setting untouched.
            m_setting.DataCollectionValue = m_setting_index;
            Close();
        }

        private void OnButtonCancelClicked(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCollection));
            this.m_button_cancel = new System.Windows.Forms.Button();
            this.m_button_ok = new System.Windows.Forms.Button();
            this.m_eh_data_collection = new System.Windows.Forms.Integration.ElementHost();
            this.m_eh_data_collection_wpf = new DataCollectionWPF();
            this.m_panel = new System.Windows.Forms.Panel();
            this.m_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_button_cancel
            // 
            this.m_button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_button_cancel.ForeColor = System.Drawing.Color.Black;
            this.m_button_cancel.Location = new System.Drawing.Point(372, 512);
            this.m_button_cancel.MinimumSize = new System.Drawing.Size(90, 0);
            this.m_button_cancel.Name = "m_button_cancel";
            this.m_button_cancel.Size = new System.Drawing.Size(100, 30);
            this.m_button_cancel.TabIndex = 11;
            this.m_button_cancel.UseVisualStyleBackColor = true;
            // 
            // m_button_ok
            // 
            this.m_button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_button_ok.ForeColor = System.Drawing.Color.Black;
            this.m_button_ok.Location = new System.Drawing.Point(260, 512);
            this.m_button_ok.MinimumSize = new System.Drawing.Size(90, 0);
            this.m_button_ok.Name = "m_button_ok";
            this.m_button_ok.Size = new System.Drawing.Size(100, 30);
            this.m_button_ok.TabIndex = 10;
            this.m_button_ok.UseVisualStyleBackColor = true;
            // 
            // m_eh_data_collection
            // 
            this.m_eh_data_collection.Location = new System.Drawing.Point(0, 0);
            this.m_eh_data_collection.Name = "m_eh_data_collection";
            this.m_eh_data_collection.Size = new System.Drawing.Size(456, 484);
            this.m_eh_data_collection.TabIndex = 3;
            this.m_eh_data_collection.Text = "m_eh_data_collection";
            this.m_eh_data_collection.Child = this.m_eh_data_collection_wpf;
            // 
            // m_panel
            // 
            this.m_panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_panel.Controls.Add(this.m_eh_data_collection);
            this.m_panel.Location = new System.Drawing.Point(12, 12);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(460, 488);
            this.m_panel.TabIndex = 2;
            // 
            // DataCollection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 554);
            this.Controls.Add(this.m_button_ok);
            this.Controls.Add(this.m_button_cancel);
            this.Controls.Add(this.m_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataCollection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataCollection";
            this.m_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
