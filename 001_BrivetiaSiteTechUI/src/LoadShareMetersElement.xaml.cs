/*
 * Shows live readings for one device in a grid: rated frequency, rated voltage, engine speed,
 * genset load and percent load, plus a bias ParameterBox. Each reading is a Parameter<float>
 * registered through Parameter<float>.Set with a change handler. That handler writes formatted
 * text only when the parameter has a value. The load and bias parameters are chosen once, in
 * Initialize, from the static Device.SubscribedParameterSet. The kW set uses real power with speed
 * bias, and the kvar set uses reactive power with voltage bias.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI
{
    public sealed partial class LoadShareMetersElement : Grid
    {
        Device _device;
        Parameter<float> _gensetTotalPower;
        Parameter<float> _gensetFrequency;
        Parameter<float> _gensetVoltage;
        Parameter<float> _engineSpeed;
        Parameter<float> _percentGensetLoad;

        /// <summary>
        /// Defaults to the power format. The kvar branch replaces it with the kvar format, and
        /// GensetTotalPowerChanged reads it for every update.
        /// </summary>
        string _displayFormatString = Properties.Resources.PowerFormatString;
        Brush InactiveOpenColor = Brushes.GreenYellow;
        Brush ActiveClosedColor = Brushes.Red;
        Brush IndicatorOffColor = Brushes.Gray;

        public LoadShareMetersElement(Device device)
        {
            _device = device;

            InitializeComponent();
            Initialize();
        }

        void Initialize()
        {
            LineLabel.Content = _device.Name;

            // The field is passed by ref so Set can store the parameter in it. Each handler later
            // reads back its own field.
            Parameter<float>.Set(ref _gensetFrequency, _device, ParameterId.RatedGenLineFrequency, GenFrequencyChanged);
            Parameter<float>.Set(ref _gensetVoltage, _device, ParameterId.RatedGeneratorVoltage, GensetVoltageChanged);
            Parameter<float>.Set(ref _engineSpeed, _device, ParameterId.EngineSpeed, EngineSpeedChanged);
            // The device is bound in every case. The definition and id are set only in the two
            // branches below, and with any other set the two load fields stay unset and get no
            // handler.
            BiasParameter.Device = _device;
            // Reads the static set rather than a constructor argument. The set must therefore be
            // assigned before this element is created, which LoadSharingView.Initialize does.
            if (Device.SubscribedParameterSet == SubscribedParameterSet.LoadSharingKw)
            {
                Parameter<float>.Set(ref _percentGensetLoad, _device, ParameterId.PercentGenRealPower, PercentGensetLoadChanged);
                Parameter<float>.Set(ref _gensetTotalPower, _device, ParameterId.GenRealPowerTotal, GensetTotalPowerChanged);
                BiasParameter.ParameterDefinition = _device.Product.ParameterDefinitions[ParameterId.LoadSharingSpeedBias];
                BiasParameter.ParameterId = ParameterId.LoadSharingSpeedBias;
            }
            else if (Device.SubscribedParameterSet == SubscribedParameterSet.LoadSharingKvar)
            {
                _displayFormatString = Properties.Resources.KvarFormatString;
                Parameter<float>.Set(ref _percentGensetLoad, _device, ParameterId.PercentGenReactivePower, PercentGensetLoadChanged);
                Parameter<float>.Set(ref _gensetTotalPower, _device, ParameterId.GenReactivePowerTotal, GensetTotalPowerChanged);
                BiasParameter.ParameterDefinition = _device.Product.ParameterDefinitions[ParameterId.LoadSharingVoltageBias];
                BiasParameter.ParameterId = ParameterId.LoadSharingVoltageBias;
                
            }
        }

        void GenFrequencyChanged(object sender, PropertyChangedEventArgs e)
        {
            // When there is no value, the text is left as it was, so the last shown reading stays
            // on screen.
            if (_gensetFrequency.GetValueOrNull().HasValue)
            {
                Frequency.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.FrequencyFormatString, ((Parameter)_gensetFrequency).Value);
            }
        }
        
        void GensetVoltageChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_gensetVoltage.GetValueOrNull().HasValue)
            {
                GenVoltage.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.VoltageFormatString, ((Parameter)_gensetVoltage).Value);
            }
        }

        void EngineSpeedChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_engineSpeed.GetValueOrNull().HasValue)
            {
                // A NaN speed shows as "--". Otherwise the number is written with a trailing space
                // before the speed format is applied; for example, 1800 becomes "1800 ".
                float speed = Convert.ToSingle(((Parameter)_engineSpeed).Value);
                string value = float.IsNaN(speed) ? "-- " : speed.ToString() + " ";
                Speed.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.SpeedFormatString, value);
            }
        }

        void GensetTotalPowerChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_gensetTotalPower.GetValueOrNull().HasValue)
            {
                // The format here is either the power or the kvar format, depending on the set
                // chosen in Initialize.
                GensetLoad.Text = string.Format(CultureInfo.CurrentCulture, _displayFormatString, ((Parameter)_gensetTotalPower).Value);
            }
        }

        void PercentGensetLoadChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_percentGensetLoad.GetValueOrNull().HasValue)
            {
                PercentGensetLoad.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.PercentFormatString, ((Parameter)_percentGensetLoad).Value);
            }
        }
    }
}
