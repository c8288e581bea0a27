using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Xunit;

namespace BrivetiaSiteTech.Tests
{
    /// <summary>The library logic the UI's config I/O board and APM603 sync page rest on.</summary>
    public class UiLogicTests
    {
        [Fact]
        public void ConfigIoRecordKeysShowAsWizardNames()
        {
            var parameters = Apm603Identifiers.GetConfgiIODefaultParametersList();
            var events = Apm603Identifiers.GetApm603ConfigIODefaultEvents();
            Assert.Equal("Load Enable", ConfigIoNames.GetDisplayName("LoadEnableAsOutput", parameters, events));
            Assert.Equal("!Sync Disable", ConfigIoNames.GetDisplayName("!SyncDisable", parameters, events));
            Assert.Equal("Evt.Common Fault", ConfigIoNames.GetDisplayName("Evt.CommonFault", parameters, events));
            // A number (a time, map point or threshold) is not read as an id, even one in the list.
            Assert.Equal(((int)ParameterId.LoadEnableAsOutput).ToString(), ConfigIoNames.GetDisplayName(((int)ParameterId.LoadEnableAsOutput).ToString(), parameters, events));
        }

        [Fact]
        public void SynchronizationDifferencesNeedBothSidesAndALiveBus()
        {
            Assert.Equal(2.0, SynchronizationDifferences.VoltagePercent(470.4, 480).Value, 3);
            Assert.Null(SynchronizationDifferences.VoltagePercent(470.4, 0));
            Assert.Null(SynchronizationDifferences.VoltagePercent(null, 480));
            Assert.Equal(0.3, SynchronizationDifferences.Frequency(60.2, 59.9).Value, 3);
        }
    }
}
