using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Service Results
    /// </summary>
	public enum ServiceResult
	{
        /// <summary>
        /// OK
        /// </summary>
        OK = 0,

        /// <summary>
        /// Useful error code for Subscribe request: fProvideFullDataSet is normally set false, 
        /// in which case, the protocol will reply with this code on the initial response.
        /// Then the client should send back the subscribe service needing to have the Parameters and the 
        /// request ID sent back, which will cause the actual data to be returned to the client.
        /// </summary>
        InitialSubscribeComplete = 1, 

        /// <summary>
        /// Unknown/invalid service number, module address too large, etc.
        /// </summary>
        InvalidRequest = -1, 

        /// <summary>
        /// e.g. module is in alarm shutdown, but change service requests more parameters
        /// </summary>
        InvalidInCurrentState = -2, 

        /// <summary>
        /// In Setup service, receiver doesn't currently have the object that's being parsed
        /// </summary>
        ObjectUnknown = -3,

        /// <summary>
        /// In Setup service, the group number doesn't fit the parameter selectors
        /// </summary>
        ParameterGroupUnknown = -4,

        /// <summary>
        /// In Setup service, the selector doesn't experiss a valid parameter
        /// </summary>
        ParameterUnknown = -5,

        /// <summary>
        /// In Setup service, the parameter cannot be written and there's no reason to loop
        /// some value back during the write attempt
        /// </summary>
        ParameterReadOnly = -6,

        /// <summary>
        /// In Setup service, the parameter cannot be written while the genset is running
        /// </summary>
        ParameterReadOnlyWhenNotOff = -7,

        /// <summary>
        /// In Setup service, the parameter has local only program mode on,
        /// but the message came in via S1 or remote port of 38400 baud (if Decision-Maker).
        /// </summary>
        ParameterLocked = -8,

        /// <summary>
        /// In Setup service, enumerated value doesn't match one of the allowed bit encodings
        /// </summary>
        ParameterValueInvalid = -9,

        /// <summary>
        /// In Setup service, the parameter value (e.g. array subscript) passed from a host
        /// is deemed to be out of range.
        /// </summary>
        IndexOutOfRange = -10,

        /// <summary>
        /// UpdateFirmware failure, meaning that the OS firmware image failed to flash at the bootloader's end.
        /// Ignored when sent to host by ADC2100/RSA1000's bootloader services.
        /// </summary>
        CrcMismatch = -11,

        /// <summary>
        /// Device may allow only authenticated, re-flashed U-LINKs onto its bus.
        /// </summary>
        FirmwareNotCompatible = -12,

        /// <summary>
        /// See comments for the Not Compatible result; indicates that a serial data ack wasn't
        /// received from a downstream i2C device.
        /// </summary>
        FirmwareWriteFailure = -13,

        /// <summary>
        /// Reply, but do not do anything else with the message, 
        /// and do not increment receivesequenceNumber.  
        /// MinLFI uses this to re-ask for info that is dependent
        /// on the RSA1000 json file when a reception fails.
        /// </summary>
        Ignore =- 14,

        /// <summary>
        /// Some faliure in the device when trying to save to EEPROM.
        /// </summary>
        ParameterSaveFailure = -15,

        /// <summary>
        /// The Network Bridge may support providing a target address of -1.
        /// </summary>
        InvalidFirmwareTargetAddress = -16,

        /// <summary>
        /// The Network Bridge may return a value of -17.
        /// It is possible that the target may be removed from USB Discovery.
        /// </summary>
        DeviceNotFound = -17,

        /// <summary>
        /// The Network Bridge may return a value of -18.
        /// Intended to be a catch all error value.
        /// </summary>
        FeatureNotSupportedByThisProduct = -18,

        /// <summary>
        /// Not in local ats mode
        /// </summary>
        NotLocalAtsMode = -19,

        /// <summary>
        /// Not in auto.
        /// </summary>
        NotInAuto = -20,

        /// <summary>
        /// Not in standby state
        /// </summary>
        NotInStandbyState = -21,

        /// <summary>
        /// Fault must be cleared before attempting to do action
        /// </summary>
        FaultMustBeCleared = -22,

        /// <summary>
        /// Fault cannot be cleared remotely (must do from display).
        /// </summary>
        FaultCannotBeClearedRemotely = -23,

        /// <summary>
        /// Feature is not presently active (disabled at this time).
        /// </summary>
        FeatureNotActive = -24,

        /// <summary>
        /// Feature is not configured for this ATS.
        /// </summary>
        FeatureNotConfigured = -25,

        /// <summary>
        /// Insufficient battery voltage to start test at this time.
        /// </summary>
        InsufficientBatteryVoltage = -26,

        /// <summary>
        /// Desired value is out of range.
        /// </summary>
        ValueOutOfRange = -27,

        /// <summary>
        /// An error occurred while getting info from the EIM Utility
        /// </summary>
        FileUtilityError = -28,

        /// <summary>
        /// Password was incorrect while attempting to write a parameter.
        /// </summary>
        IncorrectPasswordForSetParametersWithPassword = -29,

        /// <summary>
        /// Error occurred while importing a file via EIM.
        /// </summary>
	    ImportFailure = -30
	}
}
