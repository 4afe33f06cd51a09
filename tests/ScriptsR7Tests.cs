using System.Collections.Generic;
using System.Drawing;
using WindLDR;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.Online;
using WindLDR.ScreenEntityManager;
using WindLDR.ScriptManager.Interfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Scripts: a SCRPT runs its script's statements (#80 item 1).
    /// </summary>
    public class ScriptsR7Tests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>
        /// LOD I0 / SCRPT 2 D200 with script 2 "[D0000] = 1;", File > Convert, then simulated with
        /// I0 on: one scan sets D0 to 1.
        /// </summary>
        [Fact]
        public void AConvertedScrptSetsTheDeviceItsScriptAssigns()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                IScript script = ladder.ScriptTable.CreateNewScript();
                script.ScriptId = 2;
                script.ScriptName = "Script2";
                script.ScriptDataType = "Word (W)";
                script.ScriptData = "[D0000] = 1;";
                script.Error = "OK";
                ladder.ScriptTable.AddScript(script);
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0000");
                List<OperandStruct> operands = new List<OperandStruct> { new OperandStruct(), new OperandStruct(EnumOperandFieldType.NUMERIC, false, "2"), new OperandStruct(EnumOperandFieldType.Variable, false, "D0200") };
                Field<ScreenManager>(form, "screenManager").AddRungElement(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(0), 1), new ScriptInstruction(Point.Empty).GetCoilType(), operands, EnumDataTypes.NoDataType, false);
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                var (manager, simPLC) = SimTests.Download(ladder, ladder.GetPlc());

                manager.WriteOneBitOperand(new MonitorOperand("I0000"), true);
                simPLC.RunProcess();

                Assert.Equal(1, (int)manager.ReadWordOperand(new MonitorOperand("D0000")));
            }
        }
    }
}
