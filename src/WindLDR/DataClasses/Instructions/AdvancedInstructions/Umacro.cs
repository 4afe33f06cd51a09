/*
 * Represents a user macro call rung element. Operand 1 (S1) holds the macro number, and each
 * operand from index 2 on is an argument prompted as A1, A2 and so on. The constructor leaves only
 * the coil entry, and the methods handle whatever operand count the list has. Argument data types
 * come from the operand text. Increment and decrement instead look up the macro through the ladder
 * by S1's number and validate the new argument against that macro's declared argument type. The
 * coil and S1 are locked against editing.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.TagManager;
using WindLDR.MessageHandler;
using System.Linq;




namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class Umacro : AdvancedInstruction
    {
        #region Instance Variables

        /// <summary>
        /// Starts at -1 and only changes through InstanceNoForUMACRO.
        /// </summary>
        protected int instanceNoForUMACRO = -1;

        #endregion

        #region Constructors
        public Umacro(Point startPosition)
            : base(startPosition)
        {
            // After the reset the list holds just the coil entry.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1500;
            RetrieveMnemonicSymbolNameInfo();
            instanceNoForUMACRO = -1;
        }
        #endregion

        #region Public Methods
        public override string GetOperandPrompt(int operandIndex)
        {
            // Index 0 gives an empty prompt and 1 gives S1. Any higher index n gives A(n-1), so
            // index 2 shows "A1" and index 5 shows "A4".
            if (operandIndex == 0)
            {
                return string.Empty;
            }
            else if (operandIndex == 1)
            {
                return "S1";
            }
            else return String.Format("A{0}", operandIndex - 1);

        }


        public override bool AppendMnemonic(IMnemonicList a_MnemonicList, string a_sLODInstruction)
        {
            // The head line carries only the mnemonic symbol. The loop then writes every operand
            // from index 1 to the end on its own line, so the listing grows with the argument
            // count.
            a_MnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            for (int i = 1; i < operandList.Count; i++)
            {
                a_MnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(i).AllocationNumber));
            }

            return true;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// The coil occupies nothing, and every other index occupies one operand whatever its type.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            if (operandIndex == 0) // For coil
            {
                return 0;
            }
            //For any other operand
            return 1;
        }

        public override int GetRawMonitorType(int a_ithOperand, string a_sAllocationNumber)
        {
            // The type comes from the kind parsed from the allocation text, not from the index.
            // Timers and counters are refined by GetTimerCounterType first. Relays, system, input
            // list, internal coil and a refined kind that is still Timer or Counter give 1. Every
            // other kind gives 3, so the starting 3 is always overwritten.
            int nMonitorType = 3;
            EnumOperandTypes enumOPType = GlobalFunctions.GetOperandType(a_sAllocationNumber);

            if (enumOPType == EnumOperandTypes.Timer || enumOPType == EnumOperandTypes.Counter)
            {
                enumOPType = GlobalFunctions.GetTimerCounterType(a_sAllocationNumber);
            }

            switch (enumOPType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.System:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InputList:
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.InternalCoil:
                    {
                        nMonitorType = 1;
                        break;
                    }
                default:
                    nMonitorType = 3;
                    break;
            }

            return nMonitorType;

        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Only arguments (index 2 and up) get a type: NoDataType for constant definitions, Bit
            // for bit devices, and Word otherwise. The coil and S1 get NoDataType. An index beyond
            // operandList.Count throws.
            if (operandIndex >= 2)
            {
                if (GlobalFunctions.GetOperandType(operandList[operandIndex].AllocationNumber) == EnumOperandTypes.ConstantDefinition)
                {
                    return EnumDataTypes.NoDataType;
                }
                else if (GlobalFunctions.IsBitDevice(operandList[operandIndex].AllocationNumber))
                {
                    return EnumDataTypes.Bit;
                }
                else
                    return EnumDataTypes.Word;
            }
            return EnumDataTypes.NoDataType;
        }
        public override void IncrementDecrementOperands(int operandIndex, int incrementValue, ISymbolTable symbolTable,
                                                        bool validateInstruction, ILadder ladder)
        {
            IConfigurationManager configurationManager = ConfigurationManager.Instance;
            int cursorId = GlobalFunctions.GetCursorIDFromCoilType(coilType);
            int tagIndex = GlobalFunctions.GetTagIndexFromOperandIndex(cursorId, operandIndex, operandList.Count);
            // The step is applied only with a symbol table, a coil valid for the current PLC, an
            // editable operand and a tag index found. The coil and S1 therefore never change here.
            if ((symbolTable != null) && configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, coilType) && IsOperandEditable(operandIndex) && tagIndex != -1)
            {
                Umacro umacro = this;
                OperandStruct operandStruct = GetOperand(operandIndex);
                string newAllocNumber = string.Empty;
                TagValidator tagManagerValidator = TagValidator.Instance;
                string existingAllocNumber = operandStruct.AllocationNumber;
                // Single-field operands are stepped by TagValidator. Others use GlobalFunctions,
                // with a negative step negated to a uint for DecrementOperand, so -3 decrements by
                // 3.
                if (operandStruct.EnumOperandFieldType == EnumOperandFieldType.SingleField)
                {
                    newAllocNumber = tagManagerValidator.GetNewAllocNumberForIncrementDecrement(existingAllocNumber, incrementValue);
                }
                else
                {
                    if (incrementValue < 0)
                    {
                        newAllocNumber = GlobalFunctions.DecrementOperand(existingAllocNumber, (uint)(-incrementValue));
                    }
                    else
                    {
                        newAllocNumber = GlobalFunctions.IncrementOperand(existingAllocNumber, (uint)incrementValue);
                    }
                }

                // The repeat count is read through the IRungElement cast of this instance.
                int repeatCount = ((IRungElement)umacro).GetRepeatCount(operandIndex);
                bool isRepeatActive = operandStruct.RepeatFlag;

                EnumDataTypes dataType = EnumDataTypes.NoDataType;

                // For an argument, idx selects its declared type, so operand 3 reads
                // ArgumentDeviceType[1]. The macro is found by parsing S1 with int.Parse, which
                // throws on non-integer text. A missing macro or too few declared types ends the
                // method with nothing changed.
                if (operandIndex >= 2)
                {
                    int idx = operandIndex - 2;
                    IUserDefineMacro userDefMacro = ladder.GetUserDefineMacro(int.Parse(operandList[1].AllocationNumber));
                    if ((userDefMacro == null) || userDefMacro.ArgumentDeviceType.Length <= idx)
                    {
                        return;
                    }

                    dataType = GlobalFunctions.GetUserDefinedMacrArgumentEnumDataTypes(userDefMacro.ArgumentDeviceType[idx]);
                }

                // The new number goes to SetAllocNumberToSymbolTable only when ValidateOperand
                // returns 0. Any other result leaves the operand as it was.
                if (tagManagerValidator.ValidateOperand(cursorId.ToString(), newAllocNumber, tagIndex, dataType, isRepeatActive, repeatCount) == 0)
                {
                    SetAllocNumberToSymbolTable(symbolTable, newAllocNumber, operandStruct, operandIndex);
                }
            }

        }

        /// <summary>
        /// Override the current Prompt, prevent UMACRO KEY change.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override bool IsOperandEditable(int operandIndex)
        {
            // Keeps the coil and S1 fixed. IncrementDecrementOperands checks this too, so stepping
            // never changes the macro number.
            if (operandIndex == 0 || operandIndex == 1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Plain get and set on instanceNoForUMACRO, with no range check.
        /// </summary>
        public int InstanceNoForUMACRO
        {
            get { return instanceNoForUMACRO; }
            set { instanceNoForUMACRO = value; }
        }

        #endregion

    }
}
