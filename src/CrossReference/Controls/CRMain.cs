/*
 * Hosts two read-only grids, one per cross-reference table, in a split container with the ladder
 * grid above the screen grid. RefreshCrossReference takes both tables from the active CRefDocument
 * and rebinds a grid only when the document holds a different table object. SetGridSettings then
 * sets column visibility and width by fixed column index, so it depends on the bound columns
 * already being there. The ladder table's hidden program ID and point columns let
 * SelectCrossReferenceRow find a row, and each grid gets its own menu that copies the selected
 * rows to the clipboard.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Data.Core;
using TCE.ICore.Data;
using TCE.ICore.EvtArgs;

namespace CrossReference.Controls
{
    /// <summary>
    /// The cross-reference grids: the uses of the active device in controller programs (ladder and
    /// function-block columns) and in display screens, each in a panel with a title.
    /// </summary>
    public class CRMain : UserControl
    {
        /// <summary>
        /// A titled panel holding one grid.
        /// </summary>
        public class CRGridPanel : Panel
        {
            public CRGridPanel(string title)
            {
                Grid = new DataGridView()
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    RowHeadersVisible = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                    BackgroundColor = Color.White
                };
                TitlePanel = new Label() { Dock = DockStyle.Top, Height = 20, Text = title, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.LightSteelBlue };
                // The grid is added before the label. Docking lays out the last added control
                // first, so the top-docked title takes its 20-pixel strip and the filled grid gets
                // the rest.
                Controls.Add(Grid);
                Controls.Add(TitlePanel);
            }

            public Label TitlePanel { get; private set; }

            public DataGridView Grid { get; private set; }
        }

        /// <summary>
        /// Ladder-grid column indexes that SetGridSettings always hides and SelectCrossReferenceRow
        /// matches on, together with the rung in column 2.
        /// </summary>
        private const int COL_PROGRAM_ID = 0;
        private const int COL_POINT = 9;
        private readonly CRGridPanel ldrPanel = new CRGridPanel("Ladder");
        private readonly CRGridPanel wnvPanel = new CRGridPanel("Screen");
        /// <summary>
        /// Horizontal orientation stacks Panel1 above Panel2, which puts the ladder grid on top and
        /// the screen grid below it.
        /// </summary>
        private readonly SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        private DataTable ldrCRefTable;
        private DataTable wnvCRefTable;

        public CRMain()
        {
            ldrPanel.Dock = DockStyle.Fill;
            wnvPanel.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(ldrPanel);
            split.Panel2.Controls.Add(wnvPanel);
            Controls.Add(split);
        }

        public CRGridPanel LDRPanel
        {
            get { return ldrPanel; }
        }

        public CRGridPanel WNVPanel
        {
            get { return wnvPanel; }
        }

        public DataTable LDRCRefTable
        {
            get { return ldrCRefTable; }
            set
            {
                ldrCRefTable = value;
                // Binding a new table makes the grid build its columns again.
                // DocMgr_FormatCrossRefDataGrid runs SetGridSettings after the refresh so that the
                // settings land on the bound columns.
                ldrPanel.Grid.DataSource = value;
            }
        }

        public DataTable WNVCRefTable
        {
            get { return wnvCRefTable; }
            set
            {
                wnvCRefTable = value;
                wnvPanel.Grid.DataSource = value;
            }
        }

        /// <summary>
        /// Disabling a panel also disables its grid, which turns off selection and the copy menu.
        /// </summary>
        public void EnableControls(bool state)
        {
            ldrPanel.Enabled = state;
            wnvPanel.Enabled = state;
        }

        /// <summary>
        /// The grids' menu: copy the selected rows as tab-separated text.
        /// </summary>
        public void ConstructContextMenu()
        {
            foreach (CRGridPanel panel in new[] { ldrPanel, wnvPanel })
            {
                DataGridView grid = panel.Grid;
                ContextMenuStrip menu = new ContextMenuStrip();
                // The lambda captures the local grid of this pass through the loop, so each menu's
                // copy item copies from its own grid.
                menu.Items.Add(Common.Multilang.ResourceManager.Instance.GetString("COPY"), null, (s, e) => CopySelectedRows(grid));
                grid.ContextMenuStrip = menu;
            }
        }

        /// <summary>
        /// Builds one line per selected row from the visible columns only, with a tab after every
        /// value, so each line ends in a tab. For visible values 5 and "X0", the line is "5\tX0\t".
        /// Rows come in SelectedRows order, which need not be the order shown on screen.
        /// </summary>
        private static void CopySelectedRows(DataGridView grid)
        {
            StringBuilder text = new StringBuilder();
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if (grid.Columns[i].Visible)
                    {
                        text.Append(row.Cells[i].FormattedValue).Append('\t');
                    }
                }
                text.AppendLine();
            }
            // Clipboard.SetText rejects an empty string, so with no row selected the clipboard is
            // left as it was.
            if (text.Length > 0)
            {
                Clipboard.SetText(text.ToString());
            }
        }

        /// <summary>
        /// Shows the cross-reference tables of the active document.
        /// </summary>
        public void RefreshCrossReference()
        {
            // When there is no active document, or it is not a CRefDocument, the method returns
            // and the grids keep their last tables.
            CRefDocument document = CrossRefManager.Instance.DocMgr.ActiveDocument as CRefDocument;
            if (document == null)
            {
                return;
            }
            // The tables are compared by reference and reassigned only when they change. This
            // avoids rebinding, which would rebuild the columns and drop their settings and
            // selection. Refresh below repaints in either case, so changed row values still show.
            if (LDRCRefTable != document.LDRCRefTable)
            {
                LDRCRefTable = document.LDRCRefTable;
            }
            if (WNVCRefTable != document.WNVCRefTable)
            {
                WNVCRefTable = document.WNVCRefTable;
            }
            ldrPanel.Grid.Refresh();
            wnvPanel.Grid.Refresh();
        }

        /// <summary>
        /// Column widths and visibility from the cross-reference display settings: ladder columns
        /// or function-block columns, by the program type.
        /// </summary>
        public void SetGridSettings()
        {
            // The fbd flag picks which ladder columns may show: columns 1 to 8 in ladder mode and
            // 10 to 14 in function-block mode. Each of these shows only if its own setting is on.
            Config.Core.CRWDisplaySettings settings = Config.ConfigManager.Instance.CRWDispSettting;
            bool fbd = CrossRefManager.Instance.IsApplicationInFBDMode;
            DataGridView grid = ldrPanel.Grid;
            // The count checks keep the fixed indexes in range. Until a table with at least 15
            // (ladder) or 5 (screen) columns is bound, that grid is left untouched instead of
            // throwing.
            if (grid.Columns.Count >= 15)
            {
                SetColumn(grid, COL_PROGRAM_ID, false, 0);
                SetColumn(grid, 1, !fbd && settings.ShowProgramNameColumn, settings.ProgramNameWidth);
                SetColumn(grid, 2, !fbd && settings.ShowRungCoulmn, settings.RungWidth);
                SetColumn(grid, 3, !fbd && settings.ShowLineCoulmn, settings.LineWidth);
                SetColumn(grid, 4, !fbd && settings.ShowSymbolCoulmn, settings.SymbolWidth);
                SetColumn(grid, 5, !fbd && settings.ShowTagNameCoulmn, settings.TagNameWidth);
                SetColumn(grid, 6, !fbd && settings.ShowDataTypeCoulmn, settings.DataTypeWidth);
                SetColumn(grid, 7, !fbd && settings.ShowRepeatCoulmn, settings.RepeatWidth);
                SetColumn(grid, 8, !fbd && settings.ShowCommentCoulmn, settings.CommentWidth);
                SetColumn(grid, COL_POINT, false, 0);
                SetColumn(grid, 10, fbd && settings.FbdShowProgramNameColumn, settings.FbdProgramNameWidth);
                SetColumn(grid, 11, fbd && settings.FbdShowBlockTypeCoulmn, settings.FbdBlockTypeWidth);
                SetColumn(grid, 12, fbd && settings.FbdShowDeviceAddrColumn, settings.FbdDeviceAddressWidth);
                SetColumn(grid, 13, fbd && settings.FbdShowParameterCoulmn, settings.FbdParameterWidth);
                SetColumn(grid, 14, fbd && settings.FbdShowDataTypeCoulmn, settings.FbdDataTypeWidth);
            }
            grid = wnvPanel.Grid;
            if (grid.Columns.Count >= 5)
            {
                SetColumn(grid, 0, settings.ShowScreenTypeColumn, settings.ScreenTypeWidth);
                SetColumn(grid, 1, settings.ShowScreenNoColumn, settings.ScreenNoWidth);
                // Columns 2 and 4 of the screen grid keep the visibility and width that binding
                // gave them.
                SetColumn(grid, 3, settings.ShowPartNameCoulmn, settings.PartNameWidth);
            }
        }

        /// <summary>
        /// A width of 0 or less leaves the column's current width as it is. The hidden ID and point
        /// columns pass 0 for this reason.
        /// </summary>
        private static void SetColumn(DataGridView grid, int index, bool visible, int width)
        {
            grid.Columns[index].Visible = visible;
            if (width > 0)
            {
                grid.Columns[index].Width = width;
            }
        }

        /// <summary>
        /// Selects the ladder row of the program, rung and element position given.
        /// </summary>
        public void SelectCrossReferenceRow(int programID, int rungNo, Point elementPoint)
        {
            DataGridView grid = ldrPanel.Grid;
            string id = CrossReferenceGlobalFunctions.ConvertToString(programID);
            string rung = CrossReferenceGlobalFunctions.ConvertToString(rungNo);
            string point = CrossReferenceGlobalFunctions.ConvertToStringFromPoint(elementPoint.X, elementPoint.Y);
            // The selection is cleared first, so when no row matches, no row is left selected.
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Matching is done on strings. Convert.ToString turns a null or DBNull cell into
                // an empty string, so such a row never matches a non-empty key.
                if (Convert.ToString(row.Cells[COL_PROGRAM_ID].Value) == id && Convert.ToString(row.Cells[2].Value) == rung
                    && Convert.ToString(row.Cells[COL_POINT].Value) == point)
                {
                    row.Selected = true;
                    // CurrentCell cannot be set to a hidden cell, since that throws. In
                    // function-block mode, where column 1 is hidden, the row is selected without
                    // moving the current cell.
                    if (grid.Columns[1].Visible)
                    {
                        grid.CurrentCell = row.Cells[1];
                    }
                    // Only the first matching row is selected.
                    break;
                }
            }
        }

        /// <summary>
        /// On a program file change, the tables are reloaded but the column settings are not
        /// applied again.
        /// </summary>
        public void TCEHeaderInfo_ProgramFileChanged(object sender, EventArgs e)
        {
            RefreshCrossReference();
        }

        /// <summary>
        /// Refreshing first binds any new tables, so the column settings that follow are applied to
        /// the columns those tables produce.
        /// </summary>
        public void DocMgr_FormatCrossRefDataGrid(object sender, PrgFileEventArgs e)
        {
            RefreshCrossReference();
            SetGridSettings();
        }
    }
}
