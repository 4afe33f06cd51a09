/*
 * Base class for simulated PLC instructions, supplying the operand access that derived
 * instructions use from their Execute overrides. Bit, 16-bit word and 32-bit double-word reads and
 * writes go through SimPLC. Constants are decoded in place. Device operands are first passed
 * through the timer/counter conversion and then the indirection lookup for their reference device.
 * Script support turns a script's mnemonic list into SimScriptCommand objects once per script ID
 * and caches them on the SimPLC. The function block diagram helpers resolve values and states
 * through the wires of the circuit set in FBDCircuit, following plug and socket blocks to their
 * source block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.Globals.Functions;
using System.Diagnostics;
using WindLDR.ScriptManager.ScriptCompiler;
using ScriptManager.ScriptInterfaces;
using CommonClasses.DataClasses.PLCs;
using Serialization;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// The virtual members Execute, GetNextMnemonicAddress, IsLabelPresent and GetScript have
    /// do-nothing defaults that derived instructions replace.
    /// </summary>
    public class InstructionImpl
    {
        /// <summary>
        /// Instruction parameters. Operand 0 is the target of the bit helpers that take no operand
        /// argument.
        /// </summary>
        protected  Parameter m_Parameter;
        /// <summary>
        /// Function block simulated by this instruction in a diagram. It is never assigned in this
        /// class and is exposed read-only through FunctionBlock.
        /// </summary>
        protected FBCommonInterfaces.IFunctionBlock functionBlock;
        /// <summary>
        /// Diagram used to look up source blocks by device address. GetStateOfSourceConnector and
        /// GetOperandStruct dereference it, so FBDCircuit must be set before they run.
        /// </summary>
        private FBCommonInterfaces.ICircuitDiagram circuit;

        /// <summary>
        /// Leaves m_Parameter null, so the helpers that read its operand 0 cannot be used on an
        /// instance built this way.
        /// </summary>
        public InstructionImpl()
        { }        

        public InstructionImpl(Parameter a_Parameter)
        {
            m_Parameter = a_Parameter;
        }

        /// <summary>
        /// Returns a 32-bit value. A constant operand is decoded directly for the given data type.
        /// A device operand is converted for timer/counter access, its device type is resolved from
        /// operandType and indirection, and its reference device is read from simPLC as a double
        /// word.
        /// </summary>
        public uint Get32BitValue(MonitorOperand monitorOperand, EnumDataTypes dataType, SimPLC simPLC, EnumOperandTypes operandType)
        {
            uint data;

            if(EnumOperandTypes.Constant == monitorOperand.OperandType)
            {
                data = monitorOperand.Get32bitBinaryConstantData(dataType);
            }
            else
            {
                // The converted operand supplies the device type, while the original operand still
                // decides the reference device number through the indirection lookup.
                MonitorOperand tcOperand = ConvertToMonitorOperandForTimerCounter(monitorOperand.OperandString);
                data = GlobalFunctions.GetDoubleWordValue(simPLC.ReadDoubleWordOperand(
                                                                  tcOperand.GetOperandTypesForIndirectionDevice(tcOperand.GetTimCntType(operandType)),
                                                                  simPLC.GetReferenceDeviceForIndirectionDevice(monitorOperand)), monitorOperand.OperandString);
            }
            
            return data;
        }

        /// <summary>
        /// Writes a 32-bit value to the resolved device and then clears the ladder error data on
        /// simPLC. There is no constant branch, so every operand is resolved as a device.
        /// </summary>
        public void Set32BitValue(MonitorOperand monitorOperand, uint data, SimPLC simPLC, EnumOperandTypes operandType)
        {
            MonitorOperand tcOperand = ConvertToMonitorOperandForTimerCounter(monitorOperand.OperandString);
            simPLC.WriteDoubleWordOperand(tcOperand.GetOperandTypesForIndirectionDevice(tcOperand.GetTimCntType(operandType)), simPLC.GetReferenceDeviceForIndirectionDevice(monitorOperand), data);
            simPLC.ClearErrorDataWithLadder();
        }

        /// <summary>
        /// 16-bit counterpart of Get32BitValue. operandType defaults to Undefined for callers that
        /// pass no hint.
        /// </summary>
        public ushort Get16BitValue(MonitorOperand monitorOperand, EnumDataTypes dataType, SimPLC simPLC, EnumOperandTypes operandType = EnumOperandTypes.Undefined)
        {
            ushort data;

            if (EnumOperandTypes.Constant == monitorOperand.OperandType)
            {
                data = monitorOperand.Get16bitBinaryConstantData(dataType);
            }
            else
            {
                MonitorOperand tcOperand = ConvertToMonitorOperandForTimerCounter(monitorOperand.OperandString);
                data = GlobalFunctions.GetWordValue(simPLC.ReadWordOperand(
                                                                  tcOperand.GetOperandTypesForIndirectionDevice(tcOperand.GetTimCntType(operandType)),
                                                                  simPLC.GetReferenceDeviceForIndirectionDevice(monitorOperand)), tcOperand.OperandString);
            }
            return data;
        }

        /// <summary>
        /// 16-bit write through the same conversion and indirection path as Get16BitValue, followed
        /// by clearing the ladder error data.
        /// </summary>
        public void Set16BitValue(MonitorOperand monitorOperand, ushort data, SimPLC simPLC, EnumOperandTypes operandType = EnumOperandTypes.Undefined)
        {
            MonitorOperand tcOperand = ConvertToMonitorOperandForTimerCounter(monitorOperand.OperandString);
            simPLC.WriteWordOperand(tcOperand.GetOperandTypesForIndirectionDevice(tcOperand.GetTimCntType(operandType)), simPLC.GetReferenceDeviceForIndirectionDevice(monitorOperand), data);
            simPLC.ClearErrorDataWithLadder();
        }

        /// <summary>
        /// Reads the bit named by operand 0 of m_Parameter, choosing the access path by operand
        /// type.
        /// </summary>
        public bool GetOneBitValue(SimPLC a_SimPLC)
        {
            /// <summary>
            /// To get the value of one bit from given address of PLC.
            /// </summary>

            bool bValue = false;
            MonitorOperand moOperand;

            if (EnumOperandTypes.Constant == m_Parameter.GetOperand(0).OperandType)
            {
                // A constant counts as on when its word value is at least 1: 0 gives false, 5
                // gives true.
                bValue = (1 <= m_Parameter.GetOperand(0).Get16bitBinaryConstantData(EnumDataTypes.Word));
            }
            else if (EnumOperandTypes.bit_data == m_Parameter.GetOperand(0).OperandType)
            {
                moOperand = m_Parameter.GetOperand(0);
                // Bit devices are read directly with their allocation and bit numbers, without
                // indirection.
                bValue = a_SimPLC.ReadOneBitOperand(
                    moOperand.OperandType,
                    moOperand.AllocationNumber,
                    moOperand.BitNumber);
            }
            else if (EnumOperandTypes.hbit_data == m_Parameter.GetOperand(0).OperandType)
            {
                moOperand = m_Parameter.GetOperand(0);
                bValue = a_SimPLC.ReadOneBitOperand(
                    EnumOperandTypes.hbit_data,
                    moOperand.AllocationNumber,
                    moOperand.BitNumber);
            }
            else
            {
                // Any other type, such as a word device or a timer/counter notation, is resolved
                // through the conversion and the indirection lookup, then read without a bit
                // number.
                MonitorOperand reference_operand = m_Parameter.GetOperand(0);
                MonitorOperand tcOperand = ConvertToMonitorOperandForTimerCounter(reference_operand.OperandString);
                bValue = a_SimPLC.ReadOneBitOperand(tcOperand.GetOperandTypesForIndirectionDevice(tcOperand.OperandType),
                                                    a_SimPLC.GetReferenceDeviceForIndirectionDevice(reference_operand));
            }

            return bValue;
        }

        /// <summary>
        /// Same decision as the parameter-based overload, but for a given operand. For bit and hbit
        /// operands the device type comes from the converted operand, while the allocation and bit
        /// numbers come from the original one.
        /// </summary>
        public bool GetOneBitValue(MonitorOperand operand, SimPLC simPLC)
        {
            bool value = false;

            if (EnumOperandTypes.Constant == operand.OperandType)
            {
                value = (1 <= operand.Get16bitBinaryConstantData(EnumDataTypes.Word));
            }
            else if ((EnumOperandTypes.bit_data == operand.OperandType) || (EnumOperandTypes.hbit_data == operand.OperandType))
            {
                MonitorOperand tcOperand1 = ConvertToMonitorOperandForTimerCounter(operand.OperandString);
                value = simPLC.ReadOneBitOperand(tcOperand1.OperandType, operand.AllocationNumber, operand.BitNumber);
            }
            else
            {
                MonitorOperand tcOperand = ConvertToMonitorOperandForTimerCounter(operand.OperandString);
                value = simPLC.ReadOneBitOperand(tcOperand.GetOperandTypesForIndirectionDevice(tcOperand.OperandType),
                                                    simPLC.GetReferenceDeviceForIndirectionDevice(operand));
            }

            return value;
        }

        /// <summary>
        /// Writes to operand 0 of m_Parameter, not to an operand of functionBlock. The block only
        /// decides whether the value is inverted, and its output connector 0 must exist. Example: a
        /// true result with an inverted output writes false.
        /// </summary>
        public bool SetOneBitValue(bool a_bData, SimPLC a_SimPLC, FBCommonInterfaces.IFunctionBlock functionBlock)
        {
            bool bData = a_bData;
            if (functionBlock.OutputConnectors[0].IsInverted)
            {
                bData = !a_bData;
            }

            return SetOneBitValue(bData, a_SimPLC);
        }

        /// <summary>
        /// Writes a_bData to operand 0 of m_Parameter and always returns true, so the return value
        /// carries no status.
        /// </summary>
        public bool SetOneBitValue(bool a_bData, SimPLC a_SimPLC)
        {
            /// <summary>
            /// To set the value of one bit to give address in PLC.
            /// </summary>
            bool bReturn = true;

            //m_Parameter.GetOperand(0).Operand contains the address of impacted bit in PLC.
            if (EnumOperandTypes.bit_data == m_Parameter.GetOperand(0).OperandType)
            {
                MonitorOperand mOperand = m_Parameter.GetOperand(0);
                // Bit devices are written directly with allocation and bit number. Unlike
                // hbit_data, they do not clear the ladder error data afterwards.
                a_SimPLC.WriteOneBitOperand(
                    mOperand.OperandType,
                    mOperand.AllocationNumber,
                    a_bData,
                    mOperand.BitNumber);
            }
            else if (EnumOperandTypes.hbit_data == m_Parameter.GetOperand(0).OperandType)
            {
                MonitorOperand mOperand = m_Parameter.GetOperand(0);
                a_SimPLC.WriteOneBitOperand(
                    EnumOperandTypes.hbit_data,
                    mOperand.AllocationNumber,
                    a_bData,
                    mOperand.BitNumber);
                a_SimPLC.ClearErrorDataWithLadder();
            }
            else
            {
                MonitorOperand reference_operand = m_Parameter.GetOperand(0);
                MonitorOperand tcOperand = ConvertToMonitorOperandForTimerCounter(reference_operand.OperandString);
                // Other operand types go through the timer/counter conversion and the indirection
                // lookup, and are written without a bit number.
                a_SimPLC.WriteOneBitOperand(tcOperand.GetOperandTypesForIndirectionDevice(tcOperand.OperandType),
                    a_SimPLC.GetReferenceDeviceForIndirectionDevice(reference_operand), a_bData);
            }
            return bReturn;
        }

        /// <summary>
        /// Operand-based counterpart of SetOneBitValue(bool, SimPLC), with the same three paths and
        /// error-data clearing only for hbit_data.
        /// </summary>
        public void SetOneBitValue(MonitorOperand operand, bool data, SimPLC simPLC)
        {
            if (EnumOperandTypes.bit_data == operand.OperandType)
            {
                // The operand's own allocation number is the one written, and the bit number is
                // passed along as well, matching the read.
                simPLC.WriteOneBitOperand(EnumOperandTypes.bit_data, operand.AllocationNumber, data, operand.BitNumber);
            }
            else if (EnumOperandTypes.hbit_data == operand.OperandType)
            {
                simPLC.WriteOneBitOperand(EnumOperandTypes.hbit_data, operand.AllocationNumber, data, operand.BitNumber);
                simPLC.ClearErrorDataWithLadder();
            }
            else
            {
                MonitorOperand tcOperand = ConvertToMonitorOperandForTimerCounter(operand.OperandString);
                simPLC.WriteOneBitOperand(tcOperand.GetOperandTypesForIndirectionDevice(tcOperand.OperandType),
                                    simPLC.GetReferenceDeviceForIndirectionDevice(operand), data);
            }

            return;
        }

        /// <summary>
        /// Reads one bit inside a word device. The type and reference number come from the
        /// indirection lookup and bitOffset selects the bit. No timer/counter conversion is applied
        /// here, unlike the other getters.
        /// </summary>
        public bool GetOneBitValueForWordDevice(MonitorOperand operand, SimPLC simPLC, int bitOffset)
        {
            EnumOperandTypes operandType = operand.GetOperandTypesForIndirectionDevice(operand.OperandType);
            int referenceNumber = simPLC.GetReferenceDeviceForIndirectionDevice(operand);

            return simPLC.ReadBitOperand(operandType, referenceNumber, bitOffset);
        }

        /// <summary>
        /// Writes one bit at bitOffset within the word device, resolved the same way as
        /// GetOneBitValueForWordDevice.
        /// </summary>
        public void SetOneBitValueForWordDevice(MonitorOperand operand, SimPLC simPLC, int bitOffset, bool writeValue)
        {
            EnumOperandTypes operandType = operand.GetOperandTypesForIndirectionDevice(operand.OperandType);
            int referenceNumber = simPLC.GetReferenceDeviceForIndirectionDevice(operand);

            simPLC.WriteOneBitOperand(operandType, referenceNumber, writeValue, bitOffset);
        }

        /// <summary>
        /// Maps a timer/counter notation onto a plain MonitorOperand, with the case decided by the
        /// base operand. Preset forms become the timer or counter prefix in lower case, current
        /// forms the prefix in upper case, each followed by the text after the input's first two
        /// characters. Any other string is wrapped unchanged. The argument is the whole operand
        /// string, which must be at least two characters long in the four mapped cases for
        /// Substring to succeed.
        /// </summary>
        public static MonitorOperand ConvertToMonitorOperandForTimerCounter(string allocationNumber)
        {
            switch(GlobalFunctions.GetTimerCounterType(GlobalFunctions.GetBaseOperand(allocationNumber)))
            {
                case EnumOperandTypes.TimerPreset:
                    return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToLowerInvariant() + allocationNumber.Substring(2));
                case EnumOperandTypes.CounterPreset:
                    return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToLowerInvariant() + allocationNumber.Substring(2));
                case EnumOperandTypes.TimerCurrent:
                    return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToUpperInvariant() + allocationNumber.Substring(2));
                case EnumOperandTypes.CounterCurrent:
                    // Typed as the current value, so it is not stored over the counter's bits.
                    return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToUpperInvariant() + allocationNumber.Substring(2)) { OperandType = EnumOperandTypes.CounterCurrent };
                default:
                    return new MonitorOperand(allocationNumber);
            }
        }

        /// <summary>
        /// Checks a floating-point result and flags it in internal relay 8003. The relay is cleared
        /// first, so it reflects only this result. Denormalized, infinite and NaN values set it.
        /// The value itself is returned unchanged in every case, so callers still store it.
        /// </summary>
        public float CheckFloatResult(SimPLC simPLC, float val)
        {
            simPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8003, false);

            if (GlobalFunctions.IsDenormalized(val))
            {
                simPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8003, true);
                return val;
            }

            if (GlobalFunctions.IsInfinity(val))
            {
                simPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8003, true);
                return val;
            }

            if (GlobalFunctions.IsNan(val))
            {
                simPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8003, true);
            }

            return val;
        }

        /// <summary>
        /// Base behaviour does nothing; each instruction overrides it with its effect on the
        /// simulated PLC.
        /// </summary>
        public virtual void Execute(SimPLC a_SimPLC)
        {
            /// <summary>
            /// Virtual function for definition of instruction.
            /// </summary>
            return;
        }

        /// <summary>
        /// Default flow advances to the following mnemonic, e.g. index 7 gives 8. Instructions that
        /// change flow override this.
        /// </summary>
        public virtual int GetNextMnemonicAddress(SimPLC a_SimPLC, int a_iMnemonicIndex)
        {
            return (a_iMnemonicIndex = a_iMnemonicIndex + 1);
        }

        /// <summary>
        /// Default reports no label; instructions that hold labels override it.
        /// </summary>
        public virtual bool IsLabelPresent(SimPLC simulatorPLC, int labelNumber)
        {
            return false;
        }

        /// <summary>
        /// Default has no script. GetScriptCommandList dereferences the result when no commands are
        /// cached, so instructions that use scripts must override this.
        /// </summary>
        protected virtual IScript GetScript(SimPLC simulatorPLC, int scriptID)
        {
            return null;
        }

        /// <summary>
        /// Builds the command list for a script ID once and caches it in simPLC. Later calls return
        /// the cached list without consulting GetScript. The script's declared data type becomes
        /// the default type for its commands.
        /// </summary>
        protected List<SimScriptCommand> GetScriptCommandList(SimPLC simPLC, int scriptID)
        {
            if (simPLC.GetScriptCommands(scriptID) == null)
            {
                IScript script = GetScript(simPLC, scriptID);
                List<IScriptMnemonic> scriptMnemonicList = script.ScriptCode.ScriptMnemonicList;
                EnumDataTypes dataType = GlobalFunctions.GetEnumDataTypeFromStrings(script.ScriptDataType);
                simPLC.SetScriptCommands(scriptID, this.CreateScriptCommandList(simPLC, scriptMnemonicList, dataType));
            }

            return simPLC.GetScriptCommands(scriptID);
        }

        /// <summary>
        /// A non-integer string is treated as a device, and its 16-bit value is read as the ID. An
        /// integer string is parsed directly, e.g. "12" gives 12. UInt16.Parse throws for negative
        /// text or values above 65535.
        /// </summary>
        protected UInt16 GetScriptID(SimPLC simulatorPLC, string allocationNumber)
        {
            UInt16 scriptID = 0;

            if (!GlobalFunctions.IsInteger(allocationNumber))
            {
                scriptID = this.Get16BitValue(new MonitorOperand(allocationNumber),
                                              EnumDataTypes.D, simulatorPLC,
                                              EnumOperandTypes.scrp_call);
            }
            else
            {
                scriptID = UInt16.Parse(allocationNumber);
            }

            return scriptID;
        }

        /// <summary>
        /// Stops the stopwatch and stores the elapsed time, in units of 100 µs, in the register
        /// after dataRegisterForResult. Milliseconds are turned into microseconds and divided by
        /// 100, so 250 ms gives 250000 µs and stores 2500. Because the source is whole
        /// milliseconds, stored values are multiples of 10. Anything from 6554 ms up is clamped to
        /// 65535 to fit a word.
        /// </summary>
        protected void StopScriptStopWatch(
            SimPLC simPLC,
            string dataRegisterForResult,
            Stopwatch stopWatch)
        {
            stopWatch.Stop();
            long elapsedTime = stopWatch.ElapsedMilliseconds * 1000;

            // Next register of operand0 contain the value of time-elipsed.
            string operand1 = GlobalFunctions.IncrementOperand(dataRegisterForResult, 1);

            long elapsedTimeInHundredMicroSec = elapsedTime / 100;
            elapsedTimeInHundredMicroSec = (elapsedTimeInHundredMicroSec > 65535) ? 65535 : elapsedTimeInHundredMicroSec;
            this.Set16BitValue(new MonitorOperand(operand1), (ushort)elapsedTimeInHundredMicroSec,
                               simPLC, EnumOperandTypes.scrp_call);
        }

        /// <summary>
        /// Translates script mnemonics into executable commands in order. TYPESTART and TYPEEND
        /// produce no command: they switch the data type for the mnemonics between them, then
        /// restore the script default rather than an enclosing block's type. A LADDER_END code
        /// stops translation. Codes with no case add nothing, so command positions need not match
        /// mnemonic positions.
        /// </summary>
        private List<SimScriptCommand> CreateScriptCommandList(SimPLC simulatorPLC,
                                                               List<IScriptMnemonic> scriptMnemonicList,
                                                               EnumDataTypes dataType)
        {
            // Kept so TYPEEND can restore the script-level type after dataType has been
            // overridden.
            EnumDataTypes default_dataType = dataType;
            List<SimScriptCommand> simCommandList = new List<SimScriptCommand>();
            string operand;
            string nextOperand;
            
            for (int i = 0; i < scriptMnemonicList.Count; ++i)
            {
                if (scriptMnemonicList[i].MnemonicCommand == "TYPESTART")
                {
                    dataType = ScriptDataTypeFunction.ConvertDataTypeToEnumFromString(scriptMnemonicList[i].Operand);
                    continue;
                }

                if (scriptMnemonicList[i].MnemonicCommand == "TYPEEND")
                {
                    dataType = default_dataType;
                    continue;
                }


                // The mnemonic text is mapped to its binary function code through the script
                // table, and the switch below keys on that code.
                int functionCode = global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable.GetBinaryCodeForCommand(scriptMnemonicList[i].MnemonicCommand);
                if (functionCode == (int)EnumScriptFunctionTypes.LADDER_END)
                {
                    break;
                }

                operand = scriptMnemonicList[i].Operand;
                nextOperand = String.Empty;
                int nextMnemonicCode = 0;
                // Lookahead: LOD, STR and comparison commands receive the next mnemonic's code and
                // operand, which stay 0 and empty on the last mnemonic. The next entry is taken
                // raw, so it may be a TYPESTART or TYPEEND marker.
                if (i + 1 < scriptMnemonicList.Count)
                {
                    nextMnemonicCode = global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable.GetBinaryCodeForCommand(scriptMnemonicList[i + 1].MnemonicCommand);
                    nextOperand = scriptMnemonicList[i + 1].Operand;
                }


                switch (functionCode)
                {
                    case (int)EnumScriptFunctionTypes.LOAD:
                        simCommandList.Add(new SimLODCommand(operand, nextMnemonicCode, nextOperand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.STORE:
                        simCommandList.Add(new SimSTRCommand(operand, nextMnemonicCode, nextOperand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.LOAD_INDIRECT:
                        // Indirect commands receive the whole mnemonic list and the current index
                        // i, so they can read the entries around their own position.
                        simCommandList.Add(new SimLODICommand(operand, scriptMnemonicList, dataType, i));
                        break;
                    case (int)EnumScriptFunctionTypes.STORE_INDIRECT:
                        simCommandList.Add(new SimSTRICommand(operand, scriptMnemonicList, dataType, i));
                        break;
                    case (int)EnumScriptFunctionTypes.LOAD_SINGLE_BIT:
                        simCommandList.Add(new SimLODSCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.LOAD_SINGLE_BIT_INDIRECT:
                        simCommandList.Add(new SimLODSICommand(operand, scriptMnemonicList, dataType, i));
                        break;
                    case (int)EnumScriptFunctionTypes.NOT_OPERATION:
                        simCommandList.Add(new SimNOTCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.MEMORY_COMPARE:
                        simCommandList.Add(new SimMEMCMPCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.DEC_TO_ASCII:
                        simCommandList.Add(new SimDEC2ASCIICommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.ASCII_TO_DEC:
                        simCommandList.Add(new SimASCII2DECCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.BCD_TO_BIN:
                        simCommandList.Add(new SimBCD2BINCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.BIN_TO_BCD:
                        simCommandList.Add(new SimBIN2BCDCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.FLOAT_TO_BIN:
                        simCommandList.Add(new SimFLOAT2BINCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.BIN_TO_FLOAT:
                        simCommandList.Add(new SimBIN2FLOATCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.EQUAL_TO:
                    case (int)EnumScriptFunctionTypes.GREATER_THAN:
                    case (int)EnumScriptFunctionTypes.LESS_THAN:
                    case (int)EnumScriptFunctionTypes.GREATER_THAN_EQUAL:
                    case (int)EnumScriptFunctionTypes.LESS_THAN_EQUAL:
                    case (int)EnumScriptFunctionTypes.NOT_EQUAL:
                        simCommandList.Add(new SimCMPCommand(functionCode, operand, nextMnemonicCode, nextOperand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.JUMP:
                    case (int)EnumScriptFunctionTypes.JUMP_IF:
                        // Jump commands get a reference to the list being built, which keeps
                        // growing with the commands added after them.
                        simCommandList.Add(new SimJMPCommand(functionCode, operand, dataType, simCommandList));
                        break;
                    case (int)EnumScriptFunctionTypes.LABEL:
                        simCommandList.Add(new SimLABELCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.ADD_BIN:
                    case (int)EnumScriptFunctionTypes.SUBTRACT_BIN:
                    case (int)EnumScriptFunctionTypes.MULTIPLY_BIN:
                    case (int)EnumScriptFunctionTypes.DIVIDE_BIN:
                    case (int)EnumScriptFunctionTypes.MODULO_BIN:
                    case (int)EnumScriptFunctionTypes.ADD_BCD:
                    case (int)EnumScriptFunctionTypes.SUBTRACT_BCD:
                    case (int)EnumScriptFunctionTypes.MULTIPLY_BCD:
                    case (int)EnumScriptFunctionTypes.DIVIDE_BCD:
                    case (int)EnumScriptFunctionTypes.MODULO_BCD:
                    case (int)EnumScriptFunctionTypes.ABSOLUTE:
                    case (int)EnumScriptFunctionTypes.SQRT_32BIT:
                    case (int)EnumScriptFunctionTypes.SQRT_64BIT:
                        simCommandList.Add(new SimArithmeticFuncCommand(functionCode, operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.AND_BIT:
                    case (int)EnumScriptFunctionTypes.OR_BIT:
                    case (int)EnumScriptFunctionTypes.XOR_BIT:
                        simCommandList.Add(new SimBitFuncCommand(functionCode, operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.AND:
                    case (int)EnumScriptFunctionTypes.OR:
                    case (int)EnumScriptFunctionTypes.XOR:
                    case (int)EnumScriptFunctionTypes.DOUBLE_AND:
                    case (int)EnumScriptFunctionTypes.DOUBLE_OR:
                        simCommandList.Add(new SimBitOperaterCommand(functionCode, operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.ADD:
                    case (int)EnumScriptFunctionTypes.SUBTRACT:
                    case (int)EnumScriptFunctionTypes.MULTIPLY:
                    case (int)EnumScriptFunctionTypes.DIVIDE:
                    case (int)EnumScriptFunctionTypes.MODULO:
                        simCommandList.Add(new SimArithmeticOperaterCommand(functionCode, operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.BITS_TO_BITS:
                        simCommandList.Add(new SimBITS2BITSCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.MAX:
                    case (int)EnumScriptFunctionTypes.MIN:
                        simCommandList.Add(new SimMAXMINCommand(functionCode, operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.STRING_CONCATENATION:
                        simCommandList.Add(new SimSTRCATCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.STRING_CUT:
                        simCommandList.Add(new SimSTRCUTCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.STRING_LENGTH:
                        simCommandList.Add(new SimSTRLENCommand(operand, dataType));
                        break;
                    case (int)EnumScriptFunctionTypes.STRING_SLICE:
                        simCommandList.Add(new SimSTRSTRCommand(operand, dataType));
                        break;
                    default:
                        break;
                }
            }

            return simCommandList;
        }


        #region FBD related properties and methods

        public FBCommonInterfaces.ICircuitDiagram FBDCircuit
        {
            get
            { return circuit; }

            set
            { circuit = value; }
        }

        public FBCommonInterfaces.IFunctionBlock FunctionBlock
        {
            get
            { return functionBlock; }
        }

        /// <summary>
        /// Parses the source block's allocation string into device type and number and reads that
        /// bit. No bit number is passed, so the allocation string alone identifies the bit.
        /// </summary>
        public bool ConnectedInputDeviceAddressBitIsOn(FBCommonInterfaces.IFunctionBlock sourceFuctionBlock, SimPLC simPLC)
        {
            string AllocationStr = sourceFuctionBlock.OperandStructure.AllocationNumber;

            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(AllocationStr);
            int operandValue = GlobalFunctions.GetAllocationNumberValue(AllocationStr);

            if (simPLC.ReadOneBitOperand(operandType, operandValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the logical state feeding a connector. An unconnected connector takes def. A
        /// connected one reads the block on its wire, following a plug or socket to its source
        /// block, and stays false if that source lookup returns null. Inversion is applied last to
        /// either result, so an unconnected inverted input with def false yields true.
        /// </summary>
        protected bool GetStateOfSourceConnector(
            SimPLC simPLC,
            FBCommonInterfaces.IFBConnector connector,
            bool def)
        {
            bool bDataExists = false;
            if(!connector.IsConnectedToBlock)
            {
                bDataExists = def;
            }
            else
            {
                FBCommonInterfaces.IFunctionBlock fb = null;
                // Only the first wire of the connector is consulted.
                fb = circuit.GetFunctionBlockForDeviceAddress(connector.ConnectedWireList[0].Key);
                if(fb.FunctionBlockType == FBType.PLUG ||
                    fb.FunctionBlockType == FBType.SOCKET)
                {
                    fb = circuit.GetFunctionBlockForDeviceAddress((fb as PlugSocketEntity).SourceFB.OperandStructure.AllocationNumber);
                }
                if(fb != null)
                {
                    bDataExists = this.ConnectedInputDeviceAddressBitIsOn(fb, simPLC);
                }
            }

            if (connector.IsInverted)
            {
                bDataExists = !bDataExists;
            }

            return bDataExists;
        }

        #region Get and SetValue functions

        /// <summary>
        /// Reads a timer or counter preset. A constant preset is read back from the timer or
        /// counter itself: the allocation becomes "T" or "C" plus timerCounterNumber, depending on
        /// whether the block's device address is a timer, and the type becomes TimerCounter. D data
        /// reads 16 bits; any other type reads 32 bits, and the BitConverter round trip keeps the
        /// result unsigned in 0 to 4294967295.
        /// </summary>
        public long GetPresetValue(SimPLC simPLC,
            WindLDR.Globals.Structures.OperandStruct operandStruct,
            FBCommonInterfaces.IFunctionBlock functionBlock,
            EnumDataTypes dataType,
            int timerCounterNumber)
        {
            long value = 0;
            String AllocationStr = operandStruct.AllocationNumber;

            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(AllocationStr);
            if (EnumOperandTypes.Constant == operandType)
            {
                if (GlobalFunctions.GetOperandTypeFromAllocationNumber(functionBlock.GetDeviceAddress()) == EnumOperandTypes.Timer)
                {
                    AllocationStr = "T" + timerCounterNumber.ToString();
                }
                else
                {
                    AllocationStr = "C" + timerCounterNumber.ToString();
                }

                operandType = EnumOperandTypes.TimerCounter;   // Target is updated if timer or counter.
            }

            if (EnumDataTypes.D == dataType)
            {
                value = Get16BitValue(new MonitorOperand(AllocationStr), dataType, simPLC, operandType);
            }
            else
            {
                value = BitConverter.ToUInt32(BitConverter.GetBytes((long)Get32BitValue(new MonitorOperand(AllocationStr),
                                                             dataType, simPLC, operandType)), 0);
            }

            return value;
        }

        /// <summary>
        /// An empty allocation gives 0. A constant is parsed as decimal text by long.Parse, which
        /// throws on text it cannot parse. A device is read with the width and sign of dataType
        /// through GetValue.
        /// </summary>
        public long GetOperandValue(SimPLC simPLC, WindLDR.Globals.Structures.OperandStruct operandStruct,
            EnumDataTypes dataType)
        {
            // To get value from PLC or operand whether it is constant or device.

            long value = 0;
            String AllocationStr = operandStruct.AllocationNumber;
            if(String.IsNullOrEmpty(AllocationStr))
            {
                return 0;
            }
            if (GlobalFunctions.GetOperandType(AllocationStr) == EnumOperandTypes.Constant)
            {
                value = long.Parse(operandStruct.AllocationNumber);
            }
            else
            {
                value = this.GetValue(simPLC, dataType, AllocationStr);
            }

            return value;
        }

        /// <summary>
        /// Width and sign follow dataType: D and Word read 16 bits unsigned, Integer 16 bits
        /// signed, DD and Double 32 bits unsigned, DI and Long 32 bits signed. Any other type
        /// returns 0. The BitConverter step reinterprets the low bytes, so a word 0xFFFF becomes
        /// 65535 as D but -1 as Integer.
        /// </summary>
        protected long GetValue(SimPLC simPLC, EnumDataTypes dataType, String allocationNumber)
        {
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            long value = 0;
            if (EnumDataTypes.D == dataType || EnumDataTypes.Word == dataType)
            {
                value = Get16BitValue(new MonitorOperand(allocationNumber), dataType, simPLC, operandType);
                value = BitConverter.ToUInt16(BitConverter.GetBytes(value), 0);
            }
            else if (EnumDataTypes.Integer == dataType)
            {
                value = Get16BitValue(new MonitorOperand(allocationNumber), dataType, simPLC, operandType);
                value = BitConverter.ToInt16(BitConverter.GetBytes(value), 0);
            }
            else if (EnumDataTypes.DD == dataType || EnumDataTypes.Double == dataType)
            {
                value = Get32BitValue(new MonitorOperand(allocationNumber), dataType, simPLC, operandType);
                value = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
            }
            else if (EnumDataTypes.DI == dataType || EnumDataTypes.Long == dataType)
            {
                value = Get32BitValue(new MonitorOperand(allocationNumber), dataType, simPLC, operandType);
                value = BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
            }

            return value;
        }

        /// <summary>
        /// Decodes the low three bits of an option value: 0 gives D, 1 Integer, 2 DD, 3 DI, and 4
        /// to 7 fall back to Integer. Higher bits are ignored, so 0x0A gives DD, and the 0xFF start
        /// value is always replaced.
        /// </summary>
        protected EnumDataTypes GetDataTypeFromOptionValue(int option)
        {
            EnumDataTypes dataType = (EnumDataTypes)0xFF;
            switch (option & 0x07)
            {
                case 0:
                    dataType = EnumDataTypes.D;
                    break;
                case 1:
                    dataType = EnumDataTypes.Integer;
                    break;
                case 2:
                    dataType = EnumDataTypes.DD;
                    break;
                case 3:
                    dataType = EnumDataTypes.DI;
                    break;
                default:
                    dataType = EnumDataTypes.Integer;
                    break;
            }

            return dataType;
        }

        /// <summary>
        /// 16-bit types keep only the low 16 bits, so 70000 is stored as 4464 and -1 as 65535.
        /// Every other type is written as 32 bits. Both paths clear the ladder error data after
        /// writing.
        /// </summary>
        protected void SetOperandValue(SimPLC simPLC, long value, EnumDataTypes dataType, string operand)
        {
            if ((EnumDataTypes.D == dataType) || (EnumDataTypes.Word == dataType) || (EnumDataTypes.Integer == dataType))
            {
                Set16BitValue(new MonitorOperand(operand), (ushort)value, simPLC, EnumOperandTypes.scrp_call);
            }
            else
            {
                Set32BitValue(new MonitorOperand(operand), (uint)value, simPLC, EnumOperandTypes.scrp_call);
            }
        }

        /// <summary>
        /// Returns the operand for input number of a block. A clone of the block's own operand is
        /// used when it has an allocation. An empty one is replaced by the structure of the block
        /// wired to that input, following a plug or socket to its source, or set to "0" when the
        /// input is unwired. Any exception inside the try also falls back to "0", but the cloning
        /// step is outside it.
        /// </summary>
        protected WindLDR.Globals.Structures.OperandStruct GetOperandStruct(FBCommonInterfaces.IFunctionBlock functionBlock, int number)
        {
            WindLDR.Globals.Structures.OperandStruct operandStruct = functionBlock.GetOperand(number).Clone();
            try
            {
                if (string.IsNullOrEmpty(operandStruct.AllocationNumber))
                {
                    if (functionBlock.InputConnectors[number].IsConnectedToBlock)
                    {
                        FBCommonInterfaces.IFunctionBlock fb = circuit.GetFunctionBlockForDeviceAddress(functionBlock.InputConnectors[number].ConnectedWireList[0].Key);
                        if (fb.FunctionBlockType == FBType.PLUG ||
                            fb.FunctionBlockType == FBType.SOCKET)
                        {                            
                            operandStruct = (fb as PlugSocketEntity).SourceFB.OperandStructure;
                        }
                        else
                        {
                            operandStruct = fb.OperandStructure;
                        }
                    }
                    else
                    {
                        operandStruct.AllocationNumber = "0";
                    }
                }
            }
            catch
            {
                operandStruct.AllocationNumber = "0";
            }
            return operandStruct;
        }

        #endregion

        #endregion
    }
}
