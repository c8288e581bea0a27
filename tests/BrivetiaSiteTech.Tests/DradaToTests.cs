/*
 * Each test builds a message, turns it into bytes with ToBytes and reads it back with
 * Message.CreateFromBytes over a window of a buffer, then checks both the wire bytes and the
 * parsed fields. Together the tests pin the 8-byte header (total length, transaction id, service
 * id), little-endian integers, count-prefixed lists, lists that run to the end of the data, and
 * value records with their own 4-byte length, including a negative length. The last test shows how
 * a short window and a short array fail differently.
 */
using System;
using DradaTo.Common;
using DradaTo.Constants;
using DradaTo.v1x1.Messages;
using DradaTo.v1x3beta.Tcp;
using Xunit;

namespace BrivetiaSiteTech.Tests
{
    /// <summary>DradaTo messages the device layer sends and receives: bytes out, bytes back in.</summary>
    public class DradaToTests
    {
        /// <summary>
        /// With no arguments this gives an empty array, which the subscribe test uses for a
        /// zero-length value.
        /// </summary>
        static ParameterValue<byte[]> Value(params byte[] bytes) => new ParameterValue<byte[]> { Value = bytes };

        /// <summary>
        /// Parses over the whole buffer, from offset 0 to bytes.Length, and hands the bytes out so
        /// the caller can check the layout as well. The cast throws if the parser returns a
        /// different message type.
        /// </summary>
        static T RoundTrip<T>(T message, out byte[] bytes) where T : Message
        {
            bytes = message.ToBytes();
            return (T)Message.CreateFromBytes(typeof(T), bytes, 0, bytes.Length);
        }

        [Fact]
        public void SetParametersRequest_RoundTripsWithCountAndTotalLength()
        {
            // Id 513 (0x0201) uses both bytes of the id, so a byte-order slip shows up in the
            // read-back.
            var request = new ServiceRequest<SetParametersRequest>
            {
                TransactionId = 0x1234,
                ServiceId = ServiceId.SetParameters,
                RequestBody = new SetParametersRequest
                {
                    Changes = new[]
                    {
                        new ParameterChange { ParameterId = 7, ParameterValue = Value(1, 2, 3) },
                        new ParameterChange { ParameterId = 513, ParameterValue = Value(0xFF) },
                    }
                }
            };

            var back = RoundTrip(request, out var bytes);

            // 8 header + 4 count + (2 + 4 + 3) + (2 + 4 + 1)
            Assert.Equal(28, bytes.Length);
            // The first four bytes hold the whole message length, header included (28). The 4-byte
            // change count follows the 8-byte header at offset 8.
            Assert.Equal((uint)bytes.Length, BitConverter.ToUInt32(bytes, 0));
            Assert.Equal(2u, BitConverter.ToUInt32(bytes, 8));
            Assert.Equal(0x1234, back.TransactionId);
            Assert.Equal(ServiceId.SetParameters, back.ServiceId);
            Assert.Equal(2u, back.RequestBody.Count);
            Assert.Equal(new ushort[] { 7, 513 }, Array.ConvertAll(back.RequestBody.Changes, c => c.ParameterId));
            Assert.Equal(new byte[] { 1, 2, 3 }, back.RequestBody.Changes[0].ParameterValue.Value);
            Assert.Equal(new byte[] { 0xFF }, back.RequestBody.Changes[1].ParameterValue.Value);
            // Writing the parsed message again gives the same bytes, so nothing was dropped,
            // reordered or resized on the way.
            Assert.Equal(bytes, back.ToBytes());
        }

        [Fact]
        public void SubscribeRequest_ParametersRunToTheEndOfTheData()
        {
            // Not wrapped in ServiceRequest and with no count field, so the parser takes records
            // until the data ends. Size is 8 + 12 + 10 = 30.
            var request = new SubscribeRequest
            {
                Options = (int)SubscribeOptions.PublishAllParameters,
                MinimumInterval = 250,
                Parameters = new[]
                {
                    new ObjectParameterValue { ObjectId = 1, ParameterId = -2, Quality = 0xC0, Value = Value(9, 8) },
                    new ObjectParameterValue { ObjectId = 3, ParameterId = 40, Quality = 0, Value = Value() },
                }
            };

            var back = RoundTrip(request, out var bytes);

            Assert.Equal(8 + (6 + 4 + 2) + (6 + 4), bytes.Length);
            Assert.Equal((int)SubscribeOptions.PublishAllParameters, back.Options);
            Assert.Equal(250, back.MinimumInterval);
            Assert.Equal(2, back.Parameters.Length);
            var first = back.Parameters[0];
            // The negative ParameterId (-2) and the quality's high bits (0xC0) must both survive
            // the signed and unsigned 16-bit fields.
            Assert.Equal((1, (short)-2, (ushort)0xC0), (first.ObjectId, first.ParameterId, first.Quality));
            Assert.Equal(new byte[] { 9, 8 }, first.Value.Value);
            Assert.Equal(40, back.Parameters[1].ParameterId);
            // A zero-length value comes back as an empty array, not null; Assert.Empty would throw
            // on null.
            Assert.Empty(back.Parameters[1].Value.Value);
        }

