/*
 * Groups constants for the ladder-to-simulator interface: the ID ranges that tell subroutines from
 * user macros, and the label text and operand positions for PID parameters. The nested classes
 * only scope constant names; being const, the values are copied into callers in other assemblies
 * at build time.
 */
using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Constants
{
    //This interface is for WindLDR and NV4_IF interface
    //It is not for RegisterID, they are similar, but they are different
    //For example : 
    //1.User macro (fixed type)      register ID range from [10000 , 19999]
    //1.Subroutine (fixed type) register ID range from [0       , 9999]
    public class LadderDiagramIDType
    {
        public class Subroutine
        {
            //the start number and end number in ladder editor sent to the simulator
            public const int START_NO = 0;
            /// <summary>
            /// The two ranges touch but do not overlap, 10000 IDs each; an ID of 12345 falls in the
            /// user-macro range at offset 2345 from its START_NO, while 9999 is the last
            /// subroutine.
            /// </summary>
            public const int END_NO = 9999;
        }
        public class UserDefineMacro
        {
            //the start number and end number in ladder editor sent to the simulator
            public const int START_NO = 10000;
            public const int END_NO = 19999;
        }

        /// <summary>
        /// PI/DD parameters for NV4Ladder
        /// </summary>
        public class PiddParamteres
        {
            //mnemonic
            public const String MnemonicPV = "Process Variable";
            /// <summary>
            /// Inside LadderDiagramIDType this nested PiddParamteres hides the top-level class of
            /// the same name; code elsewhere gets the top-level one, whose set of texts is larger
            /// and partly different.
            /// </summary>
            public const String MnemonicInput = "Input";
            public const String MnemonicAnalog = "Analog:";
            public const String MnemonicCPU = "CPU/HMI";
            /// <summary>
            /// Written without a space, unlike "Expansion Module " in the top-level PiddParamteres;
            /// MnemonicDR likewise is "DataRegister" here but "Data Register" there.
            /// </summary>
            public const String MnemonicExModule = "ExpansionModule";
            public const String MnemonicDR = "DataRegister";
            public const String MnemonicAI = "AI";

            /// <summary>
            /// Texts from here to MnemonicS1Reserved match those in the top-level PiddParamteres
            /// word for word.
            /// </summary>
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
            public const String MnemonicS1Reserved = "Reserved";
            public const String MnemonicPidAction = "Control Action";
            public const String MnemonicControlMode = "Control Mode";
            public const String MnemonicMasterPIDD = "Master PIDD";
            public const String MnemonicPvTracking = "PV Tracking";
            public const String MnemonicKpDependent = "Kp Dependent";
            public const String MnemonicDerivative = "Derivative";
            public const String MnemonicDecay = "Derivative Decay";
            /// <summary>
            /// Holds the same text as MnemonicS1Reserved, so the text alone cannot tell the two
            /// apart.
            /// </summary>
            public const String MnemonicS3Reserved = "Reserved";
            /// <summary>
            /// Option texts in adjacent pairs: Direct and Reverse, Enabled and Disabled, Dependent
            /// and Independent, Auto and Cascade.
            /// </summary>
            public const String MnemonicDirect = "Direct";
            public const String MnemonicReverse = "Reverse";
            public const String MnemonicEnabled = "Enabled";
            public const String MnemonicDisabled = "Disabled";
            public const String MnemonicDependent = "Dependent";
            public const String MnemonicIndependent = "Independent";
            public const String MnemonicAuto = "Auto";
            public const String MnemonicCascade = "Cascade";

            public const int PiddOperands = 7;

            //Pidd out of range value
            public const int PiddOutOfRangeNo = -1;

            //no register 0-8
            public const int Device0_PiddNo = 0;
            /// <summary>
            /// Positions run 0 to 8 with no gaps; PiddOutOfRangeNo, -1, lies outside them, so it
            /// cannot be taken for one.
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
}
