/*
 * Shows each row of a WPF DataGrid column as a read-only ParameterBox tied to one device. The row
 * item's property named by fieldName supplies the ParameterDefinition both when the cell is drawn
 * and when it is copied. The device given at construction is shared by every cell.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.Apm603 {
    public class DefinitionBoundColumn : DataGridBoundColumn {

        private readonly Device device;
        private readonly string fieldName;

        public DefinitionBoundColumn(Device device, string fieldName, string headerText = null) {
            this.device = device;
            this.fieldName = fieldName;

            Binding = new Binding();

            CanUserSort = false;
            IsReadOnly = true;
            Width = 120;

            Header = fieldName;
            // A non-null headerText replaces the fieldName default; for example, fieldName "Gain"
            // with headerText null shows "Gain".
            if (headerText != null) Header = headerText;
        }

        public Device Device {
            get { return device; }
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem) {
            var parameterBox = new ParameterBox();
            parameterBox.Device = device;

            // Because value starts as null, the box gets a null definition unless the helper
            // assigns the ref argument.
            object value = null;
            Objects.GetPropertyValue<object>(dataItem, fieldName, ref value);
            parameterBox.ParameterDefinition = (ParameterDefinition) value;

            return parameterBox;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem) {
            // The constructor makes the column read-only, so editing cells is not supported.
            throw new NotSupportedException();
        }

        public override object OnCopyingCellClipboardContent(object item) {
            // The definition is read from the row item's field, as in GenerateElement.
            object value = null;
            Objects.GetPropertyValue<object>(item, fieldName, ref value);
            return ParameterBox.GetPendingDisplayValue(device, (ParameterDefinition) value);
        }
    }
}
