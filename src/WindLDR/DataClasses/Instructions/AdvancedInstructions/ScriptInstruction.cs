using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The ladder element that represents ScriptInstruction object.
    /// It has same modes as of normal instruction - Box, SymbolicBox, ShortDesc, Comment & Expand.
    /// It has prompt of S as Control Data and D as Variable destination.
    /// Optional variable has no prompt on D.
    /// </summary>
    [Serializable]
    public class ScriptInstruction : AdvancedInstruction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition">Starting position</param>
        public ScriptInstruction(Point startPosition)
            : base(startPosition)
        {            
            // Three operand slots are created: index 0 has no allocation, index 1 is S1, and index
            // 2 is D1.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)StaticResourceId.Script;
            RetrieveMnemonicSymbolNameInfo();
        }

        #region Indexer overridden methods

        /// <summary>
        /// This method will return the prompt for any operand at a particular index
        /// </summary>
        /// <param name="operandIndex">Index of the operand for which prompt is required</param>
        /// <returns>Prompt string</returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    {
                        return "S1";
                    }

                case 2:
                    {
                        return "D1";
                    }

                default:
                    {
                        return string.Empty;
                    }
            }
        }
        #endregion

        #region Number of Allocations
        /// <summary>
        /// Gets number of allocations
        /// </summary>
        /// <param name="operandIndex">Operaand index to check</param>
        /// <param name="symbolTable">Symbol Table</param>
        /// <returns>Number of allocations</returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    {
                        return 0;
                    }

                case 1:
                    {
                        return 1;
                    }

                case 2:
                    {
                        // D1 spans two words, and S1 spans one.
                        return 2;
                    }                
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the operand can have default allocation number when changing from Text mode to Graphic mode
        /// </summary>
        /// <param name="operandIndex">Index of the operand which can have default allocation number when changing from Text mode to Graphic mode</param>
        /// <returns>Can have default allocation number as true/false</returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return true;
                case 2:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Gets repeat count
        /// </summary>
        /// <param name="operandIndex">Operand index to check</param>
        /// <returns>Repeat count</returns>
        public override int GetRepeatCount(int operandIndex)
        {
            // The repeat count is always 0 for every operand.
            return 0;
        }
        #endregion

        #region Data types
        /// <summary>
        /// Gets data type for operand at index
        /// </summary>
        /// <param name="operandIndex">Operad Index</param>
        /// <returns>Data type of the operand</returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    return EnumDataTypes.Word;
                case 2:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.NoDataType;       
            }
        }
        #endregion

        #region Script Compilation

        /// <summary>
        /// Append mnemonic to mnemonic list for each rung element
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list</param>
        /// <param name="LodInstruction">LOD instruction to be appended first. It can be empty too.</param>
        /// <returns>success/failure</returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LodInstruction)
        {
            // Unlike the other instructions, the symbol line carries no operand. S1 and D1 follow
            // it as continuation lines.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        /// <summary>
        /// Processes the rung element
        /// </summary>
        /// <param name="symbolTable">Symbol table</param>
        /// <returns>Cross reference information of the rung element</returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // The previous cross-reference data is cleared before the base class fills it, so
            // entries from an earlier pass are not kept.
            crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);
            return crossReferenceInfo;
        }
        #endregion
    }
}
