using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using DevComponents.DotNetBar;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Called to get the FAS values 
    /// </summary>
    /// <param name="m_IFunctionAreaSettings">current function area settings</param>
    public delegate void delGetFAS(IFunctionAreaSettings m_IFunctionAreaSettings);
    /// <summary>
    /// Sets the Communication setting data to the function area settings
    /// form to update to UI.
    /// </summary>
    /// <param name="a_bCommSetting">Array of communication setting.</param>
    public delegate void getCommSetting(byte[] a_bCommSetting);

    /// <summary>
    /// Unlike the delegates below, this one carries no data type, so its handler gets only the
    /// operand list and the instruction id.
    /// </summary>
    public delegate void getSymbolRef(List<OperandStruct> SymbolRef,int instructionID);

    /// <summary>
    /// Sets the data types and symbol references in the event that is called on an Enter event in a regular reference field.
    /// </summary>
    /// <param name="SymbolRef">List of operand structures.</param>
    /// <param name="instructionID">instruction id</param>
    public delegate void getSymbolRefWithDataType(List<OperandStruct> SymbolRef, int instructionID, EnumDataTypes a_sDataType); 


    /// <summary>
    /// Sets the data types and symbol references in the event that is called on an Enter event in a macro instruction reference field.
    /// </summary>
    /// <param name="SymbolRef">List of operand structures.</param>
    /// <param name="instructionID">instruction id</param>
    /// <param name="communicationData">Array of communication setting.</param>
    public delegate void getSymbolRefMacroInstruction(List<OperandStruct> SymbolRef, int instructionID, String[] communicationData);

    /// <summary>
    /// Sets references value from Operand Dialog form to Comparison Contact Dialog form.      
    /// </summary>
    /// <param name="sourceSymbolReference">reference symbol that chosen on Operand Dialog</param>
    /// <param name="instructionID">instruction's id that determine which instruction has triggered event</param>
    /// <param name="dataType">data type of instruction</param>
    public delegate void getSymbolReferences(List<OperandStruct> sourceSymbolReference, int instructionID, EnumDataTypes dataType);
                
}
