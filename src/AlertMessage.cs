/*
 * Shows queued alerts one at a time in a borderless, click-through layered window whose pixels
 * come from a bitmap with per-pixel alpha, not from normal painting. ShowAlert adds the alert type
 * to a queue and calls DisplayAlert only when the queue was empty. DisplayAlert chooses an icon
 * and text, measures the text, builds the balloon with one of the two DrawAlertMessageBitmap
 * overloads and sends it to the screen through SetBitmap and UpdateLayeredWindow. A timer then
 * fires BallonMessageWindowProc, which hides the window, removes the shown entry and displays the
 * next one, so the head of the queue is the alert on screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RemoteplayUI
{
    public class AlertMessage : Form
    {
        #region Display Position

        /// <summary>
        /// Left edge of the horizontal span the balloon is centred on; SetBitmap, ResizeWindow and
        /// MoveWindow all read it.
        /// </summary>
        public int DisplayPosX
        {
            get { return _WindowPosX; }
            set { _WindowPosX = value; }
        }

        /// <summary>
        /// Top edge of the balloon, used as given with no centring.
        /// </summary>
        public int DisplayPosY
        {
            get { return _WindowPosY; }
            set { _WindowPosY = value; }
        }

        /// <summary>
        /// Width of the span the balloon is centred on; DisplayAlert also uses it as the base of
        /// the text wrap width.
        /// </summary>
        public int DisplayWidth
        {
            get { return _WindowWidth; }
            set { _WindowWidth = value; }
        }

        #endregion

        #region API Variables

        internal const uint WS_OVERLAPPED = 0x00000000;
        internal const uint WS_OVERLAPPEDWINDOW = 0x00CF0000;
        internal const uint WS_CHILD = 0x40000000;
        internal const uint WS_POPUP = 0x80000000;
        internal const uint WS_VISIBLE = 0x10000000;
        internal const uint SWP_NOSIZE = 0x0001;
        internal const uint SWP_NOMOVE = 0x0002;
        internal const uint HWND_BOTTOM = 1;
        internal const uint WS_EX_NOREDIRECTIONBITMAP = 0x00200000;
        internal const uint WS_EX_TRANSPARENT = 0x00000020;
        internal const uint WS_EX_LAYERED = 0x00080000;
        internal const uint WS_EX_APPWINDOW = 0x00040000;
        internal const uint WS_BORDER = 0x00800000;
        internal const uint SW_SHOWNORMAL = 1;
        internal const uint SW_SHOWMINIMIZED = 2;
        internal const uint SW_SHOWMAXIMIZED = 3;

        // WinUser.h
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

        public const byte AC_SRC_OVER = 0x00;
        public const byte AC_SRC_ALPHA = 0x01;
        public const int ULW_ALPHA = 0x00000002;

        /// <summary>
        /// Packed to match the four-byte Win32 BLENDFUNCTION that UpdateLayeredWindow reads.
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
        /// Replaces the layered window's image, position and size in one call; with ULW_ALPHA, each
        /// pixel's alpha sets its transparency.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "UpdateLayeredWindow", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, [In()] ref Point pptDst, [In()] ref Size psize, IntPtr hdcSrc, [In()] ref Point pptSrc, int crKey, [In()] ref BLENDFUNCTION pblend, int dwFlags);


        [DllImport("user32.dll", EntryPoint = "GetDC", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr hWnd);


        [DllImport("user32.dll", EntryPoint = "ReleaseDC", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int DeleteObject(IntPtr hobject);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int DeleteDC(IntPtr hdc);

        #endregion

        #region member variable

        /// <summary>
        /// Milliseconds an ordinary alert stays on screen before the timer hides it.
        /// </summary>
        private const int BallonMessageProcessInterval = 5000; //処理タイマーのインターバル 
        /// <summary>
        /// The longer display time, used only for the two controller-update alert types.
        /// </summary>
        private const int BallonMessageVisibleTimeScale = 8000;//コントローラー更新エラー時のインターバル

        /// <summary>
        /// Layout sizes in 96 dpi pixels, mostly multiplied by _DpiScaleFactor where used;
        /// BallonMessageTextMarginY is used unscaled.
        /// </summary>
        internal const int BallonMessagePaddingWidth = 24;
        internal const int BallonMessageIconTextLeft = 24;
        internal const int BallonMessageIconRightWidth = 16;
        internal const int BallonMessageBaseHeight = 24;
        internal const int BallonCornerWidth = 12;
        internal const int BallonMessageIconPaddingWidth = 64;
        internal const int BallonMessageIconWidth = 16;
        internal const int BallonMessageTextMarginY = 6;
        internal const int BallonMessageIconGap = 4;


        /// <summary>
        /// Scratch bitmap holding the balloon frame before it is copied onto _MessageWindowBitMap;
        /// each draw disposes and rebuilds it.
        /// </summary>
        private Bitmap _TempMessageWindowBitMap;
        /// <summary>
        /// The finished balloon image that SetBitmap sends to the window; each DisplayAlert
        /// disposes the old one before drawing anew.
        /// </summary>
        private Bitmap _MessageWindowBitMap;
        private Bitmap _BallonMessageLeftTopBitMap;
        private Bitmap _BallonMessageCenterTopBitMap;
        private Bitmap _BallonMessageRightTopBitMap;
        /// <summary>
        /// Icon for the current alert, or null for the types drawn as text only.
        /// </summary>
        private Bitmap _BallonMessageIconBitMap;

        /// <summary>
        /// Screen dpi divided by 96, for example 1.5 at 144 dpi.
        /// </summary>
        private float _DpiScaleFactor; /* 96dpi比率 */

        private int _WindowPosX;
        private int _WindowPosY;
        private int _WindowWidth;

        private System.Windows.Forms.Timer _BallonMessageProcessTimer;

        private Form2 parentForm;

        /// <summary>
        /// Pending alerts; the head is the one currently shown. Only ShowAlert, the timer handler
        /// and StopAlertMessage change it.
        /// </summary>
        private System.Collections.Generic.Queue<AlertIconType> _AlertIconType_Queue;

