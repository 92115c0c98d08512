using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace RemoteplayUI.Tests
{
    /// <summary>
    /// The streaming window as the main window opens it on the engine stand-in's START_STREAMING.
    /// </summary>
    public class StreamingTests : IDisposable
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;

        [DllImport("user32.dll")]
        private static extern int PostMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        private readonly List<RpEvent> events = new List<RpEvent>();
        private readonly List<STREAMING_TOOLBAR_EVENT> toolbarEvents = new List<STREAMING_TOOLBAR_EVENT>();
        private readonly RemotePlayWindows main;

        public StreamingTests()
        {
            StartTests.BindEngine();
            // The pointer starts away from every window, so only the tests move the toolbar.
            Cursor.Position = Point.Empty;
            main = new RemotePlayWindows(false);
            RemotePlayCtl.MsgEvent += (type, data) => events.Add(type);
        }

        /// <summary>
        /// Lets a toolbar slide finish first: under Mono a slide frame that reaches a disposed
        /// toolbar ends the process (Invoke wraps the toolbar's ObjectDisposedException).
        /// </summary>
        public void Dispose()
        {
            Pump(400);
            RemotePlayCtlMethods.setAccessTokenPtr("");
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            main.Dispose();
        }

        private Form2 StartStreaming()
        {
            RemotePlayCtlMethods.setAccessTokenPtr("token");
            RemotePlayCtl.Connect("");
            Form2 form2 = null;
            Assert.True(StartTests.PumpUntil(() => (form2 = Application.OpenForms.OfType<Form2>().FirstOrDefault()) != null));
            Part<StreamingToolBar>(form2).StreamingToolBarEvent += (sender, e) => toolbarEvents.Add(e.result);
            Assert.True(StartTests.PumpUntil(() => events.Contains(RpEvent.BELRAVEL_RP_EVENT_PAD_CONNECTED)));
            return form2;
        }

        private bool ToolBarLast(STREAMING_TOOLBAR_EVENT shown)
        {
            return toolbarEvents.Count > 0 && toolbarEvents.Last() == shown;
        }

        private static void Pump(int milliseconds)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            StartTests.PumpUntil(() => watch.ElapsedMilliseconds > milliseconds);
        }

        private static T Part<T>(Form2 form2) where T : Form
        {
            return form2.OwnedForms.OfType<T>().Single();
        }

        /// <summary>
        /// A left click as the window system delivers it, at a point of the control's client area.
        /// </summary>
        private static void Click(Control control, Point p)
        {
            IntPtr position = (IntPtr)((p.Y << 16) | p.X);
            PostMessage(control.Handle, WM_LBUTTONDOWN, (IntPtr)1, position);
            PostMessage(control.Handle, WM_LBUTTONUP, IntPtr.Zero, position);
        }

        /// <summary>
        /// Moves the pointer to a point of Form2 (the toolbar answers the mouse being near), then
        /// clicks there.
        /// </summary>
        private static void ClickToolBar(Form2 form2, Point p)
        {
            Cursor.Position = form2.PointToScreen(p);
            Pump(300);
            Click(form2, p);
        }

        // Centres of the buttons where DrawStreamingToolBar draws them at 96 DPI: 40 px icons at
        // 28 px below the toolbar's top, 136 px (mic) and 192 px (sound) from the right edge.
        private static Point Mic(Form2 form2)
        {
            return new Point(form2.ClientSize.Width - 116, form2.ClientSize.Height - 96 + 48);
        }

        private static Point Sound(Form2 form2)
        {
            return new Point(form2.ClientSize.Width - 172, form2.ClientSize.Height - 96 + 48);
        }

        [Fact]
        public void StartOfStreamingOpensForm2WithTheToolBarOverTheVideoBottom()
        {
            Form2 form2 = StartStreaming();
            StreamingToolBar toolbar = Part<StreamingToolBar>(form2);

            Assert.True(form2.Visible);
            Assert.False(main.Visible);
            Assert.True(toolbar.Visible);
            Point bottomLeft = form2.PointToScreen(new Point(0, form2.ClientSize.Height));
            Assert.Equal(form2.ClientSize.Width, toolbar.DisplaySizeWidth);
            Assert.Equal(bottomLeft.X, toolbar.DisplayPosX);
            Assert.Equal(bottomLeft.Y, toolbar.DisplayPosY + toolbar.DisplaySizeHeight);
            // PAD_CONNECTED: the stand-in's pad is discharging at level 3.
            Assert.True(toolbar.BatteryConnected);
            Assert.Equal(0, toolbar.ChargeState);
            Assert.Equal(3, toolbar.BatteryLevel);
        }

        [Fact]
        public void ToolBarShowsWhileTheMouseIsNearTheVideoBottom()
        {
            Form2 form2 = StartStreaming();

            Cursor.Position = form2.PointToScreen(new Point(form2.ClientSize.Width / 2, form2.ClientSize.Height - 10));
            Assert.True(StartTests.PumpUntil(() => ToolBarLast(STREAMING_TOOLBAR_EVENT.STREAMING_TOOLBAR_EVENT_SHOW)));
            Cursor.Position = form2.PointToScreen(new Point(form2.ClientSize.Width / 2, form2.ClientSize.Height / 3));
            Assert.True(StartTests.PumpUntil(() => ToolBarLast(STREAMING_TOOLBAR_EVENT.STREAMING_TOOLBAR_EVENT_HIDE)));
        }

        [Fact]
        public void EngineButtonAndMicMessagesReachTheToolBar()
        {
            Form2 form2 = StartStreaming();
            StreamingToolBar toolbar = Part<StreamingToolBar>(form2);

            RemotePlayCtl.MsgEvent(RpEvent.BELRAVEL_RP_EVENT_BUTTON,
                BitConverter.GetBytes((int)(KeyCode.BELRAVEL_KEY_CODE_PS | KeyCode.BELRAVEL_KEY_CODE_OPTION | KeyCode.BELRAVEL_KEY_CODE_CROSS)));
            Assert.True(toolbar.PsPressed);
            Assert.True(toolbar.OptionPressed);
            Assert.False(toolbar.SharePressed);

            // The mic button starts the capture; the engine's MIC_CONNECT_CHANGE 1 turns the mic on.
            ClickToolBar(form2, Mic(form2));
            Assert.True(StartTests.PumpUntil(() => toolbar.MicInState == MIC_IN_STATE.MIC_IN_REGISTERED));
            Assert.Contains(RpEvent.BELRAVEL_RP_MIC_EVENT_CODE_START_SUCCESS, events);

            // Then it mutes and unmutes without starting the capture again.
            events.Clear();
            ClickToolBar(form2, Mic(form2));
            Assert.True(StartTests.PumpUntil(() => toolbar.MicInState == MIC_IN_STATE.MIC_IN_UNREGISTERED));
            ClickToolBar(form2, Mic(form2));
            Assert.True(StartTests.PumpUntil(() => toolbar.MicInState == MIC_IN_STATE.MIC_IN_REGISTERED));
            Assert.DoesNotContain(RpEvent.BELRAVEL_RP_MIC_EVENT_CODE_START_SUCCESS, events);

            RemotePlayCtl.MsgEvent(RpEvent.BELRAVEL_RP_MIC_EVENT_MIC_CONNECT_CHANGE, BitConverter.GetBytes(0));
            Assert.Equal(MIC_IN_STATE.MIC_IN_UNREGISTERED, toolbar.MicInState);
        }

        [Fact]
        public void MicVolumeIsAskedForOnlyWhileTheToolBarIsShown()
        {
            Form2 form2 = StartStreaming();
            StreamingToolBar toolbar = Part<StreamingToolBar>(form2);

            RemotePlayCtl.StartMicCapture();
            Assert.True(StartTests.PumpUntil(() => toolbar.MicInState == MIC_IN_STATE.MIC_IN_REGISTERED));
            Pump(300);
            Assert.DoesNotContain(RpEvent.BELRAVEL_RP_MIC_EVENT_MIC_VOLUME_DETECTED, events);

            Cursor.Position = form2.PointToScreen(new Point(form2.ClientSize.Width / 2, form2.ClientSize.Height - 10));
            Assert.True(StartTests.PumpUntil(() => events.Contains(RpEvent.BELRAVEL_RP_MIC_EVENT_MIC_VOLUME_DETECTED)));
        }

        [Fact]
        public void VolumeChosenInThePopupReachesTheEngineAndTheSetting()
        {
            var setting = new SettingValue();
            setting.SoundVolumeValue = 80;
            setting.IsSoundVolumeMutedValue = 0;
            Form2 form2 = StartStreaming();
            SoundVolume popup = Part<SoundVolume>(form2);
            int volume;
            RemotePlayCtlMethods.getVolumeForAppSpeakerPtr(out volume);
            Assert.Equal(80, volume);

            ClickToolBar(form2, Sound(form2));
            Assert.True(StartTests.PumpUntil(() => popup.Visible));

            // 46 px down the popup is halfway along the 84 px track that starts 4 px down: 40.
            Click(popup, new Point(20, 46));
            Assert.True(StartTests.PumpUntil(() => SettingValueTests.Restart().SoundVolumeValue == 40));
            RemotePlayCtlMethods.getVolumeForAppSpeakerPtr(out volume);
            Assert.Equal(40, volume);

            // Below the track is the mute button: muted, then the saved level again.
            Click(popup, new Point(20, 100));
            Assert.True(StartTests.PumpUntil(() => SettingValueTests.Restart().IsSoundVolumeMutedValue == 1));
            RemotePlayCtlMethods.getVolumeForAppSpeakerPtr(out volume);
            Assert.Equal(0, volume);
            Click(popup, new Point(20, 100));
            Assert.True(StartTests.PumpUntil(() => SettingValueTests.Restart().IsSoundVolumeMutedValue == 0));
            RemotePlayCtlMethods.getVolumeForAppSpeakerPtr(out volume);
            Assert.Equal(40, volume);

            // Muted again, then a level chosen on the slider clears the mute flag for the next stream.
            Click(popup, new Point(20, 100));
            Assert.True(StartTests.PumpUntil(() => SettingValueTests.Restart().IsSoundVolumeMutedValue == 1));
            Click(popup, new Point(20, 46));
            Assert.True(StartTests.PumpUntil(() => SettingValueTests.Restart().IsSoundVolumeMutedValue == 0));
        }

        /// <summary>
        /// CloseDialog hosts WPF, so the path starts just after it, where Form2 raises Form2Event.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EndOfStreamClosesForm2OnlyAfterTheEnginesStopComplete(bool consoleStandby)
        {
            Form2 form2 = StartStreaming();
            Size size = form2.ClientSize.Width == 720 ? new Size(800, 450) : new Size(720, 405);
            form2.ClientSize = size;
            events.Clear();

            MainWindowTests.Invoke(form2, "RaiseForm2Event", consoleStandby);
            // Until STOP_COMPLETE, closing is refused.
            form2.Close();
            Assert.False(form2.IsDisposed);

            Assert.True(StartTests.PumpUntil(() => form2.IsDisposed && main.Visible));
            Assert.Contains(RpEvent.BELRAVEL_RP_EVENT_STOP_COMPLETE, events);
            Assert.Equal(consoleStandby, events.Contains(RpEvent.BELRAVEL_RP_EVENT_TARGET_ON_STANDBY_RESULT));
            Assert.Empty(Application.OpenForms.OfType<StreamingToolBar>());
            var saved = SettingValueTests.Restart();
            Assert.Equal(size, new Size(saved.WindowWidthSize, saved.WindowHeightSize));
        }
    }

    /// <summary>
    /// The toolbar's rules that the streaming window's joins rest on. The toolbar keeps the
    /// results private, so these read them by reflection.
    /// </summary>
    public class StreamingToolBarRulesTests
    {
        private static object Private(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        [Theory]
        [InlineData(0, SOUND_VOLUME_STATE.MUTE)]
        [InlineData(33, SOUND_VOLUME_STATE.SOUND_LOW)]
        [InlineData(34, SOUND_VOLUME_STATE.SOUND_MIDDLE)]
        [InlineData(66, SOUND_VOLUME_STATE.SOUND_MIDDLE)]
        [InlineData(67, SOUND_VOLUME_STATE.SOUND_HI)]
        public void ToolBarVolumeLevels(int volume, SOUND_VOLUME_STATE expected)
        {
            using (var toolbar = new StreamingToolBar())
            {
                toolbar.SoundVolume = volume;
                Assert.Equal(expected, Private(toolbar, "volumeLevelPara"));
            }
        }

        /// <summary>
        /// The battery image (-2 none, -1 error, 0 empty to 3 full) for a charge state and level.
        /// </summary>
        [Theory]
        [InlineData(0, 9, 3)]
        [InlineData(0, 8, 2)]
        [InlineData(0, 5, 1)]
        [InlineData(0, 0, 0)]
        [InlineData(2, 0, 3)]
        [InlineData(4, 5, -1)]
        [InlineData(5, 5, -2)]
        public void ToolBarChargeStates(int chargeState, int level, int image)
        {
            using (var toolbar = new StreamingToolBar { BatteryConnected = true, ChargeState = chargeState, BatteryLevel = level })
            {
                toolbar.GetType().GetMethod("batteryTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(toolbar, new object[] { null, EventArgs.Empty });
                Assert.Equal(image, Private(toolbar, "batteryTipNumberToBeDisplayed"));
            }
        }
    }
}
