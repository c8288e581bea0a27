/*
 * Turns raw byte payloads for the two MPAC event parameters into observable collections and
 * broadcasts their sizes. The constructor records the product and picks a known MPAC device whose
 * controller clock supplies timestamps for active events. StoreParameter picks the path by
 * parameter id. Logged events are parsed by MpacLoggedEventArray and appended. Active events are
 * rebuilt from a list of 16-bit codes. Whatever the id, it then publishes both counts through
 * static Device members and the static CountUpdated event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using DradaTo.Common;
using DradaTo.v1x3.MpacSpecific;
using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.Network.Products.ProductSpecificData
    {
    public class MpacSpecificData : UI.DeviceSpecific.IProductSpecificData, IHasPassword
        {
        public string Password { get; set; }
        /// <summary>
        /// ObservableCollection raises CollectionChanged on Add and Clear, so bound views follow
        /// each StoreParameter call.
        /// </summary>
        public ObservableCollection<MpacLoggedEventEntry> MpacLoggedEvents = new ObservableCollection<MpacLoggedEventEntry>();
        public ObservableCollection<MpacActiveEvent> MpacActiveEvents = new ObservableCollection<MpacActiveEvent>();
        public Device MpacDevice { get; set; }
        private HashSet<UInt16> previousActiveEventCodes = new HashSet<ushort>();

        /// <summary>
        /// Static, so every instance shares the subscribers.
        /// </summary>
        public static event CountUpdatedEventHandler CountUpdated;
        public delegate void CountUpdatedEventHandler(object sender, int count);

        public MpacSpecificData(Product specificMpacModel)
            {
            DeviceProduct = specificMpacModel;

            // Keeps the last known device whose product is an MPAC model; stays null if none, and
            // ParseActiveEvents then fails. A device still connecting has no product yet.
            foreach (Device d in Device.KnownDevices)
                {
                if (d.Product == null)
                    continue;
                if (d.Product.Id == ProductId.Mpac1000 || d.Product.Id == ProductId.Mpac1200 || d.Product.Id == ProductId.Mpac1500
                    || d.Product.Id == ProductId.MpacDm1200 || d.Product.Id == ProductId.MpacDm1500 || d.Product.Id == ProductId.MpacDm750
                    || d.Product.Id == ProductId.Mpac500 || d.Product.Id == ProductId.Mpac550 || d.Product.Id == ProductId.Mpac750
                    || d.Product.Id == ProductId.MpacDm1200V2 || d.Product.Id == ProductId.MpacDm1500V2)
                    {
                    MpacDevice = d;
                    }
                }

            SpecialParameters = new HashSet<ParameterId>();
            SpecialParameters.Add(ParameterId.MpacLoggedEvents);
            // These two ids are the only ones StoreParameter parses; any other id only republishes
            // the counts.
            SpecialParameters.Add(ParameterId.MpacActiveEvents);
            }

        public Product DeviceProduct { get; set; }
        public HashSet<ParameterId> SpecialParameters { get; private set; }

        public void StoreParameter(ParameterId parameterId, byte[] bytes)
            {
            if (parameterId == ParameterId.MpacLoggedEvents)
                {
                MpacLoggedEventArray loggedEventArray = ParseLoggedEvents(bytes);
                // A zero description code ends the list; the counts below are still updated.
                foreach (MpacLoggedEvent le in loggedEventArray.Events)
                    {
                    if (le.EventDescriptionCode == 0)
                        {
                        break;
                        }
                    else
                        {

                        var code = (MpacEventCode)le.EventDescriptionCode;
                        // The raw code and the product's firmware version go through
                        // DecodeEnumValue; the decoded value is cast to Int32 and then to
                        // MpacEventCode.
                        var value = DeviceProduct.DecodeEnumValue(typeof(MpacEventCode), DeviceProduct.FirmwareVersion, (Int32)code);
                        // Entries are appended without clearing the collection first, so earlier
                        // entries stay in MpacLoggedEvents.
                        MpacLoggedEvents.Add( new MpacLoggedEventEntry( (MpacEventCode)(Int32)value, le.Date, le.Time, le.Parameter1,le.Parameter2 ) );
                        }
                    }
                }

            if (parameterId == ParameterId.MpacActiveEvents)
                {
                // No need to record changes, most recent read is always correct
                MpacActiveEvents.Clear();
                // Writes the raw payload as hex to the console before it is parsed.
                Console.WriteLine( "Active Event Bytes:" + Binary.ToHex( bytes ) );
                foreach (MpacActiveEvent newEvent in ParseActiveEvents(bytes))
                    {
                    MpacActiveEvents.Add(newEvent);
                    }
                }

            // Counts are taken after both branches, so each call reports the current sizes even
            // for an unrelated id.
            Device.Mpacloggedalert = (int)MpacLoggedEvents.Count;
            Device.Mpacactivealert = (int)MpacActiveEvents.Count;
            CountUpdatedEventHandler countUpdated = CountUpdated;
            if (countUpdated != null)
                {
                // Sent twice with a null sender: first the logged count, then the active count.
                // The arguments alone do not tell a subscriber which count it received.
                countUpdated(null, Device.Mpacloggedalert);
                countUpdated(null, Device.Mpacactivealert);
                }
            }

        private MpacLoggedEventArray ParseLoggedEvents(byte[] bytes)
            {
            MpacLoggedEventArray returnValue = new MpacLoggedEventArray();
            // The parsing is done by MpacLoggedEventArray.Read; this method only wraps it.
            returnValue.Read(bytes);
            return returnValue;
            }

        private List<MpacActiveEvent> ParseActiveEvents(byte[] bytes)
            {
            var timeDataParameter = MpacDevice.GetParameterValue(DeviceProduct.ParameterDefinitions[ParameterId.AtsControllerClockDateTime]);
            // The first four bytes are skipped: for a 10-byte payload the reader gets offset 4 and
            // length 6. The HashSet drops repeated codes, so each code yields one event, in no
            // guaranteed order.
            var eventCodes = new HashSet<UInt16>((UInt16[])(Binary.Readers[typeof(UInt16[])](bytes, 4, (bytes.Length - 4))));
            List<MpacActiveEvent> returnValue = new List<MpacActiveEvent>();
            foreach (var eventCode in eventCodes)
                {
                var eventCodeValue = DeviceProduct.DecodeEnumValue(typeof(MpacEventCode), DeviceProduct.FirmwareVersion, eventCode);
                var eventCodeDesc = GetEventCodeDesc((MpacEventCode)(Int32)eventCodeValue);
                previousActiveEventCodes.Add(eventCode);
                // Every event in one read gets the same timestamp, parsed from the clock value's
                // string; DateTime.Parse throws FormatException if that text is not a date.
                var dateTimeReceived = DateTime.Parse(timeDataParameter.ToString());
                returnValue.Add(new MpacActiveEvent("Active", eventCode, eventCodeDesc, dateTimeReceived));
                }
            return returnValue;
            }

        /// <summary>
        /// Static, so MpacLoggedEventEntry can look up descriptions without an instance; the text
        /// comes from NetworkEngine's resources.
        /// </summary>
        public static string GetEventCodeDesc(MpacEventCode value)
            {
            return NetworkEngine.GetResourceString(value);
            }
        }
    }
