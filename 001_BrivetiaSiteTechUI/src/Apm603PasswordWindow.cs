/*
 * Decides whether the signed-in Windows account may have factory access by looking up its name in
 * authenticatedUsers. It also holds process-wide static state and a routed event that callers
 * share, since the class keeps no instance data.
 */
using System.Collections.Generic;
using System.Security.Principal;
using System.Windows;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// A secure window used with the apm300
    /// </summary>
    public sealed class Apm603PasswordWindow
    {

        #region Variables

        /// <summary>
        /// The supervisor code for the factory
        /// </summary>
        public const short Apm603FactoryCode = 4545;

        public static Apm603PasswordWindow Instance { get; set; }

        public static short usersCode = 0;

        public static bool LoginValid = false;

        /// <summary>
        /// Registered as a bubbling routed event with this class as its owner type.
        /// </summary>
        public static readonly RoutedEvent UpdateMainWindow = EventManager.RegisterRoutedEvent("UpdateMainWidow", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Apm603PasswordWindow));

        /// <summary>
        /// Entries must be upper case and include the domain prefix, because ValidateUser
        /// upper-cases the account name and then does a case-sensitive lookup.
        /// </summary>
        public static List<string> authenticatedUsers = new List<string>
        {
            "CORP\\USER01", "CORP\\USER02", "CORP\\USER03", "CORP\\USER04",
            "CORP\\USER05", "CORP\\USER06", "CORP\\USER07", "CORP\\USER08", "CORP\\USER09", 
            "CORP\\USER10", "CORP\\USER11", "CORP\\USER12", "CORP\\USER13", "CORP\\USER14", 
            "CORP\\USER15", "CORP\\USER16", "CORP\\USER17", "CORP\\USER18", "CORP\\USER19",
            "CORP\\USER20", "CORP\\USER21", "CORP\\USER22", "CORP\\USER23", "CORP\\USER24",
            "CORP\\USER25", "CORP\\USER26", "CORP\\USER27"
        }; // put approved usernames here.

        #endregion

        #region Constructor

        public Apm603PasswordWindow()
        {
        }

        /// <summary>
        /// Validate user based on the authenticatedUsers field
        /// </summary>
        /// <returns></returns>
        public static bool ValidateUser()
        {
            bool validated = false;
            string loggedInUser = WindowsIdentity.GetCurrent().Name;
            if (authenticatedUsers.Contains(loggedInUser.ToUpper()))
                validated = true;

            return validated;
        }

        #endregion
    }
}
