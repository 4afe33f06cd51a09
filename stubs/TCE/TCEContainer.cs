// Stands in for the tag/comment editor library (TCE): the editor panel. A tree of the program
// files and their device types, and a grid of the devices of the chosen type (address, tag name,
// comment, use count) where tag names and comments are edited.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common.Multilang;
using Data;
using Data.Core;
using Data.Gradual;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

namespace TCE.Controls
{
    /// <summary>
    /// The panel a host window shows: the editor panel of TCEManager.
    /// </summary>
    public class TCEContainer : UserControl
    {
        public TCEContainer()
        {
            TCEMain main = TCEManager.Instance.TCEMain;
            main.Dock = DockStyle.Fill;
            Controls.Add(main);
        }

        /// <summary>
        /// Shows the current program files and devices.
        /// </summary>
        public void UpdateView()
        {
            TCEManager.Instance.TCEMain.UpdateView();
        }
    }

    /// <summary>
    /// The device tree and the tag grid.
    /// </summary>
    public class TCEMain : UserControl
    {
        private readonly TCEManager manager;
        private readonly Label captionLabel = new Label() { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ComboBox sectionCombo = new ComboBox() { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
        private readonly DataGridView grid = new DataGridView()
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = Color.White
        };
        private readonly HashSet<string> hiddenProgramFiles = new HashSet<string>();
        private string shownDeviceType = string.Empty;

        public TCEMain(TCEManager manager)
        {
            this.manager = manager;
            TCETreeView = new TreeView() { Dock = DockStyle.Left, Width = 180, HideSelection = false };
            mnuDelete = new ToolStripMenuItem(ResourceManager.Instance.GetString("DELETE_0"), null, (s, e) => DeleteSelectedRows()) { Enabled = false };
            Delete = new Button() { Text = ResourceManager.Instance.GetString("DELETE_0"), Dock = DockStyle.Right, Enabled = false };
            btnEditABTag = new Button() { Text = ResourceManager.Instance.GetString("EDIT_AB_TAG_0"), Dock = DockStyle.Right, Enabled = false };
            // The texts follow the language loaded later (the starter's).
            ResourceManager.Instance.RefreshUI += ShowTexts;
            Disposed += (s, e) => ResourceManager.Instance.RefreshUI -= ShowTexts;
            Delete.Click += (s, e) => DeleteSelectedRows();
            btnEditABTag.Click += (s, e) => ImportABTagFile();
            grid.ContextMenuStrip = new ContextMenuStrip();
            grid.ContextMenuStrip.Items.Add(mnuDelete);
            grid.CellEndEdit += Grid_CellEndEdit;
            // A sorted view moves an edited row at once, and the grid then rebuilds its rows while
            // it still leaves the edited cell, which then belongs to none of them: a sort is taken
            // into the table's own row order instead, and the view stays unsorted.
            grid.Sorted += (s, e) =>
            {
                DataTable table = (DataTable)grid.DataSource;
                DataTable sorted = table.DefaultView.ToTable();
                table.DefaultView.Sort = string.Empty;
                table.Rows.Clear();
                table.Merge(sorted);
            };
            grid.SelectionChanged += (s, e) => { mnuDelete.Enabled = Delete.Enabled = grid.SelectedRows.Count > 0; };
            TCETreeView.AfterSelect += (s, e) => ShowNode(e.Node);
            sectionCombo.SelectedIndexChanged += (s, e) => ShowDeviceType(sectionCombo.SelectedIndex);

            Panel buttons = new Panel() { Dock = DockStyle.Top, Height = 26 };
            buttons.Controls.Add(captionLabel);
            buttons.Controls.Add(Delete);
            buttons.Controls.Add(btnEditABTag);
            captionLabel.Dock = DockStyle.Fill;
            Panel right = new Panel() { Dock = DockStyle.Fill };
            right.Controls.Add(grid);
            right.Controls.Add(sectionCombo);
            Controls.Add(right);
            Controls.Add(new Splitter() { Dock = DockStyle.Left });
            Controls.Add(TCETreeView);
            Controls.Add(buttons);
        }

        public TreeView TCETreeView { get; private set; }
        public ToolStripMenuItem mnuDelete { get; private set; }
        public Button Delete { get; private set; }
        public Button btnEditABTag { get; private set; }

        public DataGridView Grid
        {
            get { return grid; }
        }

        public string Caption
        {
            get { return captionLabel.Text; }
            set { captionLabel.Text = value; }
        }

        private void ShowTexts()
        {
            mnuDelete.Text = Delete.Text = ResourceManager.Instance.GetString("DELETE_0");
            btnEditABTag.Text = ResourceManager.Instance.GetString("EDIT_AB_TAG_0");
        }

        /// <summary>
        /// Rebuilds the tree: a node for each program file with a node for each of its device
        /// types and one for tag names without an address.
        /// </summary>
        public void UpdateView()
        {
            TCETreeView.BeginUpdate();
            TCETreeView.Nodes.Clear();
            foreach (Document document in manager.DocMgr.Documents.Values)
            {
                if (hiddenProgramFiles.Contains(document.PrgFileName))
                {
                    continue;
                }
                TreeNode fileNode = TCETreeView.Nodes.Add(document.PrgFileName, document.PrgFileName);
                if (document.DeviceProperties != null)
                {
                    foreach (IDeviceProperty property in document.DeviceProperties.Values)
                    {
                        fileNode.Nodes.Add(property.DisplayText, property.DisplayText);
                    }
                }
                string unallocated = ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME");
                fileNode.Nodes.Add(unallocated, unallocated);
                fileNode.Expand();
            }
            TCETreeView.EndUpdate();
            RefreshGrid();
        }

        public void ShowProgramFile(string programFile, bool show)
        {
            if (show)
            {
                hiddenProgramFiles.Remove(programFile);
            }
            else
            {
                hiddenProgramFiles.Add(programFile);
            }
            UpdateView();
        }

        /// <summary>
        /// Generates the device rows of the shown type again (after tag names changed).
        /// </summary>
        public void RefreshGrid()
        {
            if (!string.IsNullOrEmpty(shownDeviceType))
            {
                ShowDeviceType(Math.Max(0, sectionCombo.SelectedIndex));
            }
        }

        /// <summary>
        /// Shows the device's program file and type and selects its row.
        /// </summary>
        public void ShowDevice(Device device)
        {
            Document document;
            if (device == null || !manager.DocMgr.Documents.TryGetValue(device.ProgramFileName ?? string.Empty, out document))
            {
                document = manager.DocMgr.ActiveDocument;
            }
            if (document == null)
            {
                return;
            }
            IDeviceProperty property = document.GetDeviceProperty(device.AllocationNo.Replace(" ", ""));
            string type = property == null ? ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME") : property.DisplayText;
            TreeNode[] nodes = TCETreeView.Nodes.Find(document.PrgFileName, false);
            if (nodes.Length > 0 && nodes[0].Nodes.ContainsKey(type))
            {
                TCETreeView.SelectedNode = nodes[0].Nodes[type];
            }
            string key = string.IsNullOrEmpty(device.Key) ? device.AllocationNo.Replace(" ", "") : device.Key;
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (Convert.ToString(row.Cells[(int)enumDeviceTableColumn.ALLOCATION_NO_FOR_REPLACE].Value) == key)
                {
                    grid.ClearSelection();
                    row.Selected = true;
                    grid.FirstDisplayedScrollingRowIndex = row.Index;
                    break;
                }
            }
        }

