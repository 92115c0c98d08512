using System;
using System.Drawing;
using System.Windows.Forms;

namespace RemoteplayUI
{
    /// <summary>
    /// The streaming window. The engine draws the video into its handle. It carries the toolbar
    /// over the bottom of the video, the volume popup above the toolbar's sound button and the
    /// alerts at the top, feeds them the engine's messages, and asks before it closes.
    /// </summary>
    public class Form2 : Form
    {
        // DrawStreamingToolBar の配置（96 DPI 時、ボタンは右端からの余白）
        private const float TOOLBAR_HEIGHT = 96.0f;
        private const float ICON_SIZE = 48.0f;
        private const float ICON_POS_Y = 24.0f;
        private const float SMALL_ICON_SIZE = 40.0f;
        private const float SMALL_ICON_POS_Y = 28.0f;
        private const float MIC_ICON_MARGIN = 96.0f;
        private const float SOUND_ICON_MARGIN = 152.0f;
        // StreamingToolBar の CHARGE_STATE_DISCHARGING
        private const int CHARGE_STATE_DISCHARGING = 0;

        private enum TOOLBAR_BUTTON { NONE, FULLSCREEN, MIC, SOUND }

        public event Form2EventHandler Form2Event;

        private SettingValue m_setting;
        private StreamingToolBar m_toolbar;
        private SoundVolume m_sound_volume;
        private AlertMessage m_alert;
        private float m_dpi_rate;
        // マウスがツールバー付近にある（ツールバーを出している）
        private bool m_toolbar_near;
        private TOOLBAR_BUTTON m_pressed_button;
        private bool m_volume_dragging;
        // マイクのキャプチャを開始済み（ミュート中も含む）
        private bool m_mic_started;
        private bool m_battery_low;
        // 全画面にする前の状態
        private FormWindowState m_window_state;
        // Form2Event を出して停止待ち
        private bool m_stopping;
        // EndStreaming からの close
        private bool m_end_streaming;

        public Form2()
        {
            InitializeComponent();
            this.Text = RpUIres.car;
            Graphics g = CreateGraphics();
            m_dpi_rate = g.DpiX / Constant.FormDefaultDpi;
            g.Dispose();

            // ウィンドウ位置・サイズ
            m_setting = new SettingValue(this);
            m_setting.RestoreWindow(this);

            // 音量は保存値から
            m_toolbar.SoundVolume = m_sound_volume.SoundVolumeValue;
            RemotePlayCtlMethods.setVolumeForAppSpeakerPtr(m_sound_volume.SoundVolumeValue);
        }

        public void OnRemoteplayEvent(RpEvent emsgType, byte[] trans_data)
        {
            switch (emsgType)
            {
                case RpEvent.BELRAVEL_RP_EVENT_PAD_CONNECTED:
                    m_toolbar.BatteryConnected = true;
                    ReadPadBattery();
                    break;
                case RpEvent.BELRAVEL_RP_EVENT_PAD_DISCONNECTED:
                    // 電池アイコンは点滅して消える
                    m_toolbar.BatteryConnected = false;
                    m_toolbar.StartNoBatteryAnimation();
                    m_alert.ShowAlert(AlertIconType.TYPE_CONTROLLER_DISCONNECTED);
                    break;
                case RpEvent.BELRAVEL_RP_MIC_EVENT_MIC_CONNECT_CHANGE:
                    // 1: 使用中、0: 未使用
                    m_toolbar.MicInState = (MIC_IN_STATE)BitConverter.ToInt32(trans_data, 0);
                    m_mic_started = m_toolbar.MicInState == MIC_IN_STATE.MIC_IN_REGISTERED;
                    break;
                case RpEvent.BELRAVEL_RP_MIC_EVENT_CODE_START_FAIL:
                    m_toolbar.MicInState = MIC_IN_STATE.MIC_IN_REJECTED;
                    m_alert.ShowAlert(AlertIconType.TYPE_MIC_OFF);
                    break;
                case RpEvent.BELRAVEL_RP_MIC_EVENT_CODE_DISCONNECT:
                    m_toolbar.MicInState = MIC_IN_STATE.MIC_IN_DISCONNECTED;
                    m_mic_started = false;
                    m_alert.ShowAlert(AlertIconType.TYPE_NO_MIC);
                    break;
                case RpEvent.BELRAVEL_RP_MIC_EVENT_MIC_VOLUME_DETECTED:
                    m_toolbar.MicVolumeDetected();
                    break;
                case RpEvent.BELRAVEL_RP_EVENT_BUTTON:
                    int keys = BitConverter.ToInt32(trans_data, 0);
                    m_toolbar.PsPressed = (keys & (int)KeyCode.BELRAVEL_KEY_CODE_PS) != 0;
                    m_toolbar.SharePressed = (keys & (int)KeyCode.BELRAVEL_KEY_CODE_SHARE) != 0;
                    m_toolbar.OptionPressed = (keys & (int)KeyCode.BELRAVEL_KEY_CODE_OPTION) != 0;
                    break;
            }
        }

