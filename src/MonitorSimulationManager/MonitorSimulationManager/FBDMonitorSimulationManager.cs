/*
 * Builds the operands to read while monitoring a function block diagram, taken from the blocks
 * that GetMonitoringFBsBetweenScreenArea returns for the displayed rectangle.
 * GetMonitorItemListForFBD clears the inherited m_lstMonitorList. For each block it adds an
 * optional contact bit, the main operand, the secondary operands and derived TC, TP, CP or CC
 * words, and it puts each item in both the returned list and m_lstMonitorList. Items are indexed
 * per block, so the order of these steps decides each operand's index. BuildReadMonitorList then
 * looks each item up again and adds it to the read monitor list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using FBCommonInterfaces;
using FBDScreenManager;
using WindLDR.MonitorSimulationManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Serialization;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;
using FBD.CommonEnumerations;

namespace MonitorSimulationManager.MonitorSimulationManager
{
    public class FBDMonitorSimulationManager : MonitorSimulationMgr
    {
        private IFBDScreenManager screenManager;
        private ICircuitDiagram circuitDiagram;
        private FunctionalBlockDiagram FunctionBlockDiagram;
        public FBDMonitorSimulationManager(IFBDScreenManager screenManager, EnumEditorMode operatingMode, int programID, CommonInterfaces.IProgramEditor programEditor, ISymbolTable symbolTable, IProtocol protocol, bool forceSupported, FunctionalBlockDiagram functionBlockDiagram)
            : base(operatingMode, programID, programEditor, symbolTable, protocol, forceSupported)
        {
            this.screenManager = screenManager;
            // The program editor must also be an ICircuitDiagram; the cast throws if it is not.
            this.circuitDiagram = (ICircuitDiagram)programEditor;
            // Construction also sets the edit mode on the shared FBD graphics settings object, not
            // only on this instance.
            FBDScreenManager.FBDGraphicsSettings.Settings.SetEditMode(operatingMode);
            this.FunctionBlockDiagram = functionBlockDiagram;
        }

        public override void BuildReadMonitorList()
        {
            // Held for the whole rebuild, so the clearing and re-adding cannot interleave with
            // other code that locks the same instance.
            lock (this)
            {
                try
                {
                    ClearProgramReferencedMonitorOperands();

                    List<MonitorItem> lstMonitorItems = GetMonitorItemListForFBD();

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
        /// Numbers operands from 0 within each block. Example for a COUNTER_UPDOWN block: the
        /// contact bit gets index 0, the main operand index 1, and secondary operands continue from
        /// 2. A block whose actual monitor type is NONE gets neither a contact item nor a main
        /// item, yet its secondary operands are still added, numbered from 1.
        /// </summary>
        private List<MonitorItem> GetMonitorItemListForFBD()
        {
            List<IFunctionBlock> lstFBs = this.FunctionBlockDiagram.GetMonitoringFBsBetweenScreenArea(FunctionBlockDiagram.DisplayedRectangle);
            List<MonitorItem> listVisibleMonitorItems = new List<MonitorItem>();
            m_lstMonitorList.Clear();
            try
            {
                foreach (IFunctionBlock blockItem in lstFBs)
                {
                    string strAllocationNumber = blockItem.OperandStructure.AllocationNumber;
                    int monitorType = blockItem.GetBlockMonitorType(0, strAllocationNumber);

                    // monitoring timer/counter contact for two blocks 
                    monitorType = blockItem.GetActualMonitorTypeForFB();
                    // Timer and continuity types use the allocation number in lower case, while
                    // AddTimerCounterContact upper-cases it again for the contact bit.
                    if (monitorType == (int)EnumMonitorOperandTypes.IDU_CONTINUITY ||
                        monitorType == (int)EnumMonitorOperandTypes.TIMER_8_BIT ||
                        monitorType == (int)EnumMonitorOperandTypes.TIMER_32_BIT ||
                        monitorType == (int)EnumMonitorOperandTypes.TIMER_16_BIT_INT ||
                        monitorType == (int)EnumMonitorOperandTypes.TIMER_32_BIT_INT ||
                        monitorType == (int)EnumMonitorOperandTypes.TIMER_16_BIT)
                    {
                        strAllocationNumber = strAllocationNumber.ToLowerInvariant();
                    }

                    int operandIndex = 0;

                    if (monitorType != (int)EnumMonitorOperandTypes.NONE)
                    {
                        // Runs before the main operand is added so that, for the listed block
                        // types, the contact bit takes index 0 and the main operand takes index 1.
                        AddTimerCounterContact(listVisibleMonitorItems, blockItem, strAllocationNumber, ref operandIndex);

                        MonitorOperand operand = GetOperandToMonitor(strAllocationNumber, monitorType);
                        if (null != operand)
                        {
                            MonitorItem item = new MonitorItem(operandIndex, operand, blockItem);
                            listVisibleMonitorItems.Add(item);
                            m_lstMonitorList.Add(item);
                        }
                    }

                    // Only these block types carry secondary operands. This list must stay the
                    // same as the one in AddTimerCounterContact so the indexes keep matching (the
                    // FT1A delay timers, also there, have their presets not monitored).
                    switch (blockItem.FunctionBlockType)
                    {
                        case FBType.INDEXER:
                        case FBType.COUNTER_UPDOWN:
                        case FBType.SCALER:
                        case FBType.COUNTER_UPUP:
                        case FBType.FREQUENCY_UPUP:
                        case FBType.TIMER_32BIT_OFF_DELAY:
                        case FBType.TIMER_32BIT_ON_DELAY:
                        case FBType.COUNTER_DOWN:
                        case FBType.FREQUENCY_UPDOWN:
                        case FBType.FREQUENCY_UPDOWN_MODIFIED:
                        case FBType.SELECTOR_SWITCH:
                            // Add for two blocks 
                            if (blockItem.ListOfSecondryOperands.Count > 0)
                            {
                                List<MonitorItem> listMonitorItems = CreateMonitorListForSecondryOperands(blockItem, operandIndex);
                                if (listMonitorItems.Count > 0)
                                {
                                    listVisibleMonitorItems.AddRange(listMonitorItems);
                                    m_lstMonitorList.AddRange(listMonitorItems);
                                }
                            }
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
        /// Only for the listed block types, this adds the allocation number as a BIT operand at the
        /// current index and then advances operandIndex by one. The increment happens even when the
        /// lookup returns null, so the main operand's index does not depend on the lookup. For
        /// other block types the index stays at 0.
        /// </summary>
        private void AddTimerCounterContact(List<MonitorItem> listVisibleMonitorItems, IFunctionBlock blockElement, string strAllocationNumber, ref int operandIndex)
        {
            switch (blockElement.FunctionBlockType)
            {
                case FBType.INDEXER:
                case FBType.COUNTER_UPDOWN:
                case FBType.SCALER:
                case FBType.COUNTER_UPUP:
                case FBType.FREQUENCY_UPUP:
                case FBType.TIMER_32BIT_OFF_DELAY:
                case FBType.TIMER_32BIT_ON_DELAY:
                case FBType.COUNTER_DOWN:
                case FBType.FREQUENCY_UPDOWN:
                case FBType.FREQUENCY_UPDOWN_MODIFIED:
                case FBType.SELECTOR_SWITCH:
                case FBType.TIMU:
                case FBType.TIMD:
                case FBType.TIMOU:
                case FBType.TIMOD:
                case FBType.TIMCU:
                    int monitorType = (int)EnumMonitorOperandTypes.BIT;
                    MonitorOperand operand = GetOperandToMonitor(strAllocationNumber.ToUpperInvariant(), monitorType);
                    if (null != operand)
                    {
                        MonitorItem item = new MonitorItem(operandIndex, operand, blockElement);
                        listVisibleMonitorItems.Add(item);
                        m_lstMonitorList.Add(item);
                    }
                    operandIndex++;
                    break;
            }
        }

        /// <summary>
        /// Creat monitor list for other output device
        /// </summary>
        /// <param name="blockElement"></param>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        private List<MonitorItem> CreateMonitorListForSecondryOperands(IFunctionBlock blockElement, int operandIndex)
        {
            List<MonitorItem> lstSecondryOperands = new List<MonitorItem>();

            // Delegates with the same starting index. The returned items start at operandIndex + 1
            // because each item advances the index before it is built.
            return CreateMonitorListForSecondryOperandsForFBs(blockElement, operandIndex);
        }

        /// <summary>
        /// Walks ListOfSecondryOperands and skips entries with an empty allocation number without
        /// advancing either counter. numberOfSecondryOperand offsets derived addresses from
        /// BlockNumber, and operandIndex numbers the items. Both normally advance once per
        /// non-empty entry; scalers and non-word indexers differ as noted below. Counters add an
        /// extra TC word before every entry after the first, and CC or TC words are appended after
        /// the loop.
        /// </summary>
        private List<MonitorItem> CreateMonitorListForSecondryOperandsForFBs(IFunctionBlock blockElement, int operandIndex)
        {
            List<MonitorItem> lstOperands = new List<MonitorItem>();

            string strAllocationNumber = string.Empty;
            int numberOfSecondryOperand = 0;
            foreach (OperandStruct operandItem in blockElement.ListOfSecondryOperands)
            {
                int monitorType = blockElement.GetActualMonitorTypeForFB();

                strAllocationNumber = operandItem.AllocationNumber;

                if (!string.IsNullOrEmpty(strAllocationNumber))
                {
                    MonitorOperand operand;

                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(strAllocationNumber);
                    
                    // An operand whose type reads as FLOAT is not monitored at its own address for
                    // the listed block types. Instead, a derived TP or CP address at BlockNumber
                    // plus the count so far is read. Other block types use the original allocation
                    // number with the block's own monitor type.
                    if (operandType.Equals(EnumOperandTypes.FLOAT))
                    {
                        if (numberOfSecondryOperand > 0)
                        {
                            if (blockElement.FunctionBlockType == FBType.COUNTER_UPDOWN ||
                                    blockElement.FunctionBlockType == FBType.COUNTER_DOWN)
                            {
                                // Example: for the second secondary operand of a counter with
                                // BlockNumber 4, the TC address built from 5 is added first, one
                                // index ahead of the operand itself.
                                strAllocationNumber = GetConsecutiveDeviceAdress("TC", (blockElement.BlockNumber + numberOfSecondryOperand));
                                monitorType = (int)EnumMonitorOperandTypes.TIMER_16_BIT;
                                operand = GetOperandToMonitor(strAllocationNumber, monitorType);
                                operandIndex++;
                                if (null != operand)
                                {
                                    MonitorItem item = new MonitorItem(operandIndex, operand, blockElement);
                                    lstOperands.Add(item);
                                }
                            }
                        }

                        monitorType = blockElement.GetActualMonitorTypeForFB();
                        strAllocationNumber = operandItem.AllocationNumber;
                        switch (blockElement.FunctionBlockType)
                        {
                            case FBType.COUNTER_UPUP:
                            case FBType.FREQUENCY_UPUP:
                            case FBType.FREQUENCY_UPDOWN:
                            case FBType.FREQUENCY_UPDOWN_MODIFIED:
                            case FBType.COUNTER_UPDOWN:
                            case FBType.COUNTER_DOWN:
                            case FBType.TIMER_32BIT_ON_DELAY:
                            case FBType.TIMER_32BIT_OFF_DELAY:
                                strAllocationNumber = GetConsecutiveDeviceAdress("TP", (blockElement.BlockNumber + numberOfSecondryOperand));
                                monitorType = (int)EnumMonitorOperandTypes.EXPR_32_BIT;
                                break;
                            case FBType.SELECTOR_SWITCH:
                                strAllocationNumber = GetConsecutiveDeviceAdress("CP", (blockElement.BlockNumber + numberOfSecondryOperand));
                                monitorType = (int)blockElement.DataType == (int)EnumDataTypes.Word ? (int)EnumMonitorOperandTypes.EXPR_32_BIT : (int)EnumMonitorOperandTypes.EXPR_32_BIT_FLOAT;
                                break;
                            case FBType.INDEXER:
                                strAllocationNumber = GetConsecutiveDeviceAdress("CP", (blockElement.BlockNumber + numberOfSecondryOperand));
                                monitorType = (int)blockElement.DataType == (int)EnumDataTypes.Word ? (int)EnumMonitorOperandTypes.EXPR_32_BIT : (int)EnumMonitorOperandTypes.EXPR_32_BIT_FLOAT;
                                // A non-word indexer takes two consecutive CP numbers, so the
                                // count is bumped here and again below, and the next derived
                                // address skips one.
                                if ((int)blockElement.DataType != (int)EnumDataTypes.Word)
                                    numberOfSecondryOperand++;
                                break;
                            case FBType.SCALER:
                                strAllocationNumber = GetConsecutiveDeviceAdress("CP", (blockElement.BlockNumber + numberOfSecondryOperand));
                                monitorType = (int)EnumMonitorOperandTypes.EXPR_32_BIT;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (blockElement.FunctionBlockType)
                        {
                            case FBType.INDEXER:
                            case FBType.SELECTOR_SWITCH:
                                monitorType = blockElement.DataType == EnumDataTypes.Word ? (int)EnumMonitorOperandTypes.NORMAL_16_BIT : (int)EnumMonitorOperandTypes.NORMAL_32_BIT;
                                break;
                            case FBType.SCALER:
                                // Scaler block always contains 3 output operands
                                for (int i = 0; i < 3; i++)
                                {
                                    MonitorOperand scalerOperand = GetOperandToMonitor(strAllocationNumber, (int)EnumMonitorOperandTypes.NORMAL_16_BIT);
                                    operandIndex++;
                                    if (null != scalerOperand)
                                    {
                                        MonitorItem item = new MonitorItem(operandIndex, scalerOperand, blockElement);
                                        lstOperands.Add(item);
                                    }
                                    strAllocationNumber = GlobalFunctions.IncrementOperand(strAllocationNumber, 1);
                                }
                                continue;
                            default:
                                if (numberOfSecondryOperand > 0)
                                {
                                    if (blockElement.FunctionBlockType == FBType.COUNTER_UPDOWN ||
                                        blockElement.FunctionBlockType == FBType.COUNTER_DOWN)
                                    {
                                        strAllocationNumber = GetConsecutiveDeviceAdress("TC", (blockElement.BlockNumber + numberOfSecondryOperand));
                                        monitorType = (int)EnumMonitorOperandTypes.TIMER_16_BIT;
                                        operand = GetOperandToMonitor(strAllocationNumber, monitorType);
                                        operandIndex++;
                                        if (null != operand)
                                        {
                                            MonitorItem item = new MonitorItem(operandIndex, operand, blockElement);
                                            lstOperands.Add(item);
                                        }
                                    }
                                }
                                // Non-FLOAT operands of the remaining block types are read as
                                // 16-bit values at their own address.
                                monitorType = (int)EnumMonitorOperandTypes.NORMAL_16_BIT;
                                strAllocationNumber = operandItem.AllocationNumber;
                                break;
                        }
                    }

                    // Shared final step for the other paths. The index advances before the item is
                    // built, and both counters advance even when the lookup returns null, so later
                    // indexes and derived addresses stay in line.
                    operand = GetOperandToMonitor(strAllocationNumber, monitorType);
                    numberOfSecondryOperand++;
                    operandIndex++;
                    if (null != operand)
                    {
                        MonitorItem item = new MonitorItem(operandIndex, operand, blockElement);
                        lstOperands.Add(item);
                    }
                }
            }

            // Added for to Updown counter Simulation.
            if (blockElement.FunctionBlockType == FBType.FREQUENCY_UPDOWN_MODIFIED)
            {
                // One TC timer word is read per secondary operand, starting at BlockNumber. The
                // index advances even when the lookup returns null, like the items above.
                for (int i = 0; i < blockElement.ListOfSecondryOperands.Count; i++)
                {
                    string StrAllocationAddress = GetConsecutiveDeviceAdress("TC", (blockElement.BlockNumber + i));
                    MonitorOperand monitorOperand = GetOperandToMonitor(StrAllocationAddress, (int)EnumMonitorOperandTypes.TIMER_16_BIT);
                    ++operandIndex;
                    if (null != monitorOperand)
                        lstOperands.Add(new MonitorItem(operandIndex, monitorOperand, blockElement));
                }
            }
            else if (blockElement.FunctionBlockType == FBType.SELECTOR_SWITCH ||
                     blockElement.FunctionBlockType == FBType.INDEXER)
            {
                // Selector switches and indexers get one CC word at BlockNumber after their
                // operands, read as 16 or 32 bits according to the block's data type.
                string StrAllocationAddress = GetConsecutiveDeviceAdress("CC", blockElement.BlockNumber);
                int TypeMonitor = blockElement.DataType == EnumDataTypes.Word ? (int)EnumMonitorOperandTypes.TIMER_16_BIT : (int)EnumMonitorOperandTypes.TIMER_32_BIT;
                MonitorOperand monitorOperand = GetOperandToMonitor(StrAllocationAddress, TypeMonitor);
                ++operandIndex;
                if (null != monitorOperand)
                    lstOperands.Add(new MonitorItem(operandIndex, monitorOperand, blockElement));
            }
            else if (blockElement.FunctionBlockType == FBType.SCALER)
            {
                // Scaler block always contains 3 output operands
                for (int i = 0; i < 3; i++)
                {
                    // A scaler reads three CC words at BlockNumber, BlockNumber+1 and
                    // BlockNumber+2. The index advances even when the lookup returns null.
                    strAllocationNumber = GetConsecutiveDeviceAdress("CC", (blockElement.BlockNumber + i));
                    MonitorOperand scalerOperand = GetOperandToMonitor(strAllocationNumber, (int)EnumMonitorOperandTypes.TIMER_16_BIT);
                    ++operandIndex;
                    if (null != scalerOperand)
                        lstOperands.Add(new MonitorItem(operandIndex, scalerOperand, blockElement));
                }
            }
            return lstOperands;
        }
                
        /// <summary>
        /// Joins the prefix and the number, passes the result through IncrementOperand with a step
        /// of 0, and then into allocation-number format. Example: prefix "TP" with 7 starts from
        /// the string "TP7".
        /// </summary>
        private string GetConsecutiveDeviceAdress(string prefix, int blockNumber)
        {
            string deviceAddress = string.Format("{0}{1}", prefix, blockNumber.ToString());
            deviceAddress = GlobalFunctions.IncrementOperand(deviceAddress, 0);
            return GlobalFunctions.ConvertStringIntoAllocationNumberFormat(deviceAddress);
        }

        /// <summary>
        /// Does nothing for FBD; this manager leaves simulation-support flags unchanged.
        /// </summary>
        public override void UpdateSimulationSupportedFlag()
        {
        }
    }
}
