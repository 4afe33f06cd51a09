/*
 * Fixed sizes and indexes for FC6A configuration dialogs: grid row, column and item counts per
 * X12, X24, X40, X48 and XTOUCH variant, default filters, special-input numbering, communication
 * setting indexes and timeouts. As const values and enums, they are copied into callers in other
 * assemblies at build time.
 */
namespace WindLDR.Globals.Constants
{
    public class FC6ADialogParameters
    {
        #region Constant - number of input filter row and column

        //constant - number of input filter grid row
        public const int InputFiltersGridRowNumForX12 = 1;
        /// <summary>
        /// Each row count equals its filter count divided by 8, rounded up: 8 gives 1, 16 gives 2,
        /// 24 gives 3, 30 gives 4; keep that when changing a count.
        /// </summary>
        public const int InputFiltersGridRowNumForX24 = 2;
        public const int InputFiltersGridRowNumForX40 = 3;
        public const int InputFiltersGridRowNumForX48 = 4;
        public const int InputFiltersGridRowNumForXTOUCH = 1;

        //constant - number of input filter grid column
        public const int InputFiltersGridColumn = 9;

        //constant - number of input filters
        public const int NumOfInputFiltersForX12 = 8;
        public const int NumOfInputFiltersForX24 = 16;
        public const int NumOfInputFiltersForX40 = 24;
        public const int NumOfInputFiltersForX48 = 30;
        public const int NumOfInputFiltersForXTOUCH = 8;

        //constant - number of AD
        public const int NumOfAnalogDigitalForX12 = 2;
        public const int NumOfAnalogDigitalForX24 = 4;
        public const int NumOfAnalogDigitalForX40 = 6;
        public const int NumOfAnalogDigitalForX48 = 8;
        public const int NumOfAnalogDigitalForXTOUCH = 2;

        //constant - row height
        public const int InputFilterGridRowHeight = 21;
        public const int ADGridRowHeight = 21;
        public const int ComModeGridRowHeight = 21;

        //constant - number of ComModeGridRow
        public const int ComModeGridRowNumForX12 = 0;
        public const int ComModeGridRowNumForX24 = 2;
        public const int ComModeGridRowNumForX40 = 3;
        public const int ComModeGridRowNumForX48 = 3;

        //Input Setting
        public const int InputConfigTabInputSettingAnalogDefaultFilter = 10;
        /// <summary>
        /// Analog and Digital below are index values 0 and 1, each matched to a default filter
        /// above: 10 for analog, 3 for digital.
        /// </summary>
        public const int InputConfigTabInputSettingDigitalDefaultFilter = 3;
        public const int InputConfigTabInputSettingAnalog = 0;
        public const int InputConfigTabInputSettingDigital = 1;
        public const int InputConfigTabInputSettingMaxRow = 8; //NO. 0-7
        #endregion

        /// <summary>
        /// Zero-based, so Group1 is 0 and Group6 is 5, while SpecialInputGroupNo starts at 1;
        /// converting means adding or subtracting 1, e.g. Group3 is 2 here and 3 there.
        /// </summary>
        public enum SpecialInputCombo
        {
            Group1,
            Group2,
            Group3,
            Group4,
            Group5,
            Group6
        }

        /// <summary>
        /// Functions of a special input group, in the order of the items of its combo box.
        /// </summary>
        public enum FunctionSelection
        {
            NormalInput,
            SinglePhaseHSC,
            CatchInput,
            InterruptInput,
            FrequencyMeasurement
        }

        public enum SpecialInputGroupNo
        {

            Group1 = 1,
            Group2 = 2,
            Group3 = 3,
            Group4 = 4,
            Group5 = 5,
            Group6 = 6,
            /// <summary>
            /// Shares the value 6 with Group6, so a loop from Group1 while the value is at most
            /// NumOfGroups visits all six groups.
            /// </summary>
            NumOfGroups = 6
        }

        public enum ComSettingIndex
        {
            SelectInputIndex = 0,
            TimeoutIndex,
            FormatIndex,
            ModeIndex,
            /// <summary>
            /// Placed last, num equals the count of indexes before it, 4.
            /// </summary>
            num
        }

        //Communication timeout, unit is 10ms
        public const byte TimeoutForMaintenance = 20;
        /// <summary>
        /// Values count 10 ms steps: 20 means 200 ms and 10 means 100 ms; a byte caps any timeout
        /// at 255, or 2550 ms.
        /// </summary>
        public const byte TimeoutForUserCommunicationServer = 20;
        public const byte TimeoutForUserCommunicationClient = 10;
        public const byte TimeoutForUserModbusTCPClient = 10;
        public const byte TimeoutForUserModbusTCPServer = 20;
        public const byte TimeoutForUserRemoteIOMaster = 20;
        public const byte TimeoutForUserRemoteIOSlave = 20;
        public const byte TimeoutForMCProtocol = 10;
    }
}
