/*
 * A WPF user control with two radio buttons for the data-collection choice, localized labels, and
 * a link that opens DataCollectDetail as a modal window. The hosting form sets the initial choice
 * through SetRadioButtonValue, listens on DataCollectionWpfEvent for changes, and calls
 * getViewHeight to size its host.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RemotePlayCommon.android_communication;

namespace RemoteplayUI
{
    public partial class DataCollectionWPF : UserControl
    {
        /// <summary>
        /// Backing delegate for the event's custom add and remove; the radio handler invokes it
        /// directly.
        /// </summary>
        private DataCollectionWpfEventHandler m_handler;
        public event DataCollectionWpfEventHandler DataCollectionWpfEvent
        {
            add { m_handler += value; }
            remove { m_handler -= value; }
        }

        public DataCollectionWPF()
        {
            InitializeComponent();
            DataCollectionTitle.Text = RpUIres.byw;

            FullData.Content = RpUIres.bxw;
            FullDataDetail.Text = RpUIres.cbx;

            LimitedData.Content = RpUIres.byp;
            LimitedDetail.Text = RpUIres.byq;

            Description.Text = RpUIres.cbh;

            BrowseBlock1.Text = RpUIres.bvo;
            LocaleChecker.AdjustFontAndLayoutForWindowsControls(this);
        }

        public void SetRadioButtonValue(int value)
        {
            // VALUE_OFF checks LimitedData and VALUE_ON checks FullData; any other value clears
            // both.
            switch (value)
            {
                case (int)DataCollectionEnum.VALUE_OFF:
                    LimitedData.IsChecked = true;
                    break;
                case (int)DataCollectionEnum.VALUE_ON:
                    FullData.IsChecked = true;
                    break;
                default:
                    LimitedData.IsChecked = false;
                    FullData.IsChecked = false;
                    break;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. The string must match the FullData x:Name, or
        /// every check reports 3.
        /// </summary>
        private void OnRadioButtonChecked1(object sender, RoutedEventArgs e)
        {
            DataCollectionWpfEventArgs args = new DataCollectionWpfEventArgs();
            args.result = DATA_COLLECTION_WPF_EVENT.RADIO_BUTTON_CHECKED;
            // FullData maps to VALUE_ON; any other sender, LimitedData included, maps to
            // VALUE_OFF.
            if (((System.Windows.Controls.RadioButton)sender).Name == "FullData")
            {
                args.checked_index = (int)DataCollectionEnum.VALUE_ON;
            }
            else
            {
                args.checked_index = (int)DataCollectionEnum.VALUE_OFF;
            }
            m_handler(this, args);
        }
        private void UriClick(object sender,System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // ShowDialog blocks until the detail window closes. A form shown modally is not
            // disposed when it closes, so it is disposed explicitly here.
            DataCollectDetail data_collect_detail = new DataCollectDetail();
            data_collect_detail.ShowDialog();
            data_collect_detail.Dispose();
        }
        public double getViewHeight()
        {
            // ActualHeight is only meaningful after layout, which is why the host calls this from
            // its Shown handler. Adding the top and bottom margins of both elements gives the full
            // outer height in WPF units.
            double height = RootPanel.ActualHeight;
            return height + RootPanel.Margin.Bottom + RootPanel.Margin.Top + RootView.Margin.Bottom + RootView.Margin.Top;
        }
    }
    /// <summary>
    /// Carries the event kind in result and, for radio checks, the DataCollectionEnum value in
    /// checked_index.
    /// </summary>
    public class DataCollectionWpfEventArgs: EventArgs
    {
        public DATA_COLLECTION_WPF_EVENT result;
        public int increase_size;
        public int checked_index;
    }
}
