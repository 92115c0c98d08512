using System;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using RemoteplayUI.Properties;
using RemotePlayCommon.android_communication;

namespace RemoteplayUI
{
    /// <summary>
    /// The main window. It starts the streaming library with its own handle, turns the library's
    /// messages into RemotePlayCtl.MsgEvent calls, signs the account in and out, hosts the
    /// settings screen, starts a connection and ends the library when it closes.
    /// </summary>
    public class RemotePlayWindows : Form
    {
        // OAuth2Base.jOAUTH_GET_TYPE.GrantAuthorizationCode
        private const int GrantAuthorizationCode = 1;
        private const int WM_SETTINGCHANGE = 0x001A;

        private SettingValue m_setting;
        private OAuth2Base m_oauth;
        private GDPR_info m_gdpr;
        private IntPtr m_slice_color_callback;
        // 設定画面が開いている間の SettingWPF.ClearAccountInfo（WPF の型はフィールドに置かない）
        private Action m_clear_setting_account;
        private Form2 m_form2;
        private WaitDialog m_wait_dialog;
        private Label m_label_account;
        private Label m_label_status;
        private Button m_button_sign_in;
        private Button m_button_sign_out;
        private Button m_button_settings;
        private Button m_button_connect;

        /// <summary>
        /// With autoSignIn, the account is signed in from the cached refresh token at start.
        /// </summary>
        public RemotePlayWindows(bool autoSignIn)
        {
            InitializeComponent();
            this.Text = RpUIres.car;
            m_button_sign_in.Text = RpUIres.KID_SIGN_IN;
            m_button_sign_out.Text = RpUIres.KID_SIGN_OUT;
            m_button_settings.Text = RpUIres.KID_SETTINGS;
            m_button_connect.Text = RpUIres.KID_CONNECT;
            LocaleChecker.AdjustFontAndLayoutForWindowsForm(this);

            // ウィンドウ位置・サイズ
            m_setting = new SettingValue(this);
            m_setting.RestoreWindow(this);

            m_oauth = new OAuth2Base();
            m_gdpr = new GDPR_info();
            m_gdpr.GDPRList = new System.Collections.Generic.List<string>(Settings.Default.GdprRegions.Split(','));

            RemotePlayCtl.MsgEvent = OnRemoteplayEvent;
            // リモートプレイ機能全体の初期化（指定IP使用版）
            RemotePlayCtl.Init(Handle, m_setting.IpAddressValue);

            // キャッシュのリフレッシュトークンでサインイン
            if (autoSignIn && m_oauth.ValidateToken(Settings.Default.ClientId, Settings.Default.ClientSecret))
            {
                SignIn();
            }
            UpdateAccountView();
        }

        // 利用中/非利用中判定コールバック設定（RemotePlayCtl.SetSliceIDColorCallback から）
        public void remoteplayctl_pSliceColor_set_callbackPtr(IntPtr callback)
        {
            m_slice_color_callback = callback;
        }

        private async void OnSignInClicked(object sender, EventArgs e)
        {
            using (SignInOutWebView webView = new SignInOutWebView())
            {
                if (!await webView.WaitInitialize())
                {
                    return;
                }
                webView.SignIn(Settings.Default.ClientId);
                if (webView.AuthCode == null)
                {
                    return;
                }
                string accessToken;
                OAUTH_GET_RESULT result = m_oauth.GetAccessToken(GrantAuthorizationCode, webView.AuthCode,
                    Settings.Default.ClientId, Settings.Default.ClientSecret, out accessToken);
                if (result != OAUTH_GET_RESULT.OK)
                {
                    ShowMessage(RpUIres.Internet_Error);
                    return;
                }
            }
            SignIn();
            UpdateAccountView();
        }

