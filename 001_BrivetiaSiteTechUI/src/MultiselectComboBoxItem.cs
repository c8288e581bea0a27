namespace Brivetia.SiteTech.UI
{
    /// <summary>
    ///     Class that is an item in a MultiSelectComboBox. 
    /// </summary>
    public sealed class MultiselectComboBoxItem
    {
        /// <summary>
        ///     Value to identify an item in the Multiselect Combobox,
        /// </summary>
        public long Value { get; set; }

        /// <summary>
        ///     Content shown in the control.
        /// </summary>
        public object Content { get; set; }

        /// <summary>
        ///     Boolean to indicate if the item is selected or not.
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
