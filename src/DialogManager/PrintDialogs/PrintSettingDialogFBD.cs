/*
 * Shows a print settings dialog for a program editor, with one check box for deleting blank pages
 * and a single grid row of three footer drop-downs that each offer the same five localized
 * choices. The constructor that takes an editor builds the grid with default choices. Load then
 * reads the saved settings for the editor's file and copies them into the controls. OK copies the
 * controls back, writes them to the file and to an INI section, and hands them to the editor.
 * Footer values are held as localized display text and become fixed keys only in the INI file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.Serialization;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.INIFileHandler;
using System.Security.AccessControl;


namespace DialogManager.PrintDialogs
{
    public partial class PrintSettingDialogFBD : Form
    {
        /// <summary>
        /// Shared by the load, OK and grid code, and replaced by whatever ReadPrintSettings returns
        /// when the form loads.
        /// </summary>
        private IPrintSettings printSettings = null;
        private CommonInterfaces.IProgramEditor ladder = null;
        ComboBox footerSetting1 = new ComboBox();
        ComboBox footerSetting2 = new ComboBox();
        ComboBox footerSetting3 = new ComboBox();

        /// <summary>
        /// Builds only the designer layout: ladder stays null and the footer grid is never created,
        /// though the load and OK handlers need both.
        /// </summary>
        public PrintSettingDialogFBD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Localizes the form, takes the editor's current settings and creates the footer grid with
        /// defaults that Load later overwrites.
        /// </summary>
        public PrintSettingDialogFBD(CommonInterfaces.IProgramEditor objLadder)
        {
            InitializeComponent();

            MultiLanguage.Default.UpdateStrings(this);
            ladder = objLadder;
            printSettings = ladder.PrintSettings;
            CreatePrintSettingGrid();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            LadderSerialiser serializer = new LadderSerialiser();
            try
            {
                // Copying the controls into printSettings first means the file and INI writes
                // below see the user's choices.
                UpdatePrintItemsSettings();
                new LadderSerialiser().WritePrintSettings(ladder.FileName, printSettings);

                //So that the print settings are restored after the application is closed and opened again
                INIFile inifile = INICollection.Instance.GetINIFile(LadderSerialiser.GetINIFilePath(false));
                // GeneralSettings is a bool, so the INI stores "True" or "False".
                inifile.WriteValue("FBDPrintSettings", "DeleteBlankPages", printSettings.Printitems.GeneralSettings.ToString());
                // The settings hold localized text, so each footer value is turned into a fixed
                // key and the INI value does not depend on the UI language.
                string footerItem1 = GetConstantStringForFooter(printSettings.Printitems.FooterSetting1.ToString());
                string footerItem2 = GetConstantStringForFooter(printSettings.Printitems.FooterSetting2.ToString());
                string footerItem3 = GetConstantStringForFooter(printSettings.Printitems.FooterSetting3.ToString());
                inifile.WriteValue("FBDPrintSettings", "FooterColumn1_1", footerItem1);
                inifile.WriteValue("FBDPrintSettings", "FooterColumn1_2", footerItem2);
                inifile.WriteValue("FBDPrintSettings", "FooterColumn1_3", footerItem3);
            }
            catch (Exception ex)
            {
                // A failure is only reported: execution goes on, so the settings are still given
                // to the editor and the dialog closes with OK.
                MessageBox.Show(ex.Message, XMLResourceManager.Default.GetMLString("ERROR_0", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ladder.PrintSettings = printSettings;
            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// So that the print settings are restored after the application is closed and opened again
        /// </summary>
        private string GetConstantStringForFooter(string footerItem)
        {
            // Text matching none of the five choices falls back to "PLCType"; for example, the
            // string returned for COVERSET_LADDERINFO_TITLE maps to "Title".
            string footerString = "PLCType";
            if (footerItem == XMLResourceManager.Default.GetMLString("NONE_0"))
            {
                footerString = "None";
            }
            else if (footerItem == XMLResourceManager.Default.GetMLString("PLC_TYPE_1"))
            {
                footerString = "PLCType";
            }
            else if (footerItem == XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_TITLE"))
            {
                footerString = "Title";
            }
            else if (footerItem == XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_CREATED"))
            {
                footerString = "CreatedOn";
            }
            else if (footerItem == XMLResourceManager.Default.GetMLString("IDS_PAGE_MAX_PAGE_01"))
            {
                footerString = "Page";
            }
            return footerString;
        }
        private void UpdatePrintItemsSettings()
        {
            printSettings.Printitems.GeneralSettings = chkDeleteBlankPages.Checked;
            // Reads the one row built by CreatePrintSettingGrid; cells 0, 1 and 2 hold footer
            // settings 1 to 3.
            printSettings.Printitems.FooterSetting1 = datagridViewPrintSettings.Rows[0].Cells[0].Value.ToString();
            printSettings.Printitems.FooterSetting2 = datagridViewPrintSettings.Rows[0].Cells[1].Value.ToString();
            printSettings.Printitems.FooterSetting3 = datagridViewPrintSettings.Rows[0].Cells[2].Value.ToString();
        }

        private void PrintSettingDialogFBD_Load(object sender, EventArgs e)
        {
            InitialisePrintSettingsDialog();
        }

        private void InitialisePrintSettingsDialog()
        {
            try
            {
                ISerializer serialiser = new LadderSerialiser();
                // Reloads from the editor's file and replaces both the editor's settings and this
                // form's copy, so the constructor's grid defaults are overwritten.
                ladder.PrintSettings = serialiser.ReadPrintSettings(ladder.FileName);
                printSettings = ladder.PrintSettings;
                SetPrintSettingsDialogControls();
            }
            catch (Exception exp)
            {
                // If reading fails, the controls keep the defaults set in the constructor.
                MessageBox.Show(exp.ToString());
            }
        }
        private void SetPrintSettingsDialogControls()
        {
            chkDeleteBlankPages.Checked = printSettings.Printitems.GeneralSettings;

            // These are the stored display strings, so they should match one of the five items
            // each combo cell was given.
            datagridViewPrintSettings.Rows[0].Cells[0].Value = printSettings.Printitems.FooterSetting1.ToString();
            datagridViewPrintSettings.Rows[0].Cells[1].Value = printSettings.Printitems.FooterSetting2.ToString();
            datagridViewPrintSettings.Rows[0].Cells[2].Value = printSettings.Printitems.FooterSetting3.ToString();
        }
        private void CreatePrintSettingGrid()
        {
            string none = XMLResourceManager.Default.GetMLString("NONE_0");
            string plcType = XMLResourceManager.Default.GetMLString("PLC_TYPE_1");
            string title = XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_TITLE");
            string createdOn = XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_CREATED");
            string page = XMLResourceManager.Default.GetMLString("IDS_PAGE_MAX_PAGE_01");
            // The same five choices, in this order, are used for all three footer positions.
            string[] items = { none, plcType, title, createdOn, page };
            // With no new-row placeholder and RowCount set to 1, the grid holds exactly the one
            // row that the other methods index as Rows[0].
            this.datagridViewPrintSettings.AllowUserToAddRows = false;
            datagridViewPrintSettings.RowHeadersVisible = false;
            datagridViewPrintSettings.ColumnHeadersVisible = false;

            DataGridViewComboBoxColumn settingColumn1 = new DataGridViewComboBoxColumn();
            DataGridViewComboBoxColumn settingColumn2 = new DataGridViewComboBoxColumn();
            DataGridViewComboBoxColumn settingColumn3 = new DataGridViewComboBoxColumn();

            // These are plain text columns; only their row-0 cells are swapped for combo-box cells
            // below.
            datagridViewPrintSettings.Columns.Add("col1", "");
            datagridViewPrintSettings.Columns.Add("col2", "");
            datagridViewPrintSettings.Columns.Add("col3", "");
            datagridViewPrintSettings.RowCount = 1;
            datagridViewPrintSettings.Rows[0].Cells[0] = new DataGridViewComboBoxCell();
            datagridViewPrintSettings.Rows[0].Cells[1] = new DataGridViewComboBoxCell();
            datagridViewPrintSettings.Rows[0].Cells[2] = new DataGridViewComboBoxCell();

            ((DataGridViewComboBoxCell)datagridViewPrintSettings.Rows[0].Cells[0]).Items.AddRange(items);
            ((DataGridViewComboBoxCell)datagridViewPrintSettings.Rows[0].Cells[1]).Items.AddRange(items);
            ((DataGridViewComboBoxCell)datagridViewPrintSettings.Rows[0].Cells[2]).Items.AddRange(items);

            // Defaults shown until Load reads the saved settings: PLC type, title and page.
            datagridViewPrintSettings.Rows[0].Cells[0].Value = plcType;
            datagridViewPrintSettings.Rows[0].Cells[1].Value = title;
            datagridViewPrintSettings.Rows[0].Cells[2].Value = page;

            datagridViewPrintSettings.Columns[0].Width = 180;

            datagridViewPrintSettings.Columns[1].Width = 180;
            datagridViewPrintSettings.Columns[2].Width = 180;

            // Makes the row fill the grid's height minus 3; with the designer's 23-pixel height
            // before any scaling, that gives 20.
            datagridViewPrintSettings.Rows[0].Height = datagridViewPrintSettings.Height - 3;
            for (int i = 0; i < datagridViewPrintSettings.ColumnCount; i++)
            {
                // Fill mode divides the width among the columns by their equal default fill
                // weights, so the 180 widths set above no longer decide the size.
                datagridViewPrintSettings.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                datagridViewPrintSettings.Columns[i].Resizable = DataGridViewTriState.False;

                datagridViewPrintSettings.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            }
            this.datagridViewPrintSettings.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            datagridViewPrintSettings.Rows[0].Resizable = DataGridViewTriState.False;
        }
    }
}
