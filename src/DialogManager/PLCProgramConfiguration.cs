/*
 * Backs a modal dialog that chooses what goes into a PLC program file and shows the resulting
 * sizes. The constructor reads saved choices from the WindLDR INI file, fills the system-software
 * version list and computes program and comment sizes. Each change to the comment selection runs
 * UpdateCommentAndTotalSize and then load_zldFileInfoListView, in that order, because the second
 * one adds to the size the first one computes. OK writes the choices back to the INI file and to
 * the program editor. Cancel and Escape close the dialog without saving.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.INIFileHandler;
using WindLDR.DialogManager;
using DevComponents.DotNetBar;
using WindLDR.Serialization;

namespace DialogManager
{
    /// <summary>
    /// Fixed-size dialog whose six list rows and their row indices are fixed by
    /// InitializeComponent.
    /// </summary>
    public class PLCProgramConfiguration : System.Windows.Forms.Form
    {
        private WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;
        /// <summary>
        /// Program size in bytes, taken from the editor once in the constructor and never
        /// recalculated.
        /// </summary>
        private long   programSize;
        private long   maxProgramSize;
        /// <summary>
        /// Comment bytes shown in the list; UpdateCommentAndTotalSize resets it and
        /// load_zldFileInfoListView then adds framing bytes to it.
        /// </summary>
        private long   commentSize;
        /// <summary>
        /// Limit for the current PLC type, shown beside the comment size for comparison only.
        /// </summary>
        private long   maxCommentSize;
        private WindLDR.Globals.SystemUpdateInfo.SystemUpdateInfo systemProgramInfo = WindLDR.Globals.SystemUpdateInfo.SystemUpdateInfo.Instance;
        private WindLDR.Globals.INIFileHandler.INIFile windLDRIniFile;
        private WindLDR.Globals.INIFileHandler.INICollection iniCollection;
        /// <summary>
        /// Version strings in the same order as the combo box items, so a combo index can be used
        /// directly as an index into this list.
        /// </summary>
        private List<string> systemVersions = new List<string>();

        private const int zldfileCommentNumber       = 0;
        private const int zldfileSystemsoftwareNumber= 1;
        private const int zldfileWebPage = 2;

        private CommonInterfaces.IProgramEditor programEditor;
        private WindLDR.CommonInterfaces.RungManagement.ILadder ladderProgram;
        private WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable;
        
        private System.ComponentModel.IContainer components;

        private DevComponents.DotNetBar.LabelX ITEM_SELECT_LABEL;
        private DevComponents.DotNetBar.Controls.CheckBoxX COMMENT_DATA_CHECKBOX;
        private DevComponents.DotNetBar.Controls.CheckBoxX SYSTEM_SOFTWARE_CHECKBOX;
        private DevComponents.DotNetBar.ButtonX CONFIGRE_BUTTON;
        private DevComponents.DotNetBar.Controls.ComboBoxEx SYSTEM_SOFTWARE_COMBOBOX;
        private DevComponents.DotNetBar.Controls.CheckBoxX WEBPAGE_CHECKBOX;
        private DevComponents.DotNetBar.LabelX INFO_LABEL;
        private DevComponents.DotNetBar.ButtonX OK_BUTTON;
        private DevComponents.DotNetBar.ButtonX CANCEL_BUTTON;
        private System.Windows.Forms.ListView ZLD_FILE_INFO_LIST_VIEW;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;

        /// <summary>
        /// The editor passed in must also implement ILadder, or the cast below throws
        /// InvalidCastException before any control exists.
        /// </summary>
        public PLCProgramConfiguration(CommonInterfaces.IProgramEditor iProgramEditor, 
                                       WindLDR.CommonInterfaces.TagManager.ISymbolTable iSymbolTable)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            programEditor = iProgramEditor;
            // The same object is kept under two interfaces: sizes and download status go through
            // programEditor, and comment data generation goes through ladderProgram.
            ladderProgram = (WindLDR.CommonInterfaces.RungManagement.ILadder)programEditor;
            symbolTable = iSymbolTable;

            iniCollection = WindLDR.Globals.INIFileHandler.INICollection.Instance;
            windLDRIniFile = iniCollection.GetINIFile(LadderSerialiser.INIFilePath);
            // Must run before UpdateStrings and before any control is touched, since the controls
            // are created here.
            InitializeComponent();

            //Call ChangeLanguage for MultiLanguage Suport.
            MultiLanguage.Default.UpdateStrings(this);


            bool hex = false;
            // The INI value must equal exactly 1 to give true; a missing key reads as the default
            // 0 and gives false.
            hex = (windLDRIniFile.ReadValue("Program Download Dialog", "Comment Download_Exclude_SDR_SIR", 0) == 1);
            ladderProgram.UpdateCommentDownloadData(symbolTable, hex);

            //To cover UL, always need to wipe out all comments before configuring ZLD file contents.
            try
            {
                //To cover UL, configure to wipe out all comments...
                COMMENT_DATA_CHECKBOX.Checked = true;
                // Setting Checked to true above raises COMMENT_DATA_CHECKBOX_CheckedChanged while
                // programSize and maxProgramSize are still 0; the recalculation at the end of the
                // constructor replaces those early values.
                COMMENT_DATA_CHECKBOX.Enabled = false;
                CONFIGRE_BUTTON.Enabled = true;

                //Read CPU Module configuration from INI file
                iniCollection.GetINIFile(LadderSerialiser.INIFilePath);
                // A missing key defaults to true, so system software starts selected.
                // OK_BUTTON_Click writes the key as the text True or False.
                if (windLDRIniFile.ReadValue("System Version Selection", "CPU Module", true) == true)
                {
                    SYSTEM_SOFTWARE_CHECKBOX.Checked = true;
                    SYSTEM_SOFTWARE_COMBOBOX.Enabled = true;
                }
                else
                {
                    SYSTEM_SOFTWARE_CHECKBOX.Checked = false;
                    SYSTEM_SOFTWARE_COMBOBOX.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


            //Load available system programs
            if (systemProgramInfo.SystemInfoValid)
            {
                // The loop walks this list backwards, so systemVersions and the combo hold it
                // reversed. For a list [A, B, C], both hold C, B, A. C, the last entry, is
                // labelled with the _0 string and B and A with the _1 string.
                List<string> versions = systemProgramInfo.GetSystemProgramsList(WindLDR.Globals.Functions.GlobalFunctions.PLCType);
                systemVersions.Clear();
                for (int i = (versions.Count -1); i >= 0; i--)
                {
                    string version = versions[i];
                    systemVersions.Add(version);
                    if ((versions.Count -1 ) == i)   // latest version
                    {
                        SYSTEM_SOFTWARE_COMBOBOX.Items.Add( string.Format( xmlResourceManager.GetMLString( "SYSTEM_SOFTWARE_VERSION_0"), version ));
                    }
                    else
                    {
                        SYSTEM_SOFTWARE_COMBOBOX.Items.Add( string.Format( xmlResourceManager.GetMLString( "SYSTEM_SOFTWARE_VERSION_1"), version ));
                    }
                }
                // Must follow the loop, because it looks up the saved version in systemVersions.
                SetSystemProgramComboBoxIndex();
            }

            // Get max size depending on PLC Type
            programSize = programEditor.ProgramSize;
            IFunctionAreaSettings functionAreaSetttings = programEditor.GetPlc().GetFunctionAreaSettings();
            // The maximum depends on whether the 128 KB setting is on in the PLC's function area
            // settings.
            maxProgramSize = PLCTypeDependentFunctionality.Instance.GetMaxUserProgramSize(functionAreaSetttings.Is128kbEnabled);
            maxCommentSize = GlobalFunctions.GetCommentFileMaxSize(GlobalFunctions.PLCType); 
            // The size must be computed before the list view is filled, since the fill adds
            // framing bytes to commentSize.
            UpdateCommentAndTotalSize();

            load_zldFileInfoListView();
        }

        [UIPermissionAttribute(SecurityAction.Demand, Window = UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            // The mask drops the modifier bits, so Shift+Enter or Ctrl+Enter also count. Enter
            // runs CANCEL_BUTTON_Click when Cancel has the focus, and otherwise runs
            // OK_BUTTON_Click so the settings are saved.
            if ((int)Keys.Enter == ((int)keyData & 0xFFFF))
            {
                if (CANCEL_BUTTON.Focused)
                {
                    CANCEL_BUTTON_Click(this, EventArgs.Empty);
                }
                else
                {
                    OK_BUTTON_Click(this, EventArgs.Empty);
                }
                return true;
            }
            else if ((int)Keys.Escape == ((int)keyData & 0xFFFF))
            {
                // After closing, the key still goes on to the base handler, which gets the final
                // say on the return value.
                this.Close();
            }

            //Process the key as usual
            return base.ProcessDialogKey(keyData);
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Comments are refreshed only when the sub-dialog returns OK; on any other result the
        /// shown sizes stay as they were.
        /// </summary>
        private void CONFIGURE_BUTTOM_Click(object sender, System.EventArgs e)
        {
            // Create a new comment download dialog.
            CommentDownloadDialog  dialogForm = new CommentDownloadDialog( ladderProgram, symbolTable );

            // Set the dialog properties and assign the current comments to it   
            if (dialogForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
				//Update the PLC Program Configuration Dialog comment size and total size values.
                UpdateCommentAndTotalSize();
                load_zldFileInfoListView();
            }
        }
        
        private void OK_BUTTON_Click(object sender, System.EventArgs e)
        {
            // Status passed to the program editor; it is only sent when the dialog is confirmed
            // with OK.
            programEditor.SetDownloadCommentStatus(COMMENT_DATA_CHECKBOX.Checked);
			
			// Save CPU Module selection to the INI file
            windLDRIniFile.WriteValue("System Version Selection", "CPU Module", SYSTEM_SOFTWARE_CHECKBOX.Checked.ToString());
            // The saved version is written only for a valid selection. Because the combo and
            // systemVersions share one order, the selected index picks the raw version string, not
            // the formatted label.
            if (SYSTEM_SOFTWARE_COMBOBOX.SelectedIndex >= 0 && SYSTEM_SOFTWARE_COMBOBOX.SelectedIndex < systemVersions.Count)
            {
                windLDRIniFile.WriteValue("System Version Selection", "CPU Module Version", systemVersions[SYSTEM_SOFTWARE_COMBOBOX.SelectedIndex]);
            }
            
            // Setting DialogResult before Close lets the caller of ShowDialog tell OK apart from
            // Cancel or Escape, which leave it unset.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        
        private void CANCEL_BUTTON_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Also runs from the constructor's forced Checked = true, before the maximum sizes are
        /// known.
        /// </summary>
        private void COMMENT_DATA_CHECKBOX_CheckedChanged(object sender, System.EventArgs e)
        {
            if (COMMENT_DATA_CHECKBOX.Checked == true)
            {
                // Configure is usable only while comment data is selected.
                CONFIGRE_BUTTON.Enabled = true;
            }
            else
            {
                CONFIGRE_BUTTON.Enabled = false;
            }

			//Update the PLC Program Configuration Dialog comment size and total size values.
            UpdateCommentAndTotalSize();
            load_zldFileInfoListView();
        }

        private void SYSTEM_SOFTWARE_CHECKBOX_CheckedChanged(object sender, EventArgs e)
        {
            if (SYSTEM_SOFTWARE_CHECKBOX.Checked == true)
            {
                SYSTEM_SOFTWARE_COMBOBOX.Enabled = true;
            }
            else 
            {
                SYSTEM_SOFTWARE_COMBOBOX.Enabled = false;
            }
        }


		// These updates ListView Program Size and Comment Size.
		private void load_zldFileInfoListView()
		{
            // Adds framing bytes to commentSize rather than setting it, so it needs
            // UpdateCommentAndTotalSize first to reset the value. For example, 492 computed bytes
            // plus 4 shows 496; if data generation returns null, 0 plus 8 shows 8.
            if (COMMENT_DATA_CHECKBOX.Checked)
            {
                ArrayList CommentBinaryData = ladderProgram.GenerateBinaryDataForCommentDownload(symbolTable, COMMENT_DATA_CHECKBOX.Checked);
                if ( CommentBinaryData != null )
                {
                    // + 4 for start end of the comment info. i.e. The total length of comment plus a Unit Number of 0xff requires 4 bytes despite its length
                    commentSize += 4;
                }
                else
                {
                    commentSize += 8;
                }
            }

            // Add Program size (should not change)
            ZLD_FILE_INFO_LIST_VIEW.Items[0].SubItems[1].Text = xmlResourceManager.GetMLString( "PLC_PROGRAM_CONFIGURATION_PROG_SIZE_0" );
            // The format gives group separators and at least one digit: 1234567 shows as 1,234,567
            // (separator per current culture) and 0 shows as 0.
            ZLD_FILE_INFO_LIST_VIEW.Items[0].SubItems[2].Text = String.Format("{0:###,###,##0}", programSize);
            ZLD_FILE_INFO_LIST_VIEW.Items[0].SubItems[3].Text = xmlResourceManager.GetMLString( "PLC_PROGRAM_CONFIGURATION_BYTES_0" );

            // Add Maximum Program size
            ZLD_FILE_INFO_LIST_VIEW.Items[1].SubItems[1].Text = xmlResourceManager.GetMLString( "PLC_PROGRAM_CONFIGURATION_MAX_PROG_SIZE_0" );
            // Column 0 has width 0 and is hidden. Column 1 holds the localized caption, column 2
            // the right-aligned number and column 3 the unit.
            ZLD_FILE_INFO_LIST_VIEW.Items[1].SubItems[2].Text = String.Format("{0:###,###,##0}", maxProgramSize);
            ZLD_FILE_INFO_LIST_VIEW.Items[1].SubItems[3].Text = xmlResourceManager.GetMLString( "PLC_PROGRAM_CONFIGURATION_BYTES_0" );

            // Add Comment size
            ZLD_FILE_INFO_LIST_VIEW.Items[2].SubItems[1].Text = xmlResourceManager.GetMLString( "PLC_PROGRAM_CONFIGURATION_COMMENT_SIZE_0" );
            ZLD_FILE_INFO_LIST_VIEW.Items[2].SubItems[2].Text = String.Format("{0:###,###,##0}", commentSize);
            ZLD_FILE_INFO_LIST_VIEW.Items[2].SubItems[3].Text = xmlResourceManager.GetMLString( "PLC_PROGRAM_CONFIGURATION_BYTES_0" );

            // Add Maximum Comment size
            ZLD_FILE_INFO_LIST_VIEW.Items[3].SubItems[1].Text = xmlResourceManager.GetMLString( "PLC_PROGRAM_CONFIGURATION_MAX_COMMENT_SIZE_0" );
            ZLD_FILE_INFO_LIST_VIEW.Items[3].SubItems[2].Text = String.Format("{0:###,###,##0}", maxCommentSize);
            ZLD_FILE_INFO_LIST_VIEW.Items[3].SubItems[3].Text = xmlResourceManager.GetMLString( "PLC_PROGRAM_CONFIGURATION_BYTES_0" );

            // Web page sizes are not displayed.
            ZLD_FILE_INFO_LIST_VIEW.Items[4].SubItems[1].Text = "";
            // Rows 4 and 5 are blanked on every refresh, which removes the designer's web page
            // captions.
            ZLD_FILE_INFO_LIST_VIEW.Items[4].SubItems[2].Text = "";
            ZLD_FILE_INFO_LIST_VIEW.Items[4].SubItems[3].Text = "";
            ZLD_FILE_INFO_LIST_VIEW.Items[5].SubItems[1].Text = "";
            ZLD_FILE_INFO_LIST_VIEW.Items[5].SubItems[2].Text = "";
            ZLD_FILE_INFO_LIST_VIEW.Items[5].SubItems[3].Text = "";
		}

        // Given saved CPU Version data, update the current select
        private void SetSystemProgramComboBoxIndex()
        {
            // Looks up the version saved by OK_BUTTON_Click. An empty or unknown value gives
            // IndexOf -1, which falls back to index 0, the first combo item (the last entry of the
            // source list).
            string previouslySelectedVersionNumber = windLDRIniFile.ReadValue("System Version Selection", "CPU Module Version", "");
            int index = systemVersions.IndexOf(previouslySelectedVersionNumber);
            if ((0 > index) || 
                (SYSTEM_SOFTWARE_COMBOBOX.Items.Count <= index))
            {
                index = 0;
            }
            // Setting SelectedIndex raises SYSTEM_SOFTWARE_COMBOBOX_SelectedIndexChanged, which
            // does nothing.
            SYSTEM_SOFTWARE_COMBOBOX.SelectedIndex = index;
        }

        //Whenever modifications are made to ITEMS TO INCLUDE IN PLC PROGRAM options , calculate the comment size.
		//(Calculation is now based on the new Byte Stream Comment Format and supports all PLCs)
        private void UpdateCommentAndTotalSize()
		{
            // Stays 0 for FBD programs and when comment data is unchecked, so the list then shows
            // only the framing bytes added later.
            commentSize = 0;
            if (! WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram() && (COMMENT_DATA_CHECKBOX.Checked))
            {
                //(1st case) Calculate Total Byte Stream Comment Download Data Size...
                ArrayList commentBinaryData = ladderProgram.GenerateBinaryDataForCommentDownload(symbolTable, COMMENT_DATA_CHECKBOX.Checked);
                if ( commentBinaryData != null )
                {
                    // Full comment data size, generated with the checkbox state, which is true
                    // inside this branch.
                    commentSize = commentBinaryData.Count;
                }

                //(2nd case) Assume subroutine and scripting comments (8 bytes) are already included in previous comment size 
                // (due to START-END Type includes.)
                if ((ladderProgram.SubroutineCount > 0) ||
                    (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && 
                        ladderProgram.ScriptTable.GetNumberOfScripts() > 0))
                {
                    //If user doesn't want comment download, need to remove subroutine and script comments.
                    //Adjust the Comment count
                    ArrayList subroutineCommentData = ladderProgram.GenerateBinaryDataForCommentDownload(symbolTable, false);
                    if ( subroutineCommentData != null )
                    {
                        // Subtracts the data generated with the flag false. For example, 500 bytes
                        // of full data minus 8 bytes of subroutine and script data gives 492. This
                        // runs only when the ladder has subroutines, or the PLC is FT1A and has
                        // scripts.
                        commentSize -= subroutineCommentData.Count;
                    }
                }
            }
        }

        /// <summary>
        /// Wired in the designer to a checkbox that is hidden, so it has no effect.
        /// </summary>
        private void WEBPAGE_CHECKBOX_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty handler; the selected version is read only in OK_BUTTON_Click.
        /// </summary>
        private void SYSTEM_SOFTWARE_COMBOBOX_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        #region Windows Form Designer generated code
        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Program size",
            "",
            ""}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Tahoma", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Maximum program size",
            "",
            ""}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Tahoma", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Comment size",
            "",
            ""}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Tahoma", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Maximum comment size",
            "",
            ""}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Tahoma", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "User web page size",
            "",
            ""}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Tahoma", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Maximum user web page size",
            "",
            ""}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Tahoma", 8.25F));
            this.ITEM_SELECT_LABEL = new DevComponents.DotNetBar.LabelX();
            this.COMMENT_DATA_CHECKBOX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SYSTEM_SOFTWARE_CHECKBOX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CONFIGRE_BUTTON = new DevComponents.DotNetBar.ButtonX();
            this.SYSTEM_SOFTWARE_COMBOBOX = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.WEBPAGE_CHECKBOX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.INFO_LABEL = new DevComponents.DotNetBar.LabelX();
            this.OK_BUTTON = new DevComponents.DotNetBar.ButtonX();
            this.CANCEL_BUTTON = new DevComponents.DotNetBar.ButtonX();
            this.ZLD_FILE_INFO_LIST_VIEW = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // ITEM_SELECT_LABEL
            // 
            this.ITEM_SELECT_LABEL.AutoSize = true;
            // 
            // 
            // 
            this.ITEM_SELECT_LABEL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ITEM_SELECT_LABEL.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ITEM_SELECT_LABEL.Location = new System.Drawing.Point(12, 12);
            this.ITEM_SELECT_LABEL.Name = "ITEM_SELECT_LABEL";
            this.ITEM_SELECT_LABEL.Size = new System.Drawing.Size(213, 17);
            this.ITEM_SELECT_LABEL.TabIndex = 7;
            this.ITEM_SELECT_LABEL.Tag = "TXT=PLC_PROGRAM_CONFIGURATION_ITEMS_TO_INCLUDE_0;";
            this.ITEM_SELECT_LABEL.Text = "Items to include in PLC Program (*.ZLD):";
            // 
            // COMMENT_DATA_CHECKBOX
            // 
            this.COMMENT_DATA_CHECKBOX.AutoSize = true;
            // 
            // 
            // 
            this.COMMENT_DATA_CHECKBOX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.COMMENT_DATA_CHECKBOX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.COMMENT_DATA_CHECKBOX.Location = new System.Drawing.Point(50, 39);
            this.COMMENT_DATA_CHECKBOX.Name = "COMMENT_DATA_CHECKBOX";
            this.COMMENT_DATA_CHECKBOX.Size = new System.Drawing.Size(100, 17);
            this.COMMENT_DATA_CHECKBOX.TabIndex = 0;
            this.COMMENT_DATA_CHECKBOX.Tag = "TXT=PLC_PROGRAM_CONFIGURATION_COMMENT_DATA_0;";
            this.COMMENT_DATA_CHECKBOX.Text = "Comment data";
            this.COMMENT_DATA_CHECKBOX.CheckedChanged += new System.EventHandler(this.COMMENT_DATA_CHECKBOX_CheckedChanged);
            // 
            // SYSTEM_SOFTWARE_CHECKBOX
            // 
            this.SYSTEM_SOFTWARE_CHECKBOX.AutoSize = true;
            // 
            // 
            // 
            this.SYSTEM_SOFTWARE_CHECKBOX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SYSTEM_SOFTWARE_CHECKBOX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.SYSTEM_SOFTWARE_CHECKBOX.Location = new System.Drawing.Point(50, 66);
            this.SYSTEM_SOFTWARE_CHECKBOX.Name = "SYSTEM_SOFTWARE_CHECKBOX";
            this.SYSTEM_SOFTWARE_CHECKBOX.Size = new System.Drawing.Size(182, 17);
            this.SYSTEM_SOFTWARE_CHECKBOX.TabIndex = 2;
            this.SYSTEM_SOFTWARE_CHECKBOX.Tag = "TXT=PLC_PROGRAM_CONFIGURATION_CPU_SYSTEM_0;";
            this.SYSTEM_SOFTWARE_CHECKBOX.Text = "System software (CPU module)";
            this.SYSTEM_SOFTWARE_CHECKBOX.CheckedChanged += new System.EventHandler(this.SYSTEM_SOFTWARE_CHECKBOX_CheckedChanged);
            // 
            // CONFIGRE_BUTTON
            // 
            this.CONFIGRE_BUTTON.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CONFIGRE_BUTTON.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.CONFIGRE_BUTTON.Location = new System.Drawing.Point(357, 34);
            this.CONFIGRE_BUTTON.Name = "CONFIGRE_BUTTON";
            this.CONFIGRE_BUTTON.Size = new System.Drawing.Size(91, 23);
            this.CONFIGRE_BUTTON.TabIndex = 1;
            this.CONFIGRE_BUTTON.Tag = "TXT=PLC_PROGRAM_CONFIGURATION_SETTING_0;";
            this.CONFIGRE_BUTTON.Text = "Configure";
            this.CONFIGRE_BUTTON.Click += new System.EventHandler(this.CONFIGURE_BUTTOM_Click);
            // 
            // SYSTEM_SOFTWARE_COMBOBOX
            // 
            this.SYSTEM_SOFTWARE_COMBOBOX.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.SYSTEM_SOFTWARE_COMBOBOX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SYSTEM_SOFTWARE_COMBOBOX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.SYSTEM_SOFTWARE_COMBOBOX.FormattingEnabled = true;
            this.SYSTEM_SOFTWARE_COMBOBOX.Location = new System.Drawing.Point(284, 64);
            this.SYSTEM_SOFTWARE_COMBOBOX.Name = "SYSTEM_SOFTWARE_COMBOBOX";
            this.SYSTEM_SOFTWARE_COMBOBOX.Size = new System.Drawing.Size(165, 22);
            this.SYSTEM_SOFTWARE_COMBOBOX.TabIndex = 3;
            this.SYSTEM_SOFTWARE_COMBOBOX.SelectedIndexChanged += new System.EventHandler(this.SYSTEM_SOFTWARE_COMBOBOX_SelectedIndexChanged);
            // 
            // WEBPAGE_CHECKBOX
            // 
            this.WEBPAGE_CHECKBOX.AutoSize = true;
            // 
            // 
            // 
            this.WEBPAGE_CHECKBOX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WEBPAGE_CHECKBOX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.WEBPAGE_CHECKBOX.Location = new System.Drawing.Point(50, 93);
            this.WEBPAGE_CHECKBOX.Name = "WEBPAGE_CHECKBOX";
            this.WEBPAGE_CHECKBOX.Size = new System.Drawing.Size(167, 17);
            this.WEBPAGE_CHECKBOX.TabIndex = 4;
            this.WEBPAGE_CHECKBOX.Tag = "TXT=PLC_PROGRAM_CONFIGURATION_SYS_USER_WEB_0;";
            this.WEBPAGE_CHECKBOX.Text = "System and user web pages";
            this.WEBPAGE_CHECKBOX.Visible = false;
            this.WEBPAGE_CHECKBOX.CheckedChanged += new System.EventHandler(this.WEBPAGE_CHECKBOX_CheckedChanged);
            // 
            // INFO_LABEL
            // 
            this.INFO_LABEL.AutoSize = true;
            // 
            // 
            // 
            this.INFO_LABEL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.INFO_LABEL.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.INFO_LABEL.Location = new System.Drawing.Point(12, 120);
            this.INFO_LABEL.Name = "INFO_LABEL";
            this.INFO_LABEL.Size = new System.Drawing.Size(109, 17);
            this.INFO_LABEL.TabIndex = 9;
            this.INFO_LABEL.Tag = "TXT=PLC_PROGRAM_CONFIGURATION_ZLD_INFO_0;";
            this.INFO_LABEL.Text = "ZLD file information:";
            // 
            // OK_BUTTON
            // 
            this.OK_BUTTON.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.OK_BUTTON.Location = new System.Drawing.Point(283, 273);
            this.OK_BUTTON.Name = "OK_BUTTON";
            this.OK_BUTTON.Size = new System.Drawing.Size(80, 24);
            this.OK_BUTTON.TabIndex = 5;
            this.OK_BUTTON.Tag = "TXT=OK_0;";
            this.OK_BUTTON.Text = "OK";
            this.OK_BUTTON.Click += new System.EventHandler(this.OK_BUTTON_Click);
            // 
            // CANCEL_BUTTON
            // 
            this.CANCEL_BUTTON.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CANCEL_BUTTON.Location = new System.Drawing.Point(369, 273);
            this.CANCEL_BUTTON.Name = "CANCEL_BUTTON";
            this.CANCEL_BUTTON.Size = new System.Drawing.Size(80, 24);
            this.CANCEL_BUTTON.TabIndex = 6;
            this.CANCEL_BUTTON.Tag = "TXT=CANCEL_0;";
            this.CANCEL_BUTTON.Text = "Cancel";
            this.CANCEL_BUTTON.Click += new System.EventHandler(this.CANCEL_BUTTON_Click);
            // 
            // ZLD_FILE_INFO_LIST_VIEW
            // 
            this.ZLD_FILE_INFO_LIST_VIEW.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ZLD_FILE_INFO_LIST_VIEW.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16});
            this.ZLD_FILE_INFO_LIST_VIEW.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ZLD_FILE_INFO_LIST_VIEW.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.ZLD_FILE_INFO_LIST_VIEW.Location = new System.Drawing.Point(33, 143);
            this.ZLD_FILE_INFO_LIST_VIEW.Name = "ZLD_FILE_INFO_LIST_VIEW";
            this.ZLD_FILE_INFO_LIST_VIEW.Size = new System.Drawing.Size(415, 119);
            this.ZLD_FILE_INFO_LIST_VIEW.TabIndex = 11;
            this.ZLD_FILE_INFO_LIST_VIEW.UseCompatibleStateImageBehavior = false;
            this.ZLD_FILE_INFO_LIST_VIEW.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Width = 0;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Width = 290;
            // 
            // columnHeader15
            // 
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // PLCProgramConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 309);
            this.Controls.Add(this.ZLD_FILE_INFO_LIST_VIEW);
            this.Controls.Add(this.CANCEL_BUTTON);
            this.Controls.Add(this.OK_BUTTON);
            this.Controls.Add(this.INFO_LABEL);
            this.Controls.Add(this.WEBPAGE_CHECKBOX);
            this.Controls.Add(this.SYSTEM_SOFTWARE_COMBOBOX);
            this.Controls.Add(this.CONFIGRE_BUTTON);
            this.Controls.Add(this.SYSTEM_SOFTWARE_CHECKBOX);
            this.Controls.Add(this.COMMENT_DATA_CHECKBOX);
            this.Controls.Add(this.ITEM_SELECT_LABEL);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PLCProgramConfiguration";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=PLC_PROGRAM_CONFIGURATION_0;";
            this.Text = "ZLD Project Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
