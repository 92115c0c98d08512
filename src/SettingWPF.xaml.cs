/*
 * Shows the signed-in account on a settings page. Init sets the fixed labels, UpdateAccountInfo
 * and UpdateIcon copy the online ID, name, avatar and a membership badge from the AccountInfo
 * singleton into the controls, and ClearAccountInfo empties them again. Images held as
 * System.Drawing bitmaps are turned into WPF image sources by writing them as PNG to a memory
 * stream and decoding that stream. Clicking the hyperlink raises SettingWpfEvent with a HYPERLINK
 * result for the parent to act on.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace RemoteplayUI
{
    public class SettingWpfEventArgs : EventArgs
    {
        public SETTING_WPF_EVENT result;
        public bool isChecked;
    }

    /// <summary>
    /// アカウント情報
    /// </summary>
    public partial class SettingWPF : UserControl
    {
        public event SettingWpfEventHandler SettingWpfEvent;

        public SettingWPF()
        {
            InitializeComponent();

            LocaleChecker.AdjustFontAndLayoutForWindowsControls(this);
        }

        public void Init()
        {
            this.TextBlockPSNLabel.Text = RpUIres.cay;
            this.BrowseBlockSignOut.Text = RpUIres.cbz;
        }

        /// <summary>
        /// Account情報の表示更新
        /// </summary>
        public void UpdateAccountInfo()
        {
            // A null online ID is shown as empty text.
            this.OnlineId.Text = (AccountInfo.GetInstance.OnlineId != null) ? AccountInfo.GetInstance.OnlineId : "";
            // The two names are joined with one space. C# concatenation treats a null name as
            // empty, so two null names give a single space.
            this.AccountName.Text = AccountInfo.GetInstance.UserFirstName + " " + AccountInfo.GetInstance.UserLastName;
        }

        public void UpdateIcon(float scale)
        {
            var img = AccountInfo.GetInstance.AvatarIcon;
            // Without an avatar the method returns before the badge and layout steps, leaving
            // whatever images were set earlier.
            if (img == null)
            {
                return;
            }
            var ms = new System.IO.MemoryStream();
            try
            {
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                System.Windows.Media.ImageSource source = new System.Windows.Media.Imaging.PngBitmapDecoder(ms, System.Windows.Media.Imaging.BitmapCreateOptions.PreservePixelFormat, System.Windows.Media.Imaging.BitmapCacheOption.Default).Frames[0];
                this.AvatarIconBrush.ImageSource = source;
                // The circle behind the avatar is made visible only after a successful decode.
                this.AvatarIconBackground.Visibility = Visibility.Visible;
            }
            catch (Exception)
            {
                // If encoding or decoding fails, the avatar is cleared but the background keeps
                // its current visibility.
                this.AvatarIconBrush.ImageSource = null;
            }

            // For non-members PlusIcon is not touched here; ClearAccountInfo is what resets it.
            if (AccountInfo.GetInstance.PlusMember == true)
            {
                // plus
                var bitmap = RemoteplayUI.Properties.Resources.icon_ps_plus;
                var memoryStream = new System.IO.MemoryStream();
                try
                {
                    bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    System.Windows.Media.ImageSource source = new System.Windows.Media.Imaging.PngBitmapDecoder(memoryStream, System.Windows.Media.Imaging.BitmapCreateOptions.PreservePixelFormat, System.Windows.Media.Imaging.BitmapCacheOption.Default).Frames[0];
                    this.PlusIcon.Source = source;
                }
                catch (Exception)
                {
                    this.PlusIcon.Source = null;
                }
            }
            // Forces a layout pass so the new images are measured and arranged at once.
            this.UpdateLayout();
        }

        /// <summary>
        /// Account情報の表示クリア
        /// </summary>
        public void ClearAccountInfo()
        {
            this.OnlineId.Text = "";
            this.AccountName.Text = "";
            this.AvatarIconBrush.ImageSource = null;
            this.PlusIcon.Source = null;
        }

        /// <summary>
        /// ハイパーリンククリック時に呼ばれるハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // With no subscriber the click is ignored; e is not read.
            if (SettingWpfEvent == null)
            {
                return;
            }
            var arg = new SettingWpfEventArgs();
            arg.result = SETTING_WPF_EVENT.HYPERLINK;
            SettingWpfEvent(sender, arg);
        }
    }
}
