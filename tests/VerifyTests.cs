using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Program verify: the details of a comparison of the project with the controller's program.
    /// </summary>
    public class VerifyTests
    {
        /// <summary>
        /// The function area settings details list each setting with its project and controller value; a setting that
        /// differs is shown in red, one that is equal is not.
        /// </summary>
        [Fact]
        public void VerifyDetailsShowTheSettingThatDiffersInRed()
        {
            CompareResult result = new CompareResult();
            result.CompareFASResult = new CompareResultRow("Function Area Settings", string.Empty, string.Empty);
            result.CompareFASResult.AddChildNode(new CompareResultRow("Run/Stop", "M0000", "M0000"));
            result.CompareFASResult.AddChildNode(new CompareResultRow("Keep", "M0010", "M0020"));

            using (ComparisonResultDisplay display = new ComparisonResultDisplay(result, 1))
            {
                DataGridView grid = (DataGridView)display.Controls["grdResult"];

                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("M0020", grid.Rows[2].Cells[2].Value);
                Assert.Equal(Color.Red, grid.Rows[2].DefaultCellStyle.ForeColor);
                Assert.NotEqual(Color.Red, grid.Rows[1].DefaultCellStyle.ForeColor);
                Assert.Equal(Color.Red, grid.Rows[0].DefaultCellStyle.ForeColor);
            }
        }

        /// <summary>
        /// The verify's comparison of the project with the program read back finds them equal, and different once an
        /// instruction of the read-back program differs.
        /// </summary>
        [Fact]
        public void VerifyComparisonFindsTheProgramsEqualAndThenDifferentAfterAnInstructionChanged()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder project = WithMnemonics("LOD I0000", "OUT Q0000");

            CompareResult same = new CompareResult();
            project.CompareUploadedLadder(WithMnemonics("LOD I0000", "OUT Q0000"), same, false);
            Assert.True(same.IsUserProgramEqual);
            Assert.True(same.IsFASEqual);

            CompareResult different = new CompareResult();
            project.CompareUploadedLadder(WithMnemonics("LOD I0001", "OUT Q0000"), different, false);
            Assert.False(different.IsUserProgramEqual);
        }

        /// <summary>
        /// On the FC5A book (FC5A-D16RX1) Verify's user program takes the subroutines' rungs too: the project read
        /// back as Verify reads it is different from the one whose subroutine 0 Sub1 has LOD I5 instead of LOD I3.
        /// </summary>
        [Fact]
        public void VerifyOnTheFc5aBookComparesTheSubroutines()
        {
            ILadder[] read = new[] { "LOD I0003", "LOD I0005" }.Select(line =>
            {
                var (ladder, table, _) = SimTests.Convert(EnumPLCTypes.FC5A_D16R, "LOD I0000", "OUT Q0000");
                ISubroutine subroutine = ladder.CreateNewSubroutine(0, "Sub1");
                ladder.AddSubroutine(subroutine);
                ((IProgram)subroutine).MnemonicList = SimTests.Convert(EnumPLCTypes.FC5A_D16R, line, "OUT Q0003").ladder.MnemonicList;
                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, table));
                return ReadAsVerifyReads(ladder, table);
            }).ToArray();
            CompareResult result = new CompareResult();
            read[0].CompareUploadedLadder(read[1], result, false);
            Assert.False(result.IsUserProgramEqual);
        }

        /// <summary>
        /// Verify compares the tags and comments that came back: the FC6A-C24 project with I0 "Start" and the
        /// comment data (Variable Name And Comment) read back as Verify reads it is equal to the same one, and different
        /// from the one whose I0 comment was changed.
        /// </summary>
        [Fact]
        public void VerifyFindsTheCommentsEqualAndDifferentAfterACommentChanged()
        {
            ILadder[] read = new[] { "startbtn", "startbtn", "start button" }.Select(comment =>
            {
                Ladder ladder = SimTests.Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "OUT Q0000").ladder;
                // The tag as the Tag Editor leaves it.
                WindLDR.TagManager.SymbolTable table = new WindLDR.TagManager.SymbolTable(-1);
                table.Add("Start", comment, "I0000");
                table.CheckAndAdd("Q0000");
                ladder.SetCommentDownloadSetting((int)WindLDR.DataClasses.CommentSettings.VariableNameAndComment, true);
                ladder.UpdateCommentDownloadData(table, false);
                return ReadAsVerifyReads(ladder, table);
            }).ToArray();
            CompareResult same = new CompareResult();
            read[0].CompareUploadedLadder(read[1], same, false);
            Assert.True(same.IsCommentsEnabled && same.IsCommentsEqual);
            CompareResult different = new CompareResult();
            read[0].CompareUploadedLadder(read[2], different, false);
            Assert.False(different.IsCommentsEqual);
        }

        /// <summary>
        /// Verify on the FC6A book (FC6A-D16XXCEE) with MQTT on in both programs compares the project's one publish
        /// item with a program read back without any: the settings are found different.
        /// </summary>
        [Fact]
        public void VerifyOnTheFc6aBookComparesPublishListsOfDifferentLength()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_D16XXCEE;
            Ladder[] both = new[] { 1, 0 }.Select(items =>
            {
                Ladder ladder = WithMnemonics("LOD I0000", "OUT Q0000");
                ladder.SetPlc(EnumPLCTypes.FC6A_D16XXCEE);
                ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings()).EnableMQTT = true;
                for (int i = 0; i < items; i++)
                {
                    ((WLRNV4CommonDialog.MQTT.DataClasses.MQTTTable)ladder.MQTT).PublishList.PublishItems.Add(new WLRNV4CommonDialog.MQTT.DataClasses.MQTTPublishItem());
                }
                return ladder;
            }).ToArray();
            CompareResult result = new CompareResult();
            both[0].CompareUploadedLadder(both[1], result, false);
            Assert.False(result.IsFASEqual);
        }

        /// <summary>
        /// The project's ladder written to its code file (with its comments) and read back, as Verify reads it.
        /// </summary>
        private static ILadder ReadAsVerifyReads(ILadder ladder, WindLDR.TagManager.SymbolTable table)
        {
            ProgramVerify verify = new ProgramVerify { UserProgramLadder = ladder };
            verify.DelConvertLadderToMnemonics = (ILadder program, ref string file, bool comments, bool size, bool check) =>
            {
                file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".cod");
                return new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(program, table, true) && new WindLDR.Serialization.LadderSerialiser().WriteCodeFile(file, program, table, comments);
            };
            Assert.True(verify.UpdateUserLadder());
            return CommandsTests.Field<ILadder>(verify, "userLadder");
        }

        private static Ladder WithMnemonics(params string[] lines)
        {
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            MnemonicList list = new MnemonicList();
            for (int i = 0; i < lines.Length; i++)
            {
                string[] parts = lines[i].Split(' ');
                list.AddMnemonic(new Mnemonic(new Point(i, 0), parts[0], parts[1]));
            }
            ladder.MnemonicList = list;
            return ladder;
        }
    }
}
