namespace Brivetia.SiteTech.UI.ValueConverters
{
    /// <summary>
    /// Enumerates the ways a value-converter can determine invalidity
    /// </summary>
    public enum BlankStringCriterion
    {
        /// <summary>
        /// Only consider a value invalid when the value is 'null'
        /// </summary>
        Null,

        /// <summary>
        /// Consider a value invalid when it is 'null' or an empty string.
        /// </summary>
        NullOrEmpty,

        /// <summary>
        /// Consider a value invalid when it is 'null', empty, or contain nothing but whitespace.
        /// </summary>
        NullEmptyOrWhitespace
    }
}
