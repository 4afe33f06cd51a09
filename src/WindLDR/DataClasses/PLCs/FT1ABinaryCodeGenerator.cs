using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;


namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Generates binary code. this class is derived from BinaryCodeGeneratorBase.
    /// </summary>
    public class FT1ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        /// <summary>
        /// Constructor of FT1ABinaryCodeGenerator.
        /// </summary>
        public FT1ABinaryCodeGenerator()
            : base()
        {

        }

        /// <summary>
        /// Processes ProcessLODTypeInstructionOperand.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command number</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>returns the process LODType Instruction Operand.</returns>
        public override int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            string strOperand = mnemonic.Operand;

            // Bit access of a data register is encoded by the DR helper. It then forces byte 2 to
            // 1 and fixes the instruction at 8 bytes.
            if (GlobalFunctions.GetOperandType(strOperand) == EnumOperandTypes.BIT_ACCESS_DR)
            {
                int processOperandsSizeInByte = ProcessDRBitAccessInstructionOperand(mnemonicList, ithCommand, operatorID);
                mnemonic.SetMachineCode(2, 1);
                mnemonic.MachineCodeBytes = 8;
                return processOperandsSizeInByte;
            }

            byte[] tempCodes = new byte[6];

            int N = 0;

            N = helper.GetOperandMacCode(ref tempCodes,
                                   EnumDataTypes.Bit,
                                   255, //unsigned binary.
                                   GlobalFunctions.GetOperandType(strOperand),
                                   strOperand);

            // Operand bytes start at machine code slot 2, after the two bytes used for the opcode.
            for (int index = 0; index < N; index++)
            {
                mnemonic.SetMachineCode((index + 2), tempCodes[index]);
            }

            // Only the command mnemonic is used here, so no extra mnemonics are consumed.
            return 0;
        }

        /// <summary>
        /// Processes process TADDType Instruction Operand.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns the process TADDType Instruction Operand.</returns>
        public override int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessTADDTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);

            return returnValue;
        }

        /// <summary>
        /// processess FIEXType Instruction Operand.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>returns the process FIEXType Instruction Operand.</returns>
        public override int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            int returnValue = base.ProcessFIEXTypeInstructionOperand(mnemonicList, commandIndex, operatorID);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);

            return returnValue;
        }

        /// <summary>
        ///  processess process FIFOFType Instruction Operand.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns FIFOFType Instruction Operand.</returns>
        public override int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessFIFOFTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);

            return returnValue;
        }

        /// <summary>
        /// Processes NDSRCType Instruction Operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns the process NDSRCType Instruction Operand function.</returns>
        public override int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessNDSRCTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes ScriptType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns the process Script Type Instruction Operand function.</returns>
        public override int ProcessScriptTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessScriptTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes TIMType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <param name="OperatorID">operator id</param>
        /// <param name="timerInformationData">timer information data</param>
        /// <param name="counterInformationData">counter information data</param>
        /// <param name="isEndianUpperWord">is endian upper word</param>
        /// <returns>return the process TIMType Instruction Operand function.</returns>
        public override int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID, ref List<byte> timerInformationData, ref List<byte> counterInformationData, bool isEndianUpperWord)
        {
            int size = 1;
            bool isCounterMnemonicInserted = false;
            bool isTimerMnemonicInserted = false;

            IMnemonic timerMnemonicAtCommandID = mnemonicList.GetMnemonic(commandIndex);
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex + size);

            int returnSize = 0;
            byte[] tempCodes = null;

            helper.ProcessTIMTypeInstructionOperand(
                            mnemonicList,
                            commandIndex,
                            OperatorID,
                            ref timerInformationData,
                            ref counterInformationData,
                            isEndianUpperWord,
                            ref returnSize,
                            ref tempCodes, ref isTimerMnemonicInserted, ref isCounterMnemonicInserted);

            // The setpoint mnemonic takes the size the helper reports. The timer and counter
            // tables are then overwritten in place with the helper's bytes.
            mnemonic.MachineCodeBytes = (short)returnSize;
            for (int i = 0; i < tempCodes.Length; i++)
            {
                // Both flags can be set, and then both tables receive the same bytes. The tables
                // must already hold at least tempCodes.Length entries, because they are indexed
                // rather than appended to.
                if (isTimerMnemonicInserted)
                {
                    timerInformationData[i] = tempCodes[i];
                }
                if (isCounterMnemonicInserted)
                {
                    counterInformationData[i] = tempCodes[i];
                }
            }

            // The preset is always one extra mnemonic after the command.
            return size;
        }

        /// <summary>
        /// Processes CCType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns process CCType Instruction Operand function.</returns>
        public override int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int size = 1;

            IMnemonic mnemonicAtCommand = mnemonicList.GetMnemonic(ithCommand);
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand + size);

            string operand = mnemonicAtCommand.Operand;
            string operand2 = mnemonic.Operand;

            long operandValue = GlobalFunctions.GetMonitorNumber(operand);

            // The counter number is encoded as a little-endian 16-bit word in slots 4 and 5.
            // Convert.ToUInt16 throws if the number is outside 0..65535.
            mnemonicAtCommand.SetMachineCode(4, GlobalFunctions.LOWBYTE(Convert.ToUInt16(operandValue)));
            mnemonicAtCommand.SetMachineCode(5, GlobalFunctions.HIBYTE(Convert.ToUInt16(operandValue)));
            mnemonicAtCommand.MachineCodeBytes = 6;

            EnumOperandTypes enumOperandType = GlobalFunctions.GetOperandType(operand2);

            if (enumOperandType == EnumOperandTypes.REGISTER_DIRECT_DATA)
            {
                // A register preset reduces the size field in byte 3 by 4 relative to a constant
                // preset. Byte 3 must be at least 4 here, or Convert.ToByte throws.
                mnemonicAtCommand.SetMachineCode(3, Convert.ToByte(mnemonicAtCommand.GetMachineCode(3) - 4));

                byte[] tempCodes = new byte[6];

                int N = helper.GetOperandMacCode(ref tempCodes,
                                          mnemonicAtCommand.GetDataType(),
                                          helper.Timcnt,
                                          EnumOperandTypes.REGISTER_DIRECT_DATA,
                                          operand2);

                for (int index = 0; index < N; index++)
                {
                    mnemonic.SetMachineCode(index, tempCodes[index]);
                }

                mnemonic.MachineCodeBytes = (Convert.ToInt16(N));
            }
            else if (enumOperandType == EnumOperandTypes.Data)
            {
                // A constant preset is stored as two little-endian bytes. Values above 65535 make
                // Convert.ToUInt16 throw.
                uint operandValue2 = (uint)GlobalFunctions.GetMonitorNumber(operand2);
                mnemonic.SetMachineCode(0, GlobalFunctions.LOWBYTE(Convert.ToUInt16(operandValue2)));
                mnemonic.SetMachineCode(1, GlobalFunctions.HIBYTE(Convert.ToUInt16(operandValue2)));
                mnemonic.MachineCodeBytes = (2);
            }

            return size;
        }

        /// <summary>
        /// Processes DCType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns the process DCType Instruction Operand function.</returns>
        public override int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int size = 1;

            IMnemonic mnemonicAtCommand = mnemonicList.GetMnemonic(ithCommand);
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand + size);

            string operand = mnemonicAtCommand.Operand;
            string operand2 = mnemonic.Operand;

            byte[] tempCodes = new byte[6];

            int timerCounterType = helper.GetOperandMacCode(ref tempCodes,
                                                            mnemonicAtCommand.GetDataType(),
                                                            helper.Timcnt,
                                                            GlobalFunctions.GetOperandType(operand),
                                                            operand);

            for (int index = 0; index < timerCounterType; index++)
            {
                // The timer or counter operand bytes follow the 4-byte header, so the command is 4
                // + N bytes long.
                mnemonicAtCommand.SetMachineCode(index + 4, tempCodes[index]);
            }
            mnemonicAtCommand.MachineCodeBytes = (Convert.ToInt16(4 + timerCounterType));

            //now process the setpoint information data.
            int returnSize = 0;

            EnumOperandTypes enumOperandType = GlobalFunctions.GetOperandType(operand2);

            if (enumOperandType == EnumOperandTypes.REGISTER_DIRECT_DATA)
            {
                // A register setpoint lowers byte 3 by one instead of by 4 as in CC. The helper is
                // called with the fixed operand type 4.
                mnemonicAtCommand.SetMachineCode(3, Convert.ToByte(mnemonicAtCommand.GetMachineCode(3) - 1));

                tempCodes = new byte[6];

                returnSize = helper.GetOperandMacCode(ref tempCodes,
                                          mnemonicAtCommand.GetDataType(),
                                          4,//hard_coded.
                                          EnumOperandTypes.REGISTER_DIRECT_DATA,
                                          operand2);

                for (int index = 0; index < returnSize; index++)
                {
                    mnemonic.SetMachineCode(index, tempCodes[index]);
                }
            }
            else if (enumOperandType == EnumOperandTypes.Data)
            {
                ushort operandValue = (ushort)GlobalFunctions.GetMonitorNumber(operand2);
                mnemonic.SetMachineCode(0, GlobalFunctions.LOWBYTE(operandValue));
                mnemonic.SetMachineCode(1, GlobalFunctions.HIBYTE(operandValue));
                returnSize = 2;
            }
            // If the second operand is neither a register nor a constant, returnSize stays 0 and
            // the preset emits no bytes.
            mnemonic.MachineCodeBytes = (Convert.ToInt16(returnSize));

            return size;
        }

        /// <summary>
        /// Processes MOVType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>returns process MOVType Instruction Operand function.</returns>
        public override int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            int returnValue = base.ProcessMOVTypeInstructionOperand(mnemonicList, ithCommand, operatorID);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes IMOVType Instruction Operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns the process IMOVType Instruction Operand function.</returns>
        public override int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessIMOVTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes ICMPType Instruction Operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>the process ICMPType Instruction Operand function.</returns>
        public override int ProcessICMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessICMPTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes CMPType Instruction Operand.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>the pricess CMPType Instruction Operand function.</returns>
        public override int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessCMPTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// processes SFTLType Instruction Operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns the process SFTLType Instruction Operand function.</returns>
        public override int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessSFTLTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// processes ROTLType Instruction Operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns the process ROTLType Instruction Operand function.</returns>
        public override int ProcessROTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessROTLTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;

        }

        /// <summary>
        /// Processes HexToBCDType Instruction Operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns the process HexToBCDType Instruction Operand function.</returns>
        public override int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessHexToBCDTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes BCDLSType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns the process BCDLSType Instruction Operand function.</returns>
        public override int ProcessBCDLSTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessBCDLSTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes NDataSetType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns process NDataSetType Instruction Operand function.</returns>
        public override int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessNDataSetTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes HexToASCIIType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>returns the process HexToASCIIType Instruction Operand function.</returns>
        public override int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            int returnValue = base.ProcessHexToASCIITypeInstructionOperand(mnemonicList, ithCommand, operatorID);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes CVDTType Instruction Operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns the process CVDTType Instruction Operand function.</returns>
        public override int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessCVDTTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes LabelType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns the process LabelType Instruction Operand function.</returns>
        public override int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessLabelTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes LJMPType Instruction Operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="ithCommand">command number</param>
        /// <returns>returns the process LJMPType Instruction Operand function.</returns>
        public override int ProcessLJMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnValue = base.ProcessLJMPTypeInstructionOperand(mnemonicList, ithCommand);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, ithCommand, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes TXDType Instruction Operand .
        ///Processes the instruction operand in all the mnemonics of the command and returns the number of mnemonics processed. 
        ///This is compicated function - which utilize FT1A serial port 1 and serial port 2 to negotiate signal with each other. And Each 
        ///machine code parameters - operant location computation is different than that of the normal one. In this function operand intruction is 
        ///reduced by two in comparison to normal instruction processing way.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <param name="OperatorID">operator id</param>
        /// <returns>is returns process TXDType Instruction Operand function.</returns>
        public override int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte channelValue = mnemonic.GetMachineCode(5);

            int returnValue;

            if ((OperatorID == (ushort) EnumProgramInstruction.TXD_BY_CHANNEL) || 
                (OperatorID == (ushort) EnumProgramInstruction.TXD_BY_DEVICE_NUMBER))
            {
                // In the channel and device-number forms, the operand is 1-based and each step
                // adds 2 to the channel byte. For example, operand 3 adds (3-1)*2 = 4.
                string strOperand = mnemonic.Operand;
                //FT1A chennel number in machine code depend upon selection value. Not the just like selected one.
                channelValue += (byte)((Convert.ToInt16(strOperand) - 1) * 2);
            }
            else
            {
                string strOperand = mnemonic.Operand;
                // In the other forms, the base offset is 38. Only a single-digit operand adds the
                // 2-per-step offset on top, so "2" gives 40, and longer operands keep 38.
                int operand_mask = 38; //hex value 26
                if (strOperand.Length == 1)
                {
                    operand_mask = operand_mask + ((int.Parse(strOperand) - 1) * 2);
                }
                
                channelValue += (byte) operand_mask;
            }

            returnValue = 0;
            // The helper receives the adjusted channel byte. Its return value is the mnemonic
            // count that AdjustJumpSize uses to find the last mnemonic.
            returnValue = helper.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, channelValue, ref returnValue);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes ENCOType ins.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>returns process ENCOType Instruction Operand function.</returns>
        public override int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessENCOTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes IOREFType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns the process IOREFType Instruction Operand function.</returns>
        public override int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessIOREFTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes HourTypeInstructionOperand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>returns the process HourType Instruction Operand.</returns>
        public override int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessHourTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes STOHType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>returns the process STOHType Instruction Operand function.</returns>
        public override int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessSTOHTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes NDTIMType instruction operand of mnemonic.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>returns the process NDTIMType Instruction Operand function.</returns>
        public override int ProcessDTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessDTIMTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes EIType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns the process EIType Instruction Operand function.</returns>
        public override int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessEITypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes AVRGType instruction operand of mnemonic.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns the process AVRGType Instruction Operand function.</returns>
        public override int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessAVRGTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes XYFSType instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of work code</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>returns the process XYFSType Instruction Operand function.</returns>
        public override int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes HSCRFType instruction operand of mnemonic.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>the process HSCRFType Instruction Operand function.</returns>
        public override int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessHSCRFTypeInstructionOperand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes LCType instruction operand of mnemonic.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of of workcode</param>
        /// <param name="commandID">mnemonic index</param>
        /// <returns>returns the process LCType Instruction Operand function.</returns>
        public override int ProcessLCTypeInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            int returnValue = base.ProcessLCTypeInstructionOperand(mnemonicList, commandID);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandID, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes Sum Type instruction operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns the process SumTypeInstructionOperand function.</returns>
        public override int ProcessSumTypeInstructionOprand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnValue = base.ProcessSumTypeInstructionOprand(mnemonicList, commandIndex);
            //the function implementation of base class will not take care of the size of instruction since in super class size param of instruciton need increse by only
            //1 at a step.In FT1A the size of param is increased by instruction operand 2. so we need to handle only in device centerwise. so here we are making
            //calling the following function which will see the odd even number of param size then accordingly it will increment for FT1A.
            AdjustJumpSize(mnemonicList, commandIndex, returnValue);
            return returnValue;
        }

        /// <summary>
        /// Processes LoggingInstructionOperand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns the process LoggingInstructionOperand function.</returns>
        public override int ProcessLoggingInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // jump_size is a mnemonic index here, while returnValue counts bytes. The size byte is
            // returnValue / 2, so the count must stay even.
            int jump_size = commandIndex;
            //Log output and Log soft key or logging output Extensions mnemonic size of 4 byte.
            int returnValue = 2;
            
            IMnemonic mnemonicInstruction = mnemonicList.GetMnemonic(commandIndex);
            string strInstructionSpecification = string.Empty;
            //Trace opeand
            if (mnemonicInstruction.MnemonicCommand.Equals("TRACE"))
            {
                strInstructionSpecification = GlobalFunctions.GetNumberOfInstructionIndex((int) EnumProgramInstruction.TRACE_INSTRUCTION);

            }
            else
            {
                //LOG operand.
                strInstructionSpecification = GlobalFunctions.GetNumberOfInstructionIndex((int) EnumProgramInstruction.LOGGING_INSTRUCTION);
            }

            jump_size++;
            returnValue += 2;
            // The folder name always adds 8 bytes, whatever its length.
            returnValue = ProccessFolderNameForLogging(mnemonicList, jump_size, returnValue);

            //1 mnemonic for organize dir name + 1 mnemonic for log data
            jump_size++;
            // Two allocation operands follow the folder name. Both are read relative to the same
            // mnemonic index, with offsets i = 0 and 1.
            for (int i = 0; i < 2; i++)
            {
                returnValue += helper.ProcessAllocationNumber(mnemonicList, jump_size, i, 4, 0);
            }
            
            jump_size = jump_size + 2;

            //Only one mnemonic no of trigger 
            IMnemonic noOfTriggerMnemonic = mnemonicList.GetMnemonic(jump_size);
            int noOfTrigger = 0;
            // An empty trigger count is treated as 0 and written back into the operand, so the
            // Convert.ToByte on the next lines never parses an empty string.
            if (!string.IsNullOrEmpty(noOfTriggerMnemonic.Operand))
            {
                noOfTrigger = Convert.ToInt32(noOfTriggerMnemonic.Operand);
            }
            noOfTriggerMnemonic.Operand = noOfTrigger.ToString();

            // The trigger count must fit in one byte. Byte 1 holds the instruction-specification
            // index, which separates TRACE from LOG.
            noOfTriggerMnemonic.SetMachineCode(Convert.ToByte(0), Convert.ToByte(noOfTriggerMnemonic.Operand));
            if (strInstructionSpecification.Length != 0)
            {
                noOfTriggerMnemonic.SetMachineCode(Convert.ToByte(1), Convert.ToByte(strInstructionSpecification));
            }

            returnValue += 2;

            jump_size++;

            // Each logged column uses two mnemonics: the device and its decimal places. That is
            // why the mnemonic count returned below is 4 + 2 * noOfTrigger.
            this.ProceessLoggingSetting(mnemonicList, ref returnValue, noOfTrigger, ref jump_size);


            // Set size for instruction in the second byte
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(returnValue / 2));

            // Per design standards set the size to be the exact number of bytes written for these instructions
            AdjustJumpSize(mnemonicList, commandIndex, 4 + noOfTrigger + noOfTrigger);
            return (4 + noOfTrigger + noOfTrigger);
        }

        /// <summary>
        /// Process Logging Settings for each column
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="jump_size"></param>
        /// <param name="noOfOperands"></param>
        /// <param name="mnemonicIndex"></param>
        private void ProceessLoggingSetting(IMnemonicList mnemonicList, ref int jump_size, int noOfOperands, ref int mnemonicIndex)
        {

            for (int index = 0; index < noOfOperands; index++)
            {
                IMnemonic operandMnemonic = mnemonicList.GetMnemonic(mnemonicIndex);
                EnumOperandSettingDataType operandType =
                    ((Mnemonic)operandMnemonic).OperandSettingDataType;

                byte dataType = 0;
                byte numberOfDecimalPlace = 0;

                //allocation of operand
                if (operandMnemonic.Operand.Contains("CP") || operandMnemonic.Operand.Contains("TP"))
                {
                    jump_size = jump_size + helper.ProcessAllocationNumber(mnemonicList, mnemonicIndex, 0, 5, 0);
                }
                else if (operandMnemonic.Operand.Contains("CC") || operandMnemonic.Operand.Contains("TC"))
                {
                    jump_size = jump_size + helper.ProcessAllocationNumber(mnemonicList, mnemonicIndex, 0, 4, 0);
                }
                else
                {
                    jump_size = jump_size + helper.ProcessAllocationNumber(mnemonicList, mnemonicIndex, 0, 0, 0);
                }

                //size
                if (index > 0)
                {
                    jump_size = jump_size + 2;
                }
                mnemonicIndex = mnemonicIndex + 1;

                // The mnemonic after the device holds the decimal-place count. It is folded into
                // the device mnemonic's bytes 2 and 3, and it emits nothing itself.
                numberOfDecimalPlace = Convert.ToByte(mnemonicList.GetMnemonic(mnemonicIndex).Operand);

                // An operand type not listed below leaves dataType at 0.
                switch (operandType)
                {

                    case EnumOperandSettingDataType.NumberSingedBinary: dataType = 1; break;//Signed Binary
                    case EnumOperandSettingDataType.NumberUnSignedBinary: dataType = 2; break;//UnSigned Binary
                    case EnumOperandSettingDataType.NumberInteger: dataType = 3; break ;//Signed Integer
                    case EnumOperandSettingDataType.NumberFloat: dataType = 4; break;//Float
                    case EnumOperandSettingDataType.NumberHexaDecimal: dataType = 5; break;//Hex
                    case EnumOperandSettingDataType.ASCII2Digit: dataType = 6; break;//ASCII
                    case EnumOperandSettingDataType.ASCII4Digit: dataType = 7; break;//ASCII2
                    case EnumOperandSettingDataType.STRING :dataType = 8; break;//String
                }
                mnemonicList.GetMnemonic(mnemonicIndex).MachineCodeBytes = 0;

                //Number of decimal place
                mnemonicIndex = mnemonicIndex + 1;

                operandMnemonic.SetMachineCode(2, dataType);
                operandMnemonic.SetMachineCode(3, numberOfDecimalPlace);
                operandMnemonic.MachineCodeBytes = Convert.ToInt16(4);

            }
        }

        /// <summary>
        /// Processes FolderNameForLogging of mnemonic list's.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <param name="jump_size">jump size</param>
        /// <returns></returns>
        private static int ProccessFolderNameForLogging(IMnemonicList mnemonicList, int commandIndex, int jump_size)
        {
            IMnemonic mnemonicInstruction = mnemonicList.GetMnemonic(commandIndex);

            //istead of caculating again we will take 8 byte as Folder name ".........."
            byte[] folderNameData = new byte[8];
            // The array from GetBytes replaces the 8-byte one above, so a name longer than 8
            // characters writes past slot 7 even though the size stays 8.
            folderNameData = System.Text.Encoding.ASCII.GetBytes(mnemonicInstruction.Operand.ToString());

            for (int fd = 0; fd < folderNameData.Length; fd++)
            {
                mnemonicInstruction.SetMachineCode(fd, folderNameData[fd]);
            }

            int length_of_zerosinFolderName = 8 - folderNameData.Length;
            int offset = folderNameData.Length;
            // Slots after the name are zero-filled up to 8 bytes. For example, a 5-character name
            // zeroes slots 5 to 7.
            while (length_of_zerosinFolderName < 8 && length_of_zerosinFolderName > 0)
            {
                mnemonicInstruction.SetMachineCode(offset, 0);
                length_of_zerosinFolderName++;
                offset++;
            }

            jump_size += 8;
            mnemonicInstruction.MachineCodeBytes = Convert.ToInt16(8);
            return jump_size;
        }

        /// <summary>
        /// Processes LRETType Instruction Operand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>returns the process LRETType Instruction Operand function.</returns>
        public override int ProcessLRETTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // LRET has no operands, so only the command itself is padded or halved.
            AdjustJumpSize(mnemonicList, commandIndex, 0);
            return 0;
        }

        /// <summary>
        /// Processes ConvertModbusMasterInstruction of programeditor.
        /// </summary>
        /// <param name="program">program editor</param>
        /// <returns>returns the convert modbus master instruction function.</returns>
        public override bool ConvertModbusMasterInstruction(global::CommonInterfaces.IProgramEditor program, bool[] IsModbusMaserUsed)
        {

            Hashtable hashTable = program.GetModbusInfoCode();

            if (hashTable == null)
            {
                return true;
            }

            // The output table is cleared first, so a failed or partial conversion never leaves
            // stale ports behind.
            hashTable.Clear();

            try
            {
                Hashtable serialInfoHashTbl = program.GetModbusInfo();

                ArrayList keyList = new ArrayList(serialInfoHashTbl.Keys);
                // Ports are visited in ascending order, and IsModbusMaserUsed is indexed by that
                // sorted position, not by port number.
                keyList.Sort();

                for (int keyIndex = 0; keyIndex < keyList.Count; keyIndex++)
                {
                    List<ushort> modbusInfoList = (List<ushort>)serialInfoHashTbl[keyList[keyIndex]];

                    // A port with no info list stops the whole conversion, and later ports are
                    // skipped.
                    if (modbusInfoList == null)
                    {
                        return true;
                    }

                    List<byte> modBusMasterCodeInBytes = new List<byte>();

                    int serialPort = (int)keyList[keyIndex];

                    if (IsModbusMaserUsed[keyIndex])
                    {
                        int port = (int)keyList[keyIndex];
                        // The opcode byte depends on the port number. Ports other than 2, 3, 8, 9
                        // and 10 get no opcode byte, which shifts every following byte.
                        switch (port)
                        {
                            case 2: modBusMasterCodeInBytes.Add((byte)EnumProgramInstruction.MODBUS_MASTER_PORT2_REQUEST_VIA_NEXT_PORT_2_3_TAG_ITEM); break;
                            case 3: modBusMasterCodeInBytes.Add((byte)EnumProgramInstruction.MODBUS_MASTER_PORT3_REQUEST_VIA_NEXT_PORT3_REQUEST_TAG_ITEM); break;
                            case 8: modBusMasterCodeInBytes.Add((byte)EnumProgramInstruction.MODBUS_MASTER_PORT8_REQUEST_VIA_NEXT_PORT8_REQUEST_TAG_ITEM); break;
                            case 9: modBusMasterCodeInBytes.Add((byte)EnumProgramInstruction.MODBUS_MASTER_PORT9_REQUEST_VIA_NEXT_PORT9_REQUEST_TAG_ITEM); break;
                            case 10: modBusMasterCodeInBytes.Add((byte)EnumProgramInstruction.MODBUS_MASTER_PORT10_REQUEST_VIA_NEXT_PORT10_REQUEST_TAG_ITEM); break;
                        }

                        // This placeholder byte is filled later, when the rung coil is built.
                        modBusMasterCodeInBytes.Add(0); // to save the selected master port, will add in rung coil when getting binary code. 
                        //For now the value is not known just reserve space.

                        int count = modbusInfoList.Count;

                        // With three entries or fewer, only the count bytes are reserved. This
                        // port is not stored, and later ports are still processed.
                        if (count <= 3)
                        {
                            // to save the count of the nodes, will add in rung coil when getting binary code. For now the value is not known just reserve space.
                            modBusMasterCodeInBytes.Add(0);
                            modBusMasterCodeInBytes.Add(0);
                            continue;
                        }

                        //to save the count of the selected node registers. total register count = 32 registers for 32 nodes *4 instruction values per registers = 128 instruction values. mask values also count as instruction value.
                        modBusMasterCodeInBytes.Add(0);
                        modBusMasterCodeInBytes.Add(0);

                        // Each 16-bit info value is written low byte first.
                        for (int i = 0; i < count; i++)
                        {
                            ushort tempValue = modbusInfoList[i];
                            modBusMasterCodeInBytes.Add((byte)(tempValue & 0x00FF));
                            modBusMasterCodeInBytes.Add((byte)((tempValue & 0xFF00) >> 8));
                        }

                        int sizeOfList = modBusMasterCodeInBytes.Count;
                        // GlobalFunctions.AdjustJumpSize pads the list before its length is
                        // measured.
                        GlobalFunctions.AdjustJumpSize(modBusMasterCodeInBytes, ref sizeOfList);
                        // first four byte is deterned for jump byte and code for modbus master instruction. additional 4 byte also needed for setting serial port single control individual.
                        int sizeInBytes = (modBusMasterCodeInBytes.Count - 4) / 4;
                        modBusMasterCodeInBytes[2] = GlobalFunctions.LOWBYTE(Convert.ToUInt16(sizeInBytes));
                        modBusMasterCodeInBytes[3] = GlobalFunctions.HIBYTE(Convert.ToUInt16(sizeInBytes));

                        if (!hashTable.ContainsKey(serialPort))
                        {
                            hashTable.Add(serialPort, modBusMasterCodeInBytes);
                        }
                    }
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Unable to add Modbus Information in COD file.", "Compilation Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
        }

        /// <summary>
        /// Adjust jump size
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="ithCommand"></param>
        /// <param name="nOperandSteps"></param>
        private void AdjustJumpSize(IMnemonicList mnemonicList, int ithCommand, int nOperandSteps)
        {
            IMnemonic mnemonicAtCommand = mnemonicList.GetMnemonic(ithCommand);
            byte highByte = mnemonicAtCommand.GetMachineCode(2);
            byte lowByte = mnemonicAtCommand.GetMachineCode(3);
            // Bytes 2 and 3 of the command mnemonic hold the size before padding, and
            // GlobalFunctions.MakeWord combines them. An odd count means the instruction does not
            // end on a 4-byte boundary.
            int nSpareByte = GlobalFunctions.MakeWord(highByte, lowByte);

            if (nSpareByte % 2 != 0)
            {
                // Odd sizes are rounded up by one unit and then halved, giving the size in 4-byte
                // words. For example, 5 gives (10 + 2) / 4 = 3.
                nSpareByte = ((nSpareByte * 2) + 2) / 4;
                IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand + nOperandSteps);

                // The two pad bytes go on the last operand mnemonic that actually emits code. If
                // that mnemonic emits nothing, they go on the one before it, so the padding stays
                // inside the emitted stream.
                if (mnemonic.MachineCodeBytes > 0)
                {
                    AppendDummyData(mnemonic);
                }
                else
                {
                    mnemonic = mnemonicList.GetMnemonic(ithCommand + nOperandSteps - 1);
                    AppendDummyData(mnemonic);
                }
            }
            else
            {
                // Even sizes halve with no padding. For example, 6 gives 12 / 4 = 3.
                nSpareByte = ((nSpareByte * 2) / 4);
            }

            // The size is written back with the low byte in slot 2 and the high byte in slot 3.
            // The read above passed slot 2 to MakeWord as highByte, so the byte order here has to
            // stay consistent with MakeWord.
            mnemonicAtCommand.SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(nSpareByte)));
            mnemonicAtCommand.SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(nSpareByte)));
        }

        /// <summary>
        /// Append dummy data
        /// </summary>
        /// <param name="mnemonic"></param>
        private void AppendDummyData(IMnemonic mnemonic)
        {
            // This appends two zero bytes after the current machine code and grows
            // MachineCodeBytes to match. Call it only once per odd-sized instruction, or the size
            // word no longer matches the emitted bytes.
            mnemonic.SetMachineCode(mnemonic.MachineCodeBytes, 0);
            mnemonic.SetMachineCode(mnemonic.MachineCodeBytes + 1, 0);
            mnemonic.MachineCodeBytes += 2;
        }

        /// <summary>
        /// Processes YearlyInstructionOperand of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">mnemonic index</param>
        /// <returns>returns the process YearlyInstructionOperand function.</returns>
        public override int ProcessYearlyInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int jump_size = commandIndex;
            int return_size = 0;

            jump_size++;
            return_size += 2;

            EnumDataTypes dataType = EnumDataTypes.UnSignedBinary;

            for (int index = 0; index < 3; index++)
            {
                // Only the first operand is allocated as unsigned binary. The second and third
                // take the invalid data type.
                dataType = (index == 0) ? EnumDataTypes.UnSignedBinary : EnumDataTypes.NoDataType;
                // set as direct access if second and third operand is -
                if (helper.ProcessAllocationNumber(mnemonicList, jump_size, index, 4, (int)dataType) == 0)
                {
                    IMnemonic operand_mnemonic = mnemonicList.GetMnemonic(jump_size + index);
                    operand_mnemonic.MachineCodeBytes = 2;
                    operand_mnemonic.SetMachineCode(0, Convert.ToByte(255));
                    operand_mnemonic.SetMachineCode(1, Convert.ToByte(255));
                }
                return_size += 2;
            }

            jump_size = jump_size + 3;

            //number of input and output parameter
            IMnemonic no_of_parameter_mnemonic = mnemonicList.GetMnemonic(jump_size);
            // The parameter count must fit in one byte, and it adds a single byte to the size.
            int noOfParameter = Convert.ToInt32(no_of_parameter_mnemonic.Operand);
            no_of_parameter_mnemonic.SetMachineCode(Convert.ToByte(0), Convert.ToByte(no_of_parameter_mnemonic.Operand));
            return_size = return_size + 1;

            jump_size = jump_size + 1;

            //drand pulse setting
            return_size = return_size + ProcessDRandPulseYearlySetting(mnemonicList, ref jump_size);

            //Parameter Setting
            return_size = return_size + ProcessParameterSetting(mnemonicList, ref jump_size);

            IMnemonic mnemonicInstruction = mnemonicList.GetMnemonic(commandIndex);
            // Bytes are counted in half-units again, before AdjustJumpSize turns them into words.
            mnemonicInstruction.SetMachineCode(2, (byte)(return_size / 2));

            AdjustJumpSize(mnemonicList, commandIndex, (jump_size - commandIndex));

            byte tempValue = mnemonicInstruction.GetMachineCode(5);
            // The instruction index is placed in the high nibble of byte 5. This happens after
            // AdjustJumpSize, which only touches bytes 2 and 3.
            int type = int.Parse(GlobalFunctions.GetNumberOfInstructionIndex((int)EnumProgramInstruction.YEARLY_INSTRUCTION))<<4;
            mnemonicInstruction.SetMachineCode(5, (byte)(tempValue | type));
            return (jump_size - commandIndex);
        }

        /// <summary>
        /// Processes DRandPulseYearlySetting of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="returnCount"></param>
        /// <returns></returns>
        private int ProcessDRandPulseYearlySetting(IMnemonicList mnemonicList, ref int returnCount)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(returnCount);

            int workingDRMode = 0;

            if (mnemonic.Operand.Contains("Yes"))
            {
                // Bit 0 comes from the first Yes/No mnemonic and bit 1 from the second. Both are
                // packed into the first mnemonic's single byte.
                workingDRMode = 1;
            }

            mnemonic.MachineCodeBytes = 1;
            returnCount = returnCount + 1;

            IMnemonic temp_mnemonic = mnemonicList.GetMnemonic(returnCount);

            if (temp_mnemonic.Operand.Contains("Yes"))
            {
                workingDRMode = workingDRMode | 0x02;
            }

            mnemonic.SetMachineCode(Convert.ToByte(0), Convert.ToByte(workingDRMode));
            // The second mnemonic emits nothing because its flag lives in the first one.
            temp_mnemonic.MachineCodeBytes = 0;

            returnCount = returnCount + 1;
            return 1;
        }

        /// <summary>
        /// Processes ParameterSetting of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="returnCount"></param>
        /// <returns></returns>
        private int ProcessParameterSetting(IMnemonicList mnemonicList, ref int returnCount)
        {
            IMnemonic countMnemonic = mnemonicList.GetMnemonic(returnCount);
            countMnemonic.MachineCodeBytes = 0;

            //It stores the no of schedule defined inside the operand
            int noOfSchedule = Convert.ToInt32(countMnemonic.Operand);

            // Each schedule is counted as 10 bytes. The mnemonic count per schedule varies: one
            // extra when "On Duration" is chosen.
            for (int index = 1; index <= noOfSchedule; index++)
            {
                int hexValue = 0;

                returnCount = returnCount + 1;

                IMnemonic declaration_mnemonic2 = mnemonicList.GetMnemonic(returnCount);
                declaration_mnemonic2.MachineCodeBytes = 0;

                //Setting Time
                returnCount = returnCount + 1;
                IMnemonic setting_mnemonic = mnemonicList.GetMnemonic(returnCount);
                setting_mnemonic.MachineCodeBytes = 2;
                if (setting_mnemonic.Operand.Contains("Yes"))
                {
                    hexValue = 1;
                }

                //OFF time
                returnCount = returnCount + 1;
                IMnemonic declaration_mnemonic = mnemonicList.GetMnemonic(returnCount);
                declaration_mnemonic.MachineCodeBytes = 0;
                if (declaration_mnemonic.Operand.Contains("Yes"))
                {
                    hexValue |= 2;
                }

                // Mode Selection
                bool isEndOfMonth = false;
                returnCount = returnCount + 1;
                declaration_mnemonic = mnemonicList.GetMnemonic(returnCount);
                declaration_mnemonic.MachineCodeBytes = 0;
                // The ON mode value sets bit 0x04 for DOW. EOM is only remembered here and sets
                // 0x20 further down.
                if (declaration_mnemonic.Operand.Contains("DOW"))
                {
                    hexValue |= 4;
                }
                else if (declaration_mnemonic.Operand.Contains("EOM"))
                {
                    isEndOfMonth = true;
                }

                bool isOnDuration = false;
                returnCount = returnCount + 1;
                declaration_mnemonic = mnemonicList.GetMnemonic(returnCount);
                declaration_mnemonic.MachineCodeBytes = 0;
                // The OFF mode value sets 0x10 for an on-duration, 0x08 for DOW and 0x18 for EOM.
                if (declaration_mnemonic.Operand.Contains("On Duration"))
                {
                    isOnDuration = true;
                    hexValue |= 0x10;
                }
                else if (declaration_mnemonic.Operand.Contains("DOW"))
                {
                    hexValue |= 0x08;
                }
                else if (declaration_mnemonic.Operand.Contains("EOM"))
                {
                    hexValue |= 0x18;
                }

                if (isEndOfMonth)
                {
                    hexValue |= 0x20;
                }
                setting_mnemonic.SetMachineCode(Convert.ToByte(0), Convert.ToByte(hexValue));

                int ondurationValue = 0;
                //Mode selecetion object or times
                if (isOnDuration)
                {
                    // An on-duration adds one mnemonic, which holds the duration value.
                    returnCount = returnCount + 1;
                    ondurationValue = Convert.ToInt32(mnemonicList.GetMnemonic(returnCount).Operand);
                }

                //ON time
                returnCount = returnCount + 1;
                IMnemonic on_minututes_declaration_mnemonic = mnemonicList.GetMnemonic(returnCount);
                on_minututes_declaration_mnemonic.MachineCodeBytes = 2;
                // The ON time is written as a little-endian Int16, so the operand must fit in
                // −32768..32767.
                byte[] hexbytes = BitConverter.GetBytes(Convert.ToInt16(on_minututes_declaration_mnemonic.Operand));
                on_minututes_declaration_mnemonic.SetMachineCode(0, Convert.ToByte(hexbytes[0]));
                on_minututes_declaration_mnemonic.SetMachineCode(1, Convert.ToByte(hexbytes[1]));

                //on_mode
                returnCount = returnCount + 1;
                IMnemonic declaration_mnemonic4 = mnemonicList.GetMnemonic(returnCount);
                declaration_mnemonic4.MachineCodeBytes = 2;

                string[] operandList = declaration_mnemonic4.Operand.ToString().Split(' ');
                int dow = 0;
                // A mode with two tokens puts the first in byte 1 and the second in byte 0. Three
                // tokens mean "month nth day-of-week": byte 0 then holds the week ordinal
                // (multiples of 8) plus the day number 0..6. For example, "2nd Tue" gives 0x10 + 2
                // = 0x12.
                if (operandList.Length >= 2)
                {
                    declaration_mnemonic4.SetMachineCode(1, Convert.ToByte(operandList[0]));
                    if (operandList.Length == 3)
                    {
                        dow = this.DateOfWeekNumber(operandList[1].ToString());
                        dow = dow + this.DateOfWeekString(operandList[2].ToString());
                        declaration_mnemonic4.SetMachineCode(Convert.ToByte(0), Convert.ToByte(dow));
                    }
                    else
                    {
                        declaration_mnemonic4.SetMachineCode(Convert.ToByte(0), Convert.ToByte(operandList[1]));
                    }

                }
                else
                {
                    declaration_mnemonic4.SetMachineCode(1, Convert.ToByte(operandList[0]));
                }

                //OFF Time
                returnCount = returnCount + 1;
                IMnemonic off_minututes_declaration_mnemonic = mnemonicList.GetMnemonic(returnCount);
                off_minututes_declaration_mnemonic.MachineCodeBytes = 2;
                hexbytes = BitConverter.GetBytes(Convert.ToInt16(off_minututes_declaration_mnemonic.Operand));
                off_minututes_declaration_mnemonic.SetMachineCode(0, Convert.ToByte(hexbytes[0]));
                off_minututes_declaration_mnemonic.SetMachineCode(1, Convert.ToByte(hexbytes[1]));

                //off_mode
                returnCount = returnCount + 1;
                IMnemonic declaration_mnemonic5 = mnemonicList.GetMnemonic(returnCount);

                declaration_mnemonic5.MachineCodeBytes = 2;

                string[] operandList1 = declaration_mnemonic5.Operand.ToString().Split(' ');

                // With an on-duration, the OFF mode token is ignored and byte 0 holds the duration
                // instead. The duration must fit in one byte.
                if (operandList1.Length >= 2 && !isOnDuration)
                {
                    declaration_mnemonic5.SetMachineCode(1, Convert.ToByte(operandList1[0]));
                    if (operandList1.Length == 3)
                    {
                        dow = this.DateOfWeekNumber(operandList1[1].ToString());
                        dow = dow + this.DateOfWeekString(operandList1[2].ToString());
                        declaration_mnemonic5.SetMachineCode(Convert.ToByte(0), Convert.ToByte(dow));
                    }
                    else
                    {
                        declaration_mnemonic5.SetMachineCode(Convert.ToByte(0), Convert.ToByte(operandList1[1]));
                    }

                }
                else if (!isOnDuration)
                {
                    declaration_mnemonic5.SetMachineCode(1, Convert.ToByte(operandList1[0]));
                }
                else
                {
                    declaration_mnemonic5.SetMachineCode(0, Convert.ToByte(ondurationValue));
                }
            }
            return (10 * noOfSchedule);
        }

        /// <summary>
        /// Processes ARAMPInstructionOperand of mnemonic.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>returns the process ARAMPInstructionOperand function.</returns>
        public override int ProcessARAMPInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // function will process all arguments of FT1A-ARAMP instruction. it is based on the Ramp table of FT1A manual.
            int total_code = 0;
            int returnCount = commandIndex;
            int return_size = 0;

            //process command.
            IMnemonic declaration_mnemonic = mnemonicList.GetMnemonic(commandIndex);
            string TABLENUMBERoperand1 = declaration_mnemonic.Operand;
            int TABLENUMBER = Convert.ToUInt16(TABLENUMBERoperand1);
            // The table number goes into byte 5 and must fit in one byte.
            declaration_mnemonic.SetMachineCode(5, Convert.ToByte(TABLENUMBER));
            returnCount++;
            total_code++;
            return_size = return_size + 2;
            for (int i = 0; i < 5; i++)
            {
                // All five operands are allocated with type 4 and data type −1. Unused ones are
                // encoded as 0xFFFF.
                if (helper.ProcessAllocationNumber(mnemonicList, returnCount, i, 4, -1) == 0)
                {
                    IMnemonic operand_mnemonic = mnemonicList.GetMnemonic(returnCount + i);
                    operand_mnemonic.MachineCodeBytes = 2;
                    operand_mnemonic.SetMachineCode(0, Convert.ToByte(255));
                    operand_mnemonic.SetMachineCode(1, Convert.ToByte(255));
                }
                return_size = return_size + 2;
            }
            total_code += 5;
            returnCount = returnCount + 5;
            int noOfStepsValue = 0;
            int mnemonicsProcessed = 0;

            return_size = return_size + this.ProcessARAMPSettingTab(mnemonicList,ref returnCount,out noOfStepsValue,out mnemonicsProcessed);

            total_code += mnemonicsProcessed;
            mnemonicsProcessed = 0;

            return_size = return_size + this.ProcessARAMPTableTab(mnemonicList,ref returnCount,noOfStepsValue , out mnemonicsProcessed);

            total_code += mnemonicsProcessed;
            //// Replace the size in the second byte.
            declaration_mnemonic.SetMachineCode(2, (byte)(return_size / 2));

            // total_code counts the command too, so one is taken away to get the number of
            // following mnemonics.
            AdjustJumpSize(mnemonicList, commandIndex, total_code - 1);

            return total_code - 1;
        }

        /// <summary>
        /// Processes ARAMPTableTab of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="returnCount"></param>
        /// <param name="noOfStepsValue"></param>
        /// <param name="noOfMnemonicsProcessed"></param>
        /// <returns></returns>
        private int ProcessARAMPTableTab(IMnemonicList mnemonicList, ref int returnCount, int noOfStepsValue, out int noOfMnemonicsProcessed)
        {
            // One mnemonic after the setting tab is skipped before the first step.
            returnCount = returnCount + 1;

            noOfMnemonicsProcessed = 0;

            //// process ARAMP TABLE parameters.
            //// for no of arguments for one step.
            for (int i = 0; i < noOfStepsValue; i++)
            {
                //// with declartion mnemonic code. for no of instructions in ARAMP.

                returnCount = returnCount + 1;

                noOfMnemonicsProcessed++;

                IMnemonic cd_mnemonic1 = mnemonicList.GetMnemonic(returnCount);

                string steadypulseString = cd_mnemonic1.Operand.Replace("Steady pulse frequency ", "");

                // The steady pulse frequency keeps only its low 16 bits.
                byte[] bytes = BitConverter.GetBytes(Convert.ToInt32(steadypulseString));

                //// process stead pulse frequency value.
                for (int j = 0; j < 2; j++)
                {
                    cd_mnemonic1.SetMachineCode(j, bytes[j]);
                }

                noOfMnemonicsProcessed++;

                returnCount = returnCount + 1;

                IMnemonic cd_mnemonic2 = mnemonicList.GetMnemonic(returnCount);

                string frequencyChangeTimeString = cd_mnemonic2.Operand.Replace("Frequency change time ", "");

                byte[] bytes1 = BitConverter.GetBytes(Convert.ToInt32(frequencyChangeTimeString));

                //// process Frequency change time value.
                for (int j = 0; j < 2; j++)
                {
                    cd_mnemonic2.SetMachineCode(j, bytes1[j]);
                }

                noOfMnemonicsProcessed++;

                returnCount = returnCount + 1;

                IMnemonic cd_mnemonic3 = mnemonicList.GetMnemonic(returnCount);

                string presetValueString = cd_mnemonic3.Operand.Replace("Preset value ", "");

                byte[] bytes2 = BitConverter.GetBytes(Convert.ToInt32(presetValueString));

                //// Process preset value of the ARAMP.
                if (GlobalFunctions.IsEndianUpperWord)
                {
                    cd_mnemonic3.SetMachineCode(0, bytes2[0]);
                    cd_mnemonic3.SetMachineCode(1, bytes2[1]);
                    cd_mnemonic3.SetMachineCode(2, bytes2[2]);
                    cd_mnemonic3.SetMachineCode(3, bytes2[3]);
                }
                else
                {
                    cd_mnemonic3.SetMachineCode(0, bytes2[2]);
                    cd_mnemonic3.SetMachineCode(1, bytes2[3]);
                    cd_mnemonic3.SetMachineCode(2, bytes2[0]);
                    cd_mnemonic3.SetMachineCode(3, bytes2[1]);
                }

                noOfMnemonicsProcessed++;

                returnCount = returnCount + 1;

                IMnemonic cd_mnemonic4 = mnemonicList.GetMnemonic(returnCount);

                string controlDirectionString = cd_mnemonic4.Operand;

                int controlDirectionValue = 0;

                if (controlDirectionString.Contains("Reverse"))
                {
                    controlDirectionValue = 1;
                }

                returnCount = returnCount + 1;

                noOfMnemonicsProcessed++;

                string nextStepString = mnemonicList.GetMnemonic(returnCount).Operand;

                int nextStepValue = 0;

                // Bit 0 holds the reverse direction and bit 1 holds "Later" for the next step. The
                // two are packed into the control-direction mnemonic, and the next-step mnemonic
                // emits nothing itself.
                if (nextStepString.Contains("Later"))
                {
                    nextStepValue = 2;
                }

                byte[] bytes3 = BitConverter.GetBytes(controlDirectionValue + nextStepValue);

                //// Process the below process in byte of cd_mnemonic4
                for (int j = 0; j < 2; j++)
                {
                    cd_mnemonic4.SetMachineCode(j, bytes3[j]);
                }

                noOfMnemonicsProcessed++;

                returnCount = returnCount + 1;
                IMnemonic cd_mnemonic5 = mnemonicList.GetMnemonic(returnCount);

                string nextStepAt = cd_mnemonic5.Operand.Replace("Next Step ", "");

                byte[] bytes4 = BitConverter.GetBytes(Convert.ToInt32(nextStepAt));

                //// Process the below process in byte of cd_mnemonic5
                for (int j = 0; j < 2; j++)
                {
                    cd_mnemonic5.SetMachineCode(j, bytes4[j]);
                }

                //// Process Next Step Value

                noOfMnemonicsProcessed++;

                returnCount++;
                
            }

            // Each step is counted as 12 bytes across its six mnemonics.
            return (12 * noOfStepsValue);
        }

        /// <summary>
        /// Processes ARAMPSettingTap of mnemonic list.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="returnCount"></param>
        /// <param name="noOfStepsValue"></param>
        /// <param name="noOfMnemonicsProcessed"></param>
        /// <returns></returns>
        private int ProcessARAMPSettingTab(IMnemonicList mnemonicList, ref int returnCount, out int noOfStepsValue, out int noOfMnemonicsProcessed)
        {
            //// reset to zero.
            noOfMnemonicsProcessed = 0;

            //// get pulse units mnemonic
            IMnemonic mnemonic = mnemonicList.GetMnemonic(returnCount);
            string operandString = mnemonic.Operand;
            if(operandString.Contains("Operation Mode "))
            {
                // Only the last character of "Operation Mode N" is kept, so modes must be single
                // digits.
                operandString = operandString.Substring(operandString.Length-1);
            }
            int operandIntegerValue = Convert.ToInt32(operandString);

            ///// next operand processing
            noOfMnemonicsProcessed++;
            returnCount = returnCount + 1;
            string reversibleControlString = mnemonicList.GetMnemonic(returnCount).Operand;
            reversibleControlString = reversibleControlString.Replace("Reversible Control ", "");
            int noOfDirectionValue = 0;
            switch(reversibleControlString)
            {
                case "Single": noOfDirectionValue = 4; break;
                case "Dual": noOfDirectionValue = 8; break;
            }
            //// process the operand also setting 2 byte number of direction
            mnemonic.SetMachineCode(0, Convert.ToByte(operandIntegerValue + noOfDirectionValue));

            //// No of Steps 
            noOfMnemonicsProcessed++;
            returnCount = returnCount + 1;
            IMnemonic noOfStepsMnemonic = mnemonicList.GetMnemonic(returnCount);
            string noOfStepsString = noOfStepsMnemonic.Operand;
            noOfStepsString = noOfStepsString.Replace("Steps ", "");
            noOfStepsValue = Convert.ToInt32(noOfStepsString);
            noOfStepsMnemonic.SetMachineCode(0, Convert.ToByte(noOfStepsValue));

            //// Start Step
            noOfMnemonicsProcessed++;
            returnCount = returnCount + 1;
            IMnemonic startStepValueMnemonic = mnemonicList.GetMnemonic(returnCount);
            int startStepValue = Convert.ToInt32(startStepValueMnemonic.Operand.Replace("Start Step ",""));
            startStepValueMnemonic.SetMachineCode(0, Convert.ToByte(startStepValue));

            //// Interrupt step value
            noOfMnemonicsProcessed++;
            returnCount = returnCount + 1;
            IMnemonic interruptStepValueMnemonic = mnemonicList.GetMnemonic(returnCount);
            int interruptStepValue = Convert.ToInt32(interruptStepValueMnemonic.Operand.Replace("Interrupt Step ", ""));
            interruptStepValueMnemonic.SetMachineCode(0, Convert.ToByte(interruptStepValue));
            noOfMnemonicsProcessed++;


            // The setting tab is always counted as 8 bytes.
            return 8;
        }

        /// <summary>
        /// Processes PIDTOUCHInstructionOperand of mnemonic.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>returns the process PIDTOUCHInstructionOperand function.</returns>
        public override int ProcessPIDTOUCHInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int total_size = 0;
            int returnValue = commandIndex;
            int machineCodeIndex = 0; //// PID(TOUCH) operand machine code index.

            total_size = total_size + commandIndex;
            string operandString = string.Empty;
            IMnemonic mnemonic = null;
            string hexString = string.Empty;

            //// processing pid(touch) value.
            //// command = PID(TOUCH).
            mnemonic = mnemonicList.GetMnemonic(total_size);
            hexString = GlobalFunctions.GetNumberOfInstructionIndex((int) EnumProgramInstruction.PID_TOUCH_INSTUCTION);
            mnemonic.SetMachineCode(5, Convert.ToByte(hexString));
            mnemonic.Operand = hexString;

            total_size++;

            //// processing input type.
            int inputType = 0;

            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("Input ", "").Trim();
            // An analog input leaves bit 0x80 clear. A "-" signal type leaves bit 0x40 unset
            // whatever the text says.
            inputType = (operandString.Contains("Analog")) ? 0 : 0x0080;

            //// input signal type
            total_size++;
            operandString = mnemonicList.GetMnemonic(total_size).Operand.Trim();

            if (!operandString.Contains("-"))
            {
                inputType = inputType | ((operandString.Contains("Integer")) ? 0 : 0x40);
            }

            mnemonic.SetMachineCode(0, Convert.ToByte(inputType));

            total_size++;

            returnValue++;

            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();
            if (operandString.Contains("-"))
            {
                operandString = "0";
            }

            mnemonic.SetMachineCode(0, Convert.ToByte(operandString));
            total_size++;

            returnValue++;

            machineCodeIndex = 0;

            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("Output", "").Trim();
            // Output byte: analog clears 0x80, a limit or percentage scale sets 0x10, and any
            // direction other than exactly "Reverse" sets 0x08.
            machineCodeIndex = machineCodeIndex | ((operandString.Contains("Analog")) ? 0 : 0x0080);

            //operand - scale reference
            total_size++;

            operandString = mnemonicList.GetMnemonic(total_size).Operand.Trim();
            if (operandString.Contains("Disable"))
            {
                machineCodeIndex = machineCodeIndex | 0;
            }
            else
            {
                machineCodeIndex = machineCodeIndex | ((operandString.Contains("Limit") || operandString.Contains("Percentage")) ? 0x10 : 0);
            }

            //output signall
            total_size++;
            operandString = mnemonicList.GetMnemonic(total_size).Operand.Trim();
            machineCodeIndex = machineCodeIndex | ((operandString == "Reverse") ? 0x0 : 0x0008);

            mnemonic.SetMachineCode(0, Convert.ToByte(machineCodeIndex));

            total_size++;

            returnValue++;
            
            //// scaling limit min value.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();
            if (operandString.Contains("-"))
            {
                operandString = "0";
            }

            mnemonic.SetMachineCode(0, Convert.ToByte(operandString));
            total_size++;

            returnValue++;

            ////scaling limit for max value.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();

            long setPointValue = 0;
            // Values containing a decimal separator are scaled by 10, and whole numbers are stored
            // as typed. So "12.5" becomes 125 but "12" stays 12. The separator comes from the
            // current culture.
            if (operandString.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                setPointValue = Convert.ToInt64(Convert.ToDecimal(operandString) * 10);
            }
            else
            {
                setPointValue = Convert.ToInt64(operandString);
            }

            byte[] temp = BitConverter.GetBytes(setPointValue);
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            total_size++;

            returnValue++;
            // Both setpoint bytes go on one mnemonic, and total_size has already moved to the next
            // mnemonic.
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;


            // minimum setpoint
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();

            long minsetPointValue = 0;
            if (operandString.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                minsetPointValue = Convert.ToInt64(Convert.ToDecimal(operandString) * 10);
            }
            else
            {
                minsetPointValue = Convert.ToInt64(operandString);
            }

            BitConverter.GetBytes(Int64.Parse(minsetPointValue.ToString("X"), NumberStyles.AllowHexSpecifier));

            temp = BitConverter.GetBytes(minsetPointValue);
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));

            total_size++;

            returnValue++;


            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();

            setPointValue = Convert.ToInt64(operandString);

            temp = BitConverter.GetBytes(setPointValue);
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;


            total_size++;

            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();

            minsetPointValue = Convert.ToInt64(operandString);

            temp = BitConverter.GetBytes(minsetPointValue);
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));

            total_size++;
            returnValue++;

            //// processing 6 info byte.
            returnValue = returnValue + 6;

            ////9 operand values are more. so changed to actual size.
            total_size = total_size + 3;

            // Alarm 1 Hysteresis: This operand beginning at second byte is 0.1 Precision Real number or 0.01 Precision Real number.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();
            operandString = operandString.Replace("Alarm 1 ", "").Trim();

            long alarmValue = 0;
            if (operandString.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                alarmValue = Convert.ToInt64(Convert.ToDecimal(operandString) * 10);
            }
            else
            {
                alarmValue = Convert.ToInt64(operandString);
            }

            temp = BitConverter.GetBytes(alarmValue);
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));

            returnValue++;

            total_size++;

            // Alarm 2 Hysteresis: This operand beginning at second byte is 0.1 Precision Real number or 0.01 Precision Real number.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();
            operandString = operandString.Replace("Alarm 2 ", "").Trim();

            long alarmValue1 = 0;
            if (operandString.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                alarmValue1 = Convert.ToInt64(Convert.ToDecimal(operandString) * 10);
            }
            else
            {
                alarmValue1 = Convert.ToInt64(operandString);
            }

            temp = BitConverter.GetBytes(alarmValue1);
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));

            returnValue++;

            total_size++;

            // calculate sampling of pid operand.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();
            operandString = operandString.Replace("Sampling Period ", "").Trim();

            // The sampling period and proportional band are stored times 100, while the integral
            // time, derivative time and control period are stored times 10. For example, 0.5 s
            // gives 50, and an integral time of 1.5 gives 15. The value must fit in 16 bits.
            temp = BitConverter.GetBytes(Convert.ToInt64(Convert.ToInt32(double.Parse(operandString.Trim()) * 100.0)));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));

            returnValue++;

            total_size++;

            // calculate control mode of pid operand.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Trim();
            operandString = operandString.Replace("Control Mode ", "").Trim();

            int controlMode = 0;

            switch (operandString)
            {
                case "PID": controlMode = 0; break;
                case "P": controlMode = 1; break;
                case "PI": controlMode = 2; break;
                case "PD": controlMode = 3; break;
            }

            temp = BitConverter.GetBytes(Convert.ToInt64(controlMode));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // calculate set point of pid operand.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("SP ", "").Trim();

            long setPoint = 0;
            if (operandString.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                setPoint = Convert.ToInt64(Convert.ToDecimal(operandString) * 10);
            }
            else
            {
                setPoint = Convert.ToInt64(operandString);
            }

            temp = BitConverter.GetBytes(setPoint);
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // proportional band computation of pid
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("Proportional Band ", "").Trim();

            temp = BitConverter.GetBytes(Convert.ToInt64(Convert.ToInt32(double.Parse(operandString.Trim()) * 100.0)));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // calculate integral time of pid operand.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("Integral Time ", "").Trim();

            temp = BitConverter.GetBytes(Convert.ToInt64(Convert.ToInt32(double.Parse(operandString.Trim()) * 10.0)));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // calculate Derivative time of pid operand.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("Derivative Time ", "").Trim();

            temp = BitConverter.GetBytes(Convert.ToInt64(Convert.ToInt32(double.Parse(operandString.Trim()) * 10.0)));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // calculate Derivative gain of pid operand.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("Derivative Gain ", "").Trim();

            temp = BitConverter.GetBytes(Convert.ToInt64(operandString));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // calculate ARW time of pid operand.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("ARW ", "").Trim();

            temp = BitConverter.GetBytes(Convert.ToInt64(operandString));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // calculate AT-BIAS arw time of pid operand.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("AT Bias", "").Trim();

            long atBiasValue = 0;
            if (operandString.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                atBiasValue = Convert.ToInt64(Convert.ToDecimal(operandString) * 10);
            }
            else
            {
                atBiasValue = Convert.ToInt64(operandString);
            }

            temp = BitConverter.GetBytes(atBiasValue);
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // Computation of MV upper limit.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            if (operandString.Contains("-"))
            {
                // A "-" upper limit defaults to 100 and a "-" lower limit defaults to 0.
                operandString = "100";
            }
            operandString = operandString.Replace("MV Upper Limit ", "").Trim();
            temp = BitConverter.GetBytes(Convert.ToInt64(operandString));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // Computation of MV lower limit.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            if (operandString.Contains("-"))
            {
                operandString = "0";
            }

            operandString = operandString.Replace("MV Lower Limit ", "").Trim();

            temp = BitConverter.GetBytes(Convert.ToInt64(operandString));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // MV rate of change( MV变化率 )
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("MV Rate Of Change", "").Trim();

            temp = BitConverter.GetBytes(Convert.ToInt64(operandString));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            // MV manual ( 手动MV )
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("Manual MV", "").Trim();

            double manualVal = double.Parse(operandString.Trim());

            temp = BitConverter.GetBytes(Convert.ToInt64(Convert.ToInt32(manualVal * 100)));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            //processing monitor area.
            total_size = total_size + 2;
            returnValue = returnValue + 4; //// skip 4 : monitor area

            //Proportional Band Offset Computation procesing.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("Proportional Band Offset", "").Trim();
            temp = BitConverter.GetBytes(Convert.ToInt64(operandString));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            //Control Period Computation procesing.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand;
            operandString = operandString.Replace("Control Period ", "").Trim();
            temp = BitConverter.GetBytes(Convert.ToInt64(Convert.ToInt32(double.Parse(operandString.Trim()) * 10.0)));
            mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
            returnValue++;
            mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
            returnValue++;

            total_size++;

            //alarm processing.
            long alarmtype = 0;

            // Alarms 3 to 6 each read four mnemonics. The first is the alarm type, the next two
            // are values scaled by 10 when they contain a decimal separator, and the fourth is
            // taken as an integer.
            for (int i = 3; i <= 6; i++)
            {
                int alarmVal = 0;
                for (; alarmVal < 4; alarmVal++)
                {
                    mnemonic = mnemonicList.GetMnemonic(total_size);
                    operandString = mnemonic.Operand.Trim();
                    operandString = operandString.Replace("Alarm " + i.ToString(), "").Trim();
                    if (alarmVal == 0)
                    {
                        // Alarm type names map to 0..9. An unknown name reaches Convert.ToInt64
                        // unchanged and throws.
                        switch (operandString)
                        {
                            case "No": operandString = Convert.ToString(0); break;
                            case "Upper Limit": operandString = "1"; break;
                            case "Lower Limit": operandString = "2"; break;
                            case "Upper/Lower Limits": operandString = "3"; break;
                            case "Upper/Lower Limits Range": operandString = "4"; break;
                            case "Process High": operandString = "5"; break;
                            case "Process Low": operandString = "6"; break;
                            case "Upper Limit Standby": operandString = "7"; break;
                            case "Lower Limit Standby": operandString = "8"; break;
                            case "Upper/Lower Limits Standby": operandString = "9"; break;
                        }
                    }

                    if (alarmVal == 1)
                    {
                        if (operandString.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                        {
                            alarmtype = Convert.ToInt64(Convert.ToDecimal(operandString) * 10);
                        }
                        else
                        {
                            alarmtype = Convert.ToInt64(operandString);
                        }
                    }
                    else if (alarmVal == 2)
                    {
                        if (operandString.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                        {
                            alarmtype = Convert.ToInt64(Convert.ToDecimal(operandString) * 10);
                        }
                        else
                        {
                            alarmtype = Convert.ToInt64(operandString);
                        }
                    }
                    else
                    {
                        alarmtype = Convert.ToInt64(operandString);
                    }

                    temp = BitConverter.GetBytes(alarmtype);
                    mnemonic.SetMachineCode(0, Convert.ToByte(temp[0]));
                    returnValue++;
                    mnemonic.SetMachineCode(1, Convert.ToByte(temp[1]));
                    returnValue++;
                    total_size++;
                }
            }

            returnValue = returnValue + 8; // skip 8: the aalrm 3,5 stand by logic binder 
            //Return setpoint.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Replace("S1", "").Trim();
            byte[] byteData = new byte[6];
            // S1, S2 and S3 are encoded as type-4 unsigned word operands, and only the first two
            // bytes are kept.
            helper.GetOperandMacCode(ref byteData, EnumDataTypes.UnSignedBinary, 4, GlobalFunctions.GetOperandType(operandString), operandString);

            mnemonic.SetMachineCode(0, byteData[0]);
            mnemonic.SetMachineCode(1, byteData[1]);
            returnValue = returnValue + 2;

            //// next mnemonic .
            total_size++;

            //Return Process Variable.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Replace("S2", "").Trim();
            byteData = new byte[6];
            helper.GetOperandMacCode(ref byteData, EnumDataTypes.UnSignedBinary, 4, GlobalFunctions.GetOperandType(operandString), operandString);

            mnemonic.SetMachineCode(0, byteData[0]);
            mnemonic.SetMachineCode(1, byteData[1]);
            returnValue = returnValue + 2;

            //next mnemonic
            total_size++;

            //Return Manipulated Value.
            mnemonic = mnemonicList.GetMnemonic(total_size);
            operandString = mnemonic.Operand.Replace("S3", "").Trim();
            byteData = new byte[6];
            helper.GetOperandMacCode(ref byteData, EnumDataTypes.UnSignedBinary, 4, GlobalFunctions.GetOperandType(operandString), operandString);

            mnemonic.SetMachineCode(0, byteData[0]);
            mnemonic.SetMachineCode(1, byteData[1]);
            returnValue = returnValue + 2;

            total_size++;

            // The last operand mnemonic is fixed at 6 bytes.
            mnemonicList.GetMnemonic(total_size - 1).MachineCodeBytes = 6;
            
            //processing in the last declaration mnemonic.
            returnValue = returnValue + 4;

            // PID(TOUCH) always takes a fixed 52 mnemonics after the command. The byte counters
            // above are not returned.
            return 52;
        }

        /// <summary>
        /// Processes MSGInstructionOperand of mnemonic.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list of workcode</param>
        /// <param name="commandIndex">command number</param>
        /// <returns>returns the process MSGInstructionOperand function.</returns>
        public override int ProcessMSGInstructionOperand(IMnemonicList mnemonicList, int commandIndex,string characterSetString)
        {
            int noOfMnemonicsProcessed = 0;
            int totalNoOfMachineCodes = commandIndex;
            int totalNoOfMachineCodeBytes = 4;

            Encoding coding = Encoding.GetEncoding(characterSetString);
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            string operand = mnemonic.Operand;
            byte[] bytes = new byte[6];
            int value = helper.GetOperandMacCode(ref bytes, EnumDataTypes.UnSignedBinary, 4, GlobalFunctions.GetOperandType(operand), operand);
            for (int i = 0; i < value; i++)
            {
                ////start from 7th index.
                mnemonic.SetMachineCode(i + 8, bytes[i]);
            }
            
            //// As the above code implementation by helper.GetOperandMacCode() not assign the machine code size so take it from AC register size.
            mnemonic.MachineCodeBytes = (short)(mnemonic.MachineCodeBytes + bytes.Length); // 8

            totalNoOfMachineCodes++;
            noOfMnemonicsProcessed++;

            totalNoOfMachineCodeBytes += 4;

            totalNoOfMachineCodeBytes += ProcessMSGInstructionParameters(mnemonicList, ref totalNoOfMachineCodes, coding);

            // The byte total becomes a count of 4-byte words in bytes 2 and 3, so every parameter
            // handler must return a multiple of 4 for the division to be exact.
            totalNoOfMachineCodeBytes /= 4;

            mnemonic.SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(totalNoOfMachineCodeBytes)));
            mnemonic.SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(totalNoOfMachineCodeBytes)));

            return totalNoOfMachineCodes - commandIndex - 1;
        }

        private int ProcessMSGInstructionParameters(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            int totalNoOfMachineCodeBytes = 0;

            ///// display start line value.
            IMnemonic start_mnemonic = mnemonicList.GetMnemonic(startIndex);
            string operand = start_mnemonic.Operand;
            int same_returnline = 0;
            if (operand.Contains("Yes"))
            {
                same_returnline = 1;
            }
            byte[] bytes = BitConverter.GetBytes(same_returnline);
            start_mnemonic.SetMachineCode(0, bytes[0]);

            ///// next mnemonic
            startIndex = startIndex + 1;
            totalNoOfMachineCodeBytes++;

            ///// no of information value.
            IMnemonic no_mnemonic = mnemonicList.GetMnemonic(startIndex);
            int noofInfomation = Convert.ToInt32(no_mnemonic.Operand);
            byte[] bytes1 = BitConverter.GetBytes(noofInfomation);
            no_mnemonic.SetMachineCode(0, bytes1[0]);

            startIndex = startIndex + 1;
            totalNoOfMachineCodeBytes++;

            totalNoOfMachineCodeBytes += 2;

            for (int i = 0; i < noofInfomation; i++)
            {
                IMnemonic type_mnemonic = mnemonicList.GetMnemonic(startIndex);

                // Each parameter is charged 8 header bytes. The date and time types add nothing on
                // top of that.
                totalNoOfMachineCodeBytes += 8;
                // An unknown type name does not advance startIndex, so the next loop pass reads
                // the same mnemonic again.
                switch (type_mnemonic.Operand)
                {
                    case "Text":
                        {
                            totalNoOfMachineCodeBytes += this.ProcessPlainTextParameter(mnemonicList, ref startIndex,encoding);
                            break;
                        }
                    case "Text with Effect":
                        {
                            totalNoOfMachineCodeBytes += this.ProcessTextWithEffectParameter(mnemonicList, ref startIndex, encoding);
                            break;
                        }
                    case "Bar Graph":
                        {
                            totalNoOfMachineCodeBytes += this.ProcessBarGraphParameter(mnemonicList,ref startIndex);
                            break;
                        }
                    case "Word Device":
                        {
                            totalNoOfMachineCodeBytes += this.ProcessWordDeviceParameter(mnemonicList,ref startIndex);
                            break;
                        }
                    case "Bit Device":
                        {
                            totalNoOfMachineCodeBytes += this.ProcessBitDeviceParameter(mnemonicList, ref startIndex,encoding);
                            break;
                        }
                    case "Current Date":
                        {
                            this.ProcessDateTimeParameter(mnemonicList,ref startIndex,MSGInstructionParametersType.CurrentDate);
                            break;
                        }
                    case "Current Time":
                        {
                            this.ProcessDateTimeParameter(mnemonicList, ref startIndex, MSGInstructionParametersType.CurrentTime);
                            break;
                        }
                    case "Activated Date":
                        {
                            this.ProcessDateTimeParameter(mnemonicList, ref startIndex, MSGInstructionParametersType.ActivitedDate);
                            break;
                        }
                    case "Activated Time":
                        {
                            this.ProcessDateTimeParameter(mnemonicList, ref startIndex, MSGInstructionParametersType.ActivatedTime);
                            break;
                        }
                    default: break;
                }
            }
            return totalNoOfMachineCodeBytes;
        }

        private int ProcessDateTimeParameter(IMnemonicList mnemonicList, ref int startIndex, MSGInstructionParametersType type)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(startIndex);
            byte[] bytes = BitConverter.GetBytes((int)type);
            mnemonic.SetMachineCode(0, bytes[0]);
            byte[] size = BitConverter.GetBytes(2);
            // Date and time parameters use a fixed size byte of 2.
            mnemonic.SetMachineCode(1, size[0]);

            startIndex = startIndex + 1;

            IMnemonic coordinates_mnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinates_mnemonic);

            startIndex = startIndex + 1;

            return 0;
        }

        private int ProcessBarGraphParameter(IMnemonicList mnemonicList, ref int startIndex)
        {
            byte[] temp = null;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(startIndex);

            temp = BitConverter.GetBytes((int)MSGInstructionParametersType.BarGraph);
            mnemonic.SetMachineCode(0, temp[0]);
            temp = BitConverter.GetBytes(9);
            mnemonic.SetMachineCode(1, temp[0]);

            startIndex = startIndex + 1;

            IMnemonic coordinates_mnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinates_mnemonic);
            startIndex = startIndex + 1;

            // Timer and counter presets are allocated as type 5 and all other devices as type 4.
            int operandType = mnemonicList.GetMnemonic(startIndex).Operand.Contains("TP") ? 5 :
                        mnemonicList.GetMnemonic(startIndex).Operand.Contains("CP") ? 5 : 4;

            helper.ProcessAllocationNumber(mnemonicList, startIndex, 0, operandType, (int)EnumDataTypes.UnSignedBinary);
            startIndex = startIndex + 1;

            IMnemonic mnemonic_blink = mnemonicList.GetMnemonic(startIndex);

            byte fillblink = 0;
            if (mnemonic_blink.Operand.Contains("Yes") && mnemonic_blink.Operand.Contains("Blink"))
            {
                //// bit fintion of fill color and blink.
                fillblink |= 3;
            }
            startIndex = startIndex + 1;
            mnemonic_blink.SetMachineCode(2, fillblink);
            mnemonic_blink.MachineCodeBytes = 3;

            IMnemonic declaration_mnemonic = mnemonicList.GetMnemonic(startIndex);
            string datatypestring = declaration_mnemonic.Operand;
            EnumDataTypes dataType = EnumDataTypes.UnSignedBinary;
            ExpansionDataRegDataType decimalType = ExpansionDataRegDataType.Decimal;
            this.GetDataType(datatypestring, ref dataType, ref decimalType);
            declaration_mnemonic.SetMachineCode(0, (byte)dataType);
            declaration_mnemonic.MachineCodeBytes = 3;
            startIndex = startIndex + 1;

            // Max value of the bar graph.
            IMnemonic declaration_mnemonic2 = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(declaration_mnemonic2, " Max:", dataType);
            startIndex = startIndex + 1;

            // Min Value of bar graph.
            IMnemonic declaration_mnemonic3 = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(declaration_mnemonic3, " Min:", dataType);
            startIndex = startIndex + 1;

            // Origin Value
            IMnemonic declaration_mnemonic4 = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(declaration_mnemonic4, " Origin:", dataType);
            startIndex = startIndex + 1;

            // Upper Limit Value.
            IMnemonic declaration_mnemonic5 = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(declaration_mnemonic5, " Upper:", dataType);
            startIndex = startIndex + 1;

            // Lower Limit Value.
            IMnemonic declaration_mnemonic6 = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(declaration_mnemonic6, " Lower:", dataType);
            startIndex = startIndex + 1;
            return 28;
        }

        private void ProcessBarGraphValue(IMnemonic mnemonic, string item, EnumDataTypes dataType)
        {
            byte[] temp;
            temp = BitConverter.GetBytes(Convert.ToInt64(mnemonic.Operand.Replace(item, string.Empty).Trim()));
            mnemonic.SetMachineCode(0, temp[0]);
            mnemonic.SetMachineCode(1, temp[1]);
            // Double-word and long types keep four bytes, and all other types keep two.
            if (dataType == EnumDataTypes.Double || dataType == EnumDataTypes.Long)
            {
                mnemonic.SetMachineCode(2, temp[2]);
                mnemonic.SetMachineCode(3, temp[3]);
            }
        }

        //// process the data type of processMSGTextWithEffectInstructionOperand() function it calls this funciton
        private int ProcessTextWithEffectParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(startIndex);
            byte[] bytes = BitConverter.GetBytes((int)MSGInstructionParametersType.FormattedText);
            mnemonic.SetMachineCode(0, bytes[0]);
            mnemonic.MachineCodeBytes = 4;

            startIndex = startIndex + 1;

            ////processsing coordinates value.
            IMnemonic coordinates_mnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinates_mnemonic);
            int width = GetWidthFromCoodinate(coordinates_mnemonic);

            startIndex = startIndex + 1;

            //// processing blink and invert operand.
            //// processing fill colors.
            IMnemonic mnemonic_blink = mnemonicList.GetMnemonic(startIndex);
            byte fillblink = 0;
            if (mnemonic_blink.Operand.Contains("Yes") && mnemonic_blink.Operand.Contains("Blink"))
            {
                fillblink |= 1;
            }

            startIndex = startIndex + 1;

            //// process the invert.
            IMnemonic mnemonic_invert = mnemonicList.GetMnemonic(startIndex);

            if (mnemonic_invert.Operand.Contains("Yes") && mnemonic_invert.Operand.Contains("Invert"))
            {
                fillblink |= 2;
            }

            startIndex = startIndex + 1;

            IMnemonic mnemonic_scroll = mnemonicList.GetMnemonic(startIndex);
            if (mnemonic_scroll.Operand.Contains("Yes") && mnemonic_scroll.Operand.Contains("Scroll"))
            {
                fillblink |= 128;
            }

            startIndex = startIndex + 1;

            // The blink, invert and scroll flags share one byte on the blink mnemonic, and the
            // invert and scroll mnemonics emit nothing.
            mnemonic_blink.SetMachineCode(4, fillblink);
            mnemonic_blink.MachineCodeBytes = 5;

            mnemonic_invert.MachineCodeBytes = 0;
            mnemonic_scroll.MachineCodeBytes = 0;

            IMnemonic declaration_mnemonic = mnemonicList.GetMnemonic(startIndex);
            startIndex = startIndex + 1;
            int totalNoOfMachineCodeBytes = 3;
            byte[] temp = null;
            if (declaration_mnemonic.Operand.Contains("Direct"))
            {
                int index = Convert.ToInt32(mnemonicList.GetMnemonic(startIndex).Operand);
                startIndex = startIndex + 1;
                for (int i = 0; i < index; i++)
                {
                    this.SetMachineCodeOfTextParameter(mnemonicList, ref startIndex, ref totalNoOfMachineCodeBytes, encoding, i, index, width);
                }
            }
            else
            {
                // Indirect text stores marker 1, then the register number, then 0.
                int value = Convert.ToInt32(declaration_mnemonic.Operand.Replace("Indirect", string.Empty).Trim());
                declaration_mnemonic.SetMachineCode(0, 1);
                declaration_mnemonic.SetMachineCode(1, (byte)value);
                declaration_mnemonic.SetMachineCode(2, 0);
            }

            declaration_mnemonic.MachineCodeBytes = 3;

            // The size byte counts 4-byte words, including the 16 header bytes. For example, 12
            // text bytes give (16 + 12) / 4 = 7.
            temp = BitConverter.GetBytes((16 + totalNoOfMachineCodeBytes) / 4);
            mnemonic.SetMachineCode(1, temp[0]);

            return totalNoOfMachineCodeBytes + 5;
        }

        private int ProcessWordDeviceParameter(IMnemonicList mnemonicList, ref int startIndex)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(startIndex);

            byte[] bytes = BitConverter.GetBytes((int)MSGInstructionParametersType.WordDevice);
            mnemonic.SetMachineCode(0, bytes[0]);
            byte[] bytes1 = BitConverter.GetBytes(4);
            mnemonic.SetMachineCode(1, bytes1[0]);

            startIndex = startIndex + 1;

            ////display coordinates
            IMnemonic coordinates_mnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinates_mnemonic);

            startIndex = startIndex + 1;

            int operandType = mnemonicList.GetMnemonic(startIndex).Operand.Contains("TP") ? 5 :
                        mnemonicList.GetMnemonic(startIndex).Operand.Contains("CP") ? 5 : 4;

            helper.ProcessAllocationNumber(mnemonicList, startIndex, 0, operandType, (int)EnumDataTypes.UnSignedBinary);

            startIndex = startIndex + 1;

            byte fillblink = 0;
            IMnemonic mnemonic_blink = mnemonicList.GetMnemonic(startIndex);

            if (mnemonic_blink.Operand.Contains("Yes") && mnemonic_blink.Operand.Contains("Blink"))
            {
                fillblink |= 1;
            }

            startIndex = startIndex + 1;

            IMnemonic mnemonic_invert = mnemonicList.GetMnemonic(startIndex);
            if (mnemonic_invert.Operand.Contains("Yes") && mnemonic_invert.Operand.Contains("Invert"))
            {
                fillblink |= 2;
            }

            startIndex = startIndex + 1;
            mnemonic_blink.SetMachineCode(2, fillblink);
            mnemonic_blink.MachineCodeBytes = 3;
            mnemonic_invert.MachineCodeBytes = 0;

            ////processing data type value.  DEC(W),DEC(D) ,  DEC(L),  DEC(F),  HEX(W),  HEX(D)
            IMnemonic declaration_mnemonic = mnemonicList.GetMnemonic(startIndex);
            string datatypestring = declaration_mnemonic.Operand;
            EnumDataTypes dataType = EnumDataTypes.UnSignedBinary;
            ExpansionDataRegDataType decimalType = ExpansionDataRegDataType.Decimal;

            this.GetDataType(datatypestring, ref dataType, ref decimalType);
            declaration_mnemonic.SetMachineCode(0, (byte)dataType);
            declaration_mnemonic.SetMachineCode(1, (byte)decimalType);
            declaration_mnemonic.MachineCodeBytes = 3;

            startIndex = startIndex + 1;

            return 8;
        }

        private int ProcessBitDeviceParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(startIndex);

            byte[] bytes = BitConverter.GetBytes((int)MSGInstructionParametersType.BitDevice);
            mnemonic.SetMachineCode(0, bytes[0]);
            mnemonic.MachineCodeBytes = 4;
            startIndex = startIndex + 1;

            IMnemonic coordinates_mnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinates_mnemonic);
            int width = GetWidthFromCoodinate(coordinates_mnemonic);
            startIndex = startIndex + 1;

            helper.ProcessAllocationNumber(mnemonicList, startIndex, 0, 4, (int)EnumDataTypes.NoDataType);
            startIndex = startIndex + 1;

            //fill
            byte fillblink = 0;
            IMnemonic mnemonic_blink = mnemonicList.GetMnemonic(startIndex);

            if (mnemonic_blink.Operand.Contains("Yes") && mnemonic_blink.Operand.Contains("Blink"))
            {
                fillblink |= 1;
            }

            startIndex = startIndex + 1;
            IMnemonic mnemonic_invert = mnemonicList.GetMnemonic(startIndex);
            if (mnemonic_invert.Operand.Contains("Yes") && mnemonic_invert.Operand.Contains("Invert"))
            {
                fillblink |= 2;
            }

            startIndex = startIndex + 1;
            mnemonic_blink.SetMachineCode(2, fillblink);
            mnemonic_blink.MachineCodeBytes = 3;
            mnemonic_invert.MachineCodeBytes = 0;

            //nozero continuous text operand
            int totalnooftext = Convert.ToInt32(mnemonicList.GetMnemonic(startIndex).Operand);
            startIndex = startIndex + 1;
            IMnemonic declaration_mnemonic = mnemonicList.GetMnemonic(startIndex);
            int declarationIndex = width;
            // The width is padded up to the next multiple of 4 based on the operand value. An
            // exact multiple adds a full 4 anyway.
            if (int.Parse(declaration_mnemonic.Operand) % 4 != 0)
            {
                int diffNum = 4 - int.Parse(declaration_mnemonic.Operand) % 4;
                declarationIndex = declarationIndex + diffNum;
            }
            else
            {
                declarationIndex = declarationIndex + 4;
            }

            ////Proecess width value.
            declaration_mnemonic.SetMachineCode(2, (byte)(declarationIndex / 4));
            declaration_mnemonic.MachineCodeBytes = 3;
            startIndex = startIndex + 1;

            int declearationIndex1 = 0;
            for (int i = 0; i < totalnooftext; i++)
            {
                this.SetMachineCodeOfTextParameter(mnemonicList, ref startIndex, ref declearationIndex1, encoding, i, totalnooftext, width);
            }

            //// Process continuous 4
            int noOfDeclaration = Convert.ToInt32(mnemonicList.GetMnemonic(startIndex).Operand);
            startIndex = startIndex + 1;
            int declearationIndex2 = 0;
            for (int i = 0; i < noOfDeclaration; i++)
            {
                this.SetMachineCodeOfTextParameter(mnemonicList, ref startIndex, ref declearationIndex2, encoding, i, noOfDeclaration, width);
            }

            // The size counts both text lists and the 16 header bytes, in words.
            byte[] temp = BitConverter.GetBytes((16 + declearationIndex1 + declearationIndex2) / 4);
            mnemonic.SetMachineCode(1, temp[0]);
            return (8 + declearationIndex1 + declearationIndex2);
        }

        private void GetDataType(string dataType, ref EnumDataTypes enumDataType, ref ExpansionDataRegDataType decimalType)
        {
            // Display is decimal unless HEX is selected, and any unknown string falls back to
            // unsigned word.
            decimalType = 0;

            if (dataType == "DEC(I)")
            {
                enumDataType = EnumDataTypes.SignedBinary;
            }
            else if (dataType == "DEC(D)")
            {
                enumDataType = EnumDataTypes.Double;
            }
            else if (dataType == "DEC(L)")
            {
                enumDataType = EnumDataTypes.Long;
            }
            else if (dataType == "DEC(F)")
            {
                enumDataType = EnumDataTypes.Float;
            }
            else if (dataType == "HEX(W)")
            {
                enumDataType = EnumDataTypes.UnSignedBinary;
                decimalType = ExpansionDataRegDataType.Hexadecimal;
            }
            else if (dataType == "HEX(D)")
            {
                enumDataType = EnumDataTypes.Double;
                decimalType = ExpansionDataRegDataType.Hexadecimal;
            }
            else
            {
                enumDataType = EnumDataTypes.UnSignedBinary;
            }
        }

        private int GetWidthFromCoodinate(IMnemonic coordinatesMnemonic)
        {
            string coordinates = coordinatesMnemonic.Operand;
            // Coordinates must read "(x, y) (x, y)" with one space after each comma. Otherwise the
            // groups are empty and Convert.ToInt32 throws.
            Match match = Regex.Match(coordinatesMnemonic.Operand, "\\((?<topX>\\d+),\\s(?<topY>\\d+)\\)\\s\\((?<bottomX>\\d+),\\s(?<bottomY>\\d+)\\)");
            int topX = Convert.ToInt32(match.Groups["topX"].Value);
            int bottomX = Convert.ToInt32(match.Groups["bottomX"].Value);
            // The width is inclusive. For example, x from 2 to 5 gives 4.
            return bottomX - topX + 1;
        }

        private void SetCoodinateMnemonic(ref IMnemonic coordinatesMnemonic)
        {
            string coordinates = coordinatesMnemonic.Operand;
            Match match = Regex.Match(coordinatesMnemonic.Operand, "\\((?<topX>\\d+),\\s(?<topY>\\d+)\\)\\s\\((?<bottomX>\\d+),\\s(?<bottomY>\\d+)\\)");
            int topX = Convert.ToInt32(match.Groups["topX"].Value);
            int topY = Convert.ToInt32(match.Groups["topY"].Value);
            int bottomX = Convert.ToInt32(match.Groups["bottomX"].Value);
            int bottomY = Convert.ToInt32(match.Groups["bottomY"].Value);

            // Coordinates are written as pixels, with cells 8 wide and 16 high. The bottom-right
            // gets +7 and +15 so it covers the whole cell. For example, bottomX 3 gives 31. Only
            // the low byte is kept, so values wrap past 255.
            byte[] bytes1 = BitConverter.GetBytes(8 * topX);
            coordinatesMnemonic.SetMachineCode(0, bytes1[0]);
            byte[] bytes2 = BitConverter.GetBytes(16 * topY);
            coordinatesMnemonic.SetMachineCode(1, bytes2[0]);
            byte[] bytes3 = BitConverter.GetBytes(8 * bottomX + 7);
            coordinatesMnemonic.SetMachineCode(2, bytes3[0]);
            byte[] bytes4 = BitConverter.GetBytes(16 * bottomY + 15);
            coordinatesMnemonic.SetMachineCode(3, bytes4[0]);
        }

        private int ProcessTextParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding, bool isUnitOf4Byte)
        {
            //// get mnemonic
            IMnemonic mnemonic = mnemonicList.GetMnemonic(startIndex);
            int size = 0;

            if (mnemonic.IsSpecialCharacter)
            {
                for (int i = 0; i < mnemonic.SpecialCharacterBytes.Length; i++)
                {
                    mnemonic.SetMachineCode(i, mnemonic.SpecialCharacterBytes[i]);
                }
                //// For fixed special character is 4 byte so that 4.
                if (isUnitOf4Byte)
                {
                    mnemonic.MachineCodeBytes = 4;
                    size = 4;
                }
                else
                {
                    mnemonic.MachineCodeBytes = (short)mnemonic.SpecialCharacterBytes.Length;
                    size = mnemonic.SpecialCharacterBytes.Length;
                }
            }
            else
            {
                string operand = mnemonic.Operand;
                //// set text parameter
                size = this.SetTextParameter(ref mnemonic, operand, encoding, isUnitOf4Byte);
            }

            startIndex = startIndex + 1;

            return size;
        }

        private void SetMachineCodeOfTextParameter(IMnemonicList mnemonicList, ref int startIndex, ref int textMnemonicSize,Encoding encoding,int curIndex,int maxIndex,int width)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(startIndex);
            string opeValue = mnemonic.Operand;
            // Everything up to the first quote and from the last quote on is removed, so an
            // operand with no quotes throws.
            opeValue = opeValue.Remove(0, opeValue.IndexOf('"') + 1);
            opeValue = opeValue.Remove(opeValue.LastIndexOf('"'));

            byte[] textBytes = encoding.GetBytes(opeValue);
            byte[] specialCharBytes = mnemonic.SpecialCharacterBytes;

            // Text and special characters are both sized to the display width. Non-zero special
            // bytes override text at the same position.
            Array.Resize(ref textBytes, width);
            Array.Resize(ref specialCharBytes, width);

            for (int j = 0; j < textBytes.Length; j++)
            {
                mnemonic.SetMachineCode(j, textBytes[j]);
            }

            for (int j = 0; j < specialCharBytes.Length; j++)
            {
                if (specialCharBytes[j] != 0)
                {
                    mnemonic.SetMachineCode(j, specialCharBytes[j]);
                }
            }

            int declearationIndex1 = textBytes.Length > specialCharBytes.Length ? textBytes.Length : specialCharBytes.Length;
            // A length that is already a multiple of 4 gets one extra byte. After that, only the
            // last entry is padded, so that the whole list ends on a multiple of 4. For example,
            // width 4 gives 5, and three such entries give 15, the last one padded to 6.
            if (declearationIndex1 % 4 == 0)
            {
                declearationIndex1++;
            }
            mnemonic.MachineCodeBytes = (short)declearationIndex1;

            textMnemonicSize = textMnemonicSize + declearationIndex1;

            int textByte = declearationIndex1 * maxIndex;
            if (((textByte % 4) != 0) && (curIndex == maxIndex - 1))
            {
                int val = 4 - (textByte % 4);
                textMnemonicSize = textMnemonicSize + val;
                mnemonic.MachineCodeBytes += (short)val;
            }
            startIndex++;
        }

        private int ProcessPlainTextParameter(IMnemonicList mnemonicList, ref int startIndex,Encoding encoding)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(startIndex);

            byte[] temp;
            temp = BitConverter.GetBytes((int)MSGInstructionParametersType.PlainText);
            mnemonic.SetMachineCode(0, temp[0]);

            startIndex = startIndex + 1;

            IMnemonic coordinates_mnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinates_mnemonic);

            startIndex = startIndex + 1;

            int index = this.ProcessTextParameter(mnemonicList, ref startIndex, encoding, true);
            // The size byte counts words, including the 8-byte header.
            temp = BitConverter.GetBytes((index + 8) / 4);
            mnemonic.SetMachineCode(1, temp[0]);
            return index;
        }

        /// <summary>
        /// This function will conver the text operadn value into machine codes. processing only text parameter.
        /// </summary>
        /// <param name="textMnemonic">Text Mnemonic</param>
        /// <param name="text">mnemonic index</param>
        /// <param name="isUnitOf4Byte">Bool - is unit of 4 byte</param>
        /// <returns>return processTextParameter function.</returns>
        private int SetTextParameter(ref IMnemonic textMnemonic, string text, Encoding encoding, bool isUnitOf4Byte)
        {
            ////find first apostrophe
            //// remove the qutoes
            text = text.Remove(text.IndexOf('"'), 1);
            text = text.Remove(text.LastIndexOf('"'));

            byte[] bytes = encoding.GetBytes(text);
            ////In text will null characters are not allowed so add null character where not there.
            if (bytes.Length == 0 || bytes[bytes.Length - 1] != 0)
            {
                Array.Resize(ref bytes, bytes.Length + 1);
            }

            //// class variable which holds the machine code count totally.
            int totalMachineCodeCount = bytes.Length;

            for (int i = 0; i < bytes.Length; i++)
            {
                textMnemonic.SetMachineCode(i, bytes[i]);
            }

            //// align 4 byte machine code. can't switch bytes place directly
            if (totalMachineCodeCount % 4 != 0)
            {
                if (isUnitOf4Byte)
                {
                    totalMachineCodeCount += 4 - totalMachineCodeCount % 4;
                }
            }

            textMnemonic.MachineCodeBytes = (short)totalMachineCodeCount;
            return totalMachineCodeCount;
        }

        /// <summary>
        /// Processes PulsTypeInstructions (PULS,PWM,Ramp,ZRN) of MnemonicList.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command number</param>
        /// <param name="OperatorID">Operotor ID</param>
        /// <returns></returns>
        public override int ProcessPulsTypeInstructions(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            // Skip parameters - Function type and Output area
            int code_size = 2;
            int commandIndex1 = commandIndex;

            IMnemonic mnemonicAtCommand = mnemonicList.GetMnemonic(commandIndex);
            int source = Convert.ToUInt16(mnemonicAtCommand.Operand);
            int dCommand = this.GetProcessOperandForFT1APulseType(source, OperatorID);
            // The output source (1 to 4) selects an offset that is added to the opcode byte 5.
            // Unlisted combinations add 0.
            mnemonicAtCommand.SetMachineCode(5, (byte)(mnemonicAtCommand.GetMachineCode(5) + dCommand));

            switch (OperatorID)

            {
                case (ushort)EnumProgramInstruction.PULS_INSTRUCTION:
                case (ushort)EnumProgramInstruction.PWM_INSTRUCTION:
                case (ushort)EnumProgramInstruction.RAMP_INSTRUCTION:
                    {
                        for (int declarationIndex1 = 0; declarationIndex1 < 3; declarationIndex1++)
                        {
                            // Function type and output area are counted as 2 bytes. Operands at
                            // positions 1 to 3 (1 to 4 for ZRN) are then allocated from the
                            // command mnemonic.
                            code_size = code_size + helper.ProcessAllocationNumber(mnemonicList, commandIndex, declarationIndex1 + 1, helper.Timcnt, 0);
                        }
                    }
                    break;
                case (ushort)EnumProgramInstruction.ZRN_INSTRUCTION:
                    {
                        for (int declarationIndex1 = 0; declarationIndex1 < 4; declarationIndex1++)
                        {
                            code_size = code_size + helper.ProcessAllocationNumber(mnemonicList, commandIndex, declarationIndex1 + 1, helper.Timcnt, 0);
                        }
                    }
                    break;
            }

            switch (OperatorID)
            {
                case (ushort)EnumProgramInstruction.PULS_INSTRUCTION:
                    commandIndex1 = commandIndex1 + 4;
                    this.ProcessPulsSetting(mnemonicList, commandIndex1);
                    code_size = code_size + 10;
                    // commandIndex1 becomes the number of mnemonics after the command, which is
                    // not an index: 7 for PULS and PWM, 10 for RAMP, 8 for ZRN.
                    commandIndex1 = 7;
                    break;
                case (ushort)EnumProgramInstruction.PWM_INSTRUCTION:
                    commandIndex1 = commandIndex1 + 4;
                    this.ProcessPWMSetting(mnemonicList, commandIndex1);
                    code_size = code_size + 10;
                    commandIndex1 = 7;
                    break;
                case (ushort)EnumProgramInstruction.RAMP_INSTRUCTION:
                    commandIndex1 = commandIndex1 + 4;
                    this.ProcessRAMPSetting(mnemonicList, commandIndex1);
                    code_size = code_size + 14;
                    commandIndex1 = 10;
                    break;
                case (ushort)EnumProgramInstruction.ZRN_INSTRUCTION:
                    commandIndex1 = commandIndex1 + 5;
                    this.ProcessZRNSetting(mnemonicList, commandIndex1);
                    code_size = code_size + 6;
                    commandIndex1 = 8; //// next command index to be processed is 8th instruction
                    break;
            }
            
            // // Set size for instruction in the second byte
            mnemonicAtCommand.SetMachineCode(2, (byte)(code_size / 2));

            // // Per design standards set the size to be the exact number of bytes written for these instructions
            AdjustJumpSize(mnemonicList, commandIndex, commandIndex1);
            return commandIndex1;
        }

        private int GetProcessOperandForFT1APulseType(int index, int operatorID)
        {
            int dCommand = 0;
            if (operatorID == (ushort)EnumProgramInstruction.PULS_INSTRUCTION)
            {
                switch (index)
                {
                    case 1:
                        {
                            dCommand = 0;
                            break;
                        }
                    case 2:
                        {
                            dCommand = 1;
                            break;
                        }
                    case 3:
                        {
                            dCommand = 10;
                            break;
                        }
                    case 4:
                        {
                            dCommand = 13;
                            break;
                        }
                }
            }
            else if (operatorID == (ushort)EnumProgramInstruction.PWM_INSTRUCTION)
            {
                switch (index)
                {
                    case 1:
                        {
                            dCommand = 2;
                            break;
                        }
                    case 2:
                        {
                            dCommand = 3;
                            break;
                        }
                    case 3:
                        {
                            dCommand = 11;
                            break;
                        }
                    case 4:
                        {
                            dCommand = 14;
                            break;
                        }
                }
            }
            else if (operatorID == (ushort)EnumProgramInstruction.RAMP_INSTRUCTION)
            {
                switch (index)
                {
                    case 1:
                        {
                            dCommand = 4;
                            break;
                        }
                    case 2:
                        {
                            dCommand = 5;
                            break;
                        }
                }
            }
            else if (operatorID == (ushort)EnumProgramInstruction.ZRN_INSTRUCTION)
            {
                switch (index)
                {
                    case 1:
                        {
                            dCommand = 8;
                            break;
                        }
                    case 2:
                        {
                            dCommand = 9;
                            break;
                        }
                }
            }

            return dCommand;
        }

        /// <summary>
        /// process the pulse mode value of the pulse setting data.
        /// </summary>
        /// <param name="mnemonicList">the mnemonic list of workcode.</param>
        /// <param name="index">the index/number of command.</param>
        private void ProcessPulsSetting(IMnemonicList mnemonicList, int index)
        {
            // process the operation mode of pluse instruction.
            IMnemonic mnemonic = mnemonicList.GetMnemonic(index);

            //// Operation Mode 1 = 1.
            int operationmode = Convert.ToInt32(mnemonic.Operand.Replace("Operation Mode ", ""));

            index++;
            int pulseModeValue = 0;

            //// Bit (第1位) = 1
            if (mnemonicList.GetMnemonic(index).Operand.Equals("Pulse Counting Yes"))
            {
                pulseModeValue = 2;
            }

            // The operation mode goes in the low bits and pulse counting adds bit 1. For example,
            // mode 1 with counting gives 3.
            int total = operationmode + pulseModeValue;

            mnemonic.SetMachineCode(0, Convert.ToByte(total));

            index++;

            // process the Pulse Scale Factor value.
            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(index);
            byte[] temp = BitConverter.GetBytes(Convert.ToInt32(mnemonic2.Operand));

            for (int i = 0; i < 2; i++)
            {
                mnemonic2.SetMachineCode(i, temp[i]);
            }


            index++;

            // process the Pulse Output Amount value.
            IMnemonic mnemonic3 = mnemonicList.GetMnemonic(index);
            byte[] temp1 = BitConverter.GetBytes(Convert.ToInt32(mnemonic3.Operand));
            // The 32-bit output amount is written in the controller's word order, as the ARAMP
            // preset is.
            if (GlobalFunctions.IsEndianUpperWord)
            {
                mnemonic3.SetMachineCode(0, temp1[0]);
                mnemonic3.SetMachineCode(1, temp1[1]);
                mnemonic3.SetMachineCode(2, temp1[2]);
                mnemonic3.SetMachineCode(3, temp1[3]);
            }
            else
            {
                mnemonic3.SetMachineCode(0, temp1[2]);
                mnemonic3.SetMachineCode(1, temp1[3]);
                mnemonic3.SetMachineCode(2, temp1[0]);
                mnemonic3.SetMachineCode(3, temp1[1]);
            }
            mnemonic3.MachineCodeBytes = Convert.ToInt16(temp1.Length);
        }

        /// <summary>
        /// Processes RAMP setting of FT1A.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="index"></param>
        private void ProcessRAMPSetting(IMnemonicList mnemonicList, int index)
        {
            int operationValue = 0;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(index);

            //For OperationMode 1 = 1,Pulse Counting YES
            if (mnemonic.Operand == "Operation Mode 1")
            {
                operationValue = 1;
            }

            index++;

            int reversiblecontrolValue = 0;
            IMnemonic mnemonic1 = mnemonicList.GetMnemonic(index);

            if (mnemonic1.Operand.Equals("Reversible Control Single"))
            {
                reversiblecontrolValue = 4;
            }
            else if (mnemonic1.Operand.Equals("Reversible Control Dual"))
            {
                reversiblecontrolValue = 8;
            }

            int total = operationValue + reversiblecontrolValue;

            mnemonic.SetMachineCode(0, Convert.ToByte(total));

            index++;

            //Target Compare Value
            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(index);
            byte[] temp = BitConverter.GetBytes(Convert.ToInt32(mnemonic2.Operand));

            // These loops copy only as many bytes as the mnemonic already declares. A mnemonic
            // still at 0 emits nothing, and more than 4 would read past the int's bytes.
            for (int i = 0; i < mnemonic2.MachineCodeBytes; i++)
            {
                mnemonic2.SetMachineCode(i, temp[i]);
            }

            index++;

            //Start Step Value
            IMnemonic mnemonic3 = mnemonicList.GetMnemonic(index);
            byte[] temp1 = BitConverter.GetBytes(Convert.ToInt32(mnemonic3.Operand));

            for (int i = 0; i < mnemonic3.MachineCodeBytes; i++)
            {
                mnemonic3.SetMachineCode(i, temp1[i]);
            }
            index++;

            //Interrupt Step value
            IMnemonic mnemonic4 = mnemonicList.GetMnemonic(index);
            byte[] temp2 = BitConverter.GetBytes(Convert.ToInt32(mnemonic4.Operand));

            for (int i = 0; i < mnemonic4.MachineCodeBytes; i++)
            {
                mnemonic4.SetMachineCode(i, temp2[i]);
            }

            index++;

            //control direction value
            IMnemonic mnemonic5 = mnemonicList.GetMnemonic(index);
            int controlValue = 0;

            if (mnemonic5.Operand.Equals("Control Direction Reverse"))
            {
                controlValue = 1;
            }

            byte[] temp3 = BitConverter.GetBytes(controlValue);

            for (int i = 0; i < mnemonic5.MachineCodeBytes; i++)
            {
                mnemonic5.SetMachineCode(i, temp3[i]);
            }
            index++;

            //No of Steps
            IMnemonic mnemonic6 = mnemonicList.GetMnemonic(index);
            byte[] temp4 = BitConverter.GetBytes(Convert.ToInt32(mnemonic6.Operand));

            if (GlobalFunctions.IsEndianUpperWord)
            {
                mnemonic6.SetMachineCode(0, temp4[0]);
                mnemonic6.SetMachineCode(1, temp4[1]);
                mnemonic6.SetMachineCode(2, temp4[2]);
                mnemonic6.SetMachineCode(3, temp4[3]);
            }
            else
            {
                mnemonic6.SetMachineCode(0, temp4[2]);
                mnemonic6.SetMachineCode(1, temp4[3]);
                mnemonic6.SetMachineCode(2, temp4[0]);
                mnemonic6.SetMachineCode(3, temp4[1]);
            }
            mnemonic6.MachineCodeBytes = Convert.ToInt16(temp4.Length);
        }

        /// <summary>
        /// Processes PWM setting of FT1A.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="index"></param>
        private void ProcessPWMSetting(IMnemonicList mnemonicList, int index)
        {
            //pulsemode	: operation mode
            int pulseModeValue = 0;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(index);
            if (mnemonic.Operand.Equals("Pulse Counting Yes"))
            {
                pulseModeValue = 2;
            }

            mnemonic.SetMachineCode(0, Convert.ToByte(pulseModeValue));

            index++;

            // Target Compare Value
            IMnemonic mnemonic1 = mnemonicList.GetMnemonic(index);
            byte[] temp = BitConverter.GetBytes(Convert.ToInt32(mnemonic1.Operand));

            for (int i = 0; i < mnemonic1.MachineCodeBytes; i++)
            {
                mnemonic1.SetMachineCode(i, temp[i]);
            }

            index++;

            // Normal Step value
            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(index);
            byte[] temp1 = BitConverter.GetBytes(Convert.ToInt32(mnemonic2.Operand));

            for (int i = 0; i < mnemonic2.MachineCodeBytes; i++)
            {
                mnemonic2.SetMachineCode(i, temp1[i]);
            }

            index++;

            // Point to Point Step Value
            IMnemonic mnemonic3 = mnemonicList.GetMnemonic(index);
            int pointtopointvalue = Convert.ToInt32(mnemonic3.Operand);
            byte[] temp2 = BitConverter.GetBytes(pointtopointvalue);

            if (GlobalFunctions.IsEndianUpperWord)
            {
                mnemonic3.SetMachineCode(0, temp2[0]);
                mnemonic3.SetMachineCode(1, temp2[1]);
                mnemonic3.SetMachineCode(2, temp2[2]);
                mnemonic3.SetMachineCode(3, temp2[3]);
            }
            else
            {
                mnemonic3.SetMachineCode(0, temp2[2]);
                mnemonic3.SetMachineCode(1, temp2[3]);
                mnemonic3.SetMachineCode(2, temp2[0]);
                mnemonic3.SetMachineCode(3, temp2[1]);
            }
            mnemonic3.MachineCodeBytes = Convert.ToInt16(temp2.Length);
        }

        /// <summary>
        /// Processes ZRN setting of FT1A.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="index"></param>
        private void ProcessZRNSetting(IMnemonicList mnemonicList, int index)
        {
            //operationmode and creep operation mode
            IMnemonic mnemonic = mnemonicList.GetMnemonic(index);
            string temp = mnemonic.Operand;
            int operationmode = 0;

            // Only exact label matches set the bits: initial mode 1 sets bit 0 and creep mode 1
            // sets bit 1.
            if (temp.Equals("Initial operation mode 1"))
            {
                operationmode = 1;
            }

            index++;
            int creepOperationValue = 0;

            if (mnemonicList.GetMnemonic(index).Operand.Equals("Creep operation mode 1"))
            {
                creepOperationValue = 2;
            }

            int total = operationmode + creepOperationValue;

            mnemonic.SetMachineCode(0, Convert.ToByte(total));

            index++;

            //Positioning Speed
            IMnemonic mnemonic1 = mnemonicList.GetMnemonic(index);
            byte[] temp1 = BitConverter.GetBytes(Convert.ToInt32(mnemonic1.Operand));

            for (int i = 0; i < 2; i++)
            {
                mnemonic1.SetMachineCode(i, temp1[i]);
            }

            index++;

            //Creep Speed
            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(index);
            byte[] temp2 = BitConverter.GetBytes(Convert.ToInt32(mnemonic2.Operand));

            for (int i = 0; i < 2; i++)
            {
                mnemonic2.SetMachineCode(i, temp2[i]);
            }

            index++;
        }

        /// <summary>
        /// Processes DateOfWeek string of MnemonicModelClass.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int DateOfWeekString(string value)
        {
            int date = 0;
            switch (value)
            {
                case "Sun": date = 0; break;
                case "Mon": date = 1; break;
                case "Tue": date = 2; break;
                case "Wed": date = 3; break;
                case "Thu": date = 4; break;
                case "Fri": date = 5; break;
                case "Sat": date = 6; break;
            }

            return date;
        }

        /// <summary>
        /// Processes DateOfWeek number of MnemonicModelClass.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int DateOfWeekNumber(string value)
        {
            int date = 0;
            switch (value)
            {
                // Ordinals are multiples of 8, so they sit above the 0..6 day number in the same
                // byte.
                case "1st": date = 0x08; break;
                case "2nd": date = 0x10; break;
                case "3rd": date = 0x18; break;
                case "4th": date = 0x20; break;
                case "5th": date = 0x28; break;
                case "Last": date = 0x30; break;
            }

            return date;
        }

        /// <summary>
        /// Processes WeeklyTimerInstructionOperand of MnemonicList.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandID"></param>
        /// <returns></returns>
        public override int ProcessWeeklyTimerInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            int returnValue = 2;
            int jumpSize = commandID;
            int mnemonicIndex = 1;

            XMLResourceManager resourceManager = XMLResourceManager.Default;
            EnumDataTypes dataType = 0;
            for (int j = 1; j <= 3; j++)
            {
                dataType = (j == 1) ? EnumDataTypes.UnSignedBinary : EnumDataTypes.NoDataType;
                // set as direct access if second and third operand is -
                if (helper.ProcessAllocationNumber(mnemonicList, jumpSize, j, 4, (int)dataType) == 0)
                {
                    IMnemonic operandMnemonic = mnemonicList.GetMnemonic(jumpSize + j);
                    operandMnemonic.MachineCodeBytes = 2;
                    operandMnemonic.Operand = "-";
                    operandMnemonic.SetMachineCode(0, Convert.ToByte(255));
                    operandMnemonic.SetMachineCode(1, Convert.ToByte(255));
                }
                returnValue = returnValue + 2;
                mnemonicIndex++;
            }
            jumpSize = jumpSize + 4;

            //second DR operand type
            IMnemonic mnemonicInstruction = mnemonicList.GetMnemonic(jumpSize);
            // The schedule count is emitted as one byte and read again below.
            mnemonicInstruction.SetMachineCode(Convert.ToByte(0), Convert.ToByte(mnemonicInstruction.Operand));
            mnemonicInstruction.MachineCodeBytes = 1;
            returnValue = returnValue + 1;
            mnemonicIndex++;
            jumpSize++;

            //it stores the Settings pulse unit value
            IMnemonic declaration_mnemonic = mnemonicList.GetMnemonic(jumpSize);
            mnemonicIndex++;
            // Bit 0 is set by the first Yes option and bit 1 by the on-duration option. The second
            // mnemonic emits nothing.
            int Over365 = (declaration_mnemonic.Operand.Contains("Yes")) ? 1 : 0;
            mnemonicIndex++;

            jumpSize++;

            int OverOnDuration = 0;
            IMnemonic mnemonic_ondu = mnemonicList.GetMnemonic(jumpSize);
            if (mnemonic_ondu.Operand.Contains("Yes"))
            {
                OverOnDuration = 0x02;
            }
            int hexValues = Over365 + OverOnDuration;
            declaration_mnemonic.SetMachineCode(Convert.ToByte(0), Convert.ToByte(hexValues));
            declaration_mnemonic.MachineCodeBytes = 1;
            mnemonic_ondu.MachineCodeBytes = 0;
            returnValue = returnValue + 1;
            jumpSize++;

            //it stores the mnemonic count is the second operand of the  weekly timer
            int noOfScheduleValue = Convert.ToInt32(mnemonicInstruction.Operand);
            // Each schedule is counted as 6 bytes, that is 3 shorts. The size byte is then written
            // in half-units.
            returnValue = returnValue + (noOfScheduleValue * sizeof(short) * 3);

            mnemonicList.GetMnemonic(commandID).SetMachineCode(2, (byte)(returnValue / 2));

            //it specifies week value for the weekly timer.
            byte[] hexValueForWeeklyTimer = { 1, 2, 4, 8, 16, 32, 64 };

            //process the on and off settings value
            for (int i = 0; i < noOfScheduleValue; i++)
            {
                // stores the on value
                jumpSize++;

                //process the control code 1.
                byte hexValue1 = 0;
                byte hexValue2 = 0;
                
                //// get mnemonic pointed by the jumpsize
                IMnemonic declaration_mnemonic2 = mnemonicList.GetMnemonic(jumpSize);
                IMnemonic mnemonic = null;
                byte[] hexByteArray = null;

                //ON DoW
                string value = "ON DoW: ";
                // Each of the seven day positions adds its bit when not '-', starting from the bit
                // worth 1. A string longer than 7 characters indexes past the table and throws.
                char[] valueChar = declaration_mnemonic2.Operand.ToString().Substring(value.Length).ToCharArray();
                for (int j = 0; j < valueChar.Length; j++)
                {
                    hexValue1 = (valueChar[j] != '-') ? (byte)(hexValue1 + hexValueForWeeklyTimer[j]) : hexValue1;
                }
                declaration_mnemonic2.SetMachineCode(1, hexValue1);
                
                jumpSize++;
                
                //ON Time
                mnemonic = mnemonicList.GetMnemonic(jumpSize);
                // The time is the last four characters of the operand, read as a decimal number
                // and stored in 16 bits. For example, "0830" becomes 830.
                hexByteArray = BitConverter.GetBytes(Convert.ToInt32(mnemonic.Operand.Substring(mnemonic.Operand.Length - 4)));
                mnemonic.SetMachineCode(0, hexByteArray[0]);
                mnemonic.SetMachineCode(1, hexByteArray[1]);
                
                jumpSize++;
                
                //OFF DoW
                IMnemonic declaration_mnemonic3 = mnemonicList.GetMnemonic(jumpSize);
                value = "OFF DoW: ";
                valueChar = declaration_mnemonic3.Operand.ToString().Substring(value.Length).ToCharArray();
                for (int j = 0; j < valueChar.Length; j++)
                {
                    hexValue2 = (valueChar[j] != '-') ? (byte)(hexValue2 + hexValueForWeeklyTimer[j]) : hexValue2;
                }
                // The OFF days go in byte 0 of the ON day mnemonic, so the OFF day mnemonic emits
                // nothing.
                declaration_mnemonic2.SetMachineCode(0, hexValue2);
                declaration_mnemonic3.MachineCodeBytes = 0;
                
                jumpSize++;
                
                //OFF Time
                IMnemonic mnemonic1 = mnemonicList.GetMnemonic(jumpSize);
                hexByteArray = BitConverter.GetBytes(Convert.ToInt32(mnemonic1.Operand.Substring(mnemonic1.Operand.Length - 4)));
                mnemonic1.SetMachineCode(0, hexByteArray[0]);
                mnemonic1.SetMachineCode(1, hexByteArray[1]);
                mnemonic1.MachineCodeBytes = 2;
                
                jumpSize++;
            }

            //The total no of bytes consumed by Weekly timer macine code.
            int machineCodeByteCountByWeeklyTimer = jumpSize - commandID - 1;

            AdjustJumpSize(mnemonicList, commandID, machineCodeByteCountByWeeklyTimer);

            //adding the activate bit position.
            IMnemonic mnemonicInstruction2 = mnemonicList.GetMnemonic(commandID);

            byte hexValue = mnemonicInstruction2.GetMachineCode(5);
            // The instruction index is ORed into the high nibble of byte 5 once padding is done.
            int WeeklyTimerValue = int.Parse(GlobalFunctions.GetNumberOfInstructionIndex((int)EnumProgramInstruction.WEEKLY_TIMER_INSTRUCTION)) << 4;
            mnemonicInstruction2.SetMachineCode(5, (byte)(hexValue | WeeklyTimerValue));
            return machineCodeByteCountByWeeklyTimer;
        }



    }
}
