/*
 * Fills a WPF panel that explains a connection failure with a headline, an error message, a hint
 * title and up to four bulleted hint rows. UpdateErrorString first clears the texts and shows
 * every row again through UpdateConnectionHint. It then asks the native layer which console type
 * is the target, sets texts and collapses rows according to the error type, and forces a layout so
 * that GetViewHeight reports the new size. When PRIMARY_DEVICE_NOT_FOUND or
 * PRIMARY_DEVICE_NOT_FOUND_REGISTERED_DEVICE arrives for a non-PS5 target, no branch matches and
 * the panel is left reset with empty texts.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace RemoteplayUI {
	/// <summary>
	/// ConnectionErrorDialogWPF.xaml の相互作用ロジック
	/// </summary>
	public partial class ConnectionErrorDialogWPF : UserControl {

		public ConnectionErrorDialogWPF() {
			this.InitializeComponent();
			LocaleChecker.AdjustFontAndLayoutForWindowsControls (this);
		}

		/// <summary>
		/// The underlying type is uint, with values 0 through 8 in declaration order.
		/// </summary>
		public enum CONNECTION_ERROR_TYPE : uint {
			NOT_FOUND,                              // 接続先が見つからない
			PRIMARY_DEVICE_NOT_FOUND,               // 接続先のプレイステーション®4が見つからない
			PRIMARY_DEVICE_NOT_FOUND_REGISTERED_DEVICE, // 接続先のプレイステーション®4が見つからない(登録済み機器のみ接続可能・4.00以上)
			CAN_DEVICE_NOT_FOUND,                   // 周辺プレイステーション®4が見つからない
			CAN_ERROR,                              // 周辺プレイステーション®4に接続できない
			DUID_NOT_FOUND,                         // 接続先のDUIDが見つからない
			MIC_START_HOST_ERROR,                   // ロビーにおけるマイク有効化：ホスト
			MIC_START_CLIENT_ERROR,                 // ロビーにおけるマイク有効化：クライアント
			CONNECTION_HINT,                        // 接続に関するHINT
		};

		public void UpdateErrorString(CONNECTION_ERROR_TYPE type) {
			UpdateConnectionHint();

			int connect_target;
			RemotePlayCtlMethods.getConnecttionTargetPtr.Invoke(out connect_target);
			// A target value of 0 selects the PS5 texts; any other value takes the PS4 texts.
			bool IsPS5 = connect_target == 0;

			// Each branch sets only what it shows and collapses the rest; UpdateConnectionHint
			// shows every row again first.
			if (type == CONNECTION_ERROR_TYPE.NOT_FOUND) {
				ConnectError.Text = (IsPS5) ? RpUIres._Z6a04_3 : RpUIres._Z5i034_3;
				HintTitle.Text = RpUIres._Z4e02_3;
					// Each hint row is a bullet and a description inside BulletDecoratorHintN.
					// Collapsing the decorator hides the whole row, while collapsing HintBullet1
					// alone keeps the description without its bullet.
					HintBullet1.Text = RpUIres._Z3b006_3;
				HintDescription1.Text = (IsPS5) ? RpUIres._Z6203_3 : RpUIres._Z1p05_3;
					HintBullet2.Text = RpUIres._Z3b006_3;
				HintDescription2.Text = (IsPS5) ? RpUIres._Z6513_3 : RpUIres._Z5d04_3;
				ErrorMessage.Visibility = Visibility.Collapsed;
				// A PS5 target shows two hints here and a PS4 target shows three, and the fourth
				// row is hidden either way.
				if (IsPS5) {
					BulletDecoratorHint3.Visibility = System.Windows.Visibility.Collapsed;
				}
				else {
					HintBullet3.Text = RpUIres._Z3b006_3;
					HintDescription3.Text = RpUIres._Z4c04_3;
				}
				BulletDecoratorHint4.Visibility = System.Windows.Visibility.Collapsed;
			} else if ((type == CONNECTION_ERROR_TYPE.PRIMARY_DEVICE_NOT_FOUND) && (IsPS5)) {
				ConnectError.Text = RpUIres._Z6d04_3;
				ErrorMessage.Text = RpUIres._Z6u04_3;
				HintTitle.Text = RpUIres._Z6c04_3;
				// Only the headline, the message and the hint title remain, with all four bullet
				// rows hidden.
				BulletDecoratorHint1.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint2.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint3.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint4.Visibility = System.Windows.Visibility.Collapsed;
			} else if ((type == CONNECTION_ERROR_TYPE.PRIMARY_DEVICE_NOT_FOUND_REGISTERED_DEVICE) && (IsPS5)) {
				ConnectError.Text = RpUIres._Z6a04_3;
				HintTitle.Text = RpUIres._Z2q02_3;
				HintDescription1.Text = RpUIres._Z6h03_3;
				ErrorMessage.Visibility = Visibility.Collapsed;		
				// The first row stays visible as a single description without a bullet, and the
				// remaining rows are hidden.
				HintBullet1.Visibility = Visibility.Collapsed;
				BulletDecoratorHint2.Visibility = Visibility.Collapsed;
				BulletDecoratorHint3.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint4.Visibility = System.Windows.Visibility.Collapsed;
			} else if (type == CONNECTION_ERROR_TYPE.MIC_START_HOST_ERROR) {
				ConnectError.Text = RpUIres._Z6g04_3;
				ErrorMessage.Text = RpUIres._Z6g34_3;
				HintTitle.Text = RpUIres._Z4e02_3;
				HintBullet1.Text = RpUIres._Z3b006_3;
				HintDescription1.Text = RpUIres._Z6h34_3; 
				HintBullet2.Text = RpUIres._Z3b006_3;
				HintDescription2.Text = RpUIres._Z6k04_3;
				HintBullet3.Text = RpUIres._Z3b006_3;
				// Row 3 is collapsed after its bullet is set, so only rows 1 and 2 are visible.
				BulletDecoratorHint3.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint4.Visibility = System.Windows.Visibility.Collapsed;
			} else if (type == CONNECTION_ERROR_TYPE.MIC_START_CLIENT_ERROR) {
				ConnectError.Text = RpUIres._Z5j04_3;
				ErrorMessage.Visibility = Visibility.Collapsed;
				HintTitle.Text = RpUIres._Z2q02_3;
				HintBullet1.Visibility = Visibility.Collapsed;
				HintDescription1.Text = RpUIres.MicStartClientErrorHint;
				BulletDecoratorHint2.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint3.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint4.Visibility = System.Windows.Visibility.Collapsed;
			} else if (type == CONNECTION_ERROR_TYPE.CAN_DEVICE_NOT_FOUND) {
				ConnectError.Text = RpUIres._Z6g04_3;
			ErrorMessage.Text = RpUIres._Z63054_3;
				HintTitle.Text = RpUIres.CanDeviceNotFoundHintTitle;
				BulletDecoratorHint1.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint2.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint3.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint4.Visibility = System.Windows.Visibility.Collapsed;
			} else if (type == CONNECTION_ERROR_TYPE.CAN_ERROR) {
				ConnectError.Text = RpUIres._Z5i034_3;
				ErrorMessage.Visibility = Visibility.Collapsed;
				HintTitle.Text = RpUIres._Z2q02_3;
				HintBullet1.Visibility = Visibility.Collapsed;
				HintDescription1.Text = RpUIres._Z6h34_3;
				BulletDecoratorHint2.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint3.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint4.Visibility = System.Windows.Visibility.Collapsed;
			} else if (type == CONNECTION_ERROR_TYPE.DUID_NOT_FOUND) {
				ConnectError.Text = RpUIres._Z5j04_3;
				ErrorMessage.Visibility = Visibility.Collapsed;
				HintTitle.Text = RpUIres._Z4e02_3;
				HintBullet1.Text = RpUIres._Z3b006_3;
				// Only the first hint depends on the console type; the second is shared.
				HintDescription1.Text = (IsPS5) ? RpUIres.DuidNotFoundHintPs5 : RpUIres.DuidNotFoundHintPs4;
				HintBullet2.Text = RpUIres._Z3b006_3;
				HintDescription2.Text = RpUIres.DuidNotFoundHint2;
				BulletDecoratorHint3.Visibility = System.Windows.Visibility.Collapsed;
				BulletDecoratorHint4.Visibility = System.Windows.Visibility.Collapsed;
			} else if (type == CONNECTION_ERROR_TYPE.CONNECTION_HINT) {
				ConnectError.Text = RpUIres._Z6t04_3;
				ErrorMessage.Visibility = Visibility.Collapsed;
				HintTitle.Text = RpUIres._Z4e02_3;

				RemotePlayCtlMethods.ErrorInfo error;
				RemotePlayCtlMethods.geterrPtr.Invoke(out error);

				// The first hint row appears only when the native layer reports a standard PS4
				// connection, while rows 2 to 4 are always filled and shown.
				if (RemotePlayCtlMethods.isConnectedStandardPs4Ptr.Invoke()) {
					HintBullet1.Text = RpUIres._Z3b006_3;
					HintDescription1.Text = RpUIres._Z6j03_3;
				} else {
					BulletDecoratorHint1.Visibility = System.Windows.Visibility.Collapsed;
				}
					HintBullet2.Text = RpUIres._Z3b006_3;
				HintDescription2.Text = RpUIres._Z7006_3;
					HintBullet3.Text = RpUIres._Z3b006_3;
				HintDescription3.Text = RpUIres._Z7106_3;
					HintBullet4.Text = RpUIres._Z3b006_3;
				HintDescription4.Text = RpUIres._Z5a03_3;
			}
			// UpdateLayout measures the new content right away, so a caller reading GetViewHeight
			// afterwards gets the updated ActualHeight.
			this.UpdateLayout();
		}

		/// <summary>
		/// The fourth hint row's text is not cleared here; every branch that shows it sets its
		/// text, and the others collapse it. Every row collapsed by an earlier call is shown again.
		/// </summary>
		private void UpdateConnectionHint() {
			ErrorMessage.Visibility = Visibility.Visible;
			HintBullet1.Visibility = Visibility.Visible;
			BulletDecoratorHint1.Visibility = Visibility.Visible;
			BulletDecoratorHint2.Visibility = Visibility.Visible;
			BulletDecoratorHint3.Visibility = Visibility.Visible;
			BulletDecoratorHint4.Visibility = Visibility.Visible;

			// Clearing the texts means a branch that fills fewer fields never shows text left over
			// from an earlier error.
			ConnectError.Text = "";
			ErrorMessage.Text = "";

			HintTitle.Text = "";
			HintBullet1.Text = "";
			HintDescription1.Text = "";

			HintBullet2.Text = "";
			HintDescription2.Text = "";

			HintBullet3.Text = "";
			HintDescription3.Text = "";
		}

		/// <summary>
		/// The result is the panel's rendered height plus its top and bottom margins, in
		/// device-independent units, and it is valid once UpdateErrorString has forced a layout.
		/// </summary>
		public double GetViewHeight() {
			return ErrorHintView.ActualHeight
				 + ErrorHintView.Margin.Bottom + ErrorHintView.Margin.Top;
		}


		/// <summary>
		/// Fifteen 32-bit integers are laid out in declaration order with 4-byte packing, 60 bytes
		/// in all, so reordering or retyping a field changes the memory layout used when the struct
		/// is marshaled.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
		public struct ErrorInfo {
			public int        ErrorCode;
			public int        DisconnectReason;
			public int        ConnectPathType;
			public int        GoodNetwork;
			public int		  fBadQualityReason;
			public int    	  bandWidth;
			public int        loss;
			public int        rtt;
			public int        clValid;
			public int		  cldbm;
			public int        clPercent;
			public int        svValid;
			public int		  svdbm;
			public int        svPercent;
			public int        exceptionalErrorCode;
		};
	}
}
