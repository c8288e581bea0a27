/*
 * Turns one logged MPAC event into display fields. It decodes packed date and time words into a
 * DateTime and looks up the event description. It also renders the two numeric parameters as
 * strings.
 */
using System;
using System.Linq;
using DradaTo.Common;
using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.Network.Products.ProductSpecificData
    {

    public class MpacLoggedEventEntry
        {
        public MpacEventCode EventCode { get; set; }

        public DateTime DateAndTime { get; set; }
        public string DisplayDateAndTime { get { return DateAndTime.ToString(); } }

        public string EventDescription { get; set; }

        public string Parameter1 { get; set; }
        public string Parameter2 { get; set; }

        public MpacLoggedEventEntry(MpacEventCode eventDescriptionCode, ushort date, ushort time, ushort parameter1, ushort parameter2)
            {
            EventCode = eventDescriptionCode;
            // Runs outside the try below, so an invalid month or day from the packed date makes
            // the DateTime constructor throw out of this constructor.
            DateAndTime = ParseDateAndTime(date, time);


            try
                {
                EventDescription = MpacSpecificData.GetEventCodeDesc(eventDescriptionCode);
                }
            catch
                {
                // Any failure in the resource lookup leaves this fixed text in place of a
                // description.
                EventDescription = "Failed to parse MPAC Event Code";
                }

            Parameter1 = parameter1.ToString();
            Parameter2 = parameter2.ToString();
            }

        private DateTime ParseDateAndTime(ushort date, ushort minutesSinceMidnight)
            {
            // The time word counts minutes, so 90 gives 01:30 on the decoded date.
            return ParseMpacDateTime( date ).AddMinutes( minutesSinceMidnight );
            }

        private DateTime ParseMpacDateTime(ushort date)
            {
            var dataInBytes = BitConverter.GetBytes(date);
            // Swaps the two bytes of the word before its bits are sliced.
            var reversedData = BitConverter.ToUInt16(dataInBytes.Reverse().ToArray(), 0);

            // The fields come from the bit string: 7 bits at 0, then 4, then 5. A year field of 24
            // becomes 2024.
            var year = GetBits(reversedData, 0, 7);
            var month = GetBits(reversedData, 7, 4);
            var day = GetBits(reversedData, 11, 5);

            return new DateTime(year + 2000, month, day);
            }

        int GetBits(ushort bytes, int startbit, int bitcount)
            {
            var bitString = Binary.ToBitString(BitConverter.GetBytes(bytes));
            var results = bitString.Substring(startbit, bitcount);
            // Parses the selected characters as base-2 digits, so "0011" gives 3.
            return Convert.ToInt32(results, 2);
            }
        }
    }
