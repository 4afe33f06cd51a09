using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WLRNV4CommonDialog.Functions;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Checks of the operands typed into a ladder property sheet, made as the instruction dialogs
    /// make them before an operand is written to the rung.
    /// </summary>
    public static class InstructionValidator
    {
        /// <summary>
        /// Validates the one operand of a single input instruction: the typed tag must be
        /// registered (or be a device address or constant), and the device it stands for must be
        /// valid for the instruction and data type. An error is shown and false returned
        /// otherwise.
        /// </summary>
        /// <param name="tagNameControl">tag name box of the operand</param>
        /// <param name="dataType">data type of the instruction (UnUsed when it has none)</param>
        /// <param name="deviceAddress">device address box text; empty when only a tag was typed</param>
        /// <param name="symbolTable">symbol table of the program</param>
        /// <param name="commandID">cursor ID of the instruction</param>
        /// <returns>true when the operand is valid</returns>
        public static bool ValidateSingleInputOperand(TextBox tagNameControl, EnumDataTypes dataType, string deviceAddress, ISymbolTable symbolTable, int commandID)
        {
            if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, tagNameControl))
            {
                return false;
            }

            string allocationNumber = deviceAddress.Trim();
            if (allocationNumber.Length == 0)
            {
                allocationNumber = symbolTable.GetAllocationNumber(tagNameControl.Text.Trim());
            }

            if (string.IsNullOrEmpty(allocationNumber))
            {
                // A blank box is reported as such; a tag that gives no device as not registered.
                if (HelperFunctions.CheckForBlankOperand(tagNameControl))
                {
                    HelperFunctions.ShowError(CommonErrorCodes.TAGNAMENOTREGISTERED, tagNameControl.Text, string.Empty);
                }
                return false;
            }

            // Operand 1 is the position the sheet gives this operand when it writes it back.
            TagOperand operand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, 1, allocationNumber, false, -1, tagNameControl);
            string instructionName = ConfigurationManager.Instance.GetInstructionName(commandID)[0].ToString();
            return HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, operand);
        }
    }
}
