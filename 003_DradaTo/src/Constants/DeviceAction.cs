/*
 * Action codes stored as ushort so each fits the two-byte ActionId field of DoActionRequest.
 * Values are explicit and not contiguous: 8, 9, 15 and 16 have no name, and TestEventLog stands
 * apart at 101.
 */
namespace DradaTo.Constants
{
    public enum DeviceAction :ushort
    {
        /// <summary>
        /// None is the zero value, so a default-initialized DeviceAction reads as None.
        /// </summary>
        None = 0,
        Start = 1,
        Stop = 2,
        ResetFaults = 3,
        ResetMaintenanceRecords = 4,
        StartPeakShave = 5,
        EndPeakShave = 6,
        StartWarmupIdle = 7,

        ForceTransferToOff = 10,
        ResumeOperation = 11,
        EndCurrentTimeDelay = 12,
        ResetToDeviceDefaults = 13,
        ResetWriteableParameters = 14,
        StartLoadedExercise = 17,
        StartUnloadedFullSpeedExercise = 18,
        StartVariableSpeedExercise = 19,
        EndExercise = 20,
        StartExerciseAndResetSchedule = 21,
        SyncControlOff = 22,
        SyncControlAuto = 23,
        SyncControlTestCheck = 24,
        SyncControlPermissive = 25,
        VoltageJogUp = 26,
        VoltageJogDown = 27,
        SpeedJogUp = 28,
        SpeedJogDown = 29,
        BreakerClose = 30,
        BreakerOpen = 31,
        BreakerLoad = 32,
        BreakerUnload = 33,
        ResetKwLoadControlDefaults = 34,
        ResetKvarLoadControlDefaults = 35,
        ForceBusSensingOn = 36,
        ForceBusSensingOff = 37,
        ClearLogFaults = 38,

        TestEventLog = 101
    }
}
