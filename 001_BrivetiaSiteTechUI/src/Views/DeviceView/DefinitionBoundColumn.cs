namespace Brivetia.SiteTech.UI.Views.DeviceView
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    using Brivetia.SiteTech.Network;
    using Brivetia.SiteTech.Utilities;

    /// <summary>
    ///   Bound column for generating a ParameterBox. When creating these columns in the UI, the header of the column must be
    ///   set to the name of a parameter definition property on the bound object. The device parameter which will be interacted
    ///   with is determined by binding to the parameter definition.
    /// </summary>
    public class DefinitionBoundColumn : DataGridBoundColumn
    {
        #region Fields

        private readonly Device device;

        private readonly string fieldName;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// fieldName names the property on each row that holds the ParameterDefinition. It is also
        /// the default header unless headerText is given.
        /// </summary>
        public DefinitionBoundColumn(Device device, string fieldName, string headerText = null)
        {
            this.device = device;
            this.fieldName = fieldName;

            // An empty binding satisfies DataGridBoundColumn. The cell content comes from
            // fieldName through reflection, not from this binding.
            this.Binding = new Binding();
            
            this.CanUserSort = false;
            // Edits happen inside the ParameterBox, not through DataGrid edit mode.
            // GenerateEditingElement is therefore never meant to be reached.
            this.IsReadOnly = true;
            this.Width = 120;
            this.Header = fieldName;

            if (headerText != null)
            {
                this.Header = headerText;
            }
        }

        #endregion

        #region Public Properties

        public Device Device
        {
            get
            {
                return device;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A new ParameterBox is created for each generated cell. Device is set before
        /// ParameterDefinition, so the box knows which device the parameter belongs to.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var paramBox = new ParameterBox { Device = device };

            object value = null;
            Objects.GetPropertyValue(dataItem, this.fieldName, ref value);
            // A direct cast, so if the property holds anything other than a ParameterDefinition,
            // it throws here.
            paramBox.ParameterDefinition = (ParameterDefinition)value;
            return paramBox;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            throw new NotSupportedException();
        }

        public override object OnCopyingCellClipboardContent(object item)
        {
            object value = null;
            Objects.GetPropertyValue(item, this.fieldName, ref value);
            // The copied text is the box's pending display value. A non-definition property value
            // is passed on as null.
            return ParameterBox.GetPendingDisplayValue(device, value as ParameterDefinition);
        }

        #endregion
    }
}
