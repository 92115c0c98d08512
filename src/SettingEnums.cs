namespace RemotePlayCommon.android_communication
{
    /// <summary>
    /// The setting values that SettingValue stores and checks. Resolution, frame rate, HDR and
    /// window mode are stored as these indexes; bitrate and fps hold the values sent to the
    /// streaming library.
    /// </summary>
    public enum BITRATE : int
    {
        KBPS_2000 = 2000,
        KBPS_6000 = 6000,
        KBPS_10000 = 10000,
        KBPS_15000 = 15000
    };

    public enum FPS : int
    {
        FPS_15 = 15,
        FPS_30 = 30,
        FPS_60 = 60
    };

    /// <summary>
    /// VALUE_1920_1080 is the lowest and VALUE_2048_1080 the highest index.
    /// </summary>
    public enum ResolutionRangeEnum : int
    {
        VALUE_1920_1080,
        VALUE_1280_720,
        VALUE_960_540,
        VALUE_2048_1080
    };

    public enum PprResolutionValueEnum : int
    {
        VALUE_1920_1080,
        VALUE_1280_720,
        VALUE_960_540,
        VALUE_2048_1080
    };

    public enum FramerateEnum : int
    {
        VALUE_30,
        VALUE_60,
        VALUE_15
    };

    public enum HdrEnum : int
    {
        VALUE_OFF,
        VALUE_ON
    };

    /// <summary>
    /// The highest volume that is saved.
    /// </summary>
    public enum SoundVolumeRangeEnum : int
    {
        VALUE_80 = 80
    };

    public enum WindowModeEnum : int
    {
        VALUE_NORMAL,
        VALUE_MAX
    };

    /// <summary>
    /// The data-collection choice: 3 for limited data, 4 for full data (DataCollectionWPF). -1,
    /// for no choice yet, is not an entry.
    /// </summary>
    public enum DataCollectionEnum : int
    {
        VALUE_OFF = 3,
        VALUE_ON = 4
    };

    public enum FirstLowQualityMessageEnum : int
    {
        VALUE_OFF,
        VALUE_ON
    };

    public enum DisplayedHWKeyboardNotice : int
    {
        VALUE_OFF,
        VALUE_ON
    };
}
