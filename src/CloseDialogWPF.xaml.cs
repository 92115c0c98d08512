/*
 * WPF content of the close dialog. Init fills the title text, the checkbox text and the starting
 * check state. GetHeight and GetTextPadding return device-independent sizes that CloseDialog
 * scales to fit its host, and clicking the label flips the checkbox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace RemoteplayUI {
	/// <summary>
	/// CloseDialogWPF.xaml の相互作用ロジック
	/// </summary>
	public partial class CloseDialogWPF : UserControl {

		public CloseDialogWPF() {
			this.InitializeComponent();
		}

		public void Init(bool enableConsoleInRestMode) {
			TextBlockTitle.Text = RpUIres._Z5g02_3;
		TextBlockCheckBox.Text = RpUIres._Z5h024_3;
		
			CheckBox.IsChecked = enableConsoleInRestMode;
		}

		public double GetHeight() {
			return ViewMessage.Margin.Bottom + ViewMessage.Margin.Top
			     + TextBlockTitle.ActualHeight + TextBlockTitle.Margin.Bottom + TextBlockTitle.Margin.Top
			     + CheckBoxArea.ActualHeight;
		}

		public double GetTextPadding() {
			return TextBlockTitle.Padding.Bottom + TextBlockCheckBox.Padding.Bottom;
		}

		void HandleDisplayVolumeLabelClick (object sender, MouseButtonEventArgs eventArgs) {
			CheckBox.IsChecked = !CheckBox.IsChecked;
		}
	}
}
