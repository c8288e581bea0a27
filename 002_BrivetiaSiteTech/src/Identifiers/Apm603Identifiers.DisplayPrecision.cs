/*
 * Supplies two fixed sets of ParameterId values that decide how a parameter's value is formatted
 * for display: one set for floating decimal point precision and one set for exactly six decimal
 * places. Both methods are static, share no state and can be called in any order. Each call builds
 * its list from a collection initializer and hands it back. No identifier in the six-decimal set
 * appears in the floating set, so a parameter belongs to at most one of them. Because both results
 * are plain List<ParameterId>, a Contains check walks the entries one by one, and its cost grows
 * with the length of the list.
 */
using System.Collections.Generic;
namespace Brivetia.SiteTech.Identifiers
{
    public partial class Apm603Identifiers
    {
        /// <summary>
        /// Returns a list of all parameters that would need to be displayed with floating decimal point precision.
        /// </summary>
        /// <returns>List of parameters</returns>
        public static List<ParameterId> GetFloatPrescisionParametersList()
        {
            // A new list is allocated and filled on every call. A caller can add, remove or sort
            // entries without changing what the next caller receives. The cost is that calling
            // this once per displayed value rebuilds the whole list each time, so a caller that
            // checks many parameters should keep the result rather than call again. Entry order
            // has no effect on membership checks, and the blank lines inside the initializer only
            // group entries visually. Measured quantities, calibration and correction factors,
            // pickup and target thresholds, and status or flag identifiers such as
            // AtsContactorPosition and DipSwitchStatus all sit in this one set. Any identifier
            // listed here is classed as floating-precision, whatever kind of value it holds.
            List<ParameterId> floatList = new List<ParameterId>
            {
                ParameterId.Symmetrical_Source1VoltageAB, ParameterId.Symmetrical_Source1VoltageBC,
                ParameterId.Symmetrical_Source1VoltageCA, ParameterId.Symmetrical_Source2VoltageAB, ParameterId.Symmetrical_Source2VoltageBC,
                ParameterId.Symmetrical_Source2VoltageCA, ParameterId.Symmetrical_BusVoltageAB, ParameterId.Symmetrical_BusVoltageBC,
                ParameterId.Symmetrical_BusVoltageCA, ParameterId.ALineFrequency, ParameterId.BLineFrequency,
                ParameterId.S1CurrentA, ParameterId.S1CurrentB, ParameterId.S1CurrentC, ParameterId.S2CurrentA, ParameterId.S2CurrentB,
                ParameterId.S2CurrentC, ParameterId.ALineRealPower, ParameterId.ALineApparentPower, ParameterId.ALinePowerFactor,
                ParameterId.BLineRealPower, ParameterId.BLineApparentPower, ParameterId.BLinePowerFactor, ParameterId.TotalRealPower,
                ParameterId.TotalApparentPower, ParameterId.TotalPowerFactor, ParameterId.ALineEnergyExport, ParameterId.ALineEnergyImport,
                ParameterId.BLineEnergyExport, ParameterId.BLineEnergyImport, ParameterId.TotalEnergyExport, ParameterId.TotalEnergyImport,

                ParameterId.Source1Frequency, ParameterId.Source2Frequency, ParameterId.Source1CalibrationFactorVoltageABPassword,
                ParameterId.Source2CalibrationFactorVoltageABPassword,
                ParameterId.Vs1ab_CtCorrectionFactor, ParameterId.Vs1ab_PtCorrectionFactor,
                ParameterId.Vs1bc_CtCorrectionFactorPassword, ParameterId.Vs1bc_PtCorrectionFactor,
                ParameterId.Vs1ca_CtCorrectionFactorPassword, ParameterId.Vs1ca_PtCorrectionFactor,
                ParameterId.Vs1a_CtCorrectionFactorPassword, ParameterId.Vs1a_PtCorrectionFactor,
                ParameterId.Vs1b_CtCorrectionFactorPassword, ParameterId.Vs1b_PtCorrectionFactor,
                ParameterId.Vs1c_CtCorrectionFactorPassword, ParameterId.Vs1c_PtCorrectionFactor,
                ParameterId.IGenParamThreeKeyControlAdvancedCombinationFlags,
                ParameterId.IGenParamThreeKeyControlDisplayStatusCombinationFlags,
                ParameterId.IGenParamThreeKeyControlPasswordProtectionLevel,
                ParameterId.GenParamThreeKeyControl,
                ParameterId.IGenParamThreeKeyControlMode,
                ParameterId.AtsContactorPosition, ParameterId.AtsSourcesAvailable,
                ParameterId.KeySwitchPressStatus, ParameterId.PreferredSource,
                ParameterId.ActiveSource,
                ParameterId.DipSwitchStatus, ParameterId.ClosedTransitionInPhaseDelta,
                ParameterId.ClosedTransitionFrequencyDelta,
                ParameterId.PreferredSourceAvailable, ParameterId.UnloadedTestOccurring,
                ParameterId.AutoLoadedTestOccurring, ParameterId.SynchronousCheckOccurring,
                ParameterId.UserForcingToOff, ParameterId.MpacAtsContactorPosition,
                ParameterId.MpacAtsSourcesAvailable,
                ParameterId.Is1a_CtCorrectionFactorPassword, ParameterId.Is1a_PtCorrectionFactor,
                ParameterId.Is1b_CtCorrectionFactorPassword, ParameterId.Is1b_PtCorrectionFactor,
                ParameterId.Is1c_CtCorrectionFactorPassword, ParameterId.Is1c_PtCorrectionFactor,
                ParameterId.Is2a_CtCorrectionFactorPassword, ParameterId.Is2a_PtCorrectionFactor,
                ParameterId.Is2b_CtCorrectionFactorPassword, ParameterId.Is2b_PtCorrectionFactor,
                ParameterId.Is2c_CtCorrectionFactorPassword, ParameterId.Is2c_PtCorrectionFactor,
                ParameterId.Vb_Line2NeutralOrLine2LineCorrectionFactorPassword,
                ParameterId.Vb_Line3NeutralOrLine3LineCorrectionFactorPassword,
                ParameterId.BusFrequency, ParameterId.BusVoltageAB,
                ParameterId.BusVoltageBC, ParameterId.Source2CalibrationFactorVoltageCNPassword,

                ParameterId.Source2CalibrationFactorVoltageBCPassword,  ParameterId.Source2CalibrationFactorVoltageCAPassword,
                ParameterId.BusCalibrationFactorVoltageABPassword,      ParameterId.BusCalibrationFactorVoltageBCPassword,
                ParameterId.BusCalibrationFactorVoltageCAPassword,
                ParameterId.Source2CalibrationFactorCurrentAPassword,   ParameterId.Source2CalibrationFactorCurrentBPassword,
                ParameterId.Source2CalibrationFactorCurrentCPassword,   ParameterId.Source2CalibrationFactorVoltageANPassword,
                ParameterId.Source2CalibrationFactorVoltageBNPassword,
                ParameterId.Source1CalibrationFactorCurrentC_having_lowest_gain,
                ParameterId.S1_MCB_CalibrationFactorPassword,           ParameterId.S2_MCB_CalibrationFactorPassword,
                ParameterId.ALineKWTargetTakeload,                      ParameterId.BLineKWTargetTakeload,
                ParameterId.TotalKWTargetTakeload,
                ParameterId.ALineKWTargetGiveload,                      ParameterId.BLineKWTargetGiveload,
                ParameterId.TotalKWTargetGiveload,
                ParameterId.Source1CurrentLoadLossPickupDelay,          ParameterId.Source1UnbalancedLoadLossPickupDelay,
                ParameterId.Source1VoltageNominal,                      ParameterId.Source1FrequencyNominal,
                ParameterId.Source1CurrentImbalanceNominal,             ParameterId.Source1LoadLossPickupDelay,
                ParameterId.MinimumAcceptableSource1VoltagePickupThreshold,
                ParameterId.MaximumAcceptableSource1VoltagePickupThreshold,
                ParameterId.MinimumAcceptableSource1FrequencyPickupThreshold,
                ParameterId.MaximumAcceptableSource1FrequencyPickupThreshold,
                ParameterId.Source1UnderVoltageTargetOffThreshold,
                ParameterId.Source1UnderFrequencyTargetOffThreshold,
                ParameterId.Source1CalibrationFactorFrequency,
                ParameterId.Source2VoltageNominal,                      ParameterId.Source2FrequencyNominal,
                ParameterId.Source2CurrentImbalanceNominal,             ParameterId.Source2LoadLossPickupDelay,
                ParameterId.MinimumAcceptableSource2AcceptableVoltagePickupThreshold,
                ParameterId.MaximumAcceptableSource2VoltagePickupThreshold,
                ParameterId.MinimumAcceptableSource2FrequencyPickupThreshold,
                ParameterId.MaximumAcceptableSource2FrequencyPickupThreshold,
                ParameterId.Source2UnderVoltageTargetOffThreshold,

                ParameterId.Source2UnderFrequencyTargetOffThreshold,
                ParameterId.Source2CalibrationFactorFrequency,
                ParameterId.Source2CalibrationFactorVoltageAN,
                ParameterId.Source2CalibrationFactorVoltageBN,
                ParameterId.Source2CalibrationFactorVoltageCN,
                ParameterId.Source2CalibrationFactorVoltageAB,
                ParameterId.Source2CalibrationFactorVoltageBC,
                ParameterId.Source2CalibrationFactorVoltageCA,
                ParameterId.Source2CalibrationFactorCurrentA,
                ParameterId.Source2CalibrationFactorCurrentB,
                ParameterId.Source2CalibrationFactorCurrentC,
                ParameterId.Source1CalibrationFactorVoltageAN,
                ParameterId.Source1CalibrationFactorVoltageBN,
                ParameterId.Source1CalibrationFactorVoltageCN,
                ParameterId.Source1CalibrationFactorVoltageAB,
                ParameterId.Source1CalibrationFactorVoltageBC,
                ParameterId.Source1CalibrationFactorVoltageCA,
                ParameterId.Source1CalibrationFactorCurrentA,
                ParameterId.Source1CalibrationFactorCurrentB,
                ParameterId.Source1CalibrationFactorCurrentC,
                ParameterId.BusCalibrationFactorVoltageAB,
                ParameterId.BusCalibrationFactorVoltageBC,
                ParameterId.BusCalibrationFactorVoltageCA,
                ParameterId.BusCalibrationFactorFrequency,
            };

            // The list goes back to the caller, who owns it from here on. It is never null and
            // never empty, so a caller can test membership directly without a null check.
            return floatList;
        }

