/*
 * Collects rows of strings and renders them as text, where each column is as wide as its longest
 * field. Add grows the width and padding lists as wider rows arrive. Write pads every field to its
 * column width, on the left or right as set for that column, and ends each row with a line break.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Brivetia.SiteTech.UI.ValueConverters;

namespace Brivetia.SiteTech.UI.DeviceSpecific.DeviceView.LegacyDevices
{
    /// <summary>
    /// Helper class for generating fixed width tables used in status reports.
    /// </summary>
    public class FixedWidthTextTable
    {
        public enum PaddingDirection
        {
            Left,
            Right
        };

        // rows of fields
        List<List<string>> rows = new List<List<string>>();

        // column widths
        List<int> fieldWidths = new List<int>();
        List<PaddingDirection> padDirections = new List<PaddingDirection>();

        /// <summary>
        /// Constructor
        /// </summary>
        public FixedWidthTextTable()
        {
        }

        /// <summary>
        /// Sets the pad direction of a column
        /// </summary>
        public void SetPadDir(int colIndex, PaddingDirection dir)
        {
            // The lists grow only in Add, so colIndex must be below the widest row added so far,
            // or this throws ArgumentOutOfRangeException.
            padDirections[colIndex] = dir;
        }

        /// <summary>
        /// Adds a row of fields to the table, and adjusts column sizes appropriately
        /// </summary>
        public void Add(params string[] fields)
        {
            List<string> row = new List<string>();

            // add more columns if needed
            while (fieldWidths.Count < fields.Length)
            {
                fieldWidths.Add(0);
            }
            // New columns default to Left, which right-aligns the text because PadLeft puts the
            // spaces before it.
            while (padDirections.Count < fields.Length)
            {
                padDirections.Add(PaddingDirection.Left);
            }

            for (int i = 0; i < fields.Length; i++)
            {
                // Widths only grow: fields of length 3 and then 5 in one column give a width of 5.
                // Every field must be non-null because its Length is read.
                if (fields[i].Length > fieldWidths[i])
                {
                    fieldWidths[i] = fields[i].Length;
                }

                row.Add(fields[i]);
            }

            rows.Add(row);
        }

        /// <summary>
        /// Creates the written text out of the table.
        /// </summary>
        public string Write()
        {
            StringBuilder sb = new StringBuilder();

            foreach (var row in rows)
            {
                // A row with fewer fields than the table has columns just ends early, with no
                // padding for the columns it lacks.
                for (int i = 0; i < row.Count; i++)
                {
                    if (padDirections[i] == PaddingDirection.Left)
                    {
                        // With a width of 5, "ab" becomes three spaces followed by ab.
                        sb.Append(row[i].PadLeft(fieldWidths[i]));
                    }
                    else
                    {
                        sb.Append(row[i].PadRight(fieldWidths[i]));
                    }
                    // Every field, including the last, is followed by one space, so each line ends
                    // with a trailing space.
                    sb.Append(" ");
                }
                sb.AppendLine();
            }

            return sb.ToString();
        }
    }
}
