/*
 * Drives the main window through its private handlers, called by reflection, against the account
 * service that the shared fixture runs, and checks what reaches SettingValue, AccountInfo, the
 * token cache and the streaming library. Each test opens a window with Open, which also records
 * each RpEvent the library raises into the per-test list, then acts and waits with
 * StartTests.PumpUntil. Dispose then disposes every form left open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RemotePlayCommon.android_communication;
using Xunit;

namespace RemoteplayUI.Tests
{
    public class MainWindowTests : IClassFixture<AccountServiceFixture>, IDisposable
    {
        private readonly AccountServiceFixture account;
        private readonly List<RpEvent> events = new List<RpEvent>();

        public MainWindowTests(AccountServiceFixture account)
        {
            this.account = account;
            // xUnit builds a new instance for each test, so this runs before every test, while the
            // fixture is built once for the class.
            StartTests.BindEngine();
        }

        internal static void Invoke(object target, string name, params object[] args)
        {
            // Only non-public instance methods are searched, so a public, static or renamed
            // handler gives null here, and an exception thrown inside the handler arrives wrapped
            // in TargetInvocationException.
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        private RemotePlayWindows Open(bool autoSignIn)
        {
            var window = new RemotePlayWindows(autoSignIn);
            // MsgEvent is static, so this handler records library events from any window into this
            // test's list.
            RemotePlayCtl.MsgEvent += (type, data) => events.Add(type);
            return window;
        }

        private void Connect(RemotePlayWindows window)
        {
            Invoke(window, "OnConnectClicked", null, EventArgs.Empty);
        }

        public void Dispose()
        {
            // OpenForms is copied first because disposing a form removes it from that collection,
            // which would break an enumeration over it.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        [Fact]
        public void SignsInFromTheCachedTokenAtStart()
        {
            // Leaves a refresh token in the cache, so the window opened with auto sign-in can sign
            // in without the sign-in page.
            account.SignIn();
            using (RemotePlayWindows window = Open(true))
            {
                Assert.True(SettingValue.IsSignIn);
                // The expected online id is the user name with each character that is not a letter
                // or digit dropped, so "a.b_1" gives "ab1".
                Assert.Equal(new string(Environment.UserName.Where(char.IsLetterOrDigit).ToArray()), AccountInfo.GetInstance.OnlineId);
                Assert.NotNull(AccountInfo.GetInstance.AvatarIcon);

                // The library has the token, so the connection streams.
                Connect(window);
                Assert.True(StartTests.PumpUntil(() => events.Contains(RpEvent.BELRAVEL_RP_EVENT_START_STREAMING)));
                Assert.DoesNotContain(RpEvent.BELRAVEL_RP_EVENT_ERROR, events);
            }
        }

        [Fact]
        public void SignOutClearsTheAccountAndTheCache()
        {
            account.SignIn();
            using (RemotePlayWindows window = Open(true))
            {
                Invoke(window, "OnSettingWpfEvent", null, new SettingWpfEventArgs { result = SETTING_WPF_EVENT.HYPERLINK });
                // The flag is waited for with PumpUntil rather than read at once after the
                // hyperlink event.
                Assert.True(StartTests.PumpUntil(() => !SettingValue.IsSignIn));
                Assert.Null(AccountInfo.GetInstance.UserFirstName);
                Assert.Null(AccountInfo.GetInstance.OnlineId);
                // A fresh OAuth2Base has only the cache to go on, so its failed validation shows
                // that sign-out removed the cached token.
                Assert.False(new OAuth2Base().ValidateToken(AccountServiceFixture.ClientId, AccountServiceFixture.ClientSecret));
            }
        }

        [Fact]
        public void SavedVideoSettingsReachTheLibraryAndCancelledOnesDoNot()
        {
            using (RemotePlayWindows window = Open(false))
            {
                var resolution = new SettingVideoQualityWpfEventArgs { result = SETTING_VIDEO_QUALITY_WPF_EVENT.SETTING_VIDEO_QUALITY_WPF_EVENT_PS4_RESOLUTION };
                resolution.selectedIndex = (int)ResolutionRangeEnum.VALUE_1280_720;
                Invoke(window, "OnSettingVideoQualityWpfEvent", null, resolution);
                // true keeps the 1280x720 edit, and the later 1920x1080 edit is ended with false,
                // so only the first may reach the library and the registry.
                Invoke(window, "EndSettings", true);
                resolution.selectedIndex = (int)ResolutionRangeEnum.VALUE_1920_1080;
                Invoke(window, "OnSettingVideoQualityWpfEvent", null, resolution);
                Invoke(window, "EndSettings", false);

                // The window's own SettingValue, as the program connects with it.
                RemotePlayCtlMethods.setAccessTokenPtr("token");
                Connect(window);
                double bandWidth;
                // The library must report the 10000 kbps rate that goes with the kept edit, and
                // Restart re-reads the registry to show the cancelled edit was never written.
                RemotePlayCtl.GetRateBitValue(out bandWidth);
                Assert.Equal((int)BITRATE.KBPS_10000, bandWidth);
                Assert.Equal((int)ResolutionRangeEnum.VALUE_1280_720, SettingValueTests.Restart().ResolutionValue);
            }
        }

        [Fact]
        public void ConnectionErrorOpensTheHintDialog()
        {
            var failures = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler handler = (sender, e) => failures.Add(e.Exception);
            // Exceptions on the UI thread are collected through Application.ThreadException;
            // because the event is static, the finally removes the handler so later tests don't
            // feed this list.
            Application.ThreadException += handler;
            try
            {
                using (RemotePlayWindows window = Open(false))
                {
                    // An empty token makes the connection fail, which is the path that opens the
                    // hint dialog.
                    RemotePlayCtlMethods.setAccessTokenPtr("");
                    Connect(window);
                    Assert.True(StartTests.PumpUntil(() => failures.Count > 0));
                    // HintDialog hosts WPF, which this machine lacks: opening it is what fails.
                    Assert.Contains("HintDialog", failures[0].ToString());
                }
            }
            finally
            {
                Application.ThreadException -= handler;
            }
        }
    }
}
