/*
 * Shows a fixed-size, read-only dialog that lays out three resource strings as paragraphs in a
 * dark rich text box. The font and line spacing are scaled to the screen DPI, and the dialog is
 * mirrored for right-to-left UI cultures. The constructor reads the DPI and sets a pixel font. It
 * then selects all text so that one EM_SETPARAFORMAT message, sent through SendMessage with a
 * PARAFORMAT2 block, sets the line spacing of every paragraph.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;

namespace RemoteplayUI
{
    public class DataCollectDetail : Form
    {
        /// <summary>
        /// Horizontal DPI divided by Constant.FormDefaultDpi. It scales the font and the line
        /// spacing; a rate of 1.5 turns the 12-pixel font into 18 pixels.
        /// </summary>
        private float m_dpi_rate;
        /// <summary>
        /// Mask bit telling the control to apply only the line-spacing members of PARAFORMAT2.
        /// </summary>
        private const uint PFM_LINESPACING = 0x00000100;
        /// <summary>
        /// WM_USER (1024) + 71, the RichEdit message that sets paragraph formatting for the current
        /// selection.
        /// </summary>
        private const int EM_SETPARAFORMAT = 1095;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox m_rich_text_box;
        public DataCollectDetail()
        {
            InitializeComponent();

            // RTLかどうかのチェック
            bool isRightToLeft = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
            this.RightToLeft = isRightToLeft ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;

            this.BackColor = Color.FromArgb(46, 46, 46);

            this.Text = RpUIres.car;

            Graphics g = this.CreateGraphics();
            float dpi_x = g.DpiX;
            float dpi_y = g.DpiY;

            float base_resolution_y = 96.0f;
            float y = base_resolution_y / dpi_y;

            m_dpi_rate = dpi_x / Constant.FormDefaultDpi;
            g.Dispose();

            Font f = new Font("Segoe UI", 12.0f);
            Font textFont = new Font(f.Name, 12.0f * m_dpi_rate, f.Style, GraphicsUnit.Pixel);
            f.Dispose();

            // The CRLF separators make three paragraphs, and each of them gets the line spacing
            // below.
            m_rich_text_box.Text = RpUIres.byl + "\r\n" + RpUIres.bym + "\r\n" + RpUIres.byn;

            PARAFORMAT2 fmt2 = new PARAFORMAT2();
            // cbSize must hold the marshalled size of the structure so the control reads the block
            // as PARAFORMAT2.
            fmt2.cbSize = (uint)Marshal.SizeOf(typeof(PARAFORMAT2));
            fmt2.dwMask = PFM_LINESPACING;
            // Rule 5 means dyLineSpacing / 20 lines, so 25 gives 1.25 lines.
            fmt2.bLineSpacingRule = 0x5; // レイアウトの設定のみではRTLにした時にズレてしまうので直接設定
            // With y at 0.5 and a rate of 2, 0.5 * 25.1 * 2 = 25.1, which the cast truncates to
            // 25.
            fmt2.dyLineSpacing = (int)(y * 25.1f * m_dpi_rate);

            // Paragraph format, font and selection colour all act on the selection, so everything
            // is selected before they are set and before the message is sent.
            m_rich_text_box.SelectAll();
            m_rich_text_box.SelectionFont = textFont;
            m_rich_text_box.ForeColor = SystemColors.Control;
            m_rich_text_box.BackColor = Color.FromArgb(8, 8, 8);
            m_rich_text_box.SelectionBackColor = Color.FromArgb(8, 8, 8);
            SendMessage(m_rich_text_box.Handle, EM_SETPARAFORMAT, IntPtr.Zero, ref fmt2);
            // Collapses the selection so no text is left highlighted.
            m_rich_text_box.SelectionLength = 0;
            textFont.Dispose();
        }
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref PARAFORMAT2 lParam);

        /// <summary>
        /// Sequential layout mirrors the native field order and sizes. rgxTabs must stay an inline
        /// array of 32 ints, or the offsets of all later fields shift.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential)]
        private struct PARAFORMAT2
        {
            public uint cbSize;
            public uint dwMask;
            public short wNumbering;
            public short wEffects;
            public int dxStartIndent;
            public int dxRightIndent;
            public int dxOffset;
            public short wAlignment;
            public short cTabCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public int[] rgxTabs;
            public int dySpaceBefore;
            public int dySpaceAfter;
            public int dyLineSpacing;
            public short sStyle;
            public byte bLineSpacingRule;
            public byte bOutlineLevel;
            public short wShadingWeight;
            public short wShadingStyle;
            public short wNumberingStart;
            public short wNumberingStyle;
            public short wNumberingTab;
            public short wBorderSpace;
            public short wBorderWidth;
            public short wBorders;
        }

        private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start(e.LinkText);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCollectDetail));
            this.m_rich_text_box = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // m_rich_text_box
            // 
            this.m_rich_text_box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_rich_text_box.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_rich_text_box.Location = new System.Drawing.Point(12, 12);
            this.m_rich_text_box.Name = "m_rich_text_box";
            this.m_rich_text_box.ReadOnly = true;
            this.m_rich_text_box.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.m_rich_text_box.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.m_rich_text_box.Size = new System.Drawing.Size(460, 360);
            this.m_rich_text_box.TabIndex = 0;
            this.m_rich_text_box.Text = "";
            this.m_rich_text_box.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
            // 
            // DataCollectDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 384);
            this.Controls.Add(this.m_rich_text_box);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataCollectDetail";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataCollectDetail";
            this.ResumeLayout(false);
        }
    }
}
