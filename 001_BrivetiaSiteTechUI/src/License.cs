/*
 * The state of the program's licence, worked out from its stored record of the last licence
 * validation (Settings.LastLicenseValidation, which the licence validation writes): valid for 15
 * days after it, then a notice until it expires after 30 days, then a grace period until it locks
 * after 60 days (LicenseLevel, GracePeriodStatus).
 */
using System;
using Brivetia.SiteTech.UI.Properties;

namespace Brivetia.SiteTech.UI
{
    internal static class License
    {
        private const int NotifyAfterDays = 15;
        private const int ExpireAfterDays = 30;
        private const int LockAfterDays = 60;

        private static int DaysSinceValidation
        {
            get { return (DateTime.Today - Settings.Default.LastLicenseValidation.Date).Days; }
        }

        public static DateTime ExpirationDate
        {
            get { return Settings.Default.LastLicenseValidation.Date.AddDays(ExpireAfterDays); }
        }

        /// <summary>
        /// Days until the licence expires; negative once it has.
        /// </summary>
        public static int RemainingDays
        {
            get { return (ExpirationDate - DateTime.Today).Days; }
        }

        public static LicenseLevel LicenseStatus
        {
            get
            {
                var days = DaysSinceValidation;
                return days <= NotifyAfterDays ? LicenseLevel.Valid
                     : days <= ExpireAfterDays ? LicenseLevel.Notify
                     : days <= LockAfterDays ? LicenseLevel.Expired
                     : LicenseLevel.Locked;
            }
        }

        /// <summary>
        /// The grace period runs from the expiry of the licence until it locks.
        /// </summary>
        public static GracePeriodStatus GetGracePeriodStatus()
        {
            var days = DaysSinceValidation;
            return days <= ExpireAfterDays ? GracePeriodStatus.Eligible
                 : days <= LockAfterDays ? GracePeriodStatus.InUse
                 : GracePeriodStatus.Expired;
        }
    }
}
