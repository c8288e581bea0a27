/*
 * Defines one shared ObjectParameterDefinition for each setting of each input and output point.
 * Each definition is built from a ParameterId kind and a point number, and the field name repeats
 * that number as its suffix. Resistive analog points take numbers 100 to 105 and voltage analog
 * points take 106 to 108, each with the same 35 kinds in the same order. Digital inputs take 100
 * to 114 with 10 kinds, and digital outputs take 115 to 118 with 8. Every field is created when
 * the class initializes and nothing here changes it afterwards, so a change must keep kind, number
 * and name in step.
 */
using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.Network.Products
{
    /// <summary>
    /// Holds only public static fields, with no constructor, method or lookup table, so a caller
    /// reaches a setting by naming its field. For example, Dec3500.DigitalOutputLogic117 is the
    /// definition built from ParameterId.DigitalOutputLogic and 117. There are 497 fields in all: 6
    /// × 35 resistive, 3 × 35 voltage, 15 × 10 digital input and 4 × 8 digital output, that is 210
    /// + 105 + 150 + 32. They are initialized in declaration order before any of them is first
    /// read. No initializer refers to another field, so that order does not affect any value.
    /// </summary>
    public static class Dec3500
    {
        /// <summary>
        /// Point 100 is the first resistive analog point, and all 35 of its fields pass 100 as the
        /// second argument and end in 100. The block runs in a fixed order: board and I/O number,
        /// two metered values, six enable and selector kinds, eleven delays, six limits, a
        /// deadband, six relative range kinds and finally the description. Points 101 to 105 and
        /// the voltage points repeat this order exactly. A given kind therefore sits at the same
        /// offset in every analog block; for example, LowWarningLimit is always the 22nd field.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputBoardNumber100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputBoardNumber, 100 );

        /// <summary>
        /// The 100 passed here is not itself a board or I/O number. BoardNumber and IoNumber are
        /// two separate kinds, each of which also carries 100 as its point number. These two kinds
        /// open every block of all four point types in this class, so the first two fields of any
        /// block can always be read the same way.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputIoNumber100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputIoNumber, 100 );

        /// <summary>
        /// Analog blocks carry two metered kinds, MeteredValue and then MeteredRelativeValue, in
        /// the third and fourth positions. Digital blocks put a single Status kind in the third
        /// position instead. Code that walks points of different types therefore cannot assume that
        /// a given position holds the same kind across types.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputMeteredValue100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredValue, 100 );

        /// <summary>
        /// MeteredRelativeValue is a separate ParameterId member from MeteredValue. The plain and
        /// relative readings of point 100 are therefore two distinct definitions that share the
        /// number 100 and differ only in kind.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputMeteredRelativeValue100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredRelativeValue, 100 );

        /// <summary>
        /// Enabled is one of two enable kinds on each analog point; ProtectivesEnabled, three
        /// fields further on, is the other. Digital blocks also have Enabled, placed directly after
        /// Status, but they have no second enable kind.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputEnabled100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEnabled, 100 );

        /// <summary>
        /// The analog kind is named SwitchLogic, while the digital blocks use DigitalInputLogic and
        /// DigitalOutputLogic for the matching setting. A search for SwitchLogic therefore finds
        /// just the nine analog definitions, numbered 100 to 108, and none of the digital ones.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputSwitchLogic100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSwitchLogic, 100 );

        /// <summary>
        /// Function appears in all four point types. In analog blocks it is followed by
        /// ProtectivesEnabled and then Event, while in digital blocks Event follows Function
        /// directly. The position of Event relative to Function therefore depends on the point
        /// type.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputFunction100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputFunction, 100 );

        /// <summary>
        /// ProtectivesEnabled exists for the resistive and voltage points only; no digital input or
        /// output in this class has a protectives kind. It is the 8th field of every analog block.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputProtectivesEnabled100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputProtectivesEnabled, 100 );

        /// <summary>
        /// Event is one of the few kinds shared by all four types. In digital output blocks it is
        /// the last kind before Description, so an output block ends right after its Event field.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputEvent100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEvent, 100 );

        /// <summary>
        /// Sensor is the last of the six enable and selector kinds and appears only in the analog
        /// blocks. The eleven delay kinds start right after it, at the 11th field.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputSensor100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSensor, 100 );

        /// <summary>
        /// The protective inhibit delays come as a low and high pair, with the low side first. The
        /// relative range inhibit times near the end of the block reverse this and put High before
        /// Low. The two pairs therefore cannot be matched up by position.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputLowProtectiveInhibitDelay100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowProtectiveInhibitDelay, 100 );

        public static ObjectParameterDefinition AnalogResistiveInputHighProtectiveInhibitDelay100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighProtectiveInhibitDelay, 100 );

        /// <summary>
        /// Delay and then InhibitDelay are the two delay kinds that digital inputs also carry,
        /// placed in their blocks after Event. Digital outputs have neither, which is why an output
        /// block has 8 fields against an input's 10.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDelay100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDelay, 100 );

        /// <summary>
        /// InhibitDelay is a single kind with no low or high side, separate from the two protective
        /// inhibit delays above it. Together those are three inhibit-named delay definitions per
        /// analog point.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputInhibitDelay100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputInhibitDelay, 100 );

        /// <summary>
        /// NormalDelay has no counterpart among the digital kinds and no low or high variant. It
        /// sits between InhibitDelay and the six level delays as the 15th field of the block.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputNormalDelay100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputNormalDelay, 100 );

        /// <summary>
        /// The six level delays are ordered low warning, critically low warning, high warning,
        /// critically high warning, low shutdown, high shutdown. The six limits below are ordered
        /// low warning, critically low warning, low shutdown, high warning, critically high
        /// warning, high shutdown. Pair a delay with its limit by name, never by position. For
        /// example, the third delay is HighWarningDelay, but the third limit is LowShutdownLimit.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputLowWarningDelay100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningDelay, 100 );

        /// <summary>
        /// CriticallyLowWarningDelay directly follows LowWarningDelay, so the two low warning
        /// delays stay adjacent. LowShutdownDelay, by contrast, is pushed behind both high warning
        /// delays.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningDelay100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningDelay, 100 );

        /// <summary>
        /// HighWarningDelay is the 18th field of the block. Its matching limit, HighWarningLimit,
        /// is the 25th field, seven places later rather than the six that a parallel layout would
        /// give.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputHighWarningDelay100  =
           new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningDelay, 100 );

        /// <summary>
        /// CriticallyHighWarningDelay completes the four warning delays. Low and high alternate
        /// here, whereas the limits list all low kinds before any high one.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningDelay100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningDelay, 100 );

        /// <summary>
        /// The shutdown delays close the delay group as a low and high pair, in fields 20 and 21.
        /// The limit group that follows does not keep the two shutdown kinds together.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownDelay100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownDelay, 100 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownDelay100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownDelay, 100 );

        /// <summary>
        /// Six limit kinds follow, all low ones first (low warning, critically low warning, low
        /// shutdown) and then the matching three high ones. For point 100 each limit passes 100.
        /// The same kind for point 103, for example, is LowWarningLimit103, built from
        /// AnalogResistiveInputLowWarningLimit and 103.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputLowWarningLimit100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningLimit, 100 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningLimit100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningLimit, 100 );

        /// <summary>
        /// LowShutdownLimit is the third limit, whereas LowShutdownDelay is the fifth delay. This
        /// is the position mismatch to watch when a delay and its limit are edited together.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownLimit100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownLimit, 100 );

        /// <summary>
        /// HighWarningLimit opens the high half of the limit group as the 25th field, directly
        /// after the three low limits.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputHighWarningLimit100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningLimit, 100 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningLimit100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningLimit, 100 );

        /// <summary>
        /// HighShutdownLimit ends the limit group. The kind after it is the single Deadband, which,
        /// like NormalDelay, has no low or high variant.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownLimit100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownLimit, 100 );

        /// <summary>
        /// This kind is spelled Deadband, while the relative range one below is
        /// RelativeRangeLimitDeadBand with a capital B. A case-sensitive search for one spelling
        /// misses the other.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDeadband100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDeadband, 100 );

        /// <summary>
        /// Six relative range kinds follow: upper and lower limits, one deadband, a high and a low
        /// inhibit time, and one delay. Unlike the level limits, the pair shares a single deadband
        /// and a single delay rather than a delay per side. The sides are called Upper and Lower
        /// for the limits but High and Low for the inhibit times.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputRelativeUpperRangeLimit100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeUpperRangeLimit, 100 );

        /// <summary>
        /// RelativeLowerRangeLimit follows the upper one, so this pair is ordered upper first. The
        /// level limits above are the other way round and start from the low side.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputRelativeLowerRangeLimit100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeLowerRangeLimit, 100 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDeadBand100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDeadBand, 100 );

        /// <summary>
        /// The inhibit times run high then low, the reverse of the protective inhibit delays near
        /// the top of the block. Their names also end in InhibitTime rather than InhibitDelay.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeHighLimitInhibitTime100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeHighLimitInhibitTime, 100 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLowLimitInhibitTime100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLowLimitInhibitTime, 100 );

        /// <summary>
        /// RelativeRangeLimitDelay is the last setting before Description and the 34th field of
        /// every analog block.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDelay100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDelay, 100 );

        /// <summary>
        /// Description closes every block of every point type, so it marks the boundary before the
        /// next point's BoardNumber. Here it is followed by BoardNumber101.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDescription100  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDescription, 100 );

        /// <summary>
        /// Point 101 is the second resistive point (100 + 1) and repeats the 35 kinds of point 100
        /// in the same order. Only the number changes, and it appears twice in each field, as the
        /// name suffix and as the argument. The two must stay equal, from BoardNumber101 through
        /// Description101.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputBoardNumber101  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputBoardNumber, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputIoNumber101  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputIoNumber, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredValue101  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredValue, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredRelativeValue101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredRelativeValue, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputEnabled101  =
            new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEnabled, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputSwitchLogic101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSwitchLogic, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputFunction101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputFunction, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputProtectivesEnabled101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputProtectivesEnabled, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputEvent101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEvent, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputSensor101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSensor, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputLowProtectiveInhibitDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowProtectiveInhibitDelay, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputHighProtectiveInhibitDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighProtectiveInhibitDelay, 101 );

        /// <summary>
        /// Delay101 is the 13th field of this block, matching Delay100 in the block before. Each
        /// analog kind keeps the same offset from block to block.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDelay, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputInhibitDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputInhibitDelay, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputNormalDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputNormalDelay, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputLowWarningDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningDelay, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningDelay, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningDelay, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningDelay, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownDelay, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownDelay, 101 );

        /// <summary>
        /// LowWarningLimit101 is the 22nd field of this block, just as LowWarningLimit100 is of the
        /// previous one. This offset holds across all nine analog blocks.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputLowWarningLimit101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningLimit, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningLimit101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningLimit, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownLimit101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownLimit, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningLimit101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningLimit, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningLimit101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningLimit, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownLimit101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownLimit, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputDeadband101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDeadband, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeUpperRangeLimit101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeUpperRangeLimit, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeLowerRangeLimit101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeLowerRangeLimit, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDeadBand101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDeadBand, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeHighLimitInhibitTime101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeHighLimitInhibitTime, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLowLimitInhibitTime101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLowLimitInhibitTime, 101 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDelay101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDelay, 101 );

        /// <summary>
        /// Description101 ends the second resistive block. At this point 2 × 35 = 70 resistive
        /// definitions exist.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDescription101  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDescription, 101 );

        /// <summary>
        /// Point 102 is the third resistive point (100 + 2), with the same 35 kinds again. Every
        /// field from here to Description102 must pass 102.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputBoardNumber102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputBoardNumber, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputIoNumber102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputIoNumber, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredValue102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredValue, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredRelativeValue102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredRelativeValue, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputEnabled102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEnabled, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputSwitchLogic102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSwitchLogic, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputFunction102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputFunction, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputProtectivesEnabled102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputProtectivesEnabled, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputEvent102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEvent, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputSensor102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSensor, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputLowProtectiveInhibitDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowProtectiveInhibitDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputHighProtectiveInhibitDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighProtectiveInhibitDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputInhibitDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputInhibitDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputNormalDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputNormalDelay, 102 );

        /// <summary>
        /// LowWarningDelay102 is the 16th field of this block. Its limit, LowWarningLimit102, is
        /// the 22nd, six fields on, the one level pair whose distance matches the parallel layout.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputLowWarningDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownDelay, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputLowWarningLimit102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningLimit, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningLimit102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningLimit, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownLimit102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownLimit, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningLimit102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningLimit, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningLimit102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningLimit, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownLimit102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownLimit, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputDeadband102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDeadband, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeUpperRangeLimit102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeUpperRangeLimit, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeLowerRangeLimit102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeLowerRangeLimit, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDeadBand102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDeadBand, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeHighLimitInhibitTime102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeHighLimitInhibitTime, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLowLimitInhibitTime102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLowLimitInhibitTime, 102 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDelay102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDelay, 102 );

        /// <summary>
        /// Description102 closes the third resistive block, bringing the resistive total to 3 × 35
        /// = 105.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDescription102  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDescription, 102 );

        /// <summary>
        /// Point 103 is the fourth resistive point (100 + 3). Its fields run from BoardNumber103 to
        /// Description103, all passing 103.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputBoardNumber103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputBoardNumber, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputIoNumber103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputIoNumber, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredValue103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredValue, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredRelativeValue103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredRelativeValue, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputEnabled103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEnabled, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputSwitchLogic103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSwitchLogic, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputFunction103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputFunction, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputProtectivesEnabled103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputProtectivesEnabled, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputEvent103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEvent, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputSensor103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSensor, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputLowProtectiveInhibitDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowProtectiveInhibitDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputHighProtectiveInhibitDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighProtectiveInhibitDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputInhibitDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputInhibitDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputNormalDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputNormalDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputLowWarningDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownDelay, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputLowWarningLimit103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningLimit, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningLimit103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningLimit, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownLimit103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownLimit, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningLimit103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningLimit, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningLimit103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningLimit, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownLimit103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownLimit, 103 );

        /// <summary>
        /// Deadband103 is the 28th field, between the limit group and the six relative range kinds,
        /// as in every analog block.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDeadband103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDeadband, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeUpperRangeLimit103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeUpperRangeLimit, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeLowerRangeLimit103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeLowerRangeLimit, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDeadBand103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDeadBand, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeHighLimitInhibitTime103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeHighLimitInhibitTime, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLowLimitInhibitTime103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLowLimitInhibitTime, 103 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDelay103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDelay, 103 );

        /// <summary>
        /// Description103 ends the fourth resistive block; 4 × 35 = 140 resistive definitions exist
        /// so far.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDescription103  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDescription, 103 );

        /// <summary>
        /// Point 104 is the fifth resistive point (100 + 4), with the same 35 kinds and the number
        /// 104 in every suffix and argument.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputBoardNumber104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputBoardNumber, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputIoNumber104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputIoNumber, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredValue104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredValue, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredRelativeValue104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredRelativeValue, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputEnabled104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEnabled, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputSwitchLogic104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSwitchLogic, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputFunction104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputFunction, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputProtectivesEnabled104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputProtectivesEnabled, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputEvent104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEvent, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputSensor104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSensor, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputLowProtectiveInhibitDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowProtectiveInhibitDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputHighProtectiveInhibitDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighProtectiveInhibitDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputInhibitDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputInhibitDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputNormalDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputNormalDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputLowWarningDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownDelay, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputLowWarningLimit104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningLimit, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningLimit104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningLimit, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownLimit104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownLimit, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningLimit104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningLimit, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningLimit104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningLimit, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownLimit104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownLimit, 104 );

        /// <summary>
        /// The Deadband kind of point 104 keeps the lower-case b spelling, unlike
        /// RelativeRangeLimitDeadBand104 three fields later.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDeadband104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDeadband, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeUpperRangeLimit104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeUpperRangeLimit, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeLowerRangeLimit104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeLowerRangeLimit, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDeadBand104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDeadBand, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeHighLimitInhibitTime104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeHighLimitInhibitTime, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLowLimitInhibitTime104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLowLimitInhibitTime, 104 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDelay104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDelay, 104 );

        /// <summary>
        /// Description104 ends the fifth resistive block, for a total of 5 × 35 = 175.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDescription104  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDescription, 104 );

        /// <summary>
        /// Point 105 is the sixth and last resistive point (100 + 5). Numbers after 105 go to
        /// voltage points rather than further resistive ones.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputBoardNumber105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputBoardNumber, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputIoNumber105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputIoNumber, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredValue105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredValue, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputMeteredRelativeValue105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputMeteredRelativeValue, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputEnabled105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEnabled, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputSwitchLogic105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSwitchLogic, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputFunction105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputFunction, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputProtectivesEnabled105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputProtectivesEnabled, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputEvent105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputEvent, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputSensor105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputSensor, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputLowProtectiveInhibitDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowProtectiveInhibitDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputHighProtectiveInhibitDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighProtectiveInhibitDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputInhibitDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputInhibitDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputNormalDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputNormalDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputLowWarningDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownDelay, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputLowWarningLimit105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowWarningLimit, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyLowWarningLimit105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyLowWarningLimit, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputLowShutdownLimit105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputLowShutdownLimit, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputHighWarningLimit105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighWarningLimit, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputCriticallyHighWarningLimit105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputCriticallyHighWarningLimit, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputHighShutdownLimit105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputHighShutdownLimit, 105 );

        /// <summary>
        /// Deadband105 and the relative range kinds after it close the last resistive block, in the
        /// same order as for points 100 to 104.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDeadband105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDeadband, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeUpperRangeLimit105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeUpperRangeLimit, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeLowerRangeLimit105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeLowerRangeLimit, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDeadBand105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDeadBand, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeHighLimitInhibitTime105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeHighLimitInhibitTime, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLowLimitInhibitTime105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLowLimitInhibitTime, 105 );

        public static ObjectParameterDefinition AnalogResistiveInputRelativeRangeLimitDelay105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputRelativeRangeLimitDelay, 105 );

        /// <summary>
        /// Description105 is the 210th and last resistive definition (6 × 35). The next field
        /// switches kind to AnalogVoltageInput.
        /// </summary>
        public static ObjectParameterDefinition AnalogResistiveInputDescription105  =
        new ObjectParameterDefinition( ParameterId.AnalogResistiveInputDescription, 105 );

        /// <summary>
        /// Voltage points use AnalogVoltageInput kinds and continue the numbering at 106 instead of
        /// restarting at 100. Across both analog types, each number from 100 to 108 therefore
        /// belongs to exactly one analog point. Their 35 kinds mirror the resistive ones one for
        /// one. Swapping Resistive for Voltage in a field name and changing the number gives its
        /// voltage counterpart, for example AnalogResistiveInputSensor100 and
        /// AnalogVoltageInputSensor106.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputBoardNumber106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputBoardNumber, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputIoNumber106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputIoNumber, 106 );

        /// <summary>
        /// The voltage metered kinds are AnalogVoltageInputMeteredValue and
        /// AnalogVoltageInputMeteredRelativeValue. They are distinct ParameterId members from the
        /// resistive ones, even though the names differ by a single word.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputMeteredValue106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputMeteredValue, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputMeteredRelativeValue106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputMeteredRelativeValue, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputEnabled106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputEnabled, 106 );

        /// <summary>
        /// The voltage blocks keep the SwitchLogic name, so both analog types share the same kind
        /// names apart from the Resistive or Voltage word.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputSwitchLogic106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputSwitchLogic, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputFunction106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputFunction, 106 );

        /// <summary>
        /// ProtectivesEnabled also exists for voltage points, keeping the analog blocks identical
        /// in length at 35 fields each.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputProtectivesEnabled106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputProtectivesEnabled, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputEvent106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputEvent, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputSensor106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputSensor, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputLowProtectiveInhibitDelay106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowProtectiveInhibitDelay, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputHighProtectiveInhibitDelay106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighProtectiveInhibitDelay, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputDelay106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputDelay, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputInhibitDelay106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputInhibitDelay, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputNormalDelay106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputNormalDelay, 106 );

        /// <summary>
        /// The six voltage level delays keep the resistive order of low warning, critically low
        /// warning, high warning, critically high warning, low shutdown and high shutdown. The same
        /// pairing-by-name rule applies here.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputLowWarningDelay106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowWarningDelay, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyLowWarningDelay106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyLowWarningDelay, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputHighWarningDelay106  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighWarningDelay, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyHighWarningDelay106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyHighWarningDelay, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputLowShutdownDelay106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowShutdownDelay, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputHighShutdownDelay106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighShutdownDelay, 106 );

        /// <summary>
        /// The voltage limits keep the same low-first order as the resistive ones: LowWarning,
        /// CriticallyLowWarning and LowShutdown, then the three high kinds.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputLowWarningLimit106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowWarningLimit, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyLowWarningLimit106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyLowWarningLimit, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputLowShutdownLimit106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowShutdownLimit, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputHighWarningLimit106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighWarningLimit, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyHighWarningLimit106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyHighWarningLimit, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputHighShutdownLimit106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighShutdownLimit, 106 );

        /// <summary>
        /// The voltage Deadband kind keeps the resistive spelling, and the relative one is again
        /// RelativeRangeLimitDeadBand with a capital B.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputDeadband106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputDeadband, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeUpperRangeLimit106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeUpperRangeLimit, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeLowerRangeLimit106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeLowerRangeLimit, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeLimitDeadBand106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeLimitDeadBand, 106 );

        /// <summary>
        /// The voltage inhibit times are also ordered high before low, the reverse of the
        /// protective inhibit delays at the top of this block.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeHighLimitInhibitTime106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeHighLimitInhibitTime, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeLowLimitInhibitTime106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeLowLimitInhibitTime, 106 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeLimitDelay106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeLimitDelay, 106 );

        /// <summary>
        /// Description106 closes the first voltage block, 35 fields after BoardNumber106; 210 + 35
        /// = 245 analog definitions exist at this point.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputDescription106  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputDescription, 106 );

        /// <summary>
        /// Point 107 is the second voltage point (106 + 1), with the same 35 AnalogVoltageInput
        /// kinds and 107 in every suffix and argument.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputBoardNumber107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputBoardNumber, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputIoNumber107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputIoNumber, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputMeteredValue107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputMeteredValue, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputMeteredRelativeValue107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputMeteredRelativeValue, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputEnabled107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputEnabled, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputSwitchLogic107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputSwitchLogic, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputFunction107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputFunction, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputProtectivesEnabled107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputProtectivesEnabled, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputEvent107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputEvent, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputSensor107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputSensor, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputLowProtectiveInhibitDelay107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowProtectiveInhibitDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputHighProtectiveInhibitDelay107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighProtectiveInhibitDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputDelay107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputInhibitDelay107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputInhibitDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputNormalDelay107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputNormalDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputLowWarningDelay107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowWarningDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyLowWarningDelay107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyLowWarningDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputHighWarningDelay107  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighWarningDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyHighWarningDelay107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyHighWarningDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputLowShutdownDelay107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowShutdownDelay, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputHighShutdownDelay107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighShutdownDelay, 107 );

        /// <summary>
        /// LowWarningLimit107 is the 22nd field of its block, the same offset it has in every
        /// resistive and voltage block.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputLowWarningLimit107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowWarningLimit, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyLowWarningLimit107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyLowWarningLimit, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputLowShutdownLimit107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowShutdownLimit, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputHighWarningLimit107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighWarningLimit, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyHighWarningLimit107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyHighWarningLimit, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputHighShutdownLimit107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighShutdownLimit, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputDeadband107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputDeadband, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeUpperRangeLimit107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeUpperRangeLimit, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeLowerRangeLimit107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeLowerRangeLimit, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeLimitDeadBand107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeLimitDeadBand, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeHighLimitInhibitTime107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeHighLimitInhibitTime, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeLowLimitInhibitTime107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeLowLimitInhibitTime, 107 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeLimitDelay107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeLimitDelay, 107 );

        /// <summary>
        /// Description107 brings the voltage total to 2 × 35 = 70.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputDescription107  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputDescription, 107 );

        /// <summary>
        /// Point 108 is the third and last voltage point (106 + 2) and the highest number given to
        /// any analog point in this class.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputBoardNumber108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputBoardNumber, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputIoNumber108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputIoNumber, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputMeteredValue108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputMeteredValue, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputMeteredRelativeValue108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputMeteredRelativeValue, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputEnabled108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputEnabled, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputSwitchLogic108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputSwitchLogic, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputFunction108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputFunction, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputProtectivesEnabled108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputProtectivesEnabled, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputEvent108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputEvent, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputSensor108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputSensor, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputLowProtectiveInhibitDelay108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowProtectiveInhibitDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputHighProtectiveInhibitDelay108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighProtectiveInhibitDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputDelay108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputInhibitDelay108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputInhibitDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputNormalDelay108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputNormalDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputLowWarningDelay108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowWarningDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyLowWarningDelay108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyLowWarningDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputHighWarningDelay108  =
           new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighWarningDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyHighWarningDelay108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyHighWarningDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputLowShutdownDelay108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowShutdownDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputHighShutdownDelay108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighShutdownDelay, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputLowWarningLimit108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowWarningLimit, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyLowWarningLimit108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyLowWarningLimit, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputLowShutdownLimit108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputLowShutdownLimit, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputHighWarningLimit108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighWarningLimit, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputCriticallyHighWarningLimit108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputCriticallyHighWarningLimit, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputHighShutdownLimit108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputHighShutdownLimit, 108 );

        /// <summary>
        /// Deadband108 is the last Deadband kind in the class; digital points have no deadband.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputDeadband108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputDeadband, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeUpperRangeLimit108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeUpperRangeLimit, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeLowerRangeLimit108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeLowerRangeLimit, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeLimitDeadBand108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeLimitDeadBand, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeHighLimitInhibitTime108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeHighLimitInhibitTime, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeLowLimitInhibitTime108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeLowLimitInhibitTime, 108 );

        public static ObjectParameterDefinition AnalogVoltageInputRelativeRangeLimitDelay108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputRelativeRangeLimitDelay, 108 );

        /// <summary>
        /// Description108 is the 315th analog definition, the sum of 210 resistive and 105 voltage
        /// definitions. From here the fields switch to digital kinds and the numbering starts over
        /// at 100.
        /// </summary>
        public static ObjectParameterDefinition AnalogVoltageInputDescription108  =
            new ObjectParameterDefinition( ParameterId.AnalogVoltageInputDescription, 108 );

        /// <summary>
        /// Digital input numbering restarts at 100. The numbers 100 to 105 therefore appear with
        /// both AnalogResistiveInput and DigitalInput kinds, and 106 to 108 with both
        /// AnalogVoltageInput and DigitalInput kinds. The number alone does not pick out one point;
        /// only kind and number together do. Each digital input has 10 kinds: BoardNumber,
        /// IoNumber, Status, Enabled, Logic, Function, Event, Delay, InhibitDelay and Description.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 100 );

        /// <summary>
        /// As in the analog blocks, BoardNumber and IoNumber open the digital block as two separate
        /// kinds, each passing the point number 100.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputIoNumber100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 100 );

        /// <summary>
        /// Status takes the place of the two analog metered kinds. It is the third field of every
        /// digital input and output block.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputStatus100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 100 );

        /// <summary>
        /// Enabled follows Status directly. Digital points have no ProtectivesEnabled, so this is
        /// their single enable kind.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputEnabled100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 100 );

        /// <summary>
        /// The digital input kind is DigitalInputLogic, named without the Switch word used by the
        /// analog SwitchLogic kinds.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputLogic100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 100 );

        /// <summary>
        /// Function and then Event follow Logic with nothing in between, unlike the analog blocks,
        /// which place ProtectivesEnabled between them.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputFunction100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 100 );

        public static ObjectParameterDefinition DigitalInputEvent100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 100 );

        /// <summary>
        /// Delay and InhibitDelay are the only delay kinds a digital input has, as the 8th and 9th
        /// fields of its block. There are no level or protective delays.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputDelay100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 100 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 100 );

        /// <summary>
        /// Description ends each digital input block after ten fields, just before the next input's
        /// BoardNumber.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputDescription100  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 100 );

        /// <summary>
        /// Digital input 101 shares its number with resistive point 101. Only the DigitalInput
        /// kinds separate these ten definitions from the 35 AnalogResistiveInput ones that also
        /// pass 101.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 101 );

        public static ObjectParameterDefinition DigitalInputIoNumber101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 101 );

        public static ObjectParameterDefinition DigitalInputStatus101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 101 );

        public static ObjectParameterDefinition DigitalInputEnabled101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 101 );

        public static ObjectParameterDefinition DigitalInputLogic101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 101 );

        public static ObjectParameterDefinition DigitalInputFunction101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 101 );

        public static ObjectParameterDefinition DigitalInputEvent101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 101 );

        public static ObjectParameterDefinition DigitalInputDelay101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 101 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 101 );

        public static ObjectParameterDefinition DigitalInputDescription101  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 101 );

        /// <summary>
        /// Digital input 102 is the third input (100 + 2). Its block spans ten fields from
        /// BoardNumber102 to Description102, all passing 102.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 102 );

        public static ObjectParameterDefinition DigitalInputIoNumber102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 102 );

        public static ObjectParameterDefinition DigitalInputStatus102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 102 );

        public static ObjectParameterDefinition DigitalInputEnabled102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 102 );

        public static ObjectParameterDefinition DigitalInputLogic102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 102 );

        public static ObjectParameterDefinition DigitalInputFunction102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 102 );

        public static ObjectParameterDefinition DigitalInputEvent102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 102 );

        public static ObjectParameterDefinition DigitalInputDelay102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 102 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 102 );

        public static ObjectParameterDefinition DigitalInputDescription102  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 102 );

        /// <summary>
        /// Digital input 103 also shares its number with resistive point 103; after this block 4 ×
        /// 10 = 40 digital input definitions exist.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 103 );

        public static ObjectParameterDefinition DigitalInputIoNumber103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 103 );

        public static ObjectParameterDefinition DigitalInputStatus103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 103 );

        public static ObjectParameterDefinition DigitalInputEnabled103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 103 );

        public static ObjectParameterDefinition DigitalInputLogic103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 103 );

        public static ObjectParameterDefinition DigitalInputFunction103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 103 );

        public static ObjectParameterDefinition DigitalInputEvent103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 103 );

        public static ObjectParameterDefinition DigitalInputDelay103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 103 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 103 );

        public static ObjectParameterDefinition DigitalInputDescription103  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 103 );

        /// <summary>
        /// Digital input 104 keeps the fixed ten-kind order, so Delay104 is the eighth field of
        /// this block, as Delay100 is of the first.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 104 );

        public static ObjectParameterDefinition DigitalInputIoNumber104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 104 );

        public static ObjectParameterDefinition DigitalInputStatus104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 104 );

        public static ObjectParameterDefinition DigitalInputEnabled104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 104 );

        public static ObjectParameterDefinition DigitalInputLogic104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 104 );

        public static ObjectParameterDefinition DigitalInputFunction104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 104 );

        public static ObjectParameterDefinition DigitalInputEvent104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 104 );

        public static ObjectParameterDefinition DigitalInputDelay104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 104 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 104 );

        public static ObjectParameterDefinition DigitalInputDescription104  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 104 );

        /// <summary>
        /// Digital input 105 is the last digital number that also belongs to a resistive point.
        /// From 106 on, the matching analog numbers belong to voltage points instead.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 105 );

        public static ObjectParameterDefinition DigitalInputIoNumber105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 105 );

        public static ObjectParameterDefinition DigitalInputStatus105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 105 );

        public static ObjectParameterDefinition DigitalInputEnabled105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 105 );

        public static ObjectParameterDefinition DigitalInputLogic105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 105 );

        public static ObjectParameterDefinition DigitalInputFunction105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 105 );

        public static ObjectParameterDefinition DigitalInputEvent105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 105 );

        public static ObjectParameterDefinition DigitalInputDelay105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 105 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 105 );

        public static ObjectParameterDefinition DigitalInputDescription105  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 105 );

        /// <summary>
        /// Digital input 106 shares its number with voltage point 106, the first voltage block,
        /// rather than with any resistive point.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 106 );

        public static ObjectParameterDefinition DigitalInputIoNumber106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 106 );

        public static ObjectParameterDefinition DigitalInputStatus106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 106 );

        public static ObjectParameterDefinition DigitalInputEnabled106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 106 );

        public static ObjectParameterDefinition DigitalInputLogic106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 106 );

        public static ObjectParameterDefinition DigitalInputFunction106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 106 );

        public static ObjectParameterDefinition DigitalInputEvent106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 106 );

        public static ObjectParameterDefinition DigitalInputDelay106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 106 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 106 );

        public static ObjectParameterDefinition DigitalInputDescription106  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 106 );

        /// <summary>
        /// Digital input 107 is the eighth input (100 + 7) and shares its number with voltage point
        /// 107.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 107 );

        public static ObjectParameterDefinition DigitalInputIoNumber107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 107 );

        public static ObjectParameterDefinition DigitalInputStatus107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 107 );

        public static ObjectParameterDefinition DigitalInputEnabled107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 107 );

        public static ObjectParameterDefinition DigitalInputLogic107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 107 );

        public static ObjectParameterDefinition DigitalInputFunction107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 107 );

        public static ObjectParameterDefinition DigitalInputEvent107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 107 );

        public static ObjectParameterDefinition DigitalInputDelay107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 107 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 107 );

        public static ObjectParameterDefinition DigitalInputDescription107  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 107 );

        /// <summary>
        /// Digital input 108 is the last digital number with an analog counterpart, since 108 is
        /// the highest voltage point number.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 108 );

        public static ObjectParameterDefinition DigitalInputIoNumber108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 108 );

        public static ObjectParameterDefinition DigitalInputStatus108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 108 );

        public static ObjectParameterDefinition DigitalInputEnabled108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 108 );

        public static ObjectParameterDefinition DigitalInputLogic108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 108 );

        public static ObjectParameterDefinition DigitalInputFunction108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 108 );

        public static ObjectParameterDefinition DigitalInputEvent108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 108 );

        public static ObjectParameterDefinition DigitalInputDelay108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 108 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 108 );

        public static ObjectParameterDefinition DigitalInputDescription108  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 108 );

        /// <summary>
        /// From input 109 through 114, the numbers are used by no analog kind in this class, so
        /// only DigitalInput kinds carry them.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 109 );

        public static ObjectParameterDefinition DigitalInputIoNumber109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 109 );

        public static ObjectParameterDefinition DigitalInputStatus109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 109 );

        public static ObjectParameterDefinition DigitalInputEnabled109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 109 );

        public static ObjectParameterDefinition DigitalInputLogic109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 109 );

        public static ObjectParameterDefinition DigitalInputFunction109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 109 );

        public static ObjectParameterDefinition DigitalInputEvent109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 109 );

        public static ObjectParameterDefinition DigitalInputDelay109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 109 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 109 );

        public static ObjectParameterDefinition DigitalInputDescription109  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 109 );

        /// <summary>
        /// Digital input 110 is the eleventh input; after this block 11 × 10 = 110 digital input
        /// definitions exist.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 110 );

        public static ObjectParameterDefinition DigitalInputIoNumber110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 110 );

        public static ObjectParameterDefinition DigitalInputStatus110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 110 );

        public static ObjectParameterDefinition DigitalInputEnabled110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 110 );

        public static ObjectParameterDefinition DigitalInputLogic110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 110 );

        public static ObjectParameterDefinition DigitalInputFunction110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 110 );

        public static ObjectParameterDefinition DigitalInputEvent110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 110 );

        public static ObjectParameterDefinition DigitalInputDelay110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 110 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 110 );

        public static ObjectParameterDefinition DigitalInputDescription110  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 110 );

        /// <summary>
        /// Delay111 and InhibitDelay111 are the 8th and 9th fields of this block, as in every
        /// digital input block.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 111 );

        public static ObjectParameterDefinition DigitalInputIoNumber111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 111 );

        public static ObjectParameterDefinition DigitalInputStatus111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 111 );

        public static ObjectParameterDefinition DigitalInputEnabled111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 111 );

        public static ObjectParameterDefinition DigitalInputLogic111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 111 );

        public static ObjectParameterDefinition DigitalInputFunction111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 111 );

        public static ObjectParameterDefinition DigitalInputEvent111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 111 );

        public static ObjectParameterDefinition DigitalInputDelay111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 111 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 111 );

        public static ObjectParameterDefinition DigitalInputDescription111  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 111 );

        /// <summary>
        /// Digital input 112 is the thirteenth input; 13 × 10 = 130 digital input definitions exist
        /// once its Description is reached.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 112 );

        public static ObjectParameterDefinition DigitalInputIoNumber112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 112 );

        public static ObjectParameterDefinition DigitalInputStatus112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 112 );

        public static ObjectParameterDefinition DigitalInputEnabled112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 112 );

        public static ObjectParameterDefinition DigitalInputLogic112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 112 );

        public static ObjectParameterDefinition DigitalInputFunction112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 112 );

        public static ObjectParameterDefinition DigitalInputEvent112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 112 );

        public static ObjectParameterDefinition DigitalInputDelay112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 112 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 112 );

        public static ObjectParameterDefinition DigitalInputDescription112  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 112 );

        /// <summary>
        /// Digital input 113 is the second to last input; 113 and 114 are the last two input
        /// numbers before outputs begin at 115.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 113 );

        public static ObjectParameterDefinition DigitalInputIoNumber113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 113 );

        public static ObjectParameterDefinition DigitalInputStatus113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 113 );

        public static ObjectParameterDefinition DigitalInputEnabled113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 113 );

        public static ObjectParameterDefinition DigitalInputLogic113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 113 );

        public static ObjectParameterDefinition DigitalInputFunction113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 113 );

        public static ObjectParameterDefinition DigitalInputEvent113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 113 );

        public static ObjectParameterDefinition DigitalInputDelay113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 113 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 113 );

        public static ObjectParameterDefinition DigitalInputDescription113  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 113 );

        /// <summary>
        /// Digital input 114 (100 + 14) is the fifteenth and last digital input. The next number,
        /// 115, goes to the first digital output.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputBoardNumber114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputBoardNumber, 114 );

        public static ObjectParameterDefinition DigitalInputIoNumber114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputIoNumber, 114 );

        public static ObjectParameterDefinition DigitalInputStatus114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputStatus, 114 );

        public static ObjectParameterDefinition DigitalInputEnabled114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEnabled, 114 );

        public static ObjectParameterDefinition DigitalInputLogic114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputLogic, 114 );

        public static ObjectParameterDefinition DigitalInputFunction114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputFunction, 114 );

        public static ObjectParameterDefinition DigitalInputEvent114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputEvent, 114 );

        public static ObjectParameterDefinition DigitalInputDelay114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDelay, 114 );

        public static ObjectParameterDefinition DigitalInputInhibitDelay114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputInhibitDelay, 114 );

        /// <summary>
        /// Description114 is the 150th digital input definition (15 × 10) and the 465th field of
        /// the class.
        /// </summary>
        public static ObjectParameterDefinition DigitalInputDescription114  =
        new ObjectParameterDefinition( ParameterId.DigitalInputDescription, 114 );

        /// <summary>
        /// Digital outputs continue the numbering at 115 instead of restarting at 100. Each number
        /// from 100 to 118 therefore belongs to exactly one digital point, input or output. Each
        /// output has 8 kinds: BoardNumber, IoNumber, Status, Enabled, Logic, Function, Event and
        /// Description. This is the input list without Delay and InhibitDelay.
        /// </summary>
        public static ObjectParameterDefinition DigitalOutputBoardNumber115  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputBoardNumber, 115 );

        public static ObjectParameterDefinition DigitalOutputIoNumber115  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputIoNumber, 115 );

        /// <summary>
        /// DigitalOutputStatus is a separate kind from DigitalInputStatus, in the same third
        /// position of the block.
        /// </summary>
        public static ObjectParameterDefinition DigitalOutputStatus115  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputStatus, 115 );

        public static ObjectParameterDefinition DigitalOutputEnabled115  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputEnabled, 115 );

        /// <summary>
        /// The output kind is DigitalOutputLogic, parallel to DigitalInputLogic, and the outputs
        /// likewise have no SwitchLogic kind.
        /// </summary>
        public static ObjectParameterDefinition DigitalOutputLogic115  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputLogic, 115 );

        public static ObjectParameterDefinition DigitalOutputFunction115  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputFunction, 115 );

        /// <summary>
        /// Event is the last setting of an output block. The Delay and InhibitDelay that follow
        /// Event in input blocks are absent here.
        /// </summary>
        public static ObjectParameterDefinition DigitalOutputEvent115  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputEvent, 115 );

        /// <summary>
        /// Description115 closes the first output block after eight fields rather than ten.
        /// </summary>
        public static ObjectParameterDefinition DigitalOutputDescription115  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputDescription, 115 );

        /// <summary>
        /// Output 116 is the second digital output (115 + 1), with the same 8 kinds and 116 in
        /// every suffix and argument.
        /// </summary>
        public static ObjectParameterDefinition DigitalOutputBoardNumber116  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputBoardNumber, 116 );

        public static ObjectParameterDefinition DigitalOutputIoNumber116  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputIoNumber, 116 );

        public static ObjectParameterDefinition DigitalOutputStatus116  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputStatus, 116 );

        public static ObjectParameterDefinition DigitalOutputEnabled116  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputEnabled, 116 );

        public static ObjectParameterDefinition DigitalOutputLogic116  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputLogic, 116 );

        public static ObjectParameterDefinition DigitalOutputFunction116  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputFunction, 116 );

        public static ObjectParameterDefinition DigitalOutputEvent116  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputEvent, 116 );

        public static ObjectParameterDefinition DigitalOutputDescription116  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputDescription, 116 );

        /// <summary>
        /// Output 117 is the third output (115 + 2); DigitalOutputLogic117 in this block is the
        /// field used as the example on the class.
        /// </summary>
        public static ObjectParameterDefinition DigitalOutputBoardNumber117  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputBoardNumber, 117 );

        public static ObjectParameterDefinition DigitalOutputIoNumber117  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputIoNumber, 117 );

        public static ObjectParameterDefinition DigitalOutputStatus117  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputStatus, 117 );

        public static ObjectParameterDefinition DigitalOutputEnabled117  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputEnabled, 117 );

        public static ObjectParameterDefinition DigitalOutputLogic117  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputLogic, 117 );

        public static ObjectParameterDefinition DigitalOutputFunction117  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputFunction, 117 );

        public static ObjectParameterDefinition DigitalOutputEvent117  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputEvent, 117 );

        public static ObjectParameterDefinition DigitalOutputDescription117  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputDescription, 117 );

        /// <summary>
        /// Output 118 (115 + 3) is the fourth and last digital output and the highest point number
        /// in the class.
        /// </summary>
        public static ObjectParameterDefinition DigitalOutputBoardNumber118  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputBoardNumber, 118 );

        public static ObjectParameterDefinition DigitalOutputIoNumber118  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputIoNumber, 118 );

        public static ObjectParameterDefinition DigitalOutputStatus118  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputStatus, 118 );

        public static ObjectParameterDefinition DigitalOutputEnabled118  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputEnabled, 118 );

        public static ObjectParameterDefinition DigitalOutputLogic118  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputLogic, 118 );

        public static ObjectParameterDefinition DigitalOutputFunction118  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputFunction, 118 );

        public static ObjectParameterDefinition DigitalOutputEvent118  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputEvent, 118 );

        /// <summary>
        /// Description118 is the 497th and last field: 465 earlier fields plus 4 × 8 output
        /// definitions, minus... the 32 output definitions end here, completing 465 + 32 = 497.
        /// </summary>
        public static ObjectParameterDefinition DigitalOutputDescription118  =
        new ObjectParameterDefinition( ParameterId.DigitalOutputDescription, 118 );
    }
}