        /// <summary>
        /// Deletes the selected AB tag (its element in the AB tag file) when ok.
        /// </summary>
        public void DeleteABTagNode(bool ok)
        {
            Document document = manager.DocMgr.ActiveDocument;
            TreeNode node = TCETreeView.SelectedNode;
            if (!ok || node == null || document == null || document.ActiveABTagDocument == null)
            {
                return;
            }
            string name = node.FullPath.Split(';')[0].Split('\\')[node.FullPath.Split(';')[0].Split('\\').Length - 1];
            System.Xml.XmlNodeList elements = document.ActiveABTagDocument.SelectNodes(string.Format("/TagInfo//*[@Name='{0}']", name.Replace("'", "")));
            foreach (System.Xml.XmlNode element in elements)
            {
                element.ParentNode.RemoveChild(element);
            }
            document.SaveABTagFile(document.ActiveABTagDocument, manager.WorkingPath + document.TagFileName, false);
            node.Remove();
        }

        private Document DocumentOf(TreeNode node)
        {
            TreeNode fileNode = node.Parent ?? node;
            Document document;
            manager.DocMgr.Documents.TryGetValue(fileNode.Text, out document);
            return document;
        }

        private void ShowNode(TreeNode node)
        {
            Document document = DocumentOf(node);
            btnEditABTag.Enabled = document != null && document.PrgFile.HostPLCName == "Ethernet/IP(Logix Native Tag)";
            if (document == null || node.Parent == null)
            {
                return;
            }
            if (manager.DocMgr.ActiveDocument != document)
            {
                manager.DocMgr.OpenDocument(document.PrgFileName);
            }
            manager.SelectedProgramFile = document.PrgFileName;
            shownDeviceType = node.Text;
            IDeviceProperty property = null;
            if (document.DeviceProperties != null)
            {
                document.DeviceProperties.TryGetValue(node.Text, out property);
                if (property == null)
                {
                    foreach (IDeviceProperty candidate in document.DeviceProperties.Values)
                    {
                        if (candidate.DisplayText == node.Text)
                        {
                            property = candidate;
                        }
                    }
                }
            }
            sectionCombo.Items.Clear();
            if (property != null && property.Sections.Count > 1)
            {
                foreach (Common.Section section in property.Sections)
                {
                    sectionCombo.Items.Add(new Grad(property).FormatAddress(section.Min) + " - " + new Grad(property).FormatAddress(section.Max));
                }
            }
            sectionCombo.Visible = sectionCombo.Items.Count > 0;
            if (sectionCombo.Visible)
            {
                sectionCombo.SelectedIndex = 0;
            }
            else
            {
                ShowDeviceType(0);
            }
        }

