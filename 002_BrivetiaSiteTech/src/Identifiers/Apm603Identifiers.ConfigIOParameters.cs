/*
 * Builds, on every call, the full list of I/O points the configuration tool can offer for one
 * controller model, and returns it as a new ParameterDefinition array. The single method works in
 * two stages. First it fills SortedList<long, string> tables that pair raw values with display
 * labels, and wraps each table in a ParameterEnum together with the matching enum type. Then it
 * builds the array, where each entry binds a ParameterId to a label, a category, a TypeCode, an
 * optional label table, units and a minimum Version. Entries that use the same labels share one
 * ParameterEnum instance, and no static state outlives the call, so callers need no setup and no
 * call order.
 */
using System;
using Brivetia.SiteTech.Network;
using System.Collections.Generic;

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Identifiers and classes meant for use with the APM603 GEN MGMT
    /// </summary>
    public partial class Apm603Identifiers
    {
        /// <summary>
        /// Every call starts from nothing: the label tables, the ParameterEnum wrappers and the
        /// result array are all new objects. Two calls therefore never return the same array, and a
        /// caller may reorder, filter or overwrite its copy without affecting another caller.
        /// Nothing is cached, so each call rebuilds a few hundred objects; a caller that needs the
        /// list often can keep the first result. There are no parameters and no branches, so the
        /// method can fail only through a constructor exception or a repeated key in a
        /// SortedList.Add.
        /// </summary>
        public static ParameterDefinition[] GetConfigIOSupportedParametersList()
        {
            // SortedList<long, string> keeps its keys in ascending order whatever order they are
            // added in. Its Add throws ArgumentException when the key is already present. Nothing
            // in this method catches that exception, so one repeated key in any table makes every
            // call fail before the array exists. Keys are long, so negative values are allowed and
            // sort before zero. Each value is the label that goes with that raw number.
            SortedList<long, string> ProductIdEnum = new SortedList<long, string>();
            // Key 0 carries the "None" label, so a raw value of zero, which is also the default of
            // a long, maps to a named entry instead of having no label.
            ProductIdEnum.Add(0, "None");
            // The keys from 17 through 27 run without a gap. The values 1 to 16 and 28 to 30 are
            // never added, so a raw value in those ranges has no label in this table.
            ProductIdEnum.Add(17, "RSA 1000");
            // Key 18 follows 17 directly. Each key in this run is larger than every key already
            // stored, so SortedList appends it at the end and shifts no earlier entry; only the
            // negative key added further down forces every stored entry to move up one place.
            ProductIdEnum.Add(18, "DEC 3 Plus");
            // Key 19 holds the first label that starts with "MPAC". Others of that family sit on
            // 22, 23, 25, 26 and 27, and the "MPAC Dm" labels on 65 to 67. Only the key tells them
            // apart, so a lookup from a label back to its key has to match the whole string, not a
            // prefix.
            ProductIdEnum.Add(19, "MPAC 1000");
            // Once every Add in this method has run, key 20 sits at index 5 of the table. The keys
            // -2 and 0 take indices 0 and 1 and 17 takes index 2, so within this run the index is
            // always the key minus 15.
            ProductIdEnum.Add(20, "DEC 550");
            // Digits inside a label are text, not the key. "ADC 2100" is stored on key 21, so a
            // raw value can never be recovered by parsing a number out of a label; only the key
            // lookup gives it.
            ProductIdEnum.Add(21, "ADC 2100");
            // Key 22 holds "MPAC 500" while key 19 holds "MPAC 1000", so the numbers inside the
            // labels do not follow the key order. Sorting by key and sorting by label text give
            // two different lists.
            ProductIdEnum.Add(22, "MPAC 500");
            // A label may repeat words used by another key, as "MPAC 1500" does here. Add rejects
            // only a key that is already present, never a repeated or similar label, so duplicated
            // text goes through without error.
            ProductIdEnum.Add(23, "MPAC 1500");
            // A label can hold several words with spaces between them. The table stores each
            // string exactly as written, and nothing in this method trims or reformats it.
            ProductIdEnum.Add(24, "K Bus Modbus Converter");
            // After this Add the first run holds nine keys, 17 through 25. The table as a whole
            // then has ten entries, counting the zero entry, and two more Adds complete the run at
            // 27.
            ProductIdEnum.Add(25, "MPAC 550");
            ProductIdEnum.Add(26, "MPAC 750");
            // Key 27 ends the first run. Reading a key that was never added, such as 28, through
            // the SortedList indexer throws KeyNotFoundException, while TryGetValue returns false,
            // so any code that reads this table has to be ready for the gaps between runs.
            ProductIdEnum.Add(27, "MPAC 1200");
            // A second consecutive run of keys starts here and continues up to 50, each key one
            // more than the one before.
            ProductIdEnum.Add(31, "APU Cab Device");
            // In the finished table the run from 31 to 50 fills indices 13 to 32, so within it the
            // index is the key minus 18. Key 32, for example, lands at index 14.
            ProductIdEnum.Add(32, "APU Engine Controller");
            // Key 33 continues the second run with no gap. Every whole number from 31 up to 50
            // receives a label, so a raw value anywhere in that span always finds an entry.
            ProductIdEnum.Add(33, "ADC RES");
            ProductIdEnum.Add(34, "On Cue Network Bridge");
            // After this Add the run from 31 holds five keys, 31 through 35. The table as a whole
            // holds seventeen at this point: the zero entry, the eleven keys of the first run and
            // these five.
            ProductIdEnum.Add(35, "ADC For India");
            ProductIdEnum.Add(36, "RSA 2");
            // Labels that start with "DEC" are spread over keys 18, 20, 37, 39, 41, 49 and 68.
            // Walking the table in key order therefore mixes them with other labels instead of
            // keeping them together.
            ProductIdEnum.Add(37, "DEC 3000");
            // Key 38 holds "RDC". "RDC 2" on 47 and "RDC 2 4" on 70 begin with the same text, so a
            // prefix match on "RDC" would hit three keys, while a whole-string match hits one.
            ProductIdEnum.Add(38, "RDC");
            ProductIdEnum.Add(39, "DEC 5000");
            // The label "Battery Charger" on key 40 belongs only to this table. The
            // battery-charger tables built further down are separate SortedList objects with their
            // own keys, starting again from 0.
            ProductIdEnum.Add(40, "Battery Charger");
            ProductIdEnum.Add(41, "DEC 6000");
            // "ADC 2" on 42 and "ADC 2 D" on 44 differ only by a suffix. ADC labels also sit on
            // 21, 33 and 35, so five keys in all carry that prefix.
            ProductIdEnum.Add(42, "ADC 2");
            // Keys 43 and 24 both have "Modbus" in their labels. They stay two separate entries,
            // because a SortedList keys its entries by the number and never looks at the label
            // text.
            ProductIdEnum.Add(43, "Modbus Relay Board");
            ProductIdEnum.Add(44, "ADC 2 D");
            // The two-letter label "DC" on 45 is a prefix of "DC 2" on 48. Comparing whole strings
            // keeps them apart, while a StartsWith test on "DC" would match both.
            ProductIdEnum.Add(45, "DC");
            ProductIdEnum.Add(46, "VSG");
            ProductIdEnum.Add(47, "RDC 2");
            // "DC 2" on 48 and "Dc 2 4" on 71 differ in letter case as well as length. A
            // comparison that ignores case still tells them apart, but only by the trailing " 4".
            ProductIdEnum.Add(48, "DC 2");
            ProductIdEnum.Add(49, "DEC 3500");
            // Key 50 closes the second run at index 32 of the finished table. The next key added,
            // 64, follows directly at index 33, because nothing from 51 to 63 is ever stored.
            ProductIdEnum.Add(50, "RSA 3");
            // After 50 the keys jump to 64, so 51 through 63 have no label. The run from 64
            // continues up to 72.
            ProductIdEnum.Add(64, "Telys 2");
            // The run from 64 fills indices 33 to 41 of the finished table, so here the index is
            // the key minus 31. Key 65, for example, lands at index 34.
            ProductIdEnum.Add(65, "MPAC Dm 750");
            ProductIdEnum.Add(66, "MPAC Dm 1200");
            ProductIdEnum.Add(67, "MPAC Dm 1500");
            ProductIdEnum.Add(68, "DEC 8000");
            // Keys 69 and 74 both carry labels starting with "Apm". They are five keys apart, with
            // 70 to 72 and the missing 73 between them.
            ProductIdEnum.Add(69, "Apm 802");
            ProductIdEnum.Add(70, "RDC 2 4");
            ProductIdEnum.Add(71, "Dc 2 4");
            // Just before -2 is added below, the table holds 41 entries and key 72 sits at index
            // 40. The negative key then enters at index 0 and moves every entry, 72 included, up
            // by one, which leaves 72 at index 41.
            ProductIdEnum.Add(72, "VSG 1 4");
            // This is the only negative key, and it is added in the middle of the list, yet
            // SortedList still places it first. After all the Adds, Keys[0] is -2, Keys[1] is 0
            // and Keys[2] is 17. Code that walks this table by index must not assume that index 0
            // holds the zero entry.
            ProductIdEnum.Add(-2, "KPC 1000");
            // 74 comes right after the negative key, and 73 is never added, so the run that
            // started at 64 stops at 72 and picks up again at 74.
            ProductIdEnum.Add(74, "Apm 603");
            // 1000 is the largest key, so it is the last entry in key order. A long holds it with
            // room to spare. Its position after 74 in the source matches its sorted position.
            ProductIdEnum.Add(1000, "Brivetia Power Device Protocol Device");

            // The first argument is the same text as the type passed to typeof, and every
            // ParameterEnum in this method keeps that match. Renaming one of the enum types does
            // not change the string, so both have to be edited together. The table is complete
            // before it is passed in, and nothing in this method adds to it afterwards.
            ParameterEnum productIdEnum = new ParameterEnum(
                "ProductId",
                typeof(ProductId),
                false,
                ProductIdEnum);

            // A two-state table with 0 as "Inactive" and 1 as "Active". Through the ParameterEnum
            // built below, it labels the four state flags for cooldown, warmup, normal run and
            // fault, and all thirty-two custom event inputs. A raw 2 or a negative value has no
            // label here.
            SortedList<long, string> ActiveInactiveBooleanEnum = new SortedList<long, string>();
            // The keys match the ActiveInactiveBoolean enum in this namespace, where Inactive is 0
            // and Active is 1, so casting either member to long finds its own label here. Key 0
            // also takes index 0.
            ActiveInactiveBooleanEnum.Add(0, "Inactive");
            // The Off/On and Yes/No tables further down also use keys 0 and 1. Only the label
            // words differ, and which words an entry shows depends only on which ParameterEnum the
            // array gives it.
            ActiveInactiveBooleanEnum.Add(1, "Active");

            // One ParameterEnum instance is made here, and the same reference goes into every
            // array entry that uses active/inactive labels. All of those entries in one call's
            // result share it, while a second call creates a separate instance.
            ParameterEnum activeInactiveBooleanEnum = new ParameterEnum(
                "ActiveInactiveBoolean",
                typeof(ActiveInactiveBoolean),
                false,
                ActiveInactiveBooleanEnum);

            // The keys are small indexes, not bit rates. A raw 3 maps to "Bps 38400" and a raw 5
            // to "Bps 115200". Key 0 is "None", and any raw value above 5 has no label in this
            // table.
            SortedList<long, string> BaudRateEnum = new SortedList<long, string>();
            // Key 0 is kept for "None", so the rates begin at key 1. A raw value n from 1 to 5
            // picks the n-th rate label, counting from the slowest.
            BaudRateEnum.Add(0, "None");
            // The rates double from key 1 to key 3: 9600, 19200, 38400. Keys 4 and 5 break that
            // pattern, since 57600 is one and a half times 38400, so no single formula turns a key
            // into its rate.
            BaudRateEnum.Add(1, "Bps 9600");
            BaudRateEnum.Add(2, "Bps 19200");
            // Key order and rate order agree, so walking Keys in ascending order lists the rates
            // from slowest to fastest, with "None" first.
            BaudRateEnum.Add(3, "Bps 38400");
            // After this Add the table holds five entries, 0 through 4. The last Add below brings
            // it to six.
            BaudRateEnum.Add(4, "Bps 57600");
            // 5 is the highest key, so the table holds six labels, counting "None". A new rate
            // would need key 6, because reusing an existing key makes Add throw.
            BaudRateEnum.Add(5, "Bps 115200");

            // The baud-rate labels are wrapped under the name "BaudRate", which matches
            // typeof(BaudRate) in the same call.
            ParameterEnum baudRateEnum = new ParameterEnum(
                "BaudRate",
                typeof(BaudRate),
                false,
                BaudRateEnum);

            // The keys count from zero while the labels count from one. A raw 0 maps to "Battery
            // Charger Device 1" and a raw 3 to the fourth device label. A raw 4 has no entry.
            SortedList<long, string> BatteryChargerDeviceIdEnum = new SortedList<long, string>();
            // Key 0 gets device label number 1, so the number shown is always the key plus one.
            // For example, key 2 shows "Battery Charger Device 3".
            BatteryChargerDeviceIdEnum.Add(0, "Battery Charger Device 1");
            BatteryChargerDeviceIdEnum.Add(1, "Battery Charger Device 2");
            BatteryChargerDeviceIdEnum.Add(2, "Battery Charger Device 3");
            // Key 3 is the last entry, so Count is four. A fifth device would need key 4 and the
            // label number 5 to keep the key-plus-one rule.
            BatteryChargerDeviceIdEnum.Add(3, "Battery Charger Device 4");

            // The name string and the type again match, here "BatteryChargerDeviceId".
            ParameterEnum batteryChargerDeviceIdEnum = new ParameterEnum(
                "BatteryChargerDeviceId",
                typeof(BatteryChargerDeviceId),
                false,
                BatteryChargerDeviceIdEnum);

            // Four line states on keys 0 to 3, with the highest key used for the "not available"
            // label rather than a real line condition.
            SortedList<long, string> BatteryChargerLineStateEnum = new SortedList<long, string>();
            // Key 0 is the disconnected label, so a zero reading maps to "disconnected" rather
            // than "not available", which sits on 3.
            BatteryChargerLineStateEnum.Add(0, "Charger Line Power Disconnected");
            // Keys 0 and 1 hold the two plain line conditions, disconnected and connected. The
            // error and not-available labels come after them, on 2 and 3.
            BatteryChargerLineStateEnum.Add(1, "Charger Line Power Connected");
            // Error takes key 2, so it sits between connected on 1 and not available on 3. A raw
            // value above 3 has no key in this table.
            BatteryChargerLineStateEnum.Add(2, "Charger Line Power Error");
            BatteryChargerLineStateEnum.Add(3, "Charger Line Power Not Available");

            // Wraps the four line-state labels under the name and type BatteryChargerLineState.
            // Like every ParameterEnum built in this method, it passes false as the third
            // argument.
            ParameterEnum batteryChargerLineStateEnum = new ParameterEnum(
                "BatteryChargerLineState",
                typeof(BatteryChargerLineState),
                false,
                BatteryChargerLineStateEnum);

            // Keys 0 to 7 give every charging-curve label with no gap. The last key again stands
            // for "not available".
            SortedList<long, string> BatteryChargerCurveEnum = new SortedList<long, string>();
            // 0 is the idle curve, and keys 1 through 6 are the active curve stages, from bulk up
            // to battery recovery.
            BatteryChargerCurveEnum.Add(0, "Charger Curve Idle");
            // Keys 1 to 3 are bulk, absorption and float. Keys 4 to 6 hold equalize, refresh cycle
            // and battery recovery.
            BatteryChargerCurveEnum.Add(1, "Charger Curve Bulk");
            BatteryChargerCurveEnum.Add(2, "Charger Curve Absorption");
            BatteryChargerCurveEnum.Add(3, "Charger Curve Float");
            // Equalize on 4 is the first key after float on 3. Adding a new stage in the middle
            // would mean renumbering every later key by hand.
            BatteryChargerCurveEnum.Add(4, "Charger Curve Equalize");
            BatteryChargerCurveEnum.Add(5, "Charger Curve Refresh Cycle");
            BatteryChargerCurveEnum.Add(6, "Charger Curve Battery Recovery");
            // With eight keys, 0 to 7, the table has a label for every value a three-bit field can
            // hold. A raw 8 has no key.
            BatteryChargerCurveEnum.Add(7, "Charger Curve Not Available");

            // The charging-curve table goes in under the matching name and type,
            // BatteryChargerCurve, once all eight keys are present.
            ParameterEnum batteryChargerCurveEnum = new ParameterEnum(
                "BatteryChargerCurve",
                typeof(BatteryChargerCurve),
                false,
                BatteryChargerCurveEnum);

            // Every value from 0 through 15 has a label: sixteen keys with no gap. Any raw value
            // in that range therefore resolves to something.
            SortedList<long, string> BatteryChargerStateEnum = new SortedList<long, string>();
            // The three working states sit on the lowest keys: 0 idling, 1 charging, 2 standby.
            BatteryChargerStateEnum.Add(0, "Charger Idling");
            // Charging on 1 sits between idling on 0 and standby on 2. Each of these three keys
            // maps to its own label, no matter which of the reserved keys below are ever read.
            BatteryChargerStateEnum.Add(1, "Charger Charging");
            BatteryChargerStateEnum.Add(2, "Charger Standby");
            // Keys 3 through 12 are placeholders whose labels repeat their own key number, so a
            // raw 7 maps to "Charger Reserved 7". They keep the range gap-free up to the failure
            // and not-available labels at 13 to 15.
            BatteryChargerStateEnum.Add(3, "Charger Reserved 3");
            // Each reserved label is written out by hand, not produced by a loop. If one key is
            // renumbered without changing its text, the label no longer matches its key.
            BatteryChargerStateEnum.Add(4, "Charger Reserved 4");
            BatteryChargerStateEnum.Add(5, "Charger Reserved 5");
            BatteryChargerStateEnum.Add(6, "Charger Reserved 6");
            BatteryChargerStateEnum.Add(7, "Charger Reserved 7");
            // Key 8 falls in the middle of the reserved run, which covers ten keys in all, 3
            // through 12.
            BatteryChargerStateEnum.Add(8, "Charger Reserved 8");
            BatteryChargerStateEnum.Add(9, "Charger Reserved 9");
            BatteryChargerStateEnum.Add(10, "Charger Reserved 10");
            BatteryChargerStateEnum.Add(11, "Charger Reserved 11");
            // Key 12 closes the reserved run. Key 13 follows with no gap, so from here to 15 the
            // failure and not-available labels continue the sequence.
            BatteryChargerStateEnum.Add(12, "Charger Reserved 12");
            // 13 is the battery-failure label and 14 the charger-failure label, so the two
            // failures stay distinct. 15 closes the range as "not available".
            BatteryChargerStateEnum.Add(13, "Battery Failure");
            // Charger Failure on 14 is one key above Battery Failure on 13. A test that looks for
            // a failure has to check both keys if both are meant.
            BatteryChargerStateEnum.Add(14, "Charger Failure");
            // With 15 as the highest key, the sixteen entries cover every value a four-bit field
            // can hold. A raw 16 has no key.
            BatteryChargerStateEnum.Add(15, "Charger Not Available");

            // Wraps all sixteen charger-state labels, reserved ones included, so keys 3 to 12 have
            // text just as the working and failure keys do.
            ParameterEnum batteryChargerStateEnum = new ParameterEnum(
                "BatteryChargerState",
                typeof(BatteryChargerState),
                false,
                BatteryChargerStateEnum);

            // Only two keys, 0 for a 12 VDC system and 1 for 24 VDC. Any other raw value has no
            // label in this table.
            SortedList<long, string> BatteryChargerSystemVoltageEnum = new SortedList<long, string>();
            // The key is an index, not the voltage. A raw 12 or 24 finds no label, because only 0
            // and 1 are stored.
            BatteryChargerSystemVoltageEnum.Add(0, "System 12 VDC");
            BatteryChargerSystemVoltageEnum.Add(1, "System 24 VDC");

            // Pairs the two-key system-voltage table with the type of the same name,
            // BatteryChargerSystemVoltage.
            ParameterEnum batteryChargerSystemVoltageEnum = new ParameterEnum(
                "BatteryChargerSystemVoltage",
                typeof(BatteryChargerSystemVoltage),
                false,
                BatteryChargerSystemVoltageEnum);

            // Five topology labels on keys 0 to 4, with 0 as "Default" so an unset value still
            // maps to a label.
            SortedList<long, string> BatteryTopologyEnum = new SortedList<long, string>();
            BatteryTopologyEnum.Add(0, "Default");
            // Keys 1 to 4 name the battery types. Spaces inside labels such as "VR LA" and "AG M"
            // are part of the stored text.
            BatteryTopologyEnum.Add(1, "VR LA");
            BatteryTopologyEnum.Add(2, "AG M");
            BatteryTopologyEnum.Add(3, "Gel");
            // Key 4 is the last of five, so Count is five and a raw 5 has no key.
            BatteryTopologyEnum.Add(4, "Ni Cd");

            // The topology wrapper is built after the last Add on key 4, so it receives the table
            // with all five entries present.
            ParameterEnum batteryTopologyEnum = new ParameterEnum(
                "BatteryTopology",
                typeof(BatteryTopology),
                false,
                BatteryTopologyEnum);

            // A plain False/True pair on keys 0 and 1. Only the first of the two "Remote Reset"
            // entries in the array uses it; the other entry with the same label uses the off/on
            // table.
            SortedList<long, string> BooleanEnum = new SortedList<long, string>();
            // False on 0 and True on 1 follow the usual conversion of bool to int, where
            // Convert.ToInt32(true) gives 1.
            BooleanEnum.Add(0, "False");
            BooleanEnum.Add(1, "True");

            // Boolean is resolved by ordinary C# lookup. A type named Boolean declared in this
            // namespace would be chosen before System.Boolean from the using directive, so the
            // type passed here depends on what the enclosing namespace declares.
            ParameterEnum booleanEnum = new ParameterEnum(
                "Boolean",
                typeof(Boolean),
                false,
                BooleanEnum);

            // Three install states: 0 not connected, 1 connected, 2 configured. The keys grow as
            // the charger moves from absent to set up.
            SortedList<long, string> ChargerInstalledEnum = new SortedList<long, string>();
            // Key 0 is the not-connected label, so a zero reading maps to "Not Connected" rather
            // than to either connected state.
            ChargerInstalledEnum.Add(0, "Not Connected");
            ChargerInstalledEnum.Add(1, "Connected");
            // Configured is the highest key. In this table only a raw 2 carries that label, and a
            // raw 3 has no key.
            ChargerInstalledEnum.Add(2, "Configured");

            // The three-key install-state table is registered as ChargerInstalled, the same text
            // as its variable name.
            ParameterEnum chargerInstalledEnum = new ParameterEnum(
                "ChargerInstalled",
                typeof(ChargerInstalled),
                false,
                ChargerInstalledEnum);

            // Five selection-mode labels on keys 0 to 4. Key 0 is the manual fixed order, and 1 to
            // 4 choose by run time, fuel level, efficiency or time of day.
            SortedList<long, string> DgcEngineSelectionAlgorithmModeEnum = new SortedList<long, string>();
            // Key 0 is the only label that names a fixed order. Keys 1 to 4 each name a criterion,
            // so key order here does not rank the modes.
            DgcEngineSelectionAlgorithmModeEnum.Add(0, "Manual Fixed");
            DgcEngineSelectionAlgorithmModeEnum.Add(1, "Run Time");
            DgcEngineSelectionAlgorithmModeEnum.Add(2, "Fuel Level");
            DgcEngineSelectionAlgorithmModeEnum.Add(3, "Efficiency");
            // Time Of Day on 4 is the highest of five keys. A raw 5 or above has no label.
            DgcEngineSelectionAlgorithmModeEnum.Add(4, "Time Of Day");

            // The local variable and the table carry a different name from the one registered.
            // This ParameterEnum is registered as "OrdrSlctnMode" with typeof(OrdrSlctnMode), so a
            // search for where that type gets its labels has to use that name, not the variable's.
            ParameterEnum dgcEngineSelectionAlgorithmModeEnum = new ParameterEnum(
                "OrdrSlctnMode",
                typeof(OrdrSlctnMode),
                false,
                DgcEngineSelectionAlgorithmModeEnum);

            // Two keys, 0 for leading and 1 for lagging. A raw value outside 0 and 1 has no label
            // here.
            SortedList<long, string> DgcLeadingLaggingNgcEnum = new SortedList<long, string>();
            // Leading on 0 is also the label for an unset value, since a long defaults to 0.
            DgcLeadingLaggingNgcEnum.Add(0, "Leading");
            DgcLeadingLaggingNgcEnum.Add(1, "Lagging");

            // Registered as "LeadingLaggingNgc" with the type of that name. The Dgc prefix of the
            // variable is not part of the registered name.
            ParameterEnum dgcLeadingLaggingNgcEnum = new ParameterEnum(
                "LeadingLaggingNgc",
                typeof(LeadingLaggingNgc),
                false,
                DgcLeadingLaggingNgcEnum);

            // 0 is "Off" and 1 is "On". The variable lists off first while the name registered
            // below is "OnOffBoolean"; the keys, not the names, decide which label a raw value
            // gets.
            SortedList<long, string> OffOnBooleanEnum = new SortedList<long, string>();
            OffOnBooleanEnum.Add(0, "Off");
            // Because most two-state entries in the array share this one table through
            // offOnBooleanEnum, changing a label here changes it for every entry that uses that
            // wrapper.
            OffOnBooleanEnum.Add(1, "On");

            // This one instance is shared by most two-state entries in the array: the fourteen
            // relay-module outputs, the OFF, AUTO and RUN buttons, the fixed digital inputs, the
            // LEDs, the common failure and warning outputs, every expansion-module digital input
            // and relay output, the second remote reset and the two mode-activation inputs.
            ParameterEnum offOnBooleanEnum = new ParameterEnum(
                "OnOffBoolean",
                typeof(OnOffBoolean),
                false,
                OffOnBooleanEnum);

            // Four sensor states on keys 0 to 3. Key 0 is "Sensor Not In Range", so a zero reading
            // maps to out of range rather than to the not-available label on 3.
            SortedList<long, string> SensorStatusEnum = new SortedList<long, string>();
            SensorStatusEnum.Add(0, "Sensor Not In Range");
            // Only a raw 1 carries the in-range label. Both 0 and 2 name a reading that is not in
            // range, out of range on 0 and error on 2.
            SensorStatusEnum.Add(1, "Sensor In Range");
            // Sensor Error on 2 is a separate key from Not In Range on 0, so the two conditions
            // are never merged into one label.
            SensorStatusEnum.Add(2, "Sensor Error");
            SensorStatusEnum.Add(3, "Sensor Not Available");

            // Registers the sensor-status table as SensorStatus. Its four keys run from 0 to 3
            // with no gap.
            ParameterEnum sensorStatusEnum = new ParameterEnum(
                "SensorStatus",
                typeof(SensorStatus),
                false,
                SensorStatusEnum);

            // Key 0 is "Invalid" and "Off" is 1, so a zero reading maps to invalid rather than
            // off. The remaining modes run from 2 to 5.
            SortedList<long, string> SyncModeStatusEnum = new SortedList<long, string>();
            SyncModeStatusEnum.Add(0, "Invalid");
            SyncModeStatusEnum.Add(1, "Off");
            // Passive on 2 and Active on 4 are separated by Check on 3. The keys do not group the
            // passive and active modes together.
            SyncModeStatusEnum.Add(2, "Passive");
            SyncModeStatusEnum.Add(3, "Check");
            SyncModeStatusEnum.Add(4, "Active");
            // Key 5 is the highest sync mode, so the table has six labels.
            SyncModeStatusEnum.Add(5, "Dead Field");

            // The sync-mode wrapper takes the six-key table, with Invalid on 0 and Dead Field on
            // 5.
            ParameterEnum syncModeStatusEnum = new ParameterEnum(
                "SyncModeStatus",
                typeof(SyncModeStatus),
                false,
                SyncModeStatusEnum);

            // 0 is "No" and 1 is "Yes". This table labels the close-breaker and trip-breaker
            // outputs and the sixteen priority load-shed outputs in the array.
            SortedList<long, string> YesNoBooleanEnum = new SortedList<long, string>();
            // No on 0 and Yes on 1 use the same keys as every other two-state table here. Only the
            // label text differs.
            YesNoBooleanEnum.Add(0, "No");
            YesNoBooleanEnum.Add(1, "Yes");

            // A single instance here is shared by all eighteen yes/no entries in one call's array.
            ParameterEnum yesNoBooleanEnum = new ParameterEnum(
                "YesNoBoolean",
                typeof(YesNoBoolean),
                false,
                YesNoBooleanEnum);

            // Keys 0 to 4 run from the shortest sample interval to the longest, so a raw 2 maps to
            // "One Min" and a raw 4 to "One Day".
            SortedList<long, string> DataLoggerSampleRateEnumEnum = new SortedList<long, string>();
            // The shortest interval is on 0. Each step up lengthens it by a factor of ten, then
            // six, then sixty, then twenty-four: 1 s, 10 s, 1 min, 1 h, 1 day.
            DataLoggerSampleRateEnumEnum.Add(0, "One Sec");
            DataLoggerSampleRateEnumEnum.Add(1, "Ten Sec");
            DataLoggerSampleRateEnumEnum.Add(2, "One Min");
            DataLoggerSampleRateEnumEnum.Add(3, "One Hour");
            // One Day on 4 is the last key, so Count is five and a raw 5 has no label.
            DataLoggerSampleRateEnumEnum.Add(4, "One Day");

            // Registered as "DataLoggerSampleRateEnum", which matches the type. The type name
            // already ends in Enum, which is why the variable names carry a doubled Enum.
            ParameterEnum dataLoggerSampleRateEnumEnum = new ParameterEnum(
                "DataLoggerSampleRateEnum",
                typeof(DataLoggerSampleRateEnum),
                false,
                DataLoggerSampleRateEnumEnum);

            // Two keys: 0 stopped, 1 started. Zero maps to the stopped label.
            SortedList<long, string> DataLoggerStatusEnumEnum = new SortedList<long, string>();
            DataLoggerStatusEnumEnum.Add(0, "Stopped");
            // Started on 1 is the only key besides Stopped. A raw 2 has no label.
            DataLoggerStatusEnumEnum.Add(1, "Started");

            // Registered as DataLoggerStatusEnum with the matching type, following the same
            // doubled-Enum naming as the sample-rate wrapper above.
            ParameterEnum dataLoggerStatusEnumEnum = new ParameterEnum(
                "DataLoggerStatusEnum",
                typeof(DataLoggerStatusEnum),
                false,
                DataLoggerStatusEnumEnum);

            // Key 0 is "Not Configured", so an unset protocol value has its own label, and 1 to 3
            // name the protocols. The table variable is named differently from the registered name
            // "Rs485CommProtocol".
            SortedList<long, string> DgcCommProtocolEnum = new SortedList<long, string>();
            DgcCommProtocolEnum.Add(0, "Not Configured");
            // Modbus on 1 is the first protocol label. Keys 2 and 3 hold the two Pgen variants.
            DgcCommProtocolEnum.Add(1, "Modbus");
            DgcCommProtocolEnum.Add(2, "Pgen 1");
            // Pgen 2 on 3 is the last key, for four entries. A raw 4 has no label.
            DgcCommProtocolEnum.Add(3, "Pgen 2");

            ParameterEnum dgcCommProtocolEnum = new ParameterEnum(
                "Rs485CommProtocol",
                typeof(Rs485CommProtocol),
                false,
                DgcCommProtocolEnum);

            // Three mode labels on keys 0 to 2, with 0 as the undecided state.
            SortedList<long, string> Dgc20ModeStatusEnum = new SortedList<long, string>();
            // Each label here ends in "2", and that digit is text, not a key. "Undecided 2" is
            // stored on key 0.
            Dgc20ModeStatusEnum.Add(0, "Undecided 2");
            Dgc20ModeStatusEnum.Add(1, "Scheduler 2");
            Dgc20ModeStatusEnum.Add(2, "Node 2");

            // Registered as "PGenModeStatus" with the matching type, while the table variable
            // carries a Dgc20 prefix. A search by the type name finds this wrapper, not the table.
            ParameterEnum dgc20ModeStatusEnum = new ParameterEnum(
                "PGenModeStatus",
                typeof(PGenModeStatus),
                false,
                Dgc20ModeStatusEnum);

            // Twelve state labels on consecutive keys 0 to 11. Their order comes from the keys,
            // which here also match the order they are added in.
            SortedList<long, string> Dgc20StateEnum = new SortedList<long, string>();
            // The labels form groups by prefix: 0 is init, 1 and 2 negotiate, 3 to 6 authenticate,
            // 7 to 10 belong to the scheduler, and 11 is node.
            Dgc20StateEnum.Add(0, "P Gen State Init");
            // Keys 1 and 2 are the two negotiate steps, with waiting for traffic on 1 before
            // transmitting the unique id on 2.
            Dgc20StateEnum.Add(1, "P Gen State Negotiate Waiting For Traffic");
            Dgc20StateEnum.Add(2, "P Gen State Negotiate Transmitting Unique Id");
            // Authenticate covers four keys, 3 to 6. The scheduler group on 7 to 10 is the only
            // other four-key group in this table.
            Dgc20StateEnum.Add(3, "P Gen State Authenticate Waiting For Query");
            Dgc20StateEnum.Add(4, "P Gen State Authenticate Waiting To Respond");
            Dgc20StateEnum.Add(5, "P Gen State Authenticate Pairing");
            Dgc20StateEnum.Add(6, "P Gen State Authenticate Addressing");
            // Key 7 is the plain scheduler label. Keys 8 to 10 each add a detail to it:
            // inactive-node query, pairing and addressing.
            Dgc20StateEnum.Add(7, "P Gen State Scheduler");
            Dgc20StateEnum.Add(8, "P Gen State Scheduler Inactive Node Query");
            // Scheduler Pairing on 9 and Scheduler Addressing on 10 repeat the last two
            // authenticate words from 5 and 6, four keys lower.
            Dgc20StateEnum.Add(9, "P Gen State Scheduler Pairing");
            Dgc20StateEnum.Add(10, "P Gen State Scheduler Addressing");
            // Node on 11 forms a group of one and is the last entry, so Count is twelve.
            Dgc20StateEnum.Add(11, "P Gen State Node");

            // Registered as "PGenState" with that type. The variable and table carry the Dgc20
            // prefix instead.
            ParameterEnum dgc20StateEnum = new ParameterEnum(
                "PGenState",
                typeof(PGenState),
                false,
                Dgc20StateEnum);

            // Four keys, 0 to 3, with 0 as "Offline" so a zero value does not claim a winner.
            SortedList<long, string> FirstOnStatusEnum = new SortedList<long, string>();
            FirstOnStatusEnum.Add(0, "Offline");
            // Keys 1 and 2 are the two sides of one outcome: this unit won on 1, another unit won
            // on 2.
            FirstOnStatusEnum.Add(1, "I Am Winner");
            FirstOnStatusEnum.Add(2, "Another Is Winner");
            // Key 3 labels a declared winner without naming which one. It is the highest of the
            // four keys.
            FirstOnStatusEnum.Add(3, "A Winner Is Declared");

            // The first-on table goes in under the FirstOnStatus name and type, the same text as
            // its variable.
            ParameterEnum firstOnStatusEnum = new ParameterEnum(
                "FirstOnStatus",
                typeof(FirstOnStatus),
                false,
                FirstOnStatusEnum);

            // The keys start at 1, not 0, so a raw 0 has no label in this table, unlike most
            // tables here. A raw 1 maps to "No Load" and a raw 9 to "System".
            SortedList<long, string> PowerControlModeEnum = new SortedList<long, string>();
            // Ramp and steady labels alternate from here: 2 and 3 are unload ramps, 4 and 5
            // sharing, 6 and 7 baseload, 8 and 9 system.
            PowerControlModeEnum.Add(1, "No Load");
            // Unload Ramp on 2 follows No Load on 1, and key 3 then ramps out of sharing. Key 0
            // stays unlabeled.
            PowerControlModeEnum.Add(2, "Unload Ramp");
            PowerControlModeEnum.Add(3, "Unload Sharing Ramp");
            PowerControlModeEnum.Add(4, "Sharing Ramp");
            PowerControlModeEnum.Add(5, "Sharing");
            PowerControlModeEnum.Add(6, "Baseload Ramp");
            // Baseload on 7 is one key above its ramp on 6. The same one-key step links 4 to 5 and
            // 8 to 9.
            PowerControlModeEnum.Add(7, "Baseload");
            PowerControlModeEnum.Add(8, "System Ramp");
            // System on 9 is the highest key. With keys 1 to 9 the table has nine entries, and
            // SortedList index 0 holds key 1, not key 0, so here the index is always the key minus
            // one.
            PowerControlModeEnum.Add(9, "System");

            // Registered under "PwrCntrlMode" with that type, not under the PowerControlMode
            // variable name.
            ParameterEnum powerControlModeEnum = new ParameterEnum(
                "PwrCntrlMode",
                typeof(PwrCntrlMode),
                false,
                PowerControlModeEnum);

            // Fourteen sequencer states on keys 0 to 13, with 0 labelled "Invalid" so a zero
            // reading is not taken for a real state.
            SortedList<long, string> MatlabEngineSequencerStateEnum = new SortedList<long, string>();
            MatlabEngineSequencerStateEnum.Add(0, "Invalid");
            MatlabEngineSequencerStateEnum.Add(1, "Stopped");
            MatlabEngineSequencerStateEnum.Add(2, "Standby");
            MatlabEngineSequencerStateEnum.Add(3, "Shut Down");
            // Wait To Start on 4 comes before the two lube states on 5 and 6 and the starter on 7.
            MatlabEngineSequencerStateEnum.Add(4, "Wait To Start");
            MatlabEngineSequencerStateEnum.Add(5, "Periodic Lube");
            MatlabEngineSequencerStateEnum.Add(6, "Pre Lubing");
            // Keys 7 to 9 cover the start attempt: starter engaged, cranking and crank pause.
            MatlabEngineSequencerStateEnum.Add(7, "Starter Engaged");
            MatlabEngineSequencerStateEnum.Add(8, "Cranking");
            MatlabEngineSequencerStateEnum.Add(9, "Crank Pause");
            // Running is key 10. The cool-down and stopping labels on 11 and 12 come after it, and
            // the stopped-with-power label ends the table on 13.
            MatlabEngineSequencerStateEnum.Add(10, "Running");
            MatlabEngineSequencerStateEnum.Add(11, "Cool Down");
            MatlabEngineSequencerStateEnum.Add(12, "Stopping");
            // 13 is the highest key and the only stopped state with ECM power, distinct from the
            // plain stopped label on 1.
            MatlabEngineSequencerStateEnum.Add(13, "Stopped With ECM Power");

            // Registers the fourteen sequencer labels under MatlabEngineSequencerState, the same
            // text as the variable name.
            ParameterEnum matlabEngineSequencerStateEnum = new ParameterEnum(
                "MatlabEngineSequencerState",
                typeof(MatlabEngineSequencerState),
                false,
                MatlabEngineSequencerStateEnum);

            // Seven services on keys 0 to 6. Key 0 is "Invalid Service", so zero never maps to a
            // real service.
            SortedList<long, string> UsbServicesEnum = new SortedList<long, string>();
            UsbServicesEnum.Add(0, "Invalid Service");
            // Import and Export take 1 and 2. "Export Snapshot" on 5 is a separate key, not a form
            // of 2.
            UsbServicesEnum.Add(1, "Import");
            UsbServicesEnum.Add(2, "Export");
            UsbServicesEnum.Add(3, "Firmware Update");
            UsbServicesEnum.Add(4, "Data Logging");
            UsbServicesEnum.Add(5, "Export Snapshot");
            // Screenshot on 6 is the last entry, for seven in all.
            UsbServicesEnum.Add(6, "Screenshot");

            // The seven-key USB-service table is wrapped under UsbServices.
            ParameterEnum usbServicesEnum = new ParameterEnum(
                "UsbServices",
                typeof(UsbServices),
                false,
                UsbServicesEnum);

            // Two rotation labels on keys 0 and 1; any other raw value has no label.
            SortedList<long, string> PhaseRotationNgcEnum = new SortedList<long, string>();
            // The labels split the phase letters with a space, as in "AB C". The text is stored as
            // written.
            PhaseRotationNgcEnum.Add(0, "AB C");
            // Key 1 lists the same three phase letters as key 0, in reverse order.
            PhaseRotationNgcEnum.Add(1, "CB A");

            // The two rotation labels go in under PhaseRotationNgc, the same Ngc suffix the
            // leading/lagging wrapper uses.
            ParameterEnum phaseRotationNgcEnum = new ParameterEnum(
                "PhaseRotationNgc",
                typeof(PhaseRotationNgc),
                false,
                PhaseRotationNgcEnum);

            // This is the largest table: 62 labels on keys 0 through 61 with no gap. The keys are
            // literals, so inserting a state in the middle means renumbering every later key by
            // hand. A clash between an old and a new number makes Add throw.
            SortedList<long, string> MatlabParallelingStateEnum = new SortedList<long, string>();
            // The low keys cover the startup checks: 0 check for run, 1 all standby, 2 a node
            // running, 3 and 4 the ramp-up and wait steps.
            MatlabParallelingStateEnum.Add(0, "Check For Run");
            MatlabParallelingStateEnum.Add(1, "All Standby");
            MatlabParallelingStateEnum.Add(2, "A Node Running");
            MatlabParallelingStateEnum.Add(3, "Norm Vltg Rmap Up");
            // "Wait For Vand F" on 4 and "Stop Online Wait For Vand F" on 57 share their wording
            // but sit on different keys, so a match on label text alone would not pick one.
            MatlabParallelingStateEnum.Add(4, "Wait For Vand F");
            // Keys 5 to 9 share the "DF" prefix and form one contiguous block, ending with the "no
            // longer valid" label on 9.
            MatlabParallelingStateEnum.Add(5, "DF Check Max Speed");
            // Prepare on 6 and delay on 7 put the DF steps in the order check, prepare, delay,
            // close across keys 5 to 8.
            MatlabParallelingStateEnum.Add(6, "DF Prep To Close");
            MatlabParallelingStateEnum.Add(7, "DF Close Delay");
            MatlabParallelingStateEnum.Add(8, "DF Close Cb To Dead Bus");
            MatlabParallelingStateEnum.Add(9, "DF No Longer Valid");
            // Keys 10 to 12 are the offline close checks, followed by the "Off Synch" group on 13
            // to 17.
            MatlabParallelingStateEnum.Add(10, "Offline Check If Close Ok");
            // "No Run No Op" on 11 sits inside the offline block, between the close checks on 10
            // and 12.
            MatlabParallelingStateEnum.Add(11, "No Run No Op");
            MatlabParallelingStateEnum.Add(12, "Offline Able To Close");
            // The Off Synch block starts on 13 with init and ends on 17 with closing the breaker,
            // five keys in all.
            MatlabParallelingStateEnum.Add(13, "Off Synch Synch Init");
            MatlabParallelingStateEnum.Add(14, "Off Synch Synch");
            // Keys 15 and 16 lie between synchronizing and closing: prevent closing first, then
            // the dwell timer.
            MatlabParallelingStateEnum.Add(15, "Off Synch Prevent Closing");
            MatlabParallelingStateEnum.Add(16, "Off Synch Dwell Timer");
            MatlabParallelingStateEnum.Add(17, "Off Synch Close Breaker");
            // Keys 18 to 23 are the sync, dwell and close labels, in active and passive variants.
            MatlabParallelingStateEnum.Add(18, "Synch Active");
            // The active and passive labels alternate rather than forming groups: 18 and 19 are
            // active, 20 to 22 passive, and 23 is active again.
            MatlabParallelingStateEnum.Add(19, "Dwell Timer Active");
            MatlabParallelingStateEnum.Add(20, "Synch Passive");
            MatlabParallelingStateEnum.Add(21, "Synch Dwell Timer Passive");
            MatlabParallelingStateEnum.Add(22, "Synch Close Passive");
            // The active close on 23 is five keys after "Synch Active" on 18.
            MatlabParallelingStateEnum.Add(23, "Synch Close Active");
            // The "FO" labels take keys 24 to 31 as one contiguous block, ending with the
            // close-breaker step.
            MatlabParallelingStateEnum.Add(24, "FO Start Race");
            // The race starts on 24, and its winner is checked on 25.
            MatlabParallelingStateEnum.Add(25, "FO Check Winner");
            MatlabParallelingStateEnum.Add(26, "FO DEC Victory");
            MatlabParallelingStateEnum.Add(27, "FO Agrmnt Reached");
            // Keys 28 to 30 cover the other outcome of the race: another node wins, this node
            // concedes, then the other node's agreement.
            MatlabParallelingStateEnum.Add(28, "FO Other Node Winner");
            MatlabParallelingStateEnum.Add(29, "FO Concede Victory");
            MatlabParallelingStateEnum.Add(30, "FO Other Node Agrmnt");
            // Key 31 closes the breaker, the same final step that ends the Off Synch block on 17
            // and the NC block on 34.
            MatlabParallelingStateEnum.Add(31, "FO Close Breaker");
            // The "NC" labels take keys 32 to 34: wait, delay and close.
            MatlabParallelingStateEnum.Add(32, "NC Wait For Close");
            // Close Delay on 33 sits between waiting on 32 and closing on 34, the same
            // delay-then-close order as the DF steps on 7 and 8.
            MatlabParallelingStateEnum.Add(33, "NC Close Delay");
            MatlabParallelingStateEnum.Add(34, "NC Close Breaker");
            // Keys 35 and 36 are the online no-load steps. The matching go-offline label is on 54,
            // after the load-control groups.
            MatlabParallelingStateEnum.Add(35, "Online Init Load Cntrl");
            // Online Cntrl No Load on 36 is followed directly by the first LS key, 37.
            MatlabParallelingStateEnum.Add(36, "Online Cntrl No Load");
            // The load-control groups are laid out in runs: LS on 37 to 41, BL on 42 to 45, SL C
            // on 46 to 49 and SS on 50 to 53. Each run has init, ramp, control and unload steps,
            // and LS has an extra droop step on 41.
            MatlabParallelingStateEnum.Add(37, "LS Init Ramp");
            MatlabParallelingStateEnum.Add(38, "LS Load Ramp");
            MatlabParallelingStateEnum.Add(39, "LS Load Cntrl");
            // LS Unload Ramp on 40 is the fourth LS step. The matching unload step is on 45 for
            // BL, 49 for SL C and 53 for SS.
            MatlabParallelingStateEnum.Add(40, "LS Unload Ramp");
            // LS Droop on 41 is the only step no other load-control group repeats, which is why BL
            // starts on 42 and not 41.
            MatlabParallelingStateEnum.Add(41, "LS Droop");
            // BL Init Load Ramp on 42 opens a four-key group that spans 42 to 45.
            MatlabParallelingStateEnum.Add(42, "BL Init Load Ramp");
            MatlabParallelingStateEnum.Add(43, "BL Load Ramp");
            MatlabParallelingStateEnum.Add(44, "BL Load Cntrl");
            MatlabParallelingStateEnum.Add(45, "BL Unload Ramp");
            // SL C starts on 46, four keys after BL began on 42.
            MatlabParallelingStateEnum.Add(46, "SL C Init Load Ramp");
            MatlabParallelingStateEnum.Add(47, "SL C Load Ramp");
            MatlabParallelingStateEnum.Add(48, "SL C Load Cntrl");
            MatlabParallelingStateEnum.Add(49, "SL C Unload Ramp");
            // SS starts on 50, again four keys after the group before it.
            MatlabParallelingStateEnum.Add(50, "SS Init Load Ramp");
            MatlabParallelingStateEnum.Add(51, "SS Load Ramp");
            MatlabParallelingStateEnum.Add(52, "SS Load Cntrl");
            // SS Load Cntrl on 52 is the control step. Every group puts control third, on 39, 44,
            // 48 and 52.
            MatlabParallelingStateEnum.Add(53, "SS Unload Ramp");
            // Online Go Offline on 54 follows the last SS step, so the online labels sit on 35, 36
            // and 54, not in one run.
            MatlabParallelingStateEnum.Add(54, "Online Go Offline");
            // The "Stop Online" labels take keys 55 to 60. Key 61 is the last label in the table.
            MatlabParallelingStateEnum.Add(55, "Stop Online Check Invalid");
            // Trip on 56 comes right after the invalid check on 55.
            MatlabParallelingStateEnum.Add(56, "Stop Online Trip");
            MatlabParallelingStateEnum.Add(57, "Stop Online Wait For Vand F");
            // Check Speed on 58 sits between waiting on 57 and the two ramps on 59 and 60.
            MatlabParallelingStateEnum.Add(58, "Stop Online Check Speed");
            MatlabParallelingStateEnum.Add(59, "Stop Online Ramp Volt");
            MatlabParallelingStateEnum.Add(60, "Stop Online Ramp Comp");
            // Key 61 is the highest. With no gap from 0, Count is 62, and for every entry the
            // SortedList index equals the key.
            MatlabParallelingStateEnum.Add(61, "Synch Synch Off");

            // Wraps the 62-state table, the largest in this method, under MatlabParallelingState.
            ParameterEnum matlabParallelingStateEnum = new ParameterEnum(
                "MatlabParallelingState",
                typeof(MatlabParallelingState),
                false,
                MatlabParallelingStateEnum);

            // Eleven states on keys 0 to 10, with 0 as "None". Cooling and warming appear as
            // separate auto and manual keys, 7 and 8 versus 9 and 10.
            SortedList<long, string> DgcStateEnum = new SortedList<long, string>();
            DgcStateEnum.Add(0, "None");
            // Init on 1 and Fault on 2 come before the stop, standby and run states.
            DgcStateEnum.Add(1, "Init");
            DgcStateEnum.Add(2, "Fault");
            DgcStateEnum.Add(3, "Stop");
            // Auto Standby on 4 is followed by the two run states, auto on 5 and manual on 6.
            DgcStateEnum.Add(4, "Auto Standby");
            DgcStateEnum.Add(5, "Auto Run");
            DgcStateEnum.Add(6, "Manual Run");
            // Auto Cooling on 7 and Auto Warming on 8 pair with Manual Cooling on 9 and Manual
            // Warming on 10, two keys apart.
            DgcStateEnum.Add(7, "Auto Cooling");
            DgcStateEnum.Add(8, "Auto Warming");
            DgcStateEnum.Add(9, "Manual Cooling");
            DgcStateEnum.Add(10, "Manual Warming");

            // This table is registered under the controller-specific genset state type rather than
            // under the variable's name.
            ParameterEnum dgcStateEnum = new ParameterEnum(
                "Apm603GensetState",
                typeof(Apm603GensetState),
                false,
                DgcStateEnum);

            // Three modes: 0 off, 1 auto, 2 run. A raw 3 has no label.
            SortedList<long, string> DgcModeEnum = new SortedList<long, string>();
            // Off on 0 uses the same word as key 0 of the Off/On table, but the two are separate
            // SortedList objects.
            DgcModeEnum.Add(0, "Off");
            DgcModeEnum.Add(1, "Auto");
            // Run on 2 is the highest mode. The same three words name the OFF, AUTO and RUN button
            // entries of the array, which use the Off/On table instead of this one.
            DgcModeEnum.Add(2, "Run");

            // The three-mode table is registered as Apm603Mode, while its variable carries a Dgc
            // prefix.
            ParameterEnum dgcModeEnum = new ParameterEnum(
                "Apm603Mode",
                typeof(Apm603Mode),
                false,
                DgcModeEnum);

            // Four wiring labels on keys 0 to 3: two single-phase forms, then wye and delta.
            SortedList<long, string> PhaseConnectionEnum = new SortedList<long, string>();
            // Both single-phase forms come first, on 0 and 1. A raw 2 or 3 is one of the two
            // three-phase connections.
            PhaseConnectionEnum.Add(0, "Single Phase");
            PhaseConnectionEnum.Add(1, "Single Phase Dogleg");
            PhaseConnectionEnum.Add(2, "Three Phase Wye");
            // Delta on 3 is the last of four keys.
            PhaseConnectionEnum.Add(3, "Three Phase Delta");

            // Registered as PhaseConnection with the four wiring labels.
            ParameterEnum phaseConnectionEnum = new ParameterEnum(
                "PhaseConnection",
                typeof(PhaseConnection),
                false,
                PhaseConnectionEnum);

            // Key 0 defers to the locale, and 1 to 3 select a fixed unit system.
            SortedList<long, string> UnitsSystemEnum = new SortedList<long, string>();
            UnitsSystemEnum.Add(0, "Locale Specified");
            UnitsSystemEnum.Add(1, "Imperial");
            // Metric on 2 and Si on 3 are separate keys, so the table keeps the two apart.
            UnitsSystemEnum.Add(2, "Metric");
            UnitsSystemEnum.Add(3, "Si");

            // Registered as UnitsSystem with its four keys, 0 to 3.
            ParameterEnum unitsSystemEnum = new ParameterEnum(
                "UnitsSystem",
                typeof(UnitsSystem),
                false,
                UnitsSystemEnum);

            // Five bias ranges on keys 0 to 4, with 0 meaning no bias input. The ParameterEnum
            // follows directly without a blank line.
            SortedList<long, string> ExternalBiasTypeEnum = new SortedList<long, string>();
            ExternalBiasTypeEnum.Add(0, "No Bias");
            // Keys 1 and 3 are the ranges that start at zero, 0 to 5 and 0 to 10. Keys 2 and 4 are
            // the matching ranges that go negative.
            ExternalBiasTypeEnum.Add(1, "Zero To Five");
            ExternalBiasTypeEnum.Add(2, "Neg Five To Five");
            ExternalBiasTypeEnum.Add(3, "Zero To Ten");
            // Key 4 is the widest range, 20 wide from -10 to 10. Key 1 is the narrowest, 5 wide.
            ExternalBiasTypeEnum.Add(4, "Neg Ten To Ten");
            // Wraps the five bias ranges under ExternalBiasType as soon as the last Add on key 4
            // is done.
            ParameterEnum externalBiasTypeEnum = new ParameterEnum(
                "ExternalBiasType",
                typeof(ExternalBiasType),
                false,
                ExternalBiasTypeEnum);

            // The keys are 0 to 3 and then 15, with nothing from 4 to 14. A raw 15 maps to
            // "Unknown", while a raw 4 has no label at all.
            SortedList<long, string> FuelTypeEnum = new SortedList<long, string>();
            FuelTypeEnum.Add(0, "Natural Gas");
            // Liquid Propane on 1 follows Natural Gas on 0, so the four fuels fill 0 to 3 with no
            // gap.
            FuelTypeEnum.Add(1, "Liquid Propane");
            FuelTypeEnum.Add(2, "Gasoline");
            FuelTypeEnum.Add(3, "Diesel");
            // Key 15 is added last and is the largest, so it sits at index 4. Count is five even
            // though the highest key is 15.
            FuelTypeEnum.Add(15, "Unknown");

            // Registered as "GensetFuelType", not under the FuelType variable name.
            ParameterEnum fuelTypeEnum = new ParameterEnum(
                "GensetFuelType",
                typeof(GensetFuelType),
                false,
                FuelTypeEnum);

            // Two operating modes: 0 standby, 1 prime.
            SortedList<long, string> OperatingModeEnum = new SortedList<long, string>();
            // Standby on 0 is also the label for an unset value.
            OperatingModeEnum.Add(0, "Standby");
            OperatingModeEnum.Add(1, "Prime");

            // The operating-mode wrapper holds only two keys, as the two-state tables do, but its
            // labels are modes rather than on/off words.
            ParameterEnum operatingModeEnum = new ParameterEnum(
                "OperatingMode",
                typeof(OperatingMode),
                false,
                OperatingModeEnum);

            // Seven language labels on keys 0 to 6, with US English on 0, so an unset value maps
            // to that language.
            SortedList<long, string> LanguageCodeEnum = new SortedList<long, string>();
            LanguageCodeEnum.Add(0, "English Us");
            // UK English on 1 is a separate key from US English on 0.
            LanguageCodeEnum.Add(1, "English Uk");
            LanguageCodeEnum.Add(2, "French");
            LanguageCodeEnum.Add(3, "Italian");
            LanguageCodeEnum.Add(4, "Spanish");
            LanguageCodeEnum.Add(5, "German");
            // Mandarin on 6 is the last key, for seven entries in all. A raw 7 has no key.
            LanguageCodeEnum.Add(6, "Mandarin");

            // The variable is named after the language codes, but the table is registered under
            // the controller-specific language type.
            ParameterEnum apm603LanguageEnum = new ParameterEnum(
                "Apm603Language",
                typeof(Apm603Language),
                false,
                LanguageCodeEnum);

            // Two CAN protocol labels on keys 0 and 1.
            SortedList<long, string> Apm603CommProtocolEnum = new SortedList<long, string>();
            // These keys match the Apm603CanProtocol enum in this namespace, where J1939Protocol
            // is 0 and CanOpen is 1. Casting either member to long finds its label.
            Apm603CommProtocolEnum.Add(0, "J 1939 Protocol");
            Apm603CommProtocolEnum.Add(1, "CAN Open");

            // Wrapped under "Apm603CanProtocol" with that type. Its two declared members hold the
            // same values, 0 and 1, as the keys here.
            ParameterEnum apm603CommProtocolEnum = new ParameterEnum(
                "Apm603CanProtocol",
                typeof(Apm603CanProtocol),
                false,
                Apm603CommProtocolEnum);

            // Two starter modes: 0 disabled, 1 switch on start.
            SortedList<long, string> StarterModeEnum = new SortedList<long, string>();
            StarterModeEnum.Add(0, "Disabled");
            // Switch On Start on 1 is the only key besides Disabled.
            StarterModeEnum.Add(1, "Switch On Start");

            // Registered as StarterMode with its two keys.
            ParameterEnum starterModeEnum = new ParameterEnum(
                "StarterMode",
                typeof(StarterMode),
                false,
                StarterModeEnum);

            // 42 labels on keys 0 through 41 with no gap, with 0 as "Unknown Undefined". Any raw
            // value from 0 to 41 resolves to a label.
            SortedList<long, string> GensetSuperstateEnum = new SortedList<long, string>();
            GensetSuperstateEnum.Add(0, "Unknown Undefined");
            // Keys 1 to 10 carry labels that match or resemble those on the same keys of
            // DgcStateEnum above. The words differ in places, for example "Stop Off" on 3 here and
            // "Stop" on 3 there.
            GensetSuperstateEnum.Add(1, "Init");
            GensetSuperstateEnum.Add(2, "Fault");
            GensetSuperstateEnum.Add(3, "Stop Off");
            GensetSuperstateEnum.Add(4, "Auto Standby");
            GensetSuperstateEnum.Add(5, "Auto Run");
            GensetSuperstateEnum.Add(6, "Manual Run");
            // "Auto Cooldown" on 7 lines up by key with "Auto Cooling" on 7 in DgcStateEnum. The
            // words differ, the key does not.
            GensetSuperstateEnum.Add(7, "Auto Cooldown");
            GensetSuperstateEnum.Add(8, "Auto Warming");
            GensetSuperstateEnum.Add(9, "Man Cooldown");
            GensetSuperstateEnum.Add(10, "Man Warmup");
            // Key 11 is one past the last key that lines up with DgcStateEnum, which stops at 10.
            GensetSuperstateEnum.Add(11, "Man Starter Engaged");
            // Manual and auto cranking are separate keys: starter engaged, cranking and crank
            // pause are 11 to 13 for manual and 14 to 16 for auto.
            GensetSuperstateEnum.Add(12, "Man Cranking");
            GensetSuperstateEnum.Add(13, "Man Crank Pause");
            // Auto Starter Engaged on 14 is three keys after its manual twin on 11. Cranking and
            // crank pause keep the same three-key gap.
            GensetSuperstateEnum.Add(14, "Auto Starter Engaged");
            GensetSuperstateEnum.Add(15, "Auto Cranking");
            GensetSuperstateEnum.Add(16, "Auto Crank Pause");
            // Wait To Start reverses the order: manual on 17 comes before auto on 18, one key
            // apart.
            GensetSuperstateEnum.Add(17, "Man Wait To Start");
            GensetSuperstateEnum.Add(18, "Auto Wait To Start");
            // The auto run sub-states on 19 to 26 have manual counterparts on 31 to 38 in the same
            // order, twelve keys apart. For example, 23 "Auto Synching" pairs with 35 "Man
            // Synching", and 26 pairs with 38.
            GensetSuperstateEnum.Add(19, "Auto Run Load Sharing");
            GensetSuperstateEnum.Add(20, "Auto Comm Loss First On");
            GensetSuperstateEnum.Add(21, "Auto First On");
            GensetSuperstateEnum.Add(22, "Auto Run Offline");
            GensetSuperstateEnum.Add(23, "Auto Synching");
            GensetSuperstateEnum.Add(24, "Auto Run System Load Control");
            GensetSuperstateEnum.Add(25, "Auto Run System Sync");
            GensetSuperstateEnum.Add(26, "Auto Run Transitioning");
            // Keys 27 to 30 lie between the auto run on 19 to 26 and the manual run on 31 to 38,
            // and have no counterpart on either side.
            GensetSuperstateEnum.Add(27, "Stopped By Gen Mgmt");
            GensetSuperstateEnum.Add(28, "ECM Powered");
            // "Fault Stopped" on 29 comes before "Fault Stopping" on 30, while the plain pair does
            // the same on 40 and 41.
            GensetSuperstateEnum.Add(29, "Fault Stopped");
            GensetSuperstateEnum.Add(30, "Fault Stopping");
            GensetSuperstateEnum.Add(31, "Man Run Load Sharing");
            GensetSuperstateEnum.Add(32, "Man Comm Loss First On");
            GensetSuperstateEnum.Add(33, "Man First On");
            GensetSuperstateEnum.Add(34, "Man Run Offline");
            GensetSuperstateEnum.Add(35, "Man Synching");
            GensetSuperstateEnum.Add(36, "Man Run System Load Control");
            GensetSuperstateEnum.Add(37, "Man Run System Sync");
            GensetSuperstateEnum.Add(38, "Man Run Transitioning");
            // Key 39 follows the manual run on 38. Twelve keys lower is 27, which already holds
            // "Stopped By Gen Mgmt", so 39 has no auto counterpart.
            GensetSuperstateEnum.Add(39, "Man Run Undefined 2");
            // "Stopped Off" on 40 and "Stop Off" on 3 differ by a single word and are separate
            // keys.
            GensetSuperstateEnum.Add(40, "Stopped Off");
            // Stopping on 41 is the highest key. The keys run from 0 with no gap, so Count is 42
            // and each key equals its index.
            GensetSuperstateEnum.Add(41, "Stopping");

            // Registered as GensetSuperstate with all 42 labels, keys 0 to 41.
            ParameterEnum gensetSuperstateEnum = new ParameterEnum(
                "GensetSuperstate",
                typeof(GensetSuperstate),
                false,
                GensetSuperstateEnum);

            // Four gauge styles on keys 0 to 3, with the half gauge on 0.
            SortedList<long, string> GraphicalGaugeTypeEnum = new SortedList<long, string>();
            GraphicalGaugeTypeEnum.Add(0, "Half Gauge");
            // Full on 1 follows half on 0. The vertical gauge and the tile take 2 and 3.
            GraphicalGaugeTypeEnum.Add(1, "Full Gauge");
            GraphicalGaugeTypeEnum.Add(2, "Vertical Gauge");
            GraphicalGaugeTypeEnum.Add(3, "Tile");

            // Registered under "GaugeType", which is shorter than the GraphicalGaugeType variable
            // name.
            ParameterEnum graphicalGaugeTypeEnum = new ParameterEnum(
                "GaugeType",
                typeof(GaugeType),
                false,
                GraphicalGaugeTypeEnum);

            // Three severities on keys 0 to 2, with the notice label on 0.
            SortedList<long, string> EventSeverityEnum = new SortedList<long, string>();
            EventSeverityEnum.Add(0, "Notice");
            // The labels go from notice to fault as the key rises: notice 0, warning 1, fault 2.
            EventSeverityEnum.Add(1, "Warning");
            EventSeverityEnum.Add(2, "Fault");

            // The three-key severity table goes in under EventSeverity.
            ParameterEnum eventSeverityEnum = new ParameterEnum(
                "EventSeverity",
                typeof(EventSeverity),
                false,
                EventSeverityEnum);

            // Eight labels on keys 0 to 7, with 0 as "Not A Fault" so a zero value means no
            // shutdown. The table is registered as "FaultDetails", although the variable is named
            // after shutdown state.
            SortedList<long, string> ShutdownStateEnum = new SortedList<long, string>();
            ShutdownStateEnum.Add(0, "Not A Fault");
            // Emergency on 1 is the first of the shutdown labels.
            ShutdownStateEnum.Add(1, "Emergency Shutdown");
            ShutdownStateEnum.Add(2, "Hot Fast Shutdown");
            // Hot fast on 2 and cool on 3 are both shutdowns. The trip labels start on 5.
            ShutdownStateEnum.Add(3, "Cool Shutdown");
            ShutdownStateEnum.Add(4, "Soft Slow Shutdown");
            // Hard Trip on 5 and Soft Trip on 6 are the two trip labels.
            ShutdownStateEnum.Add(5, "Hard Trip");
            ShutdownStateEnum.Add(6, "Soft Trip");
            // Soft Unload on 7 is the highest key. A raw 8 has no key.
            ShutdownStateEnum.Add(7, "Soft Unload");

            ParameterEnum shutdownStateEnum = new ParameterEnum(
                "FaultDetails",
                typeof(FaultDetails),
                false,
                ShutdownStateEnum);

            // Four keys, 0 to 3, with "User Max" on the highest key.
            SortedList<long, string> UserTypeEnum = new SortedList<long, string>();
            // Operator on 0 is also the label for an unset value.
            UserTypeEnum.Add(0, "Operator");
            UserTypeEnum.Add(1, "Distributor");
            // Factory is key 2 in this table, while AccessLevel.Factory in this namespace is 3.
            // The two numbers belong to different scales, so one cannot stand in for the other.
            UserTypeEnum.Add(2, "Factory");
            UserTypeEnum.Add(3, "User Max");

            // Registered as UserType with four keys; the name matches the variable.
            ParameterEnum userTypeEnum = new ParameterEnum(
                "UserType",
                typeof(UserType),
                false,
                UserTypeEnum);

            // Only two keys, 0 and 7728. Every other raw vendor value has no label in this table.
            SortedList<long, string> VendorEnum = new SortedList<long, string>();
            VendorEnum.Add(0, "None");
            // Key 7728 is added after 0, so Count is two and no key lies anywhere from 1 to 7727.
            VendorEnum.Add(7728, "Brivetia Company");

            // Registered as Vendor with its two keys, 0 and 7728. It is the last wrapper built
            // before the array.
            ParameterEnum vendorEnum = new ParameterEnum(
                "Vendor",
                typeof(Vendor),
                false,
                VendorEnum);

            // Each entry passes twelve positional arguments in one fixed order: ParameterId,
            // display label, category, TypeCode, label table or null, WriteAccess, a long, an int,
            // ParameterAttributes, units, another int, and a Version or null. Two-state entries
            // use TypeCode.Int16, a label table and 1 for the long. Analog entries use
            // TypeCode.Single, a null table and long.MaxValue. Every entry uses WriteAccess.None
            // and ParameterAttributes.None. Because several arguments are plain strings and
            // numbers, swapping two of them still compiles. The array keeps the written order, and
            // its length is just the number of initializers.
            ParameterDefinition[] ApmIdentifierList = new ParameterDefinition[]{
                //Digital Outputs
                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition2VoltagePhaseConnection,
                    "15 Relay I/O Module Relay K1",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition2PowerRating,
                    "15 Relay I/O Module Relay K2",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition3Enabled,
                    "15 Relay I/O Module Relay K3",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition3Voltage,
                    "15 Relay I/O Module Relay K4",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition3Phase,
                    "15 Relay I/O Module Relay K5",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition3Frequency,
                    "15 Relay I/O Module Relay K6",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition3VoltagePhaseConnection,
                    "15 Relay I/O Module Relay K7",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition3PowerRating,
                    "15 Relay I/O Module Relay K8",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition4Enabled,
                    "15 Relay I/O Module Relay K9",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition4Voltage,
                    "15 Relay I/O Module Relay K10",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition4VoltagePhase,
                    "15 Relay I/O Module Relay K11",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition4Frequency,
                    "15 Relay I/O Module Relay K12",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition4VoltagePhaseConnection,
                    "15 Relay I/O Module Relay K13",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition4PowerRating,
                    "15 Relay I/O Module Relay K14",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInOffButton,
                    "OFF Button",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInAutoButton,
                    "AUTO Button",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInRunButton,
                    "RUN Button",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInExcitationOverVoltage,
                    "Excitation Over Voltage",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInFuelLeakAlarm,
                    "Fuel Leak Alarm",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInRemoteStart,
                    "Remote Start",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInBreakerClosed,
                    "Breaker Closed",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInBreakerTripped,
                    "Breaker Tripped",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInGroundFaultRelay,
                    "Ground Fault Relay",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInKeySwitchAuto,
                    "Key Switch Auto",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalInKeySwitchRun,
                    "Key Switch Run",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalOutAlarmSilenceLed,
                    "Alarm Silence LED",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalOutWarnLed,
                    "Warn LED",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalOutFaultLed,
                    "Fault LED",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.AtsTotalHoursInStandby,
                    "Common Failure",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.DigitalOutCommonWarning,
                    "Common Warning",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.CloseBreaker,
                    "Close Breaker",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.TripBreaker,
                    "Trip Breaker",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed1,
                    "Priority 1 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed2,
                    "Priority 2 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed3,
                    "Priority 3 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed4,
                    "Priority 4 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed5,
                    "Priority 5 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed6,
                    "Priority 6 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed7,
                    "Priority 7 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed8,
                    "Priority 8 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed9,
                    "Priority 9 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed10,
                    "Priority 10 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed11,
                    "Priority 11 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed12,
                    "Priority 12 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed13,
                    "Priority 13 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed14,
                    "Priority 14 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed15,
                    "Priority 15 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.PriorityLoadShed16,
                    "Priority 16 Load Shed",
                    "Digital IO",
                    TypeCode.Int16,
                    yesNoBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    null),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition5Voltage,
                    "15 Relay I/O Module Digital Input 1",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition5VoltagePhase,
                    "15 Relay I/O Module Digital Input 2",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition5Frequency,
                    "15 Relay I/O Module Digital Input 3",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.VoltageSelectorSwitchPosition5VoltagePhaseConnection,
                    "15 Relay I/O Module Digital Input 4",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.SystemLoadControl,
                    "KD Series I/O Module 1 Digital Input 0",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.SystemSyncControl,
                    "KD Series I/O Module 1 Digital Input 1",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.TrimsEnabled,
                    "KD Series I/O Module 1 Digital Input 2",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.SystemRealLoadControlGain,
                    "KD Series I/O Module 1 Digital Input 3",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.SystemRealLoadControlReset,
                    "KD Series I/O Module 1 Digital Input 4",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RealPowerSharingProportionalGain,
                    "KD Series I/O Module 1 Digital Input 5",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RealPowerSharingIntegralGain,
                    "KD Series I/O Module 1 Digital Input 6",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RealPowerSharingDerivativeGain,
                    "KD Series I/O Module 1 Digital Input 7",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.TorqueSharingProportionalGain,
                    "KD Series I/O Module 1 Relay Output 0",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.TorqueSharingIntegralGain,
                    "KD Series I/O Module 1 Relay Output 1",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.TorqueSharingDerivativeGain,
                    "KD Series I/O Module 1 Relay Output 2",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.FrequencyTrimProportionalGain,
                    "KD Series I/O Module 1 Relay Output 3",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.FrequencyTrimIntegralGain,
                    "KD Series I/O Module 2 Digital Input 0",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.FrequencyTrimDerivativeGain,
                    "KD Series I/O Module 2 Digital Input 1",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RealPowerBaseloadProportionalGain,
                    "KD Series I/O Module 2 Digital Input 2",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RealPowerBaseloadIntegralGain,
                    "KD Series I/O Module 2 Digital Input 3",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RealPowerBaseloadDerivativeGain,
                    "KD Series I/O Module 2 Digital Input 4",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.SystemRealLoadControlProportionalGain,
                    "KD Series I/O Module 2 Digital Input 5",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.SystemRealLoadControlIntegralGain,
                    "KD Series I/O Module 2 Digital Input 6",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.SystemRealLoadControlDerivativeGain,
                    "KD Series I/O Module 2 Digital Input 7",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo2RelayOut0,
                    "KD Series I/O Module 2 Relay Output 0",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo2RelayOut1,
                    "KD Series I/O Module 2 Relay Output 1",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo2RelayOut2,
                    "KD Series I/O Module 2 Relay Output 2",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo2RelayOut3,
                    "KD Series I/O Module 2 Relay Output 3",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3DigitalIn0,
                    "KD Series I/O Module 3 Digital Input 0",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3DigitalIn1,
                    "KD Series I/O Module 3 Digital Input 1",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3DigitalIn2,
                    "KD Series I/O Module 3 Digital Input 2",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3DigitalIn3,
                    "KD Series I/O Module 3 Digital Input 3",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3DigitalIn4,
                    "KD Series I/O Module 3 Digital Input 4",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3DigitalIn5,
                    "KD Series I/O Module 3 Digital Input 5",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3DigitalIn6,
                    "KD Series I/O Module 3 Digital Input 6",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3DigitalIn7,
                    "KD Series I/O Module 3 Digital Input 7",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3RelayOut0,
                    "KD Series I/O Module 3 Relay Output 0",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3RelayOut1,
                    "KD Series I/O Module 3 Relay Output 1",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3RelayOut2,
                    "KD Series I/O Module 3 Relay Output 2",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo3RelayOut3,
                    "KD Series I/O Module 3 Relay Output 3",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4DigitalIn0,
                    "KD Series I/O Module 4 Digital Input 0",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4DigitalIn1,
                    "KD Series I/O Module 4 Digital Input 1",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4DigitalIn2,
                    "KD Series I/O Module 4 Digital Input 2",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4DigitalIn3,
                    "KD Series I/O Module 4 Digital Input 3",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4DigitalIn4,
                    "KD Series I/O Module 4 Digital Input 4",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4DigitalIn5,
                    "KD Series I/O Module 4 Digital Input 5",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4DigitalIn6,
                    "KD Series I/O Module 4 Digital Input 6",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4DigitalIn7,
                    "KD Series I/O Module 4 Digital Input 7",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4RelayOut0,
                    "KD Series I/O Module 4 Relay Output 0",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4RelayOut1,
                    "KD Series I/O Module 4 Relay Output 1",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4RelayOut2,
                    "KD Series I/O Module 4 Relay Output 2",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo4RelayOut3,
                    "KD Series I/O Module 4 Relay Output 3",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5DigitalIn0,
                    "KD Series I/O Module 5 Digital Input 0",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5DigitalIn1,
                    "KD Series I/O Module 5 Digital Input 1",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5DigitalIn2,
                    "KD Series I/O Module 5 Digital Input 2",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5DigitalIn3,
                    "KD Series I/O Module 5 Digital Input 3",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5DigitalIn4,
                    "KD Series I/O Module 5 Digital Input 4",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5DigitalIn5,
                    "KD Series I/O Module 5 Digital Input 5",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5DigitalIn6,
                    "KD Series I/O Module 5 Digital Input 6",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5DigitalIn7,
                    "KD Series I/O Module 5 Digital Input 7",
                    "Digital IO",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5RelayOut0,
                    "KD Series I/O Module 5 Relay Output 0",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5RelayOut1,
                    "KD Series I/O Module 5 Relay Output 1",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5RelayOut2,
                    "KD Series I/O Module 5 Relay Output 2",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.KdIo5RelayOut3,
                    "KD Series I/O Module 5 Relay Output 3",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RemoteResetRegisterValue,
                    "Remote Reset",
                    "Digital Output",
                    TypeCode.Int16,
                    booleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RemoteReset,
                    "Remote Reset",
                    "Digital Output",
                    TypeCode.Int16,
                    offOnBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 0, 0)),

                new ParameterDefinition(
                    ParameterId.DigitalInInCoolDown,
                    "In Cooldown",
                    "Digital IO",
                    TypeCode.Int16,
                    activeInactiveBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 3, 0)),

                new ParameterDefinition(
                    ParameterId.DigitalInInWarmup,
                    "In Warmup",
                    "Digital IO",
                    TypeCode.Int16,
                    activeInactiveBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 3, 0)),

                new ParameterDefinition(
                    ParameterId.RegisterReadValueInNormalRun,
                    "In Normal Run",
                    "Digital IO",
                    TypeCode.Int16,
                    activeInactiveBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 3, 0)),

                new ParameterDefinition(
                    ParameterId.DigitalInInFault,
                    "In Fault",
                    "Digital IO",
                    TypeCode.Int16,
                    activeInactiveBooleanEnum,
                    WriteAccess.None,
                    1,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(3, 3, 0)),

                //Analog Inputs
                new ParameterDefinition(
                    ParameterId.IsrAnalogInput1Raw,
                    "Ratio 1 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "%",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.IsrAnalogInput2Raw,
                    "Ratio 2 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "%",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.CoolantTemperatureRaw,
                    "Coolant Temperature Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "Celsius",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.LowFuelLevelRaw,
                    "Low Fuel Level Switch Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.DchcFault,
                    "Battery Charger Fault Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.AuxWarningRaw,
                    "Aux Warning Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.AuxFaultRaw,
                    "Aux Fault Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.AuxRatio1_5Raw,
                    "Ratio 1 5 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.AuxRatio2_5Raw,
                    "Ratio 2 5 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.FuelLevelRaw,
                    "Fuel Level Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "%",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.DifferentialVoltage1Raw,
                    "Differential Voltage 1 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "V",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.DifferentialVoltage2Raw,
                    "Differential Voltage 2 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "V",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.DifferentialVoltage3Raw,
                    "Differential Voltage 3 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "V",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.DifferentialVoltage4Raw,
                    "Differential Voltage 4 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "V",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.SpeedBiasRaw,
                    "Speed Bias Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "V",
                    0,
                    new Version(4, 0, 0)),
                
                new ParameterDefinition(
                    ParameterId.VoltageBiasRaw,
                    "Voltage Bias Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "V",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RdoCurrentThresh1Raw,
                    "RDO Current 1 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RdoCurrentThresh2Raw,
                    "RDO Current 2 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RdoCurrentThresh3Raw,
                    "RDO Current 3 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RdoCurrentThresh4Raw,
                    "RDO Current 4 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RdoCurrentThresh5Raw,
                    "RDO Current 5 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RdoCurrentThresh6Raw,
                    "RDO Current 6 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RdoCurrentThresh7Raw,
                    "RDO Current 7 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RdoCurrentThresh8Raw,
                    "RDO Current 8 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.AnalogIn1Raw,
                    "Analog Input 1 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.AnalogIn2Raw,
                    "Analog Input 2 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueAnalogInput0Channel0,
                    "I/O Module Analog 0 Input 0 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),
                
                new ParameterDefinition(
                    ParameterId.RawValueAnalogInput0Channel1,
                    "I/O Module Analog 0 Input 1 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueAnalogInput0Channel2,
                    "I/O Module Analog 0 Input 2 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueAnalogInput0Channel3,
                    "I/O Module Analog 0 Input 3 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueAnalogOutput0Channel0,
                    "I/O Module Analog 0 Output 0 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueAnalogOutput0Channel1,
                    "I/O Module Analog 0 Output 1 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "A",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueTempInput0Channel0,
                    "I/O Module Temp 0 Input 0 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "Celsius",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueTempInput0Channel1,
                    "I/O Module Temp 0 Input 1 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "Celsius",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueTempInput0Channel2,
                    "I/O Module Temp 0 Input 2 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "Celsius",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueTempInput1Channel0,
                    "I/O Module Temp 1 Input 0 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "Celsius",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.ProportionalGain,
                    "I/O Module Temp 1 Input 1 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "Celsius",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.RawValueTempInput1Channel2,
                    "I/O Module Temp 1 Input 2 Raw",
                    "Analog IO",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,
                    ParameterAttributes.None,
                    "Celsius",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                    ParameterId.DiagnosticTransientIntegralGain,
                    "Custom Analog 1 Value",
                    "Custom Analogs",
                    TypeCode.Single,
                    null,
                    WriteAccess.None,
                    long.MaxValue,
                    1,ParameterAttributes.None,
                    "",
                    0,
                    new Version(4, 0, 0)),

                new ParameterDefinition(
                     ParameterId.CustomAnalogInput2Value,
                     "Custom Analog 2 Value",
                     "Custom Analogs",
                     TypeCode.Single,
                     null,
                     WriteAccess.None,
                     long.MaxValue,
                     1,ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                new ParameterDefinition(
                         ParameterId.SootLevel,
                         "Custom Analog 3 Value",
                         "Custom Analogs",
                         TypeCode.Single,
                         null,
                         WriteAccess.None,
                         long.MaxValue,
                         1,ParameterAttributes.None,
                         "",
                         0,
                         new Version(4, 0, 0)),

                new ParameterDefinition(
                         ParameterId.AshLevel,
                         "Custom Analog 4 Value",
                         "Custom Analogs",
                         TypeCode.Single,
                         null,
                         WriteAccess.None,
                         long.MaxValue,
                         1,ParameterAttributes.None,
                         "",
                         0,
                         new Version(4, 0, 0)),

                new ParameterDefinition(
                         ParameterId.TimeSinceActiveRegen,
                         "Custom Analog 5 Value",
                         "Custom Analogs",
                         TypeCode.Single,
                         null,
                         WriteAccess.None,
                         long.MaxValue,
                         1,ParameterAttributes.None,
                         "",
                         0,
                         new Version(4, 0, 0)),

                new ParameterDefinition(
                         ParameterId.CustomAnalogInput6Value,
                         "Custom Analog 6 Value",
                         "Custom Analogs",
                         TypeCode.Single,
                         null,
                         WriteAccess.None,
                         long.MaxValue,
                         1,ParameterAttributes.None,
                         "",
                         0,
                         new Version(4, 0, 0)),
                new ParameterDefinition(
                         ParameterId.PassiveRegenStatus,
                         "Custom Analog 7 Value",
                         "Custom Analogs",
                         TypeCode.Single,
                         null,
                         WriteAccess.None,
                         long.MaxValue,
                         1,ParameterAttributes.None,
                         "",
                         0,
                         new Version(4, 0, 0)),

                new ParameterDefinition(
                        ParameterId.ActiveRegenStatus,
                        "Custom Analog 8 Value",
                        "Custom Analogs",
                        TypeCode.Single,
                        null,
                        WriteAccess.None,
                        long.MaxValue,
                        1,ParameterAttributes.None,
                        "",
                        0,
                        new Version(4, 0, 0)),

                //Custom Events
                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue0,
                     "Custom Event 1 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue1,
                     "Custom Event 2 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue2,
                     "Custom Event 3 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue3,
                     "Custom Event 4 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue4,
                     "Custom Event 5 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue5,
                     "Custom Event 6 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue6,
                     "Custom Event 7 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue7,
                     "Custom Event 8 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue8,
                     "Custom Event 9 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue9,
                     "Custom Event 10 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue10,
                     "Custom Event 11 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue11,
                     "Custom Event 12 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue12,
                     "Custom Event 13 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue13,
                     "Custom Event 14 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue14,
                     "Custom Event 15 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue15,
                     "Custom Event 16 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue16,
                     "Custom Event 17 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue17,
                     "Custom Event 18 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue18,
                     "Custom Event 19 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue19,
                     "Custom Event 20 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue20,
                     "Custom Event 21 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue21,
                     "Custom Event 22 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue22,
                     "Custom Event 23 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue23,
                     "Custom Event 24 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue24,
                     "Custom Event 25 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue25,
                     "Custom Event 26 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue26,
                     "Custom Event 27 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue27,
                     "Custom Event 28 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue28,
                     "Custom Event 29 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue29,
                     "Custom Event 30 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue30,
                     "Custom Event 31 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.CustomEventInputValue31,
                     "Custom Event 32 In",
                     "Custom Events",
                     TypeCode.Int16,
                     activeInactiveBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                //Input flags 
                 new ParameterDefinition(
                     ParameterId.MaintenanceModeInput,
                     "Maintenance Mode Activation",
                     "Digital IO",
                     TypeCode.Int16,
                     offOnBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),

                 new ParameterDefinition(
                     ParameterId.EmergencyBattleModeInput,
                     "Emergency Battle Mode Activation",
                     "Digital IO",
                     TypeCode.Int16,
                     offOnBooleanEnum,
                     WriteAccess.None,
                     1,
                     1,
                     ParameterAttributes.None,
                     "",
                     0,
                     new Version(4, 0, 0)),
            };


            // The array is returned as built, with no sorting or filtering. Entries whose last
            // argument is null come first; the rest carry 3.0.0, 3.3.0 or 4.0.0, not in ascending
            // order. System.Version compares component by component, so 3.3.0 is greater than
            // 3.0.0 and less than 4.0.0. Nothing in this method compares them. Within one result,
            // entries that share a label table hold the same ParameterEnum reference.
            return ApmIdentifierList;
        }

    }
}
