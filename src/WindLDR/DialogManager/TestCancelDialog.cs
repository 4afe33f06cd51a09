using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;
using Functions = WindLDR.Globals.Functions;
using Objects = WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.CommonInterfaces;
using WindLDR.PLCCommunication;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    public partial class TestCancelDialog : Form
    {
        /// <summary>
        /// Shown only on Ethernet connections outside Runtime mode, and otherwise stays null.
        /// </summary>
        DownloadCautionDialog downloadCautionDialog = null;
        bool cancelSuccessful = false;
        IProtocol protocol = null;
        Timer clock = null;

        public TestCancelDialog(IProtocol protocol)
        {
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
            this.protocol = protocol;
        }

        /// <summary>
        /// Cancels the test program
        /// </summary>
        void CancelTestProgram()
        {
            // The close at the end uses this same condition, so the two must stay
            // in step or the caution dialog is left open or Close runs on null.
            if ((Objects.GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet) && (Functions.GlobalFunctions.EditorMode != Enums.EnumEditorMode.Runtime))
            {
                // If this is an Ethernet connection then we may need the user
                // to indicate the IP address of the target device
                this.downloadCautionDialog = new DownloadCautionDialog(this);
                this.downloadCautionDialog.Show(this);
                // Lets the caution dialog paint before the modal IP selection dialog takes over.
                Application.DoEvents();

                //If the IP Address setting is not set to always use the selected IP address,
                //show the IP Selection form
                if (!Objects.GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP)
                {
                    IPAddressSettings ipAddSettings = new IPAddressSettings(bSetAdapter: true);
                    ipAddSettings.StartPosition = FormStartPosition.CenterScreen;
                    if (ipAddSettings.ShowDialog(this) == DialogResult.Cancel)
                    {
                        this.downloadCautionDialog.Close();
                        // CancelSuccessful keeps its earlier value here, because the reset further
                        // down has not run yet.
                        return;
                    }
                }
                Application.DoEvents();
                this.downloadCautionDialog.Focus();
            }

            this.pbCancelProgress.Value = 0;
            this.cancelSuccessful = false;

            // The code file the last download left in the project's working folder: downloaded again it
            // takes the place of the test program.
            String localFolder = Functions.GlobalFunctions.ProjectTemporaryFolderPath;
            String filename = localFolder + Path.DirectorySeparatorChar + "$$DL_CODE$$.COD";

            // Without that code file or a protocol, nothing is downloaded and
            // CancelSuccessful stays false; the windows close either way.
            if (File.Exists(filename) && (this.protocol != null))
            {
                this.Refresh();
                this.Cursor = Cursors.WaitCursor;

                this.protocol.ProgressControlEvent += new ProgressControl(protocol_ProgressControlEvent);

                IDownLoadSettings download_settings = new DownLoadSettings();
                download_settings.AutoDownload = true;
                download_settings.DownloadFileName = filename;
                download_settings.TransferMode = 0;
                download_settings.DownLoadType = 0;
                download_settings.DownloadFileName = filename;
                download_settings.AutoStartAfterDownload = true;
                download_settings.AutoStopBeforeDownload = false;
                // The download result becomes the value that callers read through
                // CancelSuccessful.
                this.cancelSuccessful = this.protocol.DownloadProgram(download_settings);
                this.Cursor = Cursors.Arrow;
            }

            if ((Objects.GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet) && (Functions.GlobalFunctions.EditorMode != Enums.EnumEditorMode.Runtime))
            {
                this.downloadCautionDialog.Close();
            }
            // Close the progress window
            this.Close();
        }

        private void TestCancelDialog_Shown(object sender, EventArgs e)
        {
            // The 200 ms delay lets the form paint before the blocking download starts.
            this.clock = new Timer();
            this.clock.Tick += new EventHandler(clock_Tick);
            this.clock.Interval = 200;
            this.clock.Start();
        }

        void clock_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick fires only once and the download runs a single time.
            this.clock.Stop();
            this.clock.Enabled = false;
            this.CancelTestProgram();
        }

        void protocol_ProgressControlEvent(int percent, int bytesTransfered)
        {
            this.pbCancelProgress.Value = percent;
        }

        public bool CancelSuccessful
        {
            get { return cancelSuccessful; }
            set { cancelSuccessful = value; }
        }
        
    }
}
