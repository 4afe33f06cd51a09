/*
 * Runs a modal dialog that writes PLC system firmware, either when the user clicks Start or
 * automatically once AutoDownload has opened it. Load fills the model, target and version combos
 * from the version file and the INI, and the choices are written back on Close or after a
 * successful normal-mode run. FC6A models read their hardware tables on the UI thread, then a
 * background task walks the CPU, the I/O modules, the HMI, the expansion master and slaves, and
 * the cartridges, and each step returns a log line. Other models run one asynchronous CPU
 * download. In both cases completion is reported through two fields that a 500 ms UI timer polls.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.SystemUpdateInfo;
using WindLDR.PLCCommunication;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// One form serves both interactive and automatic downloads, and autoDownloadMode decides which
    /// one applies. Controls are created in InitializeComponent and wired there to every handler.
    /// The one-shot timer belongs to the designer container that Dispose releases.
    /// downloadCompletionWatcher is created as a field initializer outside that container, and its
    /// Tick handler is attached in Load, so a form that never loads never polls.
    /// </summary>
    public class DownloadSystemProgramDialog : Form
    {
        #region Enum
        /// <summary>
        /// Signature of the two max-value handlers, which re-enter themselves through
        /// Control.Invoke when the protocol raises its events off the UI thread.
        /// </summary>
        private delegate void SetMaxValue(int maxValue);
        /// <summary>
        /// Signature of the two progress handlers. The byte count is carried through the Invoke
        /// call, but both handlers set their bar from the percentage alone.
        /// </summary>
        private delegate void SetProgressBar(int percentage, int bytesTransfered);
        /// <summary>
        /// Matches protocol.DownloadSystemProgram so the download can run through BeginInvoke.
        /// </summary>
        private delegate bool DelDownloadProgram(EnumPLCTypes plcType, int systemVersion, string systemProgramName, ProgressBarX pbEachPacketProgress, ProgressBarX pbPacketsProgres, uint baudrate, bool forceDownload, int revision, EnumCpuModuleTypes cpuModuleType);
        /// <summary>
        /// NOMAL_MODE is the interactive dialog. The other two modes are started through
        /// AutoDownload and run as soon as the dialog is shown.
        /// </summary>
        public enum ENUM_SYSTEM_DOWNLOAD_MODE
        {
            //Normal mode
            NOMAL_MODE = 0,
            /// <summary>
            /// Started through AutoDownload. On FC6A it runs the per-module download without
            /// forcing the protocol; on other models it runs the plain CPU download, also unforced.
            /// The watcher closes the dialog on success.
            /// </summary>
            FROM_PROGRAM_DOWNLOAD_MODE,
            /// <summary>
            /// Also started through AutoDownload. timer_Tick reinitializes communication and always
            /// takes the forced single-file CPU download, even when the application's PLC type is
            /// FC6A.
            /// </summary>
            FW_RECOVERY_MODE,
        }
        /// <summary>
        /// Each reason selects a skip message in GetResultMessage; Nothing means no reason.
        /// </summary>
        public enum EnumCancelReason
        {
            /// <summary>
            /// Default for GetResultMessage's optional argument; no branch builds a specific
            /// message from it, so it ends in the generic Skipped text wherever a Cancel line is
            /// built with it.
            /// </summary>
            Nothing = 0,
            /// <summary>
            /// Set by CanSystemSoftwareDownloadForDIO as its starting value and kept whenever the
            /// model branch refuses. Its message names only the slot and the module.
            /// </summary>
            UnsupportedFWVerOfCPUorDIONode0,
            /// <summary>
            /// Set only in the book standard branch, for a Digital I/O module whose node is not 0.
            /// Its message shows node, slot and module name.
            /// </summary>
            UnsupportedFWVerOfCPUorDIONode1_10,
            /// <summary>
            /// Chosen by GetSkipReasonByVersion for VersionSame, which means equal versions with
            /// forcing off.
            /// </summary>
            TargetFWVersionAlreadyDownloaded,
            /// <summary>
            /// Chosen by GetSkipReasonByVersion for VersionDown; its messages show both the
            /// selected and the running version numbers.
            /// </summary>
            TargetFWVersionDown,
            /// <summary>
            /// Generic Skipped reason. It covers modules outside the dialog's node or slot target,
            /// a declined analog confirmation, steps that ModuleName rules out, and a VersionUp
            /// result that other checks stopped.
            /// </summary>
            SkipMessagesInOtherCases,
        }
        /// <summary>
        /// Result type of GetVersionCompareStatus. Every CanDownloadSystemProgramFor method
        /// downloads only on VersionUp, and then only when its other conditions also hold.
        /// </summary>
        public enum EnumCompareVersion
        {
            /// <summary>
            /// Also returned for every forced comparison, whatever the numbers are.
            /// </summary>
            VersionUp = 0,
            VersionSame,
            VersionDown
        }
        #endregion
        #region Members
        /// <summary>
        /// Backs IsDownloadSuccessful. It is written by CallbackDownload, by the FC6A task and by
        /// the FC6A read-failure paths, then read by the watcher tick and by AutoDownload after the
        /// dialog closes.
        /// </summary>
        private bool isDownloadSuccessful = false;
        /// <summary>
        /// Completion flag polled every 500 ms by DownloadCompletionWatcher_Tick. CallbackDownload,
        /// the end of the FC6A task and each FC6A read failure set it. Only the normal-mode branch
        /// of the watcher clears it again, ready for another click.
        /// </summary>
        private bool isDownloadCompleted = false;
        /// <summary>
        /// Stays NOMAL_MODE unless AutoDownload changes it. Several methods use it to choose
        /// between the model combo (or SelectedPlcType) and GlobalFunctions.PLCType, and the
        /// watcher uses it to choose how the dialog finishes.
        /// </summary>
        private ENUM_SYSTEM_DOWNLOAD_MODE autoDownloadMode = ENUM_SYSTEM_DOWNLOAD_MODE.NOMAL_MODE;
        /// <summary>
        /// Set from the top bit of the first D8004 word on FC5A models other than FT1A, then handed
        /// to the protocol. When that read fails or returns no words, the value from an earlier
        /// click is kept.
        /// </summary>
        private bool isM16C65CPU = false;
        /// <summary>
        /// Source of every localized string in the dialog. Combo items are compared by their
        /// localized text, so the same keys must be used when items are added and when they are
        /// compared.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Shared instance holding version lists, file names and descriptions. When SystemInfoValid
        /// is false, Load disables the download controls, the combos get no selection, and
        /// SaveParametersToIni writes nothing.
        /// </summary>
        private SystemUpdateInfo systemProgramInfo = SystemUpdateInfo.Instance;
        /// <summary>
        /// Plain version names for non-FC6A models in the same order as cmbSystemPrograms, newest
        /// first and without the latest marker, so a combo index picks the matching name.
        /// </summary>
        private List<string> systemVersions = new List<string>();
        global::CommonInterfaces.IProgramEditor programEditor;
        /// <summary>
        /// Passed in by the caller. It only decides whether the model combo becomes enabled again
        /// for non-FC6A models once the version file is valid.
        /// </summary>
        private bool isStandAlone;
        /// <summary>
        /// Shared INI collection. It is used only to obtain windLDRIniFile in the constructor.
        /// </summary>
        private WindLDR.Globals.INIFileHandler.INICollection iniCollection;
        /// <summary>
        /// Holds the dialog's remembered choices in the "Program Download Dialog" section and the
        /// Custom per-module flags and versions in "System Version Selection".
        /// </summary>
        private WindLDR.Globals.INIFileHandler.INIFile windLDRIniFile;
        /// <summary>
        /// A NodeNo or SlotNo of 0 targets every module or cartridge.
        /// </summary>
        public static readonly int SELECTED_ALL = 0;
        /// <summary>
        /// Captured from the combo at the start of each Download click. Automatic modes never
        /// assign it, which is why the code they reach reads GlobalFunctions.PLCType instead.
        /// </summary>
        private EnumPLCTypes SelectedPlcType;
        /// <summary>
        /// Obtained from the connection manager on each click and closed by ResetControls.
        /// AutoDownload does not set it, so in automatic modes it stays null unless an earlier
        /// click set it.
        /// </summary>
        private IConnection connection;
        /// <summary>
        /// Assigned either by AutoDownload or by the click handler, and the four progress handlers
        /// are attached right after each assignment.
        /// </summary>
        private IProtocol protocol;
        private int nodeNo;
        /// <summary>
        /// Form size captured in Load before any shrinking. Model changes restore it for FC6A and
        /// subtract the log height from it for the other models.
        /// </summary>
        private System.Drawing.Size defMainForm;
        /// <summary>
        /// Log box size captured in Load. Its height is the amount by which non-FC6A layouts shrink
        /// the form.
        /// </summary>
        private System.Drawing.Size defTxtProgress;

        /// <summary>
        /// Polls completion flags that worker threads set; see DownloadCompletionWatcher_Tick.
        /// </summary>
        Timer downloadCompletionWatcher = new Timer();
        #endregion
        #region Controls
        /// <summary>
        /// Designer container. It owns timer and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        /// <summary>
        /// Lists baud rates for non-FC6A models, but for FC6A it holds the version choice "Latest
        /// version" or "Custom". Code that reads it must check the model first.
        /// </summary>
        private ComboBoxEx cmbBaudRate;
        private DevComponents.DotNetBar.LabelX labelX3;
        /// <summary>
        /// Lists version names for non-FC6A models and target module names for FC6A. The label next
        /// to it is relabelled to match in SetupSecondComboBox.
        /// </summary>
        private ComboBoxEx cmbSystemPrograms;
        private DevComponents.DotNetBar.LabelX labelX1;
        /// <summary>
        /// Overall bar, driven by the System Download progress and max-value events. It is also
        /// passed to every protocol download call.
        /// </summary>
        private ProgressBarX pbPacketsProgress;
        /// <summary>
        /// Per-packet bar, driven by ProgressControlEvent and ProgressBarMaxValueEvent. It is
        /// passed to the protocol together with pbPacketsProgress.
        /// </summary>
        private ProgressBarX pbEachPacketProgress;
        /// <summary>
        /// Read-only release notes. Its TextChanged handler enables download on FC6A only while the
        /// text is not empty.
        /// </summary>
        private TextBoxX txtSystemDescription;
        /// <summary>
        /// Starts the interactive download. Load, the TextChanged handler and SetupSecondComboBox
        /// set whether it is enabled.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnDownloadSystem;
        private DevComponents.DotNetBar.LabelX labelX2;
        private ComboBoxEx cmbPLCType;
        /// <summary>
        /// One-shot timer that starts an automatic download after Shown. It is separate from
        /// downloadCompletionWatcher, which only watches for completion.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Opens the per-module version selection dialog. It is visible only on FC6A, and there
        /// only while "Custom" is chosen.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnConfigure;
        /// <summary>
        /// Per-module result log for FC6A. It is cleared at the start of each FC6A run and
        /// collapsed to zero size on the other models.
        /// </summary>
        private TextBoxX txtProgress;
        /// <summary>
        /// Force flag for the FC6A version comparisons. It is shown only on FC6A and remembered in
        /// the INI.
        /// </summary>
        private CheckBoxX checkBoxForceDownload;
        #endregion
        #region Interface Handling
        /// <summary>
        /// Public so a caller of AutoDownload or ShowDialog can read the outcome. The setter is
        /// also used from worker threads.
        /// </summary>
        public bool IsDownloadSuccessful
        {
            get { return isDownloadSuccessful; }
            set { isDownloadSuccessful = value; }
        }
        /// <summary>
        /// Target node set by the caller. I/O module filtering uses it together with SlotNo,
        /// expansion slave filtering uses it alone, and 0 selects every slave.
        /// </summary>
        public int NodeNo
        {
            get { return nodeNo; }
            set { nodeNo = value; }
        }
        /// <summary>
        /// Target slot set by the caller. 0 targets every I/O module whatever NodeNo is, and every
        /// cartridge slot. Any value above 0 also puts the slot in the title, and cartridges are
        /// matched against slots 1 to 3.
        /// </summary>
        public int SlotNo { get; set; }
        /// <summary>
        /// Name of the module the dialog was opened for. GetModuleType turns it into a type that
        /// locks the FC6A target combo, keeps the target out of the INI, and lets the HMI, master,
        /// slave and cartridge steps run only when they match.
        /// </summary>
        public string ModuleName { get; set; }
        #endregion
        #region Construction
        public DownloadSystemProgramDialog(global::CommonInterfaces.IProgramEditor programEditor, bool isStandAlone)
        {
            // Designer layout first, so every control exists before the fields below are used.
            InitializeComponent();
            this.programEditor = programEditor;
            this.isStandAlone = isStandAlone;
            iniCollection = INICollection.Instance;
            // The INI is opened here so that the setup methods called during Load can read the
            // saved choices.
            windLDRIniFile = iniCollection.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath);

            // Runs after InitializeComponent so all controls exist when their localized text is
            // applied.
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Releases only the designer container; downloadCompletionWatcher is not part of it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, lays them out and wires every handler the dialog uses. The Text
        /// values here are defaults that the constructor's localization call can replace. btnCancel
        /// is created hidden and assigned as the form's CancelButton. The log box and the version
        /// notes share the same width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.cmbBaudRate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cmbSystemPrograms = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.pbPacketsProgress = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.pbEachPacketProgress = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.txtSystemDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDownloadSystem = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cmbPLCType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btnConfigure = new DevComponents.DotNetBar.ButtonX();
            this.txtProgress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBoxForceDownload = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(354, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.Location = new System.Drawing.Point(520, 563);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Tag = "TXT=CLOSE_0;";
            this.btnOk.Text = "Close";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DisplayMember = "Text";
            this.cmbBaudRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.ItemHeight = 15;
            this.cmbBaudRate.Location = new System.Drawing.Point(138, 61);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(270, 21);
            this.cmbBaudRate.TabIndex = 8;
            this.cmbBaudRate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudRate_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 61);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(120, 21);
            this.labelX3.TabIndex = 9;
            this.labelX3.Tag = "TXT=BAUD_RATE_0;";
            this.labelX3.Text = "Baud Rate:";
            // 
            // cmbSystemPrograms
            // 
            this.cmbSystemPrograms.DisplayMember = "Text";
            this.cmbSystemPrograms.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSystemPrograms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSystemPrograms.FormattingEnabled = true;
            this.cmbSystemPrograms.ItemHeight = 15;
            this.cmbSystemPrograms.Location = new System.Drawing.Point(138, 34);
            this.cmbSystemPrograms.Name = "cmbSystemPrograms";
            this.cmbSystemPrograms.Size = new System.Drawing.Size(270, 21);
            this.cmbSystemPrograms.TabIndex = 10;
            this.cmbSystemPrograms.SelectedIndexChanged += new System.EventHandler(this.cmbSystemPrograms_SelectedIndexChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 34);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(120, 21);
            this.labelX1.TabIndex = 11;
            this.labelX1.Tag = "TXT=VERSION_0;";
            this.labelX1.Text = "Version:";
            // 
            // pbPacketsProgress
            // 
            this.pbPacketsProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbPacketsProgress.Location = new System.Drawing.Point(12, 298);
            this.pbPacketsProgress.Name = "pbPacketsProgress";
            this.pbPacketsProgress.Size = new System.Drawing.Size(586, 20);
            this.pbPacketsProgress.TabIndex = 12;
            this.pbPacketsProgress.Text = "progressBarX1";
            // 
            // pbEachPacketProgress
            // 
            this.pbEachPacketProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbEachPacketProgress.Location = new System.Drawing.Point(12, 324);
            this.pbEachPacketProgress.Name = "pbEachPacketProgress";
            this.pbEachPacketProgress.Size = new System.Drawing.Size(586, 20);
            this.pbEachPacketProgress.Step = 5;
            this.pbEachPacketProgress.TabIndex = 13;
            this.pbEachPacketProgress.Text = "progressBarX2";
            // 
            // txtSystemDescription
            // 
            this.txtSystemDescription.Border.Class = "TextBoxBorder";
            this.txtSystemDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSystemDescription.Location = new System.Drawing.Point(12, 89);
            this.txtSystemDescription.Multiline = true;
            this.txtSystemDescription.Name = "txtSystemDescription";
            this.txtSystemDescription.ReadOnly = true;
            this.txtSystemDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSystemDescription.Size = new System.Drawing.Size(586, 203);
            this.txtSystemDescription.TabIndex = 15;
            this.txtSystemDescription.TextChanged += new System.EventHandler(this.txtSystemDescription_TextChanged);
            // 
            // btnDownloadSystem
            // 
            this.btnDownloadSystem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownloadSystem.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDownloadSystem.Location = new System.Drawing.Point(12, 563);
            this.btnDownloadSystem.Name = "btnDownloadSystem";
            this.btnDownloadSystem.Size = new System.Drawing.Size(231, 24);
            this.btnDownloadSystem.TabIndex = 16;
            this.btnDownloadSystem.Tag = "TXT=START_SYSTEM_PROGRAM_DOWNLOAD;";
            this.btnDownloadSystem.Text = "&Start System Program  Download";
            this.btnDownloadSystem.ThemeAware = true;
            this.btnDownloadSystem.Click += new System.EventHandler(this.btnDownloadSystem_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 7);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(120, 21);
            this.labelX2.TabIndex = 18;
            this.labelX2.Tag = "TXT=PLC_TYPE_0;";
            this.labelX2.Text = "PLC Type:";
            // 
            // cmbPLCType
            // 
            this.cmbPLCType.DisplayMember = "Text";
            this.cmbPLCType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPLCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPLCType.FormattingEnabled = true;
            this.cmbPLCType.ItemHeight = 15;
            this.cmbPLCType.Location = new System.Drawing.Point(138, 7);
            this.cmbPLCType.Name = "cmbPLCType";
            this.cmbPLCType.Size = new System.Drawing.Size(270, 21);
            this.cmbPLCType.TabIndex = 17;
            this.cmbPLCType.SelectedIndexChanged += new System.EventHandler(this.cmbPLCType_SelectedIndexChanged);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // btnConfigure
            // 
            this.btnConfigure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfigure.Location = new System.Drawing.Point(413, 58);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(80, 24);
            this.btnConfigure.TabIndex = 19;
            this.btnConfigure.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.ThemeAware = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // txtProgress
            // 
            this.txtProgress.Border.Class = "TextBoxBorder";
            this.txtProgress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProgress.Location = new System.Drawing.Point(12, 350);
            this.txtProgress.Multiline = true;
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgress.Size = new System.Drawing.Size(586, 203);
            this.txtProgress.TabIndex = 20;
            // 
            // checkBoxForceDownload
            // 
            this.checkBoxForceDownload.AutoSize = true;
            this.checkBoxForceDownload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxForceDownload.Location = new System.Drawing.Point(249, 567);
            this.checkBoxForceDownload.Name = "checkBoxForceDownload";
            this.checkBoxForceDownload.Size = new System.Drawing.Size(150, 17);
            this.checkBoxForceDownload.TabIndex = 21;
            this.checkBoxForceDownload.Tag = "TXT=SYSTEM_DOWNLOAD_FORCE_0;";
            this.checkBoxForceDownload.Text = "checkBoxForceDownload";
            // 
            // DownloadSystemProgramDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(612, 599);
            this.Controls.Add(this.checkBoxForceDownload);
            this.Controls.Add(this.txtProgress);
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.cmbPLCType);
            this.Controls.Add(this.btnDownloadSystem);
            this.Controls.Add(this.txtSystemDescription);
            this.Controls.Add(this.pbEachPacketProgress);
            this.Controls.Add(this.pbPacketsProgress);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cmbSystemPrograms);
            this.Controls.Add(this.cmbBaudRate);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadSystemProgramDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=SYSTEM_PROGRAM_DOWNLOAD_TITLE;";
            this.Text = "System Program Download";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DownloadSystemProgramDialog_HelpButtonClicked);
            this.Load += new System.EventHandler(this.DownloadSystemProgramDialog_Load);
            this.Shown += new System.EventHandler(this.DownloadSystemProgramDialog_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DownloadSystemProgramDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Runs a download without user input. The caller supplies the protocol, the progress
        /// events are hooked, and the modal dialog starts the download once shown. Returns whether
        /// the download succeeded, after the dialog closes.
        /// </summary>
        public bool AutoDownload(IProtocol protocol, int systemIndex, ENUM_SYSTEM_DOWNLOAD_MODE autoDownloadMode)
        {
            // Must be set before ShowDialog, because the Shown handler reads the mode to decide
            // whether to start the one-shot timer.
            this.autoDownloadMode = autoDownloadMode;
            this.protocol = protocol;
            // Attached here because automatic modes never go through the click handler, which
            // normally attaches the four progress handlers.
            this.protocol.ProgressControlEvent += new ProgressControl(protocol_ProgressControlEvent);
            this.protocol.ProgressBarMaxValueEvent += new ProgressBarMaxValue(protocol_ProgressBarMaxValueSetEvent);
            this.protocol.ProgressSystemDownloadControlEvent += new ProgressControl(protocol_ProgressSystemDownloadControlEvent);
            this.protocol.ProgressSystemDownloadMaxValueEvent += new ProgressBarMaxValue(protocol_ProgressMaxSystemDownloadValueSetEvent);
            // Blocks until the dialog closes. The download starts from timer_Tick, and on success
            // the watcher closes the form; after an FC6A failure the user closes it.
            ShowDialog();

            // Gives the value left by the finished run. It stays at its initial false if the form
            // closes before any run completes.
            return this.IsDownloadSuccessful;
        }
        /// <summary>
        /// Classifies the selected version against the one the module runs. A forced update always
        /// yields VersionUp, so a forced run downloads even when the versions are equal or the
        /// selection is older. For example, with the module at 210, selecting 205 gives VersionDown
        /// and selecting 210 gives VersionSame.
        /// </summary>
        public EnumCompareVersion GetVersionCompareStatus(int plcModuleVersion, int selectWindLDRVersion, bool isForcedUpdate)
        {
            // The force flag is checked before the numbers, so a forced comparison never looks at
            // them.
            if (isForcedUpdate)
            {
                return EnumCompareVersion.VersionUp;
            }
            else if (selectWindLDRVersion < plcModuleVersion)
            {
                return EnumCompareVersion.VersionDown;
            }
            else if (selectWindLDRVersion > plcModuleVersion)
            {
                return EnumCompareVersion.VersionUp;
            }
            else
            {
                return EnumCompareVersion.VersionSame;
            }
        }

        /// <summary>
        /// Maps a comparison result to the skip message it shows. VersionUp has no reason of its
        /// own and falls to SkipMessagesInOtherCases, the same generic reason used for untargeted
        /// modules.
        /// </summary>
        public EnumCancelReason GetSkipReasonByVersion(EnumCompareVersion versionStatus)
        {
            // Starts as Nothing, but every branch below replaces it, so Nothing is never returned.
            EnumCancelReason ReturnValue = EnumCancelReason.Nothing;

            if (versionStatus == EnumCompareVersion.VersionSame)
            {
                ReturnValue = EnumCancelReason.TargetFWVersionAlreadyDownloaded;
            }
            else if (versionStatus == EnumCompareVersion.VersionDown)
            {
                ReturnValue = EnumCancelReason.TargetFWVersionDown;
            }
            else
            {
                ReturnValue = EnumCancelReason.SkipMessagesInOtherCases;
            }

            return ReturnValue;
        }

        /// <summary>
        /// Compares the dialog's NodeNo/SlotNo pair with a module's position. A selected slot of 0
        /// (SELECTED_ALL) targets every module whatever the node; otherwise both node and slot must
        /// match.
        /// </summary>
        public bool IsCurrentModuleOrCartridgeTargtedToFWDownload(int appNodeNo, int appSlotNo, int plcNodeNo, int plcSlotNo)
        {
            // The node is not looked at here, so NodeNo 3 with SlotNo 0 still matches modules on
            // every node, node 0 included.
            if (appSlotNo == SELECTED_ALL)
            {
                return true;
            }
            else if ((appNodeNo == plcNodeNo) && (appSlotNo == plcSlotNo))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Single-number form, used for slave nodes and cartridge slots; a value of 0 targets all
        /// of them.
        /// </summary>
        public bool IsCurrentModuleOrCartridgeTargtedToFWDownload(int appNo, int plcNo)
        {
            // A 0 target matches any number. The callers number slaves and cartridge slots from 1,
            // so a real position never equals 0.
            if (appNo == SELECTED_ALL)
            {
                return true;
            }
            else if (appNo == plcNo)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Appends the revision only when it is non-zero. 210 with revision 3 gives "2.10.3"; with
        /// revision 0 it gives "2.10".
        /// </summary>
        public string ConvertVerFormatFromIntToStr(int intVersion, int intRevision)
        {
            // Formats the two-digit minor form first; the revision is then appended as an extra
            // dotted part.
            string stVersion = ConvertVerFormatFromIntToStr(intVersion);

            if (intRevision != 0)
            {
                stVersion = string.Format("{0}.{1}", stVersion, intRevision);
            }

            return stVersion;
        }

        /// <summary>
        /// Integer versions carry two minor digits: 210 gives "2.10", 205 gives "2.05", 5 gives
        /// "0.05" and 1000 gives "10.00".
        /// </summary>
        public string ConvertVerFormatFromIntToStr(int intVersion)
        {
            // Integer division splits the number: 1234 gives major 12 and minor 34, so the result
            // is "12.34".
            int iMajorVersion = intVersion / 100;
            int iMinorVersion = intVersion - (iMajorVersion * 100);

            string stMajorVersion = string.Format("{0}", iMajorVersion);
            string stInorVersion = string.Format("{0:00}", iMinorVersion);
            return string.Format("{0}.{1}", stMajorVersion, stInorVersion);
        }

        /// <summary>
        /// Returns the log line for the CPU step. The running version and revision are compared
        /// separately, and the download goes ahead if either comparison is VersionUp. The skip
        /// reason comes from the version comparison alone.
        /// </summary>
        public string CanDownloadSystemProgramForCPU(
            EnumPLCTypes plcType,
            bool isForceDownload,
            string selectedVersionCPU,
            int plcVersion,
            int plcRevision,
            Func<int, bool> FuncDownloadSystemProgramForSub,
            Func<int, bool> FuncDownloadSystemProgramForHost)
        {
            // Every branch below assigns it, so the method never returns null.
            string resultStr = null;

            // Get the selected version number.
            int selectWindLDRVersion = 0;
            int selectWindLDRRevision = 0;
            // The selected text is split into a version number and a revision. The number comes
            // from systemProgramInfo for this model rather than from parsing the text.
            ConvertVersionComboItemToNumber(plcType, selectedVersionCPU, out selectWindLDRVersion, out selectWindLDRRevision);

            // Check the necessity of downloading.
            EnumCompareVersion compareResultVer = GetVersionCompareStatus(plcVersion, selectWindLDRVersion, isForceDownload);
            // Version and revision are compared independently. Running 210 revision 2 against
            // selected 210 revision 3 gives VersionSame and VersionUp, so the download runs.
            EnumCompareVersion compareResultRev = GetVersionCompareStatus(plcRevision, selectWindLDRRevision, isForceDownload);

            // Running firmware with its revision, for the log line; 210 with revision 3 shows as
            // "2.10.3".
            string stPlcVersion = ConvertVerFormatFromIntToStr(plcVersion, plcRevision);

            if ((compareResultVer == EnumCompareVersion.VersionUp) || (compareResultRev == EnumCompareVersion.VersionUp))
            {
                // The sub CPU is written first. If that fails, the host is not attempted and a
                // failure line is returned. On models other than book standard the sub step
                // returns true without downloading.
                if (!FuncDownloadSystemProgramForSub(selectWindLDRVersion))
                {
                    resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.CPU, selectedVersionCPU, stPlcVersion);
                }
                else if (FuncDownloadSystemProgramForHost(selectWindLDRVersion))
                {
                    resultStr = GetResultMessage((int)DownloadResult.Success, EnumModuleType.CPU, selectedVersionCPU, stPlcVersion);
                }
                else
                {
                    resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.CPU, selectedVersionCPU, stPlcVersion);
                }
            }
            else
            {
                // Running 210 revision 3 with 210 revision 1 selected gives VersionSame for the
                // version, so the line says the software is already downloaded.
                resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.CPU, selectedVersionCPU, stPlcVersion, 0, 0, 0, GetSkipReasonByVersion(compareResultVer));
            }

            return resultStr;
        }

        /// <summary>
        /// A wanted and targeted upgrade of a Digital I/O module still depends on the CPU firmware.
        /// It is skipped when CanSystemSoftwareDownloadForDIO refuses it, and that refusal carries
        /// its own cancel reason.
        /// </summary>
        public string CanDownloadSystemProgramForDigital(
            EnumPLCTypes plcType,
            int plcVersion,
            bool isForceDownload,
            string selectedVersionDigitalIO,
            int selectedNodeNo,
            int selectedSlotNo,
            int moduleID,
            int moduleVersion,
            int moduleNodeNo,
            int moduleSlotNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string resultStr = null;

            // Get the selected version number.
            int selectWindLDRVersion = 0;
            int selectWindLDRRevision = 0;
            // Expansion modules have no revision, so the split-off revision is not used here.
            ConvertVersionComboItemToNumber(plcType, selectedVersionDigitalIO, out selectWindLDRVersion, out selectWindLDRRevision);

            // Check the necessity of downloading.
            EnumCompareVersion compareResultVer = GetVersionCompareStatus(moduleVersion, selectWindLDRVersion, isForceDownload);
            // Uses the four-value overload, so a dialog SlotNo of 0 targets every Digital I/O
            // module whatever NodeNo is.
            bool isCurrentModuleTargtedToFWDownload = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, selectedSlotNo, moduleNodeNo, moduleSlotNo);

            // Module versions are formatted without a revision: 105 shows as "1.05".
            string stModuleVersion = ConvertVerFormatFromIntToStr(moduleVersion);

            if ((compareResultVer == EnumCompareVersion.VersionUp) && isCurrentModuleTargtedToFWDownload)
            {
                EnumCancelReason cancelReasonContent;
                // plcVersion comes from the caller. It is the running CPU version, or the selected
                // CPU version after a successful CPU step.
                if (CanSystemSoftwareDownloadForDIO(plcType, plcVersion, moduleVersion, moduleNodeNo, out cancelReasonContent))
                {
                    if (!FuncDownloadSystemProgram(selectWindLDRVersion))
                    {
                        // The module's slot and node go to the message; a node of 0 picks the
                        // slot-only form.
                        resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.Digital, selectedVersionDigitalIO, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo);
                    }
                    else
                    {
                        resultStr = GetResultMessage((int)DownloadResult.Success, EnumModuleType.Digital, selectedVersionDigitalIO, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo);
                    }
                }
                else
                {
                    resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.Digital, selectedVersionDigitalIO, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo, cancelReasonContent);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                // An untargeted module gets the generic Skipped line, even when its version would
                // allow a download.
                if (!isCurrentModuleTargtedToFWDownload)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    // The module is targeted but not newer, so the reason comes from the
                    // comparison: equal versions give the already-downloaded line.
                    cancelReason = GetSkipReasonByVersion(compareResultVer);
                }

                resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.Digital, selectedVersionDigitalIO, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo, cancelReason);
            }

            return resultStr;
        }

        /// <summary>
        /// Analog step: IsSkipUpdateAnalogFW101 is consulted before the download, may ask the user,
        /// and returns true to skip.
        /// </summary>
        public string CanDownloadSystemProgramForAnalog(
            EnumPLCTypes plcType,
            bool isForceDownload,
            string selectedVersionAnalogIO,
            int selectedNodeNo,
            int selectedSlotNo,
            int moduleID,
            int moduleVersion,
            int moduleNodeNo,
            int moduleSlotNo,
            Func<int, bool> IsSkipUpdateAnalogFW101,
            Func<int, bool> FuncDownloadSystemProgam)
        {
            string resultStr = null;

            // Get the selected version number.
            int selectWindLDRVersion = 0;
            int selectWindLDRRevision = 0;
            // Analog modules also ignore the revision.
            ConvertVersionComboItemToNumber(plcType, selectedVersionAnalogIO, out selectWindLDRVersion, out selectWindLDRRevision);

            // Check the necessity of downloading.
            EnumCompareVersion compareResultVer = GetVersionCompareStatus(moduleVersion, selectWindLDRVersion, isForceDownload);
            // A module at node 2, slot 4 is targeted by a dialog opened with NodeNo 2 and SlotNo
            // 4, or by any dialog with SlotNo 0.
            bool isCurrentModuleTargtedToFWDownload = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, selectedSlotNo, moduleNodeNo, moduleSlotNo);

            string stModuleVersion = ConvertVerFormatFromIntToStr(moduleVersion);

            if ((compareResultVer == EnumCompareVersion.VersionUp) && isCurrentModuleTargtedToFWDownload)
            {
                // The skip check gets the selected number before any transfer, so a declined
                // confirmation prevents the download for this module.
                if (IsSkipUpdateAnalogFW101(selectWindLDRVersion))
                {
                    // A declined update is logged as a plain Skipped line and leaves
                    // downloadSuccessful as it was.
                    resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.Analog, selectedVersionAnalogIO, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo, EnumCancelReason.SkipMessagesInOtherCases);
                }
                else if (FuncDownloadSystemProgam(selectWindLDRVersion))
                {
                    // The download delegate returned true; on false it has already cleared
                    // downloadSuccessful.
                    resultStr = GetResultMessage((int)DownloadResult.Success, EnumModuleType.Analog, selectedVersionAnalogIO, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo);
                }
                else
                {
                    resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.Analog, selectedVersionAnalogIO, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!isCurrentModuleTargtedToFWDownload)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareResultVer);
                }

                resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.Analog, selectedVersionAnalogIO, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo, cancelReason);
            }

            return resultStr;
        }

        /// <summary>
        /// Same flow as the Digital I/O step without the CPU firmware gate: only the version
        /// comparison and the target decide, and the delegate's result picks a Success or Fail
        /// line.
        /// </summary>
        public string CanDownloadSystemProgramForPID(
            EnumPLCTypes plcType,
            bool isForceDownload,
            string selectedVersionPID,
            int selectedNodeNo,
            int selectedSlotNo,
            int moduleID,
            int moduleVersion,
            int moduleNodeNo,
            int moduleSlotNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string resultStr = null;

            // Get the selected version number.
            int selectWindLDRVersion = 0;
            int selectWindLDRRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedVersionPID, out selectWindLDRVersion, out selectWindLDRRevision);

            // Check the necessity of downloading.
            EnumCompareVersion compareResultVer = GetVersionCompareStatus(moduleVersion, selectWindLDRVersion, isForceDownload);
            bool isCurrentModuleTargtedToFWDownload = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, selectedSlotNo, moduleNodeNo, moduleSlotNo);

            string stModuleVersion = ConvertVerFormatFromIntToStr(moduleVersion);

            // Both conditions are needed. A newer version on an untargeted slot falls to the else
            // branch and logs the generic Skipped line.
            if ((compareResultVer == EnumCompareVersion.VersionUp) && isCurrentModuleTargtedToFWDownload)
            {
                if (!FuncDownloadSystemProgram(selectWindLDRVersion))
                {
                    resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.PID, selectedVersionPID, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo);
                }
                else
                {
                    resultStr = GetResultMessage((int)DownloadResult.Success, EnumModuleType.PID, selectedVersionPID, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!isCurrentModuleTargtedToFWDownload)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareResultVer);
                }

                resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.PID, selectedVersionPID, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo, cancelReason);
            }

            return resultStr;
        }

        /// <summary>
        /// Same flow as the PID step, used for serial interface modules. The delegate supplied by
        /// the caller already carries the protocol slot number.
        /// </summary>
        public string CanDownloadSystemProgramForCommunication(
            EnumPLCTypes plcType,
            bool isForceDownload,
            string selectedVersionCommunication,
            int selectedNodeNo,
            int selectedSlotNo,
            int moduleID,
            int moduleVersion,
            int moduleNodeNo,
            int moduleSlotNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string resultStr = null;

            // Get the selected version number.
            int selectWindLDRVersion = 0;
            int selectWindLDRRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedVersionCommunication, out selectWindLDRVersion, out selectWindLDRRevision);

            // Check the necessity of downloading.
            EnumCompareVersion compareResultVer = GetVersionCompareStatus(moduleVersion, selectWindLDRVersion, isForceDownload);
            bool isCurrentModuleTargtedToFWDownload = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, selectedSlotNo, moduleNodeNo, moduleSlotNo);

            string stModuleVersion = ConvertVerFormatFromIntToStr(moduleVersion);

            // Downloads only when the module is targeted and the selection is newer or forced.
            if ((compareResultVer == EnumCompareVersion.VersionUp) && isCurrentModuleTargtedToFWDownload)
            {
                if (!FuncDownloadSystemProgram(selectWindLDRVersion))
                {
                    resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.Communication, selectedVersionCommunication, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo);
                }
                else
                {
                    resultStr = GetResultMessage((int)DownloadResult.Success, EnumModuleType.Communication, selectedVersionCommunication, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!isCurrentModuleTargtedToFWDownload)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareResultVer);
                }

                resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.Communication, selectedVersionCommunication, stModuleVersion, moduleID, moduleSlotNo, moduleNodeNo, cancelReason);
            }

            return resultStr;
        }

        /// <summary>
        /// HMI has no node or slot targeting here. The caller applies the ModuleName rule before
        /// calling, and calls only when an HMI ID was read.
        /// </summary>
        public string CanDownloadSystemProgramForHMI(
            EnumPLCTypes plcType,
            bool isForceDownload,
            string selectedHMIVersion,
            int hmiModuleID,
            int hmiVersion,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string resultStr = null;

            // Get the selected version number.
            int selectWindLDRVersion = 0;
            int selectWindLDRRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedHMIVersion, out selectWindLDRVersion, out selectWindLDRRevision);

            // Check the necessity of downloading.
            EnumCompareVersion compareResultVer = GetVersionCompareStatus(hmiVersion, selectWindLDRVersion, isForceDownload);

            string stModuleVersion = ConvertVerFormatFromIntToStr(hmiVersion);

            // Downloads only when the ID read at position 0 is an HMI. Any other case builds a
            // Cancel line from the version comparison.
            if ((hmiModuleID == FC6AExpansionModulesInfo.ID_HMI) && (compareResultVer == EnumCompareVersion.VersionUp))
            {
                // The delegate clears downloadSuccessful itself when it fails, so this line only
                // chooses the message.
                if (!FuncDownloadSystemProgram(selectWindLDRVersion))
                {
                    resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.HMI, selectedHMIVersion, stModuleVersion, hmiModuleID);
                }
                else
                {
                    resultStr = GetResultMessage((int)DownloadResult.Success, EnumModuleType.HMI, selectedHMIVersion, stModuleVersion, hmiModuleID);
                }
            }
            else
            {
                // Also reached when the ID is not an HMI. A VersionUp comparison then maps to the
                // generic Skipped line.
                EnumCancelReason cancelReason = GetSkipReasonByVersion(compareResultVer);

                // Node and slot are passed as 0; the HMI messages do not show them.
                resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.HMI, selectedHMIVersion, stModuleVersion, hmiModuleID, 0, 0, cancelReason);
            }

            return resultStr;
        }

        /// <summary>
        /// The master has no node or slot targeting; only its ID and version decide.
        /// </summary>
        public string CanDownloadSystemProgramForMasterModule(
            EnumPLCTypes plcType,
            bool isForceDownload,
            string selectedExpansionMasterVersion,
            int expansionMasterModuleID,
            int expansionMasterVersion,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string resultStr = null;

            // Get the selected version number.
            int selectWindLDRVersion = 0;
            int selectWindLDRRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedExpansionMasterVersion, out selectWindLDRVersion, out selectWindLDRRevision);

            // Check the necessity of downloading.
            EnumCompareVersion compareResultVer = GetVersionCompareStatus(expansionMasterVersion, selectWindLDRVersion, isForceDownload);

            string stModuleVersion = ConvertVerFormatFromIntToStr(expansionMasterVersion);

            // Needs the expansion master ID and a newer or forced version; there is no node or
            // slot check.
            if ((expansionMasterModuleID == FC6AExpansionModulesInfo.ID_EXPANSION_MASTER) && (compareResultVer == EnumCompareVersion.VersionUp))
            {
                if (!FuncDownloadSystemProgram(selectWindLDRVersion))
                {
                    resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.ExpansionMaster, selectedExpansionMasterVersion, stModuleVersion, expansionMasterModuleID);
                }
                else
                {
                    resultStr = GetResultMessage((int)DownloadResult.Success, EnumModuleType.ExpansionMaster, selectedExpansionMasterVersion, stModuleVersion, expansionMasterModuleID);
                }
            }
            else
            {
                // An ID other than the master with a newer version gets the generic Skipped reason
                // from GetSkipReasonByVersion.
                EnumCancelReason cancelReason = GetSkipReasonByVersion(compareResultVer);

                resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.ExpansionMaster, selectedExpansionMasterVersion, stModuleVersion, expansionMasterModuleID, 0, 0, cancelReason);
            }

            return resultStr;
        }

        /// <summary>
        /// Slaves are matched by node only, and a selected node of 0 targets all slaves.
        /// </summary>
        public string CanDownloadSystemProgramForSlaveModule(
            EnumPLCTypes plcType,
            bool isForceDownload,
            string selectedVersionExpansionSlave,
            int selectedNodeNo,
            int expansionSlaveModuleID,
            int expansionSlaveVersion,
            int expansionSlaveNodeNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string resultStr = null;

            // Get the selected version number.
            int selectWindLDRVersion = 0;
            int selectWindLDRRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedVersionExpansionSlave, out selectWindLDRVersion, out selectWindLDRRevision);

            // Check the necessity of downloading.
            EnumCompareVersion compareResultVer = GetVersionCompareStatus(expansionSlaveVersion, selectWindLDRVersion, isForceDownload);
            // Slaves are matched on NodeNo alone, so SlotNo plays no part for them.
            bool isCurrentModuleTargtedToFWDownload = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, expansionSlaveNodeNo);

            string stModuleVersion = ConvertVerFormatFromIntToStr(expansionSlaveVersion);

            // All three must hold. A targeted slave record whose ID is not ID_EXPANSION_SLAVE but
            // whose version is newer ends up with the generic Skipped line.
            if ((expansionSlaveModuleID == FC6AExpansionModulesInfo.ID_EXPANSION_SLAVE) &&
                (compareResultVer == EnumCompareVersion.VersionUp) && isCurrentModuleTargtedToFWDownload)
            {
                if (!FuncDownloadSystemProgram(selectWindLDRVersion))
                {
                    // Slot 0 and the slave node go to the message, which for slaves shows only the
                    // node.
                    resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.ExpansionSlave, selectedVersionExpansionSlave, stModuleVersion, expansionSlaveModuleID, 0, expansionSlaveNodeNo);
                }
                else
                {
                    resultStr = GetResultMessage((int)DownloadResult.Success, EnumModuleType.ExpansionSlave, selectedVersionExpansionSlave, stModuleVersion, expansionSlaveModuleID, 0, expansionSlaveNodeNo);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!isCurrentModuleTargtedToFWDownload)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareResultVer);
                }

                resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.ExpansionSlave, selectedVersionExpansionSlave, stModuleVersion, expansionSlaveModuleID, 0, expansionSlaveNodeNo, cancelReason);
            }

            return resultStr;
        }

        /// <returns>null:Unnecessary to show a message.</returns>
        public string CanDownloadSystemProgramForBluetoothCartridge(
            EnumPLCTypes plcType,
            bool isForceDownload,
            string selectedVersionBluetoothCartridge,
            int selectedSlotNo,
            int bluetoothCartridgeID,
            int bluetoothCartridgeVersion,
            int bluetoothCartridgeSlotNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            // A null result means nothing is logged. It is returned at once for slots that hold no
            // Bluetooth cartridge.
            string resultStr = null;

            // The ID check comes before everything else, so an empty slot produces no version
            // lookup and no log line.
            if (bluetoothCartridgeID != FC6AExpansionModulesInfo.ID_BLUETOOTH_CARTRIDGE)
            {
                return resultStr;
            }
            // Get the selected version number.
            int selectWindLDRVersion = 0;
            int selectWindLDRRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedVersionBluetoothCartridge, out selectWindLDRVersion, out selectWindLDRRevision);

            // Check the necessity of downloading.
            EnumCompareVersion compareResultVer = GetVersionCompareStatus(bluetoothCartridgeVersion, selectWindLDRVersion, isForceDownload);
            // Matched against the dialog's SlotNo: a dialog opened for slot 2 updates only the
            // second cartridge, while SlotNo 0 covers all three.
            bool isCurrentCartridgeTargtedToFWDownload = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedSlotNo, bluetoothCartridgeSlotNo);

            string stCartridgeVersion = ConvertVerFormatFromIntToStr(bluetoothCartridgeVersion);

            if ((compareResultVer == EnumCompareVersion.VersionUp) && isCurrentCartridgeTargtedToFWDownload)
            {
                if (!FuncDownloadSystemProgram(selectWindLDRVersion))
                {
                    // The node argument is 0; cartridge lines show the slot and the module name
                    // only.
                    resultStr = GetResultMessage((int)DownloadResult.Fail, EnumModuleType.BluetoothCartridge, selectedVersionBluetoothCartridge, stCartridgeVersion, bluetoothCartridgeID, bluetoothCartridgeSlotNo, 0);
                }
                else
                {
                    resultStr = GetResultMessage((int)DownloadResult.Success, EnumModuleType.BluetoothCartridge, selectedVersionBluetoothCartridge, stCartridgeVersion, bluetoothCartridgeID, bluetoothCartridgeSlotNo, 0);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!isCurrentCartridgeTargtedToFWDownload)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareResultVer);
                }

                resultStr = GetResultMessage((int)DownloadResult.Cancel, EnumModuleType.BluetoothCartridge, selectedVersionBluetoothCartridge, stCartridgeVersion, bluetoothCartridgeID, bluetoothCartridgeSlotNo, 0, cancelReason);
            }

            return resultStr;
        }

        /// <summary>
        /// Fills the second combo. For FC6A it lists target modules, leaving out HMI on cut-down
        /// models and the expansion interface modules on brick and cut-down book models. For other
        /// models it lists the available CPU versions.
        /// </summary>
        private void SetupSecondComboBox()
        {
            // Cleared on every call, because each model change rebuilds this list.
            cmbSystemPrograms.Items.Clear();
            if (GlobalFunctions.IsFC6A(GetPLCType()))
            {
                //Label Update
                labelX1.Text = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_0", "Target Module:");
                cmbSystemPrograms.Items.Clear();

                // "All" is always index 0. The INI fallback below and the default case of the
                // module switch both rely on that position.
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_ALL_0", "All modules/cartridges"));
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_CPU_0", "CPU module"));
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_DIO_0", "Digital I/O module"));
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_AIO_0", "Analog I/O module"));
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_PID_0", "PID module"));

                // HMI is not listed on cut-down brick or cut-down book models. Lookups go by text,
                // so the shorter list does not shift any selection.
                if(!GlobalFunctions.IsFC6ABrickCutDown(GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(GetPLCType()))
                {
                    cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_HMI_0", "HMI module"));
                }
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_SIF_0", "Communication Module"));

                // Expansion master and slave targets are left out on every brick model and on
                // cut-down book models.
                if (!GlobalFunctions.IsFC6ABrick(GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(GetPLCType()))
                {
                    cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_MASTER_0", "Expansion Interface Module (Master)"));
                    cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_SLAVE_0", "Expansion Interface Module (Slave)"));
                }
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_BLUETOOTH_0", "Bluetooth Communication Cartridge"));

                // Without a valid version file no target is selected, which leaves the description
                // empty and download disabled.
                if (systemProgramInfo.SystemInfoValid)
                {
                    // With no ModuleName, the last target saved in the INI is restored, or "All"
                    // when the saved text is not in the list.
                    if(string.IsNullOrEmpty(this.ModuleName))
                    {
                        // The INI holds the item text as displayed. A value saved in another
                        // display language does not match, and "All" is selected instead.
                        int index = cmbSystemPrograms.Items.IndexOf(windLDRIniFile.ReadValue("Program Download Dialog", "Target Module", string.Empty));
                        if (index != -1)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged, and the handler
                            // rebuilds the description for the new target.
                            cmbSystemPrograms.SelectedIndex = index;
                        }
                        else
                        {
                            cmbSystemPrograms.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        // Opened for a specific module: that module's target is selected, and the
                        // target and model combos are locked. Lookups use the localized text, so
                        // the index is -1 when that text is not in the list, for example HMI on a
                        // cut-down model.
                        switch (GetModuleType(this.ModuleName))
                        {
                            case EnumModuleType.CPU:
                                {
                                    // IndexOf gives -1 when the localized text is missing.
                                    // SelectedIndex -1 leaves nothing selected, and
                                    // UpdateSystemDescription then returns without building text.
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_CPU_0", "CPU module"));
                                    break;
                                }
                            case EnumModuleType.Digital:
                                {
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_DIO_0", "Digital I/O module"));
                                    break;
                                }
                            case EnumModuleType.Analog:
                                {
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_AIO_0", "Analog I/O module"));
                                    break;
                                }
                            case EnumModuleType.PID:
                                {
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_PID_0", "PID module"));
                                    break;
                                }
                            case EnumModuleType.HMI:
                                {
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_HMI_0", "HMI module"));
                                    break;
                                }
                            case EnumModuleType.Communication:
                                {
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_SIF_0", "Communication Module"));
                                    break;
                                }
                            case EnumModuleType.ExpansionMaster:
                                {
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_MASTER_0", "Expansion Interface Module (Master)"));
                                    break;
                                }
                            case EnumModuleType.ExpansionSlave:
                                {
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_SLAVE_0", "Expansion Interface Module (Slave)"));
                                    break;
                                }
                            case EnumModuleType.BluetoothCartridge:
                                {
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_BLUETOOTH_0", "Bluetooth Communication Cartridge"));
                                    break;
                                }
                            default:
                                {
                                    // Unknown names select "All", so a module name that
                                    // GetModuleType does not recognise still allows a full run.
                                    cmbSystemPrograms.SelectedIndex = cmbSystemPrograms.Items.IndexOf(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_ALL_0", "All modules/cartridges"));
                                    break;
                                }
                        }
                        cmbSystemPrograms.Enabled = false;
                        cmbPLCType.Enabled = false;
                    }
                }
                else
                {
                    // With an invalid version file the target combo is disabled and left empty
                    // after the Clear.
                    cmbSystemPrograms.Enabled = false;
                }
            }
            else
            {
                //Label Update
                labelX1.Text = xmlResourceManager.GetMLString("VERSION_0", "Version:");

                // Everything is disabled first and re-enabled only when the version info file is
                // valid.
                cmbSystemPrograms.Enabled = false;
                btnDownloadSystem.Enabled = false;
                // The baud-rate combo and the model combo are also locked until the version file
                // proves valid.
                cmbBaudRate.Enabled = false;
                cmbPLCType.Enabled = false;

                if (systemProgramInfo.SystemInfoValid)
                {
                    // Fill the second combo box with the system program info
                    List<string> systemProgramList = systemProgramInfo.GetSystemProgramsList(GetPLCType());
                    // Cleared together with the combo, so index i in both refers to the same
                    // version.
                    systemVersions.Clear();
                    // The list is reversed so the newest version comes first. GetLatestVersion
                    // treats the last element of the same list as the newest.
                    for (int i = systemProgramList.Count - 1; i >= 0; i--)
                    {
                        string item = systemProgramList[i];
                        systemVersions.Add(item);
                        cmbSystemPrograms.Items.Add(item);
                    }
                    if (cmbSystemPrograms.Items.Count > 0)
                    {
                        // The latest marker is added to the combo text only. systemVersions keeps
                        // the plain names, so version lookups go through the index, not the item
                        // text.
                        cmbSystemPrograms.Items[0] += " " + xmlResourceManager.GetMLString("DOWNLOAD_SYSTEM_LATEST");
                    }

                    // Reopen the setting of the second list for this Editor
                    string keyForSelectedPLC = systemProgramInfo.GetIniKeyForSelectedSystemProgram(GetPLCType());
                    // The key depends on the model, so each model restores its own last version
                    // when the user switches between them.
                    string selectedPLC = windLDRIniFile.ReadValue("Program Download Dialog", keyForSelectedPLC, string.Empty);
                    // The INI holds the item text as it was saved, marker included. A saved latest
                    // choice therefore matches only while that version is still the newest.
                    int selectedPLCIndex = cmbSystemPrograms.Items.IndexOf(selectedPLC);
                    if (selectedPLCIndex < 0 || cmbSystemPrograms.Items.Count <= selectedPLCIndex)
                    {
                        // The first item is default info
                        selectedPLCIndex = 0;
                    }
                    // Raises SelectedIndexChanged, which shows the description of the chosen
                    // version.
                    cmbSystemPrograms.SelectedIndex = selectedPLCIndex;

                    cmbSystemPrograms.Enabled = true;
                    btnDownloadSystem.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    // The model can be changed only in stand-alone use; otherwise the combo stays
                    // locked on the current PLC.
                    cmbPLCType.Enabled = isStandAlone;
                }
                // The baud rate applies only to models other than FT1A and FC6A.
                labelX3.Visible = cmbBaudRate.Visible = EnumPLCTypes.FT1A != GetPLCType() && !GlobalFunctions.IsFT1A(GetPLCType()) && !GlobalFunctions.IsFC6A(GetPLCType());
            }       
        }

        /// <summary>
        /// Fills the third combo. For FC6A it is reused as the version choice, with "Latest
        /// version" at index 0 and "Custom" at index 1. For other models it holds baud rates.
        /// </summary>
        private void SetupThirdComboBox()
        {
            // For FC6A the baud-rate combo is relabelled and reused. The Configure button is shown
            // here, and cmbBaudRate_SelectedIndexChanged hides it again unless "Custom" ends up
            // selected.
            if (GlobalFunctions.IsFC6A(GetPLCType()))
            {
                btnConfigure.Visible = true;
                labelX3.Visible = true;
                labelX3.Text = xmlResourceManager.GetMLString("VERSION_0", "Version:");
                cmbBaudRate.Visible = true;
                cmbBaudRate.Items.Clear();
                // Index 0 is "Latest version" and index 1 "Custom". Comparisons elsewhere use the
                // localized text, not these indices.
                cmbBaudRate.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_ALL_0", "Latest version"));
                cmbBaudRate.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom"));
                if (systemProgramInfo.SystemInfoValid)
                {
                    // Same text matching as the target combo; a missing or unmatched value selects
                    // "Latest version".
                    int index = cmbBaudRate.Items.IndexOf(windLDRIniFile.ReadValue("Program Download Dialog", "Selected Version", string.Empty));
                    if (index != -1)
                    {
                        cmbBaudRate.SelectedIndex = index;
                    }
                    else
                    {
                        cmbBaudRate.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With an invalid version file nothing is selected, so UpdateSystemDescription
                    // returns early and no notes appear.
                    cmbBaudRate.Enabled = false;
                }
            }
            else
            {
                // Other models hide Configure and turn the combo back into a baud-rate list.
                btnConfigure.Visible = false;
                //cmbBaudRate
                labelX3.Text = xmlResourceManager.GetMLString("BAUD_RATE_0", "Baud Rate:");

                cmbBaudRate.Items.Clear();
                // The order of these entries is the index mapping that GetSystemDownloadBaudrate
                // relies on.
                cmbBaudRate.Items.Add("115200 bps");
                cmbBaudRate.Items.Add("57600 bps");
                cmbBaudRate.Items.Add("38400 bps");
                cmbBaudRate.Items.Add("19200 bps");
                cmbBaudRate.Items.Add("9600 bps");
                // The INI holds the item text. A saved "57600 bps" matches back to index 1;
                // anything else selects 115200.
                string stBaudRate = windLDRIniFile.ReadValue("Program Download Dialog", "System Download Baudrate", string.Empty);
                int selectedIndex = cmbBaudRate.Items.IndexOf(stBaudRate);
                if (selectedIndex < 0 || cmbBaudRate.Items.Count <= selectedIndex)
                {
                    selectedIndex = 0;
                }
                // Raises SelectedIndexChanged, but its handler acts only on FC6A.
                cmbBaudRate.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Maps the combo index to the plain version name. An index past the end falls back to the
        /// newest version.
        /// </summary>
        private string GetSelectedSystemVersion()
        {
            // Combo index and systemVersions index refer to the same entry because both lists were
            // filled in one loop.
            int selectedItemIndex = cmbSystemPrograms.SelectedIndex;
            if (systemVersions.Count <= selectedItemIndex)
            {
                selectedItemIndex = 0;
            }
            return systemVersions[selectedItemIndex];
        }

        /// <summary>
        /// Non-FC6A path: reads the running CPU firmware and compares it with the selected version
        /// and the newest listed version, then asks the user. Only Yes continues; No and Cancel
        /// both abort.
        /// </summary>
        private bool CheckSystemVersionToDownload()
        {
            // The read is the running firmware as one number. It is split into version and
            // revision below only when it is positive.
            int plcFirmwareVersion = protocol.ReadPlcFirmwareVersionWrapper();
            int plcFirmwareRevision = 0;
            // A firmware read of 0 or less is not split into version and revision, so the revision
            // stays 0.
            if (plcFirmwareVersion > 0)
            {
                GlobalFunctions.GetIntValueForSystemVerAndRevision(ref plcFirmwareVersion, ref plcFirmwareRevision);
            }

            // Plain version name from systemVersions, so the latest marker shown in the combo
            // never reaches the parser.
            string selectedWindLDRVersion = GetSelectedSystemVersion();
            // systemVersions is newest first, so index 0 is the latest version.
            string theLatestWindLDRVersion = systemVersions[0];
            // Default used when the version string has no revision part.
            string selectedWindLDRRevision = "00";
            string theLatestWindLDRRevision = "00";
            // Each name loses its revision in place, so the names passed to GetSystemVersionNumber
            // below carry only the version part.
            GlobalFunctions.DivideSystemVerAndRevision(ref selectedWindLDRVersion, ref selectedWindLDRRevision);
            GlobalFunctions.DivideSystemVerAndRevision(ref theLatestWindLDRVersion, ref theLatestWindLDRRevision);

            // Both names become numbers for SelectedPlcType, so the running firmware can be
            // compared numerically with the selection and with the newest entry.
            int selWindLDRVersion = systemProgramInfo.GetSystemVersionNumber(selectedWindLDRVersion, SelectedPlcType);
            int latestWindLDRVersion = systemProgramInfo.GetSystemVersionNumber(theLatestWindLDRVersion, SelectedPlcType);
            // Convert.ToInt32 throws on text that is not a number; the click handler's catch then
            // only resets the connection and cursor.
            int selWindLDRRevision = Convert.ToInt32(selectedWindLDRRevision);
            int latestWindLDRRevision = Convert.ToInt32(theLatestWindLDRRevision);

            string message;
            string caption = xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE");
            // Equal version and equal revision give the "same" prompt, but the user can still
            // answer Yes and download again.
            if (plcFirmwareVersion == selWindLDRVersion && plcFirmwareRevision == selWindLDRRevision)
            {
                string messageTemplate = xmlResourceManager.GetMLString("START_PROGRAM_SAME_MESSAGE");
                // FT1A and FC6A messages include revisions; other models format only the two
                // version numbers.
                if (GlobalFunctions.IsFT1A(SelectedPlcType) || GlobalFunctions.IsFC6A(SelectedPlcType))
                {
                    message = GlobalFunctions.GetMessageForSystemSoftwareDownloadProcess(messageTemplate, plcFirmwareRevision, plcFirmwareVersion, selectedWindLDRRevision, selWindLDRVersion);
                }
                else
                {
                    message = string.Format(messageTemplate, plcFirmwareVersion, selWindLDRVersion);
                }
            }
            else if ((plcFirmwareVersion > latestWindLDRVersion) || 
                ((plcFirmwareVersion == latestWindLDRVersion) && (plcFirmwareRevision > latestWindLDRRevision)))
            {
                // Reached when the PLC runs firmware newer than the newest listed version,
                // compared by version first and then revision.
                string messageTemplate = xmlResourceManager.GetMLString("SYSTEM_DL_UNSUPPORTED_VER_RUNNNING");
                if (GlobalFunctions.IsFT1A(SelectedPlcType) || GlobalFunctions.IsFC6A(SelectedPlcType))
                {
                    message = GlobalFunctions.GetMessageForSystemSoftwareDownloadProcess(messageTemplate, plcFirmwareRevision, plcFirmwareVersion, selectedWindLDRRevision, selWindLDRVersion);
                }
                else
                {
                    message = string.Format(messageTemplate, plcFirmwareVersion, selWindLDRVersion);
                }
            }
            else
            {
                // Every other case, including a selection older than the running firmware, gets
                // the ordinary download question.
                string messageTemplate = xmlResourceManager.GetMLString("SYSTEM_DL_DOWNLOAD_QUERY");
                if (GlobalFunctions.IsFT1A(SelectedPlcType) || GlobalFunctions.IsFC6A(SelectedPlcType))
                {
                    message = GlobalFunctions.GetMessageForSystemSoftwareDownloadProcess(messageTemplate, plcFirmwareRevision, plcFirmwareVersion, selectedWindLDRRevision, selWindLDRVersion);
                }
                else
                {
                    message = string.Format(messageTemplate, plcFirmwareVersion, selWindLDRVersion);
                }
            }
            // Three buttons but two outcomes: only Yes returns true, and both No and Cancel abort.
            DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return (DialogResult.Yes == result);
        }

        /// <summary>
        /// Starts the CPU download asynchronously and always returns false at once. The result
        /// arrives in CallbackDownload, and the watcher timer picks it up.
        /// </summary>
        private bool DownloadSystemProgram(IProtocol protocol, bool forceDownload)
        {
            // Plain version name for the selected combo entry. The file name is looked up from it
            // before its revision is removed.
            string setSysProgramName = GetSelectedSystemVersion();
            // The path is the application folder, then "PLC", then the file name from
            // systemProgramInfo, joined with the platform separator.
            string systemFileName = ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar +
                "PLC" + Path.DirectorySeparatorChar + systemProgramInfo.GetSystemFilename(GetPLCType(), setSysProgramName);
            // Only the click handler sets SelectedPlcType, so automatic modes use the
            // application's PLC type instead.
            EnumPLCTypes selectPLC = autoDownloadMode == ENUM_SYSTEM_DOWNLOAD_MODE.NOMAL_MODE ? SelectedPlcType : GlobalFunctions.PLCType;

            string selectedRevision = "00";
            // Splits the revision off setSysProgramName in place, so the version lookup below uses
            // the name without it.
            GlobalFunctions.DivideSystemVerAndRevision(ref setSysProgramName, ref selectedRevision);

            int selectedWindLDRVersion = systemProgramInfo.GetSystemVersionNumber(setSysProgramName, selectPLC);
            // "00" or a missing revision gives 0, which goes to the protocol with the version.
            int selectedRevisionVersion = Convert.ToInt32(selectedRevision);

            // FT1A also needs the PIC firmware version and file, which are handed to the protocol
            // before the download starts.
            if (GetPLCType() == EnumPLCTypes.FT1A)
            {
                int picVersion = 0;
                // The PIC version is looked up with the name that no longer has its revision.
                if (int.TryParse(systemProgramInfo.GetPicVersionNumber(GetPLCType(), setSysProgramName), out picVersion))
                {
                    // A PIC version that does not parse leaves the protocol's previous
                    // IniPicVersionValue unchanged.
                    protocol.IniPicVersionValue = picVersion;
                }
                // The PIC file name is set even when the version did not parse.
                protocol.IniPicFileName = ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar +
                    "PLC" + Path.DirectorySeparatorChar + systemProgramInfo.GetPicFileName(GetPLCType(), setSysProgramName);
            }

            // Download System Program
            DelDownloadProgram del = new DelDownloadProgram(protocol.DownloadSystemProgram);
            // BeginInvoke runs the protocol download on a thread-pool thread. The delegate is
            // passed as the state object so CallbackDownload can call EndInvoke on it.
            del.BeginInvoke(GetPLCType(), selectedWindLDRVersion, systemFileName, pbEachPacketProgress, pbPacketsProgress, GetSystemDownloadBaudrate(), forceDownload, selectedRevisionVersion, EnumCpuModuleTypes.Host, CallbackDownload, del);

            // The watcher polls every 500 ms for isDownloadCompleted, which the callback sets.
            downloadCompletionWatcher.Start();
            // Callers ignore this value, and the real outcome reaches the watcher through the
            // flags that CallbackDownload sets.
            return false;
        }

        /// <summary>
        /// The index order must match the list built in SetupThirdComboBox. Any other index,
        /// including -1, falls back to 115200.
        /// </summary>
        private uint GetSystemDownloadBaudrate()
        {
            uint baudRate;
            // Only DownloadSystemProgram reads this mapping; the FC6A module downloads pass 0 as
            // the baud rate directly.
            switch (cmbBaudRate.SelectedIndex)
            {
                case 0:
                    {
                        baudRate = 115200u;
                        break;
                    }
                case 1:
                    {
                        baudRate = 57600u;
                        break;
                    }
                case 2:
                    {
                        baudRate = 38400u;
                        break;
                    }
                case 3:
                    {
                        baudRate = 19200u;
                        break;
                    }
                case 4:
                    {
                        baudRate = 9600u;
                        break;
                    }
                default:
                    {
                        baudRate = 115200u;
                        break;
                    }
            }
            return baudRate;
        }

        /// <summary>
        /// Reads the model from the combo. It marshals to the UI thread when called from the
        /// background task, as happens through getExModuleInfo during the Digital I/O step.
        /// </summary>
        private EnumPLCTypes GetPLCType()
        {
            string selectedPLC = "";
            // Invoke runs the delegate on the UI thread and waits for it, so selectedPLC is filled
            // before it is parsed.
            if (cmbPLCType.InvokeRequired)
            {
                cmbPLCType.Invoke(new MethodInvoker(delegate
                {
                    selectedPLC = cmbPLCType.SelectedItem.ToString();
                }));
            }
            else
            {
                selectedPLC = cmbPLCType.SelectedItem.ToString();
            }
            // The combo holds names added by FillCmbPLCType, which this parser turns into the
            // enum.
            return GlobalFunctions.GetEnumPLCTypeFromPLCName(selectedPLC);
        }

        private void ShowHelp()
        {
            // The help file is chosen from the application's PLC type, not from the model selected
            // in the combo.
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.FC5A, 848);
            }
            else if(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.FC6AMicroSmart, 882);
            }
            else
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.FT1A, 882);
            }
        }

        /// <summary>
        /// Nothing is saved when the version info file is invalid. FC6A saves the target only when
        /// the dialog was not opened for a specific module, so a module-specific launch leaves the
        /// user's general choice unchanged.
        /// </summary>
        private void SaveParametersToIni()
        {
            // The combos have no selection when the version file is invalid, so this check also
            // keeps SelectedItem away from null.
            if (systemProgramInfo.SystemInfoValid)
            {
                if (GlobalFunctions.IsFC6A(GetPLCType()))
                {
                    if (string.IsNullOrEmpty(this.ModuleName))
                    {
                        // Stored as displayed text, which SetupSecondComboBox later matches back
                        // with IndexOf.
                        windLDRIniFile.WriteValue("Program Download Dialog", "Target Module", cmbSystemPrograms.SelectedItem.ToString());
                    }
                    // For FC6A, cmbBaudRate holds the version choice, not a baud rate.
                    windLDRIniFile.WriteValue("Program Download Dialog", "Selected Version", cmbBaudRate.SelectedItem.ToString());
                    // Stored as bool text and read back in Load with a default of false.
                    windLDRIniFile.WriteValue("Program Download Dialog", "DownloadSystemSoftwareForcibly", checkBoxForceDownload.Checked.ToString());
                }
                else
                {
                    string keyForSelectedPLC = systemProgramInfo.GetIniKeyForSelectedSystemProgram(GetPLCType());
                    // Stored with the latest marker when that entry was chosen.
                    windLDRIniFile.WriteValue("Program Download Dialog", keyForSelectedPLC, cmbSystemPrograms.SelectedItem.ToString());
                    // Stores the baud-rate text, such as "38400 bps", which SetupThirdComboBox
                    // looks up again.
                    windLDRIniFile.WriteValue("Program Download Dialog", "System Download Baudrate", cmbBaudRate.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// FillCmbPLCType
        /// </summary>
        private void FillCmbPLCType()
        {
            // Each model is listed unless the application INI's SupportedPLCTypeForWLR section
            // sets it to false; a missing entry counts as supported. The names must be ones
            // GetEnumPLCTypeFromPLCName parses.
            cmbPLCType.Items.Clear();
            // A true default means a model missing from the application INI is still listed.
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC5A-C10R2X", true))
            {
                cmbPLCType.Items.Add("FC5A-C10R2X");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC5A-C16R2X", true))
            {
                cmbPLCType.Items.Add("FC5A-C16R2X");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC5A-C24R2X", true))
            {
                cmbPLCType.Items.Add("FC5A-C24R2X");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC5A-D16RX1", true))
            {
                cmbPLCType.Items.Add("FC5A-D16RX1");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC5A-D32X3", true))
            {
                cmbPLCType.Items.Add("FC5A-D32X3");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC5A-D12X1E", true))
            {
                cmbPLCType.Items.Add("FC5A-D12X1E");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FT1A-12", true))
            {
                cmbPLCType.Items.Add("FT1A-12");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FT1A-24", true))
            {
                cmbPLCType.Items.Add("FT1A-24");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FT1A-40", true))
            {
                cmbPLCType.Items.Add("FT1A-40");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FT1A-48", true))
            {
                cmbPLCType.Items.Add("FT1A-48");
            }
            // FC6A and FC6B names share the FC6A code paths wherever GlobalFunctions.IsFC6A
            // accepts them.
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6A-C16XXXE", true))
            {
                cmbPLCType.Items.Add("FC6A-C16XXXE");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6A-C24XXXE", true))
            {
                cmbPLCType.Items.Add("FC6A-C24XXXE");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6A-C40XXXE", true))
            {
                cmbPLCType.Items.Add("FC6A-C40XXXE");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6A-C40XXXEJ", true))
            {
                cmbPLCType.Items.Add("FC6A-C40XXXEJ");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6B-C16XXX", true))
            {
                cmbPLCType.Items.Add("FC6B-C16XXX");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6B-C24XXX", true))
            {
                cmbPLCType.Items.Add("FC6B-C24XXX");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6B-C40XXX", true))
            {
                cmbPLCType.Items.Add("FC6B-C40XXX");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6A-D16XXCEE", true))
            {
                cmbPLCType.Items.Add("FC6A-D16XXCEE");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6A-D32XXCEE", true))
            {
                cmbPLCType.Items.Add("FC6A-D32XXCEE");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6B-D16XXC", true))
            {
                cmbPLCType.Items.Add("FC6B-D16XXC");
            }
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", "FC6B-D32XXC", true))
            {
                cmbPLCType.Items.Add("FC6B-D32XXC");
            }
        }

        /// <summary>
        /// The third combo is filled before the second, so the description built when the target
        /// gets its selection already has a version choice. UpdateSystemDescription returns early
        /// without one.
        /// </summary>
        private void DownloadSystemProgramDialog_Load(object sender, EventArgs e)
        {
            // Captured before any shrinking, so the FC6A layout can be restored when the model
            // changes.
            defMainForm = base.Size;
            defTxtProgress = txtProgress.Size;
            // The slot appears in the title only when the dialog was opened for a slot above 0.
            if (SlotNo > 0)
            {
                // The localized template gets the slot as {0}; with the default text, slot 2 gives
                // "System Program Download: Slot 2".
                Text = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TITLE_0", "System Program Download: Slot {0}"), SlotNo);
            }

            // Fills the model list before the current PLC is looked up in it.
            FillCmbPLCType();

            // Falls back to the first entry when the current PLC is not listed, for example
            // because the application INI disables it.
            int idx = cmbPLCType.Items.IndexOf(GlobalFunctions.CurrentPLC);
            if (idx < 0)
            {
                idx = 0;
            }
            // Setting the index raises cmbPLCType_SelectedIndexChanged, which already fills both
            // combos once; the calls below fill them again in the order this method needs.
            cmbPLCType.SelectedIndex = idx;

            if (!systemProgramInfo.SystemInfoValid)
            {
                // With an invalid version file the model cannot be changed and neither download
                // nor configure is offered.
                cmbPLCType.Enabled = false;
                btnDownloadSystem.Enabled = false;
                btnConfigure.Enabled = false;
            }

            SetupThirdComboBox();
            SetupSecondComboBox();

            if(!GlobalFunctions.IsFC6A(GetPLCType()))
            {
                // Non-FC6A models have no per-module log, so the log is collapsed and the form
                // shrinks by its height.
                txtProgress.Size = new System.Drawing.Size(0, 0);
                // Subtracting a size with zero width keeps the width and removes only the log
                // height.
                this.Size = defMainForm - new System.Drawing.Size(0, defTxtProgress.Height);
            }

            // Buttons move just below the log. On non-FC6A models the log has zero height, so its
            // bottom equals its top.
            btnDownloadSystem.Top = btnOk.Top = txtProgress.Bottom + 5;
            // The check box sits three pixels lower than the buttons.
            checkBoxForceDownload.Top = txtProgress.Bottom + 8;
            
            // FC6A: download is offered only when a description could be built.
            if (GlobalFunctions.IsFC6A(GetPLCType()))
            {
                if (string.IsNullOrEmpty(txtSystemDescription.Text))
                {
                    btnDownloadSystem.Enabled = false;
                }
                else
                {
                    btnDownloadSystem.Enabled = true;
                }
            }

            if (!systemProgramInfo.SystemInfoValid)
            {
                // Shown during Load, so the error appears before the dialog itself becomes
                // visible.
                MessageBox.Show(
                    string.Format(xmlResourceManager.GetMLString("SYSTEM_DL_SYSTEM_FILE_CORRUPTED"), systemProgramInfo.GetSystemSoftwareIniFileName()),
                    xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Subscribed here; the download methods start the watcher.
            downloadCompletionWatcher.Tick += DownloadCompletionWatcher_Tick;
            // Polling interval in milliseconds. The tick handler stops the timer once it sees
            // completion.
            downloadCompletionWatcher.Interval = 500;
            // Force applies only to FC6A comparisons, so the box is hidden on other models.
            checkBoxForceDownload.Visible = GlobalFunctions.IsFC6A(GetPLCType());
            // The saved force choice is restored on every model, even where the box is hidden.
            checkBoxForceDownload.Checked = windLDRIniFile.ReadValue("Program Download Dialog", "DownloadSystemSoftwareForcibly", false);
        }

        /// <summary>
        /// The second combo is filled before the third, so the description is only complete once
        /// the third combo sets its selection.
        /// </summary>
        private void cmbPLCType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSecondComboBox();
            SetupThirdComboBox();
            if(!GlobalFunctions.IsFC6A(GetPLCType()))
            {
                // Non-FC6A: collapse the log exactly as Load does.
                txtProgress.Size = new System.Drawing.Size(0, 0);
                this.Size = this.defMainForm - new System.Drawing.Size(0, this.defTxtProgress.Height);
                btnDownloadSystem.Top = btnOk.Top = txtProgress.Bottom + 5;
                // The force box is hidden, but its checked state is kept.
                checkBoxForceDownload.Visible = false;
            }
            else
            {
                // Restores the sizes captured in Load before any shrinking.
                txtProgress.Size = defTxtProgress;
                this.Size = defMainForm;
                // FC6A restores the captured sizes and leaves wider spacing below the log than
                // Load does.
                btnDownloadSystem.Top = btnOk.Top = txtProgress.Bottom + 10;
                checkBoxForceDownload.Top = txtProgress.Bottom + 13;
                checkBoxForceDownload.Visible = true;
            }
        }

        private void cmbSystemPrograms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FC6A combines the target and version choices into a multi-module description; other
            // models show the notes of the single selected version.
            if (GlobalFunctions.IsFC6A(GetPLCType()))
            {
                UpdateSystemDescription();
            }
            else
            {
                // Uses the plain version name rather than the combo text, which may carry the
                // latest marker.
                string setSysProgramName = GetSelectedSystemVersion();
                txtSystemDescription.Text = systemProgramInfo.GetSystemDescription(GetPLCType(), setSysProgramName);
            }
        }

        /// <summary>
        /// The order matters. A name that parses as an FC6A PLC type is the CPU. A PID module is
        /// recognized only if the analog test also accepts its name. Anything else is Unknown,
        /// which the FC6A download treats like no restriction.
        /// </summary>
        public EnumModuleType GetModuleType(string moduleName)
        {
            // Tried first, so a CPU model name wins over every module test below.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.GetEnumPLCTypeFromPLCName(moduleName)))
            {
                return EnumModuleType.CPU;
            }
            //Digital I/O
            else if (FC6AExpansionModulesInfo.IsDigitalIOModule(moduleName))
            {
                // Digital I/O is tested before analog, so a name that both tests accept counts as
                // Digital.
                return EnumModuleType.Digital;
            }
            //Analog I/O
            else if (FC6AExpansionModulesInfo.IsAnalogIOModule(moduleName))
            {
                if (FC6AExpansionModulesInfo.IsPIDModule(moduleName))
                {
                    return EnumModuleType.PID;
                }
                return EnumModuleType.Analog;
            }
            //HMI
            else if (FC6AExpansionModulesInfo.IsHMIModule(moduleName))
            {
                return EnumModuleType.HMI;
            }
            else if (FC6AExpansionModulesInfo.IsCommunicationModule(moduleName))
            {
                return EnumModuleType.Communication;
            }
            // ExpansionInterfaceModuleMaster
            else if (FC6AExpansionModulesInfo.IsExpansionMasterModule(moduleName))
            {
                return EnumModuleType.ExpansionMaster;
            }
            // ExpansionInterfaceModuleSlave
            else if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleName))
            {
                return EnumModuleType.ExpansionSlave;
            }
            // BluetoothCartridge
            else if (FC6AExpansionModulesInfo.IsBluetoothCartridge(moduleName))
            {
                return EnumModuleType.BluetoothCartridge;
            }
            // Also returned for an empty name. The FC6A steps treat Unknown like no restriction at
            // all.
            return EnumModuleType.Unknown;
        }

        /// <summary>
        /// Rebuilds the release notes for the selected targets and version choice. A specific
        /// target shows only that module. With "All" and "Custom", the INI flags pick the modules,
        /// each defaulting to on. Otherwise every module the model can have is shown. Module types
        /// with no version available are left out.
        /// </summary>
        private void UpdateSystemDescription()
        {
            // During setup one of the two combos may still be empty, and this check keeps
            // SelectedItem away from null.
            if (this.cmbSystemPrograms.SelectedItem == null || this.cmbBaudRate.SelectedItem == null)
            {
                return;
            }
            // Automatic modes read the application's PLC type instead of the combo.
            EnumPLCTypes selectPLC = autoDownloadMode == ENUM_SYSTEM_DOWNLOAD_MODE.NOMAL_MODE ? GetPLCType() : GlobalFunctions.PLCType;
            bool bCPU = false;
            bool bDigitalIO = false;
            bool bAnalogIO = false;
            bool bPID = false;
            bool bHMI = false;
            bool bCommunication = false;
            bool bExpansionMaster = false;
            bool bExpansionSlave = false;
            bool bBluetoothCartridge = false;

            //Version
            if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_CPU_0", "CPU module"))
            {
                // A specific target turns on only its own flag; the version choice is still read
                // below.
                bCPU = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_DIO_0", "Digital I/O module"))
            {
                bDigitalIO = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_AIO_0", "Analog I/O module"))
            {
                bAnalogIO = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_PID_0", "PID module"))
            {
                bPID = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_HMI_0", "HMI module"))
            {
                bHMI = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_SIF_0", "Communication Module"))
            {
                bCommunication = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_MASTER_0", "Expansion Interface Module (Master)"))
            {
                bExpansionMaster = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_SLAVE_0", "Expansion Interface Module (Slave)"))
            {
                bExpansionSlave = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_BLUETOOTH_0", "Bluetooth Communication Cartridge"))
            {
                bBluetoothCartridge = true;
            }
            //Custom
            else if (cmbBaudRate.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom"))
            {
                // Reached only with the "All" target; a specific target is matched above, whatever
                // the version choice is.
                if (windLDRIniFile.ReadValue("System Version Selection", "CPU Module", true))
                {
                    bCPU = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Digital I/O Module", true))
                {
                    bDigitalIO = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Analog I/O Module", true))
                {
                    bAnalogIO = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "PID Module", true))
                {
                    bPID = true;
                }
                // HMI is added only on models whose target list has it, even when its INI flag is
                // true.
                if (!GlobalFunctions.IsFC6ABrickCutDown(GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(GetPLCType())
                    && windLDRIniFile.ReadValue("System Version Selection", "HMI Module", true))
                {
                    bHMI = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Communication Module", true))
                {
                    bCommunication = true;
                }
                // Master and slave depend on both the model check and their own INI flags.
                if (!GlobalFunctions.IsFC6ABrick(GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(GetPLCType())
                    && windLDRIniFile.ReadValue("System Version Selection", "Expansion Interface Module Master", true))
                {
                    bExpansionMaster = true;
                }
                if (!GlobalFunctions.IsFC6ABrick(GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(GetPLCType())
                    && windLDRIniFile.ReadValue("System Version Selection", "Expansion Interface Module Slave", true))
                {
                    bExpansionSlave = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Bluetooth Cartridge", true))
                {
                    bBluetoothCartridge = true;
                }
            }
            //All
            else
            {
                // "All" with "Latest version": every module type the model offers is shown.
                bBluetoothCartridge = bCommunication = bPID = bAnalogIO = bDigitalIO = bCPU = true;
                if (!GlobalFunctions.IsFC6ABrickCutDown(GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(GetPLCType()))
                {
                    bHMI = true;
                }
                if (!GlobalFunctions.IsFC6ABrick(GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(GetPLCType()))
                {
                    bExpansionMaster = bExpansionSlave = true;
                }
            }
            //Description
            string stCPU = string.Empty;
            string stDigitalIO = string.Empty;
            string stAnalogIO = string.Empty;
            string stPID = string.Empty;
            string stHMI = string.Empty;
            string stCommunication = string.Empty;
            string stExpansionMaster = string.Empty;
            string stExpansionSlave = string.Empty;
            string stBluetoothCartridge = string.Empty;
            string description = string.Empty;

            // The version choice is read separately from the target, so a specific target with
            // "Custom" shows that module's saved custom version.
            string selectedChoice = this.cmbBaudRate.SelectedItem.ToString();
            //LatestVersion
            if (selectedChoice == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_ALL_0", "Latest version"))
            {
                // Versions are looked up for every type even when only one is shown; an empty
                // result drops that type below.
                stCPU = GetLatestVersion(selectPLC, EnumModuleType.CPU);
                stDigitalIO = GetLatestVersion(selectPLC, EnumModuleType.Digital);
                stAnalogIO = GetLatestVersion(selectPLC, EnumModuleType.Analog);
                stPID = GetLatestVersion(selectPLC, EnumModuleType.PID);
                stHMI = GetLatestVersion(selectPLC, EnumModuleType.HMI);
                stCommunication = GetLatestVersion(selectPLC, EnumModuleType.Communication);
                stExpansionMaster = GetLatestVersion(selectPLC, EnumModuleType.ExpansionMaster);
                stExpansionSlave = GetLatestVersion(selectPLC, EnumModuleType.ExpansionSlave);
                stBluetoothCartridge = GetLatestVersion(selectPLC, EnumModuleType.BluetoothCartridge);
            }
            //Custom
            else
            {
                stCPU = GetCustomVersion(selectPLC, EnumModuleType.CPU);
                stDigitalIO = GetCustomVersion(selectPLC, EnumModuleType.Digital);
                stAnalogIO = GetCustomVersion(selectPLC, EnumModuleType.Analog);
                stPID = GetCustomVersion(selectPLC, EnumModuleType.PID);
                stHMI = GetCustomVersion(selectPLC, EnumModuleType.HMI);
                stCommunication = GetCustomVersion(selectPLC, EnumModuleType.Communication);
                stExpansionMaster = GetCustomVersion(selectPLC, EnumModuleType.ExpansionMaster);
                stExpansionSlave = GetCustomVersion(selectPLC, EnumModuleType.ExpansionSlave);
                stBluetoothCartridge = GetCustomVersion(selectPLC, EnumModuleType.BluetoothCartridge);
            }
            if (bCPU && !string.IsNullOrEmpty(stCPU))
            {
                // Each module's notes end with a blank line, so CPU and Digital I/O notes are
                // separated by one empty line.
                description += systemProgramInfo.GetSystemDescription(selectPLC, stCPU, EnumModuleType.CPU) + Environment.NewLine + Environment.NewLine;
            }
            if (bDigitalIO && !string.IsNullOrEmpty(stDigitalIO))
            {
                description += systemProgramInfo.GetSystemDescription(selectPLC, stDigitalIO, EnumModuleType.Digital) + Environment.NewLine + Environment.NewLine;
            }
            if (bAnalogIO && !string.IsNullOrEmpty(stAnalogIO))
            {
                description += systemProgramInfo.GetSystemDescription(selectPLC, stAnalogIO, EnumModuleType.Analog) + Environment.NewLine + Environment.NewLine;
            }
            if (bPID && !string.IsNullOrEmpty(stPID))
            {
                description += systemProgramInfo.GetSystemDescription(selectPLC, stPID, EnumModuleType.PID) + Environment.NewLine + Environment.NewLine;
            }
            if (bHMI && !string.IsNullOrEmpty(stHMI))
            {
                description += systemProgramInfo.GetSystemDescription(selectPLC, stHMI, EnumModuleType.HMI) + Environment.NewLine + Environment.NewLine;
            }
            if (bCommunication && !string.IsNullOrEmpty(stCommunication))
            {
                description += systemProgramInfo.GetSystemDescription(selectPLC, stCommunication, EnumModuleType.Communication) + Environment.NewLine + Environment.NewLine;
            }
            if (bExpansionMaster && !string.IsNullOrEmpty(stExpansionMaster))
            {
                description += systemProgramInfo.GetSystemDescription(selectPLC, stExpansionMaster, EnumModuleType.ExpansionMaster) + Environment.NewLine + Environment.NewLine;
            }
            if (bExpansionSlave && !string.IsNullOrEmpty(stExpansionSlave))
            {
                description += systemProgramInfo.GetSystemDescription(selectPLC, stExpansionSlave, EnumModuleType.ExpansionSlave) + Environment.NewLine + Environment.NewLine;
            }
            if (bBluetoothCartridge && !string.IsNullOrEmpty(stBluetoothCartridge))
            {
                description += systemProgramInfo.GetSystemDescription(selectPLC, stBluetoothCartridge, EnumModuleType.BluetoothCartridge) + Environment.NewLine + Environment.NewLine;
            }
            // Invoke lets this also run from a non-UI thread; on the UI thread it runs
            // synchronously.
            this.txtSystemDescription.Invoke(new MethodInvoker(delegate
            {
                // Setting Text raises TextChanged, which enables or disables download on FC6A.
                this.txtSystemDescription.Text = description;
            }));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Choices are saved whenever Close is clicked, not only after a successful download.
            SaveParametersToIni();
            Close();
        }

        private void DownloadSystemProgramDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowHelp();
        }

        private void DownloadSystemProgramDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 reaches the form because KeyPreview lets it see keys before the focused control
            // does.
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        /// <summary>
        /// Interactive download. When MakeConnectionWithPLC fails, models that support writing
        /// firmware in boot mode fall back to a forced CPU download. Any exception closes the
        /// connection and restores the cursor.
        /// </summary>
        private void btnDownloadSystem_Click(object sender, EventArgs e)
        {
            try
            {
                // Both bars restart at zero for each attempt.
                pbPacketsProgress.Value = 0;
                pbEachPacketProgress.Value = 0;

                IConnectionManager connManager = new WindLDR.PLCCommunication.ConnectionManager();
                // The connection type comes from the global communication settings.
                this.connection = connManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
                // Only an already open, connected port is reopened here; a failed reopen ends the
                // click.
                if (null != this.connection && this.connection.IsPortOpen &&
                    this.connection.GetConnectionStatus == ConnectionStatus.Connected)
                {
                    if (!this.connection.Open(true))
                    {
                        ResetControls();
                        return;
                    }
                }
                SelectedPlcType = GetPLCType();
                // The protocol for the chosen model. The four progress handlers are attached to it
                // on every click.
                this.protocol = connManager.GetProtocol(SelectedPlcType);
                this.protocol.ProgressControlEvent += new ProgressControl(protocol_ProgressControlEvent);
                this.protocol.ProgressBarMaxValueEvent += new ProgressBarMaxValue(protocol_ProgressBarMaxValueSetEvent);
                this.protocol.ProgressSystemDownloadControlEvent += new ProgressControl(protocol_ProgressSystemDownloadControlEvent);
                this.protocol.ProgressSystemDownloadMaxValueEvent += new ProgressBarMaxValue(protocol_ProgressMaxSystemDownloadValueSetEvent);

                bool isProgramMemoryProtected;
                // A failed connection still allows a forced download on models that support
                // writing firmware in boot mode.
                if (!this.protocol.MakeConnectionWithPLC(false, true, SelectedPlcType, out isProgramMemoryProtected))
                {
                    // Opens the connection and starts a forced CPU download; showMessage is passed
                    // on to Open.
                    Action<bool> PLCConnection = (showMessage) =>
                    {
                        // Only a successful Open starts the download. It is forced and skips
                        // CheckSystemVersionToDownload.
                        if (null != this.connection && this.connection.Open(showMessage))
                        {
                            Cursor = Cursors.WaitCursor;
                            this.Enabled = false;
                            DownloadSystemProgram(this.protocol, true);
                        }
                        else
                        {
                            ResetControls();
                        }
                    };
                    // Models that cannot write firmware in boot mode just reset and stop.
                    if (PLCTypeDependentFunctionality.GetInstance(SelectedPlcType).SupportsWriteFirmwareWhileBootMode())
                    {
                        if (GlobalFunctions.IsFC5A(SelectedPlcType))
                        { 
                            // FC5A asks the user first, and only Yes continues.
                            if (MessageBox.Show(xmlResourceManager.GetMLString("SYSTEM_DL_RUN_LED_FLASHING_QUERY", 
                                "Is RUN LED on the connected PLC flashing?"), 
                                xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error) == DialogResult.Yes)
                            {
                                PLCConnection(true);
                            }
                            else
                            {
                                ResetControls();
                            }
                            return;
                        }
                        // Other boot-mode models open without a message and start at once.
                        PLCConnection(false);
                        return;
                    }
                    ResetControls();
                    return;
                }

                // Model reported for the connected PLC, compared below with the dialog's
                // selection.
                EnumPLCTypes readPLCType = GlobalFunctions.CurrentConnectedPLC;
                // The connected PLC must be the model chosen in the dialog.
                if (readPLCType != GetPLCType())
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_NGCodeMicroSmartHardwareError")
                        , xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ResetControls();
                    return;
                }

                // FC5A models other than FT1A check which CPU variant is fitted before accepting
                // the selected version.
                if (GlobalFunctions.IsFC5A(readPLCType) && !readPLCType.Equals(EnumPLCTypes.FT1A))
                {
                    List<ushort> readFirmWareVersionD8004 = new List<ushort>();
                    IMonitorOperand monitorOperand = new MonitorOperand("D8004");
                    // When the read fails or returns no words, isM16C65CPU keeps its previous
                    // value.
                    if (protocol.ReadNWordOperandWrapper(monitorOperand, 1, readFirmWareVersionD8004) && readFirmWareVersionD8004.Count > 0)
                    {
                        // The variant is the top bit of the first word: 0x8123 >> 15 is 1 and
                        // 0x7FFF >> 15 is 0.
                        isM16C65CPU = (readFirmWareVersionD8004[0] >> 15) == 1 ? true : false;
                    }

                    // Handed to the protocol on every FC5A click, including when the read failed.
                    protocol.IsM16C65CPU = isM16C65CPU;

                    // Version number of the chosen entry, for the limit check below.
                    int iSelectedSystemSoftwareVersion = systemProgramInfo.GetSystemVersionNumber(GetSelectedSystemVersion(), SelectedPlcType);
                    // That CPU variant refuses a selected version number below 231.
                    if (isM16C65CPU && iSelectedSystemSoftwareVersion < 231)
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("SYSTEM_DL_FAILED_MESSAGE_NEW_CPU"),
                            xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        ResetControls();
                        return;
                    }
                }

                if (GlobalFunctions.IsFC6A(SelectedPlcType))
                {
                    // The form stays disabled during the run; the watcher re-enables it.
                    Cursor = Cursors.WaitCursor;
                    this.Enabled = false;
                    
                    // false means a hardware read failed before the task started. The watcher is
                    // already running and reports the failure.
                    if(!DownloadSystemProgramforFC6A(this.protocol, false))
                    {
                        ResetControls();
                    }
                }
                else
                {
                    // Non-FC6A models ask first, and only Yes proceeds.
                    bool bContinueProgramDownload = CheckSystemVersionToDownload();
                    if (bContinueProgramDownload)
                    {
                        Cursor = Cursors.WaitCursor;
                        this.Enabled = false;
                        DownloadSystemProgram(this.protocol, false);
                    }
                    else
                    {
                        ResetControls();
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions are not shown to the user; only the connection and the cursor are
                // reset.
                ResetControls();
            }
        }

        /// <summary>
        /// The last entry is the newest. Returns an empty string when there is no list or it is
        /// empty, which later drops that module type.
        /// </summary>
        private string GetLatestVersion(EnumPLCTypes plcType, EnumModuleType moduleType)
        {
            List<string> systemProgramList = null;
            // CPU versions come from the main list, other module types from their own lists.
            if (moduleType == EnumModuleType.CPU)
            {
                systemProgramList = systemProgramInfo.GetSystemProgramsList(plcType);
            }
            else
            {
                systemProgramList = systemProgramInfo.GetExModuleSystemProgramList(plcType, moduleType);
            }

            if (systemProgramList == null || systemProgramList.Count == 0)
            {
                return string.Empty;
            }

            // The last entry is the newest.
            return systemProgramList[systemProgramList.Count - 1];
        }

        /// <summary>
        /// Custom versions come from the INI and default to the latest. A saved version that the
        /// current version file no longer knows makes GetSystemFilename throw, and the latest
        /// version is used instead.
        /// </summary>
        private string GetCustomVersion(EnumPLCTypes plcType, EnumModuleType moduleType)
        {
            // Stays empty for types with no branch below, such as Unknown.
            string version = string.Empty;
            if (moduleType == EnumModuleType.CPU)
            {
                version = windLDRIniFile.ReadValue("System Version Selection", "CPU Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.Digital)
            {
                version = windLDRIniFile.ReadValue("System Version Selection", "Digital I/O Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.Analog)
            {
                version = windLDRIniFile.ReadValue("System Version Selection", "Analog I/O Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.PID)
            {
                version = windLDRIniFile.ReadValue("System Version Selection", "PID Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.HMI)
            {
                version = windLDRIniFile.ReadValue("System Version Selection", "HMI Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.Communication)
            {
                version = windLDRIniFile.ReadValue("System Version Selection", "Communication Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.ExpansionMaster)
            {
                version = windLDRIniFile.ReadValue("System Version Selection", "Expansion Interface Module Master Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.ExpansionSlave)
            {
                version = windLDRIniFile.ReadValue("System Version Selection", "Expansion Interface Module Slave Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.BluetoothCartridge)
            {
                version = windLDRIniFile.ReadValue("System Version Selection", "Bluetooth Cartridge Version", GetLatestVersion(plcType, moduleType));
            }

            try
            {
                //Selected version is not found in now version file.
                systemProgramInfo.GetSystemFilename(plcType, version, moduleType);
            }
            catch
            {
                version = GetLatestVersion(plcType, moduleType);
            }
            return version;
        }

        /// <summary>
        /// Splits "version.revision" text; when there is no revision part, the revision is 0.
        /// </summary>
        private void ConvertVersionComboItemToNumber(EnumPLCTypes plcType, string version, out int versionNum, out int revisionNum)
        {
            string stVerRev = "00";

            // Splits the revision off version in place, so only the version part is looked up.
            GlobalFunctions.DivideSystemVerAndRevision(ref version, ref stVerRev);
            versionNum = systemProgramInfo.GetSystemVersionNumber(version, plcType);
            // Convert.ToInt32 throws FormatException on revision text that is not a number.
            revisionNum = Convert.ToInt32(stVerRev);
        }
        /// <summary>
        /// Maps an expansion-module ID to the model name shown in log lines. ID_NONE and any
        /// unlisted ID show the localized "Unknown".
        /// </summary>
        private string convertModule(int id)
        {
            // Only IDs listed in FC6AExpansionModulesInfo map to names; the FC6A loop writes the
            // custom module's name directly instead.
            switch (id)
            {
                case FC6AExpansionModulesInfo.ID_DIGITAL_INPUT_16_POINTS:
                    return "FC6A-N16B1";
                case FC6AExpansionModulesInfo.ID_RELAY_OUTPUT_16_POINTS:
                    return "FC6A-R161";
                case FC6AExpansionModulesInfo.ID_DIGITAL_INPUT_32_POINTS:
                    return("FC6A-N32B3");
                case FC6AExpansionModulesInfo.ID_TRANSISTOR_OUTPUT_32_POINTS:
                    return "FC6A-T32P3";
                case FC6AExpansionModulesInfo.ID_INPUT_8AIV:
                    return("FC6A-N08B1");
                case FC6AExpansionModulesInfo.ID_OUTPUT_4AOV:
                    return("FC6A-T08P1");
                case FC6AExpansionModulesInfo.ID_MIX_4AIV_4ARTD_4AOV:
                    return("FC6A-M08BR1");
                case FC6AExpansionModulesInfo.ID_COMBO_8AIV_4AOV:
                    return("FC6A-M24BR1");
                case FC6AExpansionModulesInfo.ID_2CH_ENCODER_INPUT_2CH_PULSE_CATCH_2CH_HIGH_SPEED_OUTPUT_2CH_PWM_OUTPUT:
                    return("FC6A-J2C1");
                case FC6AExpansionModulesInfo.ID_PID_4CH_ANALOG_INPUT_VOLTAGE:
                    return("FC6A-J4A1");
                case FC6AExpansionModulesInfo.ID_PID_8CH_ANALOG_INPUT_VOLTAGE:
                    return("FC6A-J8A1");
                case FC6AExpansionModulesInfo.ID_PID_4CH_ANALOG_OUTPUT_VOLTAGE:
                    return("FC6A-K4A1");
                case FC6AExpansionModulesInfo.ID_PID_6CH_ANALOG_INPUT_VOLTAGE:
                    return("FC6A-L06A1");
                case FC6AExpansionModulesInfo.ID_PID_3CH_ANALOG_INPUT_THERMOCOUPLE:
                    return("FC6A-L03CN1");
                case FC6AExpansionModulesInfo.ID_PID_4CH_ANALOG_INPUT_THERMOCOUPLE:
                    return("FC6A-J4CN1");
                case FC6AExpansionModulesInfo.ID_PID_8CH_ANALOG_INPUT_CURRENT:
                    return("FC6A-J8CU1");
                case FC6AExpansionModulesInfo.ID_COMBO_2CH_ANALOG_OUTPUT_CURRENT_VOLTAGE_1CH_ANALOG_INPUT_VOLTAGE:
                    return("FC6A-F2M1");
                case FC6AExpansionModulesInfo.ID_COMBO_2CH_ANALOG_OUTPUT_CURRENT_VOLTAGE_1CH_ANALOG_INPUT_VOLTAGE_1CH_RELAY_OUTPUT:
                    return("FC6A-F2MR1");
                case FC6AExpansionModulesInfo.ID_PID_4CH_ANALOG_OUTPUT_CURRENT_VOLTAGE_4CH_ANALOG_INPUT_THERMISTOR:
                    return("FC6A-J4CH1Y");
                case FC6AExpansionModulesInfo.ID_PID_2CH_ANALOG_OUTPUT_CURRENT_VOLTAGE:
                    return("FC6A-K2A1");
                case FC6AExpansionModulesInfo.ID_HMI:
                    return("FC6A-PH1");
                case FC6AExpansionModulesInfo.ID_SERIAL_INTERFACE:
                    return("FC6A-SIF52");
                case FC6AExpansionModulesInfo.ID_EXPANSION_MASTER:
                    return("FC6A-EXM1M");
                case FC6AExpansionModulesInfo.ID_EXPANSION_SLAVE:
                    return("FC6A-EXM1S");
                case FC6AExpansionModulesInfo.ID_BLUETOOTH_CARTRIDGE:
                    return("FC6A-PC4");
                case FC6AExpansionModulesInfo.ID_NONE:
                default:
                    return(xmlResourceManager.GetMLString("IDS_UNKNOWN", "Unknown"));
            }
        }
        /// <summary>
        /// Builds the log line for one module result. slaveNo picks the form: 0 gives the "Slot"
        /// form, any other value the "Node - Slot" form. Returns null for module types that have no
        /// message, and AddResultToProgressText ignores null.
        /// </summary>
        public string GetResultMessage(int result, EnumModuleType moduleType, string selectedVersion, string currentVersion = "", int moduleID = 0, int slot = 0, int slaveNo = 0, EnumCancelReason cancelReason = EnumCancelReason.Nothing)
        {
            string message = string.Empty;
            // result is compared as an int with DownloadResult. Any other value returns the empty
            // string, which AddResultToProgressText still logs as a blank entry.
            if (result == (int)DownloadResult.Success)
            {
                if (moduleType == EnumModuleType.CPU)
                {
                    message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_CPU_0", "CPU Module: Succeeded to upgrade ({0})"), selectedVersion);
                }
                else if (moduleType == EnumModuleType.HMI)
                {
                    message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_HMI_0", "HMI Module: Succeeded to upgrade ({0})"), selectedVersion);
                }
                else if (moduleType == EnumModuleType.Analog || moduleType == EnumModuleType.PID || moduleType == EnumModuleType.Communication || moduleType == EnumModuleType.Digital)
                {
                    // slaveNo 0 gives the slot-only form, so slot 3 reads "Slot 3 (name)". slaveNo
                    // 2 gives "Node 2 - Slot 3 (name)".
                    if (slaveNo == 0)
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_0", "Slot {0} ({1}): Succeeded  to upgrade ({2})"), slot, convertModule(moduleID), selectedVersion);
                    }
                    else
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_1", "Node {0} - Slot {1} ({2}): Succeeded  to upgrade ({3})"), slaveNo, slot, convertModule(moduleID), selectedVersion);
                    }
                }
                else if (moduleType == EnumModuleType.ExpansionMaster || moduleType == EnumModuleType.ExpansionSlave)
                {
                    // Master and slave lines show the node only, and the master step always passes
                    // 0.
                    message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_3", "Node {0} ({1}): Succeeded to upgrade ({2})"), slaveNo, convertModule(moduleID), selectedVersion);
                }
                else if (moduleType == EnumModuleType.BluetoothCartridge)
                {
                    message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_2", "Cartridge Slot {0} ({1}): Succeeded  to upgrade ({2})"), slot, convertModule(moduleID), selectedVersion);
                }
                else
                {
                    message = null;
                }
            }
            else if (result == (int)DownloadResult.Fail)
            {
                if (moduleType == EnumModuleType.CPU)
                {
                    message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_CPU_0", "CPU Module: Failed to upgrade ({0})"), selectedVersion);
                }
                else if (moduleType == EnumModuleType.HMI)
                {
                    message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_HMI_0", "HMI Module: Failed to upgrade ({0})"), selectedVersion);
                }
                else if (moduleType == EnumModuleType.Analog || moduleType == EnumModuleType.PID || moduleType == EnumModuleType.Communication || moduleType == EnumModuleType.Digital)
                {
                    if (slaveNo == 0)
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_0", "Slot {0} ({1}): Failed  to upgrade ({2})"), slot, convertModule(moduleID), selectedVersion);
                    }
                    else
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_1", "Node {0} -  Slot {1} ({2}): Failed  to upgrade ({3})"), slaveNo, slot, convertModule(moduleID), selectedVersion);
                    }
                }
                else if (moduleType == EnumModuleType.ExpansionMaster || moduleType == EnumModuleType.ExpansionSlave)
                {
                    message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_3", "Node {0} ({1}): Failed  to upgrade ({2})"), slaveNo, convertModule(moduleID), selectedVersion);
                }
                else if (moduleType == EnumModuleType.BluetoothCartridge)
                {
                    message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_2", "Cartridge Slot {0} ({1}): Failed  to upgrade ({2})"), slot, convertModule(moduleID), selectedVersion);
                }
                else
                {
                    message = null;
                }
            }
            else if (result == (int)DownloadResult.Cancel)
            {
                // Skip messages show version numbers as GetSystemVersionNumber renders them from
                // the version strings.
                string selectedVersionNumber = systemProgramInfo.GetSystemVersionNumber(selectedVersion);
                string currentVersionNumber = systemProgramInfo.GetSystemVersionNumber(currentVersion);

                // CPU and HMI messages name no slot or node.
                if (moduleType == EnumModuleType.CPU)
                {
                    if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                    {
                        message = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_10", "CPU Module: Skipped because the selected system software is already downloaded.");
                    }
                    else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_14", "CPU Module: Skipped because the selected system software version:{0} is older than already downloaded version:{1}."), selectedVersionNumber, currentVersionNumber);
                    }
                    else
                    {
                        message = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_1", "CPU Module: Skipped");
                    }
                }
                else if (moduleType == EnumModuleType.HMI)
                {
                    if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                    {
                        message = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_11", "HMI Module: Skipped because the selected system software is already downloaded.");
                    }
                    else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_15", "HMI Module: Skipped because the selected system software version:{0} is older than already downloaded version:{1}."), selectedVersionNumber, currentVersionNumber);
                    }
                    else
                    {
                        message = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_2", "HMI Module: Skipped");
                    }
                }
                else if (moduleType == EnumModuleType.ExpansionMaster || moduleType == EnumModuleType.ExpansionSlave)
                {
                    if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_12", "Node {0} ({1}): Skipped because the selected system software is already downloaded."), slaveNo, convertModule(moduleID));
                    }
                    else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_19", "Node {0} ({1}): Skipped because the selected system software version:{2} is older than already downloaded version:{3}."), slaveNo, convertModule(moduleID), selectedVersionNumber, currentVersionNumber);
                    }
                    else
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_4", "Node {0} ({1}): Skipped"), slaveNo, convertModule(moduleID));
                    }
                }
                else if (moduleType == EnumModuleType.BluetoothCartridge)
                {
                    if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_13", "Cartridge Slot {0} ({1}): Skipped because the selected system software is already downloaded."), slot, convertModule(moduleID));
                    }
                    else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_18", "Cartridge Slot {0} ({1}): Skipped because the selected system software version:{2} is older than already downloaded version:{3}."), slot, convertModule(moduleID), selectedVersionNumber, currentVersionNumber);
                    }
                    else
                    {
                        message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_3", "Cartridge Slot {0} ({1}): Skipped"), slot, convertModule(moduleID));
                    }
                }
                else if (moduleType == EnumModuleType.Analog || moduleType == EnumModuleType.PID || moduleType == EnumModuleType.Communication || moduleType == EnumModuleType.Digital)
                {

                    // The two Digital I/O reasons come from CanSystemSoftwareDownloadForDIO and
                    // return at once. Other reasons fall through to the common slot and node
                    // messages.
                    if (moduleType == EnumModuleType.Digital)
                    {
                        if (cancelReason == EnumCancelReason.UnsupportedFWVerOfCPUorDIONode0)
                        {
                            message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_6", "Slot {0} ({1}): Skipped because the system software of CPU module or Digital I/O module doesn't support."), slot, convertModule(moduleID));
                            return message;
                        }
                        else if(cancelReason == EnumCancelReason.UnsupportedFWVerOfCPUorDIONode1_10)
                        {
                            message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_7", "Node {0} - Slot {1} ({2}): Skipped because the system software of CPU module or Digital I/O module doesn't support or the target module is located at node 1 to 10."), slaveNo, slot, convertModule(moduleID));
                            return message;
                        }
                    }
                    // A node of 0 gives the slot-only wording for every I/O result.
                    if (slaveNo == 0)
                    {
                        if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                        {
                            message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_8", "Slot {0} ({1}): Skipped because the selected system software is already downloaded."), slot, convertModule(moduleID));
                        }
                        else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                        {
                            message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_16", "Slot {0} ({1}): Skipped because the selected system software version:{2} is older than already downloaded version:{3}."), slot, convertModule(moduleID), selectedVersionNumber, currentVersionNumber);
                        }
                        else
                        {
                            message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_5", "Slot {0} ({1}): Skipped"), slot, convertModule(moduleID));
                        }

                    }
                    else
                    {
                        if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                        {
                            message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_9", "Node {0} - Slot {1} ({2}): Skipped because the selected system software is already downloaded."), slaveNo, slot, convertModule(moduleID));
                        }
                        else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                        {
                            message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_17", "Node {0} - Slot {1} ({2}): Skipped because the selected system software version:{3} is older than already downloaded version:{4}."), slaveNo, slot, convertModule(moduleID), selectedVersionNumber, currentVersionNumber);
                        }
                        else
                        {
                            message = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_0", "Node {0} - Slot {1} ({2}): Skipped"), slaveNo, slot, convertModule(moduleID));
                        }
                    }
                }
                else
                {
                    message = null;
                }
            }
            return message;
        }
        /// <summary>
        /// Builds the line with GetResultMessage and logs it; a null result logs nothing.
        /// </summary>
        public void AddResultToProgressText(int result, EnumModuleType moduleType, string selectedVersion, string currentVersion = "", int moduleID = 0, int slot = 0, int slaveNo = 0, EnumCancelReason cancelReason = EnumCancelReason.Nothing)
        {
            AddResultToProgressText(GetResultMessage(result, moduleType, selectedVersion, currentVersion, moduleID, slot, slaveNo, cancelReason));
        }
        /// <summary>
        /// Appends one entry to the log from any thread. Invoke blocks the caller until the text
        /// box is updated, so entries appear in call order. Each entry is preceded and followed by
        /// a newline and indented by two spaces.
        /// </summary>
        public void AddResultToProgressText(string text)
        {
            if (text == null)
            {
                return;
            }
            txtProgress.Invoke(new MethodInvoker(delegate
            {
                // The whole text is rebuilt each time. Logging "A" then "B" gives newline, two
                // spaces, A, newline, newline, two spaces, B, newline.
                txtProgress.Text = txtProgress.Text + Environment.NewLine + "  " + text + Environment.NewLine;
                // The caret moves to the end and the box scrolls to it, so the newest entry stays
                // visible.
                txtProgress.SelectionStart = txtProgress.Text.Length;
                txtProgress.ScrollToCaret();
            }));
        }
        /// <summary>
        /// FC6A run. forceDL goes to the protocol, while the version check uses the force check
        /// box. Returns false when a hardware information read fails, and true once the background
        /// task has started.
        /// </summary>
        private bool DownloadSystemProgramforFC6A(IProtocol protocol, bool forceDL)
        {
            string versionCPU, versionDigitalIO, versionAnalogIO, versionPID, versionCommunication, versionHMI, versionExpansionMaster, versionExpansionSlave, versionBluetoothCartridge;
            // This type drives the version lookups and file names. selectPLC below always reads
            // the combo.
            EnumPLCTypes plcType = autoDownloadMode == ENUM_SYSTEM_DOWNLOAD_MODE.NOMAL_MODE ? GetPLCType() : GlobalFunctions.PLCType;
            bool isCPU = false;
            bool isDigitalIO = false;
            bool isAnalogIO = false;
            bool isPID = false;
            bool isHMI = false;
            bool isCommunication = false;
            bool isExpansionMaster = false;
            bool isExpansionSlave = false;
            bool isBluetoothCartridge = false;

            //Version
            if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_CPU_0", "CPU module"))
            {
                // A specific target turns on only its own flag, whatever the version choice.
                isCPU = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_DIO_0", "Digital I/O module"))
            {
                isDigitalIO = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_AIO_0", "Analog I/O module"))
            {
                isAnalogIO = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_PID_0", "PID module"))
            {
                isPID = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_HMI_0", "HMI module"))
            {
                isHMI = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_SIF_0", "Communication Module"))
            {
                isCommunication = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_MASTER_0", "Expansion Interface Module (Master)"))
            {
                isExpansionMaster = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_SLAVE_0", "Expansion Interface Module (Slave)"))
            {
                isExpansionSlave = true;
            }
            else if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_BLUETOOTH_0", "Bluetooth Communication Cartridge"))
            {
                isBluetoothCartridge = true;
            }
            //Custom
            else if (cmbBaudRate.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom"))
            {
                // Reached only with the "All" target. These flags are taken without the model
                // checks that UpdateSystemDescription applies.
                if (windLDRIniFile.ReadValue("System Version Selection", "CPU Module", true))
                {
                    isCPU = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Digital I/O Module", true))
                {
                    isDigitalIO = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Analog I/O Module", true))
                {
                    isAnalogIO = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "PID Module", true))
                {
                    isPID = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "HMI Module", true))
                {
                    isHMI = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Communication Module", true))
                {
                    isCommunication = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Expansion Interface Module Master", true))
                {
                    isExpansionMaster = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Expansion Interface Module Slave", true))
                {
                    isExpansionSlave = true;
                }
                if (windLDRIniFile.ReadValue("System Version Selection", "Bluetooth Cartridge", true))
                {
                    isBluetoothCartridge = true;
                }
            }
            //All
            else
            {
                // "All" turns every type on; the empty-version checks below and the hardware found
                // then decide what runs.
                isBluetoothCartridge = isExpansionSlave = isExpansionMaster = isCommunication = isHMI = isPID = isAnalogIO = isDigitalIO = isCPU = true;
            }
            //Latest
            if (cmbBaudRate.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_ALL_0", "Latest version"))
            {
                // The version choice is read independently of the target, as in
                // UpdateSystemDescription.
                versionCPU = GetLatestVersion(plcType, EnumModuleType.CPU);
                versionDigitalIO = GetLatestVersion(plcType, EnumModuleType.Digital);
                versionAnalogIO = GetLatestVersion(plcType, EnumModuleType.Analog);
                versionPID = GetLatestVersion(plcType, EnumModuleType.PID);
                versionHMI = GetLatestVersion(plcType, EnumModuleType.HMI);
                versionCommunication = GetLatestVersion(plcType, EnumModuleType.Communication);
                versionExpansionMaster = GetLatestVersion(plcType, EnumModuleType.ExpansionMaster);
                versionExpansionSlave = GetLatestVersion(plcType, EnumModuleType.ExpansionSlave);
                versionBluetoothCartridge = GetLatestVersion(plcType, EnumModuleType.BluetoothCartridge);
            }
            //Custom
            else
            {
                versionCPU = GetCustomVersion(plcType, EnumModuleType.CPU);
                versionDigitalIO = GetCustomVersion(plcType, EnumModuleType.Digital);
                versionAnalogIO = GetCustomVersion(plcType, EnumModuleType.Analog);
                versionPID = GetCustomVersion(plcType, EnumModuleType.PID);
                versionHMI = GetCustomVersion(plcType, EnumModuleType.HMI);
                versionCommunication = GetCustomVersion(plcType, EnumModuleType.Communication);
                versionExpansionMaster = GetCustomVersion(plcType, EnumModuleType.ExpansionMaster);
                versionExpansionSlave = GetCustomVersion(plcType, EnumModuleType.ExpansionSlave);
                versionBluetoothCartridge = GetCustomVersion(plcType, EnumModuleType.BluetoothCartridge);
            }
            // An empty version means there is no file for that module type, so the type is dropped
            // from the run.
            if (string.IsNullOrEmpty(versionCPU))
            {
                // Without a version the CPU step is skipped entirely and logs nothing.
                isCPU = false;
            }
            if (string.IsNullOrEmpty(versionDigitalIO))
            {
                isDigitalIO = false;
            }
            if (string.IsNullOrEmpty(versionAnalogIO))
            {
                isAnalogIO = false;
            }
            if (string.IsNullOrEmpty(versionPID))
            {
                isPID = false;
            }
            if (string.IsNullOrEmpty(versionHMI))
            {
                isHMI = false;
            }
            if (string.IsNullOrEmpty(versionCommunication))
            {
                isCommunication = false;
            }
            if (string.IsNullOrEmpty(versionExpansionMaster))
            {
                isExpansionMaster = false;
            }
            if (string.IsNullOrEmpty(versionExpansionSlave))
            {
                isExpansionSlave = false;
            }
            if (string.IsNullOrEmpty(versionBluetoothCartridge))
            {
                isBluetoothCartridge = false;
            }
            //FW downloading
            //ExpansionModuleInfo
            List<byte> exModuleInfo = new List<byte>();
            // All hardware information is read here, on the UI thread, before the background task
            // starts. Any failed read logs a CPU failure, marks the run complete and unsuccessful,
            // and starts the watcher, so the normal completion path still runs.
            int retPLC = getExModuleInfo(out exModuleInfo);
            if ((int)DownloadResult.Success != retPLC)
            {
                AddResultToProgressText((int)DownloadResult.Fail, EnumModuleType.CPU, versionCPU, string.Empty);
                isDownloadCompleted = true;
                this.IsDownloadSuccessful = false;
                this.downloadCompletionWatcher.Start();
                return false;
            }
            //HMI InfoBD
            byte hmiModuleID = FC6AExpansionModulesInfo.ID_NONE;
            // generationNo is reused for the master record below.
            byte generationNo = FC6AExpansionModulesInfo.GNR_UNCONTROLLABLE; 
            byte hmiVersion = 0;
            // Position 0 is the HMI module. A failed read aborts the whole run with a CPU failure
            // line, like the other information reads.
            if (!protocol.GetExpansionModuleInformation(0, ref hmiModuleID, ref generationNo, ref hmiVersion))
            {
                AddResultToProgressText((int)DownloadResult.Fail, EnumModuleType.CPU, versionCPU, string.Empty);
                isDownloadCompleted = true;
                this.IsDownloadSuccessful = false;
                this.downloadCompletionWatcher.Start();
                return false;
            }
            //Master, Slave Info
            byte expansionMasterModuleID = FC6AExpansionModulesInfo.ID_NONE;
            byte expansionMasterVersion = 0;
            int expansionSlaveCnt = 0;
            List<byte> expansionSlaveModuleID = new List<byte>();
            List<byte> expansionSlaveGenerationNo = new List<byte>();
            List<byte> expansionSlaveVersion = new List<byte>();
            // Other models keep the ID_NONE master and a slave count of 0, so the slave loop after
            // the module scan does not run.
            if (GlobalFunctions.IsFC6ABookStandard(GetPLCType()))
            {
                List<byte> data = new List<byte>();
                retPLC = protocol.ReadNBytesWrapper(new MonitorOperand("D8596"), 4, data);
                if ((int)DownloadResult.Success != retPLC)
                {
                    AddResultToProgressText((int)DownloadResult.Fail, EnumModuleType.CPU, versionCPU, string.Empty);
                    isDownloadCompleted = true;
                    this.IsDownloadSuccessful = false;
                    this.downloadCompletionWatcher.Start();
                    return false;
                }
                // D8596 yields one 4-byte record in the same field order as the module table:
                // generation, module ID, slave count in the low nibble of byte 2, and version.
                expansionMasterModuleID = data[1];
                generationNo = data[0];
                expansionMasterVersion = data[3];
                // Only the low nibble counts, so the slave count is 0 to 15.
                expansionSlaveCnt = data[2] & 0x0F;

                // Without a master no slave data is read, and the slave step later logs nothing.
                if ((int)FC6AExpansionModulesInfo.ID_EXPANSION_MASTER != expansionMasterModuleID)
                {
                    expansionSlaveCnt = 0;
                }
                else
                {
                    data = new List<byte>();
                    // 40 bytes is room for ten 4-byte slave records.
                    retPLC = protocol.ReadNBytesWrapper(new MonitorOperand("D8598"), 40, data);
                    if ((int)DownloadResult.Success != retPLC)
                    {
                        AddResultToProgressText((int)DownloadResult.Fail, EnumModuleType.CPU, versionCPU, string.Empty);
                        isDownloadCompleted = true;
                        this.IsDownloadSuccessful = false;
                        this.downloadCompletionWatcher.Start();
                        return false;
                    }
                    // Slave i is the 4-byte record starting at byte i × 4 of the D8598 block, in
                    // the same field order as the master record.
                    for (int i = 0; i < expansionSlaveCnt; i++)
                    {
                        // For slave i = 2 the ID is byte 9 and the version byte 11.
                        expansionSlaveModuleID.Add(data[i * 4 + 1]);
                        expansionSlaveGenerationNo.Add(data[i * 4 + 0]);
                        expansionSlaveVersion.Add(data[i * 4 + 3]);
                    }
                }
            }
            //Bluetooth Info
            byte[] bluetoothCartridgeModuleID = new byte[] { FC6AExpansionModulesInfo.ID_NONE, FC6AExpansionModulesInfo.ID_NONE, FC6AExpansionModulesInfo.ID_NONE };
            byte[] bluetoothCartridgeGenerationNo = new byte[] { FC6AExpansionModulesInfo.GNR_UNCONTROLLABLE, FC6AExpansionModulesInfo.GNR_UNCONTROLLABLE, FC6AExpansionModulesInfo.GNR_UNCONTROLLABLE };
            byte[] bluetoothCartridgeVersion = new byte[] { 0, 0, 0 };
            {
                List<byte> data = new List<byte>();
                // Reads three cartridge records of 4 bytes each (12 bytes in all) in the usual
                // field order.
                retPLC = protocol.ReadNBytesWrapper(new MonitorOperand("D8122"), 4 * bluetoothCartridgeModuleID.Length, data);
                if ((int)DownloadResult.Success != retPLC)
                {
                    AddResultToProgressText((int)DownloadResult.Fail, EnumModuleType.CPU, versionCPU, string.Empty);
                    isDownloadCompleted = true;
                    this.IsDownloadSuccessful = false;
                    this.downloadCompletionWatcher.Start();
                    return false;
                }
                for (int i = 0; i < bluetoothCartridgeModuleID.Length; i++)
                {
                    // Entries whose ID is not a Bluetooth cartridge keep their ID_NONE defaults.
                    // CanDownloadSystemProgramForBluetoothCartridge then returns null for them, so
                    // nothing is logged for an empty cartridge slot.
                    if (data[i * 4 + 1] != (int)FC6AExpansionModulesInfo.ID_BLUETOOTH_CARTRIDGE)
                        continue;
                    // Cartridge i = 1 takes its ID from byte 5 and its version from byte 7.
                    bluetoothCartridgeModuleID[i] = data[i * 4 + 1];
                    bluetoothCartridgeGenerationNo[i] = data[i * 4 + 0];
                    bluetoothCartridgeVersion[i] = data[i * 4 + 3];
                }
            }
            // The CPU step inside the task writes version and revision. The Digital I/O step reads
            // them again as the firmware the CPU runs after a successful update.
            int version = 0;
            int revision = 0;
            // Every file path below joins this folder with a name from systemProgramInfo.
            string systemFileFolderPath = ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + "PLC" + Path.DirectorySeparatorChar;
            // Cleared before the task starts so the log holds only this run's lines.
            txtProgress.Text = string.Empty;

            // Starts as false; the task sets the final value at its end. downloadSuccessful turns
            // false on any failed download or failed firmware read. Skipped modules leave it true.
            this.IsDownloadSuccessful = false;
            bool downloadSuccessful = true;
            // Captured on the UI thread before the task starts, and used for the model checks
            // inside it.
            EnumPLCTypes selectPLC = GetPLCType();
            // Everything below runs on a thread-pool thread. Log lines go through
            // AddResultToProgressText, which marshals to the UI thread. Results come back only
            // through isDownloadCompleted and IsDownloadSuccessful, which the watcher timer polls
            // on the UI thread.
            Task.Factory.StartNew(() =>
            {
                //CPU
                int intCurrFirmware = 0;
                // Revision of the running firmware; it is filled only when the read is split.
                int intCurrSkipFirmware = 0;

                if (isCPU)
                {
                    // Writes the captured version and revision that the sub and host delegates and
                    // the Digital I/O step use.
                    ConvertVersionComboItemToNumber(plcType, versionCPU, out version, out revision);
                    intCurrFirmware = protocol.ReadPlcFirmwareVersionWrapper();
                    // A negative read is a failed read: the CPU is logged as failed and no
                    // transfer is tried.
                    if (intCurrFirmware < 0)
                    {
                        AddResultToProgressText((int)DownloadResult.Fail, EnumModuleType.CPU, versionCPU);
                        downloadSuccessful = false;
                    }
                    else
                    {
                        intCurrSkipFirmware = 0;
                        if (intCurrFirmware > 0)
                        {
                            GlobalFunctions.GetIntValueForSystemVerAndRevision(ref intCurrFirmware, ref intCurrSkipFirmware);
                        }
                        //Sub Firmware
                        Func<int, bool> FuncDownloadSystemProgramForSub = (_selectingCPUVersion) =>
                        {
                            if (GlobalFunctions.IsFC6ABookStandard(selectPLC))
                            {
                                string stSubFirmwareFileName;
                                string stSubFirmwareVersion;
                                // A missing sub file entry fails the CPU step before any transfer.
                                if (!systemProgramInfo.GetCpuSubFile(plcType, versionCPU, out stSubFirmwareFileName, out stSubFirmwareVersion))
                                {
                                    downloadSuccessful = false;
                                    return false;
                                }
                                // ".bin" is dropped case-insensitively, so "sub.BIN" becomes
                                // "sub"; other extensions are kept.
                                if (String.Compare(Path.GetExtension(stSubFirmwareFileName), ".bin", true) == 0)
                                {
                                    stSubFirmwareFileName = Path.GetFileNameWithoutExtension(stSubFirmwareFileName);
                                }
                                string _systemFileName = systemFileFolderPath + stSubFirmwareFileName;

                                // FC6A passes baud rate 0. The sub CPU receives the same revision
                                // as the host.
                                if (protocol.DownloadSystemProgram(plcType, _selectingCPUVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress, 0, forceDL, revision, EnumCpuModuleTypes.Sub))
                                {
                                    return true;
                                }
                                downloadSuccessful = false;
                                return false;
                            }
                            return true;
                        };

                        //Host Firmware
                        Func<int, bool> FuncDownloadSystemProgramForHost = (_selectingCPUVersion) =>
                        {
                            // The host file name is looked up only when the host step runs, after
                            // the sub step has succeeded.
                            string _systemFileName = systemFileFolderPath + systemProgramInfo.GetSystemFilename(plcType, versionCPU, EnumModuleType.CPU);

                            if (protocol.DownloadSystemProgram(plcType, _selectingCPUVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress, 0, forceDL, revision, EnumCpuModuleTypes.Host))
                            {
                                return true;
                            }
                            downloadSuccessful = false;
                            return false;
                        };

                        // Version and revision read from the PLC are passed separately, so the CPU
                        // comparison covers both.
                        string resultString = CanDownloadSystemProgramForCPU(plcType, checkBoxForceDownload.Checked, versionCPU, intCurrFirmware, intCurrSkipFirmware,
                            FuncDownloadSystemProgramForSub, FuncDownloadSystemProgramForHost);
                        AddResultToProgressText(resultString);
                     
                    }
                }
                // Stays true unless reading the running firmware fails; only Digital I/O modules
                // look at it.
                bool canAccessToDIO = true;
                //We need updated infoBD's information for the case of downloading DIO
                if (isDigitalIO)
                {
                    // After a successful CPU step the CPU is taken to run the selected version, so
                    // that number feeds the Digital I/O check instead of a fresh read. The module
                    // table is read again; if the reread fails, the table read before the task is
                    // kept.
                    if (isCPU && downloadSuccessful)
                    {
                        intCurrFirmware = version;
                        intCurrSkipFirmware = revision;
                        //infoBD reacquisition
                        List<byte> data = new List<byte>();
                        // Reuses the outer retPLC and replaces the table only when the reread
                        // succeeds.
                        retPLC = getExModuleInfo(out data);
                        if ((int)DownloadResult.Success == retPLC)
                        {
                            exModuleInfo = data;
                        }
                    }
                    else
                    {
                        // Without a CPU step, the running firmware is read. A negative result
                        // means the CPU cannot be reached, and every Digital I/O module then logs
                        // a failure.
                        intCurrFirmware = protocol.ReadPlcFirmwareVersionWrapper();
                        if (intCurrFirmware < 0)
                        {
                            canAccessToDIO = false;
                        }
                        else
                        {
                            intCurrSkipFirmware = 0;
                            if (intCurrFirmware > 0)
                            {
                                GlobalFunctions.GetIntValueForSystemVerAndRevision(ref intCurrFirmware, ref intCurrSkipFirmware);
                            }
                            canAccessToDIO = true;
                        }
                    }
                }
                // Must equal the number of 4-byte records getExModuleInfo returns for the model
                // (15 or 63). A larger count would index past the end of exModuleInfo.
                int exModuleCount = (GlobalFunctions.IsFC6ABrick(selectPLC) || GlobalFunctions.IsFC6ABookCutDown(selectPLC)) ? 15 : 63;

                // nodeNumber keeps its value between passes; on brick models it is never set and
                // stays 0.
                int nodeNumber = 0, moduleID = 0, moduleVersion = 0, slotNumber = 0, protocolSlotNumber;
                bool isShowConfirmDlgForAnalogFW101 = false;
                bool isSkipUpdateAnalogFW101 = false;

                // One pass per 4-byte record after the 2-byte header.
                for (int lp = 0; lp < exModuleCount; lp++)
                {
                    if (GlobalFunctions.IsFC6ABrick(selectPLC) || GlobalFunctions.IsFC6ABookCutDown(selectPLC))
                    {
                        // Record lp starts at byte 2 + lp × 4; its byte 1 is the module ID and
                        // byte 3 the version. On these models the record position is the slot, so
                        // record 0 is slot 1, and nodeNumber stays 0.
                        moduleID = exModuleInfo[2 + lp * 4 + 1] & 0xFF;
                        moduleVersion = exModuleInfo[2 + lp * 4 + 3] & 0xFF;
                        slotNumber = lp + 1;
                    }
                    else
                    {
                        // With 63 records the last pass reads bytes 251 and 253 of the 254-byte
                        // list.
                        moduleID = exModuleInfo[2 + lp * 4 + 1] & 0xFF;
                        moduleVersion = exModuleInfo[2 + lp * 4 + 3] & 0xFF;
                        // The third byte packs the node in its high nibble and the slot in its low
                        // nibble. For example, 0x23 gives node 2, slot 3.
                        nodeNumber = (exModuleInfo[2 + lp * 4 + 2] & 0xF0) >> 4;
                        slotNumber = exModuleInfo[2 + lp * 4 + 2] & 0x0F;
                        // On these models the records are packed, so the first empty ID ends the
                        // table. On brick models an empty slot does not stop the loop: its ID
                        // matches no case below and the record is passed over.
                        if (moduleID == FC6AExpansionModulesInfo.ID_NONE)
                        {
                            break;
                        }
                    }
                    // Rebuilds the node/slot byte for the protocol. Node 2, slot 3 gives (2 << 4)
                    // | 3 = 0x23 = 35. On brick models the node is 0, so the value is just the
                    // slot number.
                    protocolSlotNumber = ((0x0F & nodeNumber) << 4) | (0x0F & slotNumber);

                    // Unlisted IDs, including ID_NONE on brick models, match no case, and the pass
                    // does nothing.
                    switch (moduleID)
                    {
                        // Every ID in this group takes the Digital I/O path and file.
                        case FC6AExpansionModulesInfo.ID_DIGITAL_INPUT_16_POINTS:
                        case FC6AExpansionModulesInfo.ID_RELAY_OUTPUT_16_POINTS:
                        case FC6AExpansionModulesInfo.ID_DIGITAL_INPUT_32_POINTS:
                        case FC6AExpansionModulesInfo.ID_TRANSISTOR_OUTPUT_32_POINTS:
                        case FC6AExpansionModulesInfo.ID_INPUT_8AIV:
                        case FC6AExpansionModulesInfo.ID_OUTPUT_4AOV:
                        case FC6AExpansionModulesInfo.ID_MIX_4AIV_4ARTD_4AOV:
                        case FC6AExpansionModulesInfo.ID_COMBO_8AIV_4AOV:
                            {
                                // When the type was not chosen, the module is passed over without
                                // a log line.
                                if (!isDigitalIO)
                                {
                                    break;
                                }
                                if (!canAccessToDIO)
                                {
                                    // Each such module gets its own failure line.
                                    AddResultToProgressText((int)DownloadResult.Fail, EnumModuleType.Digital, versionDigitalIO, string.Empty, moduleID, slotNumber, nodeNumber);
                                    downloadSuccessful = false;
                                    break;
                                }

                                // The delegate captures protocolSlotNumber, which the next pass
                                // overwrites. It gets the right slot only because
                                // CanDownloadSystemProgramForDigital calls it before this pass
                                // ends. The same holds for the other module delegates in this
                                // loop.
                                Func<int, bool> FuncDownloadSystemProgram = (_selectingDigitalIOVersion) =>
                                {
                                    string _systemFileName = systemFileFolderPath + systemProgramInfo.GetSystemFilename(plcType, versionDigitalIO, EnumModuleType.Digital);

                                    if (protocol.DownloadSystemProgramExpansionModulle(plcType, protocolSlotNumber, EnumModuleType.Digital,
                                        _selectingDigitalIOVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress))
                                    {
                                        return true;
                                    }
                                    downloadSuccessful = false;
                                    return false;
                                };

                                // intCurrFirmware is the number CanSystemSoftwareDownloadForDIO
                                // compares; NodeNo and SlotNo are the dialog's target.
                                string resultString = CanDownloadSystemProgramForDigital(plcType, intCurrFirmware, checkBoxForceDownload.Checked, versionDigitalIO, NodeNo, SlotNo,
                                    moduleID, moduleVersion, nodeNumber, slotNumber,
                                    FuncDownloadSystemProgram);
                                AddResultToProgressText(resultString);
                                break;
                            }
                        // Master records are passed over here. The master is handled once after
                        // the loop, from the separate D8596 read.
                        case FC6AExpansionModulesInfo.ID_EXPANSION_MASTER:
                            {
                                // continue moves straight to the next record; break in the other
                                // cases leaves only the switch, with the same effect.
                                continue;
                            }
                        // Every ID here takes the analog path and file, including those whose
                        // names contain PID.
                        case FC6AExpansionModulesInfo.ID_2CH_ENCODER_INPUT_2CH_PULSE_CATCH_2CH_HIGH_SPEED_OUTPUT_2CH_PWM_OUTPUT:
                        case FC6AExpansionModulesInfo.ID_PID_4CH_ANALOG_INPUT_VOLTAGE:
                        case FC6AExpansionModulesInfo.ID_PID_8CH_ANALOG_INPUT_VOLTAGE:
                        case FC6AExpansionModulesInfo.ID_PID_2CH_ANALOG_OUTPUT_CURRENT_VOLTAGE:
                        case FC6AExpansionModulesInfo.ID_PID_4CH_ANALOG_OUTPUT_VOLTAGE:
                        case FC6AExpansionModulesInfo.ID_PID_6CH_ANALOG_INPUT_VOLTAGE:
                        case FC6AExpansionModulesInfo.ID_PID_3CH_ANALOG_INPUT_THERMOCOUPLE:
                        case FC6AExpansionModulesInfo.ID_PID_4CH_ANALOG_INPUT_THERMOCOUPLE:
                        case FC6AExpansionModulesInfo.ID_PID_8CH_ANALOG_INPUT_CURRENT:
                        case FC6AExpansionModulesInfo.ID_PID_4CH_ANALOG_OUTPUT_CURRENT_VOLTAGE_4CH_ANALOG_INPUT_THERMISTOR:
                            {
                                if (!isAnalogIO)
                                {
                                    break;
                                }
                                // Named FuncDownloadSystemProgram but passed as the skip check;
                                // the download itself is FuncDownloadSystemProgam below.
                                Func<int, bool> FuncDownloadSystemProgram = (_selectingAnalogVersion) =>
                                {
                                    // The confirmation appears at most once per run, and only for
                                    // a selected version number of 101 or lower. The answer is
                                    // kept in isSkipUpdateAnalogFW101 and reused for every later
                                    // analog module, so one No skips them all.
                                    if (_selectingAnalogVersion <= 101 && !isShowConfirmDlgForAnalogFW101)
                                    {
                                        string message = xmlResourceManager.GetMLString("START_SYSTEM_PROGRAM_DOWNLOAD_ANALOG_MODULE_VERSION", "When the system software version 1.00 or version 1.01 of Analog I/O Module is downloaded to Analog I/O Module of hardware version 200 or more, the Analog I/O Module will not operate. Continue to download?");
                                        string caption = xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE");

                                        // Yes also counts as shown, so later analog modules
                                        // download without asking.
                                        if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            isSkipUpdateAnalogFW101 = true;
                                        }
                                        isShowConfirmDlgForAnalogFW101 = true;
                                    }
                                    // Returns true to mean skip. CanDownloadSystemProgramForAnalog
                                    // then logs a Skipped line without downloading.
                                    return isSkipUpdateAnalogFW101;
                                };

                                Func<int, bool> FuncDownloadSystemProgam = (_selectingAnalogVersion) =>
                                {
                                    string _systemFileName = systemFileFolderPath + systemProgramInfo.GetSystemFilename(plcType, versionAnalogIO, EnumModuleType.Analog);

                                    if (protocol.DownloadSystemProgramExpansionModulle(plcType, protocolSlotNumber, EnumModuleType.Analog,
                                        _selectingAnalogVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress))
                                    {
                                        return true;
                                    }
                                    downloadSuccessful = false;
                                    return false;
                                };

                                string resultString = CanDownloadSystemProgramForAnalog(plcType, checkBoxForceDownload.Checked, versionAnalogIO, NodeNo, SlotNo, 
                                    moduleID, moduleVersion, nodeNumber, slotNumber, 
                                    FuncDownloadSystemProgram, FuncDownloadSystemProgam);
                                AddResultToProgressText(resultString);
                                break;
                            }
                        // These two IDs take the PID path and file.
                        case FC6AExpansionModulesInfo.ID_COMBO_2CH_ANALOG_OUTPUT_CURRENT_VOLTAGE_1CH_ANALOG_INPUT_VOLTAGE:
                        case FC6AExpansionModulesInfo.ID_COMBO_2CH_ANALOG_OUTPUT_CURRENT_VOLTAGE_1CH_ANALOG_INPUT_VOLTAGE_1CH_RELAY_OUTPUT:
                            {
                                if (!isPID)
                                {
                                    break;
                                }
                                Func<int, bool> FuncDownloadSystemProgram = (_selectingPIDVersion) =>
                                {
                                    string _systemFileName = systemFileFolderPath + systemProgramInfo.GetSystemFilename(plcType, versionPID, EnumModuleType.PID);

                                    if (protocol.DownloadSystemProgramExpansionModulle(plcType, protocolSlotNumber, EnumModuleType.PID,
                                        _selectingPIDVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress))
                                    {
                                        return true;
                                    }
                                    downloadSuccessful = false;
                                    return false;
                                };

                                string resultString = CanDownloadSystemProgramForPID(plcType, checkBoxForceDownload.Checked, versionPID, NodeNo, SlotNo,
                                    moduleID, moduleVersion, nodeNumber, slotNumber,
                                    FuncDownloadSystemProgram);
                                AddResultToProgressText(resultString);
                                break;
                            }
                        case FC6AExpansionModulesInfo.ID_SERIAL_INTERFACE:
                            {
                                if (!isCommunication)
                                {
                                    break;
                                }
                                Func<int, bool> FuncDownloadSystemProgram = (_selectingCommunicationVersion) =>
                                {
                                    string _systemFileName = systemFileFolderPath + systemProgramInfo.GetSystemFilename(plcType, versionCommunication, EnumModuleType.Communication);

                                    if (protocol.DownloadSystemProgramExpansionModulle(plcType, protocolSlotNumber, EnumModuleType.Communication,
                                        _selectingCommunicationVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress))
                                    {
                                        return true;
                                    }
                                    downloadSuccessful = false;
                                    return false;
                                };

                                string resultString = CanDownloadSystemProgramForCommunication(plcType, checkBoxForceDownload.Checked, versionCommunication, NodeNo, SlotNo,
                                    moduleID, moduleVersion, nodeNumber, slotNumber,
                                    FuncDownloadSystemProgram);
                                AddResultToProgressText(resultString);
                                break;
                            }
                        // Custom modules are never downloaded. A Skipped line is logged for each
                        // one, whatever targets were chosen.
                        case FC6AExpansionModulesInfo.ID_CUSTOM_MODULE:
                            {
                                // The fixed model text is used instead of convertModule; node 0
                                // picks the slot-only form.
                                string resultMessage;
                                if (nodeNumber == 0)
                                {
                                    resultMessage = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_5", "Slot {0} ({1}): Skipped"), slotNumber, "FC6A-SAK64");
                                }
                                else
                                {
                                    resultMessage = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_0", "Node {0} - Slot {1} ({2}): Skipped"), nodeNumber, slotNumber, "FC6A-SAK64");
                                }
                                AddResultToProgressText(resultMessage);
                                break;
                            }
                    }
                }

                if (isHMI)
                {
                    // When the dialog was opened for a specific module (ModuleName set), the HMI
                    // is updated only if that module is an HMI or its type is Unknown; otherwise a
                    // Skipped line is logged. The same rule guards the master, slave and cartridge
                    // steps.
                    if (string.IsNullOrEmpty(ModuleName) || GetModuleType(this.ModuleName) == EnumModuleType.HMI || GetModuleType(this.ModuleName) == EnumModuleType.Unknown)
                    {
                        // ID_NONE means no HMI is fitted, and nothing is logged.
                        if (hmiModuleID != (int)FC6AExpansionModulesInfo.ID_NONE)
                        {
                            Func<int, bool> FuncDownloadSystemProgram = (_selectingHMIVersion) =>
                            {
                                string _systemFileName = systemFileFolderPath + systemProgramInfo.GetSystemFilename(plcType, versionHMI, EnumModuleType.HMI);

                                // The HMI is addressed as position 0 in the protocol call.
                                if (protocol.DownloadSystemProgramExpansionModulle(plcType, 0, EnumModuleType.HMI,
                                    _selectingHMIVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress))
                                {
                                    return true;
                                }
                                downloadSuccessful = false;
                                return false;
                            };

                            string resultString = CanDownloadSystemProgramForHMI(plcType, checkBoxForceDownload.Checked, versionHMI, hmiModuleID, hmiVersion,
                                FuncDownloadSystemProgram);
                            AddResultToProgressText(resultString);
                        }
                    }
                    else
                    {
                        AddResultToProgressText((int)DownloadResult.Cancel, EnumModuleType.HMI, versionHMI, string.Empty, (int)FC6AExpansionModulesInfo.ID_HMI, 0, 0, EnumCancelReason.SkipMessagesInOtherCases);
                    }
                }
                if (isExpansionMaster)
                {
                    if (string.IsNullOrEmpty(ModuleName) || GetModuleType(this.ModuleName) == EnumModuleType.ExpansionMaster || GetModuleType(this.ModuleName) == EnumModuleType.Unknown)
                    {
                        // Stays ID_NONE on every model except book standard, where the D8596 read
                        // fills it. Other models therefore log nothing here.
                        if (expansionMasterModuleID != (int)FC6AExpansionModulesInfo.ID_NONE)
                        {
                            Func<int, bool> FuncDownloadSystemProgram = (_selectingExpansionMasterVersion) =>
                            {
                                string _systemFileName = systemFileFolderPath + systemProgramInfo.GetSystemFilename(plcType, versionExpansionMaster, EnumModuleType.ExpansionMaster);

                                // The master is also addressed as position 0.
                                if (protocol.DownloadSystemProgramExpansionModulle(plcType, 0, EnumModuleType.ExpansionMaster,
                                    _selectingExpansionMasterVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress))
                                {
                                    return true;
                                }
                                downloadSuccessful = false;
                                return false;
                            };

                            string resultString = CanDownloadSystemProgramForMasterModule(plcType, checkBoxForceDownload.Checked, versionExpansionMaster, expansionMasterModuleID, expansionMasterVersion,
                                FuncDownloadSystemProgram);
                            AddResultToProgressText(resultString);
                        }
                    }
                    else
                    {
                        AddResultToProgressText((int)DownloadResult.Cancel, EnumModuleType.ExpansionMaster, versionExpansionMaster, string.Empty, (int)FC6AExpansionModulesInfo.ID_EXPANSION_MASTER, 0, 0, EnumCancelReason.SkipMessagesInOtherCases);
                    }
                }
                if (isExpansionSlave)
                {
                    if (string.IsNullOrEmpty(ModuleName) || GetModuleType(this.ModuleName) == EnumModuleType.ExpansionSlave || GetModuleType(this.ModuleName) == EnumModuleType.Unknown)
                    {
                        // Runs zero times when no master was found or the model is not book
                        // standard.
                        for (int i = 0; i < expansionSlaveCnt; i++)
                        {
                            Func<int, bool> FuncDownloadSystemProgram = (_selectingExpansionSlaveVersion) =>
                            {
                                // Slave node i + 1 is addressed with the node in the high nibble
                                // and slot 0, so i = 0 gives 16 (0x10) and i = 2 gives 48 (0x30).
                                // i is the for-loop variable shared by all passes, so the value is
                                // right only because the delegate runs before the loop advances.
                                int protocolSlotNum = (i + 1) * 16;
                                string _systemFileName = systemFileFolderPath + systemProgramInfo.GetSystemFilename(plcType, versionExpansionSlave, EnumModuleType.ExpansionSlave);
                                if (protocol.DownloadSystemProgramExpansionModulle(plcType, protocolSlotNum, EnumModuleType.ExpansionSlave,
                                    _selectingExpansionSlaveVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress))
                                {
                                    return true;
                                }
                                downloadSuccessful = false;
                                return false;
                            };

                            // Slaves are numbered from node 1, and a NodeNo of 0 selects all of
                            // them.
                            string resultString = CanDownloadSystemProgramForSlaveModule(plcType, checkBoxForceDownload.Checked, versionExpansionSlave, NodeNo, expansionSlaveModuleID[i], expansionSlaveVersion[i], i + 1, FuncDownloadSystemProgram);
                            AddResultToProgressText(resultString);
                        }
                    }
                    else
                    {
                        // Node 1 is passed only so the message has a node to show.
                        AddResultToProgressText((int)DownloadResult.Cancel, EnumModuleType.ExpansionSlave, versionExpansionSlave, string.Empty, (int)FC6AExpansionModulesInfo.ID_EXPANSION_SLAVE, 0, 1, EnumCancelReason.SkipMessagesInOtherCases);
                    }
                }
                if (isBluetoothCartridge)
                {
                    if (string.IsNullOrEmpty(ModuleName) || GetModuleType(this.ModuleName) == EnumModuleType.BluetoothCartridge || GetModuleType(this.ModuleName) == EnumModuleType.Unknown)
                    {
                        // Runs for all three entries; empty entries give null and log nothing.
                        for (int i = 0; i < bluetoothCartridgeModuleID.Length; i++)
                        {
                            Func<int, bool> FuncDownloadSystemProgram = (_selectingBluetoothCartridgeVersion) =>
                            {
                                // Cartridge slot i + 1 is addressed as 0xB0 plus the slot: 0xB1,
                                // 0xB2 or 0xB3 for the three cartridge entries.
                                int protocolSlotNum = 0xB0 + (i + 1);
                                string _systemFileName = systemFileFolderPath + systemProgramInfo.GetSystemFilename(plcType, versionBluetoothCartridge, EnumModuleType.BluetoothCartridge);

                                if (protocol.DownloadSystemProgramExpansionModulle(plcType, protocolSlotNum, EnumModuleType.BluetoothCartridge,
                                    _selectingBluetoothCartridgeVersion, _systemFileName, pbEachPacketProgress, pbPacketsProgress))
                                {
                                    return true;
                                }
                                downloadSuccessful = false;
                                return false;
                            };

                            string resultString = CanDownloadSystemProgramForBluetoothCartridge(plcType, checkBoxForceDownload.Checked, versionBluetoothCartridge, SlotNo,
                                bluetoothCartridgeModuleID[i], bluetoothCartridgeVersion[i], i + 1, FuncDownloadSystemProgram);
                            AddResultToProgressText(resultString);
                        }
                    }
                    else
                    {
                        AddResultToProgressText((int)DownloadResult.Cancel, EnumModuleType.BluetoothCartridge, versionBluetoothCartridge, string.Empty, (int)FC6AExpansionModulesInfo.ID_BLUETOOTH_CARTRIDGE, 0, 0, EnumCancelReason.SkipMessagesInOtherCases);
                    }
                }
                // Set only after every module step has run; the watcher acts on this flag.
                isDownloadCompleted = true;
                this.IsDownloadSuccessful = downloadSuccessful;
            });
            // Started right after the task is queued, and polls until the task sets the flag.
            this.downloadCompletionWatcher.Start();
            return true;
        }
        /// <summary>
        /// Decides whether a Digital I/O module may be updated, from the model, the CPU firmware
        /// version number (without revision) and the module's version. A module version of 0 is
        /// always refused. Models outside the four families tested here are refused with the node-0
        /// reason.
        /// </summary>
        protected bool CanSystemSoftwareDownloadForDIO(EnumPLCTypes selectedPLC, int PLCVersion, int DIOVersion, int nodeNo, out EnumCancelReason cancelReason)
        {
            bool canUpdateDio = false;
            // Starts from refusal with the node-0 reason; each model branch clears it when the
            // download is allowed.
            cancelReason = EnumCancelReason.UnsupportedFWVerOfCPUorDIONode0;
            // Brick standard and CAN need a CPU number above 190 and a nonzero module version: 191
            // with 3 allows, 190 refuses.
            if (GlobalFunctions.IsFC6ABrickStandard(selectedPLC) || GlobalFunctions.IsFC6ABrickCAN(selectedPLC))
            {
                if (PLCVersion > 190 && DIOVersion > 0)
                {
                    cancelReason = EnumCancelReason.Nothing;
                    canUpdateDio = true;
                }
            }
            else if (GlobalFunctions.IsFC6ABrickCutDown(selectedPLC))
            {
                if (PLCVersion > 190 && DIOVersion > 0)
                {
                    cancelReason = EnumCancelReason.Nothing;
                    canUpdateDio = true;
                }
            }
            else if (GlobalFunctions.IsFC6ABookStandard(selectedPLC))
            {
                // On book standard, a module on node 1 or above is always refused, with the reason
                // whose message names nodes 1 to 10.
                if (nodeNo != 0)
                {
                    cancelReason = EnumCancelReason.UnsupportedFWVerOfCPUorDIONode1_10;
                }
                // Node 0 needs a CPU number above 131: 132 allows, 131 refuses with the node-0
                // reason.
                if (PLCVersion > 131 && DIOVersion > 0 && nodeNo == 0)
                {
                    cancelReason = EnumCancelReason.Nothing;
                    canUpdateDio = true;
                }
            }
            else if (GlobalFunctions.IsFC6ABookCutDown(selectedPLC))
            {
                if (PLCVersion > 190 && DIOVersion > 0)
                {
                    cancelReason = EnumCancelReason.Nothing;
                    return true;
                }
            }
            return canUpdateDio;
        }
        /// <summary>
        /// Sets the per-packet bar's maximum. The protocol may raise this on a worker thread, so it
        /// re-runs itself on the UI thread through Invoke, which blocks the worker until the update
        /// is done.
        /// </summary>
        private void protocol_ProgressBarMaxValueSetEvent(int SetMaxValue)
        {
            if (this.pbEachPacketProgress.InvokeRequired)
            {
                // Invoke is called on the form, which shares the UI thread with the bar.
                SetMaxValue del = new SetMaxValue(protocol_ProgressBarMaxValueSetEvent);
                this.Invoke(del, new object[] { SetMaxValue });
            }
            else
            {
                pbEachPacketProgress.Maximum = SetMaxValue;
            }
        }

        /// <summary>
        /// Sets the overall bar's maximum, marshalled the same way as the per-packet bar.
        /// </summary>
        private void protocol_ProgressMaxSystemDownloadValueSetEvent(int SetMaxValue)
        {
            if (this.pbPacketsProgress.InvokeRequired)
            {
                SetMaxValue del = new SetMaxValue(protocol_ProgressMaxSystemDownloadValueSetEvent);
                this.Invoke(del, new object[] { SetMaxValue });
            }
            else
            {
                pbPacketsProgress.Maximum = SetMaxValue;
            }
        }

        /// <summary>
        /// percent becomes the bar value directly, so it must stay within the maximum set by the
        /// matching max-value event.
        /// </summary>
        private void protocol_ProgressControlEvent(int percent, int l_ibytesTransfered)
        {
            if (this.pbEachPacketProgress.InvokeRequired)
            {
                SetProgressBar del = new SetProgressBar(this.protocol_ProgressControlEvent);
                this.Invoke(del, new object[] { percent, l_ibytesTransfered });
            }
            else
            {
                pbEachPacketProgress.Value = percent;
            }
        }

        /// <summary>
        /// Same marshalling as the per-packet handler, used for the overall bar.
        /// </summary>
        private void protocol_ProgressSystemDownloadControlEvent(int percent, int l_ibytesTransfered)
        {
            if (this.pbPacketsProgress.InvokeRequired)
            {
                SetProgressBar del = new SetProgressBar(this.protocol_ProgressSystemDownloadControlEvent);
                this.Invoke(del, new object[] { percent, l_ibytesTransfered });
            }
            else
            {
                pbPacketsProgress.Value = percent;
            }
        }

        /// <summary>
        /// Runs on the UI thread every 500 ms while a download is in progress and does all
        /// completion UI work.
        /// </summary>
        private void DownloadCompletionWatcher_Tick(object sender, EventArgs e)
        {
            if (this.isDownloadCompleted)
            {
                // Stopped first, so a message box shown below cannot let the next tick run this
                // handler again.
                this.downloadCompletionWatcher.Stop();
                // Automatic modes: success closes the dialog, and AutoDownload then returns
                // IsDownloadSuccessful. A failed FC6A run stays open with the log visible and
                // download disabled. The completion flag is not reset on this path.
                if (this.autoDownloadMode == ENUM_SYSTEM_DOWNLOAD_MODE.FROM_PROGRAM_DOWNLOAD_MODE || this.autoDownloadMode == ENUM_SYSTEM_DOWNLOAD_MODE.FW_RECOVERY_MODE)
                {
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        if (IsDownloadSuccessful == false)
                        {
                            this.Enabled = true;
                            // The one-shot timer is kept off, so nothing restarts the run.
                            timer.Enabled = false;
                            cmbBaudRate.Enabled = false;
                            btnDownloadSystem.Enabled = false;
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else
                {
                    // Normal mode: success shows a message, saves the choices and closes. Failure
                    // re-enables the form for another try. The flag is reset so the watcher waits
                    // for the next run.
                    ResetControls();
                    if (this.IsDownloadSuccessful)
                    {
                        DownloadSuccessded();
                        this.Close();
                    }
                    else
                    {
                        this.Enabled = true;
                    }
                    this.isDownloadCompleted = false;
                }

            }
        }

        private void DownloadSuccessded()
        {
            MessageBox.Show(xmlResourceManager.GetMLString("SYSTEM_DL_SUCCEEDED_MESSAGE"),
                xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Choices are saved only after the message is dismissed.
            SaveParametersToIni();
        }

        /// <summary>
        /// Runs on the thread-pool thread. It only sets fields; the watcher timer does the UI work.
        /// </summary>
        public void CallbackDownload(IAsyncResult result)
        {
            // AsyncState is the delegate passed as the last BeginInvoke argument.
            DelDownloadProgram del = (DelDownloadProgram)result.AsyncState;
            try
            {
                // EndInvoke returns the protocol's result or rethrows its exception, which counts
                // as failure below.
                IsDownloadSuccessful = del.EndInvoke(result);
            }
            catch (Exception)
            {
                IsDownloadSuccessful = false;
            }
            // Set last, so the watcher finds the result already stored.
            isDownloadCompleted = true;
        }

        /// <summary>
        /// Closes the connection and restores the cursor; it does not re-enable the form.
        /// </summary>
        void ResetControls()
        {
            // Null when no click has run, as in automatic modes.
            if (connection != null)
            {
                connection.Close();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Automatic modes start through the timer, so the download begins only after the dialog is
        /// visible. The form stays disabled while it runs.
        /// </summary>
        private void DownloadSystemProgramDialog_Shown(object sender, EventArgs e)
        {
            if (this.autoDownloadMode == ENUM_SYSTEM_DOWNLOAD_MODE.FROM_PROGRAM_DOWNLOAD_MODE || this.autoDownloadMode == ENUM_SYSTEM_DOWNLOAD_MODE.FW_RECOVERY_MODE)
            {
                // Disabled for the whole automatic run; the watcher decides whether the form
                // becomes usable again.
                this.Enabled = false;
                this.timer.Enabled = true;
            }
        }

        /// <summary>
        /// One-shot: the timer disables itself on the first tick. Recovery mode always uses the
        /// forced CPU download after reinitializing communication, even on FC6A.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            this.timer.Enabled = false;
            if (this.autoDownloadMode == ENUM_SYSTEM_DOWNLOAD_MODE.FW_RECOVERY_MODE)
            {
                protocol.InitializeCommunication();
                this.DownloadSystemProgram(this.protocol, true);
            }
            else
            {
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    // The return value is ignored: after a read failure the watcher already sees
                    // the completion flag.
                    this.DownloadSystemProgramforFC6A(this.protocol, false);
                }
                else
                {
                    this.DownloadSystemProgram(this.protocol, false);
                }
            }
        }

        /// <summary>
        /// After OK the description is rebuilt, since the INI selections may have changed.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            SystemSoftwareVersionSelection systemSoftwareVersionSelection = new SystemSoftwareVersionSelection();
            systemSoftwareVersionSelection.PLCType = GetPLCType();
            // The target is passed as its displayed, localized text.
            systemSoftwareVersionSelection.TargetModuleType = cmbSystemPrograms.SelectedItem.ToString();
            systemSoftwareVersionSelection.StartPosition = FormStartPosition.CenterParent;
            if (DialogResult.OK == systemSoftwareVersionSelection.ShowDialog())
            {
                UpdateSystemDescription();
            }
        }
        /// <summary>
        /// The configure button is visible only while "Custom" is chosen.
        /// </summary>
        private void cmbBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Other models need no action here; the baud rate is read when the download starts.
            if (GlobalFunctions.IsFC6A(GetPLCType()))
            {
                UpdateSystemDescription();
                if (cmbBaudRate.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom"))
                {
                    this.btnConfigure.Visible = true;
                }
                else
                {
                    this.btnConfigure.Visible = false;
                }
            }
        }
        /// <summary>
        /// Keeps download enabled only while a description exists, the same rule as in Load.
        /// </summary>
        private void txtSystemDescription_TextChanged(object sender, EventArgs e)
        {
            if (GlobalFunctions.IsFC6A(GetPLCType()))
            {
                // Other models keep download enabled whatever their notes say.
                if (string.IsNullOrEmpty(txtSystemDescription.Text))
                {
                    btnDownloadSystem.Enabled = false;
                }
                else
                {
                    btnDownloadSystem.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Reads the expansion-module table into one list: a 2-byte header followed by 4-byte
        /// records (generation, module ID, node/slot byte, version). Returns the protocol result
        /// code of the first read that fails, or Success. After a failure the list may hold only
        /// part of the table.
        /// </summary>
        private int getExModuleInfo(out List<byte> exModuleInfo)
        {
            exModuleInfo = new List<byte>();
            // Every path replaces -1 with a read result before returning.
            int retPLC = -1;
            if (GlobalFunctions.IsFC6ABrick(this.GetPLCType()) || GlobalFunctions.IsFC6ABookCutDown(GetPLCType()))
            {
                // Brick and cut-down book models use one read of 2 + 4 × 15 = 62 bytes. That is
                // the header plus 15 records, one per slot.
                retPLC = protocol.ReadNBytesWrapper(new WindLDR.DataClasses.Online.MonitorOperand("D8469"), 2 + (4 * 15), exModuleInfo);
            }
            else
            {
                List<byte> data = new List<byte>();
                // On the other models the first block is 2 + 8 × 16 = 130 bytes, which is the
                // header plus 32 records.
                retPLC = protocol.ReadNBytesWrapper(new WindLDR.DataClasses.Online.MonitorOperand("D8469"), 2 + (8 * 16), data);
                if ((int)WindLDR.Globals.Enums.DownloadResult.Success != retPLC)
                {
                    return retPLC;
                }
                // Header and 32 records come first; the second read appends records without a
                // header.
                exModuleInfo.AddRange(data.ToArray());
                data.Clear();

                // The second block adds 4 × 31 = 124 bytes, or 31 more records with no header. The
                // joined list is 254 bytes and holds 63 records, matching the 63 passes of the
                // module loop in DownloadSystemProgramforFC6A.
                retPLC = protocol.ReadNBytesWrapper(new WindLDR.DataClasses.Online.MonitorOperand("D8534"), (4 * 31), data);
                if ((int)WindLDR.Globals.Enums.DownloadResult.Success != retPLC)
                {
                    return retPLC;
                }
                exModuleInfo.AddRange(data.ToArray());
                data.Clear();
            }
            return retPLC;
        }
        #endregion
    }
}
