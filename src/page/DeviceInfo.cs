/*
 * Structs with fixed-size inline string buffers that hold entries of the send-target list and the
 * registered device.
 */
using System.Runtime.InteropServices;

namespace RemoteplayUI.page
{
    // 送信先リストの機器情報
    public struct DeviceInfo
    {
        public int deviceType;
        /// <summary>
        /// No CharSet is given, so Ansi applies: 130 bytes inline, at most 129 characters plus a
        /// terminator, and longer text is cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 130)]
        public string deviceNameStr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string latestLoginStr;
        public uint index;
        /// <summary>
        /// bool fields marshal as 4-byte BOOL values.
        /// </summary>
        public bool isRegisteredDeviceData;
    }

    // 登録済み機器情報
    public struct RegisteredDeviceInfo
    {
        public bool isValidData;
        public int deviceType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 130)]
        public string deviceNameStr;
        public bool isAvailableDuid;
    }
}
