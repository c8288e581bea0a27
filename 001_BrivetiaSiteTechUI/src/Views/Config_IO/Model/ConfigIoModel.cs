/*
 * Holds shared Config IO state for the views. StockCsvRecList is the working set of controller
 * records: BoardUI points it at the export, createRows appends to it and the save writes it out.
 * The custom analog and custom event maps are rebuilt from device parameters by GetCustomAnalogMap
 * and GetCustomEventMap, and must be filled before createRows or BoardUI can translate custom
 * names. GetCanonicalName turns a display name back into a controller key, the reverse of
 * BoardUI's GetDisplayName. createRows builds one record from the wizard's input, operation and
 * output selections.
 */
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Views.Config_IO.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Model
{
    static class ConfigIoModel
    {
        /// <summary>
        /// BoardUI may replace this list by reference, so code holding the old list stops seeing
        /// changes.
        /// </summary>
        public static List<ConfigIoRec> StockCsvRecList = new List<ConfigIoRec>();
        public static string FileAddr { get; set; }
        public static Dictionary<ParameterId, CustomAnalogIOMap> CustomAnalogIoMap = new Dictionary<ParameterId, CustomAnalogIOMap>();
        public static Dictionary<ParameterId, CustomEventMap> CustomEventsMap = new Dictionary<ParameterId, CustomEventMap>();
        public static Device ConnectedDevice;
        /// <summary>
        /// Set outside this class and cleared by createRows once a custom event destination has
        /// been handled.
        /// </summary>
        public static bool isOutputGroupCustomEvent = false;
        /// <summary>
        /// Custom analog and event names are matched against device values only while this is true.
        /// </summary>
        public static bool isAllowedInCurrentFirmwareVersion = false;

        public static void addNewblock(ConfigIoRec newBlk)
        {
            StockCsvRecList.Add(newBlk);
        }

        public static List<ConfigIoRec> getBlockList()
        {
            return StockCsvRecList;
        }
        /// <summary>
        /// Takes the param or event value, depending on isParam, and returns its name only if it
        /// equals a member name of that enum. An undefined value's ToString is its number, so that
        /// case gives "" and isDefault is false.
        /// </summary>
        public static string CheckDefaults(ConfigIoDefaultParams cfgIoPar, ConfigIoDefaultEvents cfgIoEvt, bool isParam, out bool isDefault)
        {
            string rightKey = "";
            Object configObject = null;
            Array enumArray = null;
            bool isDef = false;

            if (isParam)
            {
                configObject = cfgIoPar;
                enumArray = Enum.GetValues(typeof(ConfigIoDefaultParams));
            }
            else
            {
                configObject = cfgIoEvt;
                enumArray = Enum.GetValues(typeof(ConfigIoDefaultEvents));
            }            
            var rightkey = configObject.ToString();
            foreach (Object iRight in enumArray)
            {
                if (rightkey == iRight.ToString())
                {
                    rightKey = rightkey;
                    isDef = true;
                }
            }
            isDefault = isDef;
            return rightKey;
        }
        /// <summary>
        /// Returns "" when no parameter or event name matches. A later matching parameter
        /// overwrites an earlier one.
        /// </summary>
        public static string GetCanonicalName(string dispName)
        {
            bool isDefault = false;
            var rightKey = "";
            Dictionary<ParameterId, string> paramList = new Dictionary<ParameterId, string>();
            // A fresh CardData supplies the parameter definitions; the dictionary Add throws if
            // two definitions share an Id.
            CardData cardData = new CardData();

            foreach (ParameterDefinition def in cardData.ParamDefs)
            {
                paramList.Add(def.Id, def.Name);
            }

            foreach (KeyValuePair<ParameterId, string> param in paramList)
            {
                if (param.Key >= ParameterId.CustomAnalog1Name && param.Key <= ParameterId.CustomBooleanEventTwo && isAllowedInCurrentFirmwareVersion)
                {
                    string value = ConnectedDevice.GetParameterValue(ParameterId.CustomAnalog1Name + (int)param.Key - 5306, 0).ToString();
                    if (value == dispName)
                    {
                        // A user-given custom name is swapped for the parameter's standard name so
                        // that the name check below matches it.
                        dispName = param.Value;
                    }
                }

                if (param.Value == dispName)
                {
                    // A parameter named in ConfigIoDefaultParams keeps that name; any other uses
                    // its ParameterId name.
                    rightKey = CheckDefaults((ConfigIoDefaultParams)param.Key, ConfigIoDefaultEvents.Apm603Cmd, true, out isDefault);
                    if (!isDefault)
                    {
                        isDefault = false;
                        rightKey = param.Key.ToString();
                    }
                    // Set whatever the branch above found, so a parameter match always skips the
                    // event search.
                    isDefault = true;

                }
            }
            if (!isDefault)
            {
                var v = ConnectedDevice.GetParameterValue(ParameterId.GeneratorsetModel, 0);
                int i = 0;
                foreach (KeyValuePair<Apm603EventId, string> evt in cardData.GetEventDefs((System.Version)v))
                {
                    if (evt.Key >= Apm603EventId.CustomEventOne && evt.Key <= Apm603EventId.CustomEventTwo && isAllowedInCurrentFirmwareVersion)
                    {
                        // i counts custom events in order, so after the increment a match becomes
                        // "Evt.Custom Event 1" or "Evt.Custom Event 2".
                        string value = ConnectedDevice.GetParameterValue(ParameterId.CustomBooleanEventOne + (int)i++, 0).ToString();
                        if (dispName.Replace("Evt.", "") == value)
                        {
                            dispName = "Evt.Custom Event " + i.ToString();

                        }
                    }
                    if (evt.Value == dispName.Replace("Evt.", ""))
                    {
                        // A default event gives its bare ConfigIoDefaultEvents name; any other
                        // gives "Evt." plus its Apm603EventId name, the two forms GetDisplayName
                        // accepts.
                        rightKey = CheckDefaults(ConfigIoDefaultParams.GeneratorDiagnostics, (ConfigIoDefaultEvents)evt.Key, false, out isDefault);
                        if (!isDefault)
                        {
                            isDefault = false;
                            rightKey = "Evt." + evt.Key.ToString() + "";
                        }
                    }
                }
            }
            return rightKey;

        }
        /// <summary>
        /// Only opWizList[0] chooses the Map, Above and Below handling. Where a list holds several
        /// items, the last output and last operation set Dst and Op.
        /// </summary>
        public static void createRows(List<WizardData> inputWizList, List<WizardData> opWizList, List<WizardData> outputWizList)
        {
            ConfigIoRec newRec = new ConfigIoRec();
            foreach (WizardData outputWizItem in outputWizList)
            {
                ///Dst
                if (opWizList[0].IoValue == "Map")
                {
                    foreach (KeyValuePair<ParameterId, CustomAnalogIOMap> item in ConfigIoModel.CustomAnalogIoMap)
                    {
                        if (item.Value.customName == outputWizItem.IoValue.ToString())
                        {
                            newRec.Dst = item.Value.customValue;
                            break;
                        }
                    }
                    // For Map only the custom analog lookup is used; with no match Dst stays
                    // unset.
                    continue;
                }
                if (isOutputGroupCustomEvent)
                {
                    if (opWizList[0].IoValue == "Assign" || opWizList[0].IoValue == "Above" || opWizList[0].IoValue == "Below")
                    {
                        isOutputGroupCustomEvent = false;
                        foreach (KeyValuePair<ParameterId, CustomEventMap> item in ConfigIoModel.CustomEventsMap)
                        {
                            // Removes the " Input" suffix that BoardUI adds to custom event names.
                            if (item.Value.customEventName == outputWizItem.IoValue.Replace(" Input", string.Empty))
                            {
                                newRec.Dst = item.Value.customEventIn;
                                break;
                            }
                        }
                        continue;
                    }
                }
                newRec.Dst = GetCanonicalName(outputWizItem.IoValue.ToString());

            }
            foreach (WizardData operWizItem in opWizList)
            {
                ///Op
                if (operWizItem.IoValue ==  "Above")
                {
                    newRec.Op = "Gt";
                }
                else if (operWizItem.IoValue == "Below")
                {
                    newRec.Op = "Lt";
                }
                else
                {
                    // Above and Below become the controller's Gt and Lt; other operation names are
                    // stored with their spaces removed.
                    newRec.Op = operWizItem.IoValue.ToString().Replace(" ", string.Empty); 
                }
            }

            List<string> args = new List<string>();
            foreach (WizardData inputWizItem in inputWizList)
            {
                ///Scalar Value
                if (opWizList[0].IoValue != "Map" && !string.IsNullOrEmpty(inputWizItem.ScalarValue))
                {
                    args.Add(inputWizItem.ScalarValue);
                }

                var inverse = false;

                if (inputWizItem.IoValue.ToString().Contains("!"))
                {
                    inverse = true;
                }

                string ioValueWithoutInverse = inputWizItem.IoValue.ToString().Replace("!", string.Empty);

                //Input Name
                string value = GetCanonicalName(ioValueWithoutInverse);

                if(opWizList[0].IoValue == "Above" || opWizList[0].IoValue == "Below")
                {
                    // Groups[1] captures the text between "Analog" and "Value". For example,
                    // "CustomAnalog3Value" gives "3", and the key becomes the third entry of the
                    // map in enumeration order.
                    Regex regex = new Regex(".*Analog(.*)Value.*");
                    if (regex.IsMatch(value))
                    {
                        string index = regex.Match(value).Groups[1].Value;
                        value = CustomAnalogIoMap.ElementAt(int.Parse(index) - 1).Value.customValue;
                    }
                }

                if (string.IsNullOrEmpty(value))
                {
                    // A name with no canonical key is stored as typed with its spaces removed, for
                    // example numbers.
                    value = ioValueWithoutInverse.Replace(" ", string.Empty);
                }

                if (inverse)
                {
                    value = "!" + value;
                    inverse = false;
                }

                args.Add(value);

                if(opWizList[0].IoValue == "Map" || opWizList[0].IoValue == "Above" || opWizList[0].IoValue == "Below")
                {
                    if (opWizList[0].IoValue == "Map")
                    {
                        // The Map scalar holds the breakpoints separated by spaces, and each
                        // becomes its own argument after the source.
                        var values = inputWizItem.ScalarValue.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (var val in values)
                        {
                            args.Add(val);
                        }
                    }
                    else
                    {
                        // The whole list is reversed after each input, so scalar "50" then key "X"
                        // is stored as ["X","50"], with the source first.
                        args.Reverse();
                    }
                    
                }
            }

            newRec.Args = args.ToArray();
            // Wizard rows are always written to the "Main" program with Create false.
            newRec.Create = false;
            newRec.Prog = "Main";
            StockCsvRecList.Add(newRec);
        }


        /// <summary>
        /// Writes each record's ToString to the console.
        /// </summary>
        public static void Display()
        {
            foreach (ConfigIoRec item in StockCsvRecList)
            {
                System.Console.WriteLine("" + item);
            }

        }


        /// <summary>
        /// Rebuilds the map keyed by each custom analog name parameter. i offsets the matching
        /// RangeMax, RangeMin and Unit parameters, and customValue is the key
        /// "CustomAnalog{i+1}Value".
        /// </summary>
        public static void GetCustomAnalogMap()
        {
            int i = 0;

            ConfigIoModel.CustomAnalogIoMap.Clear();
          
            for (var value = ParameterId.CustomAnalog1Name; value <= ParameterId.CustomAnalog8Name; value += 1)
            {
                CustomAnalogIOMap customAnalogIOMap = new CustomAnalogIOMap();

                customAnalogIOMap.customName = ConnectedDevice.GetParameterValue(value, 0).ToString();
                customAnalogIOMap.customValue = "CustomAnalog" + (i + 1) + "Value";
                customAnalogIOMap.customAnalogRangeMax =  Convert.ToSingle(ConnectedDevice.GetParameterValue(ParameterId.CustomAnalog1RangeMax + i, 0));
                customAnalogIOMap.customAnalogRangeMin = Convert.ToSingle(ConnectedDevice.GetParameterValue(ParameterId.CustomAnalog1RangeMin + i, 0));
                customAnalogIOMap.customUnitMeasurement = ConnectedDevice.GetParameterDisplayValue(ParameterId.CustomAnalog1Unit + i, 0);
                ConfigIoModel.CustomAnalogIoMap.Add(value, customAnalogIOMap);
                i += 1;
            }
        }
        /// <summary>
        /// Rebuilds the map keyed by each custom boolean event parameter, numbered from 1 for
        /// example "CustomEvent1In" and "CustomEvent1_Status".
        /// </summary>
        public static void GetCustomEventMap()
        {
            int i = 1;

            ConfigIoModel.CustomEventsMap.Clear();

            for (var value = ParameterId.CustomBooleanEventOne; value <= ParameterId.CustomBooleanEventTwo; value += 1)
            {
                CustomEventMap customEventMap = new CustomEventMap();

                customEventMap.customEventName = ConnectedDevice.GetParameterValue(value, 0).ToString();
                customEventMap.customEventIn = "CustomEvent" + i + "In";
                customEventMap.customEventStatus = "CustomEvent" + i + "_Status";
                ConfigIoModel.CustomEventsMap.Add(value, customEventMap);
                i += 1;
            }
        }
    }

    /// <summary>
    /// One custom analog channel: the user's name, its controller key, its range and its units
    /// text.
    /// </summary>
    public class CustomAnalogIOMap
    {
        public string customName { get; set; }
        public string customValue { get; set; }
        public float customAnalogRangeMax { get; set; }
        public float customAnalogRangeMin { get; set; }
        public string customUnitMeasurement { get; set; }
    }

    /// <summary>
    /// One custom event: the user's name and its controller input and status keys.
    /// </summary>
    public class CustomEventMap
    {
        public string customEventName { get; set; }
        public string customEventIn { get; set; }
        public string customEventStatus { get; set; }
    }
}
