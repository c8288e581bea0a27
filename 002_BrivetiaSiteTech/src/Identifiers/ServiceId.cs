using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Service Identifiers
    /// </summary>
	public enum ServiceId
	{
        /// <summary>
        /// Invalid Service; sent in replies.
        /// </summary>
        None, 

        /// <summary>
        /// Request data updates when values change.
        /// </summary>
        Subscribe, 

        /// <summary>
        /// Modify value of read/write parameter; 
        /// reply tells which attempts succeeded by error code, via CRC.
        /// </summary>
        SetParameters, 

        /// <summary>
        /// Download firmware file in bootloader mode; 
        /// reply gives CRC pass/fail for the bootloader's EPROM, and/or forwards result from the push phase.
        /// </summary>
        UpdateFirmwareUsingBootloader, 

        /// <summary>
        /// Normal Firmware Update
        /// </summary>
        UpdateFirmware, 

        /// <summary>
        /// Do a remote start, stop, fault/alert reset, etc.
        /// </summary>
        DoAction, 

        /// <summary>
        /// Unused (currently, tech-level passwords are at fixed addresses.)
        /// </summary>
        SetPassword, 

        /// <summary>
        /// Provides to ADC2100/DEC or RSA1000 the network ID of a component device, 
        /// so it can relay messages to the component.
        /// </summary>
        AttachDevice, 

        /// <summary>
        /// Same function as Subscribe, but adds more function codes to allow for
        /// Brivetia Power Devices.
        /// </summary>
        Subscribe2, 

        /// <summary>
        /// Same as X parameters, but it allows the more advanced 
        /// function codes for Brivetia Power Devices
        /// </summary>
        SetParameters2, 

        /// <summary>
        /// Used by RSA1000 and ADC2100 to get the configured addresses and product ID's 
        /// of their slaves, if any.  (Responses won't include any actual values.)
        /// </summary>
        DiscoverObjects, 

        /// <summary>
        /// Optional service.  Directs the device to set its own internal clock; 
        /// intended for devices that don't automatically refresh the clock based on the grid frequency.
        /// </summary>
        SetTime,

        /// <summary>
        /// Service to announce changes to network status (specifically to Connect and Disconnect)
        /// </summary>
	    Connected,

        /// <summary>
        /// Reset service (without passworf and with password)
        /// </summary>
	    Reset,

        /// <summary>
        /// Updates component firmware for devices in Brivetia Power Device Family
        /// </summary>
	    UpdateComponentFirmware,

        /// <summary>
        /// Set Parameter With Password
        /// </summary>
	    SetParametersWithPassword,

        /// <summary>
        /// EIM Import
        /// </summary>
	    Import,

        /// <summary>
        /// EIM Export
        /// </summary>
	    Export,

        /// <summary>
        /// Like DoAction, but allows the use of a single argument
        /// </summary>
	    DoActionWithArguments, 

        /// <summary>
        /// Checks a firmware request and checks of the firmware can apply.
        /// </summary>
        ValidateFirmwareRequest
	}
}
