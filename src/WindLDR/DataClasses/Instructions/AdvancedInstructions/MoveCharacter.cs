/*
 * Defines a ladder instruction element with four operands: a character-code selector, source text,
 * destination D1 and count N. It turns these settings into a mnemonic sequence and tells the
 * editor and monitor how D1 behaves. AppendMnemonic emits the symbol, the character-code name, N,
 * D1, a hidden line count and each source text line, in that order. Of the four operands, only D1
 * (operand 2) is reported as repeated, integer-typed, occupying one operand and editable without
 * the dialog. Its repeat count is derived from N.
 */
using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Marked serializable, so any field added to this class must itself be serializable.
    /// </summary>
    [Serializable]
    public class MoveCharacter : AdvancedInstruction
    {
        /// <summary>
        /// Creates and Initializes a MoveCharacter instruction element.
        /// </summary>        
        public MoveCharacter(Point startPosition)
            : base(startPosition)
        {
            // The base constructor's operand list is cleared and rebuilt, so the element has
            // exactly four slots, 0 to 3, in the order the comments give.
            operandList.Clear();
            operandList.Add(new OperandStruct()); // Char Code
            operandList.Add(new OperandStruct()); // S
            operandList.Add(new OperandStruct()); // D1
            operandList.Add(new OperandStruct()); // N
            // The end point lies one element width to the right of the start, on the same row as
            // operand 0's end point.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            coilType = (int)GENERIC_INSTRUCTION_PROPERTIES.STR_1;

            // Runs after coilType is assigned; both constructors keep that order.
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Used when the first operand is already known: operand setup is left to the base
        /// constructor, and only the coil type and symbol info are set here.
        /// </summary>
        public MoveCharacter(Point startPosition, OperandStruct firstOperand)
            :base(startPosition, firstOperand)
        {
            coilType = (int)GENERIC_INSTRUCTION_PROPERTIES.STR_1;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Operand 0, the character code, gets an empty prompt, as does any index outside 1 to 3.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "D1";
                case 3:
                    return "N";
                default:
                    return string.Empty;
            }
        }

        public override bool HasRepeatFlag(int operandIndex)
        {
            if (2 == operandIndex)
                return true;

            return false;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));

            string sCharCode = string.Empty;

            // The character-code operand holds the enum value as text. Non-numeric text or a value
            // outside the Int16 range makes Convert.ToInt16 throw, while an unlisted number falls
            // through to ASCII.
            Int16 sCharCodeNumber = Convert.ToInt16(GetOperand(0).AllocationNumber);

            switch (sCharCodeNumber)
            {
                // ASCII
                case (int)EnumCharacterCode.ASCII:
                    sCharCode = "ASCII";
                    break;
                case (int)EnumCharacterCode.UTF8:
                    sCharCode = "utf-8";
                    break;
                case (int)EnumCharacterCode.ISO2022_JP:
                    sCharCode = "iso-2022-jp";
                    break;
                case (int)EnumCharacterCode.SHIFT_JIS:
                    sCharCode = "shift-jis";
                    break;
                case (int)EnumCharacterCode.GB2312:
                    sCharCode = "gb2312";
                    break;
                case (int)EnumCharacterCode.ISO8859_1:
                    sCharCode = "iso-8859-1";
                    break;
                default:
                    sCharCode = "ASCII";
                    break;
            }

            // After the symbol, operands are emitted in the order code name, N, D1, not by operand
            // index.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, sCharCode));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));

            // Source text is split on CRLF only. An empty source still yields one empty line, and
            // "AB\r\nCD" yields two lines with a count of "2".
            string[] sCharacters = GetOperand(1).AllocationNumber.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            //number of source character lines
            IMnemonic mnmSourceCharacters = new Mnemonic(GetStartPosition(0), string.Empty, sCharacters.Length.ToString());
            // The line count travels in the list but is marked invisible and given zero
            // machine-code bytes.
            mnmSourceCharacters.IsMnemonicVisible = false;
            mnmSourceCharacters.MachineCodeBytes = 0;

            mnemonicList.AddMnemonic(mnmSourceCharacters);
            for (int ndx = 0; ndx < sCharacters.Length; ndx++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, sCharacters[ndx]));
            }

            return true;
        }

        public override bool IsStandAloneCoil()
        {
            return false;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            if (2 == operandIndex)
                return (int)EnumMonitorInstructionTypes.PRECISE_REPEAT;
            else
                return (int)EnumMonitorInstructionTypes.NORMAL;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            if (2 == operandIndex)
                return 1;

            return 0;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            if (2 == operandIndex)
                return EnumDataTypes.Integer;

            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Return if this element may be edited when the user is dragging 
        /// and double clicks. Previously, the user is stuck with the unitype
        /// select dilaog 
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            if (2 == operandIndex)
                return true;

            return false;
        }


        /// <summary>
        /// Returns the repeat count for the last operand.
        /// </summary>
        /// <param name="operandIndex">The index of the operand.</param>
        /// <returns></returns>
        public override int GetRepeatCount(int operandIndex)
        {
            // D1's repeat count is N divided by two, rounded up. For example, N = 5 gives 5 / 2 =
            // 2, and the odd remainder adds one for 3, while N = 4 gives 2. A non-numeric N makes
            // Convert.ToInt32 throw.
            int byteCount = Convert.ToInt32(GetOperand(3).AllocationNumber) / 2;
            if (Convert.ToInt32(GetOperand(3).AllocationNumber) % 2 == 1) byteCount++;

            // Only D1 reports a repeat count; every other operand index returns 0.
            if (operandIndex == 2)
                return byteCount;

            return 0;
        }
    }
}
