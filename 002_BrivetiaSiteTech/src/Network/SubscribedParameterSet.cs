/*
 * Names parameter sets for subscription, with values from None 0 to Synchronizing 4.
 */
namespace Brivetia.SiteTech.Network
{
    public enum SubscribedParameterSet
    {
        None,
        All,
        RealPowerLoadSharing,
        ReactivePowerLoadSharing,
        Synchronizing,

        // Names the UI uses for the sets above.
        Basic = All,
        /// <summary>
        /// These aliases share values, so Basic and Full both equal All, and Set4 equals
        /// Synchronizing.
        /// </summary>
        Full = All,
        KwLoadShare = RealPowerLoadSharing,
        LoadSharingKw = RealPowerLoadSharing,
        RealPower = RealPowerLoadSharing,
        KvarLoadShare = ReactivePowerLoadSharing,
        LoadSharingKvar = ReactivePowerLoadSharing,
        ReactivePower = ReactivePowerLoadSharing,
        Set4 = Synchronizing,
    }
}
