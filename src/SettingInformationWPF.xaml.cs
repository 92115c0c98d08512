/*
 * Fills an information page for the app. Init writes localized labels, the product version, the
 * NAT type number and an app icon into the XAML-defined controls, and greys out the
 * data-collection link when the stored setting asks for it. Two hyperlink handlers pass clicks on
 * to subscribers of SettingInformationWpfEvent as a result code, so the parent decides what
 * happens. updateNatType can later replace the NAT text, then resizes the notices text box to fill
 * the space below it using the control's ActualHeight.
 */
using RemoteplayUI.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;

namespace RemoteplayUI
{
    public class SettingInformationWpfEventArgs : EventArgs
    {
        /// <summary>
        /// Tells the subscriber which link was clicked; the two RequestNavigate handlers below set
        /// it.
        /// </summary>
        public SETTING_INFORMATION_WPF_EVENT result;
    }

    /// <summary>
    /// アプリケーション情報
    /// </summary>
    public partial class SettingInformationWPF : UserControl
    {
        public event SettingInformationWpfEventHandler SettingInformationWpfEvent;

        public SettingInformationWPF()
        {
            InitializeComponent();

            LocaleChecker.AdjustFontAndLayoutForWindowsControls(this);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init(int nattype)
        {
            // バージョン情報
            var versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            string rpversion = string.Format(RpUIres.ccx + "画面をサポートバージョン: {0}.{1}.{2}.{3}",
                versionInfo.ProductMajorPart,
                versionInfo.ProductMinorPart,
                versionInfo.ProductBuildPart,
                versionInfo.ProductPrivatePart);

            // アプリケーション名
            this.TextBlockAppNameLabel.Text = RpUIres.car;

            // バージョン
            this.TextBlockVersion.Text = rpversion;

            // 著作権表記
            this.TextBlockCopyRight.Text = "著作権\r\n© 2024 Sony Interactive Entertainment Inc.";

            // 利用規約
            this.BrowseBlockUserAgreement.Text = RpUIres.ccu;

            // ユーザーの同意に基づいてデータを収集及び利用する方法
            this.BrowseBlockAppDataCollection.Text = RpUIres.bvs;

            // NATタイプ
            TextBlockNatTypeLabel.Text = RpUIres.bzd;

            // 知的財産権に対する表示
            TextBlockIntellectualPropertyNotices.Text = RpUIres.byh;

            // テキストボックス部分の表記
            TextBoxIntellectualPropertyNotices.Text = RemoteplayUI.Properties.Resources.cfr;

            //NATタイプ更新
            var newtext = RpUIres.ccn.Replace("%NatType%", nattype.ToString());
            // The %NatType% placeholder in the localized template is replaced by the number, so
            // with nattype 2 the text reads as the template with 2 in place of the placeholder.
            this.TextBlockNatType.Text = newtext;

            SettingValue appSetting = new SettingValue();
            // When the stored data-collection value equals RESULT_GO_BACK_TO_PREVIOUS_PAGE, the
            // link is disabled and its text is drawn in black at alpha 111 of 255, so it looks
            // greyed out.
            if (appSetting.DataCollectionValue == RemoteplayUI.RpUIres.dataCollection.RESULT_GO_BACK_TO_PREVIOUS_PAGE)
            {
                HyperLinkAppDataCollection.IsEnabled = false;
                hyperlinkAppDataCollectionAppDataCollection.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(111, 0, 0, 0));
            }

            var appIcon = RemoteplayUI.Properties.Resources.RemotePlayAppIcon128;
            var appIconWPFFile = new MemoryStream();
            if (LocaleChecker.IsRtl())
            {
                // RTLの場合は左右反転させておく
                appIcon.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            // WPF cannot use the System.Drawing bitmap directly, so it is encoded as PNG into
            // memory and decoded back as a WPF image.
            appIcon.Save(appIconWPFFile, System.Drawing.Imaging.ImageFormat.Png);
            // Save leaves the stream at its end, so it is rewound for the decoder.
            appIconWPFFile.Position = 0;
            // A PNG holds a single frame, so Frames[0] is the whole icon.
            ImageSource iconImage = new PngBitmapDecoder(appIconWPFFile, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default).Frames[0];
            AppIcon.Source = iconImage;
        }

        /// <summary>
        /// ハイパーリンククリック時に呼ばれるハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // With no subscriber the click is ignored; the handler never reads e and only reports
            // which link was used.
            if (SettingInformationWpfEvent == null)
            {
                return;
            }
            var arg = new SettingInformationWpfEventArgs();
            arg.result = SETTING_INFORMATION_WPF_EVENT.HYPERLINK;
            SettingInformationWpfEvent(sender, arg);
        }

        /// <summary>
        /// データ収集のハイパーリンククリック時に呼ばれるハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyperlinkAppDataCollection_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            if (SettingInformationWpfEvent == null)
            {
                return;
            }
            var arg = new SettingInformationWpfEventArgs();
            arg.result = SETTING_INFORMATION_WPF_EVENT.HYPERLINK_DATA_COLLECTION;
            SettingInformationWpfEvent(sender, arg);
        }

        /// <summary>
        /// natタイプを更新
        /// </summary>
        public void updateNatType(string natType)
        {
            // Unlike Init, the text is shown as given, with no template substitution.
            this.TextBlockNatType.Text = natType;

            this.TextBlockNatType.UpdateLayout();
            // Layout is forced first so the position read here reflects the new text's height;
            // TranslatePoint gives the top of the notices area relative to InformationArea.
            var iPNArea  = this.IntellectualPropertyNoticesArea.TranslatePoint(new System.Windows.Point(0, 0), this.InformationArea);
            // The text box takes the remaining height minus a fixed 15 pixels (12 + 3). With
            // ActualHeight 500 and the area at Y 300, it becomes 185.
            this.TextBoxIntellectualPropertyNotices.Height = this.ActualHeight - (iPNArea.Y + 12 + 3);
            this.TextBoxIntellectualPropertyNotices.UpdateLayout();
        }
    }
}
