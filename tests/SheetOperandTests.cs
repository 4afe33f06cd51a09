using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PropertySheetManager.GirdProperties;
using WindLDR;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Operands typed in the property sheets of MOV and SCALE on a new FC6A project.
    /// </summary>
    public class SheetOperandTests
    {
        /// <summary> The sheet of the instruction the main window has selected. </summary>
        private static LDRPropertyGridItem Sheet(MainForm form)
        {
            typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            return Assert.IsType<LDRPropertyGridItem>(CommandsTests.Field<PropertyGrid>(form, "propertyGrid").SelectedObject);
        }

        private static string[] Listing(MainForm form)
        {
            LadderRampAndColumnTests.Convert(form, out string messages);
            Assert.Equal(string.Empty, messages);
            IMnemonicList listed = CommandsTests.Field<Ladder>(form, "ladder").GetRung(0).GetMnemonicList();
            return Enumerable.Range(0, listed.GetMnemonicCount()).Select(i => (listed.GetMnemonic(i).MnemonicCommand + " " + listed.GetMnemonic(i).Operand).Trim()).ToArray();
        }

        /// <summary>
        /// LOD I0 / MOV(W) D0 D10 set up in its dialog; D1 typed as D11 in its sheet: the
        /// rung converts as MOV(W) D0000 D0011 (the sheet made both operands 0).
        /// </summary>
        [Fact]
        public void MovOperandTypedInItsSheetConvertsWithIt()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                CoordinateAndScaleInstructionTests.Place(form, "MOV", string.Empty, 0, 1, dialog => CoordinateAndScaleInstructionTests.Ok(dialog, ("txtSourceTagName", "D0"), ("txtDestinationTagName", "D10")));
                LDRPropertyGridItem sheet = Sheet(form);
                TypeDescriptor.GetProperties(sheet)["TagName_1"].SetValue(sheet, "D11");
                Assert.Equal(new[] { "LOD I0000", "MOV(W)", "D0000", "D0011" }, Listing(form));
            }
        }

        /// <summary>
        /// LOD I0 / SCALE D0 D10 D20 M0 D30 typed in the bar; its sheet's D2 takes D331
        /// (it refused every value with "Not Initialized") and refuses D99999 as S1 does.
        /// </summary>
        [Fact]
        public void ScalesD2TypedInItsSheetIsTakenOrRefusedAsADevice()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                CoordinateAndScaleInstructionTests.Place(form, "SCALE", "D0 D10 D20 M0 D30", 0, 1);
                LDRPropertyGridItem sheet = Sheet(form);
                Assert.Empty(LdrsheetsTests.MessagesOf(() => TypeDescriptor.GetProperties(sheet)["TagName_4"].SetValue(sheet, "D331")));
                Assert.Equal("D0331", Listing(form).Last());
                sheet = Sheet(form);
                Assert.Equal(new[] { "SCALE has an invalid allocation number" }, LdrsheetsTests.MessagesOf(() => TypeDescriptor.GetProperties(sheet)["TagName_4"].SetValue(sheet, "D99999")));
            }
        }
    }
}
