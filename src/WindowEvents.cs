/*
 * Event codes and handler delegate types for the WPF pages and forms: data collection, device
 * list, shutdown or standby, prohibited content, settings information, video quality and the
 * streaming toolbar. Each delegate takes a sender and its own EventArgs type. SETTING_RESULT lists
 * the outcomes of the settings screen.
 */
namespace RemoteplayUI
{
    public enum DATA_COLLECTION_WPF_EVENT : uint
    {
        RADIO_BUTTON_CHECKED
    };

    public delegate void DataCollectionWpfEventHandler(object sender, DataCollectionWpfEventArgs e);

    // データ収集ダイアログの決定ボタンの表示
    public enum DATA_COLLECTION_MODE : uint
    {
        CONNECT
    };

    public enum DEVICE_LIST_WPF_EVENT : uint
    {
        EVENT_SELECTED_DEVICE,
        EVENT_CANCEL
    };

    public delegate void DeviceListWpfEventHandler(object sender, DeviceListWpfEventArgs e);

    public enum FORM2_EVENT : uint
    {
        EVENT_SHUTDOWN,
        EVENT_CONSOLE_STANDBY
    };

    public delegate void Form2EventHandler(object sender, Form2EventArgs e);

    public enum PROHIBIT_CONTENTS_WPF_EVENT : uint
    {
        EVENT_HOME_BUTTON_CLICKED,
        EVENT_CANCEL
    };

    public delegate void ProhibitContentsWpfEventHandler(object sender, ProhibitContentsWpfEventArgs e);

    public enum SETTING_INFORMATION_WPF_EVENT : uint
    {
        HYPERLINK,
        HYPERLINK_DATA_COLLECTION
    };

    public delegate void SettingInformationWpfEventHandler(object sender, SettingInformationWpfEventArgs e);

    /// <summary>
    /// The four results run 0 to 3: OK, change PS4, IP direct and sign out.
    /// </summary>
    public enum SETTING_RESULT : uint
    {
        SETTING_RESULT_OK,
        SETTING_RESULT_CHANGE_PS4,
        SETTING_RESULT_IP_DIRECT,
        SETTING_RESULT_SIGN_OUT
    };

    /// <summary>
    /// Values 0 to 2 name the video-quality setting that changed: resolution, frame rate or HDR.
    /// </summary>
    public enum SETTING_VIDEO_QUALITY_WPF_EVENT : uint
    {
        SETTING_VIDEO_QUALITY_WPF_EVENT_PS4_RESOLUTION,
        SETTING_VIDEO_QUALITY_WPF_EVENT_FRAMERATE,
        SETTING_VIDEO_QUALITY_WPF_EVENT_HDR
    };

    public delegate void SettingVideoQualityWpfEventHandler(object sender, SettingVideoQualityWpfEventArgs e);

    public enum SETTING_WPF_EVENT : uint
    {
        HYPERLINK
    };

    public delegate void SettingWpfEventHandler(object sender, SettingWpfEventArgs e);

    public enum STREAMING_TOOLBAR_EVENT : uint
    {
        STREAMING_TOOLBAR_EVENT_SHOW,
        STREAMING_TOOLBAR_EVENT_HIDE
    };

    public delegate void StreamingToolBarEventHandler(object sender, StreamingToolBarEventArgs e);
}
