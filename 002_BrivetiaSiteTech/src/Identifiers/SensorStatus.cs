/*
 * Sensor reading status codes 0 to 3; zero means the reading is out of range.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    public enum SensorStatus
    {
        SensorNotInRange = 0,
        SensorInRange = 1,
        SensorError = 2,
        SensorNotAvailable = 3
    }
}
