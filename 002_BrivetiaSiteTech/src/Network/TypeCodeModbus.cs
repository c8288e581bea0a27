namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Register encodings of a CustomModbusAddress beyond the plain integer and string ones.
    /// ModbusDevice casts them to TypeCode and switches on them together with real TypeCodes, so
    /// the values are negative and lie below ExtendedTypeCode's range (-101 to -130).
    /// </summary>
    public enum TypeCodeModbus
    {
        /// <summary>A definition type: the register string is read as a System.Version.</summary>
        ProductVersion = -131,

        /// <summary>Minutes in the high byte, seconds in the low byte; the value is in seconds.</summary>
        Time = -132,

        /// <summary>Hours in the high byte, minutes in the low byte; the value is in hours.</summary>
        QuarterDateTime = -133,

        /// <summary>Day in the high byte and month in the low byte, the year in the next register.</summary>
        YearMonthDay = -134,

        /// <summary>Day in the high byte and month in the low byte, the two-digit year in the next register's high byte.</summary>
        MonthDayYear = -135,

        /// <summary>Day in the high byte and month in the low byte, the full year in the next register.</summary>
        DayMonthYear = -136,

        /// <summary>As MonthDayYear, with hour and minute in the third register.</summary>
        MonthDayYearHourMinute = -137,
    }
}