#endregion

        /// <summary>
        /// Moves the call to the UI thread when it comes from another thread, because SetBitmap
        /// uses the window handle and sets Size; Invoke waits until that has run.
        /// </summary>
        private void DrawAlertMessageBitmap(Bitmap _MSBitmap)
        {
            if (this.InvokeRequired)
            {
                Delegate _taskDelegate = (DrawAlertMessageBitmapDelegate)DrawAlertMessageBitmap;
                object[] _objects = {
                    _MSBitmap
                };
                Invoke(_taskDelegate, _objects);
            }
            else
            {
                SetBitmap(_MSBitmap);
            }
        }
        private delegate void DrawAlertMessageBitmapDelegate(Bitmap bitmap);//デリゲート


        /// <summary>
        /// Selects the bitmap into a memory DC and passes it to UpdateLayeredWindow with constant
        /// alpha 255 and AC_SRC_ALPHA, so only the bitmap's own alpha channel decides transparency.
        /// </summary>
        private void SetBitmap(Bitmap m_Bitmap)
        {
            IntPtr screenDc = IntPtr.Zero;
            IntPtr memDc = IntPtr.Zero;
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr hOldBitmap = IntPtr.Zero;

            try
            {
                screenDc = GetDC(this.Handle);
                memDc = CreateCompatibleDC(screenDc);
                hBitmap = m_Bitmap.GetHbitmap(Color.FromArgb(0));
                // The bitmap this returns is selected back in the finally block before the new one
                // is deleted.
                hOldBitmap = SelectObject(memDc, hBitmap);

                BLENDFUNCTION blend = new BLENDFUNCTION();
                blend.BlendOp = AC_SRC_OVER;
                blend.BlendFlags = 0;
                blend.SourceConstantAlpha = 255;
                blend.AlphaFormat = AC_SRC_ALPHA;

                // The window takes the bitmap's exact size, so the balloon image defines the whole
                // window.
                this.Size = new Size(m_Bitmap.Width, m_Bitmap.Height);

                // Centres the balloon on the display span: DisplayPosX 100, DisplayWidth 800 and a
                // 300-pixel bitmap give x = 100 + 400 - 150 = 350.
                Point ptDst = new System.Drawing.Point(_WindowPosX + _WindowWidth / 2 - m_Bitmap.Width / 2, _WindowPosY);
                Size size = new System.Drawing.Size(this.Width, this.Height);
                Point ptSrc = new System.Drawing.Point(0, 0);

                UpdateLayeredWindow(this.Handle, screenDc, ref ptDst, ref size, memDc, ref ptSrc, 0, ref blend, ULW_ALPHA);
            }
            finally
            {
                // Each handle is released only if it was obtained, so a failure part way through
                // still frees whatever was created.
                if (screenDc != IntPtr.Zero)
                {
                    //abandon連接子core的handle到windows  
                    ReleaseDC(this.Handle, screenDc);
                }
                if (hBitmap != IntPtr.Zero)
                {
                    //設置進window handles  
                    SelectObject(memDc, hOldBitmap);
                    //release memory  
                    DeleteObject(hBitmap);
                }
                if (memDc != IntPtr.Zero)
                {
                    //deallocate memory  
                    DeleteDC(memDc);
                }
            }
        }

        /// <summary>
        /// Reads the screen dpi once through a temporary Graphics, so the scale factor stays fixed
        /// for the life of the form.
        /// </summary>
        public AlertMessage(Form2 form) {
            InitializeComponent();
            parentForm = form;
            Graphics graphics = this.CreateGraphics();
            float dpiX = graphics.DpiX;
            _DpiScaleFactor = dpiX / 96;
            graphics.Dispose();

            _AlertIconType_Queue = new Queue<AlertIconType>();
            _MessageLabel.BackColor = Color.Transparent;
            // The three balloon pieces: a left cap, a right cap and a middle part stretched to fit
            // the text.
            _BallonMessageLeftTopBitMap = Properties.Resources.BALLOON_LEFT;
            _BallonMessageCenterTopBitMap = Properties.Resources.BALLOON_CENTER;
            _BallonMessageRightTopBitMap = Properties.Resources.BALLOON_RIGHT;
            LocaleChecker.AdjustFontAndLayoutForWindowsForm(this);
        }
        /// <summary>
        /// WS_EX_LAYERED lets UpdateLayeredWindow supply the window's pixels, and WS_EX_TRANSPARENT
        /// lets mouse input pass through to the windows beneath.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= (int)(WS_EX_LAYERED | WS_EX_TRANSPARENT);
                cp.Style |= (int)WS_VISIBLE;
                return cp;
            }
        }

        // 変更を行うには背景を無効にする
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        // Start to (continue) displaying balloon messages
        public void ShowAlert(AlertIconType iconType)
        {
            // A non-empty queue means an alert is already on screen, so the new type waits until
            // the timer handler reaches it; a repeated type is queued and shown again each time.
            if (_AlertIconType_Queue.Count == 0)
            {
                _AlertIconType_Queue.Enqueue(iconType);
            }
            else
            {
                _AlertIconType_Queue.Enqueue(iconType);
                return;
            }

            DisplayAlert(iconType);
        }

        /// <summary>
        /// Builds and shows the balloon for one alert, then restarts the timer; the type stays at
        /// the head of the queue while it is shown.
        /// </summary>
        private void DisplayAlert(AlertIconType iconType)
        {
            bool wasParentActive = false;
            string BallonMessageText = null;

            // Recorded before the window is shown so that focus can be given back to the parent
            // afterwards.
            if (Form.ActiveForm == parentForm)
                wasParentActive = true;
            // Setting Visible raises VisibleChanged, whose handler hides the window again if the
            // queue is empty.
            this.Visible = true;


            // Only this font's name is used; the pixel size is the theme's normal size times the
            // dpi factor, so a size of 14 at factor 1.5 gives 21 pixels.
            System.Drawing.Font referenceFont = new Font(RpUIres.FontFamily, 14.0f);
            System.Drawing.Font BallonMessageFont = new Font(referenceFont.Name, 
                (float)ThemeController.getInstance().getBindViewModel().NormalFontSize * _DpiScaleFactor, 
                referenceFont.Style, 
                GraphicsUnit.Pixel);

            int BallonMessageInterval = BallonMessageProcessInterval;

            // Each resource access makes a new icon bitmap, so the previous alert's one is released.
            if (_BallonMessageIconBitMap != null)
            {
                _BallonMessageIconBitMap.Dispose();
            }

            // The two controller-update types show text only and use the longer interval; the
            // others show an icon with the shorter interval.
            switch (iconType)
            {
                case AlertIconType.TYPE_CONTROLLER_DISCONNECTED:
                    {
                        _BallonMessageIconBitMap = Properties.Resources.CONTROLLER_DISCONNECTED;
                        BallonMessageText = RpUIres.controller_disconnected;
                    }
                    break;
                case AlertIconType.TYPE_CONTROLLER_LOW_BATTERY:
                    {
                        _BallonMessageIconBitMap = Properties.Resources.CONTROLLER_LOW_BATTERY;
                        BallonMessageText = RpUIres.controller_battery_low;
                    }
                    break;
                case AlertIconType.TYPE_MIC_OFF:
                    {
                        BallonMessageText = RpUIres.mic_enable_in_mic_page;
                        _BallonMessageIconBitMap = Properties.Resources.MIC_OFF;
                        BallonMessageText = RpUIres.mic_enable_in_mic_page;
                    }
                    break;
                case AlertIconType.TYPE_NO_MIC:
                    {
                        BallonMessageText = RpUIres.mic_enable_in_mic_page;
                        _BallonMessageIconBitMap = Properties.Resources.MIC_OFF;
                    }
                    break;
                case AlertIconType.TYPE_CONTROLLER_UPDATE_BOND:
                    {
                        BallonMessageText = RpUIres.controller_update_init_pairing_error;
                        _BallonMessageIconBitMap = null;
                        BallonMessageInterval = BallonMessageVisibleTimeScale;
                    }
                    break;
                case AlertIconType.TYPE_CONTROLLER_UPDATE_HUNT:
                    {
                        BallonMessageText = RpUIres.controller_update_reconnect_error;
                        _BallonMessageIconBitMap = null;
                        BallonMessageInterval = BallonMessageVisibleTimeScale;
                    }
                    break;

            }

            SizeF BallonSizeF;
            // Wrap width for measuring the text: the display width less 140, then scaled, so
            // DisplayWidth 800 at factor 1 gives 660.
            int BallonWidthF = (int)( (DisplayWidth - 140) * _DpiScaleFactor);
            Bitmap BallonBimap = new Bitmap(BallonWidthF, Height);
            Graphics BallonGraphics = Graphics.FromImage(BallonBimap);
            StringFormat BallonStringFormat = new StringFormat();
            BallonGraphics.DrawString(BallonMessageText, BallonMessageFont, Brushes.Black, BallonMessageTextMarginY, BallonMessageTextMarginY, BallonStringFormat);
            // Text wraps at that width, so long text makes the measured height grow rather than
            // the width; this size then sets the balloon's size.
            BallonSizeF = BallonGraphics.MeasureString(BallonMessageText, BallonMessageFont, BallonWidthF, BallonStringFormat);
            BallonStringFormat.Dispose();
            BallonGraphics.Dispose();
            BallonBimap.Dispose();

            if (_MessageWindowBitMap != null)
            {
                _MessageWindowBitMap.Dispose();
            }

            // Text-only alerts use the narrower padding, while alerts with an icon use the
            // overload that leaves room for it.
            if (_BallonMessageIconBitMap == null)
            {
                DrawAlertMessageBitmap((int)BallonSizeF.Width, (int)BallonSizeF.Height, BallonMessageText, BallonMessageFont);
            }
            else
            {
                DrawAlertMessageBitmap((int)BallonSizeF.Width, (int)BallonSizeF.Height, BallonMessageText, BallonMessageFont, _BallonMessageIconBitMap);
            }
            // Both overloads leave their result in _MessageWindowBitMap, which is then sent to the
            // window.
            DrawAlertMessageBitmap(_MessageWindowBitMap);
            referenceFont.Dispose();
            BallonMessageFont.Dispose();

            // Gives activation back to the parent if it was the active form before the alert
            // appeared.
            if (wasParentActive)
            {
                parentForm.Activate();
            }

            // Disposing the previous timer stops it, so only the new timer created below can fire
            // a tick.
            if (_BallonMessageProcessTimer != null)
            {
                _BallonMessageProcessTimer.Dispose();
            }


            _BallonMessageProcessTimer = new System.Windows.Forms.Timer();
            _BallonMessageProcessTimer.Interval = BallonMessageInterval;
            _BallonMessageProcessTimer.Tick += new System.EventHandler(BallonMessageWindowProc);
            _BallonMessageProcessTimer.Start();
        }

        /// <summary>
        /// バルーンメッセージ表示　処理
        /// </summary> 
        private void DrawAlertMessageBitmap(
            int width,
            int height,
            string captionText,
            System.Drawing.Font captionFont)
        {
            // Width is the measured text plus 24 of padding, and height is 24 plus the text
            // height, both scaled; text of 200 by 20 at factor 1 gives a bitmap of 224 by 44.
            int captionRectWidth = (int)(width + BallonMessagePaddingWidth * _DpiScaleFactor);
            int totalHeight = (int)((BallonMessageBaseHeight + height) * _DpiScaleFactor);

            _MessageWindowBitMap = new Bitmap(captionRectWidth, totalHeight);
            // Width of the middle strip, the bitmap width less the padding, for example 224 - 24 =
            // 200.
            int centerWidth = _MessageWindowBitMap.Width - (int)(BallonMessagePaddingWidth * _DpiScaleFactor);


            if (_TempMessageWindowBitMap != null)
            {
                _TempMessageWindowBitMap.Dispose();
            }

            _TempMessageWindowBitMap = new Bitmap(_MessageWindowBitMap.Width, _MessageWindowBitMap.Height);
            Graphics TempMessageGraphics = Graphics.FromImage(_TempMessageWindowBitMap);

            // Drawn as left cap, stretched middle and right cap, each at the full bitmap height;
            // at factor 1 the caps are 12 wide and the right cap starts at width - 12.
            TempMessageGraphics.DrawImage(_BallonMessageLeftTopBitMap, 0, 0, (int)(BallonCornerWidth * _DpiScaleFactor), _MessageWindowBitMap.Height);
            Rectangle BallonCenterTopRect = new Rectangle((int)(BallonCornerWidth * _DpiScaleFactor), 0, centerWidth, _MessageWindowBitMap.Height);
            // Stretches every source column of the middle piece except the last across the strip.
            TempMessageGraphics.DrawImage(_BallonMessageCenterTopBitMap, BallonCenterTopRect, 0, 0, _BallonMessageCenterTopBitMap.Size.Width - 1, _BallonMessageCenterTopBitMap.Size.Height, GraphicsUnit.Pixel);
            TempMessageGraphics.DrawImage(_BallonMessageRightTopBitMap, (int)(_MessageWindowBitMap.Width - BallonCornerWidth * _DpiScaleFactor), 0, (int)(BallonCornerWidth * _DpiScaleFactor), _MessageWindowBitMap.Height);
            TempMessageGraphics.Dispose();


            Graphics Temp2MessageGraphics = Graphics.FromImage(_MessageWindowBitMap);

            // Cleared to transparent first, so pixels outside the frame stay see-through in the
            // layered window.
            Temp2MessageGraphics.Clear(Color.Transparent);
            Temp2MessageGraphics.DrawImage(_TempMessageWindowBitMap, 0, 0);

            StringFormat _BallonTextStringFormat = new StringFormat();
            _BallonTextStringFormat.Alignment = StringAlignment.Center;

            // Right-to-left locales get right-to-left text direction, and the text stays centred.
            if (LocaleChecker.IsRtl())
            {
                _BallonTextStringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            }
            _BallonTextStringFormat.LineAlignment = StringAlignment.Center;

            // The text box starts after the left cap and is shifted down by the unscaled 6-pixel
            // margin while keeping the full height, so centred text sits slightly below the
            // middle.
            RectangleF BallonTextRect = new RectangleF((int)(BallonCornerWidth * _DpiScaleFactor), BallonMessageTextMarginY, centerWidth + 1, _MessageWindowBitMap.Height);
            SolidBrush BrushWhite = new SolidBrush(Color.FromArgb(255, 255, 255, 255));

            Temp2MessageGraphics.DrawString(captionText, captionFont, BrushWhite, BallonTextRect, _BallonTextStringFormat);

            _BallonTextStringFormat.Dispose();
            BrushWhite.Dispose();
            Temp2MessageGraphics.Dispose();
        }
        /// <summary>
        /// バルーンメッセージ表示　処理
        /// </summary>
        private void DrawAlertMessageBitmap(
            int width,
            int height,
            string captionText,
            System.Drawing.Font captionFont,
            Bitmap ballonMessageIcon)
        {
            // Same steps as the text-only overload but with 64 of padding, so text of 200 by 20 at
            // factor 1 gives 264 by 44.
            int captionRectWidth = (int)(width + BallonMessageIconPaddingWidth * _DpiScaleFactor);
            int totalHeight = (int)((BallonMessageBaseHeight + height) * _DpiScaleFactor);

            _MessageWindowBitMap = new Bitmap(captionRectWidth, totalHeight);
            int centerWidth = _MessageWindowBitMap.Width - (int)(BallonMessagePaddingWidth * _DpiScaleFactor);


            if (_TempMessageWindowBitMap != null)
            {
                _TempMessageWindowBitMap.Dispose();
            }

            _TempMessageWindowBitMap = new Bitmap(_MessageWindowBitMap.Width, _MessageWindowBitMap.Height);
            Graphics TempMessageGraphics = Graphics.FromImage(_TempMessageWindowBitMap);

            TempMessageGraphics.DrawImage(_BallonMessageLeftTopBitMap, 0, 0, (int)(BallonCornerWidth * _DpiScaleFactor), _MessageWindowBitMap.Height);
            // The middle strip is cut short by the scaled 4-pixel gap, and its source columns are
            // cut by the same amount.
            Rectangle BallonCenterTopRect = new Rectangle((int)(BallonCornerWidth * _DpiScaleFactor), 0, centerWidth - (int)(BallonMessageIconGap * _DpiScaleFactor), _MessageWindowBitMap.Height);
            TempMessageGraphics.DrawImage(_BallonMessageCenterTopBitMap, BallonCenterTopRect, 0, 0, _BallonMessageCenterTopBitMap.Size.Width - 1 - (int)(BallonMessageIconGap * _DpiScaleFactor), _BallonMessageCenterTopBitMap.Size.Height, GraphicsUnit.Pixel);

            // Centres the icon vertically: a height of 44 and a 16-pixel icon at factor 1 give a
            // margin of 14.
            int margin = (int)((_MessageWindowBitMap.Height - BallonMessageIconWidth * _DpiScaleFactor) / 2);
            // The icon sits just after the left cap, at x 12 when the factor is 1.
            TempMessageGraphics.DrawImage(ballonMessageIcon, (int)(BallonCornerWidth * _DpiScaleFactor), margin, (int)(BallonMessageIconWidth * _DpiScaleFactor), (int)(BallonMessageIconWidth * _DpiScaleFactor));
            // Here the right cap starts 16 in from the right edge instead of 12.
            TempMessageGraphics.DrawImage(_BallonMessageRightTopBitMap, (int)(_MessageWindowBitMap.Width - BallonMessageIconRightWidth * _DpiScaleFactor), 0, (int)(BallonCornerWidth * _DpiScaleFactor), _MessageWindowBitMap.Height);
            TempMessageGraphics.Dispose();

            Graphics Temp2MessageGraphics = Graphics.FromImage(_MessageWindowBitMap);

            Temp2MessageGraphics.Clear(Color.Transparent);
            Temp2MessageGraphics.DrawImage(_TempMessageWindowBitMap, 0, 0);

            StringFormat _BallonTextStringFormat = new StringFormat();
            _BallonTextStringFormat.Alignment = StringAlignment.Center;
            _BallonTextStringFormat.LineAlignment = StringAlignment.Center;

            // Text starts at 24 to clear the icon, and its width is reduced by the 16-pixel right
            // allowance.
            RectangleF BallonTextRect = new RectangleF((int)(BallonMessageIconTextLeft * _DpiScaleFactor), BallonMessageTextMarginY, centerWidth + 1 - BallonMessageIconRightWidth * _DpiScaleFactor, _MessageWindowBitMap.Height);
            SolidBrush BrushWhite = new SolidBrush(Color.FromArgb(255, 255, 255, 255));
            Temp2MessageGraphics.DrawString(captionText, captionFont, BrushWhite, BallonTextRect, _BallonTextStringFormat);

            _BallonTextStringFormat.Dispose();
            BrushWhite.Dispose();
            Temp2MessageGraphics.Dispose();
        }
        /// <summary>
        /// バルーンメッセージ画像表示　処理
        /// </summary> 
        private void BallonMessageWindowProc(Object myObject, EventArgs myEventArgs)
        {
            // Runs once per alert on the UI thread: hides the window, stops the timer, removes the
            // alert just shown and shows the next queued one, if there is one.
            this.Visible = false;
            _BallonMessageProcessTimer.Stop();
            _AlertIconType_Queue.Dequeue();
            if (_AlertIconType_Queue.Count > 0)
            {
                // Peek, not Dequeue, so the next alert stays at the head while it is on screen and
                // the next tick removes it.
                AlertIconType iconType = _AlertIconType_Queue.Peek();
                DisplayAlert(iconType);
            }
        }

        /// <summary>
        /// Stops and drops the timer and empties the queue, without touching the window's
        /// visibility. The next ShowAlert is displayed at once.
        /// </summary>
        public void StopAlertMessage()
        {
            if (_BallonMessageProcessTimer != null)
            {
                _BallonMessageProcessTimer.Stop();
                _BallonMessageProcessTimer.Dispose();
                // Set to null so that DisplayAlert's dispose check skips the timer already
                // disposed here.
                _BallonMessageProcessTimer = null;
            }
            _AlertIconType_Queue.Clear();
        }
        /// <summary>
        /// Recentres the visible balloon after the owner changes the span; a hidden window is left
        /// alone and placed by the next SetBitmap.
        /// </summary>
        public void ResizeWindow() {
            if (this.Visible)
                this.Location =new System.Drawing.Point(DisplayPosX + DisplayWidth / 2 - this.Size.Width / 2, DisplayPosY);
        }

        /// <summary>
        /// Uses the same centring as ResizeWindow, for when the owner's position changes.
        /// </summary>
        public void MoveWindow() {
            if (this.Visible)
                this.Location = new System.Drawing.Point(DisplayPosX + DisplayWidth / 2 - this.Size.Width / 2, DisplayPosY);
        }

        //VisibleChangedイベント
        private void AlertMessage_VisibleChanged(object sender, EventArgs e)
        {
            // Undoes any attempt to show the window while nothing is queued, so it only appears
            // while an alert is pending.
            if (this.Visible && _AlertIconType_Queue.Count == 0)
            {
                this.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label set up here is made transparent in the constructor; the balloon text itself is
        /// drawn into the bitmap.
        /// </summary>
        private void InitializeComponent()
        {
            this._MessageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _MessageLabel
            // 
            this._MessageLabel.AutoSize = true;
            this._MessageLabel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this._MessageLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._MessageLabel.ForeColor = System.Drawing.SystemColors.Control;
            this._MessageLabel.Location = new System.Drawing.Point(2, 4);
            this._MessageLabel.Name = "_MessageLabel";
            this._MessageLabel.Size = new System.Drawing.Size(0, 13);
            this._MessageLabel.TabIndex = 0;
            this._MessageLabel.Text = "_MessageLabel";
            // 
            // AlertMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(500, 140);
            this.ControlBox = false;
            this.Controls.Add(this._MessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AlertMessage";
            this.VisibleChanged += new System.EventHandler(this.AlertMessage_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Private Members
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _MessageLabel;
        #endregion
    }
}
