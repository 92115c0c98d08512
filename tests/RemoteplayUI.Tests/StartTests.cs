/*
 * Checks that the streaming library binds and that a connect delivers engine events to
 * RemotePlayCtl.MsgEvent in order. BindEngine invokes Program's non-public static
 * check_init_function by reflection and requires true. PumpUntil runs the message loop until a
 * condition holds or five seconds pass. Parallel tests are off for the assembly, since these tests
 * share static state and open forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using RemoteplayUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RemoteplayUI.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Binds the streaming library the way Program.Main does, once for all tests.
        /// </summary>
        internal static void BindEngine()
        {
            var check = typeof(RemotePlayWindows).Assembly.GetType("RemoteplayUI.Program")
                .GetMethod("check_init_function", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)check.Invoke(null, null));
        }

        /// <summary>
        /// Runs the window's message loop until the condition holds or five seconds pass.
        /// </summary>
        internal static bool PumpUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            // Polls every 10 ms.
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                // Handles queued window messages, so events raised on the UI thread can reach the
                // condition.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Checks once more, so a timeout gives false.
            return condition();
        }

        [Fact]
        public void EveryExportBindsAndEngineMessagesReachMsgEvent()
        {
            BindEngine();
            // Each public field of RemotePlayCtlMethods must be non-null after binding.
            foreach (FieldInfo field in typeof(RemotePlayCtlMethods).GetFields())
            {
                Assert.True(field.GetValue(null) != null, field.Name);
            }

            using (var window = new RemotePlayWindows(false))
            {
                var events = new List<RpEvent>();
                RemotePlayCtl.MsgEvent += (type, data) => events.Add(type);
                RemotePlayCtlMethods.setAccessTokenPtr("token");
                RemotePlayCtl.Connect("");

                Assert.True(PumpUntil(() => events.Contains(RpEvent.BELRAVEL_RP_EVENT_START_STREAMING)));
                // START_CONNECTING must be the first event collected.
                Assert.Equal(RpEvent.BELRAVEL_RP_EVENT_START_CONNECTING, events[0]);
            }
            // START_STREAMING opened the streaming window, whose toolbar threads stop when it goes.
            foreach (Form form in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
            {
                // Disposing removes a form from OpenForms, so the loop walks a copied list.
                form.Dispose();
            }
        }
    }
}
