using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using PropertySheetManager;
using PropertySheetManager.GirdProperties;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ladder property sheet of a selected instruction, built by LDRPropertySheetHandler and
    /// edited through its grid item as the PropertyGrid edits it.
    /// </summary>
    public class LdrsheetsTests
    {
        [Fact]
        public void AnEditOfTheTagNameInTheSheetOfAnOutputHandsItsNewOperandToTheEditor()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider tags = new TagProvider();
            SymbolTable symbols = new SymbolTable(-1);
            tags.AddSymbolTable(symbols);
            Output output = new Output(new Point(0, 0));
            output.SetOperand(0, new OperandStruct(EnumOperandFieldType.Device, false, "Q0000"));
            symbols.CheckAndAdd("Q0000");

            // The editor's part: the operands the sheet hands back (one entry a rung element
            // operand) replace those of the selected instruction.
            List<OperandStruct> handedBack = null;
            LDRPropertySheetHandler handler = new LDRPropertySheetHandler();
            handler.GetSymbolReference = (operands, instructionId, dataType) => handedBack = new List<OperandStruct>(operands);
            handler.AfterPropertyUpdationCompleted += (sender, e) => { };
            handler.UpdateRungElementForPropertySheet += (sender, e) => { };

            LDRPropertyGridItem item = handler.GetPropertiesOfSelectedInstruction(output, tags, symbols, ladder, ladder);
            PropertyDescriptor tagName = TypeDescriptor.GetProperties(item)["TagName_0"];
            tagName.SetValue(item, "M0010");

            // One entry a rung element operand: the output's only operand is now M0010.
            Assert.NotNull(handedBack);
            Assert.Equal("M0010", Assert.Single(handedBack).AllocationNumber);
        }

        [Fact]
        public void TheEmailEditorOfTheSheetsOpensOnCopiesOfTheLadderEmailsWithTheGivenEmailSelected()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider tags = new TagProvider();
            tags.AddSymbolTable(new SymbolTable(-1));
            ladder.Emails.EmailList[2].Subject = "Pump stopped";

            using (EmailEditorDialog editor = new EmailEditorDialog(ladder, 2, tags))
            {
                Assert.Equal(3, editor.SelectedEmailEditorNumber);
                Assert.Equal("Pump stopped", editor.GetCurrentSelectedEmail().Subject);
                editor.GetCurrentSelectedEmail().Subject = "Edited";
            }
            Assert.Equal("Pump stopped", ladder.Emails.EmailList[2].Subject);
        }
    }
}
