/*
 * Holds the per-card state of the Config IO wizard. It loads three event-definition tables from
 * Apm603Identifiers when constructed and keeps parameter definitions, page navigation names with
 * paired getters and setters, and flags describing the card. GetEventDefs builds a new list from
 * the firmware-specific table plus the default events, leaving the stored tables unchanged. The
 * file also defines ControlsData and the SizeChangedEventArgs payload that CardUI reads from its
 * routed events.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI.Views.Config_IO.Model;

namespace Brivetia.SiteTech.UI.Views.Config_IO
{
    public class CardData
    {
        /// <summary>
        /// Every CardData instance loads its own copies of these tables through these calls when it
        /// is constructed.
        /// </summary>
        public readonly SortedList<Apm603EventId, string> DefaultEventDefs = Apm603Identifiers.GetApm603ConfigIODefaultEvents();
        public readonly SortedList<Apm603EventId, string> EventDefsV208 = Apm603Identifiers.GetApm603ConfigIODeviceEventsV208();
        public readonly SortedList<Apm603EventId, string> EventDefsV300 = Apm603Identifiers.GetApm603ConfigIODeviceEventsV300();
        public bool isTimeFunction;
        public bool isMapFunction;
        public int custMapPts;
        private static ResourceDictionary settingsPagesDict = new ResourceDictionary();

        public dynamic wizardData { get; set; }
        public List<ParameterDefinition> ParamDefsList { get; set; }
        private string currentPageName { get; set; }
        private string currentPageTitle { get; set; }
        private string prevPage { get; set; }

        public string OpsSelected { get; set; }
        public bool IsValidCard { get; set; }
        public CardType CardSourceType { get; set; }
        public List<ParameterDefinition> ParamDefs { get; set;  }

        public CardData()
        {
            // ParamDefsList starts empty, while ParamDefs is taken from
            // Product.AllNextGenConfigIOParameters.
            ParamDefsList = new List<ParameterDefinition>();

            ParamDefs = Product.AllNextGenConfigIOParameters;
        }

        public SortedList<Apm603EventId, string> GetEventDefs(Version ctrlFw)
        {
            SortedList<Apm603EventId, string> combinedEvents = null;

            //Target version for this feature
            if (ctrlFw <= new Version(2, 0, 8))
            {
                // Firmware 2.0.8 or older, for example 2.0.7, starts from the V208 table; a newer
                // version such as 3.0.0 takes the else branch with V300.
                combinedEvents = new SortedList<Apm603EventId, string>(EventDefsV208);

                foreach (var kVp in DefaultEventDefs)
                {
                    // SortedList.Add throws ArgumentException when a default event key already
                    // exists in the firmware table, so the two tables must not share keys.
                    combinedEvents.Add(kVp.Key, kVp.Value);
                }
            }
            else
            {
                combinedEvents = new SortedList<Apm603EventId, string>(EventDefsV300);

                foreach (var kVp in DefaultEventDefs)
                {
                    combinedEvents.Add(kVp.Key, kVp.Value);
                }
            }

            return combinedEvents;
        }

        public string GetPrevPage()
        {
            return prevPage;
        }

        public void SetPrevPage(string page)
        {
            prevPage = page;
        }

        public void SetCurrentPageName(string newPage)
        {
            currentPageName = newPage;
        }

        public string GetCurrentPageName()
        {
            return currentPageName;
        }

        public void SetCurrentPageTitle(string newPageTitle)
        {
            currentPageTitle = newPageTitle;
        }
    }

    public class ControlsData
    {
        public string title { get; set; }
        public string nextPage { get; set; }
    }

    /// <summary>
    /// A routed-event payload carrying one integer; CardUI treats a positive Value as the count
    /// that sets card heights.
    /// </summary>
    public class SizeChangedEventArgs : RoutedEventArgs
    {
        public SizeChangedEventArgs(RoutedEvent routedEvent, int value)
            : base(routedEvent)
        {
            Value = value;
        }

        public int Value { get; set; }
    }
}