        private void ShowDeviceType(int section)
        {
            Document document = manager.DocMgr.ActiveDocument;
            if (document == null || string.IsNullOrEmpty(shownDeviceType))
            {
                return;
            }
            document.PositionID = Math.Max(0, section);
            document.GenerateDevice(shownDeviceType);
            grid.DataSource = document.AssociatedDataTables("DeviceTable");
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.ReadOnly = column.Index != (int)enumDeviceTableColumn.TAG_NAME && column.Index != (int)enumDeviceTableColumn.COMMENT;
                column.Visible = column.Index >= (int)enumDeviceTableColumn.OPERAND_TYPE && column.Index <= (int)enumDeviceTableColumn.USED;
            }
        }

        /// <summary>
        /// A tag name or comment typed in the grid becomes the device's.
        /// </summary>
        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Document document = manager.DocMgr.ActiveDocument;
            DataRowView view = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (document == null || view == null)
            {
                return;
            }
            DataRow row = view.Row;
            string allocation = Convert.ToString(row[(int)enumDeviceTableColumn.ALLOCATION_NO]);
            string tag = Convert.ToString(row[(int)enumDeviceTableColumn.TAG_NAME]);
            string key = Convert.ToString(row[(int)enumDeviceTableColumn.ALLOCATION_NO_FOR_REPLACE]);
            Device_CrossREF device = new Device_CrossREF(allocation)
            {
                Key = string.IsNullOrEmpty(key) ? tag : key,
                Tag = tag,
                Comment = Convert.ToString(row[(int)enumDeviceTableColumn.COMMENT]),
                DeviceType = shownDeviceType,
                TagFileName = document.TagFileName,
                ProgramFileName = document.PrgFileName
            };
            IDevice_CrossREF known;
            document.Devices.TryGetValue(device.Key, out known);
            if (e.ColumnIndex == (int)enumDeviceTableColumn.TAG_NAME && tag.Length > 0)
            {
                try
                {
                    CheckTag(document, device);
                }
                catch (Exception ex)
                {
                    row[(int)enumDeviceTableColumn.TAG_NAME] = known == null ? string.Empty : known.Tag;
                    MessageBox.Show(this, ex.Message, ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (known != null)
            {
                device.CrossRefList = new List<CrossReference_CrossREF>(known.CrossRefList);
                device.Used = known.Used;
            }
            manager.DocMgr.UpdateDevice(device);
        }

        /// <summary>
        /// Throws when the device's tag is no valid tag name or is already another device's tag.
        /// </summary>
        private static void CheckTag(Document document, Device_CrossREF device)
        {
            new TCE.Core.TCEValidator().ValidateTag(device.Tag, device.AllocationNo);
            foreach (IDevice_CrossREF other in document.Devices.Values)
            {
                if (other.Tag == device.Tag && other.Key.Replace(" ", "") != device.Key.Replace(" ", ""))
                {
                    throw new ArgumentException(ResourceManager.Instance.GetString("TAGCOMMENT_DUPLICATETAGMANE") + " " + device.Tag
                        + " " + ResourceManager.Instance.GetString("TAGCOMMENT_DUPLICATEALLOCATION") + " " + other.AllocationNo);
                }
            }
        }

        /// <summary>
        /// Clears the tag names and comments of the selected rows.
        /// </summary>
        private void DeleteSelectedRows()
        {
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                row.Cells[(int)enumDeviceTableColumn.TAG_NAME].Value = string.Empty;
                row.Cells[(int)enumDeviceTableColumn.COMMENT].Value = string.Empty;
                Grid_CellEndEdit(grid, new DataGridViewCellEventArgs((int)enumDeviceTableColumn.TAG_NAME, row.Index));
            }
            RefreshGrid();
        }

        /// <summary>
        /// Imports an AB tag export (L5K or CSV) into the tag file of the active document.
        /// </summary>
        private void ImportABTagFile()
        {
            Document document = manager.DocMgr.ActiveDocument;
            if (document != null)
            {
                new ImportABTag(document, manager.DocMgr, document.TagFileName).Read(string.Empty);
                UpdateView();
            }
        }
    }
}
