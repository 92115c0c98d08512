/*
 * Builds a settings panel for video quality: an HDR checkbox plus resolution and frame-rate combo
 * boxes, labelled from RpUIres strings. Init must run once after construction to fill the text,
 * the items and the starting state. Each user change is then passed to the single
 * SettingVideoQualityWpfEvent as one args object whose result field says which setting changed.
 * Handlers return at once when nothing is subscribed.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RemoteplayUI;

namespace RemoteplayUI
{
/// <summary>
/// Only the field matching result is filled: isHdrEnabled for the HDR event, selectedIndex for
/// resolution or frame rate; the other keeps its default.
/// </summary>
public class SettingVideoQualityWpfEventArgs : EventArgs
{
    public SETTING_VIDEO_QUALITY_WPF_EVENT result;
    public bool isHdrEnabled;
    public int selectedIndex;
}

/// <summary>
/// SettingVideoQualityWPF.xaml の相互作用ロジック
/// </summary>
public partial class SettingVideoQualityWPF : UserControl
{
    /// <summary>
    /// Raised synchronously on the UI thread from the control's handlers; it is null until a parent
    /// subscribes.
    /// </summary>
    public event SettingVideoQualityWpfEventHandler SettingVideoQualityWpfEvent;
    public SettingVideoQualityWPF()
    {
        InitializeComponent();
        LocaleChecker.AdjustFontAndLayoutForWindowsControls(this);
    }
    /// <summary>
    /// The indexes select items in the order they are added below, so the resolution index maps 0
    /// to 720p, 1 to 1080p and 2 to 2160p, and the frame-rate index maps 0 to 60 and 1 to 120.
    /// </summary>
    public void Init(bool isEnableHdr, int indexPs4, int frameRateIndex)
    {
        // 各要素の文字列設定
        TextBlockPprLabel.Text = RpUIres.strPprLabel;
        TextBlockHdrLabel.Text = RpUIres.strHdrLabel;
        TextBlockHdr.Text = RpUIres.strHdr;
        TextBlockHdrGuide.Text = RpUIres.strHdrConfirm + "\n" + RpUIres.strDot + RpUIres.strPprConfigure + "\n" +
                                 RpUIres.strDot + RpUIres.strPs5ToShield + "\n" +
                                 RpUIres.strDot + RpUIres.strShield2019TvSetting;

        // When HDR is unsupported, the stored isEnableHdr is ignored and the box is forced
        // unchecked, so it cannot show a value the user cannot change.
        CheckBoxHdr.IsEnabled = RemotePlayCtlMethods.isHdrSupportedPtr();
        if (CheckBoxHdr.IsEnabled)
        {
            CheckBoxHdr.IsChecked = isEnableHdr;
        }
        else
        {
            CheckBoxHdr.IsChecked = false;
            // Alpha 0x71 out of 0xFF gives roughly 44 percent opaque black, which greys the label
            // to match the disabled box.
            TextBlockHdr.Foreground = new SolidColorBrush(Color.FromArgb(0x71, 0x00, 0x00, 0x00));
        }

        TextBlockPs4Label.Text = RpUIres.strPs5Label;
        TextBlockPs4Resolution.Text = RpUIres.strPs5Resolution;
        TextBlockPs4ResolutionGuide.Text = RpUIres.strPs5ResolutionGuide1 + "\n" + RpUIres.strPs5ResolutionGuide2;
        ComboBoxPs4Resolution.Items.Add(RpUIres.strPs5_720p);
        ComboBoxPs4Resolution.Items.Add(RpUIres.strPs5_1080p);
        ComboBoxPs4Resolution.Items.Add(RpUIres.strPs5_2160p);
        // Setting SelectedIndex after the items exist can raise SelectionChanged, so a subscriber
        // attached before Init may receive these starting values as events.
        ComboBoxPs4Resolution.SelectedIndex = indexPs4;

        TextBlockPs4FrameRate.Text = RpUIres.strPs5FrameRate;
        TextBlockPs4FrameRateGuide.Text = RpUIres.strPs5FrameRateGuide;
        ComboBoxPs4FrameRate.Items.Add(RpUIres.strPs5FrameRate60);
        ComboBoxPs4FrameRate.Items.Add(RpUIres.strPs5FrameRate120);
        ComboBoxPs4FrameRate.SelectedIndex = frameRateIndex;
    }
    private void CheckBoxHdr_Checked(object sender, System.Windows.RoutedEventArgs e)
    {
        // 親ハンドラを呼び出し
        if (SettingVideoQualityWpfEvent == null)
            return;
        SettingVideoQualityWpfEventArgs args = new SettingVideoQualityWpfEventArgs();
        args.result = SETTING_VIDEO_QUALITY_WPF_EVENT.SETTING_VIDEO_QUALITY_WPF_EVENT_HDR;
        args.isHdrEnabled = true;
        SettingVideoQualityWpfEvent(sender, args);
    }
    private void CheckBoxHdr_Unchecked(object sender, System.Windows.RoutedEventArgs e)
    {
        // 親ハンドラを呼び出し
        if (SettingVideoQualityWpfEvent == null)
            return;
        SettingVideoQualityWpfEventArgs args = new SettingVideoQualityWpfEventArgs();
        args.result = SETTING_VIDEO_QUALITY_WPF_EVENT.SETTING_VIDEO_QUALITY_WPF_EVENT_HDR;
        args.isHdrEnabled = false;
        SettingVideoQualityWpfEvent(sender, args);
    }
    private void ComboBoxPs4Resolution_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        // 親ハンドラを呼び出し
        if (SettingVideoQualityWpfEvent == null)
            return;
        SettingVideoQualityWpfEventArgs args = new SettingVideoQualityWpfEventArgs();
        args.result = SETTING_VIDEO_QUALITY_WPF_EVENT.SETTING_VIDEO_QUALITY_WPF_EVENT_PS4_RESOLUTION;
        // SelectedIndex is -1 when the selection is cleared, and that value is forwarded
        // unchanged.
        args.selectedIndex = ComboBoxPs4Resolution.SelectedIndex;
        SettingVideoQualityWpfEvent(sender, args);
    }
    private void ComboBoxPs4FrameRate_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // 親ハンドラを呼び出し
        if (SettingVideoQualityWpfEvent == null)
            return;
        SettingVideoQualityWpfEventArgs args = new SettingVideoQualityWpfEventArgs();
        args.result = SETTING_VIDEO_QUALITY_WPF_EVENT.SETTING_VIDEO_QUALITY_WPF_EVENT_FRAMERATE;
        // Read from the combo box rather than from e, so the value is the box's current index.
        args.selectedIndex = ComboBoxPs4FrameRate.SelectedIndex;
        SettingVideoQualityWpfEvent(sender, args);
    }
}
}
