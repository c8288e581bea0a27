/*
 * Builds a throwaway workbook with a Devices sheet and a Parameters sheet, reads it back through
 * ExcelSerializer.Read and checks the addresses, products, password hashes and typed values it
 * yields. It then replays the import order: add and connect a device, then write its parameter
 * changes. A second test shows that a bad name or value makes the whole read invalid. A third
 * round-trips Device.KnownDevices through DeviceInfo's connection text across a Pump.Fresh reset.
 */
using System;
using System.IO;
using System.Linq;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using ClosedXML.Excel;
using Xunit;

namespace BrivetiaSiteTech.Tests
{
    /// <summary>
    /// The workbook that ImportWindow reads, and the saved connections that the program re-opens.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// Each call writes a new file in the temp folder under a fresh Guid, so tests never share
        /// a workbook; only the Parameters rows vary, each matched to a device by its Name.
        /// </summary>
        static string Workbook(params string[][] parameters)
        {
            var fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                var devices = workbook.AddWorksheet("Devices");
                // BitConverter.ToString gives dash-separated hex pairs such as 0A-1B, so stripping
                // the dashes leaves plain hex that the reader turns back into the exact hash
                // checked below; the empty Genset cell reads back as a null hash.
                devices.Cell(1, 1).InsertData(new[]
                {
                    new object[] { "Name", "Address", "Product", "Password Hash" },
                    new object[] { "Demo", "urn:mock:7", "Rdc2", BitConverter.ToString(Device.CreatePasswordHash("demo")).Replace("-", "") },
                    new object[] { "Genset", "modbus://127.0.0.1:5020/1", "Dec6000", "" },
                });
                workbook.AddWorksheet("Parameters").Cell(1, 1).InsertData(new[] { new[] { "Device", "Parameter", "Value" } }.Concat(parameters));
                workbook.SaveAs(fileName);
            }
            return fileName;
        }

        [Fact]
        public void Workbook_GivesDevicesWhoseProfileAndConnectionImport()
        {
            Pump.Fresh();
            bool valid;
            // Both the spelling ExerciseInterval and the spaced Genset Model Number are used, and
            // valid still comes back true, so the reader accepts either form.
            var infos = ExcelSerializer.Read(Workbook(
                new[] { "Demo", "Genset Model Number", "20RES" },
                new[] { "Demo", "ExerciseInterval", "Weekly" },
                new[] { "Genset", "Genset System Voltage", "480" }), out valid).ToList();

            Assert.True(valid);
            Assert.Equal(new[] { "urn:mock:7", "modbus://127.0.0.1:5020/1" }, infos.Select(i => i.Address).ToArray());
            Assert.Equal(new[] { ProductId.Rdc2, ProductId.Dec6000 }, infos.Select(i => i.ActualProductId).ToArray());
            Assert.Equal(Device.CreatePasswordHash("demo"), infos[0].PasswordHash);
            Assert.Null(infos[1].PasswordHash);
            Assert.Equal(480.0, infos[1].ParameterValues.Single().Value);

            // Import connections, then the profile, as ImportWindow does.
            var device = Device.AddDevice(infos[0].Address, infos[0].ActualProductId);
            device.ConnectAsync(infos[0].PasswordHash, false, false);
            var changes = infos[0].ParameterValues.Select(v => new ParameterChange(device, v.Key, v.Value)).ToList();
            Pump.Complete(cb => Device.SetDevicesParametersAsync(changes, cb, changes));

            Assert.All(changes, c => Assert.Null(c.Error));
            Assert.Equal("20RES", device.GetParameterValue(ParameterId.GensetModelNumber));
            Assert.Equal("Weekly", device.GetParameterDisplayValue(ParameterId.ExerciseInterval));
        }

        [Fact]
        public void Workbook_WithAnUnknownParameterOrABadValue_IsNotAValidProfile()
        {
            bool valid;
            // Read takes an out parameter, so it cannot be a lazy iterator and sets valid even
            // though its result is never enumerated here.
            ExcelSerializer.Read(Workbook(new[] { "Demo", "Exercise Interval", "Yearly" }), out valid);
            Assert.False(valid);
            ExcelSerializer.Read(Workbook(new[] { "Genset", "No Such Parameter", "1" }), out valid);
            Assert.False(valid);
        }

        [Fact]
        public void SavedConnections_ReopenTheDevices()
        {
            Pump.Fresh();
            var device = Device.AddDevice("urn:mock:*", ProductId.Rdc2);
            device.ConnectAsync(Device.CreatePasswordHash("demo"), false, false);
            var saved = DeviceInfo.FormatConnections(Device.KnownDevices);

            Pump.Fresh();
            foreach (var info in DeviceInfo.ParseConnections(saved))
                Device.AddDevice(info.Address, info.ActualProductId).ConnectAsync(info.PasswordHash, false, false);

            var reopened = Assert.Single(Device.KnownDevices);
            // The wildcard urn:mock:* was saved as the address it resolved to, urn:mock:1, so
            // reopening reaches that same numbered device.
            Assert.Equal("urn:mock:1", reopened.Address);
            Assert.Equal(ProductId.Rdc2, reopened.ActualProductId);
            Assert.Equal(device.PasswordHash, reopened.PasswordHash);
            Assert.Equal(DeviceConnectionState.ConnectedNormally, reopened.ConnectionState);
        }
    }
}
