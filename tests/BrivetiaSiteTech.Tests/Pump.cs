using System;
using System.Linq;
using System.Windows.Threading;
using Brivetia.SiteTech.Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrivetiaSiteTech.Tests
{
    /// <summary>
    /// Runs the network dispatcher on the test's thread, as the program's UI thread does.
    /// </summary>
    static class Pump
    {
        /// <summary>
        /// Starts a test with the network engine on this thread, no known devices or events, and
        /// default debug settings.
        /// </summary>
        public static void Fresh()
        {
            NetworkEngine.Initialize();
            foreach (var device in Device.KnownDevices.ToArray())
                Device.KnownDevices.Remove(device);
            Device.KnownEvents.Clear();
            Device.ExclusiveDevice = null;
            DebugSettings.Instance = null;
        }

        /// <summary>
        /// Pumps the dispatcher until the condition holds or the time is up; returns the condition.
        /// </summary>
        public static bool Until(Func<bool> condition, int timeoutMs = 10000)
        {
            var deadline = DateTime.Now.AddMilliseconds(timeoutMs);
            var frame = new DispatcherFrame();
            var timer = new DispatcherTimer(TimeSpan.FromMilliseconds(10), DispatcherPriority.Background,
                (s, e) => { if (condition() || DateTime.Now > deadline) frame.Continue = false; }, Dispatcher.CurrentDispatcher);
            timer.Start();
            if (!condition())
                Dispatcher.PushFrame(frame);
            timer.Stop();
            return condition();
        }

        /// <summary>
        /// Pumps until the operation has completed and its callback has run; returns the result.
        /// </summary>
        public static ICancelableAsyncResult Complete(Func<CancelableAsyncCallback, ICancelableAsyncResult> start)
        {
            ICancelableAsyncResult done = null;
            start(ar => done = ar);
            Assert.True(Until(() => done != null), "the operation did not complete");
            return done;
        }
    }
}
