/*
 * Describes an analog input block that keeps a minimum and a maximum bound as strings, set to "0"
 * and "1000" when the block is built. At construction it picks a hexadecimal data type when
 * GlobalFunctions.IsFT1AController accepts the current PLC type, and decimal otherwise. Validation
 * reports each bound that is null or empty through the base class error handler and counts it. The
 * comparison routine copies both bounds into parallel lists of column names and values, maximum
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks
{
    /// <summary>
    /// Class to represent Analog Input Function Block
    /// </summary>
    [Serializable]
    public class AnalogInput : FunctionBlock
    {

        #region Private Member Variables

        /// <summary>
        /// Both bounds are held as text, and null means unset. Validation treats null and empty the
        /// same way, as not configured.
        /// </summary>
        private string minValue = null;
        private string maxValue = null;
        private const string defaultMinValue = "0";
        private const string defaultMaxValue = "1000";

        #endregion

        #region Constructors

        /// <summary>
        /// This Constructor is used to set the common attributes for all FBs
        /// </summary>
        public AnalogInput(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            minValue = defaultMinValue;
            maxValue = defaultMaxValue;

            // The data type is chosen once, from the PLC type that is current when the block is
            // created.
            if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
                this.dataType = EnumDataTypes.HEXADECIMAL;
            else
                this.dataType = EnumDataTypes.Decimal;
        }
        #endregion

        #region Parameter Functions

        /// <summary>
        /// Adds one error for each unset bound, with the message built from the localized
        /// not-configured format and the bound's localized label. The final test reads the shared
        /// errorCount field, which this method only increments, so errors counted before the call
        /// also make it return false.
        /// </summary>
        public override bool ValidateFBParameters(FBCommonInterfaces.ICircuitDiagram circuitDiagram)
        {
            bool isValid = true;
            string minimumValue = XMLResourceManager.Default.GetMLString("AI_MINIMUM_VALUE_0");
            string maximumValue = XMLResourceManager.Default.GetMLString("AI_MAXIMUM_VALUE_0");
            string paramErrorString = string.Empty;
            if (string.IsNullOrEmpty(this.minValue))
            {
                paramErrorString = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), minimumValue);
                base.AddErrorToErrorMessageHandler(this.errorMessagetype, paramErrorString, string.Empty);
                this.errorCount++;
            }

            if (string.IsNullOrEmpty(this.maxValue))
            {
                paramErrorString = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), maximumValue);
                base.AddErrorToErrorMessageHandler(this.errorMessagetype, paramErrorString, string.Empty);
                this.errorCount++;
            }
            if (errorCount > 0)
            {
                isValid = false;
            }

            return isValid;
        }

        #endregion

        #region Get Functions

        /// <summary>
        /// Gets the symbol of the function block
        /// </summary>
        public override string BlockSymbol
        {
            get
            {
                return "AI";
            }
        }

        /// <summary>
        /// Returns the same constant "0" that the constructor assigns to the minimum.
        /// </summary>
        public string DefaultMinValue
        {
            get { return defaultMinValue; }
        }

        /// <summary>
        /// Returns the same constant "1000" that the constructor assigns to the maximum.
        /// </summary>
        public string DefaultMaxValue
        {
            get { return defaultMaxValue; }
        }


        /// <summary>
        /// Property to get or set the minimum value
        /// </summary>
        public string MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// Property to get or set the maximum value
        /// </summary>
        public string MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        #endregion

        #region Output Connection

        /// <summary>
        /// Draws the output connector one unit wider than whatever the base class returns.
        /// </summary>
        public override float GetDrawingLineWidthOfOutConnenctor()
        {
            return base.GetDrawingLineWidthOfOutConnenctor() + 1;
        }

        #endregion

        /// <summary>
        /// Both monitor-type getters return the fixed value 15 whatever the block's state.
        /// </summary>
        public override int GetBlockMonitorType()
        {
            return 15;
        }

        public override int GetActualMonitorTypeForFB()
        {
            return 15;
        }

        /// <summary>
        /// The output connector is named AOUT rather than OUT.
        /// </summary>
        public override string GetParameterNameForOutPutConnector()
        {
            return "AOUT";
        }

        /// <summary>
        /// Replaces both lists with new ones instead of appending, so any lists passed in are
        /// dropped. Entries pair by position: maximum at 0, minimum at 1. The cast throws
        /// InvalidCastException if functionBlock is not an AnalogInput, and a null bound throws on
        /// ToString.
        /// </summary>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("AI_MAXIMUM_VALUE_0"));
            compareData.Add(((AnalogInput)functionBlock).MaxValue.ToString());
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("AI_MINIMUM_VALUE_0"));
            compareData.Add(((AnalogInput)functionBlock).MinValue.ToString());
        }
    }
}
