using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using WindLDR;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.ScreenEntityManager;
using WindLDR.ScriptManager.Interfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Open keeps what Save wrote: an instruction with no data type comes back with none.
    /// </summary>
    public class FilesR6Tests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        private static string Listing(MainForm form)
        {
            form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
            var list = Field<Ladder>(form, "ladder").GetRung(0).GetMnemonicList();
            return string.Join(" ", Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i).MnemonicCommand + " " + list.GetMnemonic(i).Operand));
        }

        private static List<string> DataTypes(MainForm form)
        {
            return Field<Ladder>(form, "ladder").AllRungs.SelectMany(rung => rung.RungElementList).Select(e => e.GetCoilType() + " " + e.DataType).ToList();
        }

        /// <summary>
        /// The project's rung LOD I0 / SCRPT 2 D200 with script 2 "[D0000] = 1;" (Word); gives its ladder.
        /// </summary>
        internal static Ladder ScrptRung(MainForm form)
        {
            Ladder ladder = Field<Ladder>(form, "ladder");
            IScript script = ladder.ScriptTable.CreateNewScript();
            script.ScriptId = 2;
            script.ScriptName = "Script2";
            script.ScriptDataType = "Word (W)";
            script.ScriptData = "[D0000] = 1;";
            ladder.ScriptTable.AddScript(script);
            CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0000");
            List<OperandStruct> operands = new List<OperandStruct> { new OperandStruct(), new OperandStruct(EnumOperandFieldType.NUMERIC, false, "2"), new OperandStruct(EnumOperandFieldType.Variable, false, "D0200") };
            Field<ScreenManager>(form, "screenManager").AddRungElement(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(0), 1), new ScriptInstruction(Point.Empty).GetCoilType(), operands, EnumDataTypes.NoDataType, false);
            return ladder;
        }

        /// <summary>
        /// LOD I0 / SCRPT 2 D200 running a script that compiles, converted, then each other advanced
        /// instruction of the FC6A list with no data type on a rung of its own, saved and opened again:
        /// each has the data type it was saved with and Convert lists the SCRPT rung as before.
        /// </summary>
        [Fact]
        public void AScrptOpenedAgainConvertsAsBefore()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = ScrptRung(form);
                ScreenManager screens = Field<ScreenManager>(form, "screenManager");
                string before = Listing(form);
                Assert.Contains("SCRPT", before);
                foreach (var instruction in ConfigurationManager.Instance.GetInstructionsList(GlobalFunctions.CurrentPLC).Instruction
                    .Where(i => i.InstructionType == "Advanced" && Rung.NewRungElementFromCoilType(i.InstructionId, Point.Empty, null).DataType == EnumDataTypes.NoDataType))
                {
                    screens.AppendRung(Constant.MainProgramID);
                    screens.AddRungElement(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(ladder.GetRungCount() - 1), 1),
                        instruction.InstructionId, new List<OperandStruct>(), EnumDataTypes.NOTINITIALIZED, false);
                }
                List<string> saved = DataTypes(form);
                string folder = Path.Combine(Path.GetTempPath(), "FilesR6Tests" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                try
                {
                    ladder.FileName = Path.Combine(folder, "Scrpt.pjw");
                    form.ExecuteCommand(MenuButtonOptions.FileSave);
                    form.ExecuteCommand(MenuButtonOptions.FileNew);
                    typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { ladder.FileName });
                }
                finally
                {
                    Directory.Delete(folder, true);
                }

                Assert.Equal(saved, DataTypes(form));
                Assert.Equal(before, Listing(form));
            }
        }
    }
}
