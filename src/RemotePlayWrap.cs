/*
 * Defines the event codes and OSK parameter constants shared with the native remote-play library,
 * plus RemotePlayCtl, a static facade that UI code calls instead of the raw delegates. Nearly
 * every facade method forwards its arguments to one delegate field of RemotePlayCtlMethods and
 * returns the native int or bool unchanged, so a method works only after its field has been
 * assigned. A few OSK and callback methods also take the first open Windows Forms form, cast it to
 * RemotePlayWindows, and pass its window handle or a function pointer to the native side. MsgEvent
 * is the public slot for a handler that takes an RpEvent code and a raw byte payload.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows.Interop;
using RemoteplayUI.api;


namespace RemoteplayUI
{
    /**
     * リモートプレイ制御用DLLを操作するクラス。
     * 公開関数はShareコードのEmulatorConnecterRemotePlayロジックと同じはずなので
     * そのまま動作するはず。
     **/

    public enum RpEvent
    {
        /// <summary>
        /// Values are implicit and sequential from ERROR = 0, so each code depends on its position;
        /// VIDEO_START, the last implicit member, is 53. Reordering or inserting a member shifts
        /// every later implicit code.
        /// </summary>
        BELRAVEL_RP_EVENT_ERROR,
        BELRAVEL_RP_EVENT_START_SEARCH_NEARBY,
        BELRAVEL_RP_EVENT_START_SEARCH_INTERNET,
        BELRAVEL_RP_EVENT_TURNING_ON_PS4,
        BELRAVEL_RP_EVENT_PIN_CODE_IS_REQUIRED,
        BELRAVEL_RP_EVENT_START_DEVICE_REGISTRATION,
        BELRAVEL_RP_EVENT_PASSCODE_IS_REQUIRED,
        BELRAVEL_RP_EVENT_RESULT_PASSCODE,
        BELRAVEL_RP_EVENT_START_BANDWIDTH_CHECK,
        BELRAVEL_RP_EVENT_START_STREAMING,
        BELRAVEL_RP_EVENT_STOP_COMPLETE,
        BELRAVEL_RP_EVENT_NETWORK_QUALITY,
        BELRAVEL_RP_EVENT_PROHIBIT_STATUS,
        BELRAVEL_RP_EVENT_START_CONNECTING,
        BELRAVEL_RP_EVENT_PASS_CODE_BUTTON,
        BELRAVEL_RP_EVENT_PAD_CONNECTED,
        BELRAVEL_RP_EVENT_PAD_DISCONNECTED,
        BELRAVEL_RP_EVENT_NAT_TYPE_INFORMATION,
        BELRAVEL_RP_EVENT_AUDIO_PARAM,
        BELRAVEL_RP_EVENT_RESULT_REMOVE_REGISTERKEY,
        BELRAVEL_RP_EVENT_FPS_INFORMATION,			//! FPS情報を通知
        BELRAVEL_RP_EVENT_LOW_PERFORMANCE_RENDERING_VIDEO, //! ビデオレンダリング遅延通知
        BELRAVEL_RP_EVENT_VIDEO_QUEUE_FLUSH,			//! ビデオバッファーキューフラッシュ
        BELRAVEL_RP_EVENT_BUTTON,					//! 特殊操作ボタン状態通知
        BELRAVEL_RP_EVENT_OSK_START,					//! OSK起動通知
        BELRAVEL_RP_EVENT_OSK_STOP,					//! OSK終了通知
        BELRAVEL_RP_EVENT_OSK_FILTER_RESULT,			//! OSKフィルタ結果通知
        BELRAVEL_RP_EVENT_OSK_DISPLAYED_TEXT,		//! OSK表示テキスト変更通知
        BELRAVEL_RP_EVENT_MIC,						//! マイク状態通知
        BELRAVEL_RP_MIC_EVENT_CODE_START_SUCCESS,	//! マイク（サーバー）起動成功
        BELRAVEL_RP_MIC_EVENT_CODE_START_FAIL,		//! マイク（サーバー）起動失敗
        BELRAVEL_RP_MIC_EVENT_CODE_STOP_COMPLETE,	//! マイク（サーバー）停止完了
        BELRAVEL_RP_MIC_EVENT_CODE_DISCONNECT,		//! マイク（サーバー）通信断
        BELRAVEL_RP_MIC_EVENT_MIC_CONNECT_CHANGE,	//! マイク入力状態
        BELRAVEL_RP_MIC_EVENT_MIC_VOLUME_DETECTED,	//! マイク入力状態
        BELRAVEL_RP_EVENT_CHECK_APP_UPDATE_RESULT,	//! アップデートチェック結果
        BELRAVEL_RP_EVENT_RECEIVE_AUDIO_SIZE,		//! 音声受信サイズ
        BELRAVEL_RP_EVENT_RECEIVE_VIDEO_SIZE,		//! 映像受信サイズ
        BELRAVEL_RP_EVENT_FPS_VALUE,					//! FPS値
        BELRAVEL_RP_EVENT_RESOLUTION_VALUE,			//! 解像度値
        BELRAVEL_RP_EVENT_DEVICE_LIST_RESULT,		//! 送信先リスト取得結果
        BELRAVEL_RP_EVENT_TARGET_ON_STANDBY_RESULT,	//! スタンバイ送信先設定結果
        BELRAVEL_RP_EVENT_AV_CAPTURE_RESULT,			//! AVキャプチャー状態通知
        BELRAVEL_RP_EVENT_PRESSED_MUTE_BUTTON,		//! ミュートボタン通知
        BELRAVEL_RP_EVENT_CHECK_UPDATE_RESULT,		// アップデートチェック結果
        BELRAVEL_RP_EVENT_TARGET_STATUS_INFORMATION, //! ターゲットのステータス状態
        BELRAVEL_RP_EVENT_PASSCODE_IS_REQUIRED_FOR_MULTI_PAD,	//!マルチパッド用パスコード要求
        BELRAVEL_RP_EVENT_RESULT_LOGIN_FOR_MULTI_PAD,			//!マルチパッド用ログイン結果
        BELRAVEL_RP_EVENT_PRESSED_OPTIONS_BUTTON,				//!オプションボタン通知
        BELRAVEL_RP_EVENT_TARGET_SYSTEM_UI_DISP_INFO, 			// ターゲットのシステムUI表示状態
        BELRAVEL_RP_EVENT_IS_CHILD_ACCOUNT_RESULT,   		// 自アカウントがペアレンタルコントロールされているかどうかの情報
        BELRAVEL_RP_EVENT_UPDATE_CONTROLLER_FW_VERSION,   	// ペアリング中のDSのFWバージョン
        BELRAVEL_RP_EVENT_DEVICE_INPUT_PROHIBITION_STATUS,   // デバイス入力禁止の通知
        BELRAVEL_RP_EVENT_VIDEO_START,			//! 動画受信開始
        /// <summary>
        /// Pinned at 54, which is VIDEO_START + 1, so the sequence stays unbroken. A member
        /// inserted above this line would push VIDEO_START to 54 and collide with this one. The
        /// keyboard codes that follow run 55 through 59.
        /// </summary>
        BELRAVEL_RP_KEYBOARD_EVENT_CODE_START_SUCCESS = 54,	//! キーボード（サーバー）接続成功
        BELRAVEL_RP_KEYBOARD_EVENT_CODE_START_FAIL,			//! キーボード（サーバー）接続失敗
        BELRAVEL_RP_KEYBOARD_EVENT_CODE_STOP_COMPLETE,		//! キーボード（サーバー）停止完了
        BELRAVEL_RP_KEYBOARD_EVENT_CODE_DISCONNECT,			//! キーボード（サーバー）通信断
        BELRAVEL_RP_KEYBOARD_EVENT_NOTIFY_PRESSED_KEY,		//! キー入力通知
        BELRAVEL_RP_KEYBOARD_EVENT_INPUT_DATA_DURING_INPUT_PROHIBITIONT, //! 入力禁止中のキー入力通知
    };

    /// <summary>
    /// The groups reuse the same numbers: 0x0 appears in several groups and 0x1 in most of them. So
    /// a value alone doesn't show its group, Enum.ToString may print a name from another group, and
    /// a switch can't list two such members as separate cases.
    /// </summary>
    public enum OSK_PARAM
    {
        //----------------------------------------------------------
        // 入力タイプ
        //----------------------------------------------------------
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_INPUT_TYPE_DEFAULT = 0x0,		//!< デフォルトの入力タイプ
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_INPUT_TYPE_BASIC_LATIN = 0x1,	//!< 基本ラテン文字
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_INPUT_TYPE_NUMBER = 0x2,		//!< 数字
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_INPUT_TYPE_EXTENDED_NUMBER = 0x3,	//!< 拡張数字
        /// <summary>
        /// The URL and mail types jump to 0x100 and 0x101, apart from the 0x0 to 0x3 character-set
        /// types.
        /// </summary>
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_INPUT_TYPE_URL = 0x100,		//!< URL
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_INPUT_TYPE_MAIL = 0x101,		//!< メール

        //----------------------------------------------------------
        // 行数タイプ
        //----------------------------------------------------------
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_LINE_TYPE_SINGLE = 0x0,			//!< 1行
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_LINE_TYPE_MULTIPLE = 0x1,		//!< 複数行

        //----------------------------------------------------------
        // 入力モード
        //----------------------------------------------------------
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_INPUT_MODE_NORMAL = 0x0,		//!< 通常モード
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_INPUT_MODE_PASSWORD = 0x1,		//!< パスワードモード

        //----------------------------------------------------------
        // Enterキーのラベル設定
        //----------------------------------------------------------
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_ENTER_KEY_LABEL_DEFAULT = 0x0,		//!< デフォルト
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_ENTER_KEY_LABEL_SEND = 0x1,		//!< 投稿
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_ENTER_KEY_LABEL_SEARCH = 0x2,		//!< 検索
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_ENTER_KEY_LABEL_GO = 0x3,		//!< 移動

        //----------------------------------------------------------
        // 予測入力の自動確定
        //----------------------------------------------------------
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_AUTO_CAPITALIZATION_OFF = 0x0,		//!< 自動確定オフ
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_AUTO_CAPITALIZATION_ON = 0x1,		//!< 自動確定オン

        //----------------------------------------------------------
        // フィルタリング結果
        //----------------------------------------------------------
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_FILTER_RESULT_NOT_APPLIED = 0x0,		//!< フィルタ未適用
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_FILTER_RESULT_APPLIED = 0x1,		//!< フィルタ適用済

        //----------------------------------------------------------
        // スタートオプション
        //----------------------------------------------------------
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_START_OPTION_USE_DESIGNATED_LANGUAGE = 0x1,	//!< 指定言語使用有無
        /// <summary>
        /// The start options are single bits that can be combined with bitwise OR; for example, 0x1
        /// | 0x4 = 0x5 asks for the designated language with copy and paste prohibited.
        /// </summary>
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_START_OPTION_DISABLE_LEARNING_FUNCTION = 0x2,	//!< 学習機能使用有無
        BELRAVEL_REMOTE_PLAY_CLIENT_OSK_START_OPTION_PROHIBIT_COPY_AND_PASTE = 0x4,	//!< コピーペースト禁止の有無
    };

    /// <summary>
    /// INTERFACE_MESSAGE_SIZE_EVENT takes the next value, 0x8002.
    /// </summary>
    public enum MessageID
    {
        //! 共通ID全 0xFFFF-0xA000
        INTERFACE_MESSAGE_ID = 0x8001,
        //! 映像サイズ変更通知
        INTERFACE_MESSAGE_SIZE_EVENT,
    }

    /// <summary>
    /// Holds no state apart from MsgEvent. Most return values are native codes passed through
    /// without any check. MsgEvent is a plain field rather than an event, so assigning it with =
    /// replaces every earlier handler.
    /// </summary>
    public static class RemotePlayCtl
    {
        // 通知プロタイプ
        public delegate void RemoteplayEventHandler(RpEvent emsgType, byte[] trans_data);

        // 通知登録
        public static RemoteplayEventHandler MsgEvent; //外部開放用

        //! 初期化・終了

        // リモートプレイ機能全体の初期化（指定IP使用版）
        public static int Init(IntPtr handle, string ngw_ip)
        {
            // A null ngw_ip reaches the native side as a null pointer, and the handle is passed on
            // as is.
            return RemotePlayCtlMethods.initPtr(handle, ngw_ip);
        }

        // リモートプレイ機能全体の終了
        public static int Fin()
        {
            return RemotePlayCtlMethods.finPtr();
        }
        public static int ResizeWindow(int x, int y)
        {
            return RemotePlayCtlMethods.resizewinPtr(x, y);
        }

        // PS4にスタンバイ確認メッセージ送信
        public static int SendDeterminedALIVEMsg()
        {
            return RemotePlayCtlMethods.senddeterPtr();
        }

        /// <summary>
        /// display goes first, then isExcludeCursor and isUseBt601 as two separate 4-byte BOOL
        /// flags, in that order.
        /// </summary>
        public static int StartCapture(int display, bool isExcludeCursor, bool isUseBt601)
        {
            return RemotePlayCtlMethods.startcapPtr(display, isExcludeCursor, isUseBt601);
        }

        public static int StopCapture()
        {
            return RemotePlayCtlMethods.stopcapPtr();
        }

        public static bool IsWiFi()
        {
            return RemotePlayCtlMethods.iswifiPtr();
        }

        public static int StartMicCapture()
        {
            int ret = RemotePlayCtlMethods.startmicPtr();
            return ret;
        }

        public static int StopMicCapture()
        {
            int ret = RemotePlayCtlMethods.stopmicPtr();
            return ret;
        }

        public static int SetMute(bool mute)
        {
            int ret = RemotePlayCtlMethods.setmutPtr(mute);
            return ret;
        }

        public static int RegisterMicVolume()
        {
            int ret = RemotePlayCtlMethods.regmicvolPtr();
            return ret;
        }

        public static int UnRegisterMicVolume()
        {
            int ret = RemotePlayCtlMethods.unregmicvolPtr();
            return ret;
        }

        public static int EnableBi(bool enable)
        {
            int ret = RemotePlayCtlMethods.enablebiPtr(enable);
            return ret;
        }

        //! 接続
        public static int Connect(string mac)
        {
            // mac goes straight to constartPtr as a UTF-16 string, with no format check here.
            return RemotePlayCtlMethods.constartPtr(mac);
        }

        // PIN入力型接続開始処理
        public static int StartPinConnect(string pin_code)
        {
            return RemotePlayCtlMethods.startpinPtr(pin_code);
        }

        // パスコード入力
        public static int InputPassCode(IntPtr passcode)
        {
            // The pass code arrives as a raw pointer, so the caller owns that memory and must keep
            // it valid until this call returns.
            return RemotePlayCtlMethods.inputpassPtr(passcode);
        }

        // 登録済み判定
        public static int IsRegisteredPs4()
        {
            return RemotePlayCtlMethods.isps4regPtr();
        }

        // 登録済みキー削除
        public static int RemoveRegisteredKey()
        {
            return RemotePlayCtlMethods.removeregkeyPtr();
        }

        // 異常時の終了処理開始
        public static int ConnectAbort()
        {
            return RemotePlayCtlMethods.conabrtPtr();
        }

        //! 映像
        // 表示開始
        public static int SendVideoHandle(IntPtr handle)
        {
            return RemotePlayCtlMethods.sendvideohPtr(handle);
        }

        // 表示終了
        public static int VideoTerminate()
        {
            return RemotePlayCtlMethods.videotermPtr();
        }

        //ビデオ受信を一時停止
        public static int SuspendVideo()
        {
            return RemotePlayCtlMethods.susvideoPtr();
        }

        //ビデオ受信を再開
        public static int ResumeVideo()
        {
            return RemotePlayCtlMethods.resvideoPtr();
        }

        // 解像度設定
        public static int SetVideoResolution(int resolution)
        {
            return RemotePlayCtlMethods.setvideoresPtr(resolution);
        }

        // 帯域幅設定
        public static int SetBitStreamingSpeed(int speed)
        {
            return RemotePlayCtlMethods.setbwspeedPtr(speed);
        }

        // ビデオFPS送信
        public static int SetVideoFPS(int fps)
        {
            return RemotePlayCtlMethods.setvideofpsPtr(fps);
        }

        //! DualShock4
        // 利用中/非利用中判定コールバック設定
        public static int SetSliceIDColorCallback(SetSliceIDCallback callback)
        {
            ((RemotePlayWindows)Application.OpenForms[0]).remoteplayctl_pSliceColor_set_callbackPtr(
                Marshal.GetFunctionPointerForDelegate(callback));
            // Returns 0 whenever the call above doesn't throw. That call assumes the first open
            // form is a RemotePlayWindows: it throws InvalidCastException otherwise and
            // ArgumentOutOfRangeException when no form is open.
            // Marshal.GetFunctionPointerForDelegate doesn't keep callback alive, so the caller
            // must hold a reference to it for as long as the native side may call the pointer.
            return 0;
        }

        // パッドデータ送信（スライスパレットID 0～15,127）
        public static int SendPadData(int slicePaletteId)
        {
            // There is no range check: any int, including values outside 0 to 15 and 127, is
            // forwarded as is.
            return RemotePlayCtlMethods.sendPadPtr(slicePaletteId);
        }

        // PS4からの利用中状態に切り替え
        public static int ToUsedState()
        {
            return RemotePlayCtlMethods.togloPtr();
        }

        // PS4からの非利用中状態に切り替え
        public static int SwitchOnlyOSKState()
        {
            return RemotePlayCtlMethods.swloPtr();
        }

        // PS4からのOSK以外に入力状態に切り替え
        public static int SwitchNonOSKState()
        {
            return RemotePlayCtlMethods.mvloPtr();
        }

        // DualShockの利用状況取得
        public static int GetPadBattery(out int chargeState, out int level, out int percent)
        {
            // The three out values come straight from the native side, in the order chargeState,
            // level, percent.
            return RemotePlayCtlMethods.getpadbatPtr(out chargeState, out level, out percent);
        }

        // NPID、オンラインIDの取得
        public static int GetNetworkConfig(StringBuilder npId, StringBuilder onlineId, StringBuilder npReceptionId)
        {
            // Each builder needs enough capacity before the call. The Debug.WriteLine lines are
            // compiled only when DEBUG is defined; in such a build, ToString on a null builder
            // throws after the native call has already run.
            int ret = RemotePlayCtlMethods.getnpconfPtr(npId, onlineId, npReceptionId);
            Debug.WriteLine("ret " + ret + " np id " + npId.ToString());
            Debug.WriteLine("ret " + ret + " op id " + onlineId.ToString());
            Debug.WriteLine("ret " + ret + " npr id " + npReceptionId.ToString());

            return ret;
        }

        // 接続情報取得
        public static int GetErrorInfo(out RemotePlayCtlMethods.ErrorInfo errorInfo)
        {
            // The whole 15-int ErrorInfo block is copied out through one pointer in a single call.
            return RemotePlayCtlMethods.geterrPtr(out errorInfo);

        }

        // OSK状態送信
        public static int SetOSK(int oskState)
        {
            return RemotePlayCtlMethods.setoskPtr(oskState);
        }

        // OSK入力情報送信
        public static int SetOSKInput(string text)
        {
            // Reading Handle creates the form's window if it doesn't exist yet. A null text goes
            // through as a null pointer.
            return RemotePlayCtlMethods.setoskinPtr(
                ((RemotePlayWindows)Application.OpenForms[0]).Handle, text);
        }

        // OSK停止通知
        public static int NotifyOSKStop(int cancel)
        {
            return RemotePlayCtlMethods.notifyoskstopPtr(cancel);
        }

        // OSKフィルタ情報取得・再送（PS4OSKで呼び出し側がスレッド化されている）
        public static int GetOskFilter()
        {
            // Uses the same first-form handle lookup as SetOSKInput; the result is logged in DEBUG
            // builds and returned unchanged.
            int ret = RemotePlayCtlMethods.getoskfilterPtr(((RemotePlayWindows)Application.OpenForms[0]).Handle);
            Debug.WriteLine("OSK filter get ret = {0}", ret);
            return ret;
        }

        public static int GetOskParam(StringBuilder outInitialText)
        {
            // outInitialText receives native text, so it needs enough capacity before the call.
            return RemotePlayCtlMethods.getoskparam(((RemotePlayWindows)Application.OpenForms[0]).Handle, outInitialText);
        }

        //! 分析

        // デバイスアカウントIDのセット
        public static int SetDeviceAccountId(string deviceAccountId)
        {

            // deviceAccountId travels to setaccountidPtr as UTF-16.
            return RemotePlayCtlMethods.setaccountidPtr(deviceAccountId);
        }


        //! フレームレート取得
        public static int GetFrameRate(out double frameRate)
        {
            return RemotePlayCtlMethods.getfpsPtr(out frameRate);
        }

        // FPS用DON'T TOUCH
        public static int SetVideoResolutionForUseExactlyResolution(int resolution, ref int result)
        {
            // Calls the same native entry as SetVideoResolution, and the native code comes back
            // only as the return value.
            return RemotePlayCtlMethods.setvideoresPtr(resolution);
        }
        public static int SetBitRate(int value, ref int result)
        {
            // Calls the same native entry as SetBitStreamingSpeed.
            return RemotePlayCtlMethods.setbwspeedPtr(value);
        }
        public static int SetVideoFps(int fps, ref int result)
        {
            // Calls the same native entry as SetVideoFPS.
            return RemotePlayCtlMethods.setvideofpsPtr(fps);
        }

        //NATタイプ取得
        public static int GetNatType(out int ownNatType, out int peerNatType)
        {
            // Both NAT types come back through out pointers, the own type first and the peer type
            // second.
            return RemotePlayCtlMethods.getnatPtr(out ownNatType, out peerNatType);
        }

        //帯域推定値取得
        public static int GetRateBitValue(out double bandWidth)
        {
            return RemotePlayCtlMethods.getratevaluePtr(out bandWidth);
        }

        public static int CheckAppUpdate(string clientAppType, int majorVersion, int minorVersion, int gradeVersion)
        {
            // The version parts go as three separate ints after the app type string; for example,
            // version 1.2.3 passes 1, 2, 3.
            return RemotePlayCtlMethods.checkUpdatePtr(clientAppType, majorVersion, minorVersion, gradeVersion);
        }

        // NPID情報の設定
        public static int SetNpIdInfo(string npid, string onlineId, string npReceptionId)
        {
            // The three strings are passed in the same order that GetNetworkConfig returns them:
            // npid, onlineId, npReceptionId.
            return RemotePlayCtlMethods.setNpIdInfoPtr(npid, onlineId, npReceptionId);
        }

        public static int GetUpdateInfo(StringBuilder updateInfoUrl, StringBuilder updateInfoVersion)
        {
            // Both builders need capacity before the call; the URL and version are logged in DEBUG
            // builds.
            int ret = RemotePlayCtlMethods.getUpdateInfoPtr(updateInfoUrl, updateInfoVersion);
            Debug.WriteLine("ret " + ret + " url " + updateInfoUrl.ToString());
            Debug.WriteLine("ret " + ret + " ver " + updateInfoVersion.ToString());
            return ret;
        }

        // mute状態の設定
        public static int SetMuteState(int state)
        {
            // state is passed as a raw int; nothing here ties it to SOUND_VOLUME_STATE or any
            // other enum.
            return RemotePlayCtlMethods.setMuteStatePtr(state);
        }
    }


}