        /// <summary>
        /// With an access token in OAuth2Base, fetches the account, fills AccountInfo and hands the
        /// account to the streaming library.
        /// </summary>
        private void SignIn()
        {
            string accessToken = m_oauth.AccessToken;
            OAUTH_GET_RESULT result = m_oauth.GetAccountInfo(accessToken);
            if (result == OAUTH_GET_RESULT.OK)
            {
                result = m_oauth.GetUserProfileBaseUrl(accessToken);
            }
            if (result == OAUTH_GET_RESULT.OK)
            {
                result = m_oauth.GetUserProfilePersonalData(accessToken);
            }
            if (result != OAUTH_GET_RESULT.OK)
            {
                ShowMessage(RpUIres.Internet_Error);
                return;
            }

            AccountInfo account = AccountInfo.GetInstance;
            account.OnlineId = m_oauth.OnlineId;
            account.UserFirstName = m_oauth.UserFirstName;
            account.UserLastName = m_oauth.UserLastName;
            account.PlusMember = m_oauth.PlusMember;
            account.AvatarIcon = GetAvatar(m_oauth.AvatarUrl);

            RemotePlayCtlMethods.setAccessTokenPtr(accessToken);
            RemotePlayCtl.SetNpIdInfo(m_oauth.AccountId, m_oauth.OnlineId, "");
            RemotePlayCtl.SetDeviceAccountId(m_oauth.AccountId);
            SettingValue.IsSignIn = true;

            // 地域によってはデータ収集の選択を確認する
            m_setting.UserRegion = m_oauth.UserRegion;
            m_gdpr.setNowRegion(m_oauth.UserRegion);
            if (m_gdpr.isTargetNowRegion() || m_setting.DataCollectionValue == -1)
            {
                ShowDataCollection();
            }
        }

        private static Bitmap GetAvatar(string avatarUrl)
        {
            if (avatarUrl == null)
            {
                return null;
            }
            using (WebResponse response = WebRequest.Create(avatarUrl).GetResponse())
            {
                return new Bitmap(response.GetResponseStream());
            }
        }

        private async void SignOut()
        {
            using (SignInOutWebView webView = new SignInOutWebView())
            {
                if (await webView.WaitInitialize())
                {
                    webView.SignOut(Settings.Default.ClientId);
                    await System.Threading.Tasks.Task.Run(() => webView.ProccessingSignInOut());
                }
            }
            m_oauth.ClearSettingCache();
            AccountInfo.GetInstance.ClearInfo();
            m_clear_setting_account?.Invoke();
            RemotePlayCtlMethods.setAccessTokenPtr("");
            SettingValue.IsSignIn = false;
            UpdateAccountView();
        }

        private void UpdateAccountView()
        {
            m_label_account.Text = SettingValue.IsSignIn ? AccountInfo.GetInstance.OnlineId : "";
            m_button_sign_in.Enabled = !SettingValue.IsSignIn;
            m_button_sign_out.Enabled = SettingValue.IsSignIn;
        }

        private void ShowDataCollection()
        {
            using (DataCollection dataCollection = new DataCollection())
            {
                dataCollection.ShowDialog(this);
            }
        }

        private void ShowMessage(string text)
        {
            using (NormalMessage message = new NormalMessage(text, MESSAGE_DIALOG_SHOW_TYPE.BUTTON_SHOW_OK))
            {
                message.ShowDialog(this);
            }
        }

