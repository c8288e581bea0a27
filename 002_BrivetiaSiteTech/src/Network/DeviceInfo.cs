/*
 * What the program keeps of a device between runs, or reads from a workbook (ExcelSerializer):
 * how to reach it and, for a profile, its parameter values. A list of them, written one device a
 * line, is the program's record of the connections it re-opens at start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.Network
{
    public class DeviceInfo
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public ProductId ActualProductId { get; set; }

        public byte[] PasswordHash { get; set; }

        public List<KeyValuePair<ParameterDefinition, object>> ParameterValues { get; } = new List<KeyValuePair<ParameterDefinition, object>>();

        /// <summary>
        /// One line a device: address, product and password hash (Base64), tab-separated.
        /// </summary>
        public static string FormatConnections(IEnumerable<Device> devices)
        {
            return string.Join(Environment.NewLine, devices.Select(d => string.Join("\t",
                d.Address, d.ActualProductId, d.PasswordHash != null ? Convert.ToBase64String(d.PasswordHash) : string.Empty)));
        }

        public static IEnumerable<DeviceInfo> ParseConnections(string connections)
        {
            return (connections ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Split('\t'))
                .Select(f => new DeviceInfo
                {
                    Address = f[0],
                    ActualProductId = (ProductId)Enum.Parse(typeof(ProductId), f[1]),
                    PasswordHash = f[2].Length > 0 ? Convert.FromBase64String(f[2]) : null,
                })
                .ToList();
        }
    }
}
