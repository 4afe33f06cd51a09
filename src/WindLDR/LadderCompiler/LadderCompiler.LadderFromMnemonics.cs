/*
 * Rebuilds ladder rungs for every program of a ladder from its mnemonic list. A parse-tree stack
 * from CreateParseTreeFromMnemonicList is drained by repeated MnemonicToLadder calls, and each
 * call yields one rung that is sized, cleaned up and inserted into the program. Afterwards, for
 * some PLC families, timer and counter operands are converted. Each rung is then given a start
 * address equal to the smallest valid mnemonic address among its elements, and that address is the
 * key for fetching its rung comment. The ladderProgram and symbolTable fields are set on entry to
 * ConvertMnemonicToLadder and are read later, for example by GetNewOperand, which turns a mnemonic
 * operand into an OperandStruct and adds unseen operands to the symbol table.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using Enumerable = System.Linq.Enumerable;

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        /// <summary>
        /// Returns false only for a null ladder; otherwise it processes every program in
        /// AllPrograms and returns true. A program with no mnemonics, or with a null parse result,
        /// is given a blank rung instead of converted ones.
        /// </summary>
        public bool ConvertMnemonicToLadder(ILadder ladder, ISymbolTable table)
        {
            // The check comes before the fields are assigned, so a null ladder leaves
            // ladderProgram and symbolTable as they were.
            if (ladder is null)
                return false;

            // Stored in fields rather than passed along, because GetNewOperand reads symbolTable
            // for lookups and additions during the conversion below.
            ladderProgram = ladder;
            symbolTable = table;

            foreach (IProgram program in ladderProgram.AllPrograms)
            {
                IMnemonicList mnemonicList = program.MnemonicList;
                int linecount;
                // A program without a mnemonic list gets one empty rung numbered 0, so it still
                // has a rung to show.
                if (mnemonicList == null)
                {
                    // do something when no mnemonics are there.
                    IRung newRung = new Rung(0);
                    program.AddNewRung(newRung);
                }
                else
                {
                    int count = 0;
                    // count is passed by value, so it is still 0 after this call, and rung
                    // numbering below starts at 0.
                    System.Collections.Generic.Stack<ParseTree> endOfProgramNodes = CreateParseTreeFromMnemonicList(mnemonicList, count, ladder);
                    mnemonicList = null;
                    if (endOfProgramNodes == null)
                    {
                        // A null stack means nothing could be built; existing rungs are kept, and
                        // a blank rung is added only when the program has none.
                        if (program.GetRungCount() == 0)
                        {
                            IRung newRung = new Rung(0);
                            program.AddNewRung(newRung);
                        }
                    }
                    else
                    {
                        // Rung 0 is removed before the rebuilt rungs are inserted.
                        program.DeleteRung(0);

                        // The body runs at least once, even for an empty stack. Only
                        // MnemonicToLadder touches the stack here, so the loop ends only if each
                        // call removes nodes from it.
                        do
                        {
                            // count is both the rung number and its StartAddress, giving 0, 1, 2
                            // and so on across iterations.
                            IRung newRung = new Rung(count);
                            newRung.StartAddress = count;
                            // Deleting power rails.
                            newRung.DeletePowerRails();
                            IRung rung = MnemonicToLadder(newRung, endOfProgramNodes);

                            int rungElementsCount = rung.GetRungElementCount();
                            for (int j = 0; j < rungElementsCount; j++)
                            {
                                // The returned rung's elements are copied one by one into newRung,
                                // which is the rung that is kept.
                                newRung.AddElement(rung.GetRungElement(j));
                            }
                            // Lines and columns are set from the rung's size before CleanupRung
                            // runs, and are set again afterwards only if cleanup reports a change.
                            Size rungSize = newRung.GetRungSize();
                            newRung.SetLadderLines(rungSize.Height);
                            newRung.SetLadderColumns(rungSize.Width);
                            if (newRung.CleanupRung())
                            {
                                // if rung changed then retrieve rung dimensions and reassign them.
                                rungSize = newRung.GetRungSize();
                                newRung.SetLadderLines(rungSize.Height);
                                newRung.SetLadderColumns(rungSize.Width);

                                newRung.RelocateElements();
                            }

                            // Each rung goes in through AddNewRungAtInLoop at index 0, and
                            // AddNewRungAtForEndOfLoop is called once after the last rung has been
                            // inserted.
                            program.AddNewRungAtInLoop(0, newRung);
                            count++;
                        } while (endOfProgramNodes.Count > 0);
                        program.AddNewRungAtForEndOfLoop();

                    }

                }
                // Only OpenNet, FC4A and FC5A brick PLCs get this pass. It visits every element of
                // every rung of the program.
                if (ladderProgram.GetPlc().IsOpenNet() || ladderProgram.GetPlc().IsFc4a() || ladderProgram.GetPlc().IsFc5aBrick())
                {
                    // startElementID starts at -1 and is passed by ref, so any value set for one
                    // element carries over to later elements and rungs of the same program.
                    int startElementID = -1;
                    for (int r = 0; r < program.GetRungCount(); r++)
                    {
                        IRung rung = program.GetRung(r);
                        int rungElementsCount = rung.GetRungElementCount();
                        for (int e = 0; e < rungElementsCount; e++)
                        {
                            IRungElement element = rung.GetRungElement(e);
                            program.ConvertTimerCounterOperands(string.Empty, -1, element, symbolTable, r, ref startElementID);
                        }
                    }
                }

                linecount = program.GetRungCount();
                for (int j = 0; j < linecount; j++)
                {
                    if (program.ID == -1 && j == linecount)
                        break;

                    IRung rung = program.GetRung(j);
                    // The minimum starts at Int32.MaxValue and skips elements with a negative
                    // address. For addresses -1, 12 and 7 the result is 7. If no element has a
                    // valid address, it stays Int32.MaxValue, and the uint casts below turn that
                    // into 2147483647.
                    int minAdressByte = Int32.MaxValue;
                    int count = rung.GetRungElementCount();
                    for (int i = 0; i < count; ++i)
                    {
                        int addByte = rung.GetRungElement(i).MnemonicAddress;
                        if (addByte < 0) continue;  //No correct hex address - this element is not valid
                        if (minAdressByte > addByte)
                        {
                            minAdressByte = addByte;    //Minimal mnemonic address
                        }
                    }

                    rung.StartAdressByte = minAdressByte;

                    // Comment lookup runs only when the ladder holds any rung comments. If there
                    // are none, RungComment and NoOfCommentLines are left untouched.
                    if (ladderProgram.RungCommentsCount > 0)
                    {
                        // Comments for a UserDefineMacro are keyed by the macro's program ID. All
                        // other programs use int.MinValue as the key.
                        if (program is UserDefineMacro)
                        {
                            rung.RungComment = ladder.GetRungComment((uint)(minAdressByte), program.ID);
                        }
                        else
                        {
                            rung.RungComment = ladder.GetRungComment((uint)(minAdressByte), int.MinValue);
                        }
                        // For a program whose ID differs from the ladder's, the comment is copied
                        // into the program's own store and then deleted from the ladder's, so it
                        // moves rather than being duplicated.
                        if (ladder.ID != program.ID)
                        {
                            if (program is UserDefineMacro)
                            {
                                program.AddRungComment((uint)(minAdressByte), rung.RungComment, program.ID);
                            }
                            else
                            {
                                program.AddRungComment((uint)(minAdressByte), rung.RungComment, int.MinValue);
                            }
                            if (program is UserDefineMacro)
                            {
                                ladder.DeleteCommentFromRungCommentArray((uint)(minAdressByte), program.ID);
                            }
                            else
                            {
                                ladder.DeleteCommentFromRungCommentArray((uint)(minAdressByte), int.MinValue);
                            }
                        }
                        // The line count is 1 plus the number of '\n' characters. For example,
                        // "a\nb" gives 2, and a null or empty comment gives 0.
                        int lineCount = 0;
                        if (!string.IsNullOrEmpty(rung.RungComment))
                        {
                            lineCount = 1; // For the "//" at starting of the first line.
                            string comment = rung.RungComment;
                            for (int i = 0; i < comment.Length; i++)
                            {
                                if (comment[i] == '\n')
                                    lineCount++;
                            }
                        }
                        rung.NoOfCommentLines = lineCount;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds an operand for a mnemonic in one of two ways. If the operand text is already a
        /// symbol, the type comes from the keyword switch below, or is ConstantField for numbers,
        /// or is otherwise the symbol's own type; that type is written back to the symbol. If the
        /// text is new and non-empty, a symbol is created, typed, added to symbolTable and used.
        /// The first operandFieldType argument, if given, overrides the type.
        /// </summary>
        private OperandStruct GetNewOperand(IMnemonic mnemonic, params EnumOperandFieldType[] operandFieldType)
        {
            ISymbol symbol = symbolTable.Find(mnemonic.Operand);
            bool m8000toFF = false;
            // A repeat character of 'R' or 'r', in either case, sets the m8000toFF flag, which
            // every operand built below receives.
            if (mnemonic.RepeatChar == 'R' || mnemonic.RepeatChar == 'r')
                m8000toFF = true;

            OperandStruct operand = null;

            if (symbol != null)
            {
                // at this created mark type
                EnumOperandFieldType fieldType;

                // Matching is exact and case-sensitive, so "and" falls to the default branch.
                switch (mnemonic.Operand)
                {
                    case "AND":
                        fieldType = EnumOperandFieldType.LOGICAL_AND;
                        break;
                    case "OR":
                        fieldType = EnumOperandFieldType.LOGICAL_OR;
                        break;
                    case "READ":
                        fieldType = EnumOperandFieldType.MESSAGE_READ;
                        break;
                    case "WRITE":
                        fieldType = EnumOperandFieldType.MESSAGE_WRITE;
                        break;
                    case "XOR":
                        fieldType = EnumOperandFieldType.LOGICAL_XOR;
                        break;
                    case "ADD":
                        fieldType = EnumOperandFieldType.Add;
                        break;
                    case "BCD":
                        fieldType = EnumOperandFieldType.BCD;
                        break;
                    case "BIN":
                        fieldType = EnumOperandFieldType.Bin;
                        break;
                    case "LEVEL":
                        fieldType = EnumOperandFieldType.Level;
                        break;
                    case "SOT":
                        fieldType = EnumOperandFieldType.SOT;
                        break;
                    case "J2A1":
                    case "K2C1":
                    case "J8C1":
                    case "K1A1":
                    case "K4A1":
                    case "J4CN1":
                    case "J8AT1":
                    case "L03A1":
                    case "0 - 4095":
                    case "0 - 50000":
                    case "L03AP1":
                        fieldType = EnumOperandFieldType.Operand;
                        break;
                    case "":
                        fieldType = EnumOperandFieldType.EMPTY;
                        break;
                    default:
                        // A number the upload registered as a symbol is still a constant, as on the new-symbol path below.
                        fieldType = GlobalFunctions.IsNumericValue(mnemonic.Operand) ? EnumOperandFieldType.ConstantField : symbol.GetSymbolType();
                        break;
                }
                // The override changes only the returned operand's type. The symbol itself is
                // still set to fieldType below.
                EnumOperandFieldType theFieldTypeUsed = fieldType;
                if (operandFieldType != null && operandFieldType.Length > 0)
                {
                    theFieldTypeUsed = operandFieldType[0];
                }
                // The direct cast requires the mnemonic to be a Mnemonic; any other IMnemonic
                // implementation throws InvalidCastException here.
                Mnemonic settingMnemonic = (Mnemonic)mnemonic;
                // A known setting data type produces an OperandSetting carrying that data type
                // instead of a plain OperandStruct.
                if (settingMnemonic.OperandSettingDataType != EnumOperandSettingDataType.UNKNOWN)
                {
                    switch (settingMnemonic.OperandSettingDataType)
                    {
                        case EnumOperandSettingDataType.UNKNOWN:
                            settingMnemonic.OperandSettingDataType = EnumOperandSettingDataType.UNKNOWN;
                            break;
                        case EnumOperandSettingDataType.LINK_REGISTER:
                            settingMnemonic.OperandSettingDataType = EnumOperandSettingDataType.LINK_REGISTER;
                            break;
                        case EnumOperandSettingDataType.INPUT_RELAY:
                            settingMnemonic.OperandSettingDataType = EnumOperandSettingDataType.INPUT_RELAY;
                            break;
                        case EnumOperandSettingDataType.WORD_CONSTANT:
                            settingMnemonic.OperandSettingDataType = EnumOperandSettingDataType.WORD_CONSTANT;
                            break;
                        case EnumOperandSettingDataType.WORD_OPERAND:
                            settingMnemonic.OperandSettingDataType = EnumOperandSettingDataType.WORD_OPERAND;
                            break;
                        case EnumOperandSettingDataType.OUTPUT_RELAY:
                            settingMnemonic.OperandSettingDataType = EnumOperandSettingDataType.OUTPUT_RELAY;
                            break;
                        case EnumOperandSettingDataType.STATUS:
                            settingMnemonic.OperandSettingDataType = EnumOperandSettingDataType.STATUS;
                            break;
                        case EnumOperandSettingDataType.INTERNAL_RELAY:
                            settingMnemonic.OperandSettingDataType = EnumOperandSettingDataType.INTERNAL_RELAY;
                            break;
                    }
                    symbol.SetSymbolType(fieldType);
                    // The operand text is passed through ConvertToLanguageSpecificAllocationNumber
                    // here and in every other operand built in this method.
                    return new OperandSetting(theFieldTypeUsed, m8000toFF, GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(mnemonic.Operand), settingMnemonic.OperandSettingDataType);
                }
                else
                {
                    symbol.SetSymbolType(fieldType);
                    operand = new OperandStruct(theFieldTypeUsed, m8000toFF, GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(mnemonic.Operand));
                    return operand;
                }
            }
            else
            {
                // An empty or null operand with no symbol yields a default OperandStruct and adds
                // nothing to the table.
                if (!string.IsNullOrEmpty(mnemonic.Operand))
                {
                    string operandValue = mnemonic.Operand;
                    ISymbol newSymbol = new Symbol(operandValue, string.Empty, operandValue, true);
                    // Checks run in order: numeric or hex text becomes a constant first, so a
                    // string that is both numeric and a valid allocation number is typed
                    // ConstantField.
                    if (GlobalFunctions.IsNumericValue(operandValue) || GlobalFunctions.IsWindLDRHexString(operandValue))
                    {
                        newSymbol.SetSymbolType(EnumOperandFieldType.ConstantField);
                    }
                    else if (GlobalFunctions.IsValidAllocationNumber(operandValue))
                    {
                        newSymbol.SetSymbolType(EnumOperandFieldType.OperandField);
                    }
                    else
                    {
                        switch (operandValue)
                        {
                            case "AND":
                                newSymbol.SetSymbolType(EnumOperandFieldType.LOGICAL_AND);
                                break;
                            case "OR":
                                newSymbol.SetSymbolType(EnumOperandFieldType.LOGICAL_OR);
                                break;
                            case "READ":
                                newSymbol.SetSymbolType(EnumOperandFieldType.MESSAGE_READ);
                                break;
                            case "WRITE":
                                newSymbol.SetSymbolType(EnumOperandFieldType.MESSAGE_WRITE);
                                break;
                            case "XOR":
                                newSymbol.SetSymbolType(EnumOperandFieldType.LOGICAL_XOR);
                                break;
                            case "ADD":
                                newSymbol.SetSymbolType(EnumOperandFieldType.Add);
                                break;
                            case "BCD":
                                newSymbol.SetSymbolType(EnumOperandFieldType.BCD);
                                break;
                            case "BIN":
                                newSymbol.SetSymbolType(EnumOperandFieldType.Bin);
                                break;
                            case "LEVEL":
                                newSymbol.SetSymbolType(EnumOperandFieldType.Level);
                                break;
                            case "SOT":
                                newSymbol.SetSymbolType(EnumOperandFieldType.SOT);
                                break;
                            case "J2A1":
                            case "K2C1":
                            case "J8C1":
                            case "K1A1":
                            case "K4A1":
                            case "J4CN1":
                            case "J8AT1":
                            case "L03A1":
                            case "0 - 4095":
                            case "0 - 50000":
                            case "L03AP1":
                                newSymbol.SetSymbolType(EnumOperandFieldType.Operand);
                                break;
                            case "":
                                newSymbol.SetSymbolType(EnumOperandFieldType.EMPTY);
                                break;
                            default:
                                // Text that matches no rule is stored with UNKNOWN_FIELD unless a
                                // caller override replaces it.
                                newSymbol.SetSymbolType(EnumOperandFieldType.UNKNOWN_FIELD);
                                break;
                        }
                    }
                    // On this path the override is written into the new symbol itself, so the
                    // table keeps the overridden type, unlike on the existing-symbol path.
                    if (operandFieldType != null && operandFieldType.Length > 0)
                    {
                        newSymbol.SetSymbolType(operandFieldType[0]);
                    }
                    symbolTable.Add(newSymbol);
                    // The operand's type is read back from the symbol after the override, so the
                    // two agree.
                    operand = new OperandStruct(newSymbol.GetSymbolType(), m8000toFF, GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operandValue));
                }
                else
                {
                    operand = new OperandStruct();
                }
            }

            return operand;

        }

        /// <summary>
        /// Maps a command name to a fixed integer code. Matching is exact and case-sensitive, and
        /// any name not listed, including lowercase forms, returns 1000.
        /// </summary>
        private int GetSpecialCoilTypeCode(string command)
        {
            switch (command)
            {
                case "BPS":
                    return 1046;
                case "BRD":
                    return 1047;
                case "BPP":
                    return 1048;
                case "ANDLOD":
                    return 1044;
                case "ORLOD":
                    return 1045;
                case "OR":
                    return 1042;
                case "ORN":
                    return 1043;
                case "AND":
                    return 1040;
                case "ANDN":
                    return 1041;
                case "TEMPERATURE_MODULE":
                    return 1357;
                default:
                    return 1000;
            }
        }
    }
}
