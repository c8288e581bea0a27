/*
 * Collects a genset serial number, typed twice to confirm it, and a genset model for one device,
 * then writes both to the device in one asynchronous call. Assigning Device picks which model
 * parameter the device offers (GensetModel or RegulatoryModel). It then fills the model combo box
 * for that kind and sets the starting validity; with neither parameter, the model controls are
 * hidden. The text and selection handlers keep SerialNumbersAreEqual and ModelNumberIsValid
 * current. OK sends both values, and the completion callback closes the window when no parameter
 * errors are shown. Removal of the device also closes the window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.ValueConverters;
using Brivetia.SiteTech.Utilities;
using System.Collections.ObjectModel;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Interaction logic for GensetInfoWindow.xaml
    /// </summary>
    public partial class GensetInfoWindow : Window
    {
        private Device _Device;
        /// <summary>
        /// Cache of allowed RegulatoryModel strings, filled on first read of ValidGensetModels and
        /// cleared whenever Device is assigned.
        /// </summary>
        private string[] _ValidGensetModels;
        /// <summary>
        /// Model parameter chosen for the device; it steers how the combo box is filled, how a
        /// selection is validated and which parameter OK writes.
        /// </summary>
        private ParameterId _gensetModelParameterId;

        public GensetInfoWindow()
        {
            Icon = App.GetAppIcon();
            InitializeComponent();
            SerialNumberA.Focus();
        }
        public GensetInfoWindow(Device device) : this()
        {
            Objects.VerifyParamNotNull(device, "device");
            Device = device;
            // Lets the window close itself when this device goes away; see HandleDeviceRemoved.
            Device.DeviceRemoved += HandleDeviceRemoved;
        }
        #region Dependency Properties
        /// <summary>
        /// Kept as dependency properties so the window's controls can bind to and react to them.
        /// </summary>
        public static readonly DependencyProperty SerialNumbersAreEqualProperty = DependencyProperty.Register("SerialNumbersAreEqual", typeof(bool), typeof(GensetInfoWindow));
        public static readonly DependencyProperty ModelNumberIsValidProperty = DependencyProperty.Register("ModelNumberIsValid", typeof(bool), typeof(GensetInfoWindow));
        #endregion //Dependency Properties
        #region Public Properties
        public bool SerialNumbersAreEqual
        {
            [DebuggerStepThrough]
            get { return (bool)GetValue(SerialNumbersAreEqualProperty); }
            set { SetValue(SerialNumbersAreEqualProperty, value); }
        }
        public bool ModelNumberIsValid
        {
            [DebuggerStepThrough]
            get { return (bool)GetValue(ModelNumberIsValidProperty); }
            set { SetValue(ModelNumberIsValidProperty, value); }
        }
        public Device Device
        {
            get { return _Device; }
            private set
            {
                _Device = value;
                // The cache must be cleared before the switch below, so ValidGensetModels loads
                // the list for the new device rather than an earlier one.
                _ValidGensetModels = null;
                _gensetModelParameterId = _Device.FirstSupportedOf(ParameterId.GensetModel, ParameterId.RegulatoryModel);
                object value3 = null;
                switch (_gensetModelParameterId)
                {
                    case ParameterId.RegulatoryModel:
                        // Items here are plain strings, so the string read from parameter instance
                        // 0 can be selected directly.
                        GensetModelCbx.ItemsSource = ValidGensetModels;
                        value3 = Device.GetParameterValue(0, ParameterId.RegulatoryModel);
                        GensetModelCbx.SelectedValue = value3;
                        break;
                    case ParameterId.GensetModel:
                        // Items are key/value pairs: the key is the numeric model value and the
                        // value is its display text.
                        GensetModelCbx.ItemsSource = new ObservableCollection<System.Collections.Generic.KeyValuePair<long, string>>( DeviceSpecifics.GetCustomEnumFields(ParameterId.GensetModel, _Device.Product.ParameterDefinitions[ParameterId.GensetModel].ParameterEnum.Entries, _Device));
                        GensetModelCbx.SelectedValuePath = "Key";
                        GensetModelCbx.DisplayMemberPath = "Value";
                        // A model the device hasn't reported yet counts as None.
                        value3 = Device.GetGensetModelSelect();
                        // The model is cast to long so it matches the boxed long keys that
                        // SelectedValuePath "Key" yields.
                        GensetModelCbx.SelectedValue = (long)((GensetModel)value3);
                        break;
                    default:
                        GensetModelLabel.Visibility = Visibility.Collapsed;
                        GensetModelCbx.Visibility = Visibility.Collapsed;
                        break;
                }
                // Sets the starting validity from the value selected above; in the default case
                // UpdateModelNumberIsValid returns without doing anything.
                UpdateModelNumberIsValid(value3);
            }
        }
        #endregion //Public Properties
        #region Public Methods
        /// <summary>
        /// Works out ModelNumberIsValid from a candidate value: GensetModel is valid unless it is
        /// None, and RegulatoryModel is valid only if the string is in the allowed list. With no
        /// model parameter the property is left unchanged.
        /// </summary>
        private void UpdateModelNumberIsValid(object modelNumber)
        {
            if (Device == null) 
            {
                return; 
            }
            switch (_gensetModelParameterId)
            {
                default: //no model ID, can't be valid.
                    return;
                case ParameterId.GensetModel:
                    GensetModel genset = (GensetModel)modelNumber;
                    ModelNumberIsValid = (genset != GensetModel.None);
                    break;
                case ParameterId.RegulatoryModel:
                    string modelString = modelNumber as string;
                    ModelNumberIsValid = ValidGensetModels.Contains(m => (m == modelString));
                    break;
            }
        }
        #endregion //Public Methods
        #region Private Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[] ValidGensetModels
        {
            get
            {
                // Loads the list only once and only for RegulatoryModel devices, so other devices
                // get null.
                if (_ValidGensetModels == null && Device != null && _gensetModelParameterId == ParameterId.RegulatoryModel)
                {
                    _ValidGensetModels = DeviceSpecifics.GetValidStringValues(ParameterId.RegulatoryModel, Device.ActualProductId);
                }
                return _ValidGensetModels;
            }
        }
        #endregion //Private Properties
        #region Device Operations
        /// <summary>
        /// Writes the first serial box's text and the selected model under whichever model
        /// parameter was chosen, then opens the blocking operation window until
        /// SetParametersComplete ends it.
        /// </summary>
        private void SetParametersAsync()
        {
            Device.SetParametersAsync(SetParametersComplete,
                Tuple.Create(ParameterId.SerialNumber, (object)SerialNumberA.Text),
                Tuple.Create(_gensetModelParameterId, GensetModelCbx.SelectedValue));
            OperationWindow.BeginBlockingOperation(Device);
        }
        #endregion //Device Operations
        #region Callbacks
        /// <summary>
        /// Ends the blocking operation before anything else. It then returns if the window is no
        /// longer loaded, for example after the device was removed. Otherwise it closes with
        /// DialogResult true only when ShowErrors returns false.
        /// </summary>
        private void SetParametersComplete(ICancelableAsyncResult result)
        {
            OperationWindow.EndBlockingOperation();
            if (!IsLoaded) { return; }
            
            if (!ParameterChangeErrorWindow.ShowErrors(result.AsyncState as IEnumerable<ParameterChange>))
            {
                DialogResult = true;
                Close();
            }
        }
        #endregion //Callbacks
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            SetParametersAsync();
        }
        /// <summary>
        /// Handles both serial boxes, so a change in either one re-compares them.
        /// </summary>
        private void SerialNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            string serialA = SerialNumberA.Text;
            string serialB = SerialNumberB.Text;
            SerialNumbersAreEqual = (serialA == serialB);
        }
        private void GensetModelCbx_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Clearing the selection raises this event with nothing added or a null value; there
            // is nothing to validate then.
            if (e.AddedItems.Count == 0 || GensetModelCbx.SelectedValue == null) { return; }

            switch (_gensetModelParameterId)
            {
                default: //no model ID, can't be valid.
                    break;
                case ParameterId.GensetModel:
                    // Once a real model replaces None, the None entry is removed so it can't be
                    // picked again. For example, moving from None to a valid model drops None from
                    // the list, but moving between two valid models leaves the list alone.
                    GensetModel? modelWas = null;
                    if (e.RemovedItems.Count > 0)
                    {
                        var previous = (System.Collections.Generic.KeyValuePair<long, string>)e.RemovedItems[0];
                        modelWas = (GensetModel)previous.Key;
                    }
                    // SelectedValue is a boxed long key, so it is unboxed to long before the enum
                    // cast.
                    GensetModel modelIs = (GensetModel)(long)GensetModelCbx.SelectedValue;
                    UpdateModelNumberIsValid(modelIs);
                    if (modelWas == GensetModel.None && ModelNumberIsValid)
                    {
                        var source = GensetModelCbx.ItemsSource as ObservableCollection<System.Collections.Generic.KeyValuePair<long, string>>;
                        source.RemoveFirst(kvp => kvp.Key == (int)GensetModel.None);
                    }
                    break;
                case ParameterId.RegulatoryModel:
                    UpdateModelNumberIsValid(GensetModelCbx.SelectedValue);
                    break;
            }
        }
        private void HandleDeviceRemoved(Device device)
        {
            if (device == Device)
            {
                Close();
            }
        }
    }
    
    internal static class GensetInfoWindowExtensions
    {
        /// <summary>
        /// Returns None when the device is null, lacks the GensetModel parameter, or holds no value
        /// for it.
        /// </summary>
        public static GensetModel GetGensetModelSelect(this Device device)
        {
            GensetModel? model = null;
            if (device != null && device.HasParameter(ParameterId.GensetModel))
            {
                model = device.GetNullableParameterValue<GensetModel>(ParameterId.GensetModel);
            }
            return model ?? GensetModel.None;
        }
    }
}
