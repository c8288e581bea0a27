/*
 * Shows one device parameter as text inside a WPF control and switches it to a text box or combo
 * box when the user clicks or types. Once the control is loaded and visible with both a Device and
 * a ParameterDefinition, it registers a value-change callback on the device and a redraw handler
 * in a static map keyed by device and parameter. Edits are not written to the device directly.
 * They go into the static PendingChanges dictionary, which every box shares, along with an error
 * count and the PendingChangesChanged event. ApplyPendingChanges sends them all asynchronously,
 * and OnApplyChangesComplete drops the ones that carry no error.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Properties;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.UI
{
    /// <summary>
    /// Content switches between a TextBlock (display state) and a TextBox or ComboBox (edit state),
    /// and several methods test Content's type to find out which state is active.
    /// </summary>
    public sealed class ParameterBox : UserControl
    {
        /// <summary>
        /// The brushes are clones because the shared Brushes instances are frozen, so setting
        /// Opacity in the static constructor would fail on them; a clone is an unfrozen copy.
        /// </summary>
        public static readonly Brush ReadOnlyBrush = Brushes.DarkGray.Clone();
        private static readonly Brush NotSupportedBrush = Brushes.LightGray.Clone();
        
        // Factory Support changes
        private static readonly Brush FactoryReadBrush = Brushes.Crimson.Clone();
        private static readonly Brush FactoryWriteBrush = Brushes.LightSteelBlue.Clone();
        public static bool disableApplyButtonForCustomEventTab = false;

        /// <summary>
        /// Keyed by bool, so false sorts before true; the boolean combo box uses Key as the
        /// selected value and Value as the shown text.
        /// </summary>
        private static readonly SortedList<bool, string> BooleanStringMap = new SortedList<bool, string>
        {
            { false, Properties.Resources.False },
            { true, Properties.Resources.True },
        };

        static ParameterBox()
        {
            // These low opacities tint the cell without hiding the value drawn over it.
            ReadOnlyBrush.Opacity = 0.25;
            NotSupportedBrush.Opacity = 0.15;

            // The default one-pixel black border matters later: a nonzero BorderThickness is what
            // enables shading and a padded, focusable TextBlock outside a DataGrid, while inside a
            // cell the border is set to zero.
            BorderThicknessProperty.OverrideMetadata(typeof (ParameterBox), new FrameworkPropertyMetadata(new Thickness(1)));
            BorderBrushProperty.OverrideMetadata(typeof (ParameterBox), new FrameworkPropertyMetadata(System.Windows.Media.Brushes.Black));
        }

        #region Properties

        public Device Device
        {
            get { return (Device)GetValue(DeviceProperty); }
            set { SetValue(DeviceProperty, value); }
        }

        /// <summary>
        /// Changes to Device go through OnParameterContextChanged, which receives the old value so
        /// the old subscription can be removed.
        /// </summary>
        public static readonly DependencyProperty DeviceProperty =
            DependencyProperty.Register("Device", typeof (Device), typeof (ParameterBox), new FrameworkPropertyMetadata(OnParameterContextChanged));

        public ParameterDefinition ParameterDefinition
        {
            get { return (ParameterDefinition)GetValue(ParameterDefinitionProperty); }
            set { SetValue(ParameterDefinitionProperty, value); }
        }

        public static readonly DependencyProperty ParameterDefinitionProperty =
            DependencyProperty.Register("ParameterDefinition", typeof (ParameterDefinition), typeof (ParameterBox), new FrameworkPropertyMetadata(OnParameterContextChanged));

        /// <summary>
        /// The key is kept private, so only this class can set Value; it holds the raw device value
        /// and is null while the box is unsubscribed.
        /// </summary>
        private static readonly DependencyPropertyKey ValuePropertyKey = DependencyProperty.RegisterReadOnly("Value", typeof (object), typeof (ParameterBox), new PropertyMetadata());

        public static readonly DependencyProperty ValueProperty = ValuePropertyKey.DependencyProperty;

        public object Value { get { return GetValue(ValueProperty); } }

        /// <summary>
        /// This value is copied onto the TextBlock only when the TextBlock is created, so a later
        /// change does not reach a TextBlock that already exists.
        /// </summary>
        public static readonly DependencyProperty TextWrappingProperty =
            DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(ParameterBox), new FrameworkPropertyMetadata(TextWrapping.NoWrap));

        public TextWrapping TextWrapping
        {
            get { return (TextWrapping)GetValue(TextWrappingProperty); }
            set { SetValue(TextWrappingProperty, value); }
        }

        /// <summary>
        /// XAML property.
        /// </summary>
        [TypeConverter(typeof(Parameter.ParameterIdTypeConverter))]
        public ParameterId ParameterId
        {
            // Returns ParameterId.None when no definition is set.
            get { return ParameterDefinition == null ? ParameterId.None : ParameterDefinition.Id; }
            // The id is resolved against the supported parameters of the current Device's product,
            // and the assignment is dropped while Device is null, so in XAML Device has to be set
            // before ParameterId.
            set { if (Device != null) ParameterDefinition = Product.SupportedParameters(Device.Product.Id).GetValueOrDefault(value); }
        }
        #endregion

        #region Event Handlers

        public ParameterBox()
        {
            // UpdateParameterSubscription returns early until the control is loaded, so this
            // Loaded call is what creates the first subscription for values assigned before load.
            Loaded += delegate { UpdateParameterSubscription(null, null); };
            IsVisibleChanged += HandleIsVisibleChanged;
        }

        /// <summary>
        /// The cell that currently carries this box's text input handler and paste binding,
        /// remembered so both can be detached when the box moves to another parent.
        /// </summary>
        private DataGridCell _cell;
        private CommandBinding _cellPasteBinding;
        private bool _clipboardBindingsAdded;

        /// <summary>
        /// When hosted in a DataGridCell, typing and paste are hooked on the cell and the border is
        /// removed so the box sits flush. Elsewhere, copy and paste are bound on the control
        /// itself, once only, because those bindings survive a change of parent.
        /// </summary>
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);

            // Any previous cell is detached first, so a box moved between cells does not keep
            // handlers on the old one.
            if (_cell != null)
            {
                _cell.TextInput -= OnTextBlockTextInput;
                _cell.CommandBindings.Remove(_cellPasteBinding);
                _cell = null;
            }

            var cell = Parent as DataGridCell;
            if (cell != null)
            {
                cell.TextInput += OnTextBlockTextInput;
                _cellPasteBinding = new CommandBinding(ApplicationCommands.Paste, PasteValueFromClipboard, CanPasteValueFromClipboard);
                cell.CommandBindings.Add(_cellPasteBinding);
                _cell = cell;
                BorderThickness = new Thickness();
                return;
            }

            if (_clipboardBindingsAdded)
                return;
            _clipboardBindingsAdded = true;

            CommandBindings.Add(new CommandBinding(ApplicationCommands.Copy, CopyValueToClipboard, CanCopyValueToClipboard));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, PasteValueFromClipboard, CanPasteValueFromClipboard));
        }

        private static void OnParameterContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Device and ParameterDefinition both end up here with the changed property, so
            // UpdateParameterSubscription knows which old value to tear down.
            var pb = (ParameterBox)d;
            pb.UpdateParameterSubscription(e.Property, e.OldValue);
        }

        private void HandleIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // If visibility and subscription disagree (shown while unsubscribed, or hidden while
            // subscribed), the subscription is rebuilt or removed; otherwise only the text is
            // refreshed.
            if (IsVisible != _subscribed)
                UpdateParameterSubscription(null, null);
            else
                DisplayTextBlock();
        }

        #endregion

        #region Update State

        /// <summary>
        /// True from a successful AddParameterChangeCallback until that callback is removed again.
        /// </summary>
        private bool _subscribed;

        private void UpdateParameterSubscription(DependencyProperty changedProperty, object oldValue)
        {
            // The old device's Product watcher is detached even before load, because only this
            // call still knows the old device.
            var previousDevice = changedProperty == DeviceProperty ? oldValue as Device : null;
            if (previousDevice != null)
                previousDevice.PropertyChanged -= OnDevicePropertyChanged;

            if (!IsLoaded)
                return;

            var device = Device;
            var parameter = ParameterDefinition;
            var isVisible = IsVisible;

            // The current subscription is torn down when the box is hidden or when a non-null
            // Device or ParameterDefinition has been replaced. For example, when Device changes
            // from A to B, the callback for the current parameter is removed from A.
            if (_subscribed && (!isVisible || oldValue != null))
            {
                // The old pair starts as the current pair, and only the property that changed is
                // swapped for its old value.
                var oldDevice = device;
                var oldParameter = parameter;

                if (changedProperty == DeviceProperty)
                    oldDevice = (Device)oldValue;
                else if (changedProperty == ParameterDefinitionProperty)
                    oldParameter = (ParameterDefinition)oldValue;

                if (oldDevice != null && oldParameter != null)
                {
                    oldDevice.RemoveParameterChangeCallback(oldParameter.Id, OnParameterValueChanged);
                    Collections.RemoveDelegate(_pendingChangeCallbacks, new DeviceParameter(oldDevice, oldParameter), UpdateParameterBoxPendingChangeStatus);
                    Collections.RemoveDelegate(_pendingChangeCallbacks, new DeviceParameter(oldDevice, oldParameter), UpdateParameterBoxPendingChangeStatus);

                    _subscribed = false;
                    // Value stays null while no subscription exists.
                    SetValue(ValuePropertyKey, null);
                }
                // Clearing the colors stops the shading of the previous parameter from carrying
                // over to the new one.
                ClearValue(ForegroundProperty);
                ClearValue(BackgroundProperty);
            }

            if (!isVisible)
            {
                // Hidden boxes hold no content; HandleIsVisibleChanged rebuilds it when the box is
                // shown again.
                Content = null;
                return;
            }

            if (device == null || parameter == null)
            {
                // Without a definition the placeholder text "ParameterBox" is shown. Without a
                // device, the definition's zero value is shown formatted without units.
                Content = parameter == null ? "ParameterBox" : parameter.GetDisplayValueNoUnits(parameter.ZeroValue);
                return;
            }

            if (device.Product == null)
            {
                // Device created without product.
                Content = null;
                // The handler is removed before it is added, so repeated calls while Product is
                // still null never attach it twice.
                device.PropertyChanged -= OnDevicePropertyChanged;
                device.PropertyChanged += OnDevicePropertyChanged;
                return;
            }

            var parameterId = parameter.Id;
            // A parameter that the product does not define is left empty, shaded with
            // NotSupportedBrush, and never subscribed.
            if (!device.Product.ParameterDefinitions.ContainsKey(parameterId))
            {
                Content = null;
                Background = NotSupportedBrush;
                return;
            }
            // For the A07A product id, DateTime parameters are treated the same way as unsupported
            // ones.
            if (device.Product.Id == ProductId.A07A && device.Product.ParameterDefinitions[parameterId].TypeCode == TypeCode.DateTime)
            {
				Content = null;
			    Background = NotSupportedBrush;
			    return;
			}

            // Registers this box's redraw handler under the device and parameter pair, so static
            // code such as UpdatePendingChange can reach it.
            Collections.AddDelegate(_pendingChangeCallbacks, new DeviceParameter(device, parameter), UpdateParameterBoxPendingChangeStatus);

            device.AddParameterChangeCallback(parameterId, OnParameterValueChanged);
            _subscribed = true;

            // Shading applies only inside a grid cell or when the box has a border; a borderless
            // box outside a grid keeps the colors it inherits.
            if (Parent is DataGridCell || BorderThickness != new Thickness())
            {
                // Factory Support changes
                if (App.IsApm603FactoryLogin)
                {
                    if (IsFactoryReadOnly(device,parameter))
                        Foreground = FactoryReadBrush;
                    if(IsFactoryWriteHighlight(device, parameter))
                        Background = FactoryWriteBrush;
                }
                else
                {
                    // Factory write-only parameters are shaded like read-only ones.
                    if (IsReadOnly(device, parameter) || IsFactoryWriteOnly(device, parameter))
                        Background = ReadOnlyBrush; 
                    else
                        ClearValue(BackgroundProperty); 
                   
                }
                    
            }
                
            // The text is drawn before Value is set; DisplayTextBlock reads the device directly
            // and does not depend on Value.
            DisplayTextBlock();
            SetValue(ValuePropertyKey, device.GetParameterValue(parameter));
        }

        /// <summary>
        /// Only a Product change matters here. The handler detaches itself and reruns the
        /// subscription, which attaches it again if Product is still null.
        /// </summary>
        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Product")
            {
                (sender as Device ?? Device).PropertyChanged -= OnDevicePropertyChanged;
                UpdateParameterSubscription(null, null);
            }
        }

        private void OnParameterValueChanged()
        {
            // This is the device's value-change callback.
            SetValue(ValuePropertyKey, Device.GetParameterValue(ParameterDefinition));

            // The text is redrawn only in display state, so an editor that is open is not replaced
            // while the user types.
            if (Content is TextBlock)
                DisplayTextBlock();
        }

        #endregion

        #region Display State

        private static bool IsReadOnly(Device device, ParameterDefinition definition)
        {
            // Because && binds tighter than ||, ReadOnly always blocks writing, while
            // RoleRestricted blocks it only when App.LockedParameterCheckingDisabled is false.
            var access = device.GetParameterWriteAccess(definition);

            // If the parameter LOCK bit is SET then the parameter is LOCKED from write access
            return access == WriteAccess.ReadOnly || access == WriteAccess.RoleRestricted && !App.LockedParameterCheckingDisabled;
        }

        /// <summary>
        /// True only for an APM603 product under factory login when the product's own definition
        /// gives Readable the Factory level.
        /// </summary>
        private static bool IsFactoryReadOnly(Device device, ParameterDefinition definition) // Factory Support changes
        {
            var fRead = false;

            var isReadFactory = device.Product.ParameterDefinitions[definition.Id].Readable.Equals(AccessLevel.Factory);
            if (device.Product.Id == ProductId.APM603 && App.IsApm603FactoryLogin)
                fRead = isReadFactory;

            return fRead;
        }

        /// <summary>
        /// The mirror case: without factory login, APM603 parameters whose Writeable level is
        /// Factory count as not writable, for display and for editing alike.
        /// </summary>
        private static bool IsFactoryWriteOnly(Device device, ParameterDefinition definition) // Factory Support changes
        {
            var fWrite = false;
            var isReadFactory = device.Product.ParameterDefinitions[definition.Id].Writeable.Equals(AccessLevel.Factory);
            if (device.Product.Id == ProductId.APM603 && !App.IsApm603FactoryLogin)
                fWrite = isReadFactory;

            return fWrite;
        }

        /// <summary>
        /// True for an APM603 parameter that is factory-writable and whose product definition has
        /// WriteAccess.ReadWrite. It does not check the login; the caller does.
        /// </summary>
        private static bool IsFactoryWriteHighlight(Device device, ParameterDefinition definition) // Factory Support changes
        {
            var fWrite = false;
            var isReadFactory = device.Product.ParameterDefinitions[definition.Id].Writeable.Equals(AccessLevel.Factory);
            var writeAccess = device.Product.ParameterDefinitions[definition.Id].WriteAccess;
            if (device.Product.Id == ProductId.APM603)
                fWrite = isReadFactory;

            return fWrite && writeAccess == WriteAccess.ReadWrite;
        }

        /// <summary>
        /// True for an APM603 parameter that is factory-readable and whose product definition has
        /// WriteAccess.ReadOnly.
        /// </summary>
        private static bool IsFactoryReadHighlight(Device device, ParameterDefinition definition) // Factory Support changes
        {
            var fWrite = false;
            var isReadFactory = device.Product.ParameterDefinitions[definition.Id].Readable.Equals(AccessLevel.Factory);
            var writeAccess = device.Product.ParameterDefinitions[definition.Id].WriteAccess;
            if (device.Product.Id == ProductId.APM603)
                fWrite = isReadFactory;

            return fWrite && writeAccess == WriteAccess.ReadOnly;
        }

        /// <summary>
        /// Builds the TextBlock or reuses the existing one. A pending change takes priority over
        /// the device value and is shown bold. A pending change marked InvalidFormat is shown as
        /// the raw typed text in red, with the error as its tooltip.
        /// </summary>
        private void DisplayTextBlock()
        {
            var device = Device;
            var definition = ParameterDefinition;

            if (!IsVisible)
                return;

            var text = Content as TextBlock;
            if (text == null)
            {
                // Clicking the TextBlock opens the editor, and typing into it opens the editor
                // seeded with the typed character.
                text = new TextBlock {TextWrapping = TextWrapping, TextTrimming = TextTrimming.CharacterEllipsis};
                text.MouseLeftButtonDown += DisplayEditBox;
                text.TextInput += OnTextBlockTextInput;

                // Inside a grid the column's default style is used. A bordered standalone box gets
                // padding and is made focusable so it can receive TextInput.
                var dataCell = Parent as DataGridCell;
                if (dataCell != null)
                    text.Style = DataGridTextColumn.DefaultElementStyle;
                else if (BorderThickness != new Thickness())
                {
                    text.Padding = new Thickness(5, 2, 4, 3);
                    text.Focusable = true;
                }
                Content = text;
            }
            else
            {
                // Reuse clears the old runs and tooltip so stale error text does not remain.
                text.Inlines.Clear();
                text.ToolTip = null;
            }

            var mainRun = new Run();

            string value;
            string units;
            ParameterChange change;

            if (PendingChanges.TryGetValue(new DeviceParameter(device, definition), out change))
            {
                if (change.Error == InvalidFormat)
                {
                    value = (string)change.Value;
                    mainRun.Foreground = Brushes.Red;
                    units = null;
                    text.ToolTip = change.Error;
                }
                else
                {
                    // A valid pending value is formatted with the device's own conversion, units
                    // included.
                    device.ConvertParameterValueToDisplayValue(definition, change.Value, out value, out units);
                    mainRun.Text = value;
                }
                mainRun.FontWeight = FontWeights.Bold;
            }
            else
            {
                device.GetParameterDisplayValue(ParameterDefinition, out value, out units);
                // With no device display value the method returns early, leaving the TextBlock
                // empty.
                if (value == null)
                    return;

                // Newlines in string values are replaced with spaces to keep the display on one
                // line.
                if (ParameterDefinition.TypeCode == TypeCode.String)
                    value = value.Replace('\n', ' ');
            }
            
            double seconds;
            if (ParameterDefinition.Id == ParameterId.GenerationOnTimeSeconds && (double.TryParse(value, out seconds) || value == null)) //For Time conversion
            {

                // Seconds are shown as a day and time breakdown: 90061 becomes "01days, 01h: 01m:
                // 01s". Text that is not numeric is shown as typed.
                var span = TimeSpan.FromSeconds(seconds);
                var daysHours = string.Format("{0:D2}days, {1:D2}h: {2:D2}m: {3:D2}s",
                    span.Days,
                    span.Hours,
                    span.Minutes,
                    span.Seconds);

                // Units are set to empty rather than null, so a units run holding only a space is
                // still appended.
                value = daysHours;
                units = "";
            }

            if ((ParameterDefinition != null) && (ParameterDefinition.ParameterEnum != null))
            {
                // For these three event enums, the two literal codes shown are replaced by the
                // names the code gives them; every other value is shown unchanged.
                if ((ParameterDefinition.ParameterEnum.Name == "DigitalInputEvent") || 
                    (ParameterDefinition.ParameterEnum.Name == "AnalogInputEvent") || 
                    (ParameterDefinition.ParameterEnum.Name == "OutputEvent"))
                {
                    if ((value == "63744") || (value == "72482817"))
                    {

                        if (value == "63744")
                        {
                            value = value.Replace("63744", "None");
                        }
                        else if (value == "72482817")
                        {
                            value = value.Replace("72482817", "Engine Fuel Level");
                        }
                    }
                    
                }

            }
         
            if ((ParameterDefinition != null) && (ParameterDefinition.ParameterEnum != null))
            {
                // For the A06A product id, entries 1 and 2 are removed from the definition's
                // ParameterEnum object itself, so the combo box that DisplayEditBox builds from
                // the same entries no longer lists them. For other products the entries are added
                // back and the values "1" and "2" are shown by name.
                if (ParameterDefinition.ParameterEnum.Name == "ExerciseMode")
                {
                    if (device.Product.Id == ProductId.A06A)
                    {
                        ParameterDefinition.ParameterEnum.Entries.Remove(1);
                        ParameterDefinition.ParameterEnum.Entries.Remove(2);
                    }
                    else
                    {
                        // The entries are re-added only when both are missing, so neither Add can
                        // meet a key that already exists.
                        if (!ParameterDefinition.ParameterEnum.Entries.ContainsKey(1) && !ParameterDefinition.ParameterEnum.Entries.ContainsKey(2))
                        {
                            ParameterDefinition.ParameterEnum.Entries.Add(1, "Unloaded Full Speed");
                            ParameterDefinition.ParameterEnum.Entries.Add(2, "Unloaded Cycle");
                        }

                        if (value == "1")
                        {
                            value = value.Replace("1", "Unloaded Full Speed");
                        }
                        else if (value == "2")
                        {
                            value = value.Replace("2", "Unloaded Cycle");
                        }
                    }
                }

            }

            mainRun.Text = value;
            text.Inlines.Add(mainRun);

            if (units != null)
            {
                // Power, frequency and current values above 1000 are divided by 1000 and get a k
                // prefix: 2500 W becomes 2.5 kW, and exactly 1000 stays as it is. "V.A.R" and
                // "V.A" are first shortened to VAR and VA. The "--" placeholder skips scaling.
                if ((units == "V.A.R") || (units == "V.A") || (units == "W") || (units == "VA") || (units == "Hz") || (units == "A"))
                {
                    if (units == "V.A.R")
                    {
                        units = "VAR";
                    }
                    if (units == "V.A")
                    {
                        units = "VA";
                    }
                    if (value != "--")
                    {
                        var currentValue = Convert.ToDouble(value);
                        if (currentValue > 1000)
                        {
                            currentValue = currentValue / 1000;
                            units = "k" + units;
                            mainRun.Text = value = currentValue.ToString();
                        }
                        if (units == "A")
                        {
                            // Units are already "kA" after scaling, so only unscaled currents
                            // reach this step: 0.25 A becomes 250 mA, and zero is left as it is.
                            if ((currentValue != 0)  && (currentValue < 1))
                            {
                                currentValue = currentValue * 1000;
                                units = "m" + units;
                                mainRun.Text = value = currentValue.ToString();
                            }
                        }
                    }
                }

                // Units are appended as a separate dim grey run, after a space.
                var unitsRun = new Run(' ' + units) { Foreground = Brushes.DimGray };
                text.Inlines.Add(unitsRun);
            }
        }

        private void FocusTextBlock()
        {
            DisplayTextBlock();
            // Focus goes to the grid cell when inside one, otherwise to the TextBlock, so keyboard
            // input keeps reaching OnTextBlockTextInput.
            FocusNewElement((FrameworkElement)(Parent as DataGridCell ?? Content));
        }

        private void OnTextBlockTextInput(object sender, TextCompositionEventArgs e)
        {
            // Enter is ignored. Escape discards the pending change for this parameter. Any other
            // character opens the editor seeded with that character and puts the caret after it.
            if (Content is TextBlock && e.Text.Length != 0 && e.Text != "\r")
            {
                if (e.Text == "\x1b")
                    UpdatePendingChange(Device, ParameterDefinition, null, null);
                else
                {
                    DisplayEditBox(null, null);

                    var text = Content as TextBox;
                    if (text != null)
                    {
                        // The TextChanged handler is already attached at this point, so seeding
                        // the text commits it at once through OnTextBoxTextChanged.
                        text.Text = e.Text;
                        text.Select(e.Text.Length, 0);
                    }
                }
            }
        }

        #endregion

        #region Edit State
        /// <summary>
        /// Shared by every box and device, and keyed by device and parameter, so each pair has at
        /// most one pending change.
        /// </summary>
        public static readonly Dictionary<DeviceParameter, ParameterChange> PendingChanges = new Dictionary<DeviceParameter, ParameterChange>();
        /// <summary>
        /// Holds the redraw handlers of subscribed boxes for each pair; entries are added and
        /// removed in UpdateParameterSubscription.
        /// </summary>
        private static readonly Dictionary<DeviceParameter, Action<bool>> _pendingChangeCallbacks = new Dictionary<DeviceParameter, Action<bool>>();
        /// <summary>
        /// This resource string marks unparsable input. GetPendingDisplayValue compares it by
        /// reference, so only this same string instance counts.
        /// </summary>
        private static readonly string InvalidFormat = Properties.Resources.InvalidFormat;

        /// <summary>
        /// Counts the pending changes whose Error is set. Every add, replace and remove below keeps
        /// it in step.
        /// </summary>
        public static int PendingChangeErrorCount { get; private set; }

        public static event Action PendingChangesChanged;

        private static void OnPendingChangesChanged()
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot cause a null call.
            var handler = PendingChangesChanged;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// A null value, as passed for Escape, removes the pending change, and so does a value
        /// equal to the device's current one. Returns whether a change is still pending afterwards.
        /// </summary>
        public static bool UpdatePendingChange(Device device, ParameterDefinition definition, object value, string error)
        {
            // Create new pending change with non null value or error message.
            // NOTE: The symmetric comparison here between value and Device.Get...
            // is deliberate because we need to detect when the UnitValue types
            // of the values being compared are different even though they are
            // numerically equal.
            ParameterChange change = null;
            if (value != null && !value.Equals(device.GetParameterValue(definition)))
            {
                double doubleValue;
                // Primitive non-Single values are rounded to the definition's Divider with
                // Math.Round's default banker's rounding. With Divider 10, 12.34 becomes
                // round(123.4)/10 = 12.3, and 12.25 becomes round(122.5)/10 = 12.2.
                if (value.GetType().IsPrimitive && value.GetType().Name != "String" && definition.TypeCode != TypeCode.Single
                    && double.TryParse(value.ToString(), out doubleValue))
                {
                    var roundInt = Math.Round(doubleValue * definition.Divider) / definition.Divider;
                    change = new ParameterChange(device, definition, roundInt, error);
                }
                else
                {
                    change = new ParameterChange(device, definition, value, error);
                }
            }

            // Change pending value, count errors.
            var dp = new DeviceParameter(device, definition);
            ParameterChange previous;            
            // The previous entry's error is uncounted before it is replaced or removed, and the
            // new one is counted below, so the count matches the new state.
            if (PendingChanges.TryGetValue(dp, out previous))
            {
                if (previous.Error != null)
                    --PendingChangeErrorCount;
                if (change != null)
                    PendingChanges[dp] = change;
                else
                    PendingChanges.Remove(dp);
            }
            else if (change != null)
                PendingChanges.Add(dp, change);
            if (change != null && change.Error != null)
                ++PendingChangeErrorCount;

            // endEdit is false, so only boxes in display state redraw; an editor that is open
            // stays open.
            UpdateParameterBoxPendingChangeStatus(dp, false);

            OnPendingChangesChanged();
            return change != null;
        }

        public static void ClearPendingChanges(bool includeErrors = true)
        {
            // Iterating over a ToArray snapshot lets entries be removed from the dictionary during
            // the loop.
            foreach (var change in PendingChanges.ToArray())
            {
                // With includeErrors false, entries that have errors are kept, together with their
                // count.
                if (includeErrors || change.Value.Error == null)
                {
                    if (change.Value.Error != null)
                        --PendingChangeErrorCount;
                    PendingChanges.Remove(change.Key);
                    // endEdit true makes even boxes in edit state redraw, which replaces their
                    // editor with the text block.
                    UpdateParameterBoxPendingChangeStatus(change.Key, true);
                }
            }
            if (includeErrors)
                PendingChangeErrorCount = 0;

            OnPendingChangesChanged();
        }

        /// <summary>
        /// Remove any of a device's PendingChanges from PendingChanges. UpdatePendingChange() is not sufficient
        /// for this task due to its type checking. This method does not check types and should only be called if
        /// the device is no longer relevant, such as if it is disconnected or reset.
        /// </summary>
        /// <param name="device">The device to remove pending changes for.</param>
        public static void RemovePendingChanges(Device device)
        {
            // Unlike ClearPendingChanges, no box is told to redraw, and the event is raised only
            // if something was actually removed.
            var initialCount = PendingChanges.Count;
            foreach (var change in PendingChanges.ToArray())
            {
                if (change.Key.Device == device)
                {
                    if (change.Value.Error != null)
                        --PendingChangeErrorCount;
                    PendingChanges.Remove(change.Key);
                }
            }

            if (initialCount != PendingChanges.Count)
                OnPendingChangesChanged();
        }

        /// <summary>
        /// Returns false when the first known device is an APM603 whose mode is not on, otherwise true.
        /// </summary>
        public static bool GetValidation()
        {
            // The result starts false, and every branch below sets it explicitly.
            var shutDownDateAndAlarmOffDateValid = false;
            var dev = Device.KnownDevices[0];
            if ((dev.Product.Id == ProductId.APM603))
            {
                var apmmode = (Apm603Mode)dev.GetParameterValue(ParameterId.Apm603Mode, 0);
                if (apmmode != Apm603Mode.ApmModeOn)
                    shutDownDateAndAlarmOffDateValid = false;
                else
                    shutDownDateAndAlarmOffDateValid = true;
            }
            else
                shutDownDateAndAlarmOffDateValid = true;
            return shutDownDateAndAlarmOffDateValid;
        }

        public static void ApplyPendingChanges()
        {
            foreach (var change in PendingChanges.Values)
            {
                // For MPAC_1200 and MPAC_1500 devices, a SystemStartDate earlier than 1 January
                // 2000 is marked out of range before sending.
                if (Convert.ToString(change.Definition.Id) == "SystemStartDate")
                {
                    if (change.Device.ActualProductId == ProductId.MPAC_1200 || change.Device.ActualProductId == ProductId.MPAC_1500)
                    {
                        // Only a value that parsed as a date is range-checked.
                        if (change.Value is DateTime && (DateTime)change.Value < new DateTime(2000, 1, 1))
                            change.Error = "The value is out of range";
                    }
                }
                    // These checks run for every change from those two products. An output value
                    // of 32 or an input value of 98 is marked out of range; values are compared by
                    // their string form, so the numeric type does not matter.
                    if (change.Device.ActualProductId == ProductId.MPAC_1200 || change.Device.ActualProductId == ProductId.MPAC_1500)
                    {
                        if ((change.Definition.Name.StartsWith("MPAC 1200 Digital Output")) || (change.Definition.Name.StartsWith("MPAC 1500 Digital Output")))
                        {
                            if (change.Value.ToString() == 32.ToString())
                            {
                                // Errors set here bypass PendingChangeErrorCount;
                                // OnApplyChangesComplete recounts once any error remains.
                                change.Error = "The value is out of range";
                                continue;
                            }
                        }
                        if ((change.Definition.Name.StartsWith("MPAC 1200 Digital Input")) || (change.Definition.Name.StartsWith("MPAC 1500 Digital Input")))
                        {
                            if (change.Value.ToString() == 98.ToString())
                            {
                                change.Error = "The value is out of range";

                            }
                        }
                    }
                }

            // Every pending change is passed to the asynchronous send, and the blocking operation
            // window opens once the call has returned.
            Device.SetDevicesParametersAsync(PendingChanges.Values, OnApplyChangesComplete, null);
            OperationWindow.BeginBlockingOperation(null);
        }

        private static void OnApplyChangesComplete(ICancelableAsyncResult ar)
        {
            var commitError = false;
            // Entries without an error are removed through UpdatePendingChange, which also keeps
            // the count right, and their boxes are forced back to display state. Entries with an
            // error stay pending.
            foreach (var change in PendingChanges.ToArray())
            {
                if (change.Value.Error == null)
                {
                    UpdatePendingChange(change.Key.Device, change.Value.Definition, null, null);
                    UpdateParameterBoxPendingChangeStatus(change.Key, true);
                }
                else
                    commitError = true;
            }

            // The blocking window opened by ApplyPendingChanges is closed here, before any error
            // dialog is shown.
            OperationWindow.EndBlockingOperation();

            if (commitError)
            {
                // The error dialog is skipped in the sync and load-share views. There the errors
                // stay on the pending changes and are counted again.
                if (App.MainWindow.CurrentTopLevelView != TopLevelView.Sync
                 && App.MainWindow.CurrentTopLevelView != TopLevelView.RealPowerLoadShare
				 && App.MainWindow.CurrentTopLevelView != TopLevelView.ReactivePowerLoadShare)
                {
                    App.MainWindow.ShowChildDialog(new ParameterChangeErrorWindow(PendingChanges.Values), null);
                    foreach (var change in PendingChanges.Values)
                        change.Error = null;
                }
                // After the dialog has cleared every Error this comes to zero; in the views
                // without the dialog it counts the entries still marked.
                PendingChangeErrorCount = PendingChanges.Values.Count(c => c.Error != null);
            }

            OnPendingChangesChanged();
        }

        /// <summary>
        /// Reaches the box registered for this pair and does nothing when no subscribed box is
        /// showing it.
        /// </summary>
        private static void UpdateParameterBoxPendingChangeStatus(DeviceParameter context, bool endEdit)
        {
            Action<bool> callback;
            if (_pendingChangeCallbacks.TryGetValue(context, out callback))
                callback(endEdit);
        }

        private void UpdateParameterBoxPendingChangeStatus(bool endEdit)
        {
            // endEdit true always redraws, closing an open editor; false redraws only boxes
            // already in display state.
            if (endEdit || Content is TextBlock)
                DisplayTextBlock();
        }

        #endregion

        #region Clipboard

        private void CanCopyValueToClipboard(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            // Copy is enabled only when the pending or device display text is non-empty.
            e.CanExecute = !string.IsNullOrEmpty(GetPendingDisplayValue(Device, ParameterDefinition));
        }

        private void CopyValueToClipboard(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            Clipboard.SetData(DataFormats.UnicodeText, GetPendingDisplayValue(Device, ParameterDefinition));
        }

        private void CanPasteValueFromClipboard(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            var device = Device;
            // Paste is refused when there is no product, or when the parameter is read-only or
            // locked to factory writers.
            if (device == null || device.Product == null)
            {
                e.CanExecute = false;
                return;
            }

            var parameter = ParameterDefinition;

            if (!(IsReadOnly(device, parameter) || IsFactoryWriteOnly(device, parameter)))
            {

                // Combo-edited parameters accept paste only when the clipboard text parses to a
                // value; free-text ones accept any text.
                if (IsEditedWithComboBox(parameter))
                {
                    var text = Clipboard.GetText();
                    e.CanExecute = (text != null && Device.ParseDisplayValue(parameter, text) != null);
                }
                else
                    e.CanExecute = Clipboard.ContainsText();
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void PasteValueFromClipboard(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            var value = Clipboard.GetText();
            if (value == null)
                return;

            // Only the first line is used, so "42\r\n43" pastes as "42".
            var eolIndex = value.IndexOfAny(new[] {'\r', '\n'});
            if (eolIndex >= 0)
                value = value.Substring(0, eolIndex);

            var definition = ParameterDefinition;
            var parsed = Device.ParseDisplayValue(definition, value);
            // Unparsable text for free-text parameters is stored as pending with the InvalidFormat
            // error so it shows in red; for combo-edited ones it is ignored.
            if (parsed != null)
                CommitChange(parsed, null);
            else if (!IsEditedWithComboBox(definition))
                CommitChange(value, Properties.Resources.InvalidFormat);
        }

        #endregion

        #region Edit Control

        private void FocusNewElement(FrameworkElement element)
        {
            // Focus is deferred to ApplicationIdle so newly assigned Content has been laid out and
            // can take focus.
            Dispatcher.BeginInvoke(new Func<bool>(element.Focus), DispatcherPriority.ApplicationIdle);
        }

        private void DisplayEditBox(object sender, MouseButtonEventArgs e)
        {
            // Runs only from display state, and never for parameters the user cannot write.
            if (!(Content is TextBlock))
                return;

            var device = Device;
            var definition = ParameterDefinition;
            if (device == null || definition == null || IsReadOnly(device, definition)
                    || IsFactoryWriteOnly(device, definition)) // Factory Support changes
                return;

            ParameterChange change;
            object value;
            // The editor starts from the pending value when there is one, and otherwise from the
            // device value.
            if (PendingChanges.TryGetValue(new DeviceParameter(device, definition), out change))
                value = change.Value;
            else
                value = device.GetParameterValue(definition);

            Control editControl;

            if (IsEditedWithComboBox(definition))
            {
                ComboBox comboBox;
                var parameterEnum = definition.ParameterEnum;
                if (parameterEnum != null && parameterEnum.Flags)
                {
                    var multiselectEditControl = new MultiselectComboBox();
                    var enumValue = value == null ? 0 : Convert.ToInt64(value);
                    // Each entry of a flags enum is ticked when its bit is set in the value. On
                    // any change the ticked keys are ORed together: with entries 1, 2 and 4,
                    // ticking 1 and 4 commits 5.
                    multiselectEditControl.ItemsSource = parameterEnum.Entries.Select(f => new MultiselectComboBoxItem { Content = f.Value, Value = f.Key, IsSelected = ((enumValue & f.Key) != 0) }).ToArray();
                    multiselectEditControl.SelectionChanged += delegate(object scSender, SelectionChangedEventArgs sce) { CommitChange(((ComboBox) scSender).ItemsSource.Cast<MultiselectComboBoxItem>().Aggregate(0L, (a, item) => (a | (item.IsSelected ? item.Value : 0))), null); };
                    comboBox = multiselectEditControl;
                }
                else
                {
                    var editControlTyped = new ComboBox();
                    var style = new Style();
                    style.Setters.Add(new Setter(FontWeightProperty, FontWeights.Normal));
                    editControlTyped.ItemContainerStyle = style;

                    if (parameterEnum != null)
                    {
                        // Convert parameter enumeration entries to dictionary.
                        var customEnumEntriesSorted = DeviceSpecifics.GetCustomEnumFields(definition.Id, parameterEnum.Entries, device);

                        // Prepend name to enumeration entries.  In many cases
                        // the entry names are not unique enough for the user to
                        // understand the context.
                        if (customEnumEntriesSorted.Values[0] == null)
                        {
                            var keys = customEnumEntriesSorted.Keys.ToArray();
                            foreach (var key in keys)
                            {
                                var enumerationEntryId = (int)key;
                                customEnumEntriesSorted[enumerationEntryId] = definition.GetEnumFieldDisplayValue(enumerationEntryId);
                            }
                        }

                        editControlTyped.ItemsSource = customEnumEntriesSorted;
                        editControlTyped.SelectedValuePath = "Key";
                        editControlTyped.DisplayMemberPath = "Value";
                        // The selection is set before the SelectionChanged handler is attached
                        // further down, so the starting value is not committed as a change.
                        if (value != null)
                            editControlTyped.SelectedValue = Convert.ToInt64(value);
                    }
                    else if (definition.TypeCode == TypeCode.Boolean)
                    {
                        editControlTyped.ItemsSource = BooleanStringMap;
                        editControlTyped.SelectedValuePath = "Key";
                        editControlTyped.DisplayMemberPath = "Value";
                        editControlTyped.SelectedValue = Objects.ToType<bool>(value);
                    }
                    else
                    {
                        // Otherwise the combo box lists the valid strings for this parameter and
                        // the device's actual product.
                        editControlTyped.ItemsSource = DeviceSpecifics.GetValidStringValues(definition.Id, device.ActualProductId);
                        editControlTyped.SelectedItem = value;
                    }
                    editControlTyped.SelectionChanged += delegate(object scSender, SelectionChangedEventArgs sce) { CommitChange(((ComboBox)scSender).SelectedValue, null); };
                    comboBox = editControlTyped;
                }
                // After any selection the box returns to display state.
                comboBox.SelectionChanged += delegate { FocusTextBlock(); };

                if (Parent is DataGridCell)
                {
                    comboBox.Style = DataGridComboBoxColumn.DefaultEditingElementStyle;
                    comboBox.Padding = new Thickness(2, 0, 0, 0);
                    comboBox.FocusVisualStyle = null;
                }

                // The drop-down opens at once, so one click opens both the editor and its list;
                // EditControl_LostFocus ignores focus loss while the list is open.
                comboBox.IsDropDownOpen = true;
                editControl = comboBox;
                Content = comboBox;
            }
            else
            {
                var text = new TextBox { MaxLines = 1 };
                if (Parent is DataGridCell)
                    text.Style = DataGridTextColumn.DefaultEditingElementStyle;
                else
                    text.Padding = new Thickness(0.5);
                Content = text;

                if (value != null)
                    text.Text = change != null && change.Error != null && value is string ? (string)value : device.ConvertParameterValueToDisplayValueNoUnits(definition, value);

                UpdateEditControlStyle(text, change != null, change != null && change.Error != null);
                text.SelectAll();
                // TextChanged is attached after seeding, so filling in the start value does not
                // commit it.
                text.TextChanged += OnTextBoxTextChanged;
                editControl = text;
            }

            editControl.DataContext = this;
            // The editor copies the current background so its shading is kept while editing.
            editControl.Background = Background;
            editControl.LostFocus += EditControl_LostFocus;
            editControl.PreviewKeyDown += OnEditControlPreviewKeyDown;
            FocusNewElement(editControl);
        }

        private bool IsEditedWithComboBox(ParameterDefinition definition)
        {
            // Combo-box editing is used for enums, booleans, and parameters with a list of valid
            // strings for the device's actual product.
            return definition.ParameterEnum != null || definition.TypeCode == TypeCode.Boolean || DeviceSpecifics.GetValidStringValues(definition.Id, Device.ActualProductId) != null;
        }

        private void OnTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            var text = (TextBox)sender;
            var value = text.Text;
            // Pasted or typed text is cut at the first newline. Setting Text raises TextChanged
            // again, and that second pass commits the truncated text.
            var eol = value.IndexOf('\n');
            if (eol >= 0)
                text.Text = value.Substring(0, eol);
            else
            {
                // Every edit commits at once: a parsed value becomes the pending change, and
                // unparsable text is stored with InvalidFormat so it shows red.
                var parsedValue = Device.ParseDisplayValue(ParameterDefinition, value);
                if (parsedValue != null)
                    CommitChange(parsedValue, null);
                else
                    CommitChange(value, Properties.Resources.InvalidFormat);
            }
        }

        private void CommitChange(object value, string error)
        {
            var changed = UpdatePendingChange(Device, ParameterDefinition, value, error);
            // In display state Content is a TextBlock, which is not a Control, so only an open
            // editor is restyled.
            var edit = Content as Control;
            if (edit != null)
                UpdateEditControlStyle(edit, changed, error != null);
        }

        private static void UpdateEditControlStyle(Control control, bool isChangePending, bool hasError)
        {
            control.FontWeight = isChangePending ? FontWeights.Bold : FontWeights.Normal;
            control.Foreground = hasError ? Brushes.Red : Brushes.Black;
        }

        private void EditControl_LostFocus(object sender, RoutedEventArgs e)
        {
            var comboBox = sender as ComboBox;
            // Focus moving into an open drop-down's popup does not close the combo box editor.
            if (comboBox == null || !comboBox.IsDropDownOpen)
                DisplayTextBlock();
        }

        private void OnEditControlPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape discards the pending change before returning to display state.
            if (e.Key == Key.Escape)
                UpdatePendingChange(Device, ParameterDefinition, null, null);

            // Enter returns to display state only from a text box; in a combo box Enter is left
            // for choosing an item.
            if (e.Key == Key.Escape || (e.Key == Key.Return && sender is TextBox))
                FocusTextBlock();
        }

        public static string GetPendingDisplayValue(Device device, ParameterDefinition definition)
        {
            object value = null;
            ParameterChange change;
            if (PendingChanges.TryGetValue(new DeviceParameter(device, definition), out change))
            {
                // Unparsable pending text is returned as typed; otherwise a pending value, or the
                // device value when none is pending, is formatted by the device.
                if (ReferenceEquals(change.Error, InvalidFormat))
                    return (string)change.Value;
                value = change.Value;
            }
            if (value == null)
                value = device.GetParameterValue(definition);

            return device.ConvertParameterValueToDisplayValue(definition, value);
        }

        #endregion
    }
}

#pragma warning restore 1591
