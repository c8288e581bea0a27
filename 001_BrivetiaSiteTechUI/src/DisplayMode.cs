namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// The three ways a user can interact with our software
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// Labels only.
        /// </summary>
        ViewOnly = 1,

        /// <summary>
        /// Editable text on labels.
        /// </summary>
        Edit = 2,

        /// <summary>
        /// Fully interactive.
        /// </summary>
        Control = 3
    }
}
