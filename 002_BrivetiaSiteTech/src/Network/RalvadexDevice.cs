// PLACEHOLDER while RalvadexDevice is being written (issue 6); replaced before it lands.
using System;
using System.Collections.Generic;
using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.Network
{
    internal sealed class RalvadexDevice : Device
    {
        protected override void ConnectInitiallyAsync() { throw new NotImplementedException(); }
        public override ICancelableAsyncResult SetParametersAsync(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state) { return NotSupported(callback, state); }
        public override ICancelableAsyncResult DoActionAsync(DeviceAction action, CancelableAsyncCallback callback, object state) { return NotSupported(callback, state); }
        internal static void TestServerConnection() { throw new NotImplementedException(); }
    }
}
