/*
 * Lists a controller's IO configuration as cards and lets the user add, remove and save rows. The
 * constructor loads the embedded wizard JSON into CardData and asks the connected device for a
 * Config IO export. It also collects the device's incoming records into cfgIoRecs. When the export
 * callback completes, those records become ConfigIoModel.StockCsvRecList and one CompletedCard is
 * made per record, with controller keys turned into display names. Routed events from the wizard
 * controls show or hide the Save and New Row buttons and set setupComplete, which RemoveCard uses
 * to pick a branch. SaveCsvToController writes the shared record list back to the device.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Views.Config_IO.Card;
using Brivetia.SiteTech.UI.Views.Config_IO.Model;
using System.Reflection;
using System.Collections.Specialized;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Board
{
    public partial class BoardUI : UserControl
    {
        public CardData CardData {get; set;}
        /// <summary>
        /// Distinct non-null records seen in Device.CfgIoRecords, in order of first appearance.
        /// </summary>
        private List<ConfigIoRec> cfgIoRecs;
        /// <summary>
        /// Set once a wizard row is finished and cleared by AddCard; RemoveCard only takes its
        /// wizard branch while this is true.
        /// </summary>
        private bool setupComplete = false;

        public BoardUI()
        {
            CardData = new CardData();
            CardData.ParamDefsList = Network.Product.AllNextGenParameters;
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Single throws unless exactly one manifest resource name ends with "wizardData.json".
            string resourceName = assembly.GetManifestResourceNames().Single(str => str.EndsWith("wizardData.json"));

            Stream stream = assembly.GetManifestResourceStream(resourceName);
            cfgIoRecs = new List<ConfigIoRec>();
            StreamReader reader = new StreamReader(stream);
            // ShowExportResponse runs when the export finishes and builds the cards from
            // cfgIoRecs, which CfgIoRecordsChanged fills.
            ConfigIoModel.ConnectedDevice.Export("", ShowExportResponse, null, Export.ConfigIo);
            Device.CfgIoRecords.CollectionChanged += new NotifyCollectionChangedEventHandler(CfgIoRecordsChanged);
            // The constructor has already subscribed, so removing first keeps one subscription
            // when the control loads; it also re-adds the handler after Unloaded has removed it.
            Loaded += (s, e) =>
            {
                Device.CfgIoRecords.CollectionChanged -= CfgIoRecordsChanged;
                Device.CfgIoRecords.CollectionChanged += CfgIoRecordsChanged;
            };
            Unloaded += (s, e) => Device.CfgIoRecords.CollectionChanged -= CfgIoRecordsChanged;

            AddHandler(OutputUC.StartNewOutput, new RoutedEventHandler(StartedNewOutput));
            AddHandler(OutputUC.NewOutputDone, new RoutedEventHandler(NewOutputDone));
            // Finishing the input step is routed to NewOutputDone too, so it also restores the
            // buttons and marks setup complete.
            AddHandler(InputUC.InputSetupFinishedEvent, new RoutedEventHandler(NewOutputDone));

            string contents = reader.ReadToEnd();
            // Without a target type, JSON.NET returns an untyped token tree.
            CardData.wizardData = JsonConvert.DeserializeObject(contents);
        }

      

        /// <summary>
        /// Ignores the event arguments and rescans the whole collection; the Contains check stops
        /// repeated events from adding a record twice.
        /// </summary>
        private void CfgIoRecordsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            foreach (ConfigIoRec cfgIoRec in Device.CfgIoRecords)
            {
                if (cfgIoRec != null && !cfgIoRecs.Contains(cfgIoRec))
                {
                    cfgIoRecs.Add(cfgIoRec);
                }
            }
        }

        private void StartedNewOutput(object sender, RoutedEventArgs e)
        {
            // Hidden while an output is being built, so neither a save nor a second row can start
            // mid-wizard.
            SaveToControllerBtn.Visibility = Visibility.Collapsed;
            NewRowBtn.Visibility = Visibility.Collapsed;
        }

        private void NewOutputDone(object sender, RoutedEventArgs e)
        {
            SaveToControllerBtn.Visibility = Visibility.Visible;
            NewRowBtn.Visibility = Visibility.Visible;
            setupComplete = true;
        }

        private void LoadConfigIoCsv(StreamReader csvFile)
        {
            // The parsed records replace the shared stock list, so a later save writes exactly
            // these rows.
            ConfigIoCsv csv = ConfigIoCsv.Read(csvFile);
            ConfigIoModel.StockCsvRecList = csv.Records;

            foreach (ConfigIoRec item in csv.Records)
            {
                if (item != null)
                {
                    CreateInitialCards(item);
                }
            }
        }

        private void LoadConfigIoFromExport()
        {
            // Assigns the same list object, so cards, later removals and saves all act on
            // cfgIoRecs itself.
            ConfigIoModel.StockCsvRecList = cfgIoRecs;

            foreach (ConfigIoRec item in cfgIoRecs)
            {
                if (item != null)
                {
                    CreateInitialCards(item);
                }
            }
        }

        /// <summary>
        /// Appends a blank wizard card with no record behind it and scrolls to it; New Row stays
        /// hidden until NewOutputDone.
        /// </summary>
        private void AddCard(object sender, RoutedEventArgs e)
        {
            CardUI splitPlus = new CardUI();
            IOCardsList.Items.Add(splitPlus);
            IOCardsList.SelectedIndex = IOCardsList.Items.Count - 1; 
            IOCardsList.ScrollIntoView(IOCardsList.SelectedItem);
            NewRowBtn.Visibility = Visibility.Collapsed;
            setupComplete = false;
        }

        /// <summary>
        /// Builds a display copy of a controller record. The source record is changed only by
        /// renaming Gt to Above and Lt to Below.
        /// </summary>
        private void CreateInitialCards(ConfigIoRec rec)
        {
            ConfigIoRec newRec = new ConfigIoRec();

            newRec.LineNo = rec.LineNo;
            newRec.Prog = rec.Prog;
            bool needsTransform = false;
            var args = rec.Args;            
            List<string> largs = new List<string>();
            // These ops carry numeric arguments next to keys; Gt and Lt are shown as Above and
            // Below so the later branches handle both spellings.
            if (rec.Op == "Tp" || rec.Op == "TOn" ||  rec.Op == "TOff" || rec.Op ==  "Map"|| rec.Op == "Above" || rec.Op == "Below" || rec.Op == "Gt" || rec.Op == "Lt")
            {
                needsTransform = true;
                if(rec.Op == "Gt")
                {
                    rec.Op = "Above";
                }
                else if(rec.Op == "Lt")
                {
                    rec.Op = "Below";
                }
            }

            foreach (var item in args)
            {
                if (rec.Op == "Map")
                {
                    // For Map only the first argument (the source) is translated; the rest are
                    // breakpoint numbers. Any later argument equal to the source string is
                    // translated as well.
                    if (args[0] == item)
                    {
                        largs.Add(GetDisplayName(item, needsTransform, rec.Op));
                    }
                    else
                    {
                        largs.Add(item);
                    }
                }
                else
                {
                    largs.Add(GetDisplayName(item, needsTransform, rec.Op));
                }
            }

            newRec.Op = rec.Op; 
            newRec.Create = rec.Create;

            
            if (rec.Op == "Map")
            {
                // The arguments after the source come in pairs. For example, largs
                // ["A","0","10","100","50"] gives (5-1)/2 = 2 points and the single argument
                // "Points: 2\nA 0 10 100 50".
                int points = (largs.Count - 1) / 2;
                var s = largs.Aggregate((prev, current) => prev + " " + current);
                newRec.Args = new string[]
                {
                    "Points: " + points + "\n" + s,
                };

                // Looks up the destination key in the custom analog map, for example
                // "CustomAnalog3Value", and shows its user name; with no match newRec.Dst stays
                // unset.
                foreach (var item in ConfigIoModel.CustomAnalogIoMap)
                {
                    if(item.Value.customValue == rec.Dst)
                    {
                        newRec.Dst = item.Value.customName;
                        break;
                    }
                }

            }
            else if (rec.Op == "Above" || rec.Op == "Below")
            {
                // A custom analog source has its spaces removed before the lookup. For example,
                // "Custom Analog3 Value" becomes "CustomAnalog3Value", which matches the third map
                // entry, and that entry's units are appended.
                if (largs[0].Contains("Custom Analog"))
                {
                    string units = "";
                    string customName = "";
                    foreach (var item in ConfigIoModel.CustomAnalogIoMap)
                    {
                        if (item.Value.customValue == largs[0].Replace(" ", string.Empty))
                        {
                            units = item.Value.customUnitMeasurement;
                            customName = item.Value.customName;
                            break;
                        }
                    }

                    var s = customName +  largs.Aggregate((prev, current) => " " + current);
                    // The whole comparison is shown as one argument string, with the units at the
                    // end.
                    newRec.Args = new string[]
                    {
                        s + " " + units,
                    };                    
                }

              
                else
                {
                    newRec.Args = largs.ToArray();
                }

                newRec.Dst = GetDisplayName(rec.Dst, needsTransform, rec.Op);
                // A destination equal to a custom event input key, such as "CustomEvent1In", is
                // shown as that event's name plus " Input"; createRows strips the suffix to map it
                // back.
                foreach (var item in ConfigIoModel.CustomEventsMap)
                {
                    if (item.Value.customEventIn == rec.Dst)
                    {
                        newRec.Dst = item.Value.customEventName + " Input";
                        break;
                    }
                }
            }
            else
            {
                newRec.Args = largs.ToArray();
                newRec.Dst = GetDisplayName(rec.Dst, needsTransform, rec.Op);
            }
            


            CompletedCard card = new CompletedCard(newRec);
            IOCardsList.Items.Add(card);
        }


        /// <summary>
        /// The name the wizard shows for a key of a controller record, the way back from
        /// ConfigIoModel.GetCanonicalName: a parameter key (a ConfigIoDefaultParams or ParameterId
        /// name) gives this board's parameter's name; an event key ("Evt." and an Apm603EventId
        /// name, or a ConfigIoDefaultEvents name) gives "Evt." and the connected firmware's text of
        /// the event. A leading "!" (an inverted input) is kept. The same mapping serves every op;
        /// the numbers that timer, Map and Above/Below records carry come back unchanged.
        /// </summary>
        private string GetDisplayName(string name, bool needsTransform, string op)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            // The "!" is peeled off and put back after the rest is translated, so "!X" shows as
            // "!" plus the display name of X.
            if (name.StartsWith("!"))
                return "!" + GetDisplayName(name.Substring(1), needsTransform, op);

            ParameterId? parameterId = null;
            // ConfigIoDefaultParams is tried first, and its numeric value is reused as a
            // ParameterId, so both enums must give a parameter the same number.
            if (Enum.IsDefined(typeof(ConfigIoDefaultParams), name))
                parameterId = (ParameterId)(int)Enum.Parse(typeof(ConfigIoDefaultParams), name);
            else if (Enum.IsDefined(typeof(ParameterId), name))
                parameterId = (ParameterId)Enum.Parse(typeof(ParameterId), name);
            // An id with no definition in CardData.ParamDefs falls through to the event lookup.
            ParameterDefinition definition = parameterId == null ? null : CardData.ParamDefs.FirstOrDefault(d => d.Id == parameterId.Value);
            if (definition != null)
                return definition.Name;

            Apm603EventId? eventId = null;
            if (name.StartsWith("Evt.") && Enum.IsDefined(typeof(Apm603EventId), name.Substring(4)))
                eventId = (Apm603EventId)Enum.Parse(typeof(Apm603EventId), name.Substring(4));
            else if (Enum.IsDefined(typeof(ConfigIoDefaultEvents), name))
                eventId = (Apm603EventId)(int)Enum.Parse(typeof(ConfigIoDefaultEvents), name);
            // Event texts depend on firmware, so the connected device's firmware revision is read
            // on each call.
            var firmware = (Version)ConfigIoModel.ConnectedDevice.GetParameterValue(ParameterId.Config_FirmwareRevision, 0);
            string text;
            if (eventId != null && CardData.GetEventDefs(firmware).TryGetValue(eventId.Value, out text))
                return "Evt." + text;

            return name;
        }

        /// <summary>
        /// When isParam is set and paramName names a ConfigIoDefaultParams member, returns
        /// paramId's name, not paramName. Otherwise returns the ConfigIoDefaultEvents member with
        /// that name. With no match it returns "" and sets isDefault to false.
        /// </summary>
        public static string GetRightKey(string paramName, ConfigIoDefaultParams paramId, bool isParam, out bool isDefault)
        {
            Object configObject = null;
            Array enumArray = null;
            bool isDef = false;
            string rightKey = "";

            if (isParam)
            {
                configObject = paramId;
                enumArray = Enum.GetValues(typeof(ConfigIoDefaultParams));
                foreach (Object iRight in enumArray)
                {
                    if (paramName == iRight.ToString())
                    {
                        rightKey = configObject.ToString();
                        isDef = true;
                    }
                }
               
            }
            else
            {

                enumArray = Enum.GetValues(typeof(ConfigIoDefaultEvents));
                foreach (Object iRight in enumArray)
                {
                    if (paramName == iRight.ToString())
                    {
                        isDef = true;
                        rightKey = iRight.ToString();
                    }
                }
            }
            isDefault = isDef;
            return rightKey;
        }

        /// <summary>
        /// Removes the last card. During a finished wizard session it also drops the last stock
        /// record and, for Map, the last custom analog input added, keeping the lists in step. For
        /// a loaded configuration, card and record are removed together only when both buttons
        /// show; otherwise just the card goes, such as a blank card added by AddCard. A null stock
        /// list clears every card. Wizard selections are always cleared and both buttons shown.
        /// </summary>
        private void RemoveCard(object sender, RoutedEventArgs e)
        {
            if (InputUC.InputWizardSelectionsList.Count > 0 && setupComplete)
            {
                IOCardsList.Items.RemoveAt(IOCardsList.Items.Count - 1);
                ConfigIoModel.StockCsvRecList.RemoveAt(ConfigIoModel.StockCsvRecList.Count() - 1);

                if ( InputUC.CustomAnalogInputsAdded.Count > 0 && this.CardData.OpsSelected == "Map")
                {
                    InputUC.CustomAnalogInputsAdded.RemoveAt(InputUC.CustomAnalogInputsAdded.Count() - 1);
                }
            }
            else //for loaded Config IO
            {
                if(ConfigIoModel.StockCsvRecList != null)
                {
                    // IsVisible is false while a wizard row is open, since the buttons are
                    // collapsed then.
                    if (ConfigIoModel.StockCsvRecList.Count > 0 && SaveToControllerBtn.IsVisible && NewRowBtn.IsVisible)
                    {
                        IOCardsList.Items.RemoveAt(IOCardsList.Items.Count - 1);
                        ConfigIoModel.StockCsvRecList.RemoveAt(ConfigIoModel.StockCsvRecList.Count() - 1);

                        if (InputUC.CustomAnalogInputsAdded.Count > 0 && this.CardData.OpsSelected == "Map")
                        {
                            InputUC.CustomAnalogInputsAdded.RemoveAt(InputUC.CustomAnalogInputsAdded.Count() - 1);
                        }
                    }
                    else if(IOCardsList.Items.Count > 0)
                    {
                        IOCardsList.Items.RemoveAt(IOCardsList.Items.Count - 1);
                    }
                }
                else
                {
                    IOCardsList.Items.Clear();
                }
               
            }
            InputUC.InputWizardSelectionsList.Clear();
            OperationUC.OperationWizardSelectionsList.Clear();
            OutputUC.OutputWizardSelectionsList.Clear();
            SaveToControllerBtn.Visibility = Visibility.Visible;
            NewRowBtn.Visibility = Visibility.Visible;
           
        }

        private void SaveCsvToController(object sender, RoutedEventArgs e)
        {
            // Devices whose address contains "mock" are refused before any device parameter is
            // read.
            if (ConfigIoModel.ConnectedDevice.Address.Contains("mock"))
            {
                MessageBox.Show("Mock Device Added - Not allowed in this State", "Save Config IO", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // The configuration is written only while the genset mode reads Stopped; any other
                // mode is named in the refusal message.
                Apm603Mode gsState = (Apm603Mode)ConfigIoModel.ConnectedDevice.GetParameterValue(ParameterId.GensetMode, 0);
                string gsMode = gsState.ToString();
                if (gsState == Apm603Mode.Stopped)
                {
                    CancelableAsyncCallback commandComplete = ShowImportResponse;
                    // The returned flag alone decides whether Accepted or Rejected is shown.
                    bool status = ConfigIoCsv.WriteToConfigIoCsv(ConfigIoModel.ConnectedDevice, ConfigIoModel.StockCsvRecList, ConfigIoModel.FileAddr, commandComplete);
                    if (status)
                    {
                        MessageBox.Show("Import Status: Accepted", "Service Result : OK");
                    }
                    else
                    {
                        MessageBox.Show("Import Status: Rejected", "Service Result : ERROR");
                    }
                }
                else
                {
                    MessageBox.Show("Genset State: " + gsMode + " - Not allowed in this State", "Save Config IO", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }

        private void ShowImportResponse(ICancelableAsyncResult asyncResult)
        {
          

        }

        private void ShowExportResponse(ICancelableAsyncResult asyncResult)
        {
            // The two checks are independent, so an export that reports an error and is also
            // completed still builds cards from whatever cfgIoRecs holds.
            if (asyncResult.Error != null)
            {
                MessageBox.Show("Loaded Config From Controller Failed", "Status");
            }
            if (asyncResult.IsCompleted)
            {
                LoadConfigIoFromExport();
            }
        }
       
    }
}
