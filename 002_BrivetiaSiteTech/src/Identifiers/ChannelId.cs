namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// The measuring channels of a controller, given as the object id of GetParameterValue; the
    /// generator is the controller's own object, 0.
    /// </summary>
    public enum ChannelId
    {
        Generator = 0,
    }
}
