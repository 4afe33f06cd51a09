using System;
using System.Drawing;
using System.IO;
using System.Linq;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FC4A programs to machine code and back, as a download writes the code and an
    /// upload reads it.
    /// </summary>
    public class DownloadFC4ATests
    {
        /// <summary>
        /// Every instruction of the FC4A list with its operands (timers and counters with a constant
        /// preset, the data instructions as word and of each other data type) is converted by the FC4A controller class to machine
        /// code and read back into the same mnemonics.
        /// </summary>
        [Fact]
        public void EveryFC4AInstructionConvertsToMachineCodeAndBack()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC4A_C16R2;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC4A_C16R2);
            SymbolTable symbolTable = new SymbolTable(-1);
            string[][] program =
            {
                new[] { "LOD", "I0" }, new[] { "LODN", "I1" }, new[] { "AND", "M0" }, new[] { "ANDN", "M1" }, new[] { "OR", "Q0" }, new[] { "ORN", "Q1" },
                new[] { "ANDLOD" }, new[] { "ORLOD" }, new[] { "BPS" }, new[] { "BRD" }, new[] { "BPP" },
                new[] { "OUT", "Q2" }, new[] { "OUTN", "Q3" }, new[] { "SET", "M2" }, new[] { "RST", "M3" },
                new[] { "TIM", "T0", "10" }, new[] { "TMH", "T1", "20" }, new[] { "TMS", "T2", "30" }, new[] { "TML", "T3", "40" },
                new[] { "CNT", "C0", "5" }, new[] { "CDP", "C1", "6" }, new[] { "CUD", "C2", "7" },
                new[] { "SOTU" }, new[] { "SOTD" }, new[] { "MCS" }, new[] { "MCR" }, new[] { "JMP" }, new[] { "JEND" }, new[] { "END" }, new[] { "NOP" },
                new[] { "MOV(W)", "", "D0", "D10" }, new[] { "INC(W)", "", "D20" }, new[] { "DEC(W)", "", "D21" },
                new[] { "CMP=(W)", "", "D0", "D1", "M10" }, new[] { "CMP<>(W)", "", "D0", "D1", "M11" }, new[] { "CMP<(W)", "", "D0", "D1", "M12" },
                new[] { "CMP>(W)", "", "D0", "D1", "M13" }, new[] { "CMP<=(W)", "", "D0", "D1", "M14" }, new[] { "CMP>=(W)", "", "D0", "D1", "M15" },
                new[] { "ADD(W)", "", "D0", "D1", "D2" }, new[] { "SUB(W)", "", "D0", "D1", "D3" }, new[] { "MUL(W)", "", "D0", "5", "D4" },
                new[] { "DIV(W)", "", "D0", "D1", "D5" }, new[] { "ANDW(W)", "", "D0", "D1", "D6" }, new[] { "ORW(W)", "", "D0", "D1", "D7" },
                new[] { "XORW(W)", "", "D0", "D1", "D8" }, new[] { "MOV(I)", "", "5", "D10" }, new[] { "ADD(D)", "", "D0", "70000", "D2" },
                new[] { "CMP<(L)", "", "D0", "70000", "M16" }, new[] { "MUL(F)", "", "D0", "1.5", "D4" }, new[] { "DEC(I)", "", "D21" },
                new[] { "ORW(D)", "", "D0", "D2", "D6" }, new[] { "END" },
            };
            MnemonicList mnemonics = new MnemonicList();
            foreach (string[] instruction in program)
            {
                mnemonics.AddMnemonic(new Mnemonic(new Point(0, 0), instruction[0], instruction.Length > 1 ? Operand(instruction[1]) : string.Empty, '-'));
                foreach (string operand in instruction.Skip(2))
                {
                    mnemonics.AddMnemonic(new Mnemonic(new Point(0, 0), string.Empty, Operand(operand), '-'));
                }
            }
            string[] lines = Listing(mnemonics);

            ladder.GetPlc().ConvertMnemonicToMachineCode(mnemonics);
            byte[] code = Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => mnemonics.GetMnemonic(i))
                .SelectMany(m => Enumerable.Range(0, m.MachineCodeBytes).Select(k => m.GetMachineCode(k))).Concat(new byte[4]).ToArray();
            ladder.GetPlc().MachineCodeToMnemonics(code, ladder, symbolTable);

            // The END the code ends with ends the program without an END rung, as an upload gives it.
            Assert.Equal(lines.Take(lines.Length - 1), Listing(ladder.MainProgram.MnemonicList));
        }

        /// <summary>
        /// An FC4A code file, as a download writes it, holds the program after exactly the sections
        /// the upload adds back to the program size the controller reports (timers, counters,
        /// labels, sum check and the function area settings' own 94 bytes, not the base's 768), and
        /// reads back into the program's mnemonics, whose rebuilt rungs convert to the same lines.
        /// </summary>
        [Fact]
        public void AnFC4ACodeFileHoldsTheSectionsTheUploadAddsBack()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC4A_C16R2;
            string codeFile = Path.Combine(Path.GetTempPath(), "DownloadFC4ATests" + Guid.NewGuid().ToString("N") + ".cod");
            try
            {
                using (WindLDR.MainForm form = new WindLDR.MainForm())
                {
                    typeof(WindLDR.MainForm).GetMethod("ShowLadderEditor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, null);
                    Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    SymbolTable symbols = CommandsTests.Field<SymbolTable>(form, "symbolTable");
                    ladder.MainProgram.MnemonicList = new MnemonicList();
                    foreach (string[] line in new[] { new[] { "LOD", "I0" }, new[] { "OUT", "Q0" }, new[] { "LOD", "I1" }, new[] { "TIM", "T0" }, new[] { "", "10" }, new[] { "OUT", "Q1" },
                        new[] { "LOD", "I2" }, new[] { "SOTD", "" }, new[] { "AND", "I3" }, new[] { "OUT", "Q2" } })
                    {
                        ladder.MainProgram.MnemonicList.AddMnemonic(new Mnemonic(Point.Empty, line[0], symbols.CheckAndAdd(Operand(line[1])), '-'));
                    }
                    string[] lines = Listing(ladder.MainProgram.MnemonicList);
                    Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, symbols));
                    form.ExecuteCommand(WindLDR.Globals.Constants.MenuButtonOptions.ConvertProgram);
                    Assert.True(new LadderSerialiser().WriteCodeFile(codeFile, ladder, symbols, false));
                    // The rungs' machine code and the END (2 bytes) the code file ends with are the program the controller reports.
                    int program = ladder.AllRungs.Select(rung => rung.GetMnemonicList()).Sum(list => Enumerable.Range(0, list.GetMnemonicCount()).Sum(i => list.GetMnemonic(i).MachineCodeBytes)) + 2;
                    Assert.Equal(ladder.GetPlc().GetTotalCodeSize(program), new FileInfo(codeFile).Length);

                    Ladder uploaded = new Ladder();
                    uploaded.SetPlc(EnumPLCTypes.FC4A_C16R2);
                    SymbolTable table = new SymbolTable(-1);
                    Assert.True(new LadderSerialiser().ReadCodeFile(codeFile, table, 0, uploaded, true, false));
                    Assert.Equal(lines, Listing(uploaded.MainProgram.MnemonicList));
                    // The uploaded lines rebuild into rungs that convert to the same lines (a coil after the timer, a contact after SOTD).
                    Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(uploaded, table));
                    Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(uploaded, table, true));
                    Assert.Equal(lines, uploaded.AllRungs.SelectMany(rung => Listing(rung.GetMnemonicList())));
                }
            }
            finally
            {
                File.Delete(codeFile);
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            }
        }

        private static string Operand(string operand)
        {
            return operand.Length == 0 || !char.IsLetter(operand[0]) ? operand : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand);
        }

        private static string[] Listing(IMnemonicList mnemonics)
        {
            return Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => mnemonics.GetMnemonic(i)).Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray();
        }
    }
}
