/*
 * A resizable dialog that lists the devices of two address-to-description maps, data registers
 * first and then internal relays, each with its tag name from the symbol table. Clicking OK runs
 * btnOK_Click before the dialog closes with DialogResult.OK. btnOK_Click walks the same maps again
 * and writes each description into the symbol table: it adds a symbol for an address that has none
 * and fills only empty comments on existing symbols. Cancel and closing the window write nothing.
 * Without a symbol table, the tag column stays blank and OK writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.ResourceManagement;

namespace DialogManager
{
    /// <summary>
    /// Shows which device of an instruction's or module's register block holds what: one row per
    /// data register and one per internal relay (device, tag name, what it holds). OK writes each
    /// description as the comment of a device that has none yet; the caller shows the same texts
    /// beside its own device boxes.
    /// </summary>
    public class DataRegisterAllocation : Form
    {
        private readonly ISymbolTable symbolTable;
        private readonly Dictionary<string, string> dataRegisterAllocation;
        private readonly Dictionary<string, string> internalRelayAllocation;
        private DataGridView grdAllocation;

        /// <summary>
        /// Builds the table from the two address-to-description maps (either may be null or
        /// empty); a positive command ID names the instruction in the caption.
        /// </summary>
        public DataRegisterAllocation(int commandID, ISymbolTable symbolTable, Dictionary<string, string> dataRegisterAllocation, Dictionary<string, string> internalRelayAllocation)
        {
            // The maps are kept by reference and read again on OK, so the comments written reflect
            // the maps as they are at that moment.
            this.symbolTable = symbolTable;
            this.dataRegisterAllocation = dataRegisterAllocation;
            this.internalRelayAllocation = internalRelayAllocation;
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            this.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_ALLOCATION", "Device Allocation");
            if (commandID > 0)
            {
                // The caption becomes the first instruction name, " - " and the title. With no
                // name found, the title stands alone.
                System.Collections.ArrayList names = dialogManager.GlobalConfigurationManager.GetInstructionName(commandID);
                if (names != null && names.Count > 0)
                {
                    this.Text = names[0] + " - " + this.Text;
                }
            }
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(560, 420);

            grdAllocation = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grdAllocation.Columns.Add("Device", xmlResourceManager.GetMLString("IDS_DEVICE_ADDRESS", "Device Address"));
            grdAllocation.Columns.Add("TagName", xmlResourceManager.GetMLString("IDS_TAG_NAME", "Tag Name"));
            grdAllocation.Columns.Add("Description", xmlResourceManager.GetMLString("IDS_DESCRIPTION", "Description"));
            // The other two columns keep the default weight of 100, so Description gets about
            // 250/450 of the filled width.
            grdAllocation.Columns[2].FillWeight = 250;
            AddRows(dataRegisterAllocation);
            AddRows(internalRelayAllocation);

            Button btnOK = new Button { Text = xmlResourceManager.GetMLString("IDS_OK", "OK"), DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Button btnCancel = new Button { Text = xmlResourceManager.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            // The panel is not docked yet, so its default width of 200 is used: Cancel goes to X
            // 117 and OK to 34 for 75-pixel buttons. The Top|Right anchor keeps that 8-pixel right
            // margin once docking widens the panel.
            btnCancel.Location = new Point(buttons.Width - btnCancel.Width - 8, 6);
            btnOK.Location = new Point(btnCancel.Left - btnOK.Width - 8, 6);
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            btnOK.Click += btnOK_Click;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            // The grid is added before the bottom-docked panel. The panel is therefore laid out
            // first, and the filled grid takes the space above it.
            this.Controls.Add(grdAllocation);
            this.Controls.Add(buttons);
        }

        private void AddRows(Dictionary<string, string> allocation)
        {
            if (allocation == null)
            {
                return;
            }
            foreach (KeyValuePair<string, string> entry in allocation)
            {
                // The tag column is blank when there is no symbol table, or when GetTagName
                // returns the address itself.
                string tagName = symbolTable != null ? symbolTable.GetTagName(entry.Key) : string.Empty;
                grdAllocation.Rows.Add(entry.Key, tagName == entry.Key ? string.Empty : tagName, entry.Value);
            }
        }

        /// <summary>
        /// Gives each listed device without a comment its description as comment.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a symbol table, OK only closes the dialog.
            if (symbolTable == null)
            {
                return;
            }
            foreach (Dictionary<string, string> allocation in new[] { dataRegisterAllocation, internalRelayAllocation })
            {
                if (allocation == null)
                {
                    continue;
                }
                foreach (KeyValuePair<string, string> entry in allocation)
                {
                    ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(entry.Key);
                    // An address with no symbol gets a new entry through Add, with the description
                    // as the second argument. An existing symbol is changed only when its comment
                    // is empty, so comments already written are kept.
                    if (symbol == null)
                    {
                        symbolTable.Add(entry.Key, entry.Value, entry.Key);
                    }
                    else if (string.IsNullOrEmpty(symbol.GetComment()))
                    {
                        symbol.SetComment(entry.Value);
                    }
                }
            }
        }
    }
}
