namespace RemoteplayUI.api
{
    // 利用中/非利用中判定コールバック（スライスパレットID 0～15,127）
    public delegate void SetSliceIDCallback(int slicePaletteId);
}