        /// <summary>
        /// Returns a list of all parameters that would need to be displayed with six decimal places of precision.
        /// </summary>
        /// <returns>List of parameters</returns>
        public static List<ParameterId> GetSixDecimalPrecisionParametersList()
        {
            // Exactly six entries, all power or VAr sensor multiplier and offset parameters whose
            // names end in SixDP. As with the floating list, a fresh list is built on each call,
            // so changes a caller makes to it are never seen by later callers. To move a parameter
            // into this set, remove it from GetFloatPrescisionParametersList as well. Otherwise it
            // would belong to both sets, and which format it gets would depend on which list the
            // caller checks first.
            List<ParameterId> sixDecimalPlacesPrecicionList = new List<ParameterId>
            {
                ParameterId.APowerSensorMultPowerSixDP, ParameterId.APowerSensorOffsetWSixDP, ParameterId.BPowerSensorMultPowerSixDP,
                ParameterId.BPowerSensorOffsetWSixDP, ParameterId.VarSensorMultPowerSixDP, ParameterId.VarSensorOffsetVArSixDP
            };
            // The result is never null and always holds the six identifiers above. A parameter
            // missing from both this list and the floating list is formatted by whatever the
            // calling code does when neither check matches.
            return sixDecimalPlacesPrecicionList;
        }
    }
}
