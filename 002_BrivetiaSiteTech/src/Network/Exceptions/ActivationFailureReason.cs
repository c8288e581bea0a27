/*
 * Why activation failed: Unknown is -1, None is 0, and the failure codes run from 1 to 3.
 */
namespace Brivetia.SiteTech.Network.Exceptions
{
    public enum ActivationFailureReason
    {
        Unknown = -1,
        None = 0,
        CodeNotValid,
        CodeAlreadyUsed,
        NoCodeSpecified
    }
}
