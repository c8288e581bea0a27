namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// None is 0; the other sets follow in declaration order.
    /// </summary>
    public enum SubscribedParameterSet
    {
        None,
        All,
        RealPowerLoadSharing,
        ReactivePowerLoadSharing,
        Synchronizing,
        Basic,
        Full,
        KvarLoadShare,
        KwLoadShare,
        LoadSharingKvar,
        LoadSharingKw,
        ReactivePower,
        RealPower,
        Set4,
    }
}