        [Fact]
        public void DoActionRequest_HasTheTwelveByteWireLayout()
        {
            var request = new ServiceRequest<DoActionRequest>
            {
                TransactionId = 0x0102,
                ServiceId = ServiceId.DoAction,
                RequestBody = new DoActionRequest { ObjectId = 0x0304, ActionId = DeviceAction.ResetFaults }
            };

            var back = RoundTrip(request, out var bytes);

            // Reads as length 12, transaction 0x0102 as 02 01, service id 5, ObjectId 0x0304 as 04
            // 03 and action 3, each little-endian.
            Assert.Equal(new byte[] { 12, 0, 0, 0, 0x02, 0x01, 5, 0, 0x04, 0x03, 3, 0 }, bytes);
            Assert.Equal(0x0304, back.RequestBody.ObjectId);
            Assert.Equal(DeviceAction.ResetFaults, back.RequestBody.ActionId);
        }

        [Fact]
        public void SubscribeResponse_SkipsAValueMarkedNotApplicable()
        {
            // Count 2; record 1 has Length -3 and three unused bytes; record 2 holds one byte.
            var bytes = new byte[]
            {
                2, 0, 0, 0,
                1, 0, 5, 0, 0, 0, 0xFD, 0xFF, 0xFF, 0xFF, 0, 0, 0,
                2, 0, 6, 0, 0, 0, 1, 0, 0, 0, 0x2A,
            };

            // Parsed directly, not through RoundTrip. Record 1 has a length of 0xFFFFFFFD (-3) and
            // three padding bytes; record 2 starts 4 + 13 bytes in.
            var response = (SubscribeResponse)Message.CreateFromBytes(typeof(SubscribeResponse), bytes, 0, bytes.Length);

            var values = response.ParameterValues.Elements;
            Assert.Equal(2, values.Length);
            Assert.Empty(values[0].Value.Value);
            // ParameterId 6 proves the parser stepped over exactly the three unused bytes of
            // record 1; a wrong skip would misread record 2.
            Assert.Equal(6, values[1].ParameterId);
            Assert.Equal(new byte[] { 0x2A }, values[1].Value.Value);
        }

        [Fact]
        public void TruncatedBuffers_AreRefused()
        {
            // A window that ends inside the header: the next field's start is past it.
            var doAction = new ServiceRequest<DoActionRequest> { RequestBody = new DoActionRequest() }.ToBytes();
            // A 5-byte window ends inside the 8-byte header, even though the array behind it is
            // complete.
            Assert.Throws<ParseException>(() =>
                Message.CreateFromBytes(typeof(ServiceRequest<DoActionRequest>), doAction, 0, 5));

            // A length field that claims more bytes than the window holds.
            var firmware = new UpdateComponentFirmware { ComponentId = 1, FirmwareBytes = new byte[] { 1, 2, 3, 4 } }.ToBytes();
            // The firmware's length field says 4 bytes, but the window stops one byte short of
            // them.
            Assert.Throws<ParseException>(() =>
                Message.CreateFromBytes(typeof(UpdateComponentFirmware), firmware, 0, firmware.Length - 1));

            // A parameter value cut short at the end of the received data.
            var setParameters = new ServiceRequest<SetParametersRequest>
            {
                RequestBody = new SetParametersRequest { Changes = new[] { new ParameterChange { ParameterValue = Value(1, 2) } } }
            }.ToBytes();
            // Here the array itself is one byte short, not just the window. The failure is then an
            // ArgumentOutOfRangeException for the "bytes" argument, not a ParseException.
            var cut = new byte[setParameters.Length - 1];
            Array.Copy(setParameters, cut, cut.Length);
            var ex = Assert.Throws<ArgumentOutOfRangeException>(() =>
                Message.CreateFromBytes(typeof(ServiceRequest<SetParametersRequest>), cut, 0, cut.Length));
            Assert.Equal("bytes", ex.ParamName);
        }
    }
}
