/*
 * Builds a tabbed settings dialog from four page controls, each shown as a tab with a side button.
 * On load it takes a snapshot of the settings, copies them into the pages and opens the requested
 * page. OK validates the pages in order and, only if all pass, writes them back and marks the
 * settings modified. Cancel, or any other close, restores the snapshot. The isClosedByButton flag,
 * shared by the handlers, stops FormClosing from restoring after OK has written the settings, and
 * the input page goes through two virtual methods so a subclass can swap in its own page and
 * settings type.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager.FT2ATouch;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Function area settings of the FT2A touch: the run/stop control, memory backup, input
    /// configuration and self diagnostic pages of FT2ATouch/, one button a page as the other
    /// hosts show them. OK writes the pages into the settings given; Cancel, or a close by other
    /// means, restores them.
    /// </summary>
    public class FT2ATouchDialog : FASDialog
    {
        protected readonly FAS_FTXJ_Base objFAS;
        private readonly RunStopControlTab runStopCtrlTab = new RunStopControlTab();
        private readonly MemoryBackupTab memoryBackupTab = new MemoryBackupTab();
        private readonly InputConfigurationTab inputConfigurationTab;
        private readonly SelfDiagnosticTab selfDiagnosticTab = new SelfDiagnosticTab();
        /// <summary>
        /// Stays false when the form is closed by anything other than OK or Cancel, which makes
        /// FormClosing restore the snapshot.
        /// </summary>
        private bool isClosedByButton;

        public FT2ATouchDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, ITagProvider tagManager)
            : this(functionAreaSettings, selectedTab, tagManager, new InputConfigurationTab())
        {
        }

        internal FT2ATouchDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, ITagProvider tagManager, InputConfigurationTab inputTab)
        {
            // A direct cast, so settings of any other type throw here, at construction.
            objFAS = (FAS_FTXJ_Base)functionAreaSettings;
            inputConfigurationTab = inputTab;
            // The order of these calls fixes the page indexes 0 to 3 that ShowPage, the page
            // selection below and TakeControlData use; reordering them shifts every one of those.
            AddPage(runStopCtrlTab, "Run/Stop Control", "RUN_STOP_CONTROL_1");
            AddPage(memoryBackupTab, "Memory Backup", "MEMORY_BACKUP_0");
            AddPage(inputConfigurationTab, "Input Configuration", "INPUTS_0");
            AddPage(selfDiagnosticTab, "Self Diagnostic", "SELF_DIAGNOSTIC_0");
            memoryBackupTab.SetOwner();
            // Called after the pages are added, so they are already in place when it runs.
            MultiLanguage.Default.UpdateStrings(this);
            runStopCtrlTab.Initialize(tagManager);
            memoryBackupTab.Initialize(tagManager);
            inputConfigurationTab.Initialize(tagManager);

            // The page asked for: run/stop by default, the input page for the inputs, outputs and
            // analog settings the instruction dialogs configure.
            int page = selectedTab == FASTab.Default || selectedTab == FASTab.RunStopControl ? 0
                : selectedTab == FASTab.MemoryBackup || selectedTab == FASTab.MemoryBackupKeepSettings ? 1
                : selectedTab == FASTab.SelfDiagnostic ? 3 : 2;
            Load += (s, e) =>
            {
                // The snapshot is taken before the pages are filled, so Cancel returns to the
                // state at opening even after Default has reset the settings.
                objFAS.StoreFASData();
                SetControlData();
                ShowPage(page);
            };
            FormClosing += (s, e) =>
            {
                if (!isClosedByButton)
                {
                    // Cancel also restores but sets the flag first, so the restore is not run a
                    // second time here.
                    objFAS.RestoreFASData();
                }
            };
            // OK does not close the form itself; TakeControlData closes it only when every check
            // passes, so a failed check leaves the dialog open.
            btnDialogOK.Click += (s, e) => TakeControlData();
            btnDialogCancel.Click += (s, e) =>
            {
                objFAS.RestoreFASData();
                isClosedByButton = true;
                Close();
            };
            btnDefault.Click += (s, e) =>
            {
                // The reset is only provisional: Cancel or a close restores the snapshot.
                objFAS.InitializeFASSettings();
                SetControlData();
            };
        }

        /// <summary>
        /// The tab and the button are appended at the same position, and ShowPage relies on the nth
        /// button and the nth tab belonging together.
        /// </summary>
        private void AddPage(UserControl page, string text, string key)
        {
            TabControlPanel panel = new TabControlPanel() { Dock = DockStyle.Fill };
            TabItem tab = new TabItem() { AttachedControl = panel, Text = text };
            panel.TabItem = tab;
            page.Dock = DockStyle.Fill;
            page.BackColor = System.Drawing.Color.White;
            panel.Controls.Add(page);
            tbcBaseDialog.Controls.Add(panel);
            tbcBaseDialog.Tabs.Add(tab);
            ButtonItem button = new ButtonItem() { Text = text, Tag = "TXT=" + key + ";" };
            button.Click += (s, e) => SelectTab(button, tab);
            itemPanellFASTabs.Items.Add(button);
            listFASTabButtons.Add(button);
        }

        private void ShowPage(int page)
        {
            SelectTab(listFASTabButtons[page], tbcBaseDialog.Tabs[page]);
        }

        private void SetControlData()
        {
            // Runs first so the pages read values that are current in the data members.
            objFAS.FASToDataMembers();
            runStopCtrlTab.SetData(objFAS);
            memoryBackupTab.SetData(objFAS);
            SetInputData();
            selfDiagnosticTab.SetData(objFAS);
        }

        protected virtual void SetInputData()
        {
            inputConfigurationTab.SetData((FAS_FT2A_Touch)objFAS);
        }

        protected virtual void GetInputData()
        {
            inputConfigurationTab.GetData((FAS_FT2A_Touch)objFAS);
        }

        /// <summary>
        /// OK: the pages are checked in order, the first failure shows its page; then they are
        /// written into the settings and the dialog closes.
        /// </summary>
        private void TakeControlData()
        {
            if (!runStopCtrlTab.ValidateData())
            {
                ShowPage(0);
                runStopCtrlTab.FocusError();
                return;
            }
            if (!memoryBackupTab.ValidateData())
            {
                ShowPage(1);
                memoryBackupTab.FocusError();
                return;
            }
            // Unlike the other two pages, a failure here only switches to the page and does not
            // focus the error.
            if (!inputConfigurationTab.ValidateData())
            {
                ShowPage(2);
                return;
            }
            // If the run/stop page fails, the short-circuit skips the memory backup page and the
            // dialog stays open.
            if (!runStopCtrlTab.GetData(objFAS) || !memoryBackupTab.GetData(objFAS))
            {
                return;
            }
            GetInputData();
            selfDiagnosticTab.GetData(objFAS);
            // Runs only after every page has written its values, mirroring FASToDataMembers in
            // SetControlData.
            objFAS.DataMembersToFAS();
            objFAS.InitializeCOMSettingsForSimulator();
            objFAS.IsModified = true;
            // Set before Close, so FormClosing keeps the values just written.
            isClosedByButton = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
