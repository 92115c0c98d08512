/*
 * Shows a borderless, click-through popup toolbar with per-pixel transparency: each frame is drawn
 * into an off-screen bitmap and pushed to the layered window with UpdateLayeredWindow. Callers set
 * the button, battery, mic and volume state through properties. A 16 ms WinForms timer compares
 * that state with a snapshot of the last drawn frame and redraws only when something changed. A
 * background thread drives the slide-in and slide-out: while a show or hide flag is set, it
 * repeatedly marshals threadExecForm onto the UI thread, which turns stopwatch time into a slide
 * level and raises StreamingToolBarEvent when the slide ends. Form_Load creates the bitmaps,
 * timers, mic LED queue, stopwatch and thread, so it must run before ShowToolBar, HideToolBar,
 * MicVolumeDetected or a MicInState change away from registered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics; // Stopwatch
using System.Runtime.InteropServices; // DllImport
using System.Threading; // Thread
using System.Windows.Forms;
using RemoteplayUI.Utils;
using RemoteplayUI.Properties;

namespace RemoteplayUI
{
    /// <summary>
    /// 
    /// StreamingToolBar.cs 
    ///  To display a new image with transparency without flickering, the following steps are followed: ;
    ///  1) A layered window is created ;
    ///  2) WS_EX_LAYERED extended window style is added when creating the window ;
    ///  3) The toolbar image is drawn off-screen and pushed to the window with UpdateLayeredWindow() ;
    /// </summary>
    public class StreamingToolBar : Form //- To create a layered window.
    {
        #region DllImport

        // dwStyle
        // Window Styles
        internal const uint WS_OVERLAPPED       = 0x00000000;
        internal const uint WS_OVERLAPPEDWINDOW = 0x00CF0000;
        internal const uint WS_CHILD            = 0x40000000;
        /// <summary>
        /// OR'd into the window style in CreateParams, so the form is created as a top-level popup
        /// rather than a captioned overlapped window.
        /// </summary>
        internal const uint WS_POPUP            = 0x80000000;
        internal const uint WS_VISIBLE          = 0x10000000;

        // Hit test
        internal const uint HTCLIENT  = 1;
        internal const uint HTCAPTION = 2;

        // dwExStyle
        // Extended Window Styles
        internal const uint WS_EX_DLGMODALFRAME       = 0x00000001;
        internal const uint WS_EX_NOREDIRECTIONBITMAP = 0x00200000;
        /// <summary>
        /// Combined with WS_EX_LAYERED in CreateParams, this makes the window transparent to mouse
        /// hit-testing, so clicks reach whatever lies beneath the toolbar.
        /// </summary>
        internal const uint WS_EX_TRANSPARENT         = 0x00000020;
        /// <summary>
        /// A layered window is never painted through WM_PAINT; its whole content comes from the
        /// bitmap handed to UpdateLayeredWindow.
        /// </summary>
        internal const uint WS_EX_LAYERED             = 0x00080000;
        internal const uint WS_EX_APPWINDOW           = 0x00040000;
        internal const uint WS_BORDER                 = 0x00800000;

        // Window messages
        internal const uint WM_CREATE        = 0x0001;
        internal const uint WM_DESTROY       = 0x0002;
        internal const uint WM_MOVE          = 0x0003;
        internal const uint WM_PAINT         = 0x000F;
        internal const uint WM_SIZE          = 0x0005;
        internal const uint WM_LBUTTONDOWN   = 0x0201;
        internal const uint WM_LBUTTONUP     = 0x0202;
        internal const uint WM_LBUTTONDBLCLK = 0x0203;
        internal const uint WM_RBUTTONDOWN   = 0x0204;
        internal const uint WM_RBUTTONUP     = 0x0205;
        internal const uint WM_RBUTTONDBLCLK = 0x0206;
        internal const uint WM_KEYDOWN       = 0x0100;
        internal const uint WM_KEYUP         = 0x0101;
        internal const uint WM_CHAR          = 0x0102;
        internal const uint STM_SETIMAGE     = 0x0172;

        // nCmdShow
        // ShowWindow() Commands
        internal const uint SW_HIDE          = 0;
        internal const uint SW_SHOWNORMAL    = 1;
        internal const uint SW_SHOWMINIMIZED = 2;

        /// <summary>
        /// The DC obtained here is released with ReleaseDC in the finally block of
        /// bmpUpdateLayeredWindow; every GetDC must be matched this way, or the DC leaks.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int DeleteObject(IntPtr hobject);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int DeleteDC(IntPtr hdc);

        /// <summary>
        /// Sets the layered window's screen position, size and content in one call: hdcSrc supplies
        /// the pixels and pblend the blending mode. crKey is ignored because only ULW_ALPHA is
        /// passed.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst,
                                      [In]    ref Point pptDst,
                                      [In]    ref Size psize,
                                      IntPtr hdcSrc,
                                      [In]    ref Point pptSrc,
                                      int crKey,
                                      [In]    ref BLENDFUNCTION pblend,
                                      int dwFlags);

        // Initiate structure attributes
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            /// <summary>
            /// The field order and one-byte packing mirror the native four-byte BLENDFUNCTION,
            /// which is passed by reference to UpdateLayeredWindow. Reordering or repacking the
            /// fields would corrupt the call.
            /// </summary>
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        };

        /// <summary>
        /// AC_SRC_OVER, with AC_SRC_ALPHA and ULW_ALPHA, makes UpdateLayeredWindow blend the source
        /// over the desktop using each pixel's own alpha channel.
        /// </summary>
        public const byte AC_SRC_OVER = 0x00;
        public const byte AC_SRC_ALPHA = 0x01;
        public const Int32 ULW_ALPHA = 0x00000002;

        #endregion

        #region Event handler

        //////////////////////////////////////////////////
        // event handler(notifies that showing / hiding finished)
        public event StreamingToolBarEventHandler StreamingToolBarEvent;

        #endregion

        #region timer

        ///////////////
        // timer
        private System.Windows.Forms.Timer formRepaintTimer = null;
        /// <summary>
        /// Battery timer ticks every 200 ms and only chooses which battery image index to show; the
        /// repaint timer notices the change and draws it.
        /// </summary>
        private System.Windows.Forms.Timer batteryTimer     = null;
        /// <summary>
        /// Created but not started in Form_Load; MicVolumeDetected starts it, and micLedTimer_Tick
        /// stops it once the queue is drained.
        /// </summary>
        private System.Windows.Forms.Timer micLedTimer      = null;
        /// <summary>
        /// Holds the pending mic LED frames (0 = on, 1 = level1, 2 = level2). micLedTimer_Tick
        /// dequeues one per tick, and MicVolumeDetected refills it only when it is empty.
        /// </summary>
        private Queue<int> micLedQuueue = null;

        // animation thread
        private static Thread formCloseThread = null;

        // Thread status
        private static System.Threading.ThreadState formCloseState = System.Threading.ThreadState.Running;

        // Stopwatch
        private static Stopwatch formCloseSW = null;
        /// <summary>
        /// Animation offset in ms. ShowToolBar and HideToolBar set it to TOOLBAR_ANIMATION_TIME for
        /// a fresh slide, or to the time already spent sliding the other way when one interrupts
        /// the other, so threadExecForm continues from the current position. The field is static,
        /// so all instances share it.
        /// </summary>
        private static long formCloseElapsedTime = 0;

        // current slide position (0.0: shown ～ 1.0: hidden)
        private static float formCloseLevel = 0.0f;

        // repaint timer interval / animation thread idle interval
        private const int FRAME_INTERVAL = 16; // 16ms

        // slide animation time
        private const int TOOLBAR_ANIMATION_TIME = 300; // 300ms

        // mic LED timer interval
        private const int MIC_LED_INTERVAL = 30; // 30ms

        #endregion

        #region Streaming toolbar definition

        ///////////////////
        // Battery
        private const int BATTERY_TIP_ERROR = -1;
        /// <summary>
        /// No case of the battery switch in DrawStreamingToolBar matches -2, so this value makes
        /// the battery icon disappear.
        /// </summary>
        private const int BATTERY_TIP_NONE = -2;
        /// <summary>
        /// During the no-battery blink the counter runs from 0 to 10 before the blink stops: 11
        /// ticks of 200 ms, about 2.2 s. Even counts hide the icon and odd counts show image 0.
        /// </summary>
        private const int NO_BATTERY_ANIMATION_COUNT = 10;
        /// <summary>
        /// Static and shared by two uses: the blink counter and the charging frame counter (0 to 3)
        /// in batteryTimer_Tick.
        /// </summary>
        private static int batteryNowNumberOfAnimation = 0;
        private const int BATTERY_TIMER_INTERVAL = 200; // 200ms

        // charge state
        private const int CHARGE_STATE_DISCHARGING = 0;
        private const int CHARGE_STATE_CHARGING = 1;
        private const int CHARGE_STATE_FULL = 2;
        private const int CHARGE_STATE_VOLTAGE_ERROR = 3;
        private const int CHARGE_STATE_NO_BATTERY = 4;
        private const int CHARGE_STATE_TEMPERATURE_ERROR = 5;
        private const int CHARGE_STATE_UNKNOWN = 6;

        /// <summary>
        /// Thresholds for a discharging battery: BatteryLevel above 8 shows image 3, 6 to 8 shows
        /// 2, 1 to 5 shows 1, and 0 shows 0. For example, level 6 gives image 2.
        /// </summary>
        private const int BATTERY_LEVEL_HIGH = 8;
        private const int BATTERY_LEVEL_MIDDLE = 5;

        // Sound volume
        private const int SOUND_VOLUME_LOW_MAX = 33;
        /// <summary>
        /// Ranges used by SoundVolume: 0 is mute, 1 to 33 low, 34 to 66 middle, and above 66 high.
        /// </summary>
        private const int SOUND_VOLUME_MIDDLE_MAX = 66;

        // Layout (at 96 DPI)
        private const float DEFAULT_DPI = 96.0f;
        /// <summary>
        /// Layout values are in 96-DPI pixels; DrawStreamingToolBar multiplies each by
        /// imageResizeFactorForDisplay and truncates to int.
        /// </summary>
        private const float ICON_SIZE = 48.0f;
        private const float ICON_POS_Y = 24.0f;
        private const float BUTTON_SIZE = 40.0f;
        private const float BUTTON_GAP = 32.0f;
        private const float SMALL_ICON_SIZE = 40.0f;
        private const float SMALL_ICON_POS_Y = 28.0f;
        /// <summary>
        /// Mic and sound icons are placed by their distance from the form's right edge, while the
        /// battery icon is placed from the left edge.
        /// </summary>
        private const float MIC_ICON_MARGIN = 96.0f;
        private const float SOUND_ICON_MARGIN = 152.0f;

        // opacity of a pressed / disabled image
        private const float CIRCLE_IMAGE_OPACITY = 0.4f;

        ///////////////////
        // Display setting
        private int displayPosX = 0;
        private int displayPosY = 0;
        private int displaySizeWidth = 0;
        private int displaySizeHeight = 0;

        /////////
        // Flag
        private bool isFullScreenMode = false;
        private bool isFullScreenButtonPressed = false;
        private bool isProhibitMode = false;
        private bool psPressed = false;
        private bool optionPressed = false;
        private bool sharePressed = false;
        private bool batteryConnected = false;

        // toolbar is shown (slide-in started and slide-out not finished)
        private bool formRepaintTimerFlag = false;

        // slide-in / slide-out in progress
        private bool formCloseCondForToolBar = false;
        /// <summary>
        /// formCloseCondForToolBar marks a slide-in in progress and formCloseCondForForm a
        /// slide-out. Each of ShowToolBar and HideToolBar clears the other flag, so at most one is
        /// true after either call, and formCloseThread_Exec animates while either is set.
        /// </summary>
        private bool formCloseCondForForm = false;

        // DPI factor
        private float imageResizeFactorForDisplay = 1.0f;

        /////////////
        // Property
        private int batteryLevel = 0;
        /// <summary>
        /// Compared against the CHARGE_STATE_* constants in batteryTimer_Tick; values outside them
        /// leave the shown battery image unchanged.
        /// </summary>
        private int chargeState = 0;
        // status bit flag
        private MIC_IN_STATE micInState = MIC_IN_STATE.MIC_IN_UNREGISTERED;
        private bool isMicInButtonPressed = false;
        private bool isVolumeButtonPressed = false;
        private int volume = 0;

        // Setting
        public int DisplayPosX { get => displayPosX; set => displayPosX = value; }
        public int DisplayPosY { get => displayPosY; set => displayPosY = value; }
        public int DisplaySizeWidth { get => displaySizeWidth; set => displaySizeWidth = value; }
        public int DisplaySizeHeight { get => displaySizeHeight; set => displaySizeHeight = value; }
        public bool IsFullScreenMode { get => isFullScreenMode; set => isFullScreenMode = value; }
        public bool IsFullScreenButtonPressed { get => isFullScreenButtonPressed; set => isFullScreenButtonPressed = value; }
        public bool IsProhibitMode { get => isProhibitMode; set => isProhibitMode = value; }
        public bool PsPressed { get => psPressed; set => psPressed = value; }
        public bool OptionPressed { get => optionPressed; set => optionPressed = value; }
        public bool SharePressed { get => sharePressed; set => sharePressed = value; }
        public bool BatteryConnected { get => batteryConnected; set => batteryConnected = value; }
        public int BatteryLevel { get => batteryLevel; set => batteryLevel = value; }
        public int ChargeState { get => chargeState; set => chargeState = value; }
        /// <summary>
        /// Besides storing the state, the setter turns mic volume reporting on or off and chooses
        /// the mic icon through micInSwitch.
        /// </summary>
        public MIC_IN_STATE MicInState {
            get => micInState; 
            set {
                // Going from a non-registered state to registered calls regmicvolPtr, but only
                // while the toolbar is shown; otherwise ShowToolBar makes that call later.
                if (micInState == MIC_IN_STATE.MIC_IN_UNREGISTERED ||
                    micInState == MIC_IN_STATE.MIC_IN_DISCONNECTED ||
                    micInState == MIC_IN_STATE.MIC_IN_REJECTED)
                {
                    // When formRepaintTimerFlag is false, nothing is called here and ShowToolBar
                    // performs the registration.
                    if (value == MIC_IN_STATE.MIC_IN_REGISTERED && formRepaintTimerFlag)
                        RemotePlayCtlMethods.regmicvolPtr(); // get mic volume
                }
                else if (micInState == MIC_IN_STATE.MIC_IN_REGISTERED && 
                        (value == MIC_IN_STATE.MIC_IN_UNREGISTERED || value == MIC_IN_STATE.MIC_IN_DISCONNECTED || value == MIC_IN_STATE.MIC_IN_REJECTED)) {
                    // Leaving the registered state stops the LED animation and drops queued frames
                    // before calling unregmicvolPtr, so no stale level frame overwrites the icon
                    // set below. This path needs micLedTimer and micLedQuueue, which Form_Load
                    // creates.
                    micLedTimer.Stop();
                    micLedQuueue.Clear();
                    RemotePlayCtlMethods.unregmicvolPtr();
                }
                // Mapping to the icon: unregistered shows off, disconnected shows inactive,
                // rejected shows admin-inactive, and registered shows on. Any other value leaves
                // micInSwitch as it was.
                micInState = value;
                if (micInState == MIC_IN_STATE.MIC_IN_UNREGISTERED)
                    micInSwitch = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_OFF;
                else if (micInState == MIC_IN_STATE.MIC_IN_DISCONNECTED)
                    micInSwitch = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_INACTIVE;
                else if (micInState == MIC_IN_STATE.MIC_IN_REJECTED)
                    micInSwitch = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ADMIN_INACTIVE;
                else if (micInState == MIC_IN_STATE.MIC_IN_REGISTERED)
                    micInSwitch = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ON;
            }
        }
        public bool IsMicInButtonPressed { get => isMicInButtonPressed; set => isMicInButtonPressed = value; }
        public bool IsVolumeButtonPressed { get => isVolumeButtonPressed; set => isVolumeButtonPressed = value; }
        /// <summary>
        /// Write-only setter that keeps the raw value and picks an icon range. For example, 50 maps
        /// to SOUND_MIDDLE and 67 to SOUND_HI. Only 0 counts as mute, so a negative value falls
        /// into SOUND_LOW.
        /// </summary>
        public int SoundVolume {
            set {
                volume = value;
                if (volume == 0)
                    volumeLevelPara = SOUND_VOLUME_STATE.MUTE;
                else if (volume <= SOUND_VOLUME_LOW_MAX)
                    volumeLevelPara = SOUND_VOLUME_STATE.SOUND_LOW;
                else if (volume <= SOUND_VOLUME_MIDDLE_MAX)
                    volumeLevelPara = SOUND_VOLUME_STATE.SOUND_MIDDLE;
                else
                    volumeLevelPara = SOUND_VOLUME_STATE.SOUND_HI;
            }
        }

        ///////////////////
        // Image resources
        private Bitmap image = null;
        /// <summary>
        /// The background strip, stretched once per size in Form_Load or ResizeWindow and copied
        /// into image at the slide offset on every draw.
        /// </summary>
        private Bitmap frameImage = null;
        private Bitmap playStationImage = null;
        /// <summary>
        /// The *EctdCover bitmaps are copies made by bmpColorChg at CIRCLE_IMAGE_OPACITY. They are
        /// drawn for pressed buttons and for the two inactive mic states.
        /// </summary>
        private Bitmap playStationImageEctdCover = null;
        private Bitmap shareImage = null;
        private Bitmap shareImageActive = null;
        private Bitmap shareImagePressEctdCover = null;
        private Bitmap shareImageActivePressEctdCover = null;
        private Bitmap rpButtonImage = null;
        private Bitmap rpButtonImageActive = null;
        private Bitmap rpButtonImagePressEctdCover = null;
        private Bitmap rpButtonImageActivePressEctdCover = null;
        private Bitmap fullscreenDisplayImage = null;
        private Bitmap fullscreenDisplayPressEctdCoverImage = null;
        private Bitmap fullscreenReturnImage = null;
        private Bitmap fullscreenReturnPressEctdCoverImage = null;
        private Bitmap batteryTipImage0 = null;
        private Bitmap batteryTipImage1 = null;
        private Bitmap batteryTipImage2 = null;
        private Bitmap batteryTipImage3 = null;
        private Bitmap batteryTipImageError = null;
        /// <summary>
        /// -1 (BATTERY_TIP_ERROR) draws the error image, 0 to 3 draw the level images, and -2
        /// (BATTERY_TIP_NONE) or any other value draws nothing.
        /// </summary>
        private int batteryTipNumberToBeDisplayed = 0;
        /// <summary>
        /// While true, batteryTimer_Tick runs the blink instead of its charge-state logic, and
        /// imageStatusCheck requests a redraw on every repaint tick.
        /// </summary>
        private bool noBatteryIcon = false;
        private Bitmap micImageSwitchOff = null;
        private Bitmap micImageSwitchOffEctdCover = null;
        private Bitmap micImageSwitchOn = null;
        private Bitmap micImageSwitchOnEctdCover = null;
        private Bitmap micImageSwitchOnLevel1 = null;
        private Bitmap micImageSwitchOnLevel1EctdCover = null;
        private Bitmap micImageSwitchOnLevel2 = null;
        private Bitmap micImageSwitchOnLevel2EctdCover = null;
        private Bitmap micImageSwitchInactive = null;
        private Bitmap micImageSwitchInactiveEctdCover = null;
        private Bitmap micImageSwitchAdminInactive = null;
        private Bitmap micImageSwitchAdminInactiveEctdCover = null;
        /// <summary>
        /// Icon state actually drawn for the mic. It is written by the MicInState setter, by the
        /// LED animation in micLedTimer_Tick, and by threadExecForm when a hide finishes.
        /// </summary>
        private MIC_IN_SWITCH_STATE micInSwitch = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_OFF;
        private Bitmap soundHiImage = null;
        private Bitmap soundHiImageEctdCover = null;
        private Bitmap soundMiddleImage = null;
        private Bitmap soundMiddleImageEctdCover = null;
        private Bitmap soundLowImage = null;
        private Bitmap soundLowImageEctdCover = null;
        private Bitmap soundMuteImage = null;
        private Bitmap soundMuteImageEctdCover = null;
        /// <summary>
        /// Derived from the raw volume by the SoundVolume setter; volume itself is not read when
        /// drawing.
        /// </summary>
        private SOUND_VOLUME_STATE volumeLevelPara = SOUND_VOLUME_STATE.MUTE;

        // image update flag
        private bool imageOn = false;
        /// <summary>
        /// imageOn and frameImageOn are set whenever the bitmaps are recreated, forcing the next
        /// repaint tick to draw even if no state changed; imageStatusSave clears them.
        /// </summary>
        private bool frameImageOn = false;

        // state of the last drawn image
        private bool psPressedImageOn = false;
        /// <summary>
        /// Snapshot of the state used for the last repaint-timer draw. imageStatusCheck compares
        /// each value with its live counterpart to decide whether to redraw.
        /// </summary>
        private bool sharePressedImageOn = false;
        private bool optionPressedImageOn = false;
        private bool isFullScreenModeImageOn = false;
        private bool isFullScreenButtonPressedImageOn = false;
        private bool isBatteryConnectedOn = false;
        private int batteryTipNumberOn = 0;
        private MIC_IN_SWITCH_STATE micInSwitchOn = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_OFF;
        private bool isMicInButtonPressedImageOn = false;
        private bool isProhibitModeImageOn = false;
        private bool isVolumeButtonPressedImageOn = false;
        private SOUND_VOLUME_STATE volumeLevelParaOn = SOUND_VOLUME_STATE.MUTE;

        #endregion

        #region methods

        //to display a new image with transparency without flickering
        //----------------------------------
        private void bmpUpdateLayeredWindow(Bitmap bmp)
        {
            // Every handle starts as IntPtr.Zero so the finally block frees only what was obtained
            // before a failure.
            IntPtr screenDc = IntPtr.Zero;
            IntPtr memDc = IntPtr.Zero;
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr oldBitmap = IntPtr.Zero;
            try
            {
                // Screen DC of this window; it serves as the destination DC and as the model for
                // the compatible memory DC.
                screenDc = GetDC(this.Handle);

                // 1) Create a memory DC compatible with the screen
                memDc = CreateCompatibleDC(screenDc);

                // 2) Create our bitmap
                hBitmap = bmp.GetHbitmap(Color.FromArgb(0));

                // 3) Select our bitmap into the memory DC
                oldBitmap = SelectObject(memDc, hBitmap);

                // 4) Prepare the BLENDFUNCTION struct
                BLENDFUNCTION blend;
                // Native structure passed by reference to UpdateLayeredWindow to describe how the
                // bitmap is blended.
                blend = new BLENDFUNCTION();
                blend.BlendOp = AC_SRC_OVER;
                blend.BlendFlags = 0;
                // 255 adds no extra global fade, so only the per-pixel alpha of the bitmap decides
                // transparency.
                blend.SourceConstantAlpha = 255;
                blend.AlphaFormat = AC_SRC_ALPHA;

                // Resize the window according to the bitmap
                this.Size = new Size(bmp.Width, bmp.Height);

                // Set-up a bunch of POINT and SIZE structs so we can call the UpdateLayeredWindow() function.
                // The first point is the destination point of the toolbar window
                Point BitmapPoint = new Point(this.DisplayPosX, this.DisplayPosY);
                // The second one is the size of the toolbar window
                Size sizeBitmap = new Size(this.Width, this.Height);
                // The third is the top left location of the toolbar window
                Point TopLeftPoint = new Point(0, 0);

                // Positions the window at DisplayPosX/DisplayPosY on every frame and copies the
                // bitmap from the memory DC starting at its top-left corner. A later
                // Streaming_Form_Moved or ResizeWindow is therefore overridden on the next draw if
                // the Display* values differ.
                UpdateLayeredWindow(this.Handle, screenDc, ref BitmapPoint, ref sizeBitmap, memDc, ref TopLeftPoint, 0, ref blend, ULW_ALPHA);
            }
            finally
            {
                // Cleanup runs even if a step above throws, so the DC and GDI bitmap are not
                // leaked on each frame.
                if (screenDc != IntPtr.Zero)
                    ReleaseDC(this.Handle, screenDc);

                // The original bitmap is selected back into the memory DC before hBitmap is
                // deleted, because GDI should not delete a bitmap that is still selected into a
                // DC.
                if (hBitmap != IntPtr.Zero)
                {
                    SelectObject(memDc, oldBitmap);
                    DeleteObject(hBitmap);
                }
                // The memory DC is deleted last, after hBitmap has been selected out of it.
                if (memDc != IntPtr.Zero)
                    DeleteDC(memDc);
            }
        }
        /// <summary>
        /// Called from DrawStreamingToolBar; it also works from a non-UI thread by re-entering
        /// itself on the UI thread through a synchronous Invoke.
        /// </summary>
        private void bmpShow(Bitmap bmp)
        {
            // Window handles and DCs must be used on the thread that owns the form, so calls from
            // other threads are marshalled before touching Handle.
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has pushed the frame, which keeps
                // the shared image bitmap from being redrawn mid-update.
                BitmapEvent crsEvent = new BitmapEvent(bmpShow);
                this.Invoke(crsEvent, new object[] { bmp });
                return;
            }

            bmpUpdateLayeredWindow(bmp);
        }
        //----------------------------------

        // create a layered window
        public StreamingToolBar()
        {
            // Builds the designer controls first, so CreateGraphics below has a window to query.
            InitializeComponent();

            imageOn = false;
            frameImageOn = false;

            // DPI Setting
            var graphics = CreateGraphics();
            // DPI scale factor for all layout values. For example, 144 DPI gives 144 / 96 = 1.5,
            // so a 48-pixel icon becomes 72 pixels.
            var dpiX = graphics.DpiX;
            imageResizeFactorForDisplay = dpiX / DEFAULT_DPI;
            // The Graphics was needed only to read the DPI and is disposed right away.
            graphics.Dispose();

            // load image
            playStationImage = Resources.ps_button;
            // Normal images are the resources themselves; the pressed and inactive variants below
            // are faded copies.
            shareImage = Resources.share_button;
            rpButtonImage = Resources.option_button;
            shareImageActive = Resources.share_button_active;
            rpButtonImageActive = Resources.option_button_active;
            fullscreenDisplayImage = Resources.fullscreen_button;
            fullscreenReturnImage = Resources.fullscreen_return_button;
            batteryTipImage0 = Resources.battery_level0;
            batteryTipImage1 = Resources.battery_level1;
            batteryTipImage2 = Resources.battery_level2;
            batteryTipImage3 = Resources.battery_level3;
            batteryTipImageError = Resources.battery_error;
            micImageSwitchOff = Resources.mic_off;
            micImageSwitchOn = Resources.mic_on;
            micImageSwitchOnLevel1 = Resources.mic_on_level1;
            micImageSwitchOnLevel2 = Resources.mic_on_level2;
            micImageSwitchInactive = Resources.mic_inactive;
            // The admin-inactive image reuses the mic_off resource; DrawStreamingToolBar draws
            // only its faded copy.
            micImageSwitchAdminInactive = Resources.mic_off;

            // edge correction image
            playStationImageEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.ps_button);
            shareImagePressEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.share_button);
            rpButtonImagePressEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.option_button);
            shareImageActivePressEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.share_button_active);
            rpButtonImageActivePressEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.option_button_active);
            micImageSwitchOnEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.mic_on);
            micImageSwitchOnLevel1EctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.mic_on_level1);
            micImageSwitchOnLevel2EctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.mic_on_level2);
            micImageSwitchOffEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.mic_off);
            micImageSwitchInactiveEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.mic_inactive);
            micImageSwitchAdminInactiveEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.mic_off);
            fullscreenReturnPressEctdCoverImage = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.fullscreen_return_button);
            fullscreenDisplayPressEctdCoverImage = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.fullscreen_button);

            // sound image
            soundHiImage = Resources.sound_high;
            // Every sound level has a normal image and a faded copy, used when
            // IsVolumeButtonPressed is true.
            soundHiImageEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.sound_high);
            soundMiddleImage = Resources.sound_middle;
            soundMiddleImageEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.sound_middle);
            soundLowImage = Resources.sound_low;
            soundLowImageEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.sound_low);
            soundMuteImage = Resources.sound_mute;
            soundMuteImageEctdCover = bmpColorChg(CIRCLE_IMAGE_OPACITY, Resources.sound_mute);

            // END
            formRepaintTimerFlag = false;
        }
        //----------------------------------
        // To get a layered window, the "WS_EX_LAYERED" extended style must be set
        protected override CreateParams CreateParams
        {
            // WinForms reads these parameters when it creates the window handle, so the layered
            // and transparent styles are in place from the start.
            get
            {
                // Starts from the base parameters so the WinForms defaults stay intact and only
                // the extra style bits are added.
                CreateParams cp  = base.CreateParams;
                cp.ExStyle |= (int)(WS_EX_LAYERED | WS_EX_TRANSPARENT);
                // 0x80000000 is larger than int.MaxValue, so the cast must be unchecked to keep
                // the bit pattern.
                cp.Style |= unchecked((int)WS_POPUP);
                return cp;
            }
        }

        //----------------------------------
        // OnPaintBackground is overridden
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        //--------------
        // Form_Load are write
        private void Form_Load(object sender, System.EventArgs e)
        {
            // image load
            if (image != null)
            {
                // Form_Load can run on a form whose bitmaps already exist, so the old ones are
                // disposed before being replaced.
                image.Dispose();
            }
            // Off-screen canvas sized to the form; every DrawStreamingToolBar call clears and
            // redraws it before it is pushed to the window.
            image = new Bitmap(this.Width, this.Height);
            // Forces the first repaint tick to draw even though no state has changed yet.
            imageOn = true;

            if (frameImage != null)
            {
                frameImage.Dispose();
            }
            // The background is stretched to the full form size once here, not on every frame.
            frameImage = new Bitmap(this.Width, this.Height);
            Graphics offscreenGraphics1 = Graphics.FromImage(frameImage);
            // The background resource is stretched into the whole bitmap; srcWidth is one pixel
            // less than the image, so its rightmost column is left out.
            Image img1 = Resources.toolbar_background;
            ImageAttributes imgAttr = new ImageAttributes();
            // TileFlipXY mirrors pixels at the source edges during stretching, which keeps
            // interpolation from pulling transparent or foreign pixels into the border.
            imgAttr.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
            Rectangle targetRectangle = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
            offscreenGraphics1.DrawImage(img1,
                                targetRectangle,
                                0,                  //int srcX,
                                0,                  //int srcY,
                                img1.Size.Width-1, //int srcWidth,
                                img1.Size.Height,    //int srcHeight,
                                GraphicsUnit.Pixel,
                                imgAttr);  //GraphicsUnit srcUnit
            offscreenGraphics1.Dispose();
            // Marks the new background so the next repaint tick redraws with it.
            frameImageOn = true;

            // timer set
            formRepaintTimer = new System.Windows.Forms.Timer();
            // The repaint timer starts immediately and runs all the time. Each tick returns early
            // while the form is hidden or nothing has changed.
            formRepaintTimer.Interval = FRAME_INTERVAL; // 16ms
            formRepaintTimer.Tick += new EventHandler(formRepaintTimer_Tick);
            formRepaintTimer.Start();

            // The battery timer also runs from load onward, updating the chosen battery image
            // every 200 ms.
            batteryTimer = new System.Windows.Forms.Timer();
            batteryTimer.Interval = BATTERY_TIMER_INTERVAL;
            batteryTimer.Tick += new EventHandler(batteryTimer_Tick);
            batteryTimer.Start();

            // Created but not started here; MicVolumeDetected starts it when there are LED frames
            // to play.
            micLedTimer = new System.Windows.Forms.Timer();
            micLedTimer.Interval = MIC_LED_INTERVAL; // 30ms
            micLedTimer.Tick += new EventHandler(micLedTimer_Tick);
            // Must exist before the MicInState setter or MicVolumeDetected uses it, which ties
            // both to Form_Load having run.
            micLedQuueue = new Queue<int>();

            // Stopwatch
            formCloseSW = new Stopwatch();

            // change thread status
            formCloseState = System.Threading.ThreadState.Running;
            // The animation thread idles until a show or hide flag is set; Form_FormClosing or
            // StopStreamingToolBar ends its loop through formCloseState.
            formCloseThread = new Thread(new ThreadStart(formCloseThread_Exec));
            // The thread is not a background thread, so it keeps running until formCloseState
            // leaves Running.
            formCloseThread.Start();

            // Initializes the flag
            formCloseCondForToolBar = false;
            formCloseCondForForm = false;

            // The show and hide flags are false at this point, so the new thread idles until
            // ShowToolBar or HideToolBar is called.
            return;
        }

        //----------------
        // threadExecForm are write (runs on the UI thread)
        private void threadExecForm()
        {
            // msec is how far the slide has progressed, from 0 to 300. Fresh slide:
            // formCloseElapsedTime is 300, so msec equals the stopwatch time. Reversal: a hide
            // that ran 100 ms is interrupted by a show, so formCloseElapsedTime is 100 and the
            // restarted stopwatch reads 0. That gives msec = 300 - 100 + 0 = 200 and level 1 -
            // 200/300 ≈ 0.33, the same position the hide had reached (100/300). The show then
            // completes after another 100 ms.
            long currentTime = formCloseSW.ElapsedMilliseconds;
            long msec;

            // progress of the slide animation
            if (formCloseElapsedTime < currentTime)
            {
                // Once the stopwatch passes the offset, progress is clamped at the full animation
                // time, which ends the slide below.
                msec = TOOLBAR_ANIMATION_TIME;
            }
            else
            {
                // The time already spent in the other direction counts toward the full 300 ms, so
                // a reversal takes only the distance left.
                msec = TOOLBAR_ANIMATION_TIME - formCloseElapsedTime + currentTime;
            }

            // to set "level"
            float level;
            // Showing moves level from 1 (hidden) to 0 (shown); hiding moves it from 0 to 1.
            if (formCloseCondForToolBar)
            {
                // The clamp keeps level within 0 to 1 even if msec overshoots the animation time.
                level = (msec / (float)TOOLBAR_ANIMATION_TIME > 1.0f)
                    ? 0.0f : 1.0f - msec / (float)TOOLBAR_ANIMATION_TIME;
            }
            else
            {
                level = (msec / (float)TOOLBAR_ANIMATION_TIME > 1.0f)
                    ? 1.0f : msec / (float)TOOLBAR_ANIMATION_TIME;
            }
            // The frame is drawn before the level is stored, so formRepaintTimer_Tick redraws at
            // the same slide position between animation steps.
            DrawStreamingToolBar(level);
            formCloseLevel = level;

            // Until the full animation time has elapsed, this method returns after one frame and
            // the thread calls it again about a millisecond later.
            if (msec < TOOLBAR_ANIMATION_TIME)
            {
                return;
            }

            // animation finished
            StreamingToolBarEventArgs args = new StreamingToolBarEventArgs();
            // A finished slide-in reports SHOW, and the toolbar stays visible with
            // formRepaintTimerFlag still true.
            if (formCloseCondForToolBar)
            {
                args.result = STREAMING_TOOLBAR_EVENT.STREAMING_TOOLBAR_EVENT_SHOW;
            }
            else
            {
                // A finished slide-out cancels any LED animation and resets the mic icon to plain
                // on, so the next show does not start on a stale level frame.
                if (micInState == MIC_IN_STATE.MIC_IN_REGISTERED)
                {
                    micLedTimer.Stop();
                    micLedQuueue.Clear();
                    micInSwitch = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ON;
                }
                // Cleared only here, when a hide completes, and by the stop and close paths.
                // HideToolBar itself leaves it set during the slide.
                formRepaintTimerFlag = false;
                // Pairs with the regmicvolPtr calls made while showing; it is called on every
                // completed hide, whatever the mic state.
                RemotePlayCtlMethods.unregmicvolPtr();
                args.result = STREAMING_TOOLBAR_EVENT.STREAMING_TOOLBAR_EVENT_HIDE;
            }
            // Raised on the UI thread because threadExecForm is always reached through Invoke from
            // the animation thread.
            StreamingToolBarEvent(this, args);

            // Clearing both flags ends the inner loop in formCloseThread_Exec, which then goes
            // back to idle polling.
            formCloseCondForToolBar = false;
            formCloseCondForForm = false;
        }

        //----------------
        // formCloseThread_Exec  are write
        private void formCloseThread_Exec()
        {
            // Polls the shared flags rather than waiting on a signal, so a show or hide request is
            // picked up within about one FRAME_INTERVAL.
            while (formCloseState == System.Threading.ThreadState.Running)
            {
                // Any request starts an animation run; the stopwatch is restarted here only for a
                // run that begins from idle.
                if (formCloseCondForToolBar || formCloseCondForForm)
                {
                    // A reversal during a run keeps the inner loop going, so ShowToolBar and
                    // HideToolBar restart the stopwatch themselves instead.
                    formCloseSW.Reset();
                    formCloseSW.Start();

                    // Leaves when threadExecForm clears both flags at the end of a slide, or when
                    // a stop is requested.
                    while (formCloseState == System.Threading.ThreadState.Running &&
                           (formCloseCondForToolBar || formCloseCondForForm))
                    {
                        // invoke to main thread
                        try { this.Invoke(new evThread(threadExecForm)); }
                        catch (ObjectDisposedException) { }
                        // Invoke is synchronous, so each frame waits for the UI thread. An
                        // ObjectDisposedException from a disposed form is ignored, and the loop
                        // continues until stop is requested.
                        Thread.Sleep(1);
                    }
                }
                else
                {
                    // Idle wait between polls when no animation is requested.
                    Thread.Sleep(FRAME_INTERVAL);
                }
            }

            // Marks the thread as finished once a StopRequested state has ended the outer loop.
            formCloseState = System.Threading.ThreadState.Stopped;     // form close thread stopped
        }

        //---------------------------
        // ShowToolBar are write
        public void ShowToolBar()
        {
            // Mic volume reporting is turned on only while the toolbar is shown; if the mic is not
            // registered yet, the MicInState setter does it later.
            if (micInState == MIC_IN_STATE.MIC_IN_REGISTERED)
            {
                RemotePlayCtlMethods.regmicvolPtr(); // get mic volume
            }

            // Marks the toolbar as shown from the start of the slide-in; the MicInState setter and
            // micLedTimer_Tick check this flag.
            formRepaintTimerFlag = true;
            formCloseCondForToolBar = true;
            // Default offset for a slide-in starting from fully hidden; the branch below replaces
            // it when a hide is in progress.
            formCloseElapsedTime = TOOLBAR_ANIMATION_TIME;
            // Reversing a hide captures the time it has run, restarts the stopwatch and cancels
            // the hide, so threadExecForm continues from the current position.
            if (formCloseCondForForm)  // toolbar is hiding now
            {
                formCloseElapsedTime = formCloseSW.ElapsedMilliseconds;
                formCloseSW.Reset();
                formCloseSW.Start();
                formCloseCondForForm = false;
            }
        }
        //--------------
        // HideToolBar are write
        public void HideToolBar()
        {
            // The hide flag is set first; the animation thread starts a new run within about 16 ms
            // if it is idle.
            formCloseCondForForm = true;
            formCloseElapsedTime = TOOLBAR_ANIMATION_TIME;
            // Reversing a running show captures its elapsed time so the slide-out continues from
            // the current position.
            if (formCloseCondForToolBar)  // toolbar is showing now
            {
                formCloseElapsedTime = formCloseSW.ElapsedMilliseconds;
                formCloseSW.Reset();
                formCloseSW.Start();
                formCloseCondForToolBar = false;
            }
        }
        //--------------
        // Streaming_Form_Moved are write
        public void Streaming_Form_Moved()
        {
            // Moves the form to the stored display position without redrawing; the next
            // UpdateLayeredWindow call also places the window there.
            this.Top = this.DisplayPosY;
            this.Left = this.DisplayPosX;
        }
        //--------------
        // ResizeWindow are write
        public void ResizeWindow(bool enableResize)
        {
            // Form size and position always follow the Display* values, but the bitmaps are
            // rebuilt only when enableResize is true.
            this.Width = DisplaySizeWidth;
            this.Height = DisplaySizeHeight;
            this.Top = DisplayPosY;
            this.Left = DisplayPosX;

            // Without a resize, image and frameImage keep their old size, while
            // DrawStreamingToolBar positions icons from the new ClientSize.
            if (enableResize == true)
            {
                if (image != null)
                    image.Dispose();
                // The canvas is recreated at the new size, and imageOn forces the next repaint
                // tick to draw.
                image = new Bitmap(DisplaySizeWidth, DisplaySizeHeight);
                imageOn = true;
                
                if (frameImage != null)
                {
                    frameImage.Dispose();
                }
                frameImage = new Bitmap(DisplaySizeWidth, DisplaySizeHeight);
                Graphics offscreenGraphics1 = Graphics.FromImage(frameImage);
                Image img1 = Resources.toolbar_background;
                ImageAttributes imgAttr = new ImageAttributes();
                imgAttr.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                Rectangle targetRectangle = new Rectangle(0, 0, DisplaySizeWidth, DisplaySizeHeight);
                // Same stretching of the background as in Form_Load, at the new display size.
                offscreenGraphics1.DrawImage(img1,
                                    targetRectangle,
                                    0,                  //int srcX,
                                    0,                  //int srcY,
                                    img1.Size.Width - 1, //int srcWidth,
                                    img1.Size.Height,    //int srcHeight,
                                    GraphicsUnit.Pixel,
                                    imgAttr);  //GraphicsUnit srcUnit
                offscreenGraphics1.Dispose();
                frameImageOn = true;
            }
        }
        //--------------
        // Form_FormClosing are write
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing because the owner form closes is cancelled, so this window stays open; every
            // other close reason continues with the shutdown below.
            if (e.CloseReason == CloseReason.FormOwnerClosing)
            {
                e.Cancel = true;  // CLOSE CANCEL
                return;
            }

            // Tells the animation thread to leave its loop on its next check.
            formCloseState = System.Threading.ThreadState.StopRequested;
            //--------------
            // the flag reset to false
            formCloseCondForToolBar = false;
            formCloseCondForForm = false;
            formRepaintTimerFlag = false;
            // Timers are stopped and disposed here, and the null checks keep a second close from
            // touching them again.
            if (formRepaintTimer != null)
            {
                formRepaintTimer.Stop();
                formRepaintTimer.Dispose();
                formRepaintTimer = null;
            }
            if (batteryTimer != null)
            {
                batteryTimer.Stop();
                batteryTimer.Dispose();
                batteryTimer = null;
            }
        }

        //--------------
        // batteryTimer_Tick are write
        private void batteryTimer_Tick(object sender, EventArgs e)
        {
            // During the no-battery blink, the charge state is ignored entirely until the blink
            // ends.
            if (noBatteryIcon)
            {
                // blink the empty battery icon
                if (batteryNowNumberOfAnimation % 2 == 0)
                {
                    // Even counts hide the icon, so the blink starts with an invisible phase.
                    batteryTipNumberToBeDisplayed = BATTERY_TIP_NONE;
                }
                else
                {
                    batteryTipNumberToBeDisplayed = 0;
                }

                // With NO_BATTERY_ANIMATION_COUNT at 10, counts 0 to 10 are shown before the flag
                // clears on the eleventh tick.
                batteryNowNumberOfAnimation += 1;

                if (batteryNowNumberOfAnimation > NO_BATTERY_ANIMATION_COUNT)
                {
                    noBatteryIcon = false;
                    batteryNowNumberOfAnimation = 0;
                }
                // Returns before the charge-state switch, so the blink frames are not overwritten
                // on the same tick.
                return;
            }

            // ChargeState selects the image index; imageStatusCheck picks up the change on the
            // next repaint tick.
            switch (ChargeState)
            {
                case CHARGE_STATE_DISCHARGING:
                    // Level above 8 shows image 3; levels 6 to 8, 1 to 5 and 0 are handled by the
                    // branches below.
                    if (BatteryLevel > BATTERY_LEVEL_HIGH) // Full
                    {
                        batteryTipNumberToBeDisplayed = 3;
                    }
                    else if (BatteryLevel > BATTERY_LEVEL_MIDDLE) // Middle
                    {
                        batteryTipNumberToBeDisplayed = 2;
                    }
                    else if (BatteryLevel > 0) // Low
                    {
                        batteryTipNumberToBeDisplayed = 1;
                    }
                    else if (BatteryLevel == 0 || BatteryConnected == false)
                    {
                        // A negative level with a connected battery matches no branch, so the
                        // previous image stays.
                        batteryTipNumberToBeDisplayed = 0;
                    }
                    break;
                case CHARGE_STATE_CHARGING:
                    // Charging cycles images 0, 1, 2, 3 and repeats, one step per 200 ms tick, for
                    // a full cycle of 800 ms.
                    if (batteryNowNumberOfAnimation == 0)
                    {
                        batteryTipNumberToBeDisplayed = 0;
                    }
                    else if (batteryNowNumberOfAnimation == 1)
                    {
                        batteryTipNumberToBeDisplayed = 1;
                    }
                    else if (batteryNowNumberOfAnimation == 2)
                    {
                        batteryTipNumberToBeDisplayed = 2;
                    }
                    else
                    {
                        batteryTipNumberToBeDisplayed = 3;
                    }
                    batteryNowNumberOfAnimation += 1;
                    // Keeps the shared counter within 0 to 3 while charging.
                    batteryNowNumberOfAnimation %= 4; // number of charging images
                    break;
                case CHARGE_STATE_FULL:
                    // A full battery shows the highest image without animation.
                    batteryTipNumberToBeDisplayed = 3;
                    break;
                case CHARGE_STATE_NO_BATTERY:
                    // CHARGE_STATE_NO_BATTERY draws the error image rather than hiding the icon.
                    batteryTipNumberToBeDisplayed = BATTERY_TIP_ERROR;
                    break;
                case CHARGE_STATE_VOLTAGE_ERROR:
                case CHARGE_STATE_TEMPERATURE_ERROR:
                case CHARGE_STATE_UNKNOWN:
                    // These error states hide the battery icon by matching no draw case.
                    batteryTipNumberToBeDisplayed = BATTERY_TIP_NONE; // to disable display
                    break;
                // An unknown charge state keeps whatever image was chosen before.
                default:
                    break;
            }
        }

        //--------------
        // micLedTimer_Tick are write
        private void micLedTimer_Tick(object sender, EventArgs e)
        {
            // One queued frame per 30 ms tick; the five frames from MicVolumeDetected take five
            // ticks, and the sixth tick finds the queue empty.
            if (micLedQuueue.Count > 0)
            {
                switch (micLedQuueue.Dequeue())
                {
                    case 0:
                        micInSwitch = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ON;
                        break;
                    case 1:
                        micInSwitch = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ON_LEVEL1;
                        break;
                    case 2:
                        micInSwitch = MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ON_LEVEL2;
                        break;
                    default:
                        break;
                }
                return;
            }

            // With the queue drained, the timer stops until MicVolumeDetected queues a new
            // animation.
            micLedTimer.Stop();
            // After the animation, regmicvolPtr is called again, but only while the mic is
            // registered and the toolbar is shown.
            if (micInState == MIC_IN_STATE.MIC_IN_REGISTERED && formRepaintTimerFlag)
            {
                RemotePlayCtlMethods.regmicvolPtr(); // get mic volume
            }
        }

        //--------------
        // formRepaintTimer_Tick are write
        private void formRepaintTimer_Tick(object sender, EventArgs e)
        {
            // Nothing is drawn while the form is hidden; the state snapshot is left as it was, so
            // changes made meanwhile are drawn once it becomes visible.
            if (!this.Visible) { return; }

            // Draws only when imageStatusCheck reports a change, so an idle toolbar costs one
            // comparison per 16 ms tick.
            if (imageStatusCheck())
            {
                // Uses the last level stored by threadExecForm, so a state change during or after
                // a slide keeps the current slide position.
                DrawStreamingToolBar(formCloseLevel);
                // The snapshot is saved after drawing, so the same change does not trigger another
                // redraw.
                imageStatusSave();
            }
        }

        //--------------
        // MicVolumeDetected are write
        public void MicVolumeDetected()
        {
            // A detection that arrives while frames are still queued is ignored, so the animation
            // plays through before it can restart.
            if (micLedQuueue.Count != 0) { return; }

            // mic LED animation: level1 -> level2 -> level1 -> on -> on
            micLedQuueue.Enqueue(1);
            // Frames are queued as level1, level2, level1, on, on; micLedTimer_Tick maps each
            // number to a micInSwitch value.
            micLedQuueue.Enqueue(2);
            micLedQuueue.Enqueue(1);
            micLedQuueue.Enqueue(0);
            micLedQuueue.Enqueue(0);
            // The first frame appears on the first tick, 30 ms after this call.
            micLedTimer.Start();
        }

        //-----------------
        // DrawStreamingToolBar are write
        // level : 0.0 (shown) ～ 1.0 (hidden)
        private void DrawStreamingToolBar(float level = 0.0f)
        {
            // The content slides down by level times the height. For example, a height of 303 at
            // level 0.5 gives an offset of 151; at level 1 everything lies below the visible area.
            int offsetY = (int)(DisplaySizeHeight * level);
            // Each size is the 96-DPI constant times the DPI factor, truncated. For example, at a
            // factor of 1.5 the 48-pixel icon is 72 pixels.
            int playstationBarWidth = (int)(ICON_SIZE * imageResizeFactorForDisplay);
            int playstationBarHeight = (int)(ICON_SIZE * imageResizeFactorForDisplay);
            int playstationY = (int)(ICON_POS_Y * imageResizeFactorForDisplay) + offsetY;
            int buttonGap = (int)(BUTTON_GAP * imageResizeFactorForDisplay);
            int buttonWidth = (int)(BUTTON_SIZE * imageResizeFactorForDisplay);
            int buttonHeight = (int)(BUTTON_SIZE * imageResizeFactorForDisplay);
            // The side buttons use BUTTON_SIZE as their y position as well, so at 96 DPI they sit
            // 40 pixels down, 16 below the 24 used by the centre icon.
            int buttonY = (int)(BUTTON_SIZE * imageResizeFactorForDisplay) + offsetY;
            int fullScButtonWidth = (int)(ICON_SIZE * imageResizeFactorForDisplay);
            int fullScButtonHeight = (int)(ICON_SIZE * imageResizeFactorForDisplay);
            // The fullscreen button's margin equals its icon size, so it ends one icon width in
            // from the right edge.
            int fullScButtonMargin = (int)(ICON_SIZE * imageResizeFactorForDisplay);
            int fullScButtonY = (int)(ICON_POS_Y * imageResizeFactorForDisplay) + offsetY;
            int batteryWidth = (int)(ICON_SIZE * imageResizeFactorForDisplay);
            int batteryHeight = (int)(ICON_SIZE * imageResizeFactorForDisplay);
            int batteryY = (int)(ICON_POS_Y * imageResizeFactorForDisplay) + offsetY;
            // The battery icon is placed one icon width from the left edge (48 pixels at 96 DPI).
            int batteryBmpX = (int)(ICON_SIZE * imageResizeFactorForDisplay);
            int micWidth = (int)(SMALL_ICON_SIZE * imageResizeFactorForDisplay);
            int micHeight = (int)(SMALL_ICON_SIZE * imageResizeFactorForDisplay);
            int micMargin = (int)(MIC_ICON_MARGIN * imageResizeFactorForDisplay);
            int micY = (int)(SMALL_ICON_POS_Y * imageResizeFactorForDisplay) + offsetY;
            int soundWidth = (int)(SMALL_ICON_SIZE * imageResizeFactorForDisplay);
            int soundHeight = (int)(SMALL_ICON_SIZE * imageResizeFactorForDisplay);
            int soundMargin = (int)(SOUND_ICON_MARGIN * imageResizeFactorForDisplay);
            int soundY = (int)(SMALL_ICON_POS_Y * imageResizeFactorForDisplay) + offsetY;

            // Draws into the shared image bitmap; callers run on the UI thread, either through the
            // repaint timer or through Invoke from the animation thread.
            Graphics g = Graphics.FromImage(image);
            // Clearing to transparent matters because UpdateLayeredWindow uses alpha: any pixel
            // not drawn this frame becomes see-through.
            g.Clear(Color.Transparent);

            // frame BMP
            g.DrawImage(frameImage, 0, offsetY);

            // Playstation button
            if (isProhibitMode == false)
            {
                // The centre button is horizontally centred. At 96 DPI and a width of 1200: (1200
                // - 48) / 2 = 576.
                int playstationX = (ClientSize.Width - playstationBarWidth) / 2;
                if (psPressed == true)
                {
                    g.DrawImage(playStationImageEctdCover, playstationX, playstationY, playstationBarWidth, playstationBarHeight);
                }
                else
                {
                    g.DrawImage(playStationImage, playstationX, playstationY, playstationBarWidth, playstationBarHeight);
                }

                int connectionTarget;
                // Queried on every draw; a positive connection target selects the active variants
                // of the share and option images.
                RemotePlayCtlMethods.getConnecttionTargetPtr(out connectionTarget);
                bool useActiveImages = connectionTarget > 0;

                // Share button
                int shareX = playstationX - buttonGap - buttonWidth;
                // The share button lies one gap and one button width left of the centre button.
                // With the numbers above: 576 - 32 - 40 = 504.
                if (sharePressed == true)
                {
                    if (useActiveImages == true)
                    {
                        g.DrawImage(shareImageActivePressEctdCover, shareX, buttonY, buttonWidth, buttonHeight);
                    }
                    else
                    {
                        g.DrawImage(shareImagePressEctdCover, shareX, buttonY, buttonWidth, buttonHeight);
                    }
                }
                else
                {
                    if (useActiveImages == true)
                    {
                        g.DrawImage(shareImageActive, shareX, buttonY, buttonWidth, buttonHeight);
                    }
                    else
                    {
                        g.DrawImage(shareImage, shareX, buttonY, buttonWidth, buttonHeight);
                    }
                }

                // RP Button
                int rbX = (ClientSize.Width + playstationBarWidth) / 2 + buttonGap;
                // The option button starts one gap past the centre button's right edge. With the
                // numbers above, rbX = (1200 + 48) / 2 + 32 = 656.
                if (optionPressed == true)
                {
                    if (useActiveImages == true)
                    {
                        g.DrawImage(rpButtonImageActivePressEctdCover, rbX, buttonY, buttonWidth, buttonHeight);
                    }
                    else
                    {
                        g.DrawImage(rpButtonImagePressEctdCover, rbX, buttonY, buttonWidth, buttonHeight);
                    }
                }
                else
                {
                    if (useActiveImages == true)
                    {
                        g.DrawImage(rpButtonImageActive, rbX, buttonY, buttonWidth, buttonHeight);
                    }
                    else
                    {
                        g.DrawImage(rpButtonImage, rbX, buttonY, buttonWidth, buttonHeight);
                    }
                }
            }

            // Fullscreen Button
            // The right-hand icons are measured from the right edge. At 96 DPI: fullscreen is at
            // width-96, mic at width-136, and sound at width-192.
            int fullScButtonX = ClientSize.Width - fullScButtonWidth - fullScButtonMargin;
            // The fullscreen mode picks the return or the display image, and the pressed flag
            // picks the faded copy.
            if (isFullScreenMode == true)
            {
                if (isFullScreenButtonPressed == true)
                {
                    g.DrawImage(fullscreenReturnPressEctdCoverImage, fullScButtonX, fullScButtonY, fullScButtonWidth, fullScButtonHeight);
                }
                else
                {
                    g.DrawImage(fullscreenReturnImage, fullScButtonX, fullScButtonY, fullScButtonWidth, fullScButtonHeight);
                }
            }
            else
            {
                if (isFullScreenButtonPressed == true)
                {
                    g.DrawImage(fullscreenDisplayPressEctdCoverImage, fullScButtonX, fullScButtonY, fullScButtonWidth, fullScButtonHeight);
                }
                else
                {
                    g.DrawImage(fullscreenDisplayImage, fullScButtonX, fullScButtonY, fullScButtonWidth, fullScButtonHeight);
                }
            }

            // Mic button
            int micButtonX = ClientSize.Width - micWidth - micMargin;
            // On and level states have a pressed variant; the two inactive states always draw
            // faded copies. Any other value, such as MIC_IN_SWITCH_NONE, draws no mic icon.
            switch (micInSwitch)
            {
                case MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_OFF:
                    if (isMicInButtonPressed == true)
                    {
                        g.DrawImage(micImageSwitchOffEctdCover, micButtonX, micY, micWidth, micHeight);
                    }
                    else
                    {
                        g.DrawImage(micImageSwitchOff, micButtonX, micY, micWidth, micHeight);
                    }
                    break;
                case MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ON:
                    if (isMicInButtonPressed == true)
                    {
                        g.DrawImage(micImageSwitchOnEctdCover, micButtonX, micY, micWidth, micHeight);
                    }
                    else
                    {
                        g.DrawImage(micImageSwitchOn, micButtonX, micY, micWidth, micHeight);
                    }
                    break;
                case MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ON_LEVEL1:
                    if (isMicInButtonPressed == true)
                    {
                        g.DrawImage(micImageSwitchOnLevel1EctdCover, micButtonX, micY, micWidth, micHeight);
                    }
                    else
                    {
                        g.DrawImage(micImageSwitchOnLevel1, micButtonX, micY, micWidth, micHeight);
                    }
                    break;
                case MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ON_LEVEL2:
                    if (isMicInButtonPressed == true)
                    {
                        g.DrawImage(micImageSwitchOnLevel2EctdCover, micButtonX, micY, micWidth, micHeight);
                    }
                    else
                    {
                        g.DrawImage(micImageSwitchOnLevel2, micButtonX, micY, micWidth, micHeight);
                    }
                    break;
                case MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_INACTIVE:
                    g.DrawImage(micImageSwitchInactiveEctdCover, micButtonX, micY, micWidth, micHeight);
                    break;
                case MIC_IN_SWITCH_STATE.MIC_IN_SWITCH_ADMIN_INACTIVE:
                    g.DrawImage(micImageSwitchAdminInactiveEctdCover, micButtonX, micY, micWidth, micHeight);
                    break;
                default:
                    break;
            }

            // battery bmp
            if (batteryConnected || noBatteryIcon == true)
            {
                // The battery is drawn only when connected or during the no-battery blink, and a
                // tip of -2 or another unlisted value falls to the default and draws nothing.
                switch (batteryTipNumberToBeDisplayed)
                {
                case BATTERY_TIP_ERROR:
                    g.DrawImage(batteryTipImageError, batteryBmpX, batteryY, batteryWidth, batteryHeight);
                    break;
                case 0:
                    g.DrawImage(batteryTipImage0, batteryBmpX, batteryY, batteryWidth, batteryHeight);
                    break;
                case 1:
                    g.DrawImage(batteryTipImage1, batteryBmpX, batteryY, batteryWidth, batteryHeight);
                    break;
                case 2:
                    g.DrawImage(batteryTipImage2, batteryBmpX, batteryY, batteryWidth, batteryHeight);
                    break;
                case 3:
                    g.DrawImage(batteryTipImage3, batteryBmpX, batteryY, batteryWidth, batteryHeight);
                    break;
                default:
                    // do nothing
                    break;
                }
            }

            // sound volume
            if (isProhibitMode == false)
            {
                int soundBmpX = ClientSize.Width - soundWidth - soundMargin;
                // Only the volume range decides the icon here; the pressed flag picks the faded
                // copy.
                switch (volumeLevelPara)
                {
                case SOUND_VOLUME_STATE.MUTE:
                    if (isVolumeButtonPressed == true)
                    {
                        g.DrawImage(soundMuteImageEctdCover, soundBmpX, soundY, soundWidth, soundHeight);
                    }
                    else
                    {
                        g.DrawImage(soundMuteImage, soundBmpX, soundY, soundWidth, soundHeight);
                    }
                    break;
                case SOUND_VOLUME_STATE.SOUND_LOW:
                    if (isVolumeButtonPressed == true)
                    {
                        g.DrawImage(soundLowImageEctdCover, soundBmpX, soundY, soundWidth, soundHeight);
                    }
                    else
                    {
                        g.DrawImage(soundLowImage, soundBmpX, soundY, soundWidth, soundHeight);
                    }
                    break;
                case SOUND_VOLUME_STATE.SOUND_MIDDLE:
                    if (isVolumeButtonPressed == true)
                    {
                        g.DrawImage(soundMiddleImageEctdCover, soundBmpX, soundY, soundWidth, soundHeight);
                    }
                    else
                    {
                        g.DrawImage(soundMiddleImage, soundBmpX, soundY, soundWidth, soundHeight);
                    }
                    break;
                case SOUND_VOLUME_STATE.SOUND_HI:
                    if (isVolumeButtonPressed == true)
                    {
                        g.DrawImage(soundHiImageEctdCover, soundBmpX, soundY, soundWidth, soundHeight);
                    }
                    else
                    {
                        g.DrawImage(soundHiImage, soundBmpX, soundY, soundWidth, soundHeight);
                    }
                    break;
                default:
                    break;
                }
            }

            // The Graphics is released before the bitmap is handed to GDI in bmpShow.
            g.Dispose();

            // to display the toolbar
            bmpShow(image);
        }

        //-----------------
        // imageStatusCheck are write
        // returns true when the toolbar has to be redrawn
        private bool imageStatusCheck()
        {
            // Recreated bitmaps always force a redraw, whatever the state snapshot says.
            if (imageOn == true)
            {
                // a new image is prepared
                return true;
            }
            if (frameImageOn == true)
            {
                // a new frame image is prepared
                return true;
            }

            // Any difference between the live state and the last drawn state requests a redraw. An
            // active no-battery blink requests one on every tick, since its frames change without
            // a stored snapshot value.
            if (psPressedImageOn != psPressed ||
                sharePressedImageOn != sharePressed ||
                optionPressedImageOn != optionPressed ||
                isFullScreenModeImageOn != isFullScreenMode ||
                isFullScreenButtonPressedImageOn != isFullScreenButtonPressed ||
                isBatteryConnectedOn != batteryConnected ||
                batteryTipNumberOn != batteryTipNumberToBeDisplayed ||
                micInSwitchOn != micInSwitch ||
                isMicInButtonPressedImageOn != isMicInButtonPressed ||
                isProhibitModeImageOn != isProhibitMode ||
                noBatteryIcon == true ||
                isVolumeButtonPressedImageOn != isVolumeButtonPressed ||
                volumeLevelPara != volumeLevelParaOn
                )
                { return true; }
            else
                { return false; }
        }

        //-----------------
        // imageStatusSave are write
        // keeps the state of the drawn image
        private void imageStatusSave()
        {
            // Must run after the draw that used these values. If it were skipped, imageStatusCheck
            // would keep returning true and the toolbar would redraw on every tick.
            imageOn = false;
            frameImageOn = false;
            psPressedImageOn = psPressed;
            sharePressedImageOn = sharePressed;
            optionPressedImageOn = optionPressed;
            isFullScreenModeImageOn = isFullScreenMode;
            isFullScreenButtonPressedImageOn = isFullScreenButtonPressed;
            isBatteryConnectedOn = batteryConnected;
            batteryTipNumberOn = batteryTipNumberToBeDisplayed;
            micInSwitchOn = micInSwitch;
            isMicInButtonPressedImageOn = isMicInButtonPressed;
            isProhibitModeImageOn = isProhibitMode;
            isVolumeButtonPressedImageOn = isVolumeButtonPressed;
            volumeLevelParaOn = volumeLevelPara;
        }

        /// <summary>
        /// Returns a new bitmap whose alpha is scaled by transparency while its colors stay the
        /// same. For example, at 0.4 an opaque pixel's alpha of 255 becomes 102. The caller owns
        /// the result.
        /// </summary>
        private Bitmap bmpColorChg(float transparency, Bitmap bmp)
        {
            Bitmap outBmp = new Bitmap(bmp.Width, bmp.Height);
            Graphics graphicsObj = Graphics.FromImage(outBmp);

            // The colour matrix is the identity except for the alpha row, which multiplies alpha
            // by transparency and adds no offset.
            float[][] np = new float[][]
            {
                    new float[] { 1.0f, 0,  0, 0, 0 },
                    new float[] { 0,  1.0f, 0, 0, 0 },
                    new float[] { 0,  0, 1.0f, 0, 0 },
                    new float[] { 0,  0,  0, transparency, 0 },
                    new float[] { 0.0f, 0.0f, 0.0f, 0.0f, 1.0f }
            };
            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix(np);
            System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
            // ColorAdjustType.Bitmap applies the matrix when drawing bitmaps, which is what
            // DrawImage does below.
            attributes.SetColorMatrix(cm, System.Drawing.Imaging.ColorMatrixFlag.Default,
                                      System.Drawing.Imaging.ColorAdjustType.Bitmap);
            // Draws the source at its own size onto the new bitmap, applying the alpha scaling
            // pixel by pixel.
            graphicsObj.DrawImage(bmp, new System.Drawing.Rectangle(0, 0, outBmp.Width, outBmp.Height), 0.0f, 0.0f, outBmp.Width, outBmp.Height, GraphicsUnit.Pixel, attributes);
            graphicsObj.Dispose();

            return outBmp;
        }

        //---------------------------
        // StopStreamingToolBar are write
        public void StopStreamingToolBar()
        {
            // Stops a running slide at once without raising StreamingToolBarEvent and marks the
            // toolbar as not shown.
            formCloseCondForToolBar = false;
            formCloseCondForForm = false;
            formRepaintTimerFlag = false;

            if (formRepaintTimer != null)
            {
                formRepaintTimer.Stop();
            }

            if (batteryTimer != null)
            {
                batteryTimer.Stop();
            }

            // Ends the animation thread's loop; the timers are only stopped here, while
            // Form_FormClosing also disposes them.
            formCloseState = System.Threading.ThreadState.StopRequested;
        }
        public void StartNoBatteryAnimation()
        {
            // Restarts the blink from count 0, so the first battery tick hides the icon. The
            // shared counter is reset, which also restarts any charging cycle afterwards.
            noBatteryIcon = true;
            batteryNowNumberOfAnimation = 0;
        }

        //--------------
        // Dispose are write
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the toolbar bitmaps and the mic LED
            // timer are not released in this method.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region windows form generator code

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Signature used by bmpShow to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void BitmapEvent(Bitmap image);
        /// <summary>
        /// Signature used by formCloseThread_Exec to run threadExecForm on the UI thread.
        /// </summary>
        private delegate void evThread();

        /// <summary>
        /// Icon states drawn by DrawStreamingToolBar; the MicInState setter, the LED timer and
        /// threadExecForm choose among them.
        /// </summary>
        private enum MIC_IN_SWITCH_STATE : int
        {
            MIC_IN_SWITCH_OFF = 0,
            MIC_IN_SWITCH_ON = 1,
            MIC_IN_SWITCH_ON_LEVEL1 = 2,
            MIC_IN_SWITCH_ON_LEVEL2 = 3,
            MIC_IN_SWITCH_INACTIVE = 4,
            MIC_IN_SWITCH_ADMIN_INACTIVE = 5,
            MIC_IN_SWITCH_NONE = 6,
        }

        /// <summary>
        /// Designer setup: a borderless form with no icon, control box or taskbar entry, a 1200×303
        /// client area scaled by DPI, and the Load and FormClosing handlers that start and stop the
        /// toolbar machinery.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Font = new System.Drawing.Font(Localization.JASF1, 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = Localization.HQ1EW6FVIOE15_LZF;
            this.label1.Size = new System.Drawing.Size(576, 99);
            this.label1.TabIndex = 0;
            this.label1.Text = Localization.HQ1EW6FVIOE15_LZF;
            // 
            // StreamingToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1200, 303);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Localization.HMU7GQPERUYZJV97;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = Localization.HMU7GQPERUYZJV97;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
