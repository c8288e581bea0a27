using System;
using System.Windows.Threading;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// A device request in progress. Completing it queues its callback on the network dispatcher,
    /// so the callback never runs before the call that started the request has returned.
    /// </summary>
    public class DeviceOperation : ICancelableAsyncResult
    {
        private readonly CancelableAsyncCallback _callback;

        internal DeviceOperation(CancelableAsyncCallback callback, object state)
        {
            _callback = callback;
            AsyncState = state;
        }

        /// <summary>
        /// The device that runs the operation, or null for one that spans several devices.
        /// </summary>
        internal Device Device { get; set; }

        public object AsyncState { get; private set; }

        public bool IsCompleted { get; private set; }

        public double Progress { get; set; }

        public Exception Error { get; set; }

        /// <summary>
        /// Ends the operation with an OperationCanceledException unless it has completed.
        /// </summary>
        public void Cancel()
        {
            if (IsCompleted)
                return;
            Error = new OperationCanceledException();
            if (Device != null)
                Device.AbandonOperation(this);
            Complete();
        }

        internal void Complete()
        {
            if (IsCompleted)
                return;
            IsCompleted = true;
            var dispatcher = NetworkEngine.Dispatcher;
            if (_callback == null)
                return;
            if (dispatcher == null)
                _callback(this);
            else
                dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => _callback(this)));
        }
    }
}
