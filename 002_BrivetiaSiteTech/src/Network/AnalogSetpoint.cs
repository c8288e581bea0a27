namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// The setpoint byte of a DEC 550 event record (the low byte of its first word): which limit of
    /// an analog quantity, or which voltage regulator connection fault, the event reports.
    /// </summary>
    public enum AnalogSetpoint
    {
        LowWarning = 1,
        HighWarning,
        LowShutdown,
        HighShutdown,
        VoltageRegulatorInvalidConnection,
        VoltageRegulatorUnknownConnection,
    }
}
