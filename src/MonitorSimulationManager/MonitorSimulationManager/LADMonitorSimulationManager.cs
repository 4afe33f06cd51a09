/*
 * Builds the read monitor list for a ladder program from the rung elements that the screen manager
 * reports as visible, and marks elements whose instructions the simulator does not run.
 * GetMonitorItemListForVisibleRungs turns each operand of each visible element into a monitor
 * item, keeps it in both the returned list and the inherited m_lstMonitorList, and sets each
 * element's SimulationSupported flag along the way. BuildReadMonitorList feeds those items into
 * the read list. HandleDoublClickEvent later searches m_lstMonitorList to toggle the selected
 * element. The two UpdateSimulationSupportedFlag methods apply the same flag rules to the visible
 * elements or to every element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.MonitorSimulationManager;
using WindLDR.Serialization;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;
using FBD.CommonEnumerations;

namespace MonitorSimulationManager.MonitorSimulationManager
{
    public class LADMonitorSimulationManager : MonitorSimulationMgr
    {
        private IScreenManager screenManager;
        private ILadder m_Ladder;
        public LADMonitorSimulationManager(IScreenManager screenManager, EnumEditorMode operatingMode, int programID, CommonInterfaces.IProgramEditor programEditor, ISymbolTable symbolTable, IProtocol protocol, bool forceSupported)
            : base(operatingMode, programID, programEditor, symbolTable, protocol, forceSupported)
        {
            this.screenManager = screenManager;
            // The program editor must be an ILadder, otherwise the cast throws; m_Ladder supplies
            // every rung to UpdateSimulationSupportedFlagAll.
            this.m_Ladder = (ILadder)programEditor;
        }

        /// <summary>
        /// Builds the read monitor list.
        /// </summary>
        public override void BuildReadMonitorList()
        {
            // Held for the whole rebuild, so the clearing and re-adding cannot interleave with
            // other code that locks the same instance.
            lock (this)
            {
                try
                {
                    ClearProgramReferencedMonitorOperands();

                    // Get Monitor item for all the visible rungs
                    List<MonitorItem> lstMonitorItems = GetMonitorItemListForVisibleRungs();

                    foreach (MonitorItem lstItem in lstMonitorItems)
                    {
                        // Each item is looked up again by operand string and monitor type before
                        // it is added with the true flag.
                        IMonitorOperand readOperand = GetOperandToMonitor(lstItem.MonitorOperand.OperandString, lstItem.MonitorType);
                        AddToReadMonitorList(readOperand, true);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Applies the simulation-support rules to the visible rung elements of this program. Coil
        /// types in the first group are always marked unsupported. Analog in and out elements are
        /// supported only when their first operand matches the configured simulation port. Every
        /// other coil type keeps its current flag. The same coil lists appear in
        /// UpdateSimulationSupportedFlagAll and GetMonitorItemListForVisibleRungs, so a change here
        /// normally needs the same change in both.
        /// </summary>
        public override void UpdateSimulationSupportedFlag()
        {
            bool simulationSettingsRead = false;
            SimulationSettings structModbusSettings = new SimulationSettings();
            List<IRungElement> visibleRungElements = this.screenManager.GetVisibleRungElementList(programID);
            try
            {
                foreach (IRungElement rungElementItem in visibleRungElements)
                {
                    switch (rungElementItem.GetCoilType())
                    {
                        case CoilType.UNSUPPORTED_INSTRUCTION_ELEMENT:
                        case CoilType.UNSUPPORTED_INSTRUCTION_ELEMENT_CONTINUITY:
                        case CoilType.UNSUPPORTED_INSTRUCTION_ELEMENT_NO_CONTINUITY:
                        case CoilType.ADD_SUB_DIV_MUL_INSTRUCTION_ELEMENT:
                        case CoilType.ERROR_LOG_INSTRUCTION:
                        case CoilType.LIMIT_INSTRUCTION_ELEMENT:
                        case CoilType.ROTATE_INSTRUCTION_ELEMENT:
                        case CoilType.SHIFT_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKCOMPARE_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKINTEGRITY_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKTEST_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKTRANSFER_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKVERIFY_INSTRUCTION_ELEMENT:
                        case CoilType.FILLTRANSFER_INSTRUCTION_ELEMENT:
                        case CoilType.SCALE_INSTRUCTION_ELEMENT:
                        case CoilType.SUM_INSTRUCTION_ELEMENT:
                        case CoilType.FVL_NET_ERR_LOG_INSTRUCTION:
                        case CoilType.DRUMSEQ_CONTINUITY_INSTRUCTION:
                        case CoilType.DRUMSEQ_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.ERR_LOG_CLR_CONTINUITY_INSTRUCTION:
                        case CoilType.ERR_LOG_CLR_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.FVL_NET_ERR_LOG_CONTINUITY_INSTRUCTION:
                        case CoilType.FVL_NET_ERR_LOG_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.FVC_MEM_CLR_CONTINUITY_INSTRUCTION:
                        case CoilType.FVC_MEM_CLR_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.MEM_PTR_CLR_CONTINUITY_INSTRUCTION:
                        case CoilType.MEM_PTR_CLR_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_WRITE_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_WRITE_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_IO_READ_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_IO_READ_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_IO_WRITE_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_IO_WRITE_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_READ_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_READ_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.CLUTCH_INSTRUCTION_ELEMENT:
                        case CoilType.BRAKE_INSTRUCTION_ELEMENT:
                            rungElementItem.SimulationSupported = false;
                            break;
                        case CoilType.ANALOG_IN_INSTRUCTION_ELEMENT:
                        case CoilType.ANALOG_OUT_INSTRUCTION_ELEMENT:
                            // Settings are read from the settings file at most once per call, on
                            // the first analog element, and reused for the rest.
                            if (!simulationSettingsRead)
                            {
                                structModbusSettings = new CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName()).ReadSimulationSettings();
                                simulationSettingsRead = true;
                            }

                            OperandStruct structOperand = rungElementItem.GetOperand(0);
                            int intPortNumber = 0;
                            // A non-numeric allocation number leaves intPortNumber at 0, so it
                            // matches only a configured port of 0. Example: with PortNumber 2, an
                            // operand "2" is supported and "3" is not.
                            int.TryParse(structOperand.AllocationNumber, out intPortNumber);
                            if (structModbusSettings.PortNumber == intPortNumber)
                                rungElementItem.SimulationSupported = true;
                            else
                                rungElementItem.SimulationSupported = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same rules as UpdateSimulationSupportedFlag, applied to every element of every rung in
        /// m_Ladder rather than only the visible ones.
        /// </summary>
        public override void UpdateSimulationSupportedFlagAll()
        {
            bool blnIsFVETPSerialSelected = false;
            SimulationSettings structModbusSettings = new SimulationSettings();
            try
            {
                foreach (IRung rungItem in m_Ladder.RungList)
                {
                    foreach (IRungElement rungElementItem in rungItem.RungElementList)
                    {
                        switch (rungElementItem.GetCoilType())
                        {
                            case CoilType.UNSUPPORTED_INSTRUCTION_ELEMENT:
                            case CoilType.UNSUPPORTED_INSTRUCTION_ELEMENT_CONTINUITY:
                            case CoilType.UNSUPPORTED_INSTRUCTION_ELEMENT_NO_CONTINUITY:
                            case CoilType.ADD_SUB_DIV_MUL_INSTRUCTION_ELEMENT:
                            case CoilType.ERROR_LOG_INSTRUCTION:
                            case CoilType.LIMIT_INSTRUCTION_ELEMENT:
                            case CoilType.ROTATE_INSTRUCTION_ELEMENT:
                            case CoilType.SHIFT_INSTRUCTION_ELEMENT:
                            case CoilType.BLOCKCOMPARE_INSTRUCTION_ELEMENT:
                            case CoilType.BLOCKINTEGRITY_INSTRUCTION_ELEMENT:
                            case CoilType.BLOCKTEST_INSTRUCTION_ELEMENT:
                            case CoilType.BLOCKTRANSFER_INSTRUCTION_ELEMENT:
                            case CoilType.BLOCKVERIFY_INSTRUCTION_ELEMENT:
                            case CoilType.FILLTRANSFER_INSTRUCTION_ELEMENT:
                            case CoilType.SCALE_INSTRUCTION_ELEMENT:
                            case CoilType.SUM_INSTRUCTION_ELEMENT:
                            case CoilType.FVL_NET_ERR_LOG_INSTRUCTION:
                            case CoilType.DRUMSEQ_CONTINUITY_INSTRUCTION:
                            case CoilType.DRUMSEQ_NO_CONTINUITY_INSTRUCTION:
                            case CoilType.ERR_LOG_CLR_CONTINUITY_INSTRUCTION:
                            case CoilType.ERR_LOG_CLR_NO_CONTINUITY_INSTRUCTION:
                            case CoilType.FVL_NET_ERR_LOG_CONTINUITY_INSTRUCTION:
                            case CoilType.FVL_NET_ERR_LOG_NO_CONTINUITY_INSTRUCTION:
                            case CoilType.FVC_MEM_CLR_CONTINUITY_INSTRUCTION:
                            case CoilType.FVC_MEM_CLR_NO_CONTINUITY_INSTRUCTION:
                            case CoilType.MEM_PTR_CLR_CONTINUITY_INSTRUCTION:
                            case CoilType.MEM_PTR_CLR_NO_CONTINUITY_INSTRUCTION:
                            case CoilType.SMAP_WRITE_CONTINUITY_INSTRUCTION:
                            case CoilType.SMAP_WRITE_NO_CONTINUITY_INSTRUCTION:
                            case CoilType.SMAP_IO_READ_CONTINUITY_INSTRUCTION:
                            case CoilType.SMAP_IO_READ_NO_CONTINUITY_INSTRUCTION:
                            case CoilType.SMAP_IO_WRITE_CONTINUITY_INSTRUCTION:
                            case CoilType.SMAP_IO_WRITE_NO_CONTINUITY_INSTRUCTION:
                            case CoilType.SMAP_READ_CONTINUITY_INSTRUCTION:
                            case CoilType.SMAP_READ_NO_CONTINUITY_INSTRUCTION:
                            case CoilType.CLUTCH_INSTRUCTION_ELEMENT:
                            case CoilType.BRAKE_INSTRUCTION_ELEMENT:
                                rungElementItem.SimulationSupported = false;
                                break;
                            case CoilType.ANALOG_IN_INSTRUCTION_ELEMENT:
                            case CoilType.ANALOG_OUT_INSTRUCTION_ELEMENT:
                                // Set once the settings have been read in this call, so later
                                // analog elements reuse the same values.
                                if (!blnIsFVETPSerialSelected)
                                {
                                    structModbusSettings = new CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName()).ReadSimulationSettings();
                                    blnIsFVETPSerialSelected = true;
                                }

                                OperandStruct structOperand = rungElementItem.GetOperand(0);
                                int intPortNumber = 0;
                                int.TryParse(structOperand.AllocationNumber, out intPortNumber);
                                if (structModbusSettings.PortNumber == intPortNumber)
                                    rungElementItem.SimulationSupported = true;
                                else
                                    rungElementItem.SimulationSupported = false;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the monitor item list for visible rungs.
        /// </summary>
        /// <returns></returns>
        private List<MonitorItem> GetMonitorItemListForVisibleRungs()
        {
            List<IRungElement> visibleRungElements = this.screenManager.GetVisibleRungElementList(programID);
            bool blnIsFVETPSerialSelected = false;
            SimulationSettings structModbusSettings = new SimulationSettings();
            List<MonitorItem> listVisibleMonitorItems = new List<MonitorItem>();
            m_lstMonitorList.Clear();
            try
            {
                foreach (IRungElement rungElement in visibleRungElements)
                {
                    int NumberOfOperands = rungElement.GetNoOfOperands();

                    for (int operandIndex = 0; operandIndex < NumberOfOperands; operandIndex++)
                    {
                        string strAllocationNumber = string.Empty;

                        // For timer-equivalent elements, the Preset_16Bit slot reads the address
                        // of the Acc_16Bit operand instead of its own; GetActualMonitorType gives
                        // that slot the BIT type.
                        if (operandIndex == ((int)ExpandedTimerOperandEnum.Preset_16Bit) && rungElement.IsTimerEquivalent())
                        {
                            strAllocationNumber = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(((int)ExpandedTimerOperandEnum.Acc_16Bit))).ToUpperInvariant();
                        }
                        else
                        {
                            strAllocationNumber = rungElement.GetOperand(operandIndex).AllocationNumber.ToUpperInvariant();
                        }

                        // In a user-defined macro program, an operand bound to a macro argument
                        // (argument number other than -1) is monitored at its real device. The
                        // same Preset-to-Acc slot swap decides which operand is checked here.
                        if (UserDefineMacro.IsUserDefineMacroNo(programID))
                        {
                            int uMacroOperandNo = operandIndex;
                            if (operandIndex == ((int)ExpandedTimerOperandEnum.Preset_16Bit) && rungElement.IsTimerEquivalent())
                            {
                                uMacroOperandNo = ((int)ExpandedTimerOperandEnum.Acc_16Bit);
                            }

                            if (rungElement.GetOperand(uMacroOperandNo).ArgNoOfUserDefinedMacro != -1)
                            {
                                strAllocationNumber = rungElement.GetOperand(uMacroOperandNo).ArgNoOfUmacroRealDevice;
                            }
                        }

                        int monitorType = GetActualMonitorType(operandIndex, rungElement, strAllocationNumber);

                        // Get Actual value to Read Monitor Type For FB 
                        if (monitorType == (int)EnumMonitorOperandTypes.IDU_CONTINUITY || 
                            monitorType == (int)EnumMonitorOperandTypes.TIMER_8_BIT ||
                            monitorType == (int)EnumMonitorOperandTypes.TIMER_16_BIT_INT ||
                            monitorType == (int)EnumMonitorOperandTypes.TIMER_16_BIT ||
                            monitorType == (int)EnumMonitorOperandTypes.TIMER_32_BIT ||
                            monitorType == (int)EnumMonitorOperandTypes.TIMER_32_BIT_INT)
                        {
                            strAllocationNumber = strAllocationNumber.ToLowerInvariant();
                        }

                        if (monitorType != (int)EnumMonitorOperandTypes.NONE)
                        {
                            MonitorOperand operand = GetOperandToMonitor(strAllocationNumber, monitorType);
                            if (null != operand)
                            {
                                MonitorItem item = new MonitorItem(operandIndex, operand, rungElement);
                                listVisibleMonitorItems.Add(item);
                                m_lstMonitorList.Add(item);
                            }
                        }
                    }

                    // The settings read is shared by every visible element in this call, so the
                    // file is read at most once per rebuild.
                    switch (rungElement.GetCoilType())
                    {
                        case CoilType.UNSUPPORTED_INSTRUCTION_ELEMENT:
                        case CoilType.UNSUPPORTED_INSTRUCTION_ELEMENT_CONTINUITY:
                        case CoilType.UNSUPPORTED_INSTRUCTION_ELEMENT_NO_CONTINUITY:
                        case CoilType.ADD_SUB_DIV_MUL_INSTRUCTION_ELEMENT:
                        case CoilType.ERROR_LOG_INSTRUCTION:
                        case CoilType.LIMIT_INSTRUCTION_ELEMENT:
                        case CoilType.ROTATE_INSTRUCTION_ELEMENT:
                        case CoilType.SHIFT_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKCOMPARE_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKINTEGRITY_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKTEST_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKTRANSFER_INSTRUCTION_ELEMENT:
                        case CoilType.BLOCKVERIFY_INSTRUCTION_ELEMENT:
                        case CoilType.FILLTRANSFER_INSTRUCTION_ELEMENT:
                        case CoilType.SCALE_INSTRUCTION_ELEMENT:
                        case CoilType.SUM_INSTRUCTION_ELEMENT:
                        case CoilType.FVL_NET_ERR_LOG_INSTRUCTION:
                        case CoilType.DRUMSEQ_CONTINUITY_INSTRUCTION:
                        case CoilType.DRUMSEQ_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.ERR_LOG_CLR_CONTINUITY_INSTRUCTION:
                        case CoilType.ERR_LOG_CLR_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.FVL_NET_ERR_LOG_CONTINUITY_INSTRUCTION:
                        case CoilType.FVL_NET_ERR_LOG_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.FVC_MEM_CLR_CONTINUITY_INSTRUCTION:
                        case CoilType.FVC_MEM_CLR_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.MEM_PTR_CLR_CONTINUITY_INSTRUCTION:
                        case CoilType.MEM_PTR_CLR_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_WRITE_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_WRITE_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_IO_READ_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_IO_READ_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_IO_WRITE_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_IO_WRITE_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_READ_CONTINUITY_INSTRUCTION:
                        case CoilType.SMAP_READ_NO_CONTINUITY_INSTRUCTION:
                        case CoilType.CLUTCH_INSTRUCTION_ELEMENT:
                        case CoilType.BRAKE_INSTRUCTION_ELEMENT:
                            rungElement.SimulationSupported = false;
                            break;
                        case CoilType.ANALOG_IN_INSTRUCTION_ELEMENT:
                        case CoilType.ANALOG_OUT_INSTRUCTION_ELEMENT:
                            if (!blnIsFVETPSerialSelected)
                            {
                                structModbusSettings = new CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName()).ReadSimulationSettings();
                                blnIsFVETPSerialSelected = true;
                            }

                            OperandStruct structOperand = rungElement.GetOperand(0);
                            int intPortNumber = 0;
                            int.TryParse(structOperand.AllocationNumber, out intPortNumber);
                            if (structModbusSettings.PortNumber == intPortNumber)
                                rungElement.SimulationSupported = true;
                            else
                                rungElement.SimulationSupported = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return listVisibleMonitorItems;
        }

        /// <summary>
        /// This function should be called when user double clicks the player
        /// </summary>
        public override void HandleDoublClickEvent()
        {
            IRungElement selectedElement = this.screenManager.GetSelectedRungElement(programID);

            int intState;

            // Finds the first monitor item of the selected element and toggles it: a current value
            // of 1 or more at operand 0 writes 0, and anything else writes 1. Each operand that is
            // not an unsigned decimal constant or an FB timer contact receives the new state,
            // using the matched item's monitor type. The loop stops after that one element, and if
            // no item matches, nothing is written.
            for (int monitorItemIndex = 0; monitorItemIndex < m_lstMonitorList.Count;++monitorItemIndex)
            {
                MonitorItem lstItem = m_lstMonitorList[monitorItemIndex];
                // Interface references are compared by identity, so only the exact selected
                // element object matches.
                if (selectedElement == lstItem.RungElement)
                {
                    if (selectedElement.GetCurrentValue(0) >= 1)
                        intState = 0;
                    else
                        intState = 1;
                    for (int i = 0, NumberOfOperands = selectedElement.GetNoOfOperands(); i < NumberOfOperands; i++)
                    {
                        string strAllocationNumber = selectedElement.GetOperand(i).AllocationNumber;
                        // Macro arguments are written to their real device, as in
                        // GetMonitorItemListForVisibleRungs.
                        if (UserDefineMacro.IsUserDefineMacroNo(programID))
                        {
                            if (selectedElement.GetOperand(i).ArgNoOfUserDefinedMacro != -1)
                            {
                                strAllocationNumber = selectedElement.GetOperand(i).ArgNoOfUmacroRealDevice;
                            }
                        }

                        EnumOperandTypes operandType = GlobalFunctions.GetOperandType(strAllocationNumber);
                        if (EnumOperandTypes.UINT_DEC_CONST != operandType && EnumOperandTypes.FB_TIMER_CONTACT != operandType)
                        {
                            // Only the write for the last operand index passes true; if that
                            // operand is skipped by the type check, no write in this call passes
                            // true.
                            if (i == NumberOfOperands - 1) //Write value to PLC only for last operand
                            {
                                WriteOperandNewValue(strAllocationNumber, lstItem.MonitorType, intState.ToString(), true);
                            }
                            else
                            {
                                WriteOperandNewValue(strAllocationNumber, lstItem.MonitorType, intState.ToString(), false);
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Starts from the element's own monitor type and changes it only when that type is
        /// NORMAL_16_BIT_INT, and then only for the Bit_16Bit and Preset_16Bit operand slots.
        /// </summary>
        private int GetActualMonitorType(int operandIndex, IRungElement rungElement, string strAllocationNumber)
        {
            int monitorType = rungElement.GetMonitorType(operandIndex, strAllocationNumber);
            
            if (monitorType == (int)EnumMonitorOperandTypes.NORMAL_16_BIT_INT)
            {
                switch (operandIndex)
                {
                    // Timer-equivalent elements read this slot as a timer value: 32-bit for the
                    // three expanded SAN timer coil types and 16-bit for the rest. Other elements
                    // read it as a single bit.
                    case ((int)ExpandedTimerOperandEnum.Bit_16Bit):
                        if (rungElement.IsTimerEquivalent())
                        {
                            int coilType = rungElement.GetCoilType();
                            if (coilType == CoilType.TIMER_UP_TIMER_EXPANDED_SAN || 
                                coilType == CoilType.TIMER_DOWN_TIMER_EXPANDED_SAN || 
                                coilType == CoilType.ONE_SHOT_TIMER_EXPANDED_SAN)
                            {
                                monitorType = (int)EnumMonitorOperandTypes.TIMER_32_BIT;
                            }
                            else
                            {
                                monitorType = (int)EnumMonitorOperandTypes.TIMER_16_BIT;
                            }
                        }
                        else
                        {
                            monitorType = (int)EnumMonitorOperandTypes.BIT;   // For binary Operand
                        }
                        break;
                    // Timer-equivalent elements read this slot as a bit, which pairs with the
                    // Acc_16Bit address swap in GetMonitorItemListForVisibleRungs. Other elements
                    // read a 16-bit timer value here.
                    case ((int)ExpandedTimerOperandEnum.Preset_16Bit):
                        if (rungElement.IsTimerEquivalent())
                        {
                            monitorType = (int)EnumMonitorOperandTypes.BIT;
                        }
                        else
                        {
                            monitorType = (int)EnumMonitorOperandTypes.TIMER_16_BIT; // For 16 Bit current value
                        }
                        break;
                }
            }
          
            return monitorType;
        }

    }
}
