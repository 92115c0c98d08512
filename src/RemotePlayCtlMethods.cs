/*
 * Holds the managed signatures and the storage for the entry points of the native remote-play
 * control library. Each public static field holds a delegate of one of the FunctionNN types and
 * starts out null, so it must be assigned before RemotePlayCtl forwards a call to it; otherwise
 * the call throws NullReferenceException. The delegate signatures fix how arguments cross the
 * boundary: string parameters go as UTF-16 pointers, StringBuilder parameters receive text that
 * the native side writes, and out parameters receive values through pointers. ErrorInfo is the one
 * struct here, and the native side fills it through geterrPtr.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RemoteplayUI
{
    /**
     * DLL側にあるメソッドの定義。delegateのMarshalAsにCallConv = CallingConvention.Cdecl
     * の指定を入れると呼び出しに失敗するので、MarshalAsは指定しないこと。
     * DLL側の名前とFormの名前空間が衝突していたため、DLL側のメソッド名の末尾に[Function]をついて
     * C#のメソッド名の衝突を回避している。
     **/

    public static class RemotePlayCtlMethods
    {
        /// <summary>
        /// Flat block of fifteen 32-bit ints, 60 bytes. Sequential layout keeps the declared order,
        /// so a field can't be reordered, added or removed unless the native side matches. CharSet
        /// has no effect because no field is a string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct ErrorInfo
        {
            public int ErrorCode;
            public int DisconnectReason;
            public int ConnectPathType;
            public int GoodNetwork;
            public int fBadQualityReason;
            public int bandWidth;
            public int loss;
            public int rtt;
            /// <summary>
            /// clValid, cldbm and clPercent have the same shape as svValid, svdbm and svPercent
            /// below: a flag followed by two int readings.
            /// </summary>
            public int clValid;
            public int cldbm;
            public int clPercent;
            public int svValid;
            public int svdbm;
            public int svPercent;
            public int exceptionalErrorCode;
        }

        /// <summary>
        /// Every field from here on is a public static slot that stays null until some code assigns
        /// a delegate bound to the native entry point. Nothing in this class assigns them, and
        /// invoking an unassigned slot throws NullReferenceException.
        /// </summary>
        public static Function1 initPtr;
        public static Function2 sendvideohPtr;
        public static Function3 constartPtr;
        public static Function4 setvideoresPtr;
        public static Function5 setbwspeedPtr;
        public static Function6 setvideofpsPtr;
        public static Function7 conabrtPtr;
        public static Function8 finPtr;
        public static Function9 startcapPtr;
        public static Function10 stopcapPtr;
        public static Function13 geterrPtr;
        public static Function14 getcliverPtr;
        public static Function15 resizewinPtr;
        public static Function16 senddeterPtr;
        public static Function101 sendPadPtr;
        public static Function102 togloPtr;
        public static Function103 swloPtr;
        public static Function104 mvloPtr;
        public static Function105 startpinPtr;
        public static Function106 inputpassPtr;
        public static Function107 isps4regPtr;
        public static Function108 clistartPtr;
        public static Function109 starthomePtr;
        public static Function110 startinetPtr;
        public static Function111 startdiagnatPtr;
        public static Function113 getpadbatPtr;
        public static Function114 getnpconfPtr;
        public static Function115 removeregkeyPtr;
        public static Function116 isoppadPtr;
        public static Function117 getfpsPtr;
        public static Function118 getnatPtr;
        public static Function119 getratevaluePtr;
        public static Function120 videotermPtr;
        public static Function121 setoidPtr;
        public static Function122 isconpadPtr;
        public static Function123 setoskPtr;
        public static Function124 setoskinPtr;
        public static Function125 notifyoskstopPtr;
        public static Function126 getoskparam;
        public static Function127 getoskfilterPtr;
        public static Function128 susvideoPtr;
        public static Function129 resvideoPtr;
        public static Function130 iswifiPtr;
        public static Function131 startmicPtr;
        public static Function132 stopmicPtr;
        public static Function133 setmutPtr;
        public static Function134 regmicvolPtr;
        public static Function135 unregmicvolPtr;
        public static Function136 enablebiPtr;
        public static Function137 sendmainwindowhandlePtr;
        public static Function138 getoskDisplayedTextPtr;
        public static Function139 setConnecttionTargetPtr;
        public static Function140 setaccountidPtr;
        public static Function141 isHdrSupportedPtr;
        public static Function142 setEnableHdrStreamPtr;
        public static Function143 getRegisteredDeviceInfoPtr;
        public static Function144 requestDeviceListPtr;
        public static Function145 getDeviceListPtr;
        public static Function146 setAccessTokenPtr;
        public static Function147 setSelectedDeviceListIndexPtr;
        public static Function148 getConnecttionTargetPtr;
        public static Function149 getSelectedDeviceListIndexPtr;
        public static Function150 requestTargetOnStandbyPtr;
        public static Function151 requestTargetToHomeScreenPtr;
        public static Function152 checkUpdatePtr;
        public static Function153 getUpdateInfoPtr;
        public static Function154 setMuteStatePtr;
        public static Function155 getPadInfomationPtr;
        public static Function156 getAccountIdPtr;
        public static Function157 IsChildAccountPtr;
        public static Function158 isConnectedStandardPs4Ptr;
        public static Function159 setLockKeyboardPtr;
        public static Function160 addKeyboardPtr;
        public static Function161 removeKeyboardPtr;
        public static Function162 setKeyboardDataPtr;
        public static Function163 resetKeyboardDataPtr;
        public static Function164 enableKeyboardInputPtr;
        public static Function165 setTextScalePtr;
        public static Function166 setVolumeForAppSpeakerPtr;
        public static Function167 getVolumeForAppSpeakerPtr;
        public static Function168 setNpIdInfoPtr;
        /// <summary>
        /// Function1 is the type of initPtr. No delegate type here has an UnmanagedFunctionPointer
        /// attribute, so the interop default calling convention applies to each one. The string is
        /// marshaled as a pointer to a null-terminated UTF-16 buffer, and that buffer lives only
        /// for the duration of the call.
        /// </summary>
        public delegate int Function1(IntPtr param0, [MarshalAs(UnmanagedType.LPWStr)] String param1);
        public delegate int Function2(IntPtr param0);
        public delegate int Function3([MarshalAs(UnmanagedType.LPWStr)] String param0);
        public delegate int Function4(int param0);
        public delegate int Function5(int param0);
        public delegate int Function6(int param0);
        public delegate int Function7();
        public delegate int Function8();
        /// <summary>
        /// Function9 is the type of startcapPtr. By default each bool argument is marshaled as a
        /// 4-byte Win32 BOOL, 0 or 1, so the native side receives int-sized flags.
        /// </summary>
        public delegate int Function9(int param0, bool param1, bool param2);
        public delegate int Function10();
        /// <summary>
        /// Function13 passes a pointer to an ErrorInfo. The native side writes it, and after the
        /// call the managed copy holds all 15 ints.
        /// </summary>
        public delegate int Function13(out ErrorInfo param0);
        public delegate int Function14(out int param0, out int param1);
        public delegate int Function15(int param0, int param1);
        public delegate int Function16();

        public delegate int Function101(int param0);
        public delegate int Function102();
        public delegate int Function103();
        public delegate int Function104();
        public delegate int Function105([MarshalAs(UnmanagedType.LPWStr)] String param0);

        public delegate int Function106(IntPtr param0);
        public delegate int Function107();
        public delegate int Function108();
        public delegate int Function109();
        /// <summary>
        /// A null string argument is passed to the native side as a null pointer.
        /// </summary>
        public delegate int Function110([MarshalAs(UnmanagedType.LPWStr)] String param0);
        public delegate int Function111();
        public delegate int Function113(out int param0, out int param1, out int param2);
        /// <summary>
        /// Function114 is the type of getnpconfPtr. Each StringBuilder is passed as a writable
        /// UTF-16 buffer of Capacity characters plus a terminator and is copied back into the
        /// builder after the call, so callers must give enough capacity beforehand.
        /// </summary>
        public delegate int Function114([MarshalAs(UnmanagedType.LPWStr)] StringBuilder param0, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder param1, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder param2);
        public delegate int Function115();
        public delegate int Function116();
        /// <summary>
        /// Function117 and Function119 return a double through an out pointer; RemotePlayCtl uses
        /// them for the frame rate and the bandwidth estimate.
        /// </summary>
        public delegate int Function117(out double param0);
        public delegate int Function118(out int param0, out int param1);
        public delegate int Function119(out double param0);
        public delegate int Function120();
        public delegate int Function121([MarshalAs(UnmanagedType.LPWStr)] String param0);
        public delegate int Function122();
        public delegate int Function123(int param0);
        /// <summary>
        /// Function124 pairs a window handle with text; RemotePlayCtl passes the first open form's
        /// Handle here for OSK input.
        /// </summary>
        public delegate int Function124(IntPtr param0, [MarshalAs(UnmanagedType.LPWStr)] String param1);
        public delegate int Function125(int param0);
        /// <summary>
        /// Function126 and Function138 have the same shape: a handle goes in, and the native side
        /// writes text into the StringBuilder buffer.
        /// </summary>
        public delegate int Function126(IntPtr param0, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder param1);
        public delegate int Function127(IntPtr param0);
        public delegate int Function128();
        public delegate int Function129();
        /// <summary>
        /// Function130, Function141 and Function158 return bool, which is marshaled from a 4-byte
        /// BOOL, so any nonzero native return reads as true.
        /// </summary>
        public delegate bool Function130();
        public delegate int Function131();
        public delegate int Function132();
        public delegate int Function133(bool param0);
        public delegate int Function134();
        public delegate int Function135();
        public delegate int Function136(bool param0);
        public delegate int Function137(IntPtr param0);
        public delegate int Function138(IntPtr param0, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder param1);
        public delegate int Function139(int param0);
        public delegate int Function140([MarshalAs(UnmanagedType.LPWStr)] String param0);
        public delegate bool Function141();
        public delegate int Function142(bool param0);
        public delegate int Function143(IntPtr param0);
        /// <summary>
        /// Function144 takes two uint values, so a negative int can't be passed without an explicit
        /// cast.
        /// </summary>
        public delegate int Function144(uint param0, uint param1);
        public delegate int Function145(IntPtr param0, uint param1);
        public delegate int Function146([MarshalAs(UnmanagedType.LPWStr)] String param0);
        public delegate int Function147(int param0);
        public delegate int Function148(out int param0);
        public delegate int Function149();
        public delegate int Function150();
        public delegate int Function151();
        /// <summary>
        /// Function152 takes an app type string followed by three version ints;
        /// RemotePlayCtl.CheckAppUpdate passes major, minor and grade in that order.
        /// </summary>
        public delegate int Function152([MarshalAs(UnmanagedType.LPWStr)] string param0, int param1, int param2, int param3);
        public delegate int Function153([MarshalAs(UnmanagedType.LPWStr)] StringBuilder param0, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder param1);
        public delegate int Function154(int param0);
        /// <summary>
        /// Function155 writes one int and one bool through pointers, and the out bool is also read
        /// back as a 4-byte BOOL.
        /// </summary>
        public delegate int Function155(out int param0, out bool param1);
        public delegate int Function156([MarshalAs(UnmanagedType.LPWStr)] StringBuilder param0, uint param1);
        public delegate int Function157(int param0, bool param1, [MarshalAs(UnmanagedType.LPWStr)] string param2);
        public delegate bool Function158();
        public delegate int Function159(bool param0);
        public delegate int Function160(uint param0);
        public delegate int Function161(uint param0);
        public delegate int Function162(uint param0);
        public delegate int Function163(uint param0);
        public delegate int Function164(uint param0, bool param1);
        public delegate int Function165(uint param0);
        public delegate int Function166(int param0);
        public delegate int Function167(out int param0);
        /// <summary>
        /// Function168 is the type of setNpIdInfoPtr: three strings, each marshaled as its own
        /// temporary UTF-16 buffer.
        /// </summary>
        public delegate int Function168([MarshalAs(UnmanagedType.LPWStr)] string param0, [MarshalAs(UnmanagedType.LPWStr)] string param1, [MarshalAs(UnmanagedType.LPWStr)] string param2);
    };
}
