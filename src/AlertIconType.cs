namespace RemoteplayUI
{
    // AlertMessage に表示するアラートの種類
    public enum AlertIconType
    {
        TYPE_CONTROLLER_DISCONNECTED,
        TYPE_CONTROLLER_LOW_BATTERY,
        TYPE_MIC_OFF,
        TYPE_NO_MIC,
        TYPE_CONTROLLER_UPDATE_BOND,
        TYPE_CONTROLLER_UPDATE_HUNT
    };
}
