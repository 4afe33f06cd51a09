using WindLDR;
using WindLDR.DataClasses;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tags on the operands of an instruction placed by its dialog.
    /// </summary>
    public class OperandTagsTests
    {
        /// <summary>
        /// A MOV(W) D0 D10 set up in its dialog, D0010 tagged "Dest" with a comment afterwards: Comment Download counts
        /// the tag.
        /// </summary>
        [Fact]
        public void CommentDownloadCountsATagOnTheOperandOfAMovPlacedByItsDialog()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                CoordinateAndScaleInstructionTests.Place(form, "MOV", string.Empty, 0, 1, dialog => CoordinateAndScaleInstructionTests.Ok(dialog, ("txtSourceTagName", "D0"), ("txtDestinationTagName", "D10")));
                Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                SymbolTable symbols = CommandsTests.Field<SymbolTable>(form, "symbolTable");
                symbols.Add("Dest", "moved", "D0010");
                ladder.UpdateCommentDownloadData(symbols, false);
                Assert.NotEqual(0, ladder.GetDataSizeForCommentDownload((int)CommentSettings.VariableNameAndComment));
            }
        }

        /// <summary>
        /// A comment typed in the MOV dialog for D1 D10 is in the tag file the Tag Editor opens on, which it saves and
        /// the project reads back when it closes.
        /// </summary>
        [Fact]
        public void ACommentTypedInTheMovDialogIsInTheTagEditor()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                CoordinateAndScaleInstructionTests.Place(form, "MOV", string.Empty, 0, 1, dialog => CoordinateAndScaleInstructionTests.Ok(dialog, ("txtSourceTagName", "D0"), ("txtDestinationTagName", "D10"), ("txtDestinationComment", "Moved value")));
                string shown = null;
                CommandsTests.Answer(editor =>
                {
                    shown = new TagFileSerializer().Read(WindLDR.Globals.Functions.GlobalFunctions.ProjectTemporaryFolderPath + "Main", new SymbolTable(-1)).GetCommentUsingAllocationNumber("D0010");
                    editor.Close();
                });
                form.ExecuteCommand(WindLDR.Globals.Constants.MenuButtonOptions.TagEditor);
                Assert.Equal("Moved value", shown);
            }
        }
    }
}
