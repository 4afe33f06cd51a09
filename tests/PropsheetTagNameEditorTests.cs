/*
 * Checks what the tag picker reports. A TagNameEditor over two tags in table -1 is shown, and a
 * row may be selected. Pressing the accept button then calls the selectedTag delegate with the
 * chosen symbol and table id, or with no symbol when nothing was selected.
 */
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tag picker that the property sheets' "..." buttons and the instruction dialogs open.
    /// </summary>
    public class PropsheetTagNameEditorTests
    {
        private static TagProvider CreateProvider()
        {
            SymbolTable table = new SymbolTable(-1);
            table.Add("Pump", "main pump", "M0010");
            table.Add("Valve", "inlet", "M0011");
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(table);
            return provider;
        }

        [Fact]
        public void TheChosenTagIsReportedWhenTheEditorCloses()
        {
            ISymbol reported = null;
            int reportedTable = 0;
            using (TagNameEditor editor = new TagNameEditor(CreateProvider(), -1))
            {
                editor.selectedTag = (symbol, id) => { reported = symbol; reportedTable = id; };
                // Shown modelessly so the test can select a row and click without a blocking modal
                // loop.
                editor.Show();
                ListView list = editor.Controls.OfType<ListView>().Single();
                // Valve is the tag on M0011, which the reported symbol must carry.
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "Valve").Selected = true;
                ((Button)editor.AcceptButton).PerformClick();
                editor.Close();
            }

            Assert.Equal("M0011", reported.GetAllocationNumber());
            Assert.Equal(-1, reportedTable);
        }

        [Fact]
        public void ClosingWithoutAChoiceReportsNoTag()
        {
            bool called = false;
            ISymbol reported = null;
            using (TagNameEditor editor = new TagNameEditor(CreateProvider(), -1))
            {
                editor.selectedTag = (symbol, id) => { called = true; reported = symbol; };
                editor.Show();
                ((Button)editor.AcceptButton).PerformClick();
                editor.Close();
            }

            // With no row selected the delegate still runs, and it receives null.
            Assert.True(called);
            Assert.Null(reported);
        }
    }
}
