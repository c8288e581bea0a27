/*
 * Builds a plain-text log for a device and writes it to a file. WriteLogFile joins two fixed-width
 * tables. The first is a preamble of label/value rows read from the device's parameters. The
 * second is a table of events drawn from the device's MpacSpecificData. Active events are listed
 * before logged ones, and WriteEventRecord builds every event row, so both kinds share the
 * seven-column layout set by the header row.
 */
#region Using Directives

using System;
using System.IO;
using System.Text;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;

#endregion

namespace Brivetia.SiteTech.UI.DeviceSpecific.DeviceView.LegacyDevices
{
    /// <summary>
    /// Class that generates the text of a log output file for an MPAC (one of the legacy products).
    /// </summary>
    internal class MpacLogFile
    {
        /// <summary>
        /// Write a text version of all the events on a device to a filename.
        /// </summary>
        /// <param name="device"> The device for which the log is produced</param>
        /// <param name="fileName"> The file to receive the text </param>
        public static void WriteLogFile(Device device, string fileName)
        {
            var sb = new StringBuilder();

            sb.AppendLine(GeneratePreamble(device));
            sb.AppendLine(GenerateEventList(device));

            // WriteAllText creates the file or replaces any existing content; I/O errors are not
            // caught here and reach the caller.
            File.WriteAllText(fileName, sb.ToString());
        }

        /// <summary> Generate a standard preamble for the log file </summary>
        /// <param name="d">The device whose data contributes to the log.</param>
        /// <returns>A string of the text of the preamble</returns>
        private static string GeneratePreamble(Device d)
        {
            var t = new FixedWidthTextTable();
            t.Add("Product Name", d.GetParameterDisplayValue(ParameterId.ProductNameShort));
            // Uses the local clock at the moment the log is generated, not a value read from the
            // device.
            t.Add("Last Updated", DateTime.Now.ToLongDateString());
            t.Add("ATS Serial Number", d.GetParameterDisplayValue(ParameterId.AtsSerialNumber));
            // The product name is compared upper-cased, so letter case does not matter. These two
            // products report their version from AppSoftwareRevision, and all others from
            // ControllerFirmwareVersion. The row label is the upper-cased name followed by "
            // Version".
            if (d.Product.Name.ToUpper() == "MPAC DM 1200 V2" || d.Product.Name.ToUpper() == "MPAC DM 1500 V2")  
                t.Add(d.Product.Name.ToUpper() + " Version", d.GetParameterDisplayValue(ParameterId.AppSoftwareRevision));
            else t.Add(d.Product.Name.ToUpper() + " Version", d.GetParameterDisplayValue(ParameterId.ControllerFirmwareVersion));
            t.Add("Controller Ser. #", d.GetParameterDisplayValue(ParameterId.ControllerSerialNumber));
            t.Add("Contactor Serial #", d.GetParameterDisplayValue(ParameterId.ContactorSerialNumber));
            t.Add("Site Designation", d.GetParameterDisplayValue(ParameterId.SiteDesignation));
            t.Add("Branch Description", d.GetParameterDisplayValue(ParameterId.BranchDescription));
            t.Add("Location", d.GetParameterDisplayValue(ParameterId.Location));
            t.Add("Hours in Operation", d.GetParameterDisplayValue(ParameterId.HoursInOperation));
            t.Add("Hours in Emergency", d.GetParameterDisplayValue(ParameterId.HoursInEmergency));
            t.Add("Number of Transfers", d.GetParameterDisplayValue(ParameterId.NumberOfTransfers));
            t.SetPadDir(0, FixedWidthTextTable.PaddingDirection.Right);
            t.SetPadDir(1, FixedWidthTextTable.PaddingDirection.Right);
            return t.Write();
        }

        private static string GenerateEventList(Device device)
        {
            var psd = device.ProductData as MpacSpecificData;

            var t = new FixedWidthTextTable();

            // This is the header row, and every record added below must supply these seven cells
            // in the same order.
            t.Add("Code,Type,Description,Date,Time,Data1,Data2".Split(','));

            foreach (MpacActiveEvent e in psd.MpacActiveEvents)
            {
                // Active events carry no Data1/Data2 values, so those two cells are written as
                // empty strings.
                WriteEventRecord(t, e.EventCode, "ACTIVE", e.EventCodeDescription, e.DateTimeReceived, "", "");
            }

            // Logged events follow the active ones, and their event code is cast to int to fit
            // WriteEventRecord's signature.
            foreach (MpacLoggedEventEntry e in psd.MpacLoggedEvents)
            {
                WriteEventRecord(t, (int)e.EventCode, "INACTIVE", e.EventDescription, e.DateAndTime, e.Parameter1, e.Parameter2);
            }

            // Column indices follow the header: 0 Code, 1 Type, 2 Description, 3 Date, 4 Time, 5
            // Data1, 6 Data2.
            t.SetPadDir(0, FixedWidthTextTable.PaddingDirection.Left);
            t.SetPadDir(1, FixedWidthTextTable.PaddingDirection.Right);
            t.SetPadDir(2, FixedWidthTextTable.PaddingDirection.Right);
            t.SetPadDir(3, FixedWidthTextTable.PaddingDirection.Left);
            t.SetPadDir(4, FixedWidthTextTable.PaddingDirection.Left);
            t.SetPadDir(5, FixedWidthTextTable.PaddingDirection.Left);
            t.SetPadDir(6, FixedWidthTextTable.PaddingDirection.Left);

            return t.Write();
        }

        private static void WriteEventRecord(FixedWidthTextTable tab, int eventCode, string status,
            string eventDescription, DateTime dateAndTime, string parameter1, string parameter2)
        {
            // The timestamp is split into two cells, a short date and a long time, both formatted
            // with the current culture.
            string[] items = { eventCode.ToString(), status, eventDescription, dateAndTime.ToShortDateString(), dateAndTime.ToLongTimeString(), parameter1, parameter2 };
            tab.Add(items);
        }
    }
}
