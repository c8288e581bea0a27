namespace Brivetia.SiteTech.UI.ValueConverters
{
    /// <summary>
    /// Options to pass to the <see cref="CombineCondition"/> value converter.
    /// Very rudimentary subset of logic gates.  Doesn't attempt to be complete as we're not building digital logic here.
    /// </summary>
    public enum BooleanBinaryOperation
    {
        /// <summary>
        /// Returns 'true' when both conditions are true.
        /// </summary>
        And,

        /// <summary>
        /// Returns 'true' when either or both conditions are true.
        /// </summary>
        Or,

        /// <summary>
        /// Returns 'true' when both conditions are not true simultaneously.
        /// </summary>
        Nand,

        /// <summary>
        /// Returns 'true' when neither condition is true.
        /// </summary>
        Nor,

        /// <summary>
        /// Returns 'true' when the conditions are not the same.
        /// </summary>
        Xor,

        /// <summary>
        /// Returns 'true' when the conditions are the same.
        /// </summary>
        Xnor,
    }
}
