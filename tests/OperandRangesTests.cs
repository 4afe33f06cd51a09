/*
 * Checks that every instruction in the FC6A and FC5A instruction lists has an operand range entry
 * and accepts the operands its dialogs and the operand editor would offer. Each instruction's
 * candidates come from two places: the fixed operands its dialog checks on OK, if DialogOperands
 * lists the instruction, and one sample for every operand row of its range. A row's sample is the
 * first allowed device from Devices or, failing that, the constant's minimum. Each candidate goes
 * through the same validation the dialogs run. Failures are collected across both PLC types and
 * reported together with the validator's result code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Operand ranges of the instructions the FC6A and FC5A lists offer.
    /// </summary>
    public class OperandRangesTests
    {
        /// <summary>
        /// The operands the instruction dialogs check on OK, by their numbers (the two-operand
        /// dialog: S1, D1 and the repeat count; the three-operand dialog: S1, S2, D1, the repeat
        /// count of ADD, SUB, MUL, DIV, ANDW, ORW, XORW and CMP, SUM's XOR from 4; the bit shift
        /// dialog: the device and the bits; the encode dialog: ENCO's bits, S1, D1,
        /// DECO's S1, D1), with the data type the
        /// dialog offers first.
        /// </summary>
        private static readonly Dictionary<int, (EnumDataTypes type, string[] operands)> DialogOperands = new Dictionary<int, (EnumDataTypes, string[])>
        {
            { CursorTypes.MOV, (EnumDataTypes.Word, new[] { "D0100", "D0102", "3" }) },
            { CursorTypes.MOVN, (EnumDataTypes.Word, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.HTOB, (EnumDataTypes.Word, new[] { "100", "D0102", "2" }) },
            { CursorTypes.BTOH, (EnumDataTypes.Word, new[] { "D0100", "M0000", "2" }) },
            { CursorTypes.DTDV, (EnumDataTypes.Word, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.DTCB, (EnumDataTypes.Word, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.ROOT, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.XCHG, (EnumDataTypes.Word, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.RAD, (EnumDataTypes.Float, new[] { "90", "D0102", "2" }) },
            { CursorTypes.DEG, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.SIN, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.COS, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.TAN, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.ASIN, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.ACOS, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.ATAN, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.LOG10, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.LOGE, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.EXP, (EnumDataTypes.Float, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.DJNZ, (EnumDataTypes.Word, new[] { "D0100", "10" }) },
            { CursorTypes.SWAP, (EnumDataTypes.Word, new[] { "D0100", "D0102", "2" }) },
            { CursorTypes.TCCST, (EnumDataTypes.Word, new[] { "T0000", "D0102", "2" }) },
            { CursorTypes.ADD, (EnumDataTypes.Word, new[] { "D0100", "D0102", "D0200", "2" }) },
            { CursorTypes.SUB, (EnumDataTypes.Word, new[] { "D0100", "D0102", "D0200", "2" }) },
            { CursorTypes.MUL, (EnumDataTypes.Word, new[] { "D0100", "D0102", "D0200", "2" }) },
            { CursorTypes.DIV, (EnumDataTypes.Word, new[] { "D0100", "D0102", "D0200", "2" }) },
            { CursorTypes.ANDW, (EnumDataTypes.Word, new[] { "D0100", "D0102", "D0200", "2" }) },
            { CursorTypes.ORW, (EnumDataTypes.Word, new[] { "D0100", "D0102", "D0200", "2" }) },
            { CursorTypes.XORW, (EnumDataTypes.Word, new[] { "D0100", "D0102", "D0200", "2" }) },
            { CursorTypes.CMP_E, (EnumDataTypes.Word, new[] { "D0100", "D0102", "M0000", "2" }) },
            { CursorTypes.CMP_NE, (EnumDataTypes.Word, new[] { "D0100", "D0102", "M0000", "2" }) },
            { CursorTypes.CMP_L, (EnumDataTypes.Word, new[] { "D0100", "D0102", "M0000", "2" }) },
            { CursorTypes.CMP_G, (EnumDataTypes.Word, new[] { "D0100", "D0102", "M0000", "2" }) },
            { CursorTypes.CMP_LE, (EnumDataTypes.Word, new[] { "D0100", "D0102", "M0000", "2" }) },
            { CursorTypes.CMP_GE, (EnumDataTypes.Word, new[] { "D0100", "D0102", "M0000", "2" }) },
            { CursorTypes.BMOV, (EnumDataTypes.Word, new[] { "D0100", "10", "D0200" }) },
            { CursorTypes.NRS, (EnumDataTypes.Word, new[] { "10", "0", "D0200" }) },
            { CursorTypes.SUM, (EnumDataTypes.Word, new[] { "D0100", "D0109", "D0200", "D0100", "D0109", "D0200" }) },
            { CursorTypes.BCNT, (EnumDataTypes.Word, new[] { "D0100", "16", "D0200" }) },
            { CursorTypes.WSFT, (EnumDataTypes.Word, new[] { "D0100", "D0200", "D0209" }) },
            { CursorTypes.HTOA, (EnumDataTypes.Word, new[] { "D0100", "4", "D0200" }) },
            { CursorTypes.ATOH, (EnumDataTypes.Word, new[] { "D0100", "4", "D0200" }) },
            { CursorTypes.BTOA, (EnumDataTypes.Word, new[] { "D0100", "5", "D0200" }) },
            { CursorTypes.ATOB, (EnumDataTypes.Word, new[] { "D0100", "5", "D0200" }) },
            { CursorTypes.CVXTY, (EnumDataTypes.Word, new[] { "0", "D0100", "D0200" }) },
            { CursorTypes.CVYTX, (EnumDataTypes.Word, new[] { "0", "D0100", "D0200" }) },
            { CursorTypes.POW, (EnumDataTypes.Float, new[] { "D0100", "2", "D0200" }) },
            { CursorTypes.RNDM, (EnumDataTypes.Word, new[] { "0", "100", "D0200" }) },
            { CursorTypes.ROTL, (EnumDataTypes.Word, new[] { "D0100", "3" }) },
            { CursorTypes.ROTR, (EnumDataTypes.Double, new[] { "D0100", "20" }) },
            { CursorTypes.ROTLC, (EnumDataTypes.Word, new[] { "M0000", "3" }) },
            { CursorTypes.ROTRC, (EnumDataTypes.Word, new[] { "D0100", "3" }) },
            { CursorTypes.BCDLS, (EnumDataTypes.Double, new[] { "D0100", "7" }) },
            { CursorTypes.ENCO, (EnumDataTypes.NoDataType, new[] { "16", "M0000", "D0100" }) },
            { CursorTypes.DECO, (EnumDataTypes.NoDataType, new[] { "5", "M0000" }) },
        };

        /// <summary>A device of each kind an operand row may allow, in the order tried.</summary>
        private static readonly (string column, string device)[] Devices =
        {
            ("DataRegister", "D0100"), ("InternalRelay", "M0010"), ("Output", "Q0000"), ("ShiftRegister", "R0000"),
            ("Input", "I0000"), ("TimerContact", "T0000"), ("CounterContact", "C0000"), ("SpecialDataRegister", "D8000"),
        };

        /// <summary>
        /// Every instruction of the FC6A and FC5A lists has its operand ranges: the operands each
        /// dialog checks on OK pass that check with valid devices and constants, and every other
        /// operand of the ranges takes a device or constant it allows, by the check the dialogs
        /// and the operand editor run (no "Not Initialized", the validator's unexpected error).
        /// </summary>
        [Fact]
        public void EveryListedInstructionTakesValidOperandsThroughTheDialogCheck()
        {
            // Points the configuration at the test's base directory and selects ladder programs,
            // since both affect what the configuration manager loads.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            List<string> failures = new List<string>();
            // Each pass switches the global PLC type, which decides the instruction list that
            // CurrentPLC gives and the ranges that follow.
            foreach (EnumPLCTypes plc in new[] { EnumPLCTypes.FC6A_C24XXXE, EnumPLCTypes.FC5A_C24R2 })
            {
                GlobalFunctions.PLCType = plc;
                // Every listed instruction is checked, not only those with entries in
                // DialogOperands.
                foreach (InstructionListInstruction instruction in ConfigurationManager.Instance.GetInstructionsList(GlobalFunctions.CurrentPLC).Instruction)
                {
                    string id = instruction.CursorId.ToString();
                    string name = plc + " " + instruction.MnemonicSymbol;
                    // Ranges are looked up by the cursor ID as a string; no row is recorded as a
                    // failure and the instruction is skipped.
                    DSInstructionTagRange.InstructionRow row = ConfigurationManager.Instance.GetInstructionRow(id);
                    if (row == null)
                    {
                        failures.Add(name + ": no ranges");
                        continue;
                    }
                    List<(EnumDataTypes, TagOperand)> operands = new List<(EnumDataTypes, TagOperand)>();
                    // The dialog's operands are numbered from 1 in their listed order, so SUM's
                    // six entries become operands 1 to 6, all with the dialog's first data type.
                    if (DialogOperands.TryGetValue(instruction.CursorId, out var dialog))
                    {
                        operands.AddRange(dialog.operands.Select((operand, i) => (dialog.type, new TagOperand(i + 1, operand, false, -1))));
                    }
                    // Every operand row of the range also gets one sample value, even when the
                    // dialog list already covered that number.
                    foreach (DSInstructionTagRange.OperandRow operandRow in row.GetOperandRows())
                    {
                        // Only the first allocation number row of each operand is sampled.
                        DSInstructionTagRange.AllocationNumberRow allocation = operandRow.GetAllocationNumberRows().First();
                        // The first Devices entry whose column exists and holds "Yes" wins. A row
                        // allowing internal relays but not data registers gets M0010; a missing
                        // column or a DBNull value does not count.
                        string device = Devices.Where(d => allocation.Table.Columns.Contains(d.column) && Equals(allocation[d.column], "Yes")).Select(d => d.device).FirstOrDefault();
                        // Used only when no device column allows the operand.
                        DSInstructionTagRange.ConstantRow constant = operandRow.GetConstantRows().FirstOrDefault();
                        if (device == null && constant != null)
                        {
                            // Only the first PLC type row of the constant is read.
                            DSInstructionTagRange.DataTypeRow[] types = constant.GetPLCTypeRows().First().GetDataTypeRows();
                            // The Word range is preferred and Default is the fallback. Its
                            // minimum, such as 0, becomes the operand text. First throws if
                            // neither type is present.
                            device = (types.FirstOrDefault(t => t.Value == "Word") ?? types.First(t => t.Value == "Default")).Min.ToString();
                        }
                        // An operand row with neither an allowed device nor a constant gets no
                        // sample and is not checked.
                        if (device != null)
                        {
                            // Range samples are always checked as Word. The operand number comes
                            // from the row's Number text, which int.Parse requires to be numeric.
                            operands.Add((EnumDataTypes.Word, new TagOperand(int.Parse(operandRow.Number), device, false, -1)));
                        }
                    }
                    // Every candidate is checked, so one instruction can add several failures.
                    foreach ((EnumDataTypes type, TagOperand operand) in operands)
                    {
                        // The same validation the dialogs run on OK, called with the instruction's
                        // mnemonic, its cursor ID and the candidate's data type.
                        if (!HelperFunctions.ValidateOperands(instruction.MnemonicSymbol, id, type, false, operand))
                        {
                            // The validator is run again for the message, so the failure shows its
                            // EnumValidationResult beside the operand number and allocation.
                            failures.Add(name + " operand " + operand.OperandNumber + " " + operand.AllocationNumber + ": " +
                                (EnumValidationResult)TagValidator.Instance.ValidateOperand(id, operand.AllocationNumber, operand.OperandNumber, type, false, -1));
                        }
                    }
                }
            }
            // Asserting on the whole list reports every failing instruction of both PLC types at
            // once instead of stopping at the first.
            Assert.Empty(failures);
        }
    }
}
