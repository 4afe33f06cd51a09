/*
 * Describes an adding counter block on a function block diagram. It keeps one secondary operand,
 * the preset value, and answers the queries that CounterFB and its base ask of each block:
 * connector and parameter names, display labels, connection checks and monitoring. Binary encoding
 * and decoding come from CounterFB, and this class adds only a fixed two-byte reserve field.
 */
using System;
using System.Drawing;
using FBCommonInterfaces;
using FBDValidation;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.Counters
{
    /// <summary>
    /// Adding counter.
    /// </summary>
    [Serializable]
    public class AddingCounter : CounterFB
    {
        #region data member
        /// <summary>
        /// The preset value.
        /// </summary>
        private string presetValue = string.Empty;
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AddingCounter"/> class.
        /// </summary>
        /// <param name="startPos">The start position.</param>
        /// <param name="fbInfo">The function block information.</param>
        public AddingCounter(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // There is one operand slot. It is named CP at index 0, and any other index is named
            // "-".
            this.InitSecondryOperandList(1);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Input names count from 1. Index 1 is RST and every other index, including 0 and 2, is
        /// UP.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string returnValue = string.Empty;
            if (index == 1)
            {
                returnValue = "RST";
            }
            else
            {
                returnValue = "UP";
            }

            return returnValue;
        }

        public override string GetParameterNameForOutPutConnector()
        {
             return "OUT";
            
        }

        public override string GetParameterNameForSecondaryOperands(int index)
        {
                if (index != 0)
                    return "-";


            return "CP";
        }

        #endregion

        #region Property
        /// <summary>
        /// Gets or sets the preset value.
        /// </summary>
        /// <value>The preset value.</value>
        public string PresetValue
        {
            set
            {
                presetValue = value;
            }
            get
            {
                return presetValue;
            }
        }
        /// <summary>
        /// Connector numbers here count from 0, whereas GetParameterNameForInputConnector counts
        /// from 1. Here 0 is the reset input and 1 the clock input, and any other number gives an
        /// empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string portString = string.Empty;
            if (connectorNumber == 0)
            {
                portString = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
            }
            else if (connectorNumber == 1)
            {
                portString = XMLResourceManager.Default.GetMLString("CLOCK_INPUT_1");
            }
            return portString;
        }

        /// <summary>
        /// Only parameter 0, the preset value, has a localized label; any other index yields an
        /// empty string.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            if (index == 0)
            {
                return XMLResourceManager.Default.GetMLString("PRESET_VALUE_0");
            }
            return "";
        } 

        /// <summary>
        /// This function always return a 2-byte array whose value is always zero
        /// </summary>
        /// <returns></returns>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[2]; //Add Counter will allways return 0, 0
        }

        /// <summary>
        /// Appends RST as connector 1 and UP as connector 2 to the shared inputInfoList, with RST
        /// the only one passed true for the flag. The base then checks their connection state
        /// through returnValue, which starts true.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool returnValue = true;
            this.inputInfoList.Add(base.CreateInputInfoList("RST", 1, true));
            this.inputInfoList.Add(base.CreateInputInfoList("UP", 2, false));
            base.ValidateInputConnectorsUnconnectedState(block,ref returnValue, inputInfoList);
            return returnValue;
        }

        /// <summary>
        /// The bit is on only when CurrentValue is non-empty and its first entry is exactly 1; any
        /// other value, such as 2, counts as off.
        /// </summary>
        public override bool IsFunctionBlockBitOn
        {
            get
            {
                return (CurrentValue.Count != 0 && CurrentValue[0] == 1);
            }
        }

        /// <summary>
        /// The monitor type comes from the base helper for slot 0 and this block's own allocation
        /// number.
        /// </summary>
        public override int GetActualMonitorTypeForFB()
        {
            string variableName = OperandStructure.AllocationNumber;
            return GetBlockMonitorType(0, variableName);
        } 
        #endregion
    }
}
