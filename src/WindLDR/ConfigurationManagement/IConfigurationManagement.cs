/*
 * Declares the contract for a configuration manager that serves PLC configuration data:
 * instruction, cursor, icon and tag-range data sets, error and help lookups, and checks of coil
 * types and data types. Callers key lookups by PLC name, file name, instruction name, cursor ID or
 * coil type, and an enum supplies the configuration error message IDs.
 */
using System.Collections;
using System.Collections.Generic;
using WindLDR.Globals;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security;
using TCE.ICore.Interfaces;
 

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Message identifiers for configuration errors. The only one is for a failure while loading
    /// XML.
    /// </summary>
    public enum MsgId
    {
        XmlLoadExceptionException,
    }

    /// <summary>
    /// Interface for Configuration Manager.
    /// </summary>
    public interface IConfigurationManager
    {
        InstructionList GetInstructionsList(string plcName);
        DSCursorSet GetCursorSet();
        DSIconList GetIconSet();
        DSInstructionList GetInstructionSet();
        DSPLCInstructions GetPLCInstructionList(string plcName);
        TagRangeList GetTagRange();
        List<PLCRange> GetTagRangeList(string tagRangeFileName);
        DSInstructionTagRange.InstructionRow GetInstructionRow(string instructionName);
        ArrayList GetInstructionName(int cursorId);
        ErrorInfo GetErrorInformation(string fileName, int errorId);
        int GetHelpID(int coilType);
        /// <summary>
        /// Returns the instruction file and schema names for the given PLC through out parameters.
        /// </summary>
        void GetXMLFileNameInformation(string plcName, out string plcInstructionFileName, out string schemaName, out string schemaFile);
        /// <summary>
        /// Unlike the other members this can also be set, so callers can replace the hashtable an
        /// implementation exposes.
        /// </summary>
        Hashtable InstructionSet { get; set; }
        int GetPLCID(string plcName);
        List<InstructionInfo> GetInstructionInfoList();
        /// <summary>
        /// Takes no PLC name, unlike GetTagRangeList, so an implementation must choose the PLC from
        /// its own state; the same holds for GetDevicePropertiesForPLC.
        /// </summary>
        List<PLCRange> GetTagRangeForCurrentPLC();
        bool ValidateCoil(string PLC, int coilType);
        bool ValidateDataType(string plcName, int coilType, Globals.Enums.EnumDataTypes dataType);
        Dictionary<string, IDeviceProperty> GetDevicePropertiesForPLC();
        int GetMaxQuantity(int coilType);
        int GetNoOfOutputs(int coilType);
        WindLDR.Globals.Enums.EnumOperandTypes GetValidTimerCounterType(string instructionID, string operandID, Globals.Enums.EnumDataTypes dataType, WindLDR.Globals.Enums.EnumOperandTypes operandType);
    }
}