        /// <summary>
        /// Called by the main window after the engine's STOP_COMPLETE: saves the geometry and
        /// really closes the window, the toolbar, the volume popup and the alert.
        /// </summary>
        public void EndStreaming()
        {
            // 全画面を戻してから位置・サイズを保存
            if (m_toolbar.IsFullScreenMode)
            {
                ToggleFullScreen();
            }
            m_setting.SaveWindow(this);

            // ツールバーはオーナーからの close を取り消すので先に閉じる
            m_alert.StopAlertMessage();
            m_toolbar.Close();
            m_sound_volume.Close();
            m_alert.Close();
            m_end_streaming = true;
            Close();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // 映像の表示先
            RemotePlayCtl.SendVideoHandle(Handle);
            m_sound_volume.Owner = this;
            m_alert.Owner = this;
            m_toolbar.Show(this);
            m_sound_volume.SoundVolumeStart();
            LayoutStreamingParts(true);
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_end_streaming)
            {
                return;
            }
            // エンジンの停止完了（EndStreaming）までは閉じない
            e.Cancel = true;
            if (!m_stopping)
            {
                AskEndStreaming();
            }
        }

        // 終了確認（CloseDialog は WPF を使うのでこのメソッドだけに置く）
        private void AskEndStreaming()
        {
            using (CloseDialog dialog = new CloseDialog(m_setting.EnableConsoleInRestModeValue == 1))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_setting.EnableConsoleInRestModeValue = dialog.NeedConsoleStandby ? 1 : 0;
                    RaiseForm2Event(dialog.NeedConsoleStandby);
                }
            }
        }

        // スタンバイかシャットダウンかを親に知らせる
        private void RaiseForm2Event(bool consoleStandby)
        {
            m_stopping = true;
            Form2Event?.Invoke(this, new Form2EventArgs
            {
                result = consoleStandby ? FORM2_EVENT.EVENT_CONSOLE_STANDBY : FORM2_EVENT.EVENT_SHUTDOWN
            });
        }

        // 映像のサイズとツールバー・音量・アラートの位置をウィンドウに合わせる
        private void LayoutStreamingParts(bool resized)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            Point origin = PointToScreen(Point.Empty);
            RemotePlayCtl.ResizeWindow(ClientSize.Width, ClientSize.Height);
            m_toolbar.DisplayPosX = origin.X;
            m_toolbar.DisplayPosY = origin.Y + ClientSize.Height - ToolBarHeight;
            m_toolbar.DisplaySizeWidth = ClientSize.Width;
            m_toolbar.DisplaySizeHeight = ToolBarHeight;
            // 音量はツールバーの音量ボタンの真上
            Rectangle sound = ToolBarButton(SOUND_ICON_MARGIN, SMALL_ICON_SIZE, SMALL_ICON_POS_Y);
            m_sound_volume.DisplayPosX = origin.X + sound.X + (sound.Width - (int)(SoundVolume._wndw * m_dpi_rate)) / 2;
            m_sound_volume.DisplayPosY = m_toolbar.DisplayPosY - (int)(SoundVolume._wndh * m_dpi_rate);
            m_sound_volume.MoveWindow();
            m_alert.DisplayPosX = origin.X;
            m_alert.DisplayPosY = origin.Y;
            m_alert.DisplayWidth = ClientSize.Width;
            if (resized)
            {
                m_toolbar.ResizeWindow(true);
                m_alert.ResizeWindow();
            }
            else
            {
                m_toolbar.Streaming_Form_Moved();
                m_alert.MoveWindow();
            }
        }

        private int ToolBarHeight
        {
            get { return (int)(TOOLBAR_HEIGHT * m_dpi_rate); }
        }

        // DrawStreamingToolBar がボタンを描く位置（このウィンドウの座標）
        private Rectangle ToolBarButton(float margin, float size, float top)
        {
            int s = (int)(size * m_dpi_rate);
            return new Rectangle(ClientSize.Width - s - (int)(margin * m_dpi_rate),
                ClientSize.Height - ToolBarHeight + (int)(top * m_dpi_rate), s, s);
        }

        private TOOLBAR_BUTTON HitToolBarButton(Point p)
        {
            if (!m_toolbar_near)
            {
                return TOOLBAR_BUTTON.NONE;
            }
            if (ToolBarButton(ICON_SIZE, ICON_SIZE, ICON_POS_Y).Contains(p))
            {
                return TOOLBAR_BUTTON.FULLSCREEN;
            }
            if (ToolBarButton(MIC_ICON_MARGIN, SMALL_ICON_SIZE, SMALL_ICON_POS_Y).Contains(p))
            {
                return TOOLBAR_BUTTON.MIC;
            }
            // 音量ボタンは禁止モードでは描かれない
            if (!m_toolbar.IsProhibitMode && ToolBarButton(SOUND_ICON_MARGIN, SMALL_ICON_SIZE, SMALL_ICON_POS_Y).Contains(p))
            {
                return TOOLBAR_BUTTON.SOUND;
            }
            return TOOLBAR_BUTTON.NONE;
        }

        // マウスがツールバーか音量ポップアップの上にある間ツールバーを出す
        private void ShowToolBarNear(Point screen)
        {
            Point p = PointToClient(screen);
            bool near = (ClientRectangle.Contains(p) && p.Y >= ClientSize.Height - ToolBarHeight)
                || (m_sound_volume.Visible && m_sound_volume.Bounds.Contains(screen));
            if (near == m_toolbar_near)
            {
                return;
            }
            m_toolbar_near = near;
            if (near)
            {
                m_toolbar.ShowToolBar();
            }
            else
            {
                m_toolbar.HideToolBar();
            }
        }

        private void Form2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            m_pressed_button = HitToolBarButton(e.Location);
            ShowButtonPressed();
        }

        private void Form2_MouseUp(object sender, MouseEventArgs e)
        {
            TOOLBAR_BUTTON button = m_pressed_button;
            m_pressed_button = TOOLBAR_BUTTON.NONE;
            ShowButtonPressed();
            // 押したボタンの上で離したときだけ
            if (button == TOOLBAR_BUTTON.NONE || button != HitToolBarButton(e.Location))
            {
                return;
            }
            switch (button)
            {
                case TOOLBAR_BUTTON.FULLSCREEN:
                    ToggleFullScreen();
                    break;
                case TOOLBAR_BUTTON.MIC:
                    ToggleMic();
                    break;
                case TOOLBAR_BUTTON.SOUND:
                    m_sound_volume.ShowSoundVolume();
                    break;
            }
        }

        // 押している間のボタン表示
        private void ShowButtonPressed()
        {
            m_toolbar.IsFullScreenButtonPressed = m_pressed_button == TOOLBAR_BUTTON.FULLSCREEN;
            m_toolbar.IsMicInButtonPressed = m_pressed_button == TOOLBAR_BUTTON.MIC;
            m_toolbar.IsVolumeButtonPressed = m_pressed_button == TOOLBAR_BUTTON.SOUND;
        }

        private void ToggleFullScreen()
        {
            m_toolbar.IsFullScreenMode = !m_toolbar.IsFullScreenMode;
            if (m_toolbar.IsFullScreenMode)
            {
                // 枠なしで最大化し直す
                m_window_state = WindowState;
                WindowState = FormWindowState.Normal;
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                WindowState = m_window_state;
            }
        }

        // 使用中ならミュート、ミュート中なら解除、未開始なら開始（MIC_CONNECT_CHANGE で使用中になる）
        private void ToggleMic()
        {
            if (m_toolbar.MicInState == MIC_IN_STATE.MIC_IN_REGISTERED)
            {
                RemotePlayCtl.SetMute(true);
                m_toolbar.MicInState = MIC_IN_STATE.MIC_IN_UNREGISTERED;
            }
            else if (m_toolbar.MicInState == MIC_IN_STATE.MIC_IN_UNREGISTERED && m_mic_started)
            {
                RemotePlayCtl.SetMute(false);
                m_toolbar.MicInState = MIC_IN_STATE.MIC_IN_REGISTERED;
            }
            else if (m_toolbar.MicInState == MIC_IN_STATE.MIC_IN_UNREGISTERED)
            {
                RemotePlayCtl.StartMicCapture();
            }
        }

        // パッドの充電状態と残量。放電中に空になったら一度だけアラート
        private void ReadPadBattery()
        {
            int chargeState, level, percent;
            if (!m_toolbar.BatteryConnected || RemotePlayCtl.GetPadBattery(out chargeState, out level, out percent) != 0)
            {
                return;
            }
            m_toolbar.ChargeState = chargeState;
            m_toolbar.BatteryLevel = level;
            bool low = chargeState == CHARGE_STATE_DISCHARGING && level == 0;
            if (low && !m_battery_low)
            {
                m_alert.ShowAlert(AlertIconType.TYPE_CONTROLLER_LOW_BATTERY);
            }
            m_battery_low = low;
        }

        private void StreamingToolBar_Event(object sender, StreamingToolBarEventArgs e)
        {
            // 出たら電池を読み直し、隠れたら音量も消す
            if (e.result == STREAMING_TOOLBAR_EVENT.STREAMING_TOOLBAR_EVENT_SHOW)
            {
                ReadPadBattery();
            }
            else if (m_sound_volume.Visible)
            {
                m_sound_volume.FadeHideSoundVolume();
            }
        }

        private void SoundVolume_MouseDown(object sender, MouseEventArgs e)
        {
            // つまみの範囲より下は音量（ミュート）ボタン
            m_volume_dragging = e.Y < (int)((SoundVolume._track_y + SoundVolume._thumb_y) * m_dpi_rate);
            if (m_volume_dragging)
            {
                SoundVolume_MouseMove(sender, e);
            }
            else
            {
                m_sound_volume.VolumeButtonPressed();
            }
        }

        private void SoundVolume_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_volume_dragging)
            {
                // ポップアップ内の座標
                m_sound_volume.VolumeSliderMoved(0, 0, e.X, e.Y);
                m_toolbar.SoundVolume = m_sound_volume.SoundVolumeValue;
            }
        }

        private void SoundVolume_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_volume_dragging)
            {
                m_sound_volume.VolumeSliderMouseUp();
            }
            else
            {
                m_sound_volume.VolumeButtonPressedUp();
            }
            m_volume_dragging = false;
            m_toolbar.SoundVolume = m_sound_volume.SoundVolumeValue;
        }

        private void SoundVolume_MouseLeave(object sender, EventArgs e)
        {
            // 離れたらフェードして消える（戻れば ResetHideSoundVolume）
            m_sound_volume.FadeHideSoundVolume();
            ShowToolBarNear(Cursor.Position);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 閉じずに破棄されてもスレッドを止める
                m_toolbar.StopStreamingToolBar();
                m_sound_volume.SoundVolumeStop();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_toolbar = new StreamingToolBar();
            this.m_sound_volume = new SoundVolume();
            this.m_alert = new AlertMessage(this);
            this.SuspendLayout();
            this.m_toolbar.StartPosition = FormStartPosition.Manual;
            this.m_toolbar.StreamingToolBarEvent += new StreamingToolBarEventHandler(this.StreamingToolBar_Event);
            this.m_sound_volume.StartPosition = FormStartPosition.Manual;
            this.m_sound_volume.MouseDown += new MouseEventHandler(this.SoundVolume_MouseDown);
            this.m_sound_volume.MouseMove += new MouseEventHandler(this.SoundVolume_MouseMove);
            this.m_sound_volume.MouseUp += new MouseEventHandler(this.SoundVolume_MouseUp);
            this.m_sound_volume.MouseEnter += (sender, e) => m_sound_volume.ResetHideSoundVolume();
            this.m_sound_volume.MouseLeave += new EventHandler(this.SoundVolume_MouseLeave);
            this.m_alert.StartPosition = FormStartPosition.Manual;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(640, 360);
            this.Name = "Form2";
            this.Load += new EventHandler(this.Form2_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form2_FormClosing);
            this.MouseDown += new MouseEventHandler(this.Form2_MouseDown);
            this.MouseUp += new MouseEventHandler(this.Form2_MouseUp);
            this.MouseMove += (sender, e) => ShowToolBarNear(PointToScreen(e.Location));
            this.MouseLeave += (sender, e) => ShowToolBarNear(Cursor.Position);
            this.ClientSizeChanged += (sender, e) => LayoutStreamingParts(true);
            this.Move += (sender, e) => LayoutStreamingParts(false);
            this.ResumeLayout(false);
        }
    }
}
