/*
 * Shows a modal dialog that turns a list of PLC status words into labels. ShowErrorCodes is the
 * entry point: it fills the general-error labels from the bits of word 0 and fills the
 * execution-error text. Then, depending on what the current PLC type supports, it fills the
 * syntax-error and link-communication labels, and only then calls ShowDialog, so the Load handler
 * that sets the caption runs after every label is filled. Word 0 holds general-error flag bits,
 * words 1 to 4 carry error codes or an address, and word 5 holds link-error bits. The PLC type's
 * D8005 list sets which general errors exist and their bit order, and two methods read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    public partial class ErrorCodeDialog : Form
    {
        private const int generalError = 0;

        /// <summary>
        /// Builds the controls first, then applies the current language to the form.
        /// </summary>
        public ErrorCodeDialog()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it updates the strings of the controls that
            // InitializeComponent creates.
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Builds the caption as the PLC name, a space and the localized error-status title; for
        /// example "FT1J" is first replaced by that PLC's display name.
        /// </summary>
        private void ErrorCodeDialog_Load(object sender, EventArgs e)
        {
            string currentPLC = GlobalFunctions.CurrentPLC;

            if (currentPLC == "FT2A Touch")
                currentPLC = Globals.Constants.PLCNames.GetDifferentDisplayNames("FT2A Touch");
            else if (currentPLC == "FT1J")
                currentPLC = Globals.Constants.PLCNames.GetDifferentDisplayNames("FT1J");
            Text = string.Format("{0} {1}", currentPLC, xmlResourceManager.GetMLString("IDS_PLC_ERROR_STATUS"));
        }

        /// <summary>
        /// Words are indexed directly, with no length check, so the list must be long enough for
        /// each part that runs: at least five words when the general list has no execution-error
        /// entry, four for the advanced syntax part, and six when link errors are supported.
        /// ShowDialog blocks until the dialog closes.
        /// </summary>
        public void ShowErrorCodes(List<ushort> pPlcErrorCodes)
        {
            SetLabelForGeneralError(pPlcErrorCodes);
            SetLabelForExecutionError(pPlcErrorCodes);

            // Each optional part depends on the PLC-type singleton, so parts that are not
            // supported keep their designer text, which is empty for both syntax labels.
            if (PLCTypeDependentFunctionality.Instance.SupportsUserProgramSyntaxError()) SetLabelTextForUserProgramSyntaxError(pPlcErrorCodes);
            if (PLCTypeDependentFunctionality.Instance.SupportsAdvancedInstructionSyntaxError()) SetLabelTextForAdvancedInstructionSyntaxError(pPlcErrorCodes);
            if (PLCTypeDependentFunctionality.Instance.SupportsLinkCommunicationError()) SetLabelTextLinkCommunicationError(pPlcErrorCodes);

            ShowDialog();
        }

        /// <summary>
        /// Set the label for the general error.
        /// </summary>
        /// <param name="pPlcErrorCodes">the PLC error codes.</param>
        private void SetLabelForGeneralError(List<ushort> pPlcErrorCodes)
        {
            // Entry order matters: an entry's index in this list is the bit it reads in word 0,
            // and the same list drives SetLabelForExecutionError.
            List<Tuple<EnumGeneralError, string>> listOfGeneralErrorD8005 = PLCTypeDependentFunctionality.Instance.GetListOfGeneralErrorD8005();

            List<DevComponents.DotNetBar.LabelX> listOfLabelCtrl = new List<DevComponents.DotNetBar.LabelX>()
            {
                lblError01, lblError02, lblError03, lblError04, lblError05, lblError06, lblError07, lblError08,
                lblError09, lblError10, lblError11, lblError12, lblError13, lblError14, lblError15
            };

            // Hiding all 15 labels first means only the slots filled below are shown; the rest
            // stay hidden.
            foreach (var labelCtrl in listOfLabelCtrl)
            {
                labelCtrl.Visible = false;
            }

            // labelIndex packs the visible labels with no gaps, while errorIndex keeps counting
            // list positions.
            int labelIndex = 0;
            for (int errorIndex = 0; errorIndex < listOfGeneralErrorD8005.Count; errorIndex++)
            {
                // A NotSupported (dummy) entry reserves a bit position in word 0 but gets no label.
                if (EnumGeneralError.NotSupported == listOfGeneralErrorD8005[errorIndex].Item1) continue;

                // Item2 is a resource ID, so the label shows the localized text rather than the
                // ID.
                listOfLabelCtrl[labelIndex].Text = XMLResourceManager.Default.GetMLString(listOfGeneralErrorD8005[errorIndex].Item2);
                listOfLabelCtrl[labelIndex].Visible = true;
                // The bit tested is errorIndex, the entry's position in the full list, not
                // labelIndex. Skipped NotSupported entries still take a bit. For example, with
                // the list [A, NO, B], B shows on the second label but reads bit 2 (0x0004) of
                // word 0. Entries from index 16 on would test bits a ushort cannot hold, so their
                // labels stay disabled.
                listOfLabelCtrl[labelIndex].Enabled = (pPlcErrorCodes[0] & (1 << errorIndex)) > 0;
                labelIndex++;
            }

            //Display panel "User program execution error" if it is not within the list of general errors.
            if (!listOfGeneralErrorD8005.Exists(i => i.Item1 == EnumGeneralError.UserOrLadderProgramExecutionError))
            {
                // Uses the first slot after the last filled one, so this path needs fewer than 15
                // shown entries. For example, 12 shown entries put the message on lblError13. Its
                // state comes from word 4 being nonzero rather than from a bit of word 0.
                listOfLabelCtrl[labelIndex].Text = XMLResourceManager.Default.GetMLString("IDS_M97Error015", "User program execution error");
                listOfLabelCtrl[labelIndex].Visible = true;
                listOfLabelCtrl[labelIndex].Enabled = pPlcErrorCodes[4] > 0;
            }

        }

        /// <summary>
        /// Set the execution error information text for the given error.
        /// 
        /// Note: This method is only for execution errors and any syntax errors should have their dedicated methods.
        /// </summary>
        /// <param name="pPlcErrorCodes">The PLC error codes to draw the text from</param>
        private void SetLabelForExecutionError(List<ushort> pPlcErrorCodes)
        {
            //Defines a method setting the label text.
            Action<DevComponents.DotNetBar.LabelX, string> setLabelInformation = (labelCtrl, resourceID) =>
            {
                // An empty ID leaves the label text unchanged, so a code with no known string
                // keeps whatever text the label already had.
                if (false == string.IsNullOrEmpty(resourceID))
                {
                    labelCtrl.Text = XMLResourceManager.Default.GetMLString(resourceID, string.Empty);
                }
            };

            //List of general error.
            List<Tuple<EnumGeneralError, string>> listOfGeneralErrorD8005 = PLCTypeDependentFunctionality.Instance.GetListOfGeneralErrorD8005();
            // Two word layouts exist. If the general list names an execution-error entry, the code
            // is in word 1 and gated by that entry's bit in word 0; otherwise the code is in word
            // 4.
            if (listOfGeneralErrorD8005.Exists(i => i.Item1 == EnumGeneralError.UserOrLadderProgramExecutionError))
            {
                for (int index = 0; index < listOfGeneralErrorD8005.Count; index++)
                {
                    if (listOfGeneralErrorD8005[index].Item1 == EnumGeneralError.UserOrLadderProgramExecutionError)
                    {
                        // The code sits in word 1, and the entry's list position selects the bit
                        // in word 0 that flags it. For example, an entry at index 3 needs 0x0008
                        // set in word 0.
                        int errorPanelIndex = 1;
                        int errorIndex = index;

                        // The count test guards the read of word 1, and the bit test means a code
                        // in word 1 is shown only while its flag in word 0 is set.
                        if ((errorPanelIndex < pPlcErrorCodes.Count) && (pPlcErrorCodes[errorPanelIndex] >= 0) && ((pPlcErrorCodes[0] & (1 << errorIndex)) > 0))
                        {
                            setLabelInformation(lblUserProgramExecutionError, PLCTypeDependentFunctionality.Instance.GetStringOfUserProgramExecutionError(pPlcErrorCodes[errorPanelIndex]));
                        }
                        // Only the first UserOrLadderProgramExecutionError entry is used.
                        break;
                    }
                }
            }
            else
            {
                // In this layout any nonzero word 4 is an execution-error code; a list shorter
                // than five words leaves the label as it is.
                int errorPanelIndex = 4;
                if ((errorPanelIndex < pPlcErrorCodes.Count) && (pPlcErrorCodes[errorPanelIndex] > 0))
                {
                    setLabelInformation(lblUserProgramExecutionError, PLCTypeDependentFunctionality.Instance.GetStringOfUserProgramExecutionError(pPlcErrorCodes[errorPanelIndex]));

                }
            }

        }

        /// <summary>
        /// Bit 0x80 of word 0 flags a syntax error. If word 1 is 1, word 2 is a user-program
        /// sub-code and no address is shown. Otherwise word 1 is the execution-control error kind
        /// and word 2 its address, shown with four digits and halved when the PLC counts mnemonic
        /// addresses in words. For example, 250 shows as 0125 in that case and as 0250 otherwise.
        /// </summary>
        private void SetLabelTextForUserProgramSyntaxError(List<ushort> pPlcErrorCodes)
        {
            //If panel 1 is on
            if ((pPlcErrorCodes[0] & 0x80) > 0)
            {
                // An error occurs. Set the error content for the LabelX.
                if (1 == pPlcErrorCodes[1])
                {
                    //if it is user program
                    switch (pPlcErrorCodes[2])
                    {
                        // Codes 1 to 10 map in order to IDs 007 to 016; for example, word 2 equal
                        // to 4 selects ID 010.
                        case 1:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_007");
                            break;

                        case 2:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_008");
                            break;

                        case 3:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_009");
                            break;

                        case 4:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_010");
                            break;

                        case 5:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_011");
                            break;

                        case 6:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_012");
                            break;

                        case 7:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_013");
                            break;

                        case 8:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_014");
                            break;

                        case 9:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_015");
                            break;

                        case 10:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_016");
                            break;

                        default:
                            // Any other code is passed as the {0} argument of the generic message
                            // ID 006, so the raw number appears in the text.
                            lblUserSyntaxError.Text = string.Format(xmlResourceManager.GetMLString("IDS_UserSyntaxError_006"), pPlcErrorCodes[2]);
                            break;
                    }
                    // User-program errors carry no address, so the address label is cleared.
                    lblUserSyntaxErrorAddress.Text = string.Empty;
                }
                else
                {
                    //if it is execution control program
                    switch (pPlcErrorCodes[1])
                    {
                        // "FOR without NEXT": error-17                             
                        case 0x02:
                            // In this branch word 1 itself names the error kind.
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_056");
                            break;
                        // "NEXT without FOR": error-18 
                        case 0x03:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_057");
                            break;
                        // "ENDH in subroutine": error-19 
                        case 4:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_052A");
                            break;
                        // "Subroutine CALLed more than once": error-20 
                        case 5:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_058");
                            break;
                        // "No subroutine CALLed": error-21  
                        case 6:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_059");
                            break;
                        // "SRET or IRET without subroutine": error-21  
                        case 7:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_059A");
                            break;
                        // "Interrupt conflict": error-22                                  
                        case 8:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_060");
                            break;
                        // "Subroutine in main routine": error-16  
                        case 9:
                            lblUserSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_055");
                            break;

                        // The error has been processed in early step.
                        case 0x00:
                            // Kind 0 leaves the message text untouched, but the address below is
                            // still written.
                            break;

                        default:
                            // Unknown kinds show the raw value of word 1 through the generic
                            // message ID 006.
                            lblUserSyntaxError.Text = string.Format(xmlResourceManager.GetMLString("IDS_UserSyntaxError_006"), pPlcErrorCodes[1]);
                            break;
                    }

                    //Display syntax error address.
                    if (EnumMnemonicsAddressUnit.Word == PLCTypeDependentFunctionality.Instance.GetMnemonicsAddressUnit())
                        lblUserSyntaxErrorAddress.Text = string.Format("{0:D4}", pPlcErrorCodes[2] / 2);
                    else
                        lblUserSyntaxErrorAddress.Text = string.Format("{0:D4}", pPlcErrorCodes[2]);
                }
            }
        }

        /// <summary>
        /// Runs whenever word 1 is 5, 6 or 7, without testing word 0, and reads the code from word
        /// 3. The same values of word 1 also select execution-control messages in
        /// SetLabelTextForUserProgramSyntaxError, so both labels can be filled from one status.
        /// </summary>
        private void SetLabelTextForAdvancedInstructionSyntaxError(List<ushort> pPlcErrorCodes)
        {
            if (pPlcErrorCodes[1] == 5 || pPlcErrorCodes[1] == 6 || pPlcErrorCodes[1] == 7)
            {
                // An error occurred. Set the error content for the LabelX.
                switch (pPlcErrorCodes[3])
                {
                    // Codes 1 to 6 map in order to IDs 100 to 105; any other code, including 0,
                    // gets ID 065.
                    case 1:
                        lblAdvancedInstructionSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_100");
                        break;

                    case 2:
                        lblAdvancedInstructionSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_101");
                        break;

                    case 3:
                        lblAdvancedInstructionSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_102");
                        break;

                    case 4:
                        lblAdvancedInstructionSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_103");
                        break;

                    case 5:
                        lblAdvancedInstructionSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_104");
                        break;

                    case 6:
                        lblAdvancedInstructionSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_105");
                        break;

                    default:
                        lblAdvancedInstructionSyntaxError.Text = xmlResourceManager.GetMLString("IDS_UserSyntaxError_065");
                        break;
                }
            }
        }

        #region Communication Error Box Control
        /// <summary>
        /// Each of the low seven bits of word 5 enables the label named by its hex value. For
        /// example, 0x12 enables lblError02h and lblError10h. Labels whose bit is clear are not
        /// changed, and bits from 0x80 up have no label.
        /// </summary>
        private void SetLabelTextLinkCommunicationError(List<ushort> pPlcErrorCodes)
        {
            // A zero word means no link error, so every bit test is skipped.
            if (pPlcErrorCodes[5] > 0)
            {
                if ((pPlcErrorCodes[5] & 0x01) > 0)
                {
                    lblError01h.Enabled = true;
                }

                if ((pPlcErrorCodes[5] & 0x02) > 0)
                {
                    lblError02h.Enabled = true;
                }

                if ((pPlcErrorCodes[5] & 0x04) > 0)
                {
                    lblError04h.Enabled = true;
                }

                if ((pPlcErrorCodes[5] & 0x08) > 0)
                {
                    lblError08h.Enabled = true;
                }

                if ((pPlcErrorCodes[5] & 0x10) > 0)
                {
                    lblError10h.Enabled = true;
                }

                if ((pPlcErrorCodes[5] & 0x20) > 0)
                {
                    lblError20h.Enabled = true;
                }

                if ((pPlcErrorCodes[5] & 0x40) > 0)
                {
                    lblError40h.Enabled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Closing the form ends the ShowDialog call in ShowErrorCodes, which then returns to its
        /// caller.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens help topic 13 in the help file chosen by PLC family; FT1A is tested before FC6A,
        /// and any other type uses the master file. Neither argument is read, so ProcessCmdKey can
        /// pass nulls.
        /// </summary>
        private void ErrorCodeDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                GlobalFunctions.ShowHelp(this, HelpFileType.FT1AMasterHelpFile, 13);
            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                GlobalFunctions.ShowHelp(this, HelpFileType.FC6AMasterHelpFile, 13);
            else
                GlobalFunctions.ShowHelp(this, HelpFileType.MasterHelpFile, 13);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 opens the same help as the caption's help button.
            if (keyData == Keys.F1)
            {
                ErrorCodeDialog_HelpButtonClicked(null, null);
                // Returning true marks the key as handled, so it is not passed on to other key
                // handling.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
