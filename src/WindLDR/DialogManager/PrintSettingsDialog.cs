/*
 * Shows a tabbed Windows Forms dialog for editing a ladder program's print settings and saves them
 * when the user confirms. The constructor takes the ladder's settings, or new defaults. On load
 * the settings are read again from the ladder file and spread across the tabs: print items,
 * ladder/programmer/user info, cover page choices, header/footer text and cross-reference options.
 * While the dialog is open, the auto-text lists insert field values into the header or footer at
 * the caret. On OK the control values go back into the settings object, which is written to the
 * ladder file and partly to the INI file, then handed back to the ladder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PrintManagement;
using WindLDR.Serialization;
using global::CommonInterfaces;
using Globals;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    public partial class PrintSettingsDialog : Form
    {
        #region Private class Variables

        /// <summary>
        /// Working settings object that the tabs are filled from and written back into. It is
        /// replaced on load by the copy read from the ladder file.
        /// </summary>
        IPrintSettings printSettings;
        /// <summary>
        /// Ladder whose FileName is the source and target of the settings file. Its PrintSettings
        /// property receives the result on OK.
        /// </summary>
        ILadder ladder;
        
        /// <summary>
        /// These twenty values are list box indexes. They must follow the order in which
        /// InitialiseHeaderFooterTab adds items to both auto-text lists, 0 through 19. Reordering
        /// either side makes a double-click insert the wrong field.
        /// </summary>
        const Int32 TITLE_LADDER_INFO = 0;
        const Int32 CONTROL_NO_LADDER_INFO = 1;
        const Int32 DELIVERED_ON_LADDER_INFO = 2;
        const Int32 CREATED_ON_LADDER_INFO = 3;
        const Int32 VER_LADDER_INFO = 4;
        const Int32 COMPANY_PROGRAMMER_INFO = 5;
        const Int32 DEPARTMENT_PROGRAMMER_INFO = 6;
        const Int32 NAME_PROGRAMMER_INFO = 7;
        const Int32 ADDRESS_PROGRAMMER_INFO = 8;
        const Int32 PHONE_PROGRAMMER_INFO = 9;
        const Int32 FAX_PROGRAMMER_INFO = 10;
        const Int32 COMPANY_USER_INFO = 11;
        const Int32 DEPARTMENT_USER_INFO = 12;
        const Int32 NAME_USER_INFO = 13;
        const Int32 ADDRESS_USER_INFO = 14;
        const Int32 PHONE_USER_INFO = 15;
        const Int32 FAX_USER_INFO = 16;
        const Int32 FILE_NAME = 17;
        const Int32 PAGE = 18;
        const Int32 PAGE_MAX_PAGE=19;

        #endregion Private class Variables

        #region Controls

        private System.ComponentModel.IContainer components;
        private ListBox lstBoxInsertAutoTextHeader;
        private ListBox lstBoxInsertAutoTextFooter;
        private DevComponents.DotNetBar.TabControl tbcPrint;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelPrintItems;
        private GroupPanel grpItems;
        private DevComponents.DotNetBar.ButtonX btnTagNameSettings;
        private DevComponents.DotNetBar.ButtonX btnLadderSettings;
        private CheckBoxX chkExDataRegisterSettings;
        private CheckBoxX chkTagName;
        private CheckBoxX chkCrossReference;
        private CheckBoxX chkFunctionAreaSettings;
        private CheckBoxX chkLadder;
        private CheckBoxX chkCoverPage;
        private DevComponents.DotNetBar.TabItem tbpPrintItems;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelLadderInfoSettings;
        private DevComponents.DotNetBar.TabItem tbpLadderInfoSettings;
        private GroupPanel grpLadderInfoLIS;
        private TextBoxX txtVersion;
        private TextBoxX txtControlNo;
        private TextBoxX txtTitle;
        private GroupPanel grpUserInfoLIS;
        private DevComponents.DotNetBar.LabelX lblUAddress;
        private TextBoxX txtUAddress;
        private DevComponents.DotNetBar.LabelX lblUFax;
        private DevComponents.DotNetBar.LabelX lblUPhone;
        private DevComponents.DotNetBar.LabelX lblUName;
        private DevComponents.DotNetBar.LabelX lblUDepartment;
        private DevComponents.DotNetBar.LabelX lblUCompany;
        private TextBoxX txtUFax;
        private TextBoxX txtUPhone;
        private TextBoxX txtUCompany;
        private DevComponents.DotNetBar.LabelX lblVersion;
        private DevComponents.DotNetBar.LabelX lblControlNo;
        private DevComponents.DotNetBar.LabelX lblDeliveredOn;
        private DevComponents.DotNetBar.LabelX lblCreatedOn;
        private DevComponents.DotNetBar.LabelX lblTitle;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpDeliveredOn;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpCreatedOn;
        private GroupPanel grpCommentLIS;
        private TextBoxX txtComment;
        private TextBoxX txtUName;
        private TextBoxX txtUDepartment;
        private GroupPanel grpProgrammerInfoLIS;
        private TextBoxX txtPName;
        private TextBoxX txtPDepartment;
        private DevComponents.DotNetBar.LabelX lblPAddress;
        private TextBoxX txtPAddress;
        private DevComponents.DotNetBar.LabelX lblPFax;
        private DevComponents.DotNetBar.LabelX lblPPhone;
        private DevComponents.DotNetBar.LabelX lblPName;
        private DevComponents.DotNetBar.LabelX lblPDepartment;
        private DevComponents.DotNetBar.LabelX lblPCompany;
        private TextBoxX txtPFax;
        private TextBoxX txtPPhone;
        private TextBoxX txtPCompany;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelCoverPageSettings;
        private DevComponents.DotNetBar.TabItem tbpCoverPageSettings;
        private GroupPanel grpUserInfo;
        private CheckBoxX chkUPhone;
        private CheckBoxX chkUAddress;
        private CheckBoxX chkUName;
        private CheckBoxX chkUDepartment;
        private CheckBoxX chkUCompany;
        private GroupPanel grpProgrammerInfo;
        private CheckBoxX chkPPhone;
        private CheckBoxX chkPAddress;
        private CheckBoxX chkPName;
        private CheckBoxX chkPDepartment;
        private CheckBoxX chkPCompany;
        private GroupPanel grpLadderInfoCPS;
        private CheckBoxX chkVersion;
        private CheckBoxX chkCreatedOn;
        private CheckBoxX chkDeliveredOn;
        private CheckBoxX chkControlNo;
        private CheckBoxX chkTitle;
        private CheckBoxX chkUFax;
        private CheckBoxX chkPFax;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelHeaderAndFooterSettings;
        private DevComponents.DotNetBar.TabItem tbpHeaderAndFooterSettings;
        private GroupPanel grpHeader;
        private TextBoxX txtHeader;
        private GroupPanel grpInsertAutoTextHeader;
        private CheckBoxX rbtnRightHeader;
        private CheckBoxX rbtnCenterHeader;
        private CheckBoxX rbtnLeftHeader;
        private GroupPanel grpFooter;
        private CheckBoxX rbtnRightFooter;
        private CheckBoxX rbtnCenterFooter;
        private CheckBoxX rbtnLeftFooter;
        private GroupPanel grpInsertAutoTextFooter;
        private TextBoxX txtFooter;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelCorssReferenceSettings;
        private DevComponents.DotNetBar.TabItem tbpCrossReferenceSettings;
        private GroupPanel grpCRDataToPrint;
        private CheckBoxX rbtnLineAndSymbolOnly;
        private CheckBoxX rbtnAll;
        private CheckBoxX chkPrintLabelForEachItem;
        private CheckBoxX chkExpansionModuleSettings;

        #endregion Controls

        #region Private Class Objects
        /// <summary>
        /// Supplies localised message strings. Each lookup passes a default text to use when no
        /// translation is found.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        #endregion Private Class Objects

        #region Constructors

        /// <summary>
        /// This constructor leaves ladder and printSettings unset. Only the overload that takes a
        /// ladder supplies what the load and OK handlers read.
        /// </summary>
        public PrintSettingsDialog()
        {
            InitializeComponent();
            //This has to be done as this the message has to pop out the form within the devcomponents
            this.tbpPrintItems.Tag = "TXT=PRINTITEMS_TABITEM;";

            this.tbpLadderInfoSettings.Tag = "TXT=LADDERINFO_TABITEM;";

            this.tbpCoverPageSettings.Tag = "TXT=COVERPAGE_TABITEM;";

            this.tbpHeaderAndFooterSettings.Tag = "TXT=HEADERFOOTER_TABITEM;";
            this.tbpCrossReferenceSettings.Tag = "TXT=CROSS_REFERENCE_SETTINGS";
            // Runs after every tab Tag is set, so the "TXT=" keys on the tab items are present
            // when the localiser walks the form.
            MultiLanguage.Default.UpdateStrings(this);
            

        }

        /// <summary>
        /// Takes the ladder whose settings are edited. The settings taken here are only a starting
        /// value, because PrintSettings_Load reads them again from the file.
        /// </summary>
        public PrintSettingsDialog(ILadder objLadder)
        {
            InitializeComponent();
            //This has to be done as this the message has to pop out the form within the devcomponents
            this.tbpPrintItems.Tag = "TXT=PRINTITEMS_TABITEM;";

            this.tbpLadderInfoSettings.Tag = "TXT=LADDERINFO_TABITEM;";

            this.tbpCoverPageSettings.Tag = "TXT=COVERPAGE_TABITEM;";

            this.tbpHeaderAndFooterSettings.Tag = "TXT=HEADERFOOTER_TABITEM;";

            this.tbpCrossReferenceSettings.Tag = "TXT=CROSS_REFERENCE_SETTINGS";

            MultiLanguage.Default.UpdateStrings(this);

            ladder = objLadder;
            // A ladder without settings gets a fresh default PrintSettings, so printSettings is
            // non-null when the constructor ends.
            printSettings = ladder.PrintSettings;
            if (printSettings == null)
            {
                printSettings = new PrintSettings();
            }
        }
        #endregion Constructors

        #region Private Functions
        
        #region Event Handlers

        void PrintSettings_Load(object sender, EventArgs e)
        {
            // Filling the controls comes first. The date pickers' display format is set only
            // afterwards.
            InitialisePrintSettingsDialog();

            // Both pickers show dates in the system date format, the same format used when a date
            // is inserted as header or footer auto-text.
            this.dtpCreatedOn.CustomFormat = GlobalFunctions.GetSystemDateFormat();
            this.dtpDeliveredOn.CustomFormat = GlobalFunctions.GetSystemDateFormat(); 
        }

        /// <summary>
        /// Shared by both auto-text lists. The sender decides whether the header or the footer box
        /// receives the text, and the selected index picks the field.
        /// </summary>
        void lstBoxInsertAutoTextHeaderFooter_DoubleClick(object sender, EventArgs e)
        {
            ListBox lstBox = (ListBox)sender;

            TextBox txtBox;

            if (lstBox == lstBoxInsertAutoTextHeader)
            {
                txtBox = txtHeader;
            }
            else
            {
                txtBox = txtFooter;
            }

            // The caret is saved first because replacing Text below resets the selection. After
            // the insert the caret is put back just after the inserted text.
            Int32 currentPosition = txtBox.SelectionStart;
            String strValueSelected = String.Empty;
            // SelectedIndex is -1 when nothing is selected. No case matches then, an empty string
            // is inserted, and the text and caret stay as they were.
            switch (lstBox.SelectedIndex)
            {
                case TITLE_LADDER_INFO:
                    {
                        strValueSelected = txtTitle.Text;
                        break;
                    }
                case CONTROL_NO_LADDER_INFO:
                    {
                        strValueSelected = txtControlNo.Text;
                        break;
                    }
                case DELIVERED_ON_LADDER_INFO:
                    {
                        // Only the date part is used, formatted like the picker, so no time of day
                        // appears in the header or footer.
                        strValueSelected = dtpDeliveredOn.Value.Date.ToString(GlobalFunctions.GetSystemDateFormat());
                        break;
                    }
                case CREATED_ON_LADDER_INFO:
                    {
                        strValueSelected = dtpCreatedOn.Value.Date.ToString(GlobalFunctions.GetSystemDateFormat());
                        break;
                    }
                case VER_LADDER_INFO:
                    {
                        strValueSelected = txtVersion.Text;
                        break;
                    }
                case COMPANY_PROGRAMMER_INFO:
                    {
                        strValueSelected = txtPCompany.Text;
                        break;
                    }
                case DEPARTMENT_PROGRAMMER_INFO:
                    {
                        strValueSelected = txtPDepartment.Text;
                        break;
                    }
                case NAME_PROGRAMMER_INFO:
                    {
                        strValueSelected = txtPName.Text;
                        break;
                    }
                case ADDRESS_PROGRAMMER_INFO:
                    {
                        strValueSelected = txtPAddress.Text;
                        break;
                    }
                case PHONE_PROGRAMMER_INFO:
                    {
                        strValueSelected = txtPPhone.Text;
                        break;
                    }
                case FAX_PROGRAMMER_INFO:
                    {
                        strValueSelected = txtPFax.Text;
                        break;
                    }
                case COMPANY_USER_INFO:
                    {
                        strValueSelected = txtUCompany.Text;
                        break;
                    }
                case DEPARTMENT_USER_INFO:
                    {
                        strValueSelected = txtUDepartment.Text;
                        break;
                    }
                case NAME_USER_INFO:
                    {
                        strValueSelected = txtUName.Text;
                        break;
                    }
                case ADDRESS_USER_INFO:
                    {
                        strValueSelected = txtUAddress.Text;
                        break;
                    }
                case PHONE_USER_INFO:
                    {
                        strValueSelected = txtUPhone.Text;
                        break;
                    }
                case FAX_USER_INFO:
                    {
                        strValueSelected = txtUFax.Text;
                        break;
                    }
                case FILE_NAME:
                    {
                        // Uses the ladder file name without folder or extension. For example, a
                        // file named Pump.abc inserts "Pump".
                        strValueSelected = Path.GetFileNameWithoutExtension(ladder.FileName);
                        break;
                    }
                case PAGE:
                    {
                        // Page entries insert a fixed placeholder token, not a page number. The
                        // dialog itself never computes page values.
                        strValueSelected = "-Page-";
                        break;
                    }
                case PAGE_MAX_PAGE:
                    {
                        strValueSelected = "-Page#-";
                        break;
                    }

            }

            // Example: text "ABC" with the caret at 1, and the Title field "X1" chosen. The text
            // becomes "AX1BC" and the caret is set to 1 + 2 = 3, right after "X1".
            txtBox.Text = txtBox.Text.Insert(txtBox.SelectionStart, strValueSelected);
            txtBox.SelectionStart = currentPosition + strValueSelected.Length;

        }

        private void chkLadder_CheckedChanged(object sender, EventArgs e)
        {
            // The ladder settings button is usable only while ladder printing is ticked.
            btnLadderSettings.Enabled = chkLadder.Checked;
        }

        private void chkTagName_CheckedChanged(object sender, EventArgs e)
        {
            // The tag name settings button likewise follows its checkbox.
            btnTagNameSettings.Enabled = chkTagName.Checked;
        }

        private void btnLadderSettings_Click(object sender, EventArgs e)
        {

            // The sub-dialog receives this dialog's printSettings instance. Its dialog result is
            // not checked here.
            LadderSettingsDialog objLadderSettings = new LadderSettingsDialog(printSettings);
            objLadderSettings.ShowDialog();

        }

        private void btnTagNameSettings_Click(object sender, EventArgs e)
        {

            // Passes the same printSettings instance together with a true flag. The dialog result
            // is ignored, as for the ladder settings dialog.
            TagNamePrintSettingsDialog objTagNameSettings = new TagNamePrintSettingsDialog(printSettings,true);
            objTagNameSettings.ShowDialog();

        }

        /// <summary>
        /// Nothing is saved unless at least one print item is ticked. Otherwise the user sees an
        /// error, is sent back to the Print Items tab, and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ValidatePrintSettingsDialog() == false)
            {
                String strMessage = xmlResourceManager.GetMLString("NO_ITEM_SELECTED_0", "No items is Selected.");
                String strTitle = xmlResourceManager.GetMLString("ERROR_0", "Error");
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbcPrint.SelectedTab = tbpPrintItems;
                return;
            }
            LadderSerialiser objSerializer = new LadderSerialiser();

            try
            {
                // Control values are copied into printSettings before writing. This call catches
                // and shows its own errors, so a failure inside it does not stop the file write
                // that follows.
                UpdatePrintSettings();
                ISerializer serialiser = new LadderSerialiser();
                // Writes the complete settings into the ladder's own file, keyed by its FileName.
                serialiser.WritePrintSettings(ladder.FileName, printSettings);
                //save these settings in INI also
                INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.GetINIFilePath(false));
                // Only the ladder list margins, rung numbering, zoom and scaling choice are also
                // stored in the INI "PrintSettings" section. Each is written as its ToString text.
                ILadderSettings settings = printSettings.Printitems.LadderSettings;
                string scalingOption = string.Empty;
                //TC7 enum cannot be saved as it is.
                if (settings.ScalingOptionSelected == ScalingOptions.FitToRungWidth)
                    scalingOption = "FitToRungWidth";
                else
                    scalingOption = "AdjustTo";
                
                iniFile.WriteValue("PrintSettings", "LadderListMarginLeft", settings.LadderListMarginLeft.ToString());               
                iniFile.WriteValue("PrintSettings", "LadderListMarginRight", settings.LadderListMarginRight.ToString());
                iniFile.WriteValue("PrintSettings", "LadderListMarginTop", settings.LadderListMarginTop.ToString());
                iniFile.WriteValue("PrintSettings", "LadderListMarginBottom", settings.LadderListMarginBottom.ToString());
                iniFile.WriteValue("PrintSettings", "PrintRungNumbers", settings.PrintRungNumbers.ToString());
                iniFile.WriteValue("PrintSettings", "PrintZoomFactor", settings.PrintZoomFactor.ToString());
                iniFile.WriteValue("PrintSettings", "ScalingOptionSelected", scalingOption);
                
                
            }
            catch (Exception ex)
            {
                // Any failure while saving shows its message only. Execution then goes on below,
                // so the settings are still given to the ladder and the dialog closes with OK.
                String strTitle = xmlResourceManager.GetMLString("ERROR_0", "Error");
                MessageBox.Show(ex.Message, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Hands the edited settings object to the ladder, so they apply in memory even when
            // nothing was saved to disk.
            ladder.PrintSettings = printSettings;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns true when any of the seven print item checkboxes is ticked, and false when none
        /// is.
        /// </summary>
        private Boolean ValidatePrintSettingsDialog()
        {


            if (chkCoverPage.Checked == true || chkLadder.Checked == true || 
                chkFunctionAreaSettings.Checked == true || chkCrossReference.Checked == true || chkTagName.Checked == true || 
                chkExDataRegisterSettings.Checked==true || chkExpansionModuleSettings.Checked == true )
                return true;

            return false;
        }

        /// <summary>
        /// Closes without touching ladder.PrintSettings, so edits made on the tabs are not applied
        /// to the ladder. The sub-dialogs work on the same object, though.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void PrintSettingsDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the compiled help file at this dialog's fixed topic id. The sender and event
            // arguments are not used, which is why the F1 handler can pass nulls.
            GlobalFunctions.ShowHelp(this, HelpFileType.CHM_FILE, 301);
        }

        void PrintSettingsDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 anywhere on the form gives the same help as the title bar help button.
            if (e.KeyCode == Keys.F1)
            {
                PrintSettingsDialog_HelpButtonClicked(null, null);
            }
        }

        /// <summary>
        /// Shared by the three header alignment boxes. Left is tested first, then center, and any
        /// other state, including none ticked, aligns the header text right.
        /// </summary>
        void rbtnHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnLeftHeader.Checked == true)
            {
                txtHeader.TextAlign = HorizontalAlignment.Left;
            }
            else if (rbtnCenterHeader.Checked == true)
            {
                txtHeader.TextAlign = HorizontalAlignment.Center;
            }
            else
            {
                txtHeader.TextAlign = HorizontalAlignment.Right;
            }
           
        }

        /// <summary>
        /// Mirrors the header handler for the footer. When neither left nor center is ticked, the
        /// footer text is aligned right.
        /// </summary>
        void rbtnFooter_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnLeftFooter.Checked == true)
            {
                txtFooter.TextAlign = HorizontalAlignment.Left;
            }
            else if (rbtnCenterFooter.Checked == true)
            {
                txtFooter.TextAlign = HorizontalAlignment.Center;
            }
            else
            {
                txtFooter.TextAlign = HorizontalAlignment.Right;
            }
            
        }

        /// <summary>
        /// Moves focus to the first text box of the ladder info or header/footer tab when that tab
        /// is opened. Other tabs keep their default focus.
        /// </summary>
        void tbcPrint_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (tbcPrint.SelectedTab == tbpLadderInfoSettings)
            {
                this.txtTitle.Focus();
            }
            if (tbcPrint.SelectedTab == tbpHeaderAndFooterSettings)
            {
                this.txtHeader.Focus();
            }
            
        }
    
        /// <summary>
        /// Reacts only to Ctrl+Backspace, with no other modifier. The sender is cast to TextBoxX,
        /// so the handler may be attached only to TextBoxX controls.
        /// </summary>
        void txtBoxes_KeyDown(object sender, KeyEventArgs e)
        {
            //This function is called when the key Ctrl + BackSpace is pressed in the txtBoxes
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e); 
            }
        }
        #endregion Event Handlers

        #region PrintSettingsDialog

        /// <summary>
        /// Load order matters. The settings are read from the file first, then the controls are
        /// filled, then the PLC-dependent checkboxes are limited, and finally the auto-text lists
        /// are built. An exception anywhere skips the remaining steps and shows the full exception
        /// text.
        /// </summary>
        void InitialisePrintSettingsDialog()
        {
            try
            {
                ISerializer objSerializer = new LadderSerialiser();
                // Settings stored in the ladder file replace whatever the constructor took from
                // the ladder. The ladder and this dialog then share the same object.
                ladder.PrintSettings = objSerializer.ReadPrintSettings(ladder.FileName);
                printSettings = ladder.PrintSettings;

                SetPrintSettingsDialogControls();

                // Ex data registers and expansion modules are printed only where the PLC supports them.
                this.chkExDataRegisterSettings.Enabled = GlobalFunctions.IsPrintExDataRegisterSupported(GlobalFunctions.PLCType);
                // These checks run after the controls are filled. A ticked value loaded from the
                // file is therefore cleared when the current PLC type does not support the item,
                // and the cleared value is what OK later reads back.
                this.chkExpansionModuleSettings.Enabled = GlobalFunctions.IsPrintExpansionModuleSupported(GlobalFunctions.PLCType);
                if (this.chkExDataRegisterSettings.Enabled == false)
                    this.chkExDataRegisterSettings.Checked = false;
                if (this.chkExpansionModuleSettings.Enabled == false)
                    this.chkExpansionModuleSettings.Checked = false;

                // Runs only once per load. The lists are appended to and never cleared, so a
                // second call would repeat every entry.
                InitialiseHeaderFooterTab();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void InitialiseHeaderFooterTab()
        {
            // Both lists get the same twenty localised entries, in the order of the index
            // constants at the top of the class.
            List<ListBox> lstInsertToolStrip = new List<ListBox>();
            lstInsertToolStrip.Add(lstBoxInsertAutoTextHeader);
            lstInsertToolStrip.Add(lstBoxInsertAutoTextFooter);
            foreach (ListBox iter in lstInsertToolStrip)
            {
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_TITLE_LADDER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_CONTROL_NO_LADDER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_DELIVERED_ON_LADDER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_CREATED_ON_LADDER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_VER_LADDER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_COMPANY_PROGRAMMER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_DEPARTMENT_PROGRAMMER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_NAME_PROGRAMMER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_ADDRESS_PROGRAMMER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_PHONE_PROGRAMMER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_FAX_PROGRAMMER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_COMPANY_USER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_DEPARTMENT_USER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_NAME_USER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_ADDRESS_USER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_PHONE_USER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_FAX_USER_INFO"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_FILE_NAME"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_PAGE"));
                iter.Items.Add(this.xmlResourceManager.GetMLString("IDS_PAGE_MAX_PAGE"));
            }
        }

        /// <summary>
        /// Tabs are filled in a fixed order inside one try block. An exception in one tab leaves
        /// the later tabs at their designer defaults and shows the message.
        /// </summary>
        private void SetPrintSettingsDialogControls()
        {
            try
            {
                // With no settings object the controls keep their designer values.
                if (printSettings != null)
                {
                    SetPrintItemsTab();
                    SetLadderInfoSettingsTab();
                    SetCoverPageSettingsTab();
                    SetHeaderAndFooterSettingsTab();
                    SetCrossReferenceSettingsTab();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        void SetPrintItemsTab()
        {
            chkCoverPage.Checked = printSettings.Printitems.CoverPage;
            chkLadder.Checked = printSettings.Printitems.Ladder;
            chkFunctionAreaSettings.Checked = printSettings.Printitems.FunctionAreaSettings;
            chkCrossReference.Checked = printSettings.Printitems.CrossReference;
            chkTagName.Checked = printSettings.Printitems.TagName;
            chkExDataRegisterSettings.Checked = printSettings.Printitems.ExDataRegisterSettings;
            chkExpansionModuleSettings.Checked = printSettings.Printitems.ExpansionModuleSettings;
        }

        void SetLadderInfoSettingsTab()
        {
            txtTitle.Text = printSettings.LadderInfoSettings.LadderInfo.Title;
            // A stored date is shown only when it is later than the picker's MinDate. Otherwise
            // the picker keeps its current value, so an unset date does not replace the default.
            if (printSettings.LadderInfoSettings.LadderInfo.CreatedOn > dtpCreatedOn.MinDate)
                dtpCreatedOn.Value = printSettings.LadderInfoSettings.LadderInfo.CreatedOn;
            if (printSettings.LadderInfoSettings.LadderInfo.DeliveredOn > dtpDeliveredOn.MinDate)
                dtpDeliveredOn.Value = printSettings.LadderInfoSettings.LadderInfo.DeliveredOn;
            txtControlNo.Text = printSettings.LadderInfoSettings.LadderInfo.ControlNo;
            txtVersion.Text = printSettings.LadderInfoSettings.LadderInfo.Version;

            txtPCompany.Text = printSettings.LadderInfoSettings.ProgrammerInfo.Company;
            txtPAddress.Text = printSettings.LadderInfoSettings.ProgrammerInfo.Address;
            txtPDepartment.Text = printSettings.LadderInfoSettings.ProgrammerInfo.Department;
            txtPName.Text = printSettings.LadderInfoSettings.ProgrammerInfo.Name;
            txtPPhone.Text = printSettings.LadderInfoSettings.ProgrammerInfo.Phone;
            txtPFax.Text = printSettings.LadderInfoSettings.ProgrammerInfo.Fax;

            txtUCompany.Text = printSettings.LadderInfoSettings.UserInfo.Company;
            txtUAddress.Text = printSettings.LadderInfoSettings.UserInfo.Address;
            txtUDepartment.Text = printSettings.LadderInfoSettings.UserInfo.Department;
            txtUName.Text = printSettings.LadderInfoSettings.UserInfo.Name;
            txtUPhone.Text = printSettings.LadderInfoSettings.UserInfo.Phone;
            txtUFax.Text = printSettings.LadderInfoSettings.UserInfo.Fax;
            txtComment.Text = printSettings.LadderInfoSettings.Comment;
        }

        void SetCoverPageSettingsTab()
        {
            chkTitle.Checked = printSettings.CoverPageSettings.LadderInfoCPS.Title;
            chkControlNo.Checked = printSettings.CoverPageSettings.LadderInfoCPS.ControlNo;
            chkDeliveredOn.Checked = printSettings.CoverPageSettings.LadderInfoCPS.DeliveredOn;
            chkCreatedOn.Checked = printSettings.CoverPageSettings.LadderInfoCPS.CreatedOn;
            chkVersion.Checked = printSettings.CoverPageSettings.LadderInfoCPS.Version;

            chkPCompany.Checked = printSettings.CoverPageSettings.ProgrammerInfoCPS.Company;
            chkPDepartment.Checked = printSettings.CoverPageSettings.ProgrammerInfoCPS.Department;
            chkPName.Checked = printSettings.CoverPageSettings.ProgrammerInfoCPS.Name;
            chkPAddress.Checked = printSettings.CoverPageSettings.ProgrammerInfoCPS.Address;
            chkPPhone.Checked = printSettings.CoverPageSettings.ProgrammerInfoCPS.Phone;
            chkPFax.Checked = printSettings.CoverPageSettings.ProgrammerInfoCPS.Fax;

            chkUCompany.Checked = printSettings.CoverPageSettings.UserInfoCPS.Company;
            chkUDepartment.Checked = printSettings.CoverPageSettings.UserInfoCPS.Department;
            chkUName.Checked = printSettings.CoverPageSettings.UserInfoCPS.Name;
            chkUAddress.Checked = printSettings.CoverPageSettings.UserInfoCPS.Address;
            chkUPhone.Checked = printSettings.CoverPageSettings.UserInfoCPS.Phone;
            chkUFax.Checked = printSettings.CoverPageSettings.UserInfoCPS.Fax;
        }

        void SetHeaderAndFooterSettingsTab()
        {
            txtHeader.Text = printSettings.HeaderAndFooterSettings.Header;
            // The nullable alignment uses three states: true means left, false means right, and
            // null means center. The footer below follows the same rule.
            if (printSettings.HeaderAndFooterSettings.HeaderAlignment != null)
            {
                // Ticking a box raises the alignment handler, which sets the header text box
                // alignment to match.
                if (printSettings.HeaderAndFooterSettings.HeaderAlignment.Value == true)
                    rbtnLeftHeader.Checked = true;
                else
                    rbtnRightHeader.Checked = true;
            }
            else
            {
                rbtnCenterHeader.Checked = true;
            }
            txtFooter.Text = printSettings.HeaderAndFooterSettings.Footer;
            if (printSettings.HeaderAndFooterSettings.FooterAlignment != null)
            {
                if (printSettings.HeaderAndFooterSettings.FooterAlignment.Value == true)
                    rbtnLeftFooter.Checked = true;
                else
                    rbtnRightFooter.Checked = true;
            }
            else
            {
                rbtnCenterFooter.Checked = true;
            }
        }

        void SetCrossReferenceSettingsTab()
        {
            // Each box is ticked only when the stored option equals its value. An option that is
            // neither ShowAll nor ShowLineAndSymbol leaves both unticked.
            rbtnAll.Checked = printSettings.CrossReferenceSettings.CrossReferenceOptionSelected == CrossReferenceOptions.ShowAll;
            rbtnLineAndSymbolOnly.Checked = printSettings.CrossReferenceSettings.CrossReferenceOptionSelected == CrossReferenceOptions.ShowLineAndSymbol;

            chkPrintLabelForEachItem.Checked = printSettings.CrossReferenceSettings.PrintLabelForEachItem;

        }

        /// <summary>
        /// The reverse of SetPrintSettingsDialogControls. It writes the tabs back into
        /// printSettings in the same order and inside one try, so a failure stops the later tabs
        /// and shows only the message.
        /// </summary>
        private void UpdatePrintSettings()
        {
            try
            {
                // Does nothing when there is no settings object, so the OK handler then writes
                // whatever printSettings holds.
                if (printSettings != null)
                {
                    UpdatePrintItemsTab();
                    UpdateLadderInfoSettingsTab();
                    UpdateCoverPageSettingsTab();
                    UpdateHeaderAndFooterSettingsTab();
                    UpdateCrossReferenceSettingsTab();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion PrintSettingsDialog
        #endregion Private Functions
    }
}
