/*
 * Shows a borderless layered pop-up window with a vertical volume slider and a speaker icon. It is
 * drawn entirely from bitmaps pushed with UpdateLayeredWindow, so per-pixel alpha shows through.
 * Each redraw builds three layers at the DPI scale (background and track, speaker icon, level fill
 * with thumb), composites them onto one back bitmap and hands that to UpdateImage on the UI
 * thread. A static worker thread started by SoundVolumeStart watches isFading; once it is set, the
 * thread runs a 500 ms fade-out through Invoke, hides the window and saves a user-changed level.
 * Saving follows one rule: level 0 sets the mute flag in SettingValue, and any other level is
 * stored and clears the flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using RemoteplayUI.Properties;


namespace RemoteplayUI
{
    public class SoundVolume : Form
    {
        /// <summary>
        /// Win32 window style, message and image-type values kept as named numbers; of this group,
        /// CreateParams reads WS_EX_LAYERED.
        /// </summary>
        internal const uint WS_OVERLAPPED = 0x00000000;
        internal const uint WS_OVERLAPPEDWINDOW = 0x00CF0000;
        internal const uint WS_CHILD = 0x40000000;
        internal const uint WS_POPUP = 0x80000000;
        internal const uint WS_VISIBLE = 0x10000000;
        internal const uint CS_VREDRAW = 0x00000001;
        internal const uint CS_HREDRAW = 0x00000002;
        internal const uint SW_SHOWNORMAL = 0x00000001;
        internal const uint WS_EX_NOREDIRECTIONBITMAP = 0x00200000;
        internal const uint WS_EX_TRANSPARENT = 0x00000020;
        internal const uint WS_EX_LAYERED = 0x00080000;
        internal const uint WS_EX_APPWINDOW = 0x00040000;
        internal const uint WS_BORDER = 0x00800000;
        internal const uint WM_CREATE = 0x0001;
        internal const uint WM_DESTROY = 0x0002;
        internal const uint WM_MOVE = 0x0003;
        internal const uint WM_PAINT = 0x000F;
        internal const uint WM_SIZE = 0x0005;
        internal const uint WM_LBUTTONDOWN = 0x0201;
        internal const uint WM_LBUTTONUP = 0x0202;
        internal const uint WM_LBUTTONDBLCLK = 0x0203;
        internal const uint WM_RBUTTONDOWN = 0x0204;
        internal const uint WM_RBUTTONUP = 0x0205;
        internal const uint WM_RBUTTONDBLCLK = 0x0206;
        internal const uint WM_KEYDOWN = 0x0100;
        internal const uint WM_KEYUP = 0x0101;
        internal const uint WM_CHAR = 0x0102;
        internal const uint STM_SETIMAGE = 0x0172;
        internal const uint IMAGE_BITMAP = 0;
        internal const uint IMAGE_ICON = 1;
        internal const uint IMAGE_CURSOR = 2;

        /// <summary>
        /// Blend settings for UpdateImage: AC_SRC_OVER with AC_SRC_ALPHA makes UpdateLayeredWindow
        /// use each pixel's own alpha, and ULW_ALPHA tells it to apply the BLENDFUNCTION.
        /// </summary>
        public const Byte AC_SRC_OVER = 0x00;
        public const Byte AC_SRC_ALPHA = 0x01;
        public const int ULW_ALPHA = 0x00000002;

        /// <summary>
        /// Layout in unscaled pixels, multiplied by screenMagnificationValue at each use. The
        /// window is 40 by 124, the track starts 4 down and runs 84 (_thumb_y) to its level-0 end,
        /// and the speaker icon box is 32 by 32.
        /// </summary>
        internal const int _wndw = 0x00000028;
        internal const int _wndh = 0x0000007c;
        internal const int _display_area_offset_x = 0x00000014;
        internal const int _display_area_offset_y = 0x00000002;
        internal const int volume_bar_margin = 0x00000002;
        internal const int volume_bar_width = 0x00000040;
        internal const int volume_bar_height = 0x00000004;
        internal const int _track_width = 0x00000020;
        internal const int _track_height = 0x00000020;
        internal const int _track_y = 0x00000004;
        internal const int _thumb_y = 0x00000054;
        /// <summary>
        /// Length of the fade-out in milliseconds; FadeSoundVolume maps the elapsed time over this
        /// span to an opacity running from 1 down to 0.
        /// </summary>
        private const int volume_update_duration = 500;

        /// <summary>
        /// Holds the persisted level and mute flag. It is read in the constructor and on a mute
        /// toggle, and written whenever a user-changed level is saved.
        /// </summary>
        private SettingValue Setting = null;

        /// <summary>
        /// Speaker icons per level band: each Inactive one is the resource as it is, and each
        /// Active one is the half-opacity copy made in the constructor.
        /// </summary>
        private Bitmap imgSpeakerFullVolumeInactive = null;
        private Bitmap imgSpeakerFullVolumeActive = null;
        private Bitmap imgSpeakerHighVolumeInactive = null;
        private Bitmap imgSpeakerHighVolumeActive = null;
        private Bitmap imgSpeakerLowVolumeInactive = null;
        private Bitmap imgSpeakerLowVolumeActive = null;
        private Bitmap imgSpeakerZeroVolumeInactive = null;
        private Bitmap imgSpeakerZeroVolumeActive = null;
        /// <summary>
        /// Set by VolumeSliderMoved to mark a user change; the fade end, HideSoundVolume and
        /// VolumeSliderMouseUp save the level only while it is true, then clear it.
        /// </summary>
        private bool isActive = false;
        /// <summary>
        /// Window-sized drawing layers: Fore holds the faded background and track, Tab the speaker
        /// icon, Value the level fill and thumb, and Back their composite for UpdateLayeredWindow.
        /// Each is disposed and rebuilt on every redraw.
        /// </summary>
        private Bitmap bitmapSpeakerFullVolumeBack = null;
        private Bitmap bitmapSpeakerFullVolumeFore = null;
        private Bitmap bitmapSpeakerFullVolumeValue = null;
        private Bitmap bitmapSpeakerFullVolumeTab = null;
        /// <summary>
        /// Ratio of the screen's horizontal DPI to Constant.FormDefaultDpi, set once in the
        /// constructor; every layout constant is multiplied by it.
        /// </summary>
        private float screenMagnificationValue;

        /// <summary>
        /// True between VolumeButtonPressed and VolumeButtonPressedUp; UpdateTab uses it to pick
        /// the half-opacity icons.
        /// </summary>
        private bool isVolumeButtonPressed = false;
        /// <summary>
        /// These are static, so the worker thread, its stop flag and the fade stopwatch are shared
        /// by every instance of the form.
        /// </summary>
        private static Thread thrSoundVolume = null;
        /// <summary>
        /// Used as a plain flag rather than read from the thread: Running keeps SoundVolumeFunc
        /// looping, StopRequested ends it, and the thread sets Stopped as it exits.
        /// </summary>
        private static ThreadState thrSoundVolumeState;
        private static System.Diagnostics.Stopwatch sw_delta_time = null;

        /// <summary>
        /// Set by FadeHideSoundVolume and watched by the worker thread. It is cleared when the fade
        /// ends, or by ShowSoundVolume, HideSoundVolume or ResetHideSoundVolume, and clearing it
        /// ends the worker's fade loop.
        /// </summary>
        private bool isFading = false;
        private int _screen_x;
        private int _screen_y;
        /// <summary>
        /// Current level as drawn and sent to RemotePlayCtlMethods; the slider keeps it between 0
        /// and 80, and 0 also stands for muted.
        /// </summary>
        private int soundVolumeValue;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// GDI and user32 entry points that UpdateImage uses to hand a bitmap to
        /// UpdateLayeredWindow through a memory DC.
        /// </summary>
        [DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true, SetLastError = true)]

        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);


        [DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);


        [DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true, SetLastError = true)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true, SetLastError = true)]
        public static extern int DeleteObject(IntPtr hobject);

        [DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true, SetLastError = true)]
        public static extern int DeleteDC(IntPtr hdc);

        [DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true, SetLastError = true)]
        public static extern int UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst,
            [In] ref Point pptDst, [In] ref Size psize, IntPtr hdcSrc, [In] ref Point pptSrc,
            Int32 crKey, [In] ref BLENDFUNCTION pblend, Int32 dwFlags);

        /// <summary>
        /// Mirrors the native four-byte BLENDFUNCTION; the field order and Pack = 1 must match it,
        /// because it is passed by reference to UpdateLayeredWindow.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        /// <summary>
        /// Screen position of the window; UpdateImage places the window here on every redraw, and
        /// MoveWindow applies it directly.
        /// </summary>
        public int DisplayPosX { get => _screen_x; set => _screen_x = value; }
        public int DisplayPosY { get => _screen_y; set => _screen_y = value; }
        public int SoundVolumeValue { get => soundVolumeValue; set => soundVolumeValue = value; }

        public bool isVisible()
        {
            return Visible;
        }

        /// <summary>
        /// Pushes a finished ARGB bitmap to the layered window. The form is resized to the bitmap,
        /// then UpdateLayeredWindow copies it from a memory DC to DisplayPosX/DisplayPosY, blending
        /// with each pixel's alpha at full constant opacity. It reads Handle, so it runs on the UI
        /// thread; UpdateBitmap arranges that.
        /// </summary>
        private void UpdateImage(Bitmap bmp)
        {
            var screenDC = IntPtr.Zero;
            var memDC = IntPtr.Zero;
            var hBitmap = IntPtr.Zero;
            var hOldBitmap = IntPtr.Zero;

            try
            {
                screenDC = GetDC(Handle);
                memDC = CreateCompatibleDC(screenDC);
                // The background colour passed is ARGB 0 (transparent black), so areas the bitmap
                // leaves empty stay transparent in the window.
                hBitmap = bmp.GetHbitmap(Color.FromArgb(0));
                // The old bitmap handle is kept so it can be selected back in before hBitmap is
                // deleted.
                hOldBitmap = SelectObject(memDC, hBitmap);

                var blend = new BLENDFUNCTION();
                blend.BlendOp = AC_SRC_OVER;
                blend.BlendFlags = 0x00;
                blend.SourceConstantAlpha = 0xFF;
                blend.AlphaFormat = AC_SRC_ALPHA;

                // Resizing first makes psize below equal the bitmap size, e.g. 60 by 186 at a
                // scale of 1.5.
                Size = new Size(bmp.Width, bmp.Height);

                Point dstLocation = new Point(DisplayPosX, DisplayPosY);
                Size psize = new Size(Width, Height);
                Point src = new Point(0, 0);

                UpdateLayeredWindow(Handle, screenDC, ref dstLocation, ref psize, memDC, ref src, 0, ref blend, ULW_ALPHA);
            }
            finally
            {
                // Cleanup runs even if a call above throws, and each handle is released only if it
                // was obtained.
                if (screenDC != IntPtr.Zero)
                {
                    ReleaseDC(Handle, screenDC);
                }

                if (hBitmap != IntPtr.Zero)
                {
                    // hBitmap is selected out again before DeleteObject, since GDI does not delete
                    // a bitmap that is still selected into a DC.
                    SelectObject(memDC, hOldBitmap);

                    DeleteObject(hBitmap);
                }

                if (memDC != IntPtr.Zero)
                {
                    DeleteDC(memDC);
                }
            }
        }

        private delegate void UpdateBitmapDelegate(Bitmap bmp);
        /// <summary>
        /// Lets both the worker thread and the UI redraw. Off the UI thread it re-enters itself
        /// through Invoke, which blocks until UpdateImage has run.
        /// </summary>
        private void UpdateBitmap(Bitmap bmp)
        {
            if (InvokeRequired)
            {
                UpdateBitmapDelegate dlg = new UpdateBitmapDelegate(UpdateBitmap);
                this.Invoke(dlg, new object[] { bmp });
            }
            else
            {
                UpdateImage(bmp);
            }
        }



        /// <summary>
        /// FormClosing handler that asks the worker loop to end; the thread sees the flag after its
        /// current sleep or Invoke.
        /// </summary>
        void formclose(object sender, FormClosingEventArgs e)
        {
            thrSoundVolumeState = ThreadState.StopRequested;
        }



        /// <summary>
        /// Measures the DPI once, loads the starting level from settings, prepares the icon sets
        /// and leaves the window hidden. Nothing is drawn until FadeValue runs, and the worker
        /// thread is not started here.
        /// </summary>
        public SoundVolume()
            : base()
        {
            InitializeComponent();


            // A Graphics for the form is needed only to read its DPI; a ratio of 1.5 scales every
            // layout constant by 1.5.
            Graphics g = CreateGraphics();
            float dpiX = g.DpiX;
            screenMagnificationValue = dpiX / Constant.FormDefaultDpi;
            g.Dispose();

            Setting = new SettingValue();

            // A muted setting starts at level 0, while the saved level stays in Setting for the
            // unmute toggle.
            if (Setting.IsSoundVolumeMutedValue == 1)
            {
                SoundVolumeValue = 0;
            }
            else
            {
                SoundVolumeValue = Setting.SoundVolumeValue;
            }

            isFading = false;
            // Times each fade; SoundVolumeFunc resets and restarts it when a fade begins.
            sw_delta_time = new System.Diagnostics.Stopwatch();

            imgSpeakerFullVolumeInactive = Resources.cen;
            // ScaleAlpha halves the alpha, so each "Active" icon is the same picture drawn at half
            // opacity.
            imgSpeakerFullVolumeActive = ScaleAlpha(0.5f, Resources.cen);
            imgSpeakerHighVolumeInactive = Resources.ceo;
            imgSpeakerHighVolumeActive = ScaleAlpha(0.5f, Resources.ceo);
            imgSpeakerLowVolumeInactive = Resources.cep;
            imgSpeakerLowVolumeActive = ScaleAlpha(0.5f, Resources.cep);
            imgSpeakerZeroVolumeInactive = Resources.ceq;
            imgSpeakerZeroVolumeActive = ScaleAlpha(0.5f, Resources.ceq);
            isVolumeButtonPressed = false;
            Visible = false;
        }

        /// <summary>
        /// Adds the styles at window creation, so they are in place before the first
        /// UpdateLayeredWindow call, which works only on a window that has WS_EX_LAYERED.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;

                // WS_EX_LAYERED: Windowsを透過ウィンドウする
                // WS_EX_TOOLWINDOW:  タスクバーに表示しない特殊なウィンドウにする
                param.ExStyle |= (int)WS_EX_LAYERED | 0x80;
                // WS_MINIMIZEBOX:  最小化ボタンを付ける
                param.Style |= 0x00020000;
                return param;
            }
        }

        /// <summary>
        /// Left empty so the form never fills its own background; what shows comes only from the
        /// bitmap passed to UpdateLayeredWindow.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // do nothing background
        }


        /// <summary>
        /// The state is set to Running before the thread starts, since SoundVolumeFunc exits at
        /// once on any other value. A new Thread is a foreground thread, so it keeps running until
        /// SoundVolumeStop or closing the form ends its loop.
        /// </summary>
        public void SoundVolumeStart()
        {
            thrSoundVolumeState = ThreadState.Running;
            thrSoundVolume = new Thread(new ThreadStart(SoundVolumeFunc));
            thrSoundVolume.Start();
        }

        /// <summary>
        /// Only sets the flag; the thread finishes its current sleep or Invoke and then sets the
        /// state to Stopped.
        /// </summary>
        public void SoundVolumeStop()
        {
            thrSoundVolumeState = ThreadState.StopRequested;
        }

        private delegate void FadeSoundVolumeDelegate();
        /// <summary>
        /// One fade step, run on the UI thread through Invoke. Opacity falls linearly with time:
        /// 125 ms gives 1 - 125/500 = 0.75, 250 ms gives 0.5, and from 500 ms on it is 0. At 500 ms
        /// or later the window is hidden and isFading is cleared, which ends the worker's fade
        /// loop.
        /// </summary>
        private void FadeSoundVolume()
        {

            long elapsedMs;
            elapsedMs = sw_delta_time.ElapsedMilliseconds;

            float dt = elapsedMs / (float)volume_update_duration;
            float f;
            if (dt > 1.0f)
            {
                f = 0.0f;
            }
            else
            {
                f = 1.0f - (elapsedMs / (float)volume_update_duration);
            }

            // Skips the redraw if the fade was cancelled after this step was queued.
            if (isFading == true)
            {
                FadeValue(f);
            }

            if (elapsedMs >= volume_update_duration)
            {
                Visible = false;

                isFading = false;
            }
        }

        /// <summary>
        /// Worker loop that polls about every 16 ms while idle. Once isFading is set, it restarts
        /// the stopwatch and calls FadeSoundVolume through Invoke roughly every millisecond until
        /// the fade ends or is cancelled, then saves a user-changed level.
        /// </summary>
        private void SoundVolumeFunc()
        {
            for (; ; )
            {
                if (thrSoundVolumeState != ThreadState.Running)
                {
                    break;
                }


                if (isFading == true)
                {
                    sw_delta_time.Reset();
                    sw_delta_time.Start();

                    while (thrSoundVolumeState == ThreadState.Running && isFading == true)
                    {
                        try
                        {
                            // Invoke blocks until the step has drawn, so steps never pile up. A
                            // disposed form throws ObjectDisposedException, which is ignored, and
                            // the loop goes on checking its flags.
                            Invoke(new FadeSoundVolumeDelegate(FadeSoundVolume));
                        }
                        catch (ObjectDisposedException) { }

                        Thread.Sleep(1);
                    }

                    // After a fade, a level the user changed is saved. A level of 0 is stored only
                    // as the mute flag, so the last non-zero level is still there to restore. Any
                    // other level is saved and clears the mute flag.
                    if (isActive == true)
                    {
                        if (SoundVolumeValue == 0)
                        {
                            Setting.IsSoundVolumeMutedValue = 1;
                        }
                        else
                        {
                            Setting.SoundVolumeValue = SoundVolumeValue;
                            Setting.IsSoundVolumeMutedValue = 0;
                        }
                    }

                    // Cleared whether or not a save happened, so the next fade saves only after a
                    // new slider move.
                    isActive = false;
                }
                else
                {
                    // Idle wait between checks for a new fade request or a stop.
                    Thread.Sleep(16);
                }
            }

            // Marks the thread as finished for anything reading the shared state.
            thrSoundVolumeState = ThreadState.Stopped;
        }

        /// <summary>
        /// Shows the window fully opaque. If it is already visible and not fading, there is nothing
        /// to do. If a fade is running, clearing isFading stops the worker's loop and the redraw at
        /// 1.0 restores full opacity; isActive is cleared, so an unsaved slider change is not saved
        /// later.
        /// </summary>
        public void ShowSoundVolume()
        {
            if (Visible == true && isFading == false)
            {
                return;
            }

            Visible = true;
            isFading = false;
            isActive = false;
            FadeValue(1.0f);
        }

        /// <summary>
        /// Hides the window at once with no fade; clearing isFading also ends any fade the worker
        /// is running.
        /// </summary>
        public void HideSoundVolume()
        {
            // The saving rule is the same as after a fade: 0 sets the mute flag, and any other
            // value replaces the saved level and clears the mute flag.
            isFading = false;
            Visible = false;
            if (isActive == true)
            {
                if (SoundVolumeValue == 0)
                {
                    Setting.IsSoundVolumeMutedValue = 1;
                }
                else
                {
                    Setting.SoundVolumeValue = SoundVolumeValue;
                    Setting.IsSoundVolumeMutedValue = 0;
                }
            }
            isActive = false;
        }

        /// <summary>
        /// Only requests the fade; the worker notices it within about 16 ms, restarts the stopwatch
        /// and drives the fade-out from there.
        /// </summary>
        public void FadeHideSoundVolume()
        {
            isFading = true;
        }

        /// <summary>
        /// Cancels a fade in progress and redraws at full opacity; with no fade running it does
        /// nothing, so an opaque window is not redrawn.
        /// </summary>
        public void ResetHideSoundVolume()
        {
            if (isFading == true)
            {
                isFading = false;
                FadeValue(1.0f);
            }
        }


        /// <summary>
        /// Maps the pointer's height within the window to a level from 0 to 80 and applies it. With
        /// a scale of 1 and the pointer 46 px below the window top, the track offset is 46 - 4 =
        /// 42, which is 0.5 of the track, so the level is 80 - 40 = 40. Ignored while the window is
        /// hidden.
        /// </summary>
        public void VolumeSliderMoved(int top_x, int top_y, int pos_x, int pos_y)
        {
            if (Visible == false)
            {
                return;
            }

            float _pointer_y;
            _pointer_y = pos_y - top_y;

            // Marks the level as user-changed so that a later fade end, hide or mouse-up saves it.
            isActive = true;

            float _track_offset_y;
            _track_offset_y = _pointer_y - _track_y * screenMagnificationValue;

            int _level;

            // Above the track the offset is negative and the level exceeds 80; past the track's
            // end it drops below 0; both are clamped. The int cast truncates toward zero.
            _level = 80 - (int)((_track_offset_y / (_thumb_y * screenMagnificationValue)) * 80);
            if (_level > 80)
            {
                _level = 80;
            }
            if (_level < 0)
            {
                _level = 0;
            }

            // Redraws with the new level before it is stored; VolumeValue draws from its argument,
            // not from SoundVolumeValue.
            VolumeValue(_level);
            SoundVolumeValue = _level;

            // The level is passed on at once on every move, not only when it is saved.
            RemotePlayCtlMethods.setVolumeForAppSpeakerPtr(SoundVolumeValue);
        }


        /// <summary>
        /// Switches the speaker icon to its half-opacity form while the button is held, and redraws
        /// at full opacity.
        /// </summary>
        public void VolumeButtonPressed()
        {
            isVolumeButtonPressed = true;
            FadeValue(1.0f);
        }

        /// <summary>
        /// Release toggles mute. Muting sets the level to 0 but leaves the saved level in Setting,
        /// and unmuting restores that saved level. The new state is written to Setting at once,
        /// whatever isActive is.
        /// </summary>
        public void VolumeButtonPressedUp()
        {
            isVolumeButtonPressed = false;

            if (Setting.IsSoundVolumeMutedValue == 0)
            {
                Setting.IsSoundVolumeMutedValue = 1;
                SoundVolumeValue = 0;
            }
            else
            {
                Setting.IsSoundVolumeMutedValue = 0;
                SoundVolumeValue = Setting.SoundVolumeValue;
            }

            // FadeValue rebuilds the background and icon for the new level, then VolumeValue
            // redraws the fill at full strength over it.
            FadeValue(1.0f);
            VolumeValue(SoundVolumeValue);

            RemotePlayCtlMethods.setVolumeForAppSpeakerPtr(SoundVolumeValue);
        }


        /// <summary>
        /// End of a drag: saves the level if the slider moved, by the same rule as the fade end.
        /// </summary>
        public void VolumeSliderMouseUp()
        {
            if (isActive == true)
            {
                if (SoundVolumeValue == 0)
                {
                    Setting.IsSoundVolumeMutedValue = 1;
                }
                else
                {
                    Setting.SoundVolumeValue = SoundVolumeValue;
                    Setting.IsSoundVolumeMutedValue = 0;
                }
            }
            isActive = false;
        }

        /// <summary>
        /// Moves the form to the stored position; UpdateImage also uses this position on every
        /// redraw.
        /// </summary>
        public void MoveWindow()
        {
            Location = new Point(DisplayPosX, DisplayPosY);
        }


        /// <summary>
        /// Redraws the slider at full opacity for a level from 0 to 80. The offset from the top of
        /// the track is 84/80 * (80 - level) * scale, so level 80 gives 0 (a full bar) and level
        /// 40 gives 42 px.
        /// </summary>
        private void VolumeValue(int level)
        {
            int _display_w;
            _display_w = (int)(_wndw * screenMagnificationValue);

            int _display_h;
            _display_h = (int)(_wndh * screenMagnificationValue);


            // The speaker icon follows the level being drawn, not SoundVolumeValue.
            UpdateTab(level);

            if (bitmapSpeakerFullVolumeValue != null)
            {
                bitmapSpeakerFullVolumeValue.Dispose();
            }
            bitmapSpeakerFullVolumeValue = new Bitmap(_display_w, _display_h);


            Graphics g;
            g = Graphics.FromImage(bitmapSpeakerFullVolumeValue);



            // Opaque grey fill, unlike the faint one FadeValue draws, so the bar shows solid while
            // the level is being set.
            SolidBrush sb = new SolidBrush(Color.FromArgb(255, 201, 201, 201));

            // At level 0 only the icon changes; no fill, top image or thumb is drawn.
            if (level > 0)
            {
                float thumbOffset;
                thumbOffset = (_thumb_y / 80.0f) * (80 - level) * screenMagnificationValue;

                RectangleF rectvol;
                // The fill runs from the thumb down to 1 px above the track's end: at level 40 and
                // scale 1 it starts at 4 + 42 = 46 and is 84 - 1 - 42 = 41 tall.
                rectvol = new RectangleF(_display_area_offset_x * screenMagnificationValue, (_track_y * screenMagnificationValue) + thumbOffset, volume_bar_width * screenMagnificationValue, (_thumb_y * screenMagnificationValue) - (1 * screenMagnificationValue) - thumbOffset);
                g.FillRectangle(sb, rectvol);


                Image imgVolumeBarLeft;
                imgVolumeBarLeft = Resources.cef;
                // The three points are the upper-left, upper-right and lower-left corners of the
                // target parallelogram, so the image is stretched into that box at the top of the
                // track.
                PointF[] _imgVolumeBarLeftPos = { new PointF(_display_area_offset_x * screenMagnificationValue, _track_y * screenMagnificationValue), new PointF((_display_area_offset_x + volume_bar_margin + volume_bar_width) * screenMagnificationValue, _track_y * screenMagnificationValue), new PointF(_display_area_offset_x * screenMagnificationValue, (_track_y + volume_bar_margin + volume_bar_height) * screenMagnificationValue) };
                RectangleF _imgVolumeBarLeftCrop = new RectangleF(0, 0, imgVolumeBarLeft.Width, imgVolumeBarLeft.Height);
                g.DrawImage(imgVolumeBarLeft, _imgVolumeBarLeftPos, _imgVolumeBarLeftCrop, GraphicsUnit.Pixel);

                Image imgThumbNormal;
                imgThumbNormal = Resources.cfn;
                // The thumb straddles the fill's top edge, from 2 px above to 2 px below 4 +
                // thumbOffset. It reaches 6 px left of the bar and 8 px past its right edge.
                PointF[] _imgThumbNormalPos = { new PointF((_display_area_offset_x - 6) * screenMagnificationValue, ((_track_y - (volume_bar_height / 2)) * screenMagnificationValue) + thumbOffset), new PointF((_display_area_offset_x + volume_bar_margin + volume_bar_width + 6) * screenMagnificationValue, ((_track_y - (volume_bar_height / 2)) * screenMagnificationValue) + thumbOffset), new PointF((_display_area_offset_x - 6) * screenMagnificationValue, ((_track_y + (volume_bar_height / 2)) * screenMagnificationValue) + thumbOffset) };
                RectangleF _imgThumbNormalCrop = new RectangleF(0, 0, imgThumbNormal.Width, imgThumbNormal.Height);
                g.DrawImage(imgThumbNormal, _imgThumbNormalPos, _imgThumbNormalCrop, GraphicsUnit.Pixel);


            }



            g.Dispose();

            // Layers are stacked onto the cleared back bitmap in order: background and track,
            // speaker icon, then fill and thumb on top. Fore and Back must already exist from an
            // earlier FadeValue call.
            Graphics wndSpkImgUpdateGraphics;
            wndSpkImgUpdateGraphics = Graphics.FromImage(bitmapSpeakerFullVolumeBack);
            wndSpkImgUpdateGraphics.Clear(Color.Transparent);
            wndSpkImgUpdateGraphics.DrawImage(bitmapSpeakerFullVolumeFore, 0, 0);
            wndSpkImgUpdateGraphics.DrawImage(bitmapSpeakerFullVolumeTab, 0, 0);
            wndSpkImgUpdateGraphics.DrawImage(bitmapSpeakerFullVolumeValue, 0, 0);
            wndSpkImgUpdateGraphics.Dispose();

            UpdateBitmap(bitmapSpeakerFullVolumeBack);
        }



        /// <summary>
        /// Rebuilds every layer, drawing the background, track and level images at the given
        /// opacity from 1 (opaque) to 0, then sends the composite to the window. Unlike
        /// VolumeValue, it draws the level stored in SoundVolumeValue.
        /// </summary>
        private void FadeValue(float fade)
        {
            int _display_w;
            _display_w = (int)(_wndw * screenMagnificationValue);

            int _display_h;
            _display_h = (int)(_wndh * screenMagnificationValue);



            if (bitmapSpeakerFullVolumeBack != null)
            {
                bitmapSpeakerFullVolumeBack.Dispose();
            }


            bitmapSpeakerFullVolumeBack = new Bitmap(_display_w, _display_h);

            //describe ColorMatrix 
            ColorMatrix cm = new ColorMatrix();
            // An identity matrix with Matrix33 set to fade scales only alpha: at 0.5, a pixel of
            // alpha 200 is drawn at 100.
            cm.Matrix00 = 1.0f;
            cm.Matrix11 = 1.0f;
            cm.Matrix22 = 1.0f;
            cm.Matrix33 = fade;
            cm.Matrix44 = 1.0f;

            //set ImageAttributes 
            ImageAttributes ia = new ImageAttributes();
            ia.SetColorMatrix(cm);


            if (bitmapSpeakerFullVolumeFore != null)
            {
                bitmapSpeakerFullVolumeFore.Dispose();

            }
            bitmapSpeakerFullVolumeFore = new Bitmap(_display_w, _display_h);

            Graphics wndSpkFadeGraphics;
            wndSpkFadeGraphics = Graphics.FromImage(bitmapSpeakerFullVolumeFore);
            Image imgBack;
            imgBack = Resources.cfx;
            // The background resource is stretched to the full scaled window size.
            PointF[] _imgBackPos = { new PointF(0, 0), new PointF(_wndw * screenMagnificationValue, 0), new PointF(0, _wndh * screenMagnificationValue) };
            RectangleF _imgBackCrop = new RectangleF(0, 0, imgBack.Width, imgBack.Height);
            wndSpkFadeGraphics.DrawImage(imgBack, _imgBackPos, _imgBackCrop, GraphicsUnit.Pixel, ia);


            Image imgVolumeInactive;
            imgVolumeInactive = Resources.cdm;
            PointF[] _imgVolumeInactivePos = { new PointF(_display_area_offset_x * screenMagnificationValue, _track_y * screenMagnificationValue), new PointF((_display_area_offset_x + volume_bar_margin + volume_bar_width) * screenMagnificationValue, _track_y * screenMagnificationValue), new PointF(_display_area_offset_x * screenMagnificationValue, ((_display_area_offset_x + volume_bar_margin + volume_bar_height) - 1) * screenMagnificationValue) };
            RectangleF _imgVolumeInactiveCrop = new RectangleF(0, 0, imgVolumeInactive.Width, imgVolumeInactive.Height);
            wndSpkFadeGraphics.DrawImage(imgVolumeInactive, _imgVolumeInactivePos, _imgVolumeInactiveCrop, GraphicsUnit.Pixel, ia);



            wndSpkFadeGraphics.Dispose();





            // The icon layer is drawn without the fade matrix, so the speaker icon keeps its own
            // opacity while the rest fades.
            UpdateTab(SoundVolumeValue);



            if (bitmapSpeakerFullVolumeValue != null)
            {
                bitmapSpeakerFullVolumeValue.Dispose();

            }

            bitmapSpeakerFullVolumeValue = new Bitmap(_display_w, _display_h);
            Graphics wndSpkFadeVolGraphics;
            wndSpkFadeVolGraphics = Graphics.FromImage(bitmapSpeakerFullVolumeValue);
            // The fill's alpha is 48 times fade, truncated: 48 at full opacity and 24 at 0.5, much
            // fainter than VolumeValue's opaque fill.
            SolidBrush sb = new SolidBrush(Color.FromArgb((int)(48 * fade), 201, 201, 201));

            // Same geometry as in VolumeValue, but the images pass through the fade attributes.
            if (SoundVolumeValue > 0)
            {
                float thumbOffset;
                thumbOffset = (_thumb_y / 80.0f) * (80 - SoundVolumeValue) * screenMagnificationValue;

                RectangleF fade_rect_vol;
                fade_rect_vol = new RectangleF(_display_area_offset_x * screenMagnificationValue, (_track_y * screenMagnificationValue) + thumbOffset, volume_bar_width * screenMagnificationValue, (_thumb_y * screenMagnificationValue) - (1 * screenMagnificationValue) - thumbOffset);
                wndSpkFadeVolGraphics.FillRectangle(sb, fade_rect_vol);


                Image imgVolumeActive;
                imgVolumeActive = Resources.cef;
                PointF[] _imgVolumeActivePos = { new PointF(_display_area_offset_x * screenMagnificationValue, _track_y * screenMagnificationValue), new PointF((_display_area_offset_x + volume_bar_margin + volume_bar_width) * screenMagnificationValue, _track_y * screenMagnificationValue), new PointF(_display_area_offset_x * screenMagnificationValue, (_track_y + volume_bar_margin + volume_bar_height) * screenMagnificationValue) };
                RectangleF _imgVolumeActiveCrop = new RectangleF(0, 0, imgVolumeActive.Width, imgVolumeActive.Height);
                wndSpkFadeVolGraphics.DrawImage(imgVolumeActive, _imgVolumeActivePos, _imgVolumeActiveCrop, GraphicsUnit.Pixel, ia);



                Image imgThumbActive;
                imgThumbActive = Resources.cfn;
                PointF[] _imgThumbActivePos = { new PointF((_display_area_offset_x - 6) * screenMagnificationValue, ((_track_y - (volume_bar_height / 2)) * screenMagnificationValue) + thumbOffset), new PointF((_display_area_offset_x + volume_bar_margin + volume_bar_width + 6) * screenMagnificationValue, ((_track_y - (volume_bar_height / 2)) * screenMagnificationValue) + thumbOffset), new PointF((_display_area_offset_x - 6) * screenMagnificationValue, ((_track_y + (volume_bar_height / 2)) * screenMagnificationValue) + thumbOffset) };
                RectangleF _imgThumbActiveCrop = new RectangleF(0, 0, imgThumbActive.Width, imgThumbActive.Height);
                wndSpkFadeVolGraphics.DrawImage(imgThumbActive, _imgThumbActivePos, _imgThumbActiveCrop, GraphicsUnit.Pixel, ia);



            }



            wndSpkFadeVolGraphics.Dispose();

            // Composited in the same layer order as VolumeValue; Back then holds what the window
            // shows.
            Graphics wndSpkFadeUpdateGraphics;
            wndSpkFadeUpdateGraphics = Graphics.FromImage(bitmapSpeakerFullVolumeBack);
            wndSpkFadeUpdateGraphics.Clear(Color.Transparent);
            wndSpkFadeUpdateGraphics.DrawImage(bitmapSpeakerFullVolumeFore, 0, 0);
            wndSpkFadeUpdateGraphics.DrawImage(bitmapSpeakerFullVolumeTab, 0, 0);
            wndSpkFadeUpdateGraphics.DrawImage(bitmapSpeakerFullVolumeValue, 0, 0);
            wndSpkFadeUpdateGraphics.Dispose();

            UpdateBitmap(bitmapSpeakerFullVolumeBack);
        }


        /// <summary>
        /// Picks the speaker icon by level: 0, 1 to 50, 51 to 80, or above 80.
        /// isVolumeButtonPressed picks the half-opacity set.
        /// </summary>
        private void UpdateTab(int value)
        {
            int _display_w;
            _display_w = (int)(_wndw * screenMagnificationValue);

            int _display_h;
            _display_h = (int)(_wndh * screenMagnificationValue);



            if (bitmapSpeakerFullVolumeTab != null)
            {
                bitmapSpeakerFullVolumeTab.Dispose();
            }

            // Rebuilt from scratch on each call, so only the icon chosen below is on this layer.
            bitmapSpeakerFullVolumeTab = new Bitmap(_display_w, _display_h);
            Graphics wndSpkImgUpdateTabGraphics;
            wndSpkImgUpdateTabGraphics = Graphics.FromImage(bitmapSpeakerFullVolumeTab);

            Image imgVolumeBarSetting;
            imgVolumeBarSetting = imgSpeakerFullVolumeInactive;
            // Band examples: 35 gives the low icon and 65 the high one. The slider never yields
            // more than 80, so the full icon needs a larger value, such as one restored from
            // Setting.
            if (value == 0)
            {
                if (isVolumeButtonPressed == true)
                {
                    imgVolumeBarSetting = imgSpeakerZeroVolumeActive;
                }
                else
                {
                    imgVolumeBarSetting = imgSpeakerZeroVolumeInactive;
                }
            }
            else if (value <= 50)
            {
                if (isVolumeButtonPressed == true)
                {
                    imgVolumeBarSetting = imgSpeakerLowVolumeActive;
                }
                else
                {
                    imgVolumeBarSetting = imgSpeakerLowVolumeInactive;
                }
            }
            else if (value <= 80)
            {
                if (isVolumeButtonPressed == true)
                {
                    imgVolumeBarSetting = imgSpeakerHighVolumeActive;
                }
                else
                {
                    imgVolumeBarSetting = imgSpeakerHighVolumeInactive;
                }
            }
            else
            {
                if (isVolumeButtonPressed == true)
                {
                    imgVolumeBarSetting = imgSpeakerFullVolumeActive;
                }
                else
                {
                    imgVolumeBarSetting = imgSpeakerFullVolumeInactive;
                }
            }
            // The icon is scaled into a 32 by 32 box at x = 2, y = 4 (times the scale), with no
            // fade applied.
            wndSpkImgUpdateTabGraphics.DrawImage(imgVolumeBarSetting, (int)(_display_area_offset_y * screenMagnificationValue), (int)(_track_y * screenMagnificationValue), (int)(_track_width * screenMagnificationValue), (int)(_track_height * screenMagnificationValue));



            wndSpkImgUpdateTabGraphics.Dispose();
        }


        /// <summary>
        /// "alphaScale" multiplies only the alpha channel; the output keeps the source size. For
        /// example, 0.5 halves each pixel's opacity.
        /// </summary>
        private Bitmap ScaleAlpha(float alphaScale, Bitmap bmp)
        {
            Bitmap wndSpkImgScaleImage = new Bitmap(bmp.Width, bmp.Height);

            Graphics g = Graphics.FromImage(wndSpkImgScaleImage);


            float[][] wndSpkImgScaleImageMatrix = {
                new float[] {1, 0, 0, 0, 0},
                new float[] {0, 1, 0, 0, 0},
                new float[] {0, 0, 1, 0, 0},
                new float[] {0, 0, 0, alphaScale, 0},
                new float[] {0, 0, 0, 0, 1}
            };


            ColorMatrix cm = new ColorMatrix(wndSpkImgScaleImageMatrix);
            ImageAttributes ia = new ImageAttributes();


            // ColorAdjustType.Bitmap applies the matrix to bitmap drawing, which is what the
            // DrawImage below does.
            ia.SetColorMatrix(
                cm,
                ColorMatrixFlag.Default,
                ColorAdjustType.Bitmap);

            int w;
            w = wndSpkImgScaleImage.Width;

            int h;
            h = wndSpkImgScaleImage.Height;

            // Drawing the whole source into a same-size rectangle copies it pixel for pixel with
            // only alpha changed. The source is left as it is, and the caller owns the new bitmap.
            g.DrawImage(bmp,
                new Rectangle(0, 0, w, h),
                0,
                0,
                w,
                h,
                GraphicsUnit.Pixel,
                ia
            );
            g.Dispose();


            return wndSpkImgScaleImage;
        }


        /// <summary>
        /// Releases the designer's components container when disposing, then lets the base form
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up a borderless form with no control box, kept out of the taskbar. Its 52 by 124
        /// client size is replaced by the bitmap size on the first UpdateImage. FormClosing is
        /// hooked here so that closing the form stops the worker thread.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(52, 124);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoundVolumeWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SoundVolumeWindow";

            this.ControlBox = false;

            this.ResumeLayout(false);

            FormClosing += new FormClosingEventHandler(formclose);
        }
    }
}
