/*
 * Plain record of one active MPAC event, filled in by MpacSpecificData.ParseActiveEvents.
 */
using System;

namespace Brivetia.SiteTech.Network.Products.ProductSpecificData
    {
    public class MpacActiveEvent
        {
        public string ChangeInStatus { get; set; }
        public int EventCode { get; set; }
        public string EventCodeDescription { get; set; }
        public DateTime DateTimeReceived { get; set; }

        /// <summary>
        /// Only copies its arguments; it does no checks.
        /// </summary>
        public MpacActiveEvent( string changeInStatus, int eventCode, string eventCodeDescription, DateTime dateTimeReceived )
            {
            EventCode = eventCode;
            ChangeInStatus = changeInStatus;
            EventCodeDescription = eventCodeDescription;
            DateTimeReceived = dateTimeReceived;
            }
        }
    }
