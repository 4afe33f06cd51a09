/*
 * Holds FC6A constants for expansion module and HMI status registers, Ethernet and serial
 * communication settings, general error bit masks, and analog and special input defaults. All
 * members are compile-time constants or enum values, so there is no shared state or call order.
 * Several values repeat numbers from FC6ABrickParameters exactly, such as the serial mode bytes,
 * the port register names and the special input codes.
 */
namespace WindLDR.Globals.Constants
{
    public class FC6AParamteres
    {
        public class ExpainsionModule
        {
            public class SpecialDataRegister
            {
                public const string HMIInfo = "D8120";
                /// <summary>
                /// Module info registers step by 2, so slot n is at D8470 + 2 * (n - 1), e.g. slot
                /// 15 at D8498; HMI info lies apart at D8120.
                /// </summary>
                public const string Module1Info = "D8470";
                public const string Module2Info = "D8472";
                public const string Module3Info = "D8474";
                public const string Module4Info = "D8476";
                public const string Module5Info = "D8478";
                public const string Module6Info = "D8480";
                public const string Module7Info = "D8482";
                public const string Module8Info = "D8484";
                public const string Module9Info = "D8486";
                public const string Module10Info = "D8488";
                public const string Module11Info = "D8490";
                public const string Module12Info = "D8492";
                public const string Module13Info = "D8494";
                public const string Module14Info = "D8496";
                public const string Module15Info = "D8498";
            }

            public class Status
            {

                /// <summary>
                /// Each error code has bit 7 set (0x81 to 0x85), so each of them tests nonzero
                /// against 0x80, while Normal is 0.
                /// </summary>
                public const int Normal = 0x00;
                public const int ErrorCommunication = 0x81;
                public const int ErrorUnknownModule = 0x82;
                public const int ErrorSetting = 0x83;
                public const int ErrorWriting = 0x84;
                public const int ErrorSystemUpdate = 0x85;
            }

            public class SlotNo
            {
                /// <summary>
                /// Slot 0 is the HMI and is also Min, so slots 1 to Max (15) match the fifteen
                /// module info registers.
                /// </summary>
                public const int HMI = 0x00;
                public const int Min = 0x00;
                public const int Max = 15;
            }
        }

        /// <summary>
        /// Numbering differs from FT1AParameters.CommunicationMode, where Unused is 1, so a value
        /// from one enum does not mean the same in the other; 0x06 and 0x07 have no name here.
        /// </summary>
        public enum CommunicationMode
        {
            Unused = 0,
            UserClient = 0x01,
            ModbusClient = 0x02,
            MCProtocolClient = 0x03,
            UserCommunicationUDP = 0x04,
            BACnet = 0x05,
            MaintenanceServer = 0x08,
            UserServer = 0x09,
            ModbusServer = 10,


        }
        public const byte CommModeMaintenance = 0x00;
        public const byte CommModeUser = 0x10;
        public const byte CommModeModbusRTUslave = 0x40;
        public const byte CommModeModbusRTUmaster = 0x60;
        public const byte CommSlaveNumberUseDataRegister = 0x80;
        public const byte CommSlaveNumberUseConstant = 0x00;
        public const byte CommunicationParamMaintenanceDefault = 0x00;
        /// <summary>
        /// 0b00010000 is 0x10, the same value as CommModeUser.
        /// </summary>
        public const byte CommunicationParamModbusMaster = 0b00010000;
        public const byte CommunicationTimeoutDefault = 50;
        public const byte CommunicationFormatDefault = 23;
        /// <summary>
        /// 0x37 (55); it differs from the 23 (0x17) default only in bit 5.
        /// </summary>
        public const byte CommunicationFormatModbusRTUDefault = 0b110111;
        public const byte CommunicationModeDefault = 0;

        public struct GeneralErrorCodeMask
        {
            /// <summary>
            /// Single-bit masks to AND with a general error code; 0x20 has no name, and the decimal
            /// values are 0x1000, 0x2000 and 0x4000.
            /// </summary>
            public const int PowerFailure = 0x01;
            public const int WatchdogTimerError = 0x02;
            public const int DataLinkError = 0x04;
            public const int UserProgramCRCError = 0x08;
            public const int TIMCNTValueChangeError = 0x10;
            public const int KeepDataError = 0x40;
            public const int UserPrgramSyntaxError = 0x80;
            public const int UserProgramWritingError = 0x100;
            public const int SystemError = 0x200;
            public const int ClockError = 0x400;
            public const int ExpansionBusInitializationError = 0x800;
            public const int SDMemoryTransferError = 4096;
            public const int UserProgramExecutionError = 8192;
            public const int SDAccessError = 16384;
        }

        public const string DataRegisterForPort1 = "D8100";
        public const string DataRegisterForPort2 = "D8102";
        public const string DataRegisterForPort3 = "D8103";
        public const string DataRegisterForPort4 = "D8040";
        public const string DataRegisterForPort10 = "D8735";

        /// <summary>
        /// Plain register numbers without the D prefix. Connections 1 to 8 step by 4.
        /// </summary>
        public const int DataRegisterForMacAddress = 8324;
        /// <summary>
        /// IP, subnet and gateway registers are 4 apart and the MAC starts 6 before the IP;
        /// connection n starts at 8350 + 4 * (n - 1), e.g. connection 5 at 8366.
        /// </summary>
        public const int DataRegisterForIPAddress = 8330;
        public const int DataRegisterForSubnetMask = 8334;
        public const int DataRegisterForDefaultGW = 8338;
        public const int DataRegisterForConnectionMode = 8278;
        public const int DataRegisterForIPAddressOfConnection1 = 8350;
        public const int DataRegisterForIPAddressOfConnection2 = 8354;
        public const int DataRegisterForIPAddressOfConnection3 = 8358;
        public const int DataRegisterForIPAddressOfConnection4 = 8362;
        public const int DataRegisterForIPAddressOfConnection5 = 8366;
        public const int DataRegisterForIPAddressOfConnection6 = 8370;
        public const int DataRegisterForIPAddressOfConnection7 = 8374;
        public const int DataRegisterForIPAddressOfConnection8 = 8378;

        public const int BatteryVoltageAddress = 8056;
        public const int DefaultFilterForAnalogInput = 10;
        /// <summary>
        /// AI0 and AI1 default to input types 0 and 1, each with a 0 to 1000 range and a filter of
        /// 10.
        /// </summary>
        public const int DefaultTypeForAnalogInputAI0 = 0;
        public const int DefaultTypeForAnalogInputAI1 = 1;
        public const int DefaultMinAnalogInput = 0;
        public const int DefaultMaxAnalogInput = 1000;
        public const byte SpecialInputNormal = 1;
        public const byte SpecialInputHSCDual = 2;
        public const byte SpecialInputHSCSingle = 3;
        public const byte SpecialInputInterrupt = 4;
        public const byte SpecialInputCatch = 5;
        public const byte SpecialInputFrequency = 6;
        public const byte SpecialInputUpDownSelection = 7;
        public const byte SpecialInputDownPulse = 8;
    }
}