        /// <summary>
        /// The settings screen: account, video quality and information. OK saves the video values,
        /// anything else drops them.
        /// </summary>
        private void OnSettingsClicked(object sender, EventArgs e)
        {
            BindViewModel bindViewModel = ThemeController.getInstance().getBindViewModel();
            SettingWPF settingWpf = new SettingWPF { DataContext = bindViewModel };
            SettingVideoQualityWPF videoQuality = new SettingVideoQualityWPF { DataContext = bindViewModel };
            SettingInformationWPF information = new SettingInformationWPF { DataContext = bindViewModel };
            settingWpf.SettingWpfEvent += OnSettingWpfEvent;
            videoQuality.SettingVideoQualityWpfEvent += OnSettingVideoQualityWpfEvent;
            information.SettingInformationWpfEvent += OnSettingInformationWpfEvent;

            settingWpf.Init();
            settingWpf.UpdateAccountInfo();
            settingWpf.UpdateIcon(1.0f);
            m_clear_setting_account = settingWpf.ClearAccountInfo;
            videoQuality.Init(m_setting.EnableHdrValue == (int)HdrEnum.VALUE_ON, m_setting.ResolutionValue, m_setting.FramerateValue);
            int ownNatType, peerNatType;
            RemotePlayCtl.GetNatType(out ownNatType, out peerNatType);
            information.Init(ownNatType);

            using (Form form = new Form())
            {
                Button ok = new Button { Text = RpUIres.cah, DialogResult = DialogResult.OK, AutoSize = true };
                Button cancel = new Button { Text = RpUIres.KID_CANCEL, DialogResult = DialogResult.Cancel, AutoSize = true };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                form.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = information });
                form.Controls.Add(new ElementHost { Dock = DockStyle.Top, Height = 240, Child = videoQuality });
                form.Controls.Add(new ElementHost { Dock = DockStyle.Top, Height = 120, Child = settingWpf });
                form.Controls.Add(buttons);
                form.Text = RpUIres.KID_SETTINGS;
                form.ClientSize = new Size(480, 640);
                form.StartPosition = FormStartPosition.CenterParent;
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                EndSettings(form.ShowDialog(this) == DialogResult.OK);
            }
            m_clear_setting_account = null;
        }

        private void EndSettings(bool save)
        {
            if (save)
            {
                m_setting.WriteSetting();
            }
            else
            {
                m_setting.CancelSetting();
            }
        }

        private void OnSettingWpfEvent(object sender, SettingWpfEventArgs e)
        {
            if (e.result == SETTING_WPF_EVENT.HYPERLINK)
            {
                SignOut();
            }
        }

        private void OnSettingVideoQualityWpfEvent(object sender, SettingVideoQualityWpfEventArgs e)
        {
            switch (e.result)
            {
                case SETTING_VIDEO_QUALITY_WPF_EVENT.SETTING_VIDEO_QUALITY_WPF_EVENT_HDR:
                    m_setting.EnableHdrValue = (int)(e.isHdrEnabled ? HdrEnum.VALUE_ON : HdrEnum.VALUE_OFF);
                    break;
                case SETTING_VIDEO_QUALITY_WPF_EVENT.SETTING_VIDEO_QUALITY_WPF_EVENT_PS4_RESOLUTION:
                    m_setting.ResolutionValue = e.selectedIndex;
                    break;
                case SETTING_VIDEO_QUALITY_WPF_EVENT.SETTING_VIDEO_QUALITY_WPF_EVENT_FRAMERATE:
                    m_setting.FramerateValue = e.selectedIndex;
                    break;
            }
        }

        private void OnSettingInformationWpfEvent(object sender, SettingInformationWpfEventArgs e)
        {
            if (e.result == SETTING_INFORMATION_WPF_EVENT.HYPERLINK_DATA_COLLECTION)
            {
                ShowDataCollection();
            }
        }

        /// <summary>
        /// Hands the saved video values to the streaming library, then starts the connection. The
        /// library's messages drive what follows.
        /// </summary>
        private void OnConnectClicked(object sender, EventArgs e)
        {
            RemotePlayCtl.SetVideoResolution(m_setting.ResolutionValue);
            RemotePlayCtl.SetVideoFPS(m_setting.FpsValue);
            RemotePlayCtl.SetBitStreamingSpeed(m_setting.BandWidthValue);
            RemotePlayCtlMethods.setEnableHdrStreamPtr(m_setting.EnableHdrValue == (int)HdrEnum.VALUE_ON);
            m_button_connect.Enabled = false;
            RemotePlayCtl.Connect("");
        }

        private void OnRemoteplayEvent(RpEvent emsgType, byte[] trans_data)
        {
            switch (emsgType)
            {
                case RpEvent.BELRAVEL_RP_EVENT_START_SEARCH_NEARBY:
                case RpEvent.BELRAVEL_RP_EVENT_START_SEARCH_INTERNET:
                case RpEvent.BELRAVEL_RP_EVENT_START_CONNECTING:
                case RpEvent.BELRAVEL_RP_EVENT_START_BANDWIDTH_CHECK:
                    m_label_status.Text = RpUIres.KID_CONNECTING;
                    break;
                case RpEvent.BELRAVEL_RP_EVENT_START_STREAMING:
                    m_label_status.Text = "";
                    m_form2 = new Form2();
                    m_form2.Form2Event += OnForm2Event;
                    m_form2.Show();
                    Hide();
                    return;
                case RpEvent.BELRAVEL_RP_EVENT_TARGET_ON_STANDBY_RESULT:
                    // レストモードの要求後に接続を終える
                    RemotePlayCtl.ConnectAbort();
                    break;
                case RpEvent.BELRAVEL_RP_EVENT_STOP_COMPLETE:
                    EndStreaming();
                    return;
                case RpEvent.BELRAVEL_RP_EVENT_ERROR:
                    m_label_status.Text = "";
                    m_button_connect.Enabled = true;
                    ShowConnectionError();
                    break;
            }
            m_form2?.OnRemoteplayEvent(emsgType, trans_data);
        }

        /// <summary>
        /// The streaming window was closed: standby puts the console into rest mode first, shutdown
        /// ends the connection at once. WaitDialog shows until the library reports the stop.
        /// </summary>
        private void OnForm2Event(object sender, Form2EventArgs e)
        {
            m_wait_dialog = new WaitDialog();
            m_wait_dialog.setTimeout(8000);
            m_wait_dialog.Show(m_form2);
            if (e.result == FORM2_EVENT.EVENT_CONSOLE_STANDBY)
            {
                RemotePlayCtlMethods.requestTargetOnStandbyPtr();
            }
            else
            {
                RemotePlayCtl.ConnectAbort();
            }
        }

        private void EndStreaming()
        {
            RemotePlayCtl.VideoTerminate();
            m_wait_dialog?.Close();
            m_wait_dialog = null;
            m_form2?.EndStreaming();
            m_form2 = null;
            m_button_connect.Enabled = true;
            Show();
        }

        /// <summary>
        /// Shows the connection hint when the library has error information, and a plain message
        /// when it has none.
        /// </summary>
        private void ShowConnectionError()
        {
            RemotePlayCtlMethods.ErrorInfo errorInfo;
            if (RemotePlayCtl.GetErrorInfo(out errorInfo) != 0 || errorInfo.ErrorCode == 0)
            {
                ShowMessage(RpUIres.LostRemoteServerConnectionErr);
                return;
            }
            using (HintDialog hintDialog = new HintDialog(HintDialog.HINT_TYPE.CONNECTION_HINT))
            {
                hintDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// The library posts MessageID.INTERFACE_MESSAGE_ID with the RpEvent in wParam. lParam is 0
        /// or points at the event's data: an int byte count, then that many bytes.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)MessageID.INTERFACE_MESSAGE_ID)
            {
                byte[] trans_data = null;
                if (m.LParam != IntPtr.Zero)
                {
                    trans_data = new byte[Marshal.ReadInt32(m.LParam)];
                    Marshal.Copy(m.LParam + sizeof(int), trans_data, 0, trans_data.Length);
                }
                RemotePlayCtl.MsgEvent?.Invoke((RpEvent)m.WParam.ToInt32(), trans_data);
                return;
            }
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                // 二重起動された側からの通知で最前面に出す
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Activate();
                return;
            }
            if (m.Msg == WM_SETTINGCHANGE)
            {
                OnSettingChange();
            }
            base.WndProc(ref m);
        }

        // テーマ・拡大率の変更（ThemeController は WPF を使う）
        private void OnSettingChange()
        {
            ThemeController.getInstance().onNotifySettingChangeCallback();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // ウィンドウ位置・サイズの保存
            m_setting.SaveWindow(this);

            // リモートプレイ機能全体の終了
            RemotePlayCtl.Fin();
        }

        private void InitializeComponent()
        {
            this.m_label_account = new Label();
            this.m_label_status = new Label();
            this.m_button_sign_in = new Button();
            this.m_button_sign_out = new Button();
            this.m_button_settings = new Button();
            this.m_button_connect = new Button();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.m_label_account.Dock = DockStyle.Top;
            this.m_label_account.ForeColor = Color.White;
            this.m_label_account.Padding = new Padding(8);
            this.m_label_account.Height = 36;
            this.m_label_status.Dock = DockStyle.Fill;
            this.m_label_status.ForeColor = Color.White;
            this.m_label_status.TextAlign = ContentAlignment.MiddleCenter;
            foreach (Button button in new[] { m_button_sign_in, m_button_sign_out, m_button_settings, m_button_connect })
            {
                button.AutoSize = true;
                button.BackColor = Color.FromArgb(46, 46, 46);
                button.ForeColor = Color.White;
                buttons.Controls.Add(button);
            }
            this.m_button_sign_in.Click += new EventHandler(this.OnSignInClicked);
            this.m_button_sign_out.Click += (sender, e) => SignOut();
            this.m_button_settings.Click += new EventHandler(this.OnSettingsClicked);
            this.m_button_connect.Click += new EventHandler(this.OnConnectClicked);
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Bottom;
            buttons.Padding = new Padding(8);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(46, 46, 46);
            this.ClientSize = new Size(640, 360);
            this.Controls.Add(this.m_label_status);
            this.Controls.Add(this.m_label_account);
            this.Controls.Add(buttons);
            this.Name = "RemotePlayWindows";
            this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
