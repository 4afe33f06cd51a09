/*
 * Holds the English label text for PID parameters, their option values and output settings, plus
 * the PID operand count and the 0 to 8 device positions. LadderDiagramIDType nests a class of the
 * same name with a smaller, partly different set; code inside LadderDiagramIDType gets that one,
 * and code elsewhere in this namespace gets this one.
 */
using System;

namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// PI/DD parameters
    /// </summary>
    public class PiddParamteres
    {
        //mnemonic
        public const String MnemonicInput = "Input";
        public const String MnemonicOutput = "Output";
        /// <summary>
        /// Ends in a colon with no trailing space, unlike MnemonicExModule and MnemonicNode.
        /// </summary>
        public const String MnemonicAnalog = "Analog:";
        public const String MnemonicCPU = "CPU/HMI";
        /// <summary>
        /// The trailing space is part of the value, so "Expansion Module " + 2 gives "Expansion
        /// Module 2"; the nested LadderDiagramIDType copy is "ExpansionModule".
        /// </summary>
        public const String MnemonicExModule = "Expansion Module ";
        /// <summary>
        /// Differs from MnemonicDataRegister only in the case of the second word, so == or an
        /// ordinal comparison treats the two as different.
        /// </summary>
        public const String MnemonicDR = "Data Register";
        public const String MnemonicAI = "AI";
        public const String MnemonicAQ = "AQ";
        public const String MnemonicReserved = "Reserved";
        /// <summary>
        /// Carries a trailing space like MnemonicExModule: "Node " + 1 gives "Node 1".
        /// </summary>
        public const String MnemonicNode = "Node ";
        public const String MnemonicOutputMethod = "Output - Method";
        public const String MnemonicOutputAnalogValue = "Output - Analog Value";
        public const String MnemonicOutputDigitalValue = "Output - Digital Value";
        public const String MnemonicOutputMaxValueOfMV = "Output - Max value of MV";
        public const String MnemonicOutputMinValueOfMV = "Output - Min value of MV";

        /// <summary>
        /// From here to MnemonicS1Reserved, order and texts match the nested LadderDiagramIDType
        /// copy word for word.
        /// </summary>
        public const String MnemonicPV = "Process Variable";
        public const String MnemonicSP = "Set Point";
        public const String MnemonicRSP = "Remote Set Point";
        public const String MnemonicKp = "Kp (Gain)";
        public const String MnemonicKi = "Ki (Integral)";
        public const String MnemonicKd = "Kd (Derivative)";
        public const String MnemonicKdf = "Kdf (Decay Factor)";
        public const String MnemonicManualMV = "Manual Mode Output MV";
        public const String MnemonicMV = "Output MV";
        public const String MnemonicMV_RSP = "Output MV for RSP";
        public const String MnemonicSamplingTime = "Sampling Time";
        public const String MnemonicPV_LRV = "PV Lower Range Value";
        public const String MnemonicPV_URV = "PV Upper Range Value";
        public const String MnemonicSP_LL = "SP Low Limit";
        public const String MnemonicSP_HL = "SP High Limit";
        public const String MnemonicMV_LL = "Output MV Low Limit";
        public const String MnemonicMV_HL = "Output MV High Limit";
        /// <summary>
        /// MnemonicReserved, MnemonicS1Reserved and MnemonicS3Reserved all hold "Reserved", so the
        /// text alone cannot tell them apart.
        /// </summary>
        public const String MnemonicS1Reserved = "Reserved";
        public const String MnemonicErrorStatus = "Error Status";
        public const String MnemonicSPLRVLowerRangeValue = "SP LRV (Lower Range Value)";
        public const String MnemonicSPURVUpperRangeValue = "SP URV (Upper Range Value)";
        public const String MnemonicOutputMVWhilePIDInhibited = "Output MV while PID Inhibited";
        public const String MnemonicOffset = "Offset";
        public const String MnemonicDeadband = "Dead band";
        public const String MnemonicSTCycle = "ST Cycle";
        public const String MnemonicSTUpdateCycle = "ST Update Cycle";
        public const String MnemonicKpLowLimit = "Kp Low Limit";
        public const String MnemonicKpHighLimit = "Kp High Limit";
        public const String MnemonicKiLowLimit = "Ki Low Limit";
        public const String MnemonicKiHighLimit = "Ki High Limit";
        public const String MnemonicControlPeriod = "Control Period";
        public const String MnemonicOutputMVAnalogValue = "Output MV (Analog value)";
        /// <summary>
        /// These eight, up to MnemonicS3Reserved, also match the nested copy.
        /// </summary>
        public const String MnemonicPidAction = "Control Action";
        public const String MnemonicControlMode = "Control Mode";
        public const String MnemonicMasterPIDD = "Master PIDD";
        public const String MnemonicPvTracking = "PV Tracking";
        public const String MnemonicKpDependent = "Kp Dependent";
        public const String MnemonicDerivative = "Derivative";
        public const String MnemonicDecay = "Derivative Decay";
        public const String MnemonicS3Reserved = "Reserved";
        public const String MnemonicControlOutput = "Control output";
        public const String MnemonicSelfTuningRunPermission = "Self tuning Run permission";
        public const String MnemonicSelfTuningGainChange = "Self tuning Gain change";
        public const String MnemonicSelfTuningRunning = "Self tuning Running";
        /// <summary>
        /// Option texts listed in adjacent pairs: Direct and Reverse, Enabled and Disabled, and so
        /// on down to Analog output and Data register.
        /// </summary>
        public const String MnemonicDirect = "Direct";
        public const String MnemonicReverse = "Reverse";
        public const String MnemonicEnabled = "Enabled";
        public const String MnemonicDisabled = "Disabled";
        public const String MnemonicDependent = "Dependent";
        public const String MnemonicIndependent = "Independent";
        public const String MnemonicAuto = "Auto";
        public const String MnemonicCascade = "Cascade";
        public const String MnemonicNoChange = "No change";
        public const String MnemonicChange = "Change";
        public const String MnemonicNoRunning = "No running";
        public const String MnemonicRunning = "Running";
        public const String MnemonicAnalogOutput = "Analog output";
        public const String MnemonicDataRegister = "Data register";

        /// <summary>
        /// PiddOperands is 7 here as in the nested copy; a change to one does not reach the other.
        /// </summary>
        public const int PiddOperands = 7;

        //Pidd out of range value
        public const int PiddOutOfRangeNo = -1;

        //no register 0-8
        public const int Device0_PiddNo = 0;
        /// <summary>
        /// Positions run 0 to 8 with no gaps; PiddOutOfRangeNo, -1, lies outside them, so it cannot
        /// be taken for a position.
        /// </summary>
        public const int Device1_CtrlRegister = 1;
        public const int Device2_Initialize = 2;
        public const int Device3_CtrlRelay = 3;
        public const int Device4_SP = 4;
        public const int Device5_PV = 5;
        public const int Device6_MV = 6;
        public const int Device7_PvDR = 7;
        public const int Device8_RSP = 8;
    }
}
