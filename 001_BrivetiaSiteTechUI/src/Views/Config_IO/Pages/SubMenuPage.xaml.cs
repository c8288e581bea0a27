/*
 * Builds the controls for one step of the I/O card setup wizard from the current page's definition
 * in CardData, or, on a Summary page, checks whether the card is valid and shows the chosen values
 * as text. The constructor walks the page's control definitions. Dynamic markers such as
 * %ParamGroupsList or %OpCardList are expanded by the Get… helpers. These filter parameter
 * definitions, event definitions, the custom analog map and the fixed option lists by current
 * page, previous page, selected operation and firmware. Each generated item carries the page the
 * wizard goes to next. Every created control is recorded in items and added to MyStack. Once as
 * many distinct controls as there are items have reported an update, the page raises
 * allComponentsHaveBeenValidated, which callers subscribe to through SettingConfirmed.
 */
using Brivetia.SiteTech.UI.Views.Config_IO.Controls;
using Brivetia.SiteTech.UI.Views.Config_IO.Model;
using Brivetia.SiteTech.UI.Views.Config_IO.Pages;
using Brivetia.SiteTech.Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Brivetia.SiteTech.Identifiers;
using System.Collections;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Pages
{
    /// <summary>
    /// Interaction logic for SubMenuPage.xaml
    /// </summary>
    public partial class SubMenuPage : UserControl
    {

        /// <summary>
        /// The distinct controls that have raised UserUpdatedControl, so one control updated
        /// twice counts once.
        /// </summary>
        private HashSet<object> dirtyControls = new HashSet<object>();

        /// <summary>
        /// Bubbling routed event that AllComponentsHaveBeenValidated raises from this page;
        /// SettingConfirmed is the CLR wrapper that adds and removes handlers for it.
        /// </summary>
        public static readonly RoutedEvent allComponentsHaveBeenValidatedEvent =
            EventManager.RegisterRoutedEvent("allComponentsHaveBeenValidated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SubMenuPage));

        /// <summary>
        /// One UIControl per control placed in MyStack. Its Count is the target UserUpdatedControl
        /// compares the distinct updated controls against, and it stays empty on Summary pages.
        /// </summary>
        public List<UIControl> items = new List<UIControl>();
        /// <summary>
        /// Distinct parameter groups plus "Device Events", filled by PopulateParamGroups before any
        /// dynamic list is built.
        /// </summary>
        private List<string> paramGroups = new List<string>();
        private List<string> paramList = new List<string>();
        /// <summary>
        /// The three option lists are per-instance and are trimmed in place by the Get…CardList
        /// methods, so removals persist for the life of this page object.
        /// </summary>
        private List<string> outputList = new List<string> { "Control Digital Output", "Custom Analog" };
        private List<string> opsList = new List<string> { "Assign", "And", "Or", "TOn", "TOff", "Tp", "Map", "Above", "Below" };
        private List<string> ipsList = new List<string> { "Choose Digital", "Choose Event" , "Choose Custom Analog"};
        /// <summary>
        /// Field initialisers run before the constructor body, so this firmware version is read
        /// from the connected device once per page. The cast throws if the stored value is not a
        /// System.Version.
        /// </summary>
        private System.Version controllerFwVer = (System.Version)ConfigIoModel.ConnectedDevice.GetParameterValue(ParameterId.Config_FirmwareRevision, 0);



        /// <summary>
        /// Builds the page from cardData.wizardData for the current page name. wizardList holds the
        /// answers gathered so far; its first entry seeds the group name used by
        /// %GroupedParamsList, and on a Summary page it is both validated and displayed.
        /// </summary>
        public SubMenuPage(List<WizardData> wizardList, CardData cardData)
        {
            InitializeComponent();
            // Catches UserUpdatedControl as it bubbles up from the template controls added below,
            // so UserUpdatedControl can count which ones the user has touched.
            AddHandler(BaseTemplate.UserUpdatedControlEvent, new RoutedEventHandler(UserUpdatedControl));
            List<ControlsData> paramGroupData = new List<ControlsData>();

            // Must run before the control loop, because GetGroupParams and the %GroupedParamsList
            // branch both read paramGroups.
            paramGroups = PopulateParamGroups(cardData.ParamDefs);

            // On a Summary page no input controls are built, so items stays empty. The card is
            // only validated and the answers are rendered as text into MyStack.
            if (cardData.wizardData[cardData.GetCurrentPageName()].pageType == "Summary")
            {
                InitializeComponent();
                // Operation cards are checked against opsList. Input cards are checked against
                // parameter and event names. Any other card type is checked against parameter
                // names, plus custom analog names when the previous page was
                // CustomAnalogOutputGroupPage.
                if (cardData.CardSourceType == CardType.OpCard)
                    IsOperation(wizardList, cardData);
                else if (cardData.CardSourceType == CardType.InputCard)
                    IsParameter(wizardList, cardData, true);
                else IsParameter(wizardList, cardData, false);
                DisplaySummaryPage(wizardList, MyStack, cardData);
                
            }
            else
            {
                // Stays "" when the first answer has no value. Indexing [0] throws when wizardList
                // is empty. Only the %GroupedParamsList branch uses this value, after the page
                // name may override it.
                string prevAnswer = "";
                if(wizardList[0].IoValue!=null)
                    prevAnswer = wizardList[0].IoValue.ToString();
                // Static definitions are added and the loop continues. Each dynamic marker builds
                // one generated control and then breaks, so definitions after the first dynamic
                // one on a page are never shown.
                foreach (var pageObjects in cardData.wizardData[cardData.GetCurrentPageName()].controls)
                {
                    if (pageObjects.contentType == "dynamic" && pageObjects.content == "%ParamGroupsList")
                    {
                        // Group filter: digital pages keep groups containing "Digital", and
                        // EventsPage keeps "Device Events", which PopulateParamGroups appends. Any
                        // other page passes "", and since every string contains "", every group is
                        // listed.
                        if (cardData.GetCurrentPageName() == "DigitalOutputGroupPage" || cardData.GetCurrentPageName() == "DigitalInputGroupPage")
                        {
                            paramGroupData = GetGroupParams("Digital", paramGroupData, cardData);
                        }
                        else if (cardData.GetCurrentPageName() == "EventsPage")
                        {
                            paramGroupData = GetGroupParams("Device Event", paramGroupData, cardData);
                        }
                        else
                        {
                            paramGroupData = GetGroupParams("", paramGroupData, cardData);
                        }

                        UIControl control = new UIControl
                        {
                            Content = paramGroupData,
                            Type = (string)pageObjects.type,
                            Title = (string)pageObjects.title,
                        };
                        items.Add(control);
                        this.MyStack.Children.Add(CreateControl(control));
                        break;
                    }
                    else if (pageObjects.contentType == "dynamic" && pageObjects.content == "%GroupedParamsList")
                    {
                        string dynamicNextPage = (string)cardData.wizardData[cardData.GetCurrentPageName()].dynamicNextPage;
                        foreach (var groups in paramGroups)
                        {
                            ControlsData data = new ControlsData();
                            data.title = groups;
                            data.nextPage = dynamicNextPage;
                            paramGroupData.Add(data);
                        }
                        // "DigitalOut" is tested before "Digital" because every DigitalOut page
                        // name also contains "Digital". For example, DigitalOutputGroupPage yields
                        // "Digital Output", which GetNextGroupPage then matches against parameter
                        // groups. An earlier "Custom Event" answer is kept on Event pages, so the
                        // custom branch is taken.
                        if (cardData.GetCurrentPageName().Contains("DigitalOut"))
                            prevAnswer = "Digital Output";
                        else if (cardData.GetCurrentPageName().Contains("Digital"))
                            prevAnswer = "Digital";
                        else if (cardData.GetCurrentPageName().Contains("Event") && prevAnswer != "Custom Event") prevAnswer = "Event";
                        // prevAnswer becomes the groupName that decides which branch of
                        // GetNextGroupPage builds the list.
                        ControlsData[] groupParamDataChoice = GetNextGroupPage(cardData, prevAnswer, cardData.ParamDefs, cardData.GetEventDefs(controllerFwVer), dynamicNextPage);
                        UIControl control2 = new UIControl
                        {
                            Content = groupParamDataChoice,
                            Type = (string)pageObjects.type,
                            Title = (string)pageObjects.title,
                            DynamicNextPage = (string)cardData.wizardData[cardData.GetCurrentPageName()].dynamicNextPage,
                        };
                        items.Add(control2);
                        this.MyStack.Children.Add(CreateControl(control2));
                        break;
                    }
                    else if (pageObjects.contentType == "dynamic" && pageObjects.content == "%OpCardList")
                    {
                        // For operation cards the page's dynamicNextPage becomes the next page of
                        // every listed operation.
                        string opGroup = (string)cardData.wizardData[cardData.GetCurrentPageName()].dynamicNextPage;
                        ControlsData[] opGroupData = GetOperationalCardList(cardData, opGroup);
                        UIControl opControl = new UIControl
                        {
                            Content = opGroupData,
                            Type = (string)pageObjects.type,
                            Title = (string)pageObjects.title,
                            DynamicNextPage = (string)cardData.wizardData[cardData.GetCurrentPageName()].dynamicNextPage,
                        };
                        items.Add(opControl);
                        this.MyStack.Children.Add(CreateControl(opControl));
                        break;
                    }
                    else if (pageObjects.contentType == "dynamic" && pageObjects.content == "%IpCardList")
                    {
                        string ipsGroup = (string)cardData.wizardData[cardData.GetCurrentPageName()].nextPage;
                        ControlsData[] ipsGroupData = GetInputSetupCardList(cardData, ipsGroup);
                        UIControl ipControl = new UIControl
                        {
                            Content = ipsGroupData,
                            Type = (string)pageObjects.type,
                            Title = (string)pageObjects.title,
                        };
                        items.Add(ipControl);
                        this.MyStack.Children.Add(CreateControl(ipControl));
                        break;
                    }
                    else if (pageObjects.contentType == "dynamic" && pageObjects.content == "%OutputCardList")
                    {
                        // Output options compute their next page from their own title, so the
                        // page's nextPage only reaches GetOutputSetupCardList as an argument.
                        string outputGroup = (string)cardData.wizardData[cardData.GetCurrentPageName()].nextPage;
                        ControlsData[] outputGroupData = GetOutputSetupCardList(cardData, outputGroup);
                        UIControl outputControl = new UIControl
                        {
                            Content = outputGroupData,
                            Type = (string)pageObjects.type,
                            Title = (string)pageObjects.title,
                        };
                        items.Add(outputControl);
                        this.MyStack.Children.Add(CreateControl(outputControl));
                        break;
                    }
                    else
                    {
                        // Non-dynamic definitions pass their content through unchanged to the
                        // template CreateControl picks by Type.
                        UIControl control = new UIControl
                        {
                            Content = pageObjects.content,
                            Type = (string)pageObjects.type,
                            Title = (string)pageObjects.title,
                        };
                        items.Add(control);
                        this.MyStack.Children.Add(CreateControl(control));
                    }
                }
            }
        }

        /// <summary>
        /// Each answer overwrites IsValidCard, so the card is valid only when the last entry in
        /// wizardList is one of the operation names still in opsList. An empty list leaves the flag
        /// unchanged.
        /// </summary>
        private void IsOperation(List<WizardData> wizardList, CardData cardData)
        {
            foreach (var wizard in wizardList)
            {
                if (opsList.Contains(wizard.IoValue))
                    cardData.IsValidCard = true;
                else cardData.IsValidCard = false;
            }
        }

        /// <summary>
        /// Sets cardData.IsValidCard per answer. Later answers overwrite earlier results, so the
        /// last answer decides. Parameter matching is by substring. Input cards then apply the
        /// event check, and other cards apply the custom analog check when coming from
        /// CustomAnalogOutputGroupPage.
        /// </summary>
        private void IsParameter(List<WizardData> wizardList, CardData cardData, bool isInputCard)
        {
            List<ParameterDefinition> paramDefs = cardData.ParamDefs;
            foreach (var wizard in wizardList)
            {
                var optionSelected = wizard.IoValue;
                // When the value contains "!" anywhere, the first character is dropped. For
                // example, "!X" becomes "X" before matching.
                if (wizard.IoValue.Contains("!"))
                {
                    optionSelected = wizard.IoValue.Substring(1);
                }
                // The search stops at the first parameter whose name contains the option, or at
                // the first parameter with Id in 5306 to 5337, and marks the card valid either
                // way. Parameters passed over before that set it false. An empty paramDefs leaves
                // the flag as it was.
                foreach (var parDef in paramDefs)
                {
                    if (parDef.Name.Contains(optionSelected))
                    {
                        cardData.IsValidCard = true;
                        break;
                    }
                    else if ((int)parDef.Id >= 5306 && (int)parDef.Id <= 5337)
                    {
                        cardData.IsValidCard = true;
                        break;
                    }
                    else cardData.IsValidCard = false;
                }
                if (isInputCard)
                {
                    // For an input card's event ("Evt." and its name, as the event page lists
                    // it), the event-name check replaces the parameter result for this entry.
                    if (optionSelected.StartsWith("Evt."))
                    {
                        // The option is valid when "Evt." plus an event name contains it. For
                        // example, "Evt.A" matches an event named "AB". Firmware-specific
                        // definitions come from GetEventDefs(controllerFwVer).
                        SortedList<Apm603EventId, string> evtDefs = cardData.GetEventDefs(controllerFwVer);
                        foreach (var evt in evtDefs)
                        {
                            if (("Evt." + evt.Value).Contains(optionSelected))
                            {
                                cardData.IsValidCard = true;
                                break;
                            }
                            else cardData.IsValidCard = false;
                        }
                    }
                }
                else if (cardData.GetPrevPage() == "CustomAnalogOutputGroupPage")
                {
                    // This check uses the full IoValue, not the "!"-stripped option. Any custom
                    // name containing it marks the card valid.
                    foreach (var map in ConfigIoModel.CustomAnalogIoMap)
                    {
                        if (map.Value.customName.Contains(wizard.IoValue))
                        {
                            cardData.IsValidCard = true;
                            break;
                        }
                        else cardData.IsValidCard = false;
                    }
                }
            }
        }

        /// <summary>
        /// Trims opsList for the context and lists what remains, each with nextPage as its target.
        /// On SetupFunctionPage after CustomAnalogOutputGroupPage, only Map is left. After
        /// CustomEventsOutputGroupPage, Assign, Above and Below are left, and the model flag
        /// isOutputGroupCustomEvent is set. Otherwise Assign, And, Or, TOn, TOff and Tp are left.
        /// Calling this twice on one page keeps the earlier removals.
        /// </summary>
        public ControlsData[] GetOperationalCardList(CardData cardData, string nextPage)
        {
            List<ControlsData> paramGroupData = new List<ControlsData>();
            if (cardData.GetCurrentPageName() == "SetupFunctionPage" && cardData.GetPrevPage() == "CustomAnalogOutputGroupPage")
            {
                opsList.Remove("Assign");
                opsList.Remove("And");
                opsList.Remove("Or");
                opsList.Remove("TOn");
                opsList.Remove("TOff");
                opsList.Remove("Tp");
                opsList.Remove("Above");
                opsList.Remove("Below");
            }
            else if(cardData.GetPrevPage()== "CustomEventsOutputGroupPage")
            {
                opsList.Remove("And");
                opsList.Remove("Or");
                opsList.Remove("TOn");
                opsList.Remove("TOff");
                opsList.Remove("Tp");
                opsList.Remove("Map");
                ConfigIoModel.isOutputGroupCustomEvent = true;
            }
            else 
            {
                opsList.Remove("Above");
                opsList.Remove("Below");
                opsList.Remove("Map");
            }
            foreach (var ops in opsList)
            {
                ControlsData data = new ControlsData();
                data.title = ops;
                data.nextPage = nextPage;
                paramGroupData.Add(data);
            }
            return paramGroupData.ToArray();
        }
        /// <summary>
        /// Only on SetupInputPage are the input sources narrowed by the chosen operation. Map keeps
        /// only Choose Custom Analog, Above and Below remove all three and return an empty array,
        /// and any other operation keeps Choose Digital and Choose Event. Each item's next page
        /// comes from GetNextPageForInputCard, not from nextPage.
        /// </summary>
        public ControlsData[] GetInputSetupCardList(CardData cardData, string nextPage)
        {
            List<ControlsData> paramGroupData = new List<ControlsData>();
            if (cardData.GetCurrentPageName() == "SetupInputPage")
            {
                if (cardData.OpsSelected == "Map")
                {
                    ipsList.Remove("Choose Digital");
                    ipsList.Remove("Choose Event");
                }
                else if (cardData.OpsSelected == "Above" || cardData.OpsSelected == "Below")
                {
                    ipsList.Remove("Choose Digital");
                    ipsList.Remove("Choose Event");
                    ipsList.Remove("Choose Custom Analog");
                }
                else
                    ipsList.Remove("Choose Custom Analog");
            }
            // The loop variable shadows the ipsList field, so inside the loop ipsList is one title
            // string.
            foreach (var ipsList in ipsList)
            {
                ControlsData data = new ControlsData();
                data.title = ipsList;
                data.nextPage = GetNextPageForInputCard(data.title);
                paramGroupData.Add(data);
            }
            return paramGroupData.ToArray();
        }
        /// <summary>
        /// Maps an input option title to its group page. Titles not listed here map to "".
        /// </summary>
        public string GetNextPageForInputCard(string title)
        {
            if (title == "Choose Digital")
                return "DigitalInputGroupPage";
            else if (title == "Choose Event")
                return "EventsPage";
            else if (title == "Choose Custom Analog")
                return "CustomAnalogInputGroupPage";
            else return "";
        }

        /// <summary>
        /// On SetupOutputPage, "Custom Analog" is dropped when the model says the connected
        /// firmware does not allow it. Each remaining title gets its page from
        /// GetNextPageForOutputCard.
        /// </summary>
        public ControlsData[] GetOutputSetupCardList(CardData cardData, string nextPage)
        {
            List<ControlsData> paramGroupData = new List<ControlsData>();
            if(cardData.GetCurrentPageName() == "SetupOutputPage")
            {
                if(!ConfigIoModel.isAllowedInCurrentFirmwareVersion)
                    outputList.Remove("Custom Analog");
            }
            foreach (var outputList in outputList)
            {
                
                ControlsData data = new ControlsData();
                data.title = outputList;
                data.nextPage = GetNextPageForOutputCard(data.title);
                paramGroupData.Add(data);
            }
            return paramGroupData.ToArray();
        }
        /// <summary>
        /// Maps an output option title to its group page. Titles not listed here map to "".
        /// </summary>
        public string GetNextPageForOutputCard(string title)
        {
            if (title == "Control Digital Output")
                return "DigitalOutputGroupPage";
            else if (title == "Custom Analog")
                return "CustomAnalogOutputGroupPage";
            else return "";
        }

        /// <summary>
        /// Builds the selectable items for a group, choosing the source by groupName and page:
        /// events, custom analog or custom event entries, a fixed set of parameter Id ranges, or
        /// parameters whose group contains groupName. Firmware is read again from the device here
        /// rather than taken from controllerFwVer. Every item's nextPage is the given nextPage.
        /// </summary>
        public ControlsData[] GetNextGroupPage(CardData cardData, string groupName, List<ParameterDefinition> paramDefs, SortedList<Apm603EventId, string> evtDefs, string nextPage)
        {
            List<ControlsData> paramGroupData = new List<ControlsData>();
            System.Version fwver = (System.Version)ConfigIoModel.ConnectedDevice.GetParameterValue(ParameterId.Config_FirmwareRevision, 0);
            int count = 0;
            if (groupName.Contains("Event"))
            {
                if (cardData.GetCurrentPageName() != "CustomEventInputGroupPage" && groupName != "Custom Event")
                {
                    // SortedList enumerates in key order. count advances only for keys 3368 to
                    // 3399 when the firmware flag allows them, so the nth such event reads name
                    // parameter CustomEventNames_Evt1 + (n-1), and the first reads
                    // CustomEventNames_Evt1 itself. A blank custom name falls back to "Evt." plus
                    // the default name. When the flag is off, those keys are skipped entirely.
                    foreach (var evt in evtDefs)
                    {
                        ControlsData data = new ControlsData();
                        if ((int)evt.Key >= 3368 && (int)evt.Key <= 3399 && ConfigIoModel.isAllowedInCurrentFirmwareVersion)
                        {
                            string custEvtName = ConfigIoModel.ConnectedDevice.GetParameterValue(ParameterId.CustomEventNames_Evt1 + count++, 0).ToString();
                            if (custEvtName != "")
                                data.title = "Evt." + custEvtName;
                            else data.title = "Evt." + evt.Value;
                        }
                        else if ((int)evt.Key >= 3368 && (int)evt.Key <= 3399) continue;
                        else data.title = "Evt." + evt.Value;
                        data.nextPage = nextPage;
                        paramGroupData.Add(data);
                    }
                }
                else
                {
                    // On CustomEventInputGroupPage, or for a "Custom Event" group, the list comes
                    // from GetCustomOutputsAndInputs, keyed by the current page.
                    paramGroupData = GetCustomOutputsAndInputs(cardData, paramDefs, nextPage);
                }
            }
            else if(groupName.Contains("Custom Analog") || groupName.Contains("Custom Event"))
            {
                paramGroupData = GetCustomOutputsAndInputs(cardData, paramDefs, nextPage);
            }
            else if(cardData.GetPrevPage() == "CustomEventsOutputGroupPage" && cardData.OpsSelected == "Assign" && cardData.CardSourceType == CardType.InputCard)
            {
                // Only reached when groupName contains neither "Event" nor "Custom Analog". It
                // lists parameters in the Id ranges below whose FwVer is not newer than the
                // device's.
                foreach(var param in paramDefs) 
                {
                    // && binds tighter than ||, so the "Digital IO" group test applies only to
                    // 4226 to 4229. The FwVer test applies to every range.
                    if ((param.Group == "Digital IO" && ((int)param.Id >= 4226 && (int)param.Id <= 4229) || ((int)param.Id >= 4825 && (int)param.Id <= 4832) || ((int)param.Id >= 4837 && (int)param.Id <= 4844) || ((int)param.Id >= 5117 && (int)param.Id <= 5124)
                        || ((int)param.Id >= 5129 && (int)param.Id <= 5136) || ((int)param.Id >= 5141 && (int)param.Id <= 5148)) && param.FwVer<=fwver)
                    {
                        ControlsData data = new ControlsData();
                        data.title = param.Name;
                        data.nextPage = nextPage;
                        paramGroupData.Add(data);
                    }
                }
            }
            else
            {
                // Parameters qualify when their Group contains groupName and the device firmware
                // supports them. An empty groupName therefore lists every supported parameter. On
                // output cards, Digital IO Ids 5531 to 5533 are added even when their group does
                // not match.
                foreach (var evt in paramDefs)
                {
                    if (evt.Group.Contains(groupName) && evt.FwVer <= fwver)
                    {
                        ControlsData data = new ControlsData();
                        // Parameter Id 1 is left out once the device firmware is 4.0.0 or later.
                        // The fwver >= evt.FwVer test is already guaranteed by the enclosing
                        // condition.
                        if (evt.Id == (ParameterId)1 && fwver >= evt.FwVer && fwver >= new System.Version(4,0,0))
                            continue;
                        else
                        {
                            data.title = evt.Name;
                            data.nextPage = nextPage;
                            paramGroupData.Add(data);
                        }
                    }
                    else if ((int)evt.Id >= 5531 && (int)evt.Id <= 5533 && cardData.CardSourceType == CardType.OutputCard && evt.Group == "Digital IO" && evt.FwVer<= fwver)
                    {
                        ControlsData data = new ControlsData();
                        data.title = evt.Name;
                        data.nextPage = nextPage;
                        paramGroupData.Add(data);
                    }
                }
            }
            return paramGroupData.ToArray();
        }

        /// <summary>
        /// Chooses the custom list by current page name. CustomAnalogOutputGroupPage lists every
        /// custom analog map entry with a non-empty name. CustomAnalogInputGroupPage lists Analog
        /// IO parameters of type Single that controllerFwVer supports. Pages without a case here
        /// yield an empty list.
        /// </summary>
        public List<ControlsData> GetCustomOutputsAndInputs(CardData cardData, List<ParameterDefinition> paramDefs, string nextPage)
        {
            List<ControlsData> paramGroupData = new List<ControlsData>();
            switch (cardData.GetCurrentPageName())
            {
                case "CustomAnalogOutputGroupPage":
                    foreach (KeyValuePair<ParameterId, CustomAnalogIOMap> customAnalogMap in ConfigIoModel.CustomAnalogIoMap)
                    {
                        if(customAnalogMap.Value.customName != "")
                        {
                            ControlsData data = new ControlsData();
                            data.title = customAnalogMap.Value.customName;
                            data.nextPage = nextPage;
                            paramGroupData.Add(data);
                        }
                    }
                    break;

                case "CustomAnalogInputGroupPage":
                    foreach (var param in paramDefs)
                    {
                        if (param.Group == "Analog IO" && param.TypeCode == TypeCode.Single && param.FwVer <= controllerFwVer)
                        {
                            ControlsData data = new ControlsData();
                            data.title = param.Name;
                            data.nextPage = nextPage;
                            paramGroupData.Add(data);
                        }
                    }
                    break;

                default:
                    break;
            }
            return paramGroupData;
        }

        /// <summary>
        /// Appends to the caller's list and returns that same list. It adds each group whose name
        /// contains groupName, with the current page's dynamicNextPage as the target. Passing ""
        /// matches every group.
        /// </summary>
        public List<ControlsData> GetGroupParams(string groupName, List<ControlsData> paramGroupData, CardData cDataObj)
        {
            foreach (var group in paramGroups)
            {
                ControlsData data = new ControlsData();
                if (group.Contains(groupName))
                {
                    data.title = group;
                    data.nextPage = (string)cDataObj.wizardData[cDataObj.GetCurrentPageName()].dynamicNextPage;
                    paramGroupData.Add(data);
                }
            }
            return paramGroupData;
        }

        /// <summary>
        /// GroupBy keeps groups in order of first appearance, so groups [A, B, A, C] give [A, B, C,
        /// Device Events]. The appended "Device Events" is what GetGroupParams("Device Event")
        /// finds on EventsPage.
        /// </summary>
        public List<string> PopulateParamGroups(List<ParameterDefinition> paramDefs)
        {
            var uniqueGroups = paramDefs.GroupBy(p => p.Group).Select(y => y.First());
            List<string> paramGroups = new List<string>();
            foreach (var param in uniqueGroups)
            {
                paramGroups.Add(param.Group);
            }
            paramGroups.Add("Device Events");
            return paramGroups;
        }

        /// <summary>
        /// Adds a bold line with each answer's IoValue. It stops at the first answer that has
        /// Comments or a ScalarValue, after adding one detail line for it, so later answers are not
        /// shown. When an answer has both, Comments wins.
        /// </summary>
        public static void DisplaySummaryPage(List<WizardData> wizardList, StackPanel myStack, CardData cardData)
        {
            Color textForeground = (Color)ColorConverter.ConvertFromString("#FF434343");

            foreach (var data in wizardList)
            {
                TextBlock MyText = new TextBlock();
                MyText.Foreground = new SolidColorBrush(textForeground);
                MyText.FontFamily = new FontFamily("Segoe UI");
                MyText.HorizontalAlignment = HorizontalAlignment.Center;
                MyText.Margin = new Thickness(0.0, 0.0, 0.0, 0.0);
                MyText.FontSize = 14;
                MyText.Text = data.IoValue;
                MyText.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
                myStack.Children.Add(MyText);

                if (!String.IsNullOrEmpty(data.Comments))
                {
                    TextBlock myComments = new TextBlock();
                    myComments.Foreground = new SolidColorBrush(textForeground);
                    myComments.FontFamily = new FontFamily("Segoe UI");
                    myComments.HorizontalAlignment = HorizontalAlignment.Center;
                    myComments.Margin = new Thickness(0.0, 0.0, 0.0, 0.0);
                    myComments.FontSize = 14;
                    myComments.SetValue(TextBlock.FontWeightProperty, FontWeights.Regular);
                    myComments.Text = data.Comments;
                    myStack.Children.Add(myComments);
                    break;
                }
                else if (!String.IsNullOrEmpty(data.ScalarValue))
                {
                    TextBlock myScalarValues = new TextBlock();
                    myScalarValues.Foreground = new SolidColorBrush(textForeground);
                    myScalarValues.FontFamily = new FontFamily("Segoe UI");
                    myScalarValues.HorizontalAlignment = HorizontalAlignment.Center;
                    myScalarValues.Margin = new Thickness(0.0, 0.0, 0.0, 0.0);
                    myScalarValues.FontSize = 14;
                    myScalarValues.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
                    // Map cards blank the IoValue line and show the map points followed by IoValue
                    // and the scalar in one left-aligned, wrapping block.
                    if (cardData.isMapFunction)
                    {
                        MyText.Text = "";
                        myScalarValues.HorizontalAlignment = HorizontalAlignment.Left;
                        myScalarValues.TextWrapping = TextWrapping.Wrap;
                        myScalarValues.Text = "Points: " + cardData.custMapPts + "\n" + data.IoValue + " " + data.ScalarValue;
                    }
                    else if (cardData.OpsSelected == "Above" || cardData.OpsSelected == "Below")
                    {
                        // For Above and Below, only Custom Analog values get text. Any other value
                        // still adds the scalar block, but with empty text.
                        if (data.IoValue.Contains("Custom Analog"))
                        {
                            MyText.Text = "";
                            // Captures the text between "Analog " and " Value". For "Custom Analog
                            // 2 Value", the capture is "2", and ElementAt(1) picks the map's
                            // second entry in enumeration order for its name and unit. int.Parse
                            // throws when the capture is not a number.
                            var r = new Regex(".*Analog (.*) Value.*");
                            if (r.IsMatch(data.IoValue))
                            {
                                var matchGroups = r.Match(data.IoValue).Groups[1].Value;
                                int groupInt = int.Parse(matchGroups);
                                myScalarValues.Text = (ConfigIoModel.CustomAnalogIoMap).ElementAt(groupInt - 1).Value.customName + " " + data.ScalarValue + " " + (ConfigIoModel.CustomAnalogIoMap).ElementAt(groupInt - 1).Value.customUnitMeasurement;
                            }
                        }
                    }
                    else
                    {
                        // Any other operation shows the scalar as a delay, so "500" shows "Time
                        // Delay = 500ms".
                        myScalarValues.Text = "Time Delay = " + data.ScalarValue +"ms";
                    }
                    myStack.Children.Add(myScalarValues);
                    break;
                }
            }
        }
        private void AllComponentsHaveBeenValidated()
        {
            RaiseEvent(new RoutedEventArgs(allComponentsHaveBeenValidatedEvent));
        }
        public event RoutedEventHandler SettingConfirmed
        {
            add { AddHandler(allComponentsHaveBeenValidatedEvent, value); }
            remove { RemoveHandler(allComponentsHaveBeenValidatedEvent, value); }
        }

        /// <summary>
        /// e.Source is the control that raised the event, and the HashSet counts each control once.
        /// On a Summary page items is empty, so any update raises the event.
        /// </summary>
        private void UserUpdatedControl(object sender, RoutedEventArgs e)
        {
            dirtyControls.Add(e.Source);
            // Fires once every control has been updated at least once, and again on each later
            // update.
            if (dirtyControls.Count >= items.Count)
                AllComponentsHaveBeenValidated();
        }

        /// <summary>
        /// Picks the template class from the Type string. Any unrecognised or null Type falls back
        /// to TextInputTemplate. Every template receives the same Content and Title.
        /// </summary>
        public static Control CreateControl(UIControl control)
        {
            if (control.Type == "radioButtons")
                return new RadioButtonTemplate(control.Content, control.Title);
            else if (control.Type == "list")
                return new ListViewTemplate(control.Content, control.Title);
            else if (control.Type == "comboBox")
                return new ComboBoxTemplate(control.Content, control.Title);
            else if (control.Type == "actionToggleList")
                return new ActionsToggleListTemplate(control.Content, control.Title);
            else if (control.Type == "rawInputBox")
                return new RawInputTemplate(control.Content, control.Title);
            else if (control.Type == "customInputBox")
                return new CustomTextInputTemplate(control.Content, control.Title);
            else return new TextInputTemplate(control.Content, control.Title);
        }
    }
}
