/*
 * Sets up the download dialog and keeps its options in step with the ini file. On load it reads
 * the PLC from the program editor and adapts the layout and visible options to that PLC family and
 * to dialogType. Each option checkbox is restored from the "Program Download Dialog" section of
 * windLDRIniFile, and the CheckedChanged handlers write each change back to that section. The
 * shared fields programTransferMode and autoStopBeforeDownload, and the ladderProgram or
 * circuitDiagram reference, are filled here for the download code to use. Activated re-checks
 * options each time the form gains focus, and Shown starts the transfer at once when
 * isAutoDownload is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using System.Security.Principal;

namespace WindLDR.DialogManager
{
    public partial class DownloadDialog : Form
    {
        #region Methods

        /// <summary>
        /// Runs once before the form is first shown, and all later steps depend on its order.
        /// Settings are read from the ini file first, then the dialogType block overrides them for
        /// non-standard dialogs, and finally the web page and comment rows are added.
        /// </summary>
        private void DownloadDialog_Load(object sender, EventArgs e)
        {
            IPlc plcInfo = programEditor.GetPlc();
            // These PLC types show extra rows. The main panel grows by 25 pixels and the client
            // area by 30, and the three buttons move down 15 pixels so they stay below the added
            // rows.
            if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.R30U) || GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
                GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                pnlMain.Size = new Size(pnlMain.Size.Width, pnlMain.Size.Height + 25);
                btnCommSettings.Location = new Point(btnCommSettings.Location.X, btnCommSettings.Location.Y + 15);
                btnOk.Location = new Point(btnOk.Location.X, btnOk.Location.Y + 15);
                btnCancel.Location = new Point(btnCancel.Location.X, btnCancel.Location.Y + 15);
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 30);
            }
            // Only one of ladderProgram and circuitDiagram is assigned. The file name code further
            // down branches on the same IsFBDProgram check to choose which one to read, so the two
            // checks must stay alike.
            if (GlobalFunctions.IsFBDProgram() == false)
            {
                ladderProgram = (ILadder)programEditor;
            }
            else
            {
                circuitDiagram = (FBCommonInterfaces.ICircuitDiagram)programEditor;
            }

            // When the editor returns no PLC, none of the options below are configured, and the
            // controls keep their designer state.
            if (plcInfo != null)
            {
                // Hidden by default here and shown again further down only for PLCs that support
                // custom HTML.
                customHTMLSize_ItemContainer.Visible = false;

                // Suspending forced I/O is offered only on FC5A, FC6A and FT1A.
                if (plcInfo.IsFc5a() == false && plcInfo.IsFc6a() == false && plcInfo.IsFT1A() == false)
                {
                    cbxSuspendIO.Visible = false;
                }

                // The temperature module parameter option is shown only for the PLC types listed.
                // Every other type, including a new enum value, falls to default and hides it.
                switch (plcInfo.GetPLCType())
                {
                    case EnumPLCTypes.FC6A_T3:
                    case EnumPLCTypes.FC6A_T3E:
                    case EnumPLCTypes.FC6A_T6:
                    case EnumPLCTypes.R30U:
                    case EnumPLCTypes.FC6A_T10:
                    case EnumPLCTypes.FC6A_T16:
                    case EnumPLCTypes.FC6A_C24R2:
                    case EnumPLCTypes.FC6A_C40P3:
                    case EnumPLCTypes.FC6A_C40R2:
                    case EnumPLCTypes.FC6A_C40T2:
                    case EnumPLCTypes.FC6A_C40RT1:
                    case EnumPLCTypes.FC6A_C40P2:
                    case EnumPLCTypes.FC6A_C40A2:
                    case EnumPLCTypes.FC6A_C40AR1:
                        chkWriteTemperatureModuleParams.Visible = true;
                        break;
                    default:
                        chkWriteTemperatureModuleParams.Visible = false;
                        break;
                }

                // The saved transfer mode defaults to Binary when the key is absent.
                // EnableOrDisableBinaryOption runs after the read so that it can adjust the radio
                // buttons from this value.
                programTransferMode = windLDRIniFile.ReadValue("Program Download Dialog", "Download To Plc", (int)ProgramTransferMode.Binary);
                EnableOrDisableBinaryOption();

                cbxAutoStart.Checked = GetDownloadSettings("Auto Start", 1);
                // Always true at this point. The dialogType block further down replaces it with
                // startPLC for non-standard dialogs.
                autoStopBeforeDownload = true;

                cbxKeepOputDuringDownload.Checked = GetDownloadSettings("Keep Output", 0);

                // On FC6A, comments are always downloaded and the checkbox is locked. Here they
                // follow the user program option instead (see
                // chkDownloadUserProgram_CheckedChanged). On other PLCs the editor's own comment
                // status decides, and the comment settings button is enabled only when comments
                // are on.
                if (plcInfo.IsFc6a())
                {
                    cbxDownloadwithComments.Checked = true;
                    cbxDownloadwithComments.Enabled = false;
                }
                else
                {
                    if (programEditor.GetDownloadCommentStatus() != false)
                    {
                        cbxDownloadwithComments.Checked = btnCommentDnlSettings.Enabled = true;
                    }
                    else
                    {
                        cbxDownloadwithComments.Checked = btnCommentDnlSettings.Enabled = false;
                        UpdateCommentAndTotalSize();
                    }
                }


                SetupSystemProgramUpdate();

                cbxOperandClear.Checked = GetDownloadSettings("Operand Clear", 0);

                // The first read defaults to 1 and the second to 0. Assigning a different Checked
                // value raises cbxOperandDataFileTransfer_CheckedChanged, which sets the settings
                // button and writes the value back. When the checkbox already matches, no change
                // occurs, so the button is synchronised directly in the else branch.
                if (cbxOperandDataFileTransfer.Checked != GetDownloadSettings("Operand Write", 1))
                {
                    cbxOperandDataFileTransfer.Checked = GetDownloadSettings("Operand Write", 0);
                }
                else
                {
                    btnOperandDataSettings.Enabled = cbxOperandDataFileTransfer.Checked;
                }
                
                cbxSuspendIO.Checked = GetDownloadSettings("Suspend Force", 0);
                chkWriteTemperatureModuleParams.Checked = GetDownloadSettings("Temperature Module", 0);
                
                // Synchronize clock
                chkSynchronizePlcClock.Checked = GetDownloadSettings("Synchronize PLC Clock", 1);


                // Only FC6A lets the user skip the user program. Every other PLC always downloads
                // it, with the checkbox locked on.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    chkDownloadUserProgram.Checked = GetDownloadSettings("Download User Program", 1);
                    chkDownloadUserProgram.Enabled = true;
                }
                else
                {
                    chkDownloadUserProgram.Checked = true;
                    chkDownloadUserProgram.Enabled = false;
                }

                // Sizes the target combo to its widest item, measured with the combo's font, plus
                // 40 pixels. It also aligns the combo's left edge with cmbSystemPrograms. Example:
                // a widest item of 180 pixels gives a width of 220. It must run after the items
                // are added.
                Action setWidth = new Action(() =>
                {
                    Size maxsize = new Size(0, 0);

                    //loop thru all the items
                    foreach (string item in this.cmbTargetToDownload.Items)
                    {
                        Size sz = TextRenderer.MeasureText(item, cmbTargetToDownload.Font);
                        if (sz.Width > maxsize.Width)
                        {
                            maxsize = sz;
                        }
                    }
                    this.cmbTargetToDownload.Location = new Point(this.cmbSystemPrograms.Location.X, this.cmbTargetToDownload.Location.Y);
                    this.cmbTargetToDownload.Width = maxsize.Width + 40;
                });

                // FC6A Book types can send web pages to four targets. The saved index defaults to
                // 1, which selects the CPU Module entry.
                if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    controlContainer_targetToDownload.Visible = true;
                    this.cmbTargetToDownload.Visible = true;
                    this.cmbTargetToDownload.Enabled = true; // For FC6A Book type, this target combobox is enabled
                    this.cmbTargetToDownload.Items.Clear();
                    this.cmbTargetToDownload.Items.Add(this.xmlResourceManager.GetMLString("DOWNLOAD_TO_HMI_0", "HMI Module"));
                    this.cmbTargetToDownload.Items.Add(this.xmlResourceManager.GetMLString("DOWNLOAD_TO_CPU_0", "CPU Module"));
                    this.cmbTargetToDownload.Items.Add(this.xmlResourceManager.GetMLString("DOWNLOAD_TO_CPU_1", "CPU Module (High-speed and Non-retentive)"));
                    this.cmbTargetToDownload.Items.Add(this.xmlResourceManager.GetMLString("DOWNLOAD_TO_CPU_2", "CPU Module (SD Memory Card)"));

                    int targetModeFromIni = this.windLDRIniFile.ReadValue("Program Download Dialog", "Target to download web page", 1);
                    // SelectedItem is matched against the added strings by equality. So the lookup
                    // through XMLResourceManager.Default must return the same text as
                    // this.xmlResourceManager did when the items were added. Any saved index
                    // outside the four cases selects HMI Module.
                    switch (targetModeFromIni)
                    {
                        case (int)FC6ACmbSelectedIndex.HMI:
                            this.cmbTargetToDownload.SelectedItem = XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_HMI_0", "HMI Module"); // HMI
                            break;
                        case (int)FC6ACmbSelectedIndex.CPU:
                            this.cmbTargetToDownload.SelectedItem = XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_0", "CPU Module");
                            break;
                        case (int)FC6ACmbSelectedIndex.CPU_HIGH_SPEED:
                            this.cmbTargetToDownload.SelectedItem = XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_1", "CPU Module (High-speed and Non-retentive)");
                            break;
                        case (int)FC6ACmbSelectedIndex.CPU_SD_CARD:
                            this.cmbTargetToDownload.SelectedItem = XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_2", "CPU Module (SD Memory Card)");
                            break;
                        default:
                            this.cmbTargetToDownload.SelectedItem = XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_HMI_0", "HMI Module");
                            break;
                    }

                    setWidth();

                }
                else if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
                {
                    controlContainer_targetToDownload.Visible = true;
                    this.cmbTargetToDownload.Visible = true;
                    this.cmbTargetToDownload.Enabled = false; // For FC6A Brick, downloading web page to HMI only is allowed
                    this.cmbTargetToDownload.Items.Clear();
                    this.cmbTargetToDownload.Items.Add(this.xmlResourceManager.GetMLString("DOWNLOAD_TO_HMI_0", "HMI Module"));
                    this.cmbTargetToDownload.SelectedIndex = (int)FC6ACmbSelectedIndex.HMI;

                    setWidth();
                }
                else
                {
                    controlContainer_targetToDownload.Visible = false;
                    this.cmbTargetToDownload.Visible = false;
                }               

                // Dialogs other than StandardDownload hide the operand options and the
                // communication settings button, and force ASCII transfer with Binary disabled.
                // These assignments run after the ini reads above, so they take precedence over
                // saved preferences.
                if (dialogType != DownloadDialogType.StandardDownload)
                {
                    cbxOperandClear.Checked = false;
                    cbxOperandClear.Visible = false;
                    cbxOperandDataFileTransfer.Checked = false;
                    cbxOperandDataFileTransfer.Visible = false;
                    btnOperandDataSettings.Visible = false;
                    controlContainerItem5.Visible = false;
                    // Only DownloadWithStopAndRun stops and restarts the PLC. It alone keeps the
                    // auto start and keep output options visible and enabled, although keep output
                    // always starts unchecked.
                    bool startPLC = (dialogType == DownloadDialogType.DownloadWithStopAndRun);
                    autoStopBeforeDownload = startPLC;
                    cbxAutoStart.Checked = startPLC;
                    cbxAutoStart.Visible = startPLC;
                    cbxAutoStart.Enabled = startPLC;
                    cbxKeepOputDuringDownload.Checked = false;
                    cbxKeepOputDuringDownload.Visible = startPLC;
                    cbxKeepOputDuringDownload.Enabled = startPLC;
                    btnCommSettings.Visible = false;
                    btnCommSettings.Enabled = false;

                    rbtnBinary.Enabled = false;

                    // Checking ASCII raises rbtnAscii_CheckedChanged, which stores the ASCII mode
                    // in programTransferMode and in the ini file.
                    rbtnAscii.Checked = true;

                    if (GlobalFunctions.IsFC6A(plcInfo.GetPLCType()))
                    {
                        chkDownloadUserWebPage.Checked = false;
                    }

                    chkDownloadUserProgram.Checked = true;
                    chkDownloadUserProgram.Enabled = false;
                }

                // The comment options appear for OpenNet, FC5A, FT1A and FC6A. FC4A gets them too,
                // except in DownloadWithStopAndRun dialogs, because && binds tighter than || in
                // this condition.
                if (plcInfo.IsOpenNet() || (plcInfo.IsFc4a() && ((dialogType != DownloadDialogType.DownloadWithStopAndRun)) ||
                    plcInfo.IsFc5a() || plcInfo.IsFT1A() || plcInfo.IsFc6a()))
                {
                    btnCommentDnlSettings.Visible = true;
                    cbxDownloadwithComments.Visible = true;
                }
                else
                {
                    btnCommentDnlSettings.Visible = false;
                    cbxDownloadwithComments.Visible = false;
                }

                string fileName;
                if (GlobalFunctions.IsFBDProgram() == false)
                {
                    // Path of MPFSImg2.bin in the folder of the ladder program file.
                    fileName = (GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(ladderProgram.FileName)) + "MPFSImg2.bin");
                }
                else
                {
                    // A new FBD program has no file yet: the folder of the code file it downloads.
                    fileName = (GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(string.IsNullOrEmpty(circuitDiagram.FileName) ? m_sDownloadFileName : circuitDiagram.FileName)) + "MPFSImg2.bin");
                }

                // For PLCs with custom HTML support, the size row and the web page option are
                // shown, and the size label shows the current custom HTML file size.
                if (GlobalFunctions.IsPLCSupportsCustomHTML(plcInfo.GetPLCType()))
                {
                    customHTMLSize_ItemContainer.Visible = true;
                    downloadUserWebPageItemContainer.Visible = true;
                    this.lblTotalCustomHTMLSize.Text = CustomHtmlData.Instance.CustomHtmlFileSize.ToString();

                    // The handler is detached while the saved value is restored. Otherwise the
                    // assignment would write the value straight back to the ini file and, on Book
                    // types, change the target combo's enabled state.
                    this.chkDownloadUserWebPage.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkDownloadUserWebPage_CheckedChanged);
                    this.chkDownloadUserWebPage.Checked = GetDownloadSettings("DownloadWeb", 1);
                    this.chkDownloadUserWebPage.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkDownloadUserWebPage_CheckedChanged);
                    var PLCTYPE = plcInfo.GetPLCType();

                    if (PLCTYPE.Equals(EnumPLCTypes.R30U))
                    {
                        this.lblCustomHTMLBytes.Text =
                            xmlResourceManager.GetMLString("CUSTOM_HTML_SIZE_IN_BYTES", "bytes (Max: 1,048,576 bytes)");
                    }
                    else if (GlobalFunctions.IsFC6ABrick(plcInfo.GetPLCType()))
                    {
                        // The "#,#" format with the invariant culture adds comma group separators,
                        // so 1048576 becomes "1,048,576", matching the fixed R30U text above.
                        string maxValueForFC6ABrick =  CustomHtmlData.Instance.MaxWebPageSize.ToString("#,#", CultureInfo.InvariantCulture);
                            
                        this.lblCustomHTMLBytes.Text =
                            string.Format(xmlResourceManager.GetMLString("CUSTOM_HTML_SIZE_IN_BYTES_1", "bytes (Max: {0} bytes)"), maxValueForFC6ABrick);
                    }
                    else if(GlobalFunctions.IsFC6ABook(plcInfo.GetPLCType()))
                    {
                        string maxValueForFC6ABook = this.getStrWebPageMaxSizeForFC6ABook();
                        this.lblCustomHTMLBytes.Text =
                            string.Format(xmlResourceManager.GetMLString("CUSTOM_HTML_SIZE_IN_BYTES_1", "bytes (Max: {0} bytes)"), maxValueForFC6ABook);

                        // Because the handler was detached during the restore, the Book target
                        // combo is enabled here by hand, only while web page download is checked.
                        this.cmbTargetToDownload.Enabled = this.chkDownloadUserWebPage.Checked;
                    }
                }

                // For FC6A, display the check box as "Download web pages". For all other PLCs,
                //display it as "Download system and user web pages"
                if (GlobalFunctions.IsFC6A(plcInfo.GetPLCType()))
                {
                    this.chkDownloadUserWebPage.Text = this.xmlResourceManager.GetMLString("DOWNLOAD_WEB_PAGES_0", "Download web pages");
                    // Display custom html for FC6A as "Web Page Size"
                    this.lblCustomHTMLSize.Text = this.xmlResourceManager.GetMLString("DOWNLOAD_WEB_PAGE_FILE_SIZE_0", "Web Page Size:");
                }
                else
                {
                    this.chkDownloadUserWebPage.Text = this.xmlResourceManager.GetMLString("DOWNLOAD_USER_WEB_PAGES", "Download system and user web pages");
                }

                // Brings the dialog to the front once setup is complete.
                Activate();
            }
        }

        /// <summary>
        /// Runs each time the dialog gains focus, for example after the communication settings
        /// dialog closes, and only for StandardDownload dialogs. It re-evaluates the binary option.
        /// For R30U and FC6A Brick types it re-shows and re-enables the web page option and reloads
        /// its saved state, default 1, with the handler detached so that nothing is written back.
        /// </summary>
        private void DownloadDialog_Activated(object sender, EventArgs e)
        {
            if (dialogType == DownloadDialogType.StandardDownload)
            {
                EnableOrDisableBinaryOption();

                if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.R30U) || 
                    GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || 
                    GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
                {
                    downloadUserWebPageItemContainer.Visible = true;

                    this.chkDownloadUserWebPage.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkDownloadUserWebPage_CheckedChanged);
                    this.chkDownloadUserWebPage.Enabled = true;
                    this.chkDownloadUserWebPage.Checked = GetDownloadSettings("DownloadWeb", 1);
                    this.chkDownloadUserWebPage.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkDownloadUserWebPage_CheckedChanged);                                      
                }
            }
        }        

        /// <summary>
        /// The help button and the F1 key open the same help.
        /// </summary>
        private void DownloadDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowHelp();
        }

        private void DownloadDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        /// <summary>
        /// The two radio handlers both compute the mode from their own state, so they agree.
        /// Switching to ASCII unchecks Binary, which gives Ascii, and checks ASCII, which also
        /// gives Ascii, so the stored value is right in either firing order.
        /// </summary>
        private void rbtnBinary_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            programTransferMode = ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? (int)ProgramTransferMode.Binary : (int)ProgramTransferMode.Ascii;
            windLDRIniFile.WriteValue("Program Download Dialog", "Download To Plc", programTransferMode.ToString());
        }

        private void rbtnAscii_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            programTransferMode = ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? (int)ProgramTransferMode.Ascii : (int)ProgramTransferMode.Binary;
            windLDRIniFile.WriteValue("Program Download Dialog", "Download To Plc", programTransferMode.ToString());
        }

        /// <summary>
        /// Auto start, keep output, operand clear, operand write and clock sync skip the ini write
        /// for DownloadWithStop and DownloadThenStartEvenOnError dialogs. The values forced in Load
        /// for those types therefore leave the saved preferences untouched.
        /// </summary>
        private void cbxAutoStart_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (dialogType != DownloadDialogType.DownloadWithStop && dialogType != DownloadDialogType.DownloadThenStartEvenOnError)
            {
                windLDRIniFile.WriteValue("Program Download Dialog", "Auto Start", ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? 1.ToString() : 0.ToString());
            }
        }

        private void cbxKeepOputDuringDownload_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (dialogType != DownloadDialogType.DownloadWithStop && dialogType != DownloadDialogType.DownloadThenStartEvenOnError)
            {
                windLDRIniFile.WriteValue("Program Download Dialog", "Keep Output", ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? 1.ToString() : 0.ToString());
            }
        }

        /// <summary>
        /// Unlike the handlers above, this one and the temperature module handler write for every
        /// dialog type.
        /// </summary>
        private void cbxSuspendIO_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            windLDRIniFile.WriteValue("Program Download Dialog", "Suspend Force", ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? 1.ToString() : 0.ToString());
        }

        private void chkWriteTemperatureModuleParams_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            windLDRIniFile.WriteValue("Program Download Dialog", "Temperature Module", ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? 1.ToString() : 0.ToString());
        }

        private void cbxOperandClear_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (dialogType != DownloadDialogType.DownloadWithStop && dialogType != DownloadDialogType.DownloadThenStartEvenOnError)
            {
                windLDRIniFile.WriteValue("Program Download Dialog", "Operand Clear", ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? 1.ToString() : 0.ToString());
            }
        }

        /// <summary>
        /// Outside the two skipped dialog types, the operand data settings button is enabled only
        /// while operand data transfer is checked.
        /// </summary>
        private void cbxOperandDataFileTransfer_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (dialogType != DownloadDialogType.DownloadWithStop && dialogType != DownloadDialogType.DownloadThenStartEvenOnError)
            {
                btnOperandDataSettings.Enabled = ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked;
                windLDRIniFile.WriteValue("Program Download Dialog", "Operand Write", ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? 1.ToString() : 0.ToString());
            }
        }

        private void chkSynchronizePlcClock_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (dialogType != DownloadDialogType.DownloadWithStop && dialogType != DownloadDialogType.DownloadThenStartEvenOnError)
            {
                windLDRIniFile.WriteValue("Program Download Dialog", "Synchronize PLC Clock", ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? 1.ToString() : 0.ToString());
            }
        }

        /// <summary>
        /// Whether the system program update option is available is re-evaluated after the modal
        /// communication settings dialog closes, since the connection may have changed. The dialog
        /// is then brought back to the front.
        /// </summary>
        private void btnCommSettings_Click(object sender, EventArgs e)
        {
            CommunicationSettingsDialog communicationSettingsDialog = new CommunicationSettingsDialog();
            communicationSettingsDialog.ShowDialog();
            EnableDisableSystemProgramUpdate();
            this.Activate();
        }

        /// <summary>
        /// Opens the operand data list modally for the current editor and symbol table.
        /// </summary>
        private void btnOperandDataSettings_Click(object sender, EventArgs e)
        {
            OperandDataListDialog operandDataListDialog = new OperandDataListDialog(programEditor, true, symbolTable);
            operandDataListDialog.ShowDialog();
        }

        /// <summary>
        /// Closing is refused while a download is running, and also while DialogResult is Retry, so
        /// the dialog stays open for another attempt. Only an accepted close closes an open
        /// connection.
        /// </summary>
        private void DownloadDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isDownloadInProgress == true)
            {
                e.Cancel = true;
            }
            else if (DialogResult == DialogResult.Retry)
            {
                e.Cancel = true;
            }
            else
            {
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }


        /// <summary>
        /// Stores the web page option. On FC6A Book types it also enables the target combo only
        /// while web pages are to be downloaded.
        /// </summary>
        private void chkDownloadUserWebPage_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            this.windLDRIniFile.WriteValue("Program Download Dialog", "DownloadWeb", this.chkDownloadUserWebPage.Checked ? 1.ToString() : 0.ToString());

            // When downloading web pages for FC6A Book, select either HMI, normal CPU, High speed and non retentive CPU or CPU written on SD memory card - i.e., make  cmbTargetToDownload enabled  
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                this.cmbTargetToDownload.Enabled = this.chkDownloadUserWebPage.Checked;
            }
        }

        /// <summary>
        /// Stores the user program option. On FC6A the comment checkbox mirrors this option,
        /// because comments go only with the user program. The comment and total sizes are then
        /// recalculated in every case.
        /// </summary>
        private void chkDownloadUserProgram_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            this.windLDRIniFile.WriteValue("Program Download Dialog", "Download User Program", this.chkDownloadUserProgram.Checked ? 1.ToString() : 0.ToString());
                        
            // Downloading comments automatically based on download user program. (But comments cannot be downloaded separately)
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                this.cbxDownloadwithComments.Checked = this.chkDownloadUserProgram.Checked;
            }

            UpdateCommentAndTotalSize();
        }

       
        /// <summary>
        /// Runs once after the form is first displayed, and only when isAutoDownload is set.
        /// Controls are disabled during the transfer. When DownloadProgram returns false, the USB
        /// caution dialog is closed for USB connections and the controls are enabled again.
        /// </summary>
        private void DownloadDialog_Shown(object sender, EventArgs e)
        {
            if (isAutoDownload)
            {
                try
                {
                    EnableControls(false);
                    if (!DownloadProgram(true))
                    {
                        if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.USB)
                            downloadCautionDialog.Close();
                        EnableControls(true);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the automatic download is only written to the console
                    // output.
                    System.Console.WriteLine(ex.Message);

                }
            }
        }

        #endregion Methods
    


    }

}
