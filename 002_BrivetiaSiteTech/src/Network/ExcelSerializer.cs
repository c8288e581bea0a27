/*
 * Reads the workbook that ImportWindow imports: the sheet "Devices" lists one device a row (Name,
 * Address, Product, Password Hash), and the sheet "Parameters" one parameter value a row (Device,
 * Parameter, Value). A parameter is named by its display name or its ParameterId; a value is its
 * display text, parsed as the parameter's definition parses what a user types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivetia.SiteTech.Identifiers;
using ClosedXML.Excel;

namespace Brivetia.SiteTech.Network
{
    public static class ExcelSerializer
    {
        /// <summary>
        /// The devices of the workbook with their parameter values; profilesAreValid is false when
        /// a parameter is unknown to its device's product or a value doesn't parse.
        /// </summary>
        public static IEnumerable<DeviceInfo> Read(string fileName, out bool profilesAreValid)
        {
            profilesAreValid = true;
            using (var workbook = new XLWorkbook(fileName))
            {
                var devices = workbook.Worksheet("Devices").RowsUsed().Skip(1).Select(row => new DeviceInfo
                {
                    Name = row.Cell(1).GetString(),
                    Address = row.Cell(2).GetString(),
                    ActualProductId = (ProductId)Enum.Parse(typeof(ProductId), row.Cell(3).GetString()),
                    PasswordHash = row.Cell(4).GetString().Length > 0 ? HexToBytes(row.Cell(4).GetString()) : null,
                }).ToList();

                IXLWorksheet parameters;
                if (!workbook.TryGetWorksheet("Parameters", out parameters))
                    return devices;
                foreach (var row in parameters.RowsUsed().Skip(1))
                {
                    var device = devices.FirstOrDefault(d => d.Name == row.Cell(1).GetString());
                    var value = device != null ? ParseValue(device.ActualProductId, row.Cell(2).GetString(), row.Cell(3).GetString()) : null;
                    if (value == null)
                        profilesAreValid = false;
                    else
                        device.ParameterValues.Add(value.Value);
                }
                return devices;
            }
        }

        private static KeyValuePair<ParameterDefinition, object>? ParseValue(ProductId productId, string parameter, string text)
        {
            var equivalent = productId.GetEquivalent();
            var definitionsId = equivalent != ProductId.Invalid ? equivalent : productId;
            ParameterId id;
            var definition = Product.AllParameters(definitionsId).FirstOrDefault(d => d.Name == parameter && d.ObjectId == 0)
                ?? (Enum.TryParse(parameter, out id) ? Product.SupportedParameters(definitionsId).GetValueOrDefault(id) : null);
            Product product;
            if (definition == null || !Product.SupportedProducts.TryGetValue(definitionsId, out product) || !product.ParameterDefinitions.ContainsKey(definition.Id))
                return null;
            try
            {
                var value = definition.ParseDisplayValue(text, definition.UnitOfMeasure, definition.UnitOfMeasure, null);
                return value != null ? new KeyValuePair<ParameterDefinition, object>(definition, value) : (KeyValuePair<ParameterDefinition, object>?)null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static byte[] HexToBytes(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }
    }
}
