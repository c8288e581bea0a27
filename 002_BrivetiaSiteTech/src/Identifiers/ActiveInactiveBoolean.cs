/*
 * Names raw value 0 Inactive and raw value 1 Active.
 */
namespace Brivetia.SiteTech.Identifiers
{
    public enum ActiveInactiveBoolean
    {
        Inactive = 0,
        Active = 1
    }
}
