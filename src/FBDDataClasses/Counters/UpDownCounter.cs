/*
 * Describes an up/down counter block. Three secondary operands hold the initial value and the ON
 * and OFF thresholds, and three inputs handle preset, clock and count direction. Encoding,
 * decoding and parameter validation come from CounterFB and depend on the block's
 * FunctionBlockType. This class supplies the connector and parameter names, the display labels and
 * the monitoring rules.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using FBCommonInterfaces;
using FBDValidation;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using FBD.CommonEnumerations;

namespace FBDDataClasses.Counters
{
    /// <summary>
    /// Up down counter.
    /// </summary>
    [Serializable]
    public class UpDownCounter : CounterFB
    {
        #region Data Members
        /// <summary>
        /// The ON threshold.
        /// </summary>
        private string onThreshold = string.Empty;
        /// <summary>
        /// The OFF threshold.
        /// </summary>
        private string offThreshold = string.Empty;
        /// <summary>
        /// The initial value.
        /// </summary>
        private string initialValue = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="UpDownCounter"/> class.
        /// </summary>
        /// <param name="startPos">The start position.</param>
        /// <param name="fbInfo">The function block information.</param>
        public UpDownCounter(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Creates three operand slots, named CP1 to CP3 and labeled initial value, ON
            // threshold and OFF threshold, in that order.
            this.InitSecondryOperandList(3);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Names count from 1: index 1 is PRST, 2 is CLK, and every other index, including 3 and 0,
        /// is U/D.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string returnValue = string.Empty;
            if (index == 1)
            {
                returnValue = "PRST";
            }
            else if (index == 2)
            {
                returnValue = "CLK";
            }
            else
            {
                returnValue = "U/D";
            }

            return returnValue;
        }
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";

        }

        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:
                    return "CP1";
                case 1:
                    return "CP2";
                case 2:
                    return "CP3";
                default:
                    return "-";
            }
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
        /// For a CUD block, the base monitor type is replaced by MonitorTypes.SNDec2Byte. Otherwise
        /// the base result for slot 0 and the allocation number stands.
        /// </summary>
        public override int GetActualMonitorTypeForFB()
        {
            string variableName = OperandStructure.AllocationNumber;
            int returnValue = GetBlockMonitorType(0, variableName);
            if (this.FunctionBlockType == FBType.CUD)
                returnValue = WindLDR.Globals.Constants.MonitorTypes.SNDec2Byte;

            return returnValue;
        }

        /// <summary>
        /// Adds PRST, CLK and U/D as connectors 1 to 3 to the shared inputInfoList, with PRST the
        /// only one passed true. The base then checks their connection state, and returnValue stays
        /// true unless the base clears it.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool returnValue = true;
            this.inputInfoList.Add(base.CreateInputInfoList("PRST", 1, true));
            this.inputInfoList.Add(base.CreateInputInfoList("CLK", 2, false));
            this.inputInfoList.Add(base.CreateInputInfoList("U/D", 3, false));
            base.ValidateInputConnectorsUnconnectedState(block, ref returnValue, inputInfoList);
            return returnValue;
        }
        #endregion

        #region Property
        /// <summary>
        /// Gets or sets the ON threshold.
        /// </summary>
        /// <value>The ON threshold.</value>
        public string OnThreshold
        {
            set
            {
                onThreshold = value;
            }
            get
            {
                return onThreshold;
            }
        }

        /// <summary>
        /// Gets or sets the OFF threshold.
        /// </summary>
        /// <value>The OFF threshold.</value>
        public string OffThreshold
        {
            set
            {
                offThreshold = value;
            }
            get
            {
                return offThreshold;
            }
        }

        /// <summary>
        /// Gets or sets the initial value.
        /// </summary>
        /// <value>The initial value.</value>
        public string InitialValue
        {
            set
            {
                initialValue = value;
            }
            get
            {
                return initialValue;
            }
        }

        #endregion


        /// <summary>
        /// Connector numbers here count from 0, whereas GetParameterNameForInputConnector counts
        /// from 1. Here 0 is the preset input, 1 the clock and 2 the up/down selection, and
        /// anything else gives an empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string portString = string.Empty;
            if (connectorNumber == 0)
            {
                portString = XMLResourceManager.Default.GetMLString("PRESET_INPUT_CUD");
            }
            else if (connectorNumber == 1)
            {
                portString = XMLResourceManager.Default.GetMLString("CLOCK_INPUT_0");
            }
            else if (connectorNumber == 2)
            {
                portString = XMLResourceManager.Default.GetMLString("UP_DOWN_SELECTION_INPUT_0");
            }
            return portString;
        }

        /// <summary>
        /// Labels follow operand order and use English defaults passed in with each key; any other
        /// index gives an empty string.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            switch (index)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("INITIAL_VALUE_0", "Initial Value");
                case 1:
                    return XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0", "ON Threshold");
                case 2:
                    return XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0", "OFF Threshold");
                default:
                    return "";
            }
        }
    }
}
