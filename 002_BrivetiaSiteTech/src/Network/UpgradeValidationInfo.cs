namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Whether a firmware upgrade may go ahead, and the message to show when it may not.
    /// </summary>
    public class UpgradeValidationInfo
    {
        public UpgradeValidationInfo(bool upgradeIsValid, string validationMessage)
        {
            UpgradeIsValid = upgradeIsValid;
            ValidationMessage = validationMessage;
        }

        public bool UpgradeIsValid { get; private set; }

        public string ValidationMessage { get; private set; }
    }
}
