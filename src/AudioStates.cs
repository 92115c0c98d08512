/*
 * Integer enums for audio state: the microphone input state, with INVALID last, and four volume
 * levels rising from MUTE to SOUND_HI.
 */
namespace RemoteplayUI
{
    // マイク入力状態
    public enum MIC_IN_STATE : int
    {
        MIC_IN_UNREGISTERED,    // 未使用（ミュート）
        MIC_IN_REGISTERED,      // 使用中
        MIC_IN_DISCONNECTED,    // マイクなし
        MIC_IN_REJECTED,        // 使用禁止
        INVALID
    };

    // 音量状態
    public enum SOUND_VOLUME_STATE : int
    {
        MUTE,
        SOUND_LOW,
        SOUND_MIDDLE,
        SOUND_HI
    };
}
