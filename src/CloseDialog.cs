/*
 * A confirmation dialog that hosts a WPF panel with a checkbox above two buttons, and on OK copies
 * the checkbox state into NeedConsoleStandby for the caller to read after the form closes. The
 * constructor measures the screen DPI, builds a scaled button font, lays out Cancel and then Close
 * from the right edge, and leaves the form fully transparent. The Shown handler then fits the host
 * and the form to the measured WPF content and makes the form visible. NeedConsoleStandby stays
 * false when the dialog is dismissed by Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RemoteplayUI {
	public class CloseDialog: Form {

		public CloseDialog(bool enableConsoleInRestMode) : base() {
			this.InitializeComponent();

			Graphics g = this.CreateGraphics();
			// Scale relative to 96 DPI, e.g. 144 DPI gives 1.5; the horizontal factor is used for
			// both axes.
			viewScale = g.DpiX / Constant.FormDefaultDpi;
			g.Dispose();

                        // 96 / 8 is integer division and gives 12; the scaled copy is in pixels,
                        // so at 144 DPI it is 18 px, and the base font is disposed once its name
                        // and style have been copied.
                        Font font = new Font(Constant.SourceHanSansNormal, 96 / 8);
                        Font scaledFont = new Font(font.Name, viewScale * (96 / 8), font.Style, GraphicsUnit.Pixel);
                        font.Dispose();

						LocaleChecker.AdjustFontAndLayoutForWindowsForm(this);

			this.Text =  RpUIres._Z6002_3;

			this.MaximizeBox = false;
			this.MinimizeBox = false;

			this.BackColor = Color.FromArgb(46, 46, 46);

			// The width follows the WPF host, which is 471 as designed; the height stays at the
			// designed value until the Shown handler trims it.
			this.ClientSize = new System.Drawing.Size(elementHost.Width, this.ClientSize.Height);

			// WPF
			this.closeDialogWPF.Init(enableConsoleInRestMode);
			this.Update();

			// Cancel
			this.buttonCancel.ForeColor = Color.FromArgb(0, 0, 0);
			this.buttonCancel.BackColor = Color.FromArgb(46, 46, 46);
			this.buttonCancel.Font = scaledFont;
			this.buttonCancel.Text =  RpUIres._Z1002_3;
			this.buttonCancel.AutoSize = true;
			// Width is read after AutoSize and the new font are applied, so longer text moves
			// Cancel further left while keeping a 13-pixel scaled gap from the host's right edge.
			this.buttonCancel.Left = this.elementHost.Width - (this.buttonCancel.Width + (int)(13 * viewScale));
			this.buttonCancel.Update();

			// Close
			this.buttonClose.ForeColor = Color.FromArgb(0, 0, 0);
			this.buttonClose.BackColor = Color.FromArgb(46, 46, 46);
			this.buttonClose.Font = scaledFont;
			this.buttonClose.Text =  RpUIres._Z4049_3;
			this.buttonClose.AutoSize = true;
			// Close is placed relative to Cancel's Left, so Cancel must be positioned first.
			this.buttonClose.Left = this.buttonCancel.Left - this.buttonClose.Size.Width - (int)(13 * viewScale);
			this.buttonClose.Update();

			// The form stays invisible until AnimationForWindowsForm has resized it, so the
			// designed height never shows.
			Opacity = 0.0f;
		}

		public bool NeedConsoleStandby {
			get {
				return needConsoleStandby;
			}
		}

		private bool needConsoleStandby;
		private float viewScale;

		void HandleDisplayVolumeCheckBoxClicked (object sender, System.EventArgs eventArgs) {
		}

		void ButtonCloseClick (object sender, System.EventArgs eventArgs) {
			// Value needs the checkbox to hold true or false, which Init sets from a plain bool.
			needConsoleStandby = closeDialogWPF.CheckBox.IsChecked.Value;
			this.Close();
		}

		void ButtonCancelClick (object sender, System.EventArgs eventArgs) {
			this.Close();
		}

		void CloseDialog_Shown(object sender, System.EventArgs eventArgs) {
			AnimationForWindowsForm(viewScale);
		}

		/// <summary>
		/// The WPF sizes are device-independent and are multiplied by the scale; for example,
		/// content of 150 with padding 10 at scale 1.5 gives 225 - 15 = 210, so a 184-pixel host
		/// grows by 26.
		/// </summary>
		private void AnimationForWindowsForm(float scale) {
			int maxDisplayHeight = (int)(closeDialogWPF.GetHeight() * scale);
			int oldHeight = this.elementHost.Height;
			int newHeight = maxDisplayHeight - (int)(closeDialogWPF.GetTextPadding() * scale);
			this.elementHost.Height = newHeight;
			// The form changes by the same amount as the host, so the bottom-anchored buttons keep
			// their distance below the content.
			this.Height -= oldHeight - this.elementHost.Height;

			Opacity = 1.0f;

			this.Update();
		}

		/// <summary>
		/// リソースの後始末を行ってください。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		private System.Windows.Forms.Integration.ElementHost elementHost;
		private CloseDialogWPF closeDialogWPF;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonCancel;

	 	private void InitializeComponent() {
	 		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloseDialog));
	 		this.elementHost = new System.Windows.Forms.Integration.ElementHost();
			this.closeDialogWPF = new RemoteplayUI.CloseDialogWPF();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// elementHost
			// 
			this.elementHost.Location = new System.Drawing.Point(0, 0);
			this.elementHost.Name = "elementHost";
			this.elementHost.Size = new System.Drawing.Size(471, 184);
			this.elementHost.TabIndex = 6;
			this.elementHost.TabStop = false;
			this.elementHost.Text = "elementHost";
			this.elementHost.Child = this.closeDialogWPF;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.AutoSize = true;
			this.buttonCancel.ForeColor = System.Drawing.Color.Black;
			this.buttonCancel.Location = new System.Drawing.Point(362, 136);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.buttonCancel.Size = new System.Drawing.Size(91, 35);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.AutoSize = true;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.ForeColor = System.Drawing.Color.Black;
			this.buttonClose.Location = new System.Drawing.Point(261, 136);
			this.buttonClose.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.buttonClose.Size = new System.Drawing.Size(91, 35);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "OK";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
			// 
			// CloseDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(471, 227);
			this.Controls.Add(this.elementHost);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CloseDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CloseDialog";
			this.Shown += new System.EventHandler(this.CloseDialog_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();

	 	}
	}
}
