/*
 * Verifies that the program open in the editor matches the one stored in the PLC and shows the
 * outcome as Equal or Different rows in a grid. Function block programs go through
 * UpdateWindLDRCircuit, UpdatePlcCircuit and CompareAndUpdateCircuitDiagram. Ladder programs go
 * through UpdateUserLadder, UpdatePlcLadder and CompareAndUpdate. Each update step writes a code
 * file, parses it back into a fresh ladder or circuit with its own symbol table, and keeps the
 * result in fields so the compare step can read both sides. Re-verify rebuilds only the editor
 * side and compares it with the last upload, while Upload & Verify also uploads again. The caller
 * must set the editor ladder and the conversion delegates before the buttons can do useful work.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Serialization;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Objects;
using WindLDR.LadderCompiler;
using WindLDR.PLCCommunication;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Represents a program verify dialog.
    /// </summary>
    public class ProgramVerify : Form, IModelessDialog
    {
        /// <summary>
        /// Circuit diagram rebuilt from the editor's function block program; UpdateWindLDRCircuit
        /// replaces it on every call.
        /// </summary>
        private FBCommonInterfaces.ICircuitDiagram windLDRCircuit;
        /// <summary>
        /// Circuit diagram uploaded from the PLC by UpdatePlcCircuit and kept for later
        /// re-verifies.
        /// </summary>
        private FBCommonInterfaces.ICircuitDiagram plcCircuit ;
        /// <summary>
        /// The editor's ladder, supplied by the caller; it is never modified here, and FAS values
        /// and program size are read from it.
        /// </summary>
        private ILadder userProgramLadder;
        /// <summary>
        /// Ladder rebuilt from the code file written for userProgramLadder; this is the editor side
        /// of each ladder comparison.
        /// </summary>
        private ILadder userLadder;
        /// <summary>
        /// Ladder uploaded from the PLC by UpdatePlcLadder; Re-verify compares against it again
        /// without uploading.
        /// </summary>
        private ILadder uploadedLadder;
        /// <summary>
        /// Replaced with a new empty table each time the editor side is rebuilt, and handed to the
        /// details view from btnDetails_Click.
        /// </summary>
        private ISymbolTable userSymbolTable;
        /// <summary>
        /// Replaced with a new empty table on each upload and passed to the details view as the PLC
        /// side.
        /// </summary>
        private ISymbolTable uploadedSymbolTable;
        private DelLadderToMnemonics delConvertLadderToMnemonics;
        private DelCircuitToCodeFile delConvertCircuitToCode;
        private DelSpecifiedCircuitToCodeFile delConvertSpecifiedCircuitToCode;
        private DelConvertScriptsToMnemonics delConvertScriptsToMnemonics;
        private ICompareResult compareResult;
        private DelCompareCustomHTML delCompareCustomHTML;
        private DelExtractMPFS2BinFile delExtractMPFS2BinFile;
        private IConnection connection;
        private IProtocol protocol;
        /// <summary>
        /// Read only by CompareAndUpdateCircuitDiagram, where the raw byte comparison runs only if
        /// this file and UploadedCodefileName both exist.
        /// </summary>
        private string TemporaryCodeFileName = String.Empty;
        /// <summary>
        /// Set by UpdatePlcCircuit from the upload dialog; it names the code file of the uploaded
        /// circuit.
        /// </summary>
        private string UploadedCodefileName = String.Empty;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView datagridVerifyResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DevComponents.DotNetBar.ButtonX btnReVerify;
        private DevComponents.DotNetBar.ButtonX btnUploadVerify;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnFASDetails;
        private DevComponents.DotNetBar.ButtonX btnUserProgramDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn Detail;
        private DevComponents.DotNetBar.ButtonX btnHMIModuleSettingDetails;
        private DevComponents.DotNetBar.ButtonX btnExpansionModuleSettingDetails;

        #region constants

        /// <summary>
        /// Row layout used by PLCs that are neither FT1A nor FC6A; all five rows are filled.
        /// </summary>
        private const int ROW_FAS = 0;
        private const int ROW_PROGRAM = 1;
        private const int ROW_EXDR = 2;
        private const int ROW_COMMENTS = 3;
        private const int ROW_CustomHTML = 4;


        /// <summary>
        /// FT1A uses only the first three of the five rows that are always added, so the last two
        /// stay blank.
        /// </summary>
        private const int ROW_FT1A_FAS = 0;
        private const int ROW_FT1A_PROGRAM = 1;
        private const int ROW_FT1A_COMMENTS = 2;

        /// <summary>
        /// FC6A rows; the FAS and program rows share indices 0 and 1 with the other layouts, which
        /// is why CompareAndUpdate passes ROW_FAS and ROW_PROGRAM here too.
        /// </summary>
        private const int ROW_FC6A_FAS = 0;
        private const int ROW_FC6A_PROGRAM = 1;
        private const int ROW_FC6A_COMMENTS = 2;
        private const int ROW_FC6A_EX_MODULE = 3;
        private const int ROW_FC6A_HMI = 4;
        /// <summary>
        /// Column indices into the grid columns Item, Result and Detail.
        /// </summary>
        private const int COLUMN_NAME = 0;
        private const int COLUMN_RESULT = 1;
        private const int COLUMN_BUTTON = 2;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramVerify"/> class.
        /// </summary>
        public ProgramVerify()
        {
            // Must run first, because SetUpDialog writes into the grid and buttons that are
            // created here.
            InitializeComponent();
            SetUpDialog();
            //update all strings dynamically
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Sets up the labels.
        /// </summary>
        private void SetUpDialog()
        {
            // Five rows are added whatever the PLC type, so every row constant below stays in
            // range; the PLC family only decides which rows get a label.
            datagridVerifyResult.Rows.Add(5);

            // Outside FC6A the HMI and expansion module detail buttons are hidden;
            // CompareAndUpdate shows or hides the expansion module button again after an FC6A
            // comparison.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                btnHMIModuleSettingDetails.Visible = btnExpansionModuleSettingDetails.Visible = false;
            }

            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                datagridVerifyResult.Rows[ROW_FT1A_FAS].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_FunctionAreaSettings");
                datagridVerifyResult.Rows[ROW_FT1A_PROGRAM].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_USER_PROGRAM");
                datagridVerifyResult.Rows[ROW_FT1A_COMMENTS].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_COMMENTS");
            }
            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                datagridVerifyResult.Rows[ROW_FC6A_FAS].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_FunctionAreaSettings");
                datagridVerifyResult.Rows[ROW_FC6A_PROGRAM].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_USER_PROGRAM");
                datagridVerifyResult.Rows[ROW_FC6A_COMMENTS].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_COMMENTS");
                datagridVerifyResult.Rows[ROW_FC6A_EX_MODULE].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("COMPARISON_EXPANSIOM_MODULE_0");
                datagridVerifyResult.Rows[ROW_FC6A_HMI].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("HMI_MODULE_SETTINGS");
            }
            else
            {
                datagridVerifyResult.Rows[ROW_FAS].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_FunctionAreaSettings");
                datagridVerifyResult.Rows[ROW_PROGRAM].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_USER_PROGRAM");
                datagridVerifyResult.Rows[ROW_EXDR].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_EXPANSION_DATA_REGISTERS");
                datagridVerifyResult.Rows[ROW_COMMENTS].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("IDS_COMMENTS");
                datagridVerifyResult.Rows[ROW_CustomHTML].Cells[COLUMN_NAME].Value = xmlResourceManager.GetMLString("CUSTOM_HTML_0");
            }
        }

        /// <summary>
        /// Gets or sets the WindLDR circuit.
        /// </summary>
        /// <value>The WindLDR circuit.</value>
        public FBCommonInterfaces.ICircuitDiagram WindLDRCircuit
        {
            get { return this.windLDRCircuit; }
            set { this.windLDRCircuit = value; }
        }

        /// <summary>
        /// Gets or sets the PLC circuit.
        /// </summary>
        /// <value>The PLC circuit.</value>
        public FBCommonInterfaces.ICircuitDiagram PlcCircuit
        {
            get { return this.plcCircuit; }
            set { this.plcCircuit = value; }
        }


        /// <summary>
        /// Gets or sets the user program ladder.
        /// </summary>
        /// <value>The user program ladder.</value>
        public ILadder UserProgramLadder
        {
            get { return this.userProgramLadder; }
            set { this.userProgramLadder = value; }
        }

        /// <summary>
        /// Gets or sets the convert ladder to mnemonics delegate.
        /// </summary>
        /// <value>The convert ladder to mnemonics delegate.</value>
        public DelLadderToMnemonics DelConvertLadderToMnemonics
        {
            // Used by UpdateUserLadder to write the editor ladder to a code file whose name comes
            // back through the ref argument.
            get { return this.delConvertLadderToMnemonics; }
            set { this.delConvertLadderToMnemonics = value; }
        }

        /// <summary>
        /// Gets or sets the DelCircuitToCodeFile delegate.
        /// </summary>
        /// <value>The convert circuit to code file delegate.</value>
        public DelCircuitToCodeFile DelConvertCircuitToCodeFile
        {
            // Used by UpdateWindLDRCircuit to write the editor's circuit to a code file. If it is
            // null, that method returns true without rebuilding anything.
            get { return this.delConvertCircuitToCode; }
            set { this.delConvertCircuitToCode = value; }
        }

        /// <summary>
        /// Gets or sets the Delegate of convert circuit to code file.
        /// </summary>
        /// <value>The delegate of convert circuit to code file.</value>
        public DelSpecifiedCircuitToCodeFile DelConvertSpecifiedCircuitToCodeFile
        {
            // Rewrites a given circuit to the named code file. Its true result is what lets both
            // circuit update methods measure the program size from that file.
            get { return this.delConvertSpecifiedCircuitToCode; }
            set { this.delConvertSpecifiedCircuitToCode = value; }
        }

        /// <summary>
        /// Gets or sets the convert scripts to mnemonics delegate.
        /// </summary>
        /// <value>The convert scripts to mnemonics delegate.</value>
        public DelConvertScriptsToMnemonics DelConvertScriptsToMnemonics
        {
            // Applied to every freshly parsed ladder or circuit, both editor and uploaded, before
            // it is compared.
            get { return this.delConvertScriptsToMnemonics; }
            set { this.delConvertScriptsToMnemonics = value; }
        }

        /// <summary>
        /// Gets or sets the compare custom HTML delegate.
        /// </summary>
        /// <value>The compare custom HTML delegate.</value>
        public DelCompareCustomHTML CompareCustomHTMLDelegate
        {
            // Called by CompareAndUpdate on non-FT1A, non-FC6A PLCs; its result becomes
            // IsCustomHTMLEqual.
            get { return this.delCompareCustomHTML; }
            set { this.delCompareCustomHTML = value; }
        }

        /// <summary>
        /// Gets or sets the extract mpfs2 bin file delegate.
        /// </summary>
        /// <value>The extract mpfs2 bin file delegate.</value>
        public DelExtractMPFS2BinFile ExtractMPFS2BinFileDelegate
        {
            // Called by UpdatePlcLadder on FC5A book PLCs to unpack the web files into the working
            // folder before the redirect location is read.
            get { return this.delExtractMPFS2BinFile; }
            set { this.delExtractMPFS2BinFile = value; }
        }


        /// <summary>
        /// Updates the WindLDR circuit.
        /// </summary>
        /// <returns></returns>
        public bool UpdateWindLDRCircuit()
        {
            //Convert circuit diagram to code file.
            string fileName = string.Empty;
            // Builds the editor side for a function block comparison. The circuit goes to a code
            // file, is parsed back into a new circuit and symbol table, gets its scripts
            // converted, and is written again so its size can be measured.
            if (this.delConvertCircuitToCode != null)
            {
                // fileName starts empty and is filled by the delegate through ref; a false result
                // aborts with false and leaves the previous circuit in place.
                if (!this.delConvertCircuitToCode(ref fileName, true, true, true))
                {
                    return false;
                }

                byte[] fileBytes = LadderSerialiser.ReadFile(fileName);
                DataBuffer dataBuffer = new DataBuffer();
                dataBuffer.Add(fileBytes);

                // A new symbol table and circuit are created on every call, so no state from an
                // earlier verify can leak into this one.
                this.userSymbolTable = new SymbolTable(0);
                this.windLDRCircuit = new FBDDataClasses.CircuitDiagram(this.userSymbolTable);
                LadderSerialiser ladderSerialiser = new LadderSerialiser();
                if (!ladderSerialiser.ReadCodeFile(dataBuffer, this.userSymbolTable, this.windLDRCircuit, fileName))
                {
                    return false;
                }

                if (this.delConvertScriptsToMnemonics != null)
                {
                    this.delConvertScriptsToMnemonics(this.windLDRCircuit);
                }


                // If this delegate is missing or fails, the circuit keeps whatever ProgramSize
                // parsing gave it and the flag below is not set.
                if (this.delConvertSpecifiedCircuitToCode != null)
                {
                    if (this.delConvertSpecifiedCircuitToCode(this.windLDRCircuit, true, fileName))
                    {
                        byte[] fileBytes2 = null;

                        if (File.Exists(fileName))
                        {
                            fileBytes2 = LadderSerialiser.ReadFile(fileName);
                        }

                        // The program size is the rewritten file's length minus a fixed amount,
                        // 2896 on FC5A and 9088 otherwise. For example, a 12000-byte file on a
                        // non-FC5A PLC gives 12000 - 9088 = 2912.
                        int mpfsBinFileSize = fileBytes2.Count() - (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) ? 2896 : 9088);
                        this.windLDRCircuit.ProgramSize = mpfsBinFileSize;

                        // Added the flag to indicate that the circuit diagram is
                        // actually the one that was uploaded from the PLC in 'ProgramCompare'
                        // because we do not want to see the circuit diagram in a read-only mode.
                        this.windLDRCircuit.IsUploadedCircuitForProgramCompare = false;
                    }
                }
            }
            // Returns true even when delConvertCircuitToCode is null, so the callers go on to
            // compare.
            return true;

        }

        /// <summary>
        /// Updates the PLC circuit.
        /// </summary>
        /// <returns></returns>
        public bool UpdatePlcCircuit()
        {
            //To produce PLC circuit diagram.
            if (this.windLDRCircuit == null || this.windLDRCircuit.GetPlc() == null)
            {
                // The editor circuit must exist and carry a PLC; the PLC series check and the
                // upload both depend on it.
                return false;
            }

            // Stops before uploading if no PLC answers or its series differs from the selected PLC
            // type; CheckPLCSeries has already shown the message.
            if (!this.CheckPLCSeries())
            {
                return false;
            }

            // The upload dialog does the transfer. Anything but OK, including a cancel, ends with
            // false, and the Upload & Verify handler then closes this dialog.
            UploadDialog uploadDialog = new UploadDialog();
            if (uploadDialog.ExecuteVerify() != DialogResult.OK)
            {
                return false;
            }

            this.plcCircuit = uploadDialog.UploadedCircuit;
            // Kept in a field because CompareAndUpdateCircuitDiagram later reads this file again
            // for its byte comparison.
            this.UploadedCodefileName = uploadDialog.UploadedCodeFileName;

            // Check if Scripts folder is existed and delete it
            string sPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(this.UploadedCodefileName)) + @"Scripts";
            // Any Scripts folder next to the uploaded code file is removed recursively before
            // parsing, so scripts from an earlier upload cannot mix into this one.
            if (Directory.Exists(sPath))
            {
                Directory.Delete(sPath, true);
            }

            byte[] fileBytes = null;

            if (File.Exists(this.UploadedCodefileName))
            {
                fileBytes = LadderSerialiser.ReadFile(this.UploadedCodefileName);
            }

            // A missing uploaded code file ends the upload path with false.
            if (fileBytes == null)
            {
                return false;
            }

            DataBuffer dataBuffer = new DataBuffer();
            dataBuffer.Add(fileBytes);

            LadderSerialiser ladderSerializer = new LadderSerialiser();
            // The uploaded side gets its own new symbol table, separate from userSymbolTable, so
            // the two programs' symbols stay apart.
            this.uploadedSymbolTable = new SymbolTable(0);

            if (!ladderSerializer.ReadCodeFile(dataBuffer, this.uploadedSymbolTable, this.plcCircuit, this.UploadedCodefileName))
            {
                return false;
            }

            if (this.delConvertScriptsToMnemonics != null)
            {
                this.delConvertScriptsToMnemonics(this.plcCircuit);
            }

            // The circuit takes the uploaded code file's name before it is written back to that
            // same file.
            this.plcCircuit.FileName = this.UploadedCodefileName;
            if (this.delConvertSpecifiedCircuitToCode != null)
            {
                if (this.delConvertSpecifiedCircuitToCode(this.plcCircuit, true, this.UploadedCodefileName))
                {
                    //check the bin file size
                    fileBytes = null;

                    if (File.Exists(this.UploadedCodefileName))
                    {
                        fileBytes = LadderSerialiser.ReadFile(this.UploadedCodefileName);
                    }

                    // Same size rule as for the editor circuit. For example, a 3000-byte file on
                    // FC5A gives 3000 - 2896 = 104 as ProgramSize.
                    int mpfsBinFileSize = fileBytes.Count() - (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) ? 2896 : 9088);

                    this.plcCircuit.ProgramSize = mpfsBinFileSize;

                    // Marks this as the PLC-side circuit, the counterpart of the false set on the
                    // editor circuit.
                    this.plcCircuit.IsUploadedCircuitForProgramCompare = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Compares the and update the result circuit diagram.
        /// </summary>
        public void CompareAndUpdateCircuitDiagram()
        {
            // Each comparison starts from a new result object, so the details view never shows
            // values from an earlier run.
            this.compareResult = new CompareResult();
            this.windLDRCircuit.CompareUploadedCircuit(this.plcCircuit, this.compareResult);

            // When both code files exist, the raw byte comparison decides IsUserProgramEqual and
            // overrides what CompareUploadedCircuit set.
            if (File.Exists(TemporaryCodeFileName) && File.Exists(UploadedCodefileName))
            {
                List<byte> uploadByte = LadderSerialiser.ReadFile(UploadedCodefileName).ToList();
                List<byte> programByte = LadderSerialiser.ReadFile(TemporaryCodeFileName).ToList();
                
                // Remove first 368 bytes, don't compare header
                uploadByte.RemoveRange(0, 368);
                programByte.RemoveRange(0, 368);

                // Assumes equal, then the loop walks the editor file's bytes after the header and
                // stops at the first mismatch. For example, files that differ only at byte 373
                // give index 5 after removal, so the result is false.
                compareResult.IsUserProgramEqual = true;

                for (int i = 0; i < programByte.Count; i++)
                {
                    if (uploadByte[i] != programByte[i])
                    {
                        compareResult.IsUserProgramEqual = false;
                        break;
                    }
                }
            }


            // Only FT1A rows are filled here; on other PLC families this method leaves the grid as
            // it was.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                 
                SetResult(ROW_FAS, true, this.compareResult.IsFASEqual);
                 SetResult(ROW_PROGRAM, true, this.compareResult.IsUserProgramEqual);
                 SetResult(ROW_FT1A_COMMENTS, this.compareResult.IsCommentsEnabled, this.compareResult.IsCommentsEqual);
            }


        }



        /// <summary>
        /// Updates the user ladder.
        /// </summary>
        /// <returns></returns>
        public bool UpdateUserLadder()
        {
            //Convert program ladder to mnemonics.
            string fileName = string.Empty;
            // Builds the editor side for a ladder comparison. The editor ladder goes to a code
            // file, is parsed into a new ladder, is recompiled both ways, and gets a flat mnemonic
            // list and the editor's program size.
            if (this.delConvertLadderToMnemonics != null)
            {
                if (!this.delConvertLadderToMnemonics(this.userProgramLadder, ref fileName, true, true, false))
                {
                    return false;
                }
            }

            //Convert mnemonics to ladder, so that the firmware version information is retained
            byte[] fileBytes = LadderSerialiser.ReadFile(fileName);
            DataBuffer dataBuffer = new DataBuffer();
            dataBuffer.Add(fileBytes);

            // A new ladder and symbol table on each call, so Re-verify always compares a freshly
            // rebuilt editor program.
            this.userLadder = new Ladder();
            this.userSymbolTable = new SymbolTable(0);
            LadderSerialiser ladderSerialiser = new LadderSerialiser();
            if (!ladderSerialiser.ReadCodeFile(dataBuffer, this.userSymbolTable, this.userLadder, fileName))
            {
                return false;
            }

            // On an FC5A book, the parsed ladder's redirect location, web language, trend and
            // monitoring intervals and data register monitoring flag are copied from the editor
            // ladder, so those fields of the editor side hold the editor's own values.
            switch (this.userLadder.GetPlc().GetPLCType())
            {
                case EnumPLCTypes.FC5A_BOOK:
                    {
                        ((FAS_FC5A_Book)this.userLadder.GetPlc().GetFunctionAreaSettings()).RedirectLocation = ((FAS_FC5A_Book)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).RedirectLocation;
                        ((FAS_FC5A_Book)this.userLadder.GetPlc().GetFunctionAreaSettings()).WebServerSelectedLanguage = ((FAS_FC5A_Book)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).WebServerSelectedLanguage;
                        ((FAS_FC5A_Book)this.userLadder.GetPlc().GetFunctionAreaSettings()).TrendMonitorInterval = ((FAS_FC5A_Book)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).TrendMonitorInterval;
                        ((FAS_FC5A_Book)this.userLadder.GetPlc().GetFunctionAreaSettings()).MonitoringInterval = ((FAS_FC5A_Book)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).MonitoringInterval;
                        ((FAS_FC5A_Book)this.userLadder.GetPlc().GetFunctionAreaSettings()).EnableDataRegisterMonitoring = ((FAS_FC5A_Book)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).EnableDataRegisterMonitoring;
                        break;
                    }
            }
            // The same copy for FC6A, which also carries Is128kbEnabled; both casts assume the
            // editor ladder's settings are of the same FAS type.
            if (this.userLadder.GetPlc().IsFc6a())
            {
                ((FAS_FC6A)this.userLadder.GetPlc().GetFunctionAreaSettings()).RedirectLocation = ((FAS_FC6A)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).RedirectLocation;
                ((FAS_FC6A)this.userLadder.GetPlc().GetFunctionAreaSettings()).WebServerSelectedLanguage = ((FAS_FC6A)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).WebServerSelectedLanguage;
                ((FAS_FC6A)this.userLadder.GetPlc().GetFunctionAreaSettings()).MonitoringInterval = ((FAS_FC6A)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).MonitoringInterval;
                ((FAS_FC6A)this.userLadder.GetPlc().GetFunctionAreaSettings()).Is128kbEnabled = ((FAS_FC6A)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).Is128kbEnabled;
                ((FAS_FC6A)this.userLadder.GetPlc().GetFunctionAreaSettings()).TrendMonitorInterval = ((FAS_FC6A)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).TrendMonitorInterval;
                ((FAS_FC6A)this.userLadder.GetPlc().GetFunctionAreaSettings()).EnableDataRegisterMonitoring = ((FAS_FC6A)this.userProgramLadder.GetPlc().GetFunctionAreaSettings()).EnableDataRegisterMonitoring;
            }
            ILadderCompiler ladderCompiler = new LadderCompiler.LadderCompiler();
            // Mnemonics are turned back into rungs first, and then rungs back into mnemonics, so
            // each rung has its own mnemonic list for CollectMnemonicList.
            if (!ladderCompiler.ConvertMnemonicToLadder(this.userLadder, this.userSymbolTable))
            {
                return false;
            }

            ladderCompiler.ConvertLadderToMnemonics(this.userLadder, this.userSymbolTable, false);

            // A flat list rebuilt from the rungs, the subroutines' too (the FC5A book's own list
            // holds the main program's alone).
            CollectMnemonicList(this.userLadder);

            // The size comes from the editor ladder's actual byte count, not from the rebuilt
            // ladder.
            this.userLadder.ProgramSize = this.userProgramLadder.ActualProgramSizeInBytes;

            return true;
        }

        /// <summary>
        /// Updates the PLC user ladder.
        /// </summary>
        /// <returns></returns>
        public bool UpdatePlcLadder()
        {
            // Requires the editor ladder and its PLC; without them nothing is uploaded.
            if (this.userProgramLadder == null || this.userProgramLadder.GetPlc() == null)
            {
                return false;
            }

            if (!this.CheckPLCSeries())
            {
                return false;
            }

            // Any result other than OK returns false, and the Upload & Verify handler then closes
            // this dialog.
            UploadDialog uploadDialog = new UploadDialog();
            if (uploadDialog.ExecuteVerify() != DialogResult.OK)
            {
                return false;
            }

            // The uploaded ladder object comes from the dialog and is filled by parsing the code
            // file below; it stays in the field for later re-verifies.
            this.uploadedLadder = uploadDialog.UploadedLadder;
            string codeFileName = uploadDialog.UploadedCodeFileName;

            // Check if Scripts folder is existed and delete it
            var sPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(codeFileName)) + @"Scripts";
            // Removes a Scripts folder left beside the uploaded code file before parsing.
            if (Directory.Exists(sPath))
            {
                Directory.Delete(sPath, true);
            }

            byte[] fileBytes = null;

            if (File.Exists(codeFileName))
            {
                fileBytes = LadderSerialiser.ReadFile(codeFileName);
            }

            if (fileBytes == null)
            {
                return false;
            }

            DataBuffer dataBuffer = new DataBuffer();
            dataBuffer.Add(fileBytes);

            LadderSerialiser ladderSerializer = new LadderSerialiser();
            this.uploadedSymbolTable = new SymbolTable(0);

            if (!ladderSerializer.ReadCodeFile(dataBuffer, this.uploadedSymbolTable, this.uploadedLadder, codeFileName))
            {
                return false;
            }

            if (this.delConvertScriptsToMnemonics != null)
            {
                this.delConvertScriptsToMnemonics(this.uploadedLadder);
            }

            // FC5A book and FC6A brick standard or CAN PLCs carry web files; their redirect
            // location and config are read from a working folder named temp under the serialiser's
            // temp folder.
            if ((this.uploadedLadder.GetPlc().GetPLCType() == EnumPLCTypes.FC5A_BOOK) ||
                GlobalFunctions.IsFC6ABrickStandard(this.uploadedLadder.GetPlc().GetPLCType()) || GlobalFunctions.IsFC6ABrickCAN(this.uploadedLadder.GetPlc().GetPLCType()))
            {
                String webFileFolder = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath);
                // For example, a temp folder path P gives the web file folder P plus a separator,
                // and the working folder P\temp.
                String webFileWithCustomHtmlFolder = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "temp";
                if (!Directory.Exists(webFileWithCustomHtmlFolder))
                {
                    Directory.CreateDirectory(webFileWithCustomHtmlFolder);
                }
                if (this.uploadedLadder.GetPlc().GetPLCType() == EnumPLCTypes.FC5A_BOOK)
                {
                    //extract mpfs2bin first and then extract the custom HTML. 
                    this.ExtractMPFS2BinFileDelegate(webFileFolder, webFileWithCustomHtmlFolder);
                    ((FAS_FC5A_Book)this.uploadedLadder.GetPlc().GetFunctionAreaSettings()).RedirectLocation = CustomHtmlData.ReadIndexFileForRedirectLocation(webFileWithCustomHtmlFolder);
                }
                else if (GlobalFunctions.IsFC6ABrickStandard(this.uploadedLadder.GetPlc().GetPLCType()) || GlobalFunctions.IsFC6ABrickCAN(this.uploadedLadder.GetPlc().GetPLCType()))
                {
                    //extract UF files first and then extract the custom HTML. 
                    webFileWithCustomHtmlFolder = GlobalFunctions.AppendDirectorySeparator(webFileWithCustomHtmlFolder) + "CustomHTML";
                    ((FAS_FC6A)this.uploadedLadder.GetPlc().GetFunctionAreaSettings()).IsHtmlUploaded = false;
                    // FC6A uploads leave a CustomHTML folder in the temp folder. It is moved to
                    // temp\CustomHTML, replacing any older copy, and IsHtmlUploaded is true only
                    // when the folder was there to move.
                    if (Directory.Exists(webFileFolder + "CustomHTML"))
                    {
                        if (Directory.Exists(webFileWithCustomHtmlFolder))
                        {
                            Directory.Delete(webFileWithCustomHtmlFolder, true);
                        }
                        Directory.Move(webFileFolder + "CustomHTML", webFileWithCustomHtmlFolder);
                        ((FAS_FC6A)this.uploadedLadder.GetPlc().GetFunctionAreaSettings()).IsHtmlUploaded = true;
                    }
                    ((FAS_FC6A)this.uploadedLadder.GetPlc().GetFunctionAreaSettings()).RedirectLocation = CustomHtmlData.ReadIndexFileForRedirectLocation(webFileWithCustomHtmlFolder);
                }
                // The config is read from the system subfolder of the working folder. The working
                // folder is then deleted, which on FC6A removes temp\CustomHTML and leaves temp
                // itself.
                CustomHtmlData.ReadTalviniaConfigFile(GlobalFunctions.AppendDirectorySeparator(webFileWithCustomHtmlFolder) + "system", this.uploadedLadder);
                if (Directory.Exists(webFileWithCustomHtmlFolder))
                {
                    Directory.Delete(webFileWithCustomHtmlFolder, true);
                }
            }

            // Makes sure the macro will be written back to the PLC, since it will not be included in a DL
            this.uploadedLadder.GetPlc().RestoreMacro = 1;

            // The return values are not checked here, unlike in UpdateUserLadder; the same
            // both-way conversion prepares per-rung mnemonic lists.
            LadderCompiler.LadderCompiler ladderCompiler = new LadderCompiler.LadderCompiler();
            ladderCompiler.ConvertMnemonicToLadder(this.uploadedLadder, this.uploadedSymbolTable);
            ladderCompiler.ConvertLadderToMnemonics(this.uploadedLadder, this.uploadedSymbolTable, false);

            CollectMnemonicList(this.uploadedLadder);
            // On FT1A the size is increased by the circuit table's binary code count. For example,
            // 1000 plus 200 codes gives 1200.
            if (GlobalFunctions.IsFT1A(this.uploadedLadder.GetPlc().GetPLCType()))
            {
                this.uploadedLadder.ProgramSize = this.uploadedLadder.ProgramSize + this.uploadedLadder.CircuitTableList.BinaryCodes.Count;
            }
            return true;
        }

        /// <summary>
        /// Compares the and update.
        /// </summary>
        public void CompareAndUpdate()
        {
            // Compares userLadder with uploadedLadder and fills the rows for the current PLC
            // family. It needs both update methods to have run first.
            try
            {
                compareResult = new CompareResult();

                // Returns the cached protocol if there is one; the finally block clears it, so
                // every call builds a new one.
                protocol = GetProtocolWithSelectedConnectionType();

                // We need to check the protocol if the HMI is connected.
                bool isHMIConnected = this.protocol.IsHMIConnected();

                // The HMI state is passed in, so the comparison takes into account whether an HMI
                // module can be reached.
                userLadder.CompareUploadedLadder(this.uploadedLadder, compareResult, isHMIConnected);

                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {

                    SetResult(ROW_FAS, true, this.compareResult.IsFASEqual);
                    SetResult(ROW_PROGRAM, true, this.compareResult.IsUserProgramEqual);
                    // On FT1A the comments row is filled for the ladder program; otherwise it
                    // keeps its previous content.
                    if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
                    {
                        SetResult(ROW_FT1A_COMMENTS, this.compareResult.IsCommentsEnabled, this.compareResult.IsCommentsEqual);
                    }
                

                }
                else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    SetResult(ROW_FAS, true, this.compareResult.IsFASEqual);
                    SetResult(ROW_PROGRAM, true, this.compareResult.IsUserProgramEqual);
                    SetResult(ROW_FC6A_COMMENTS, this.compareResult.IsCommentsEnabled, this.compareResult.IsCommentsEqual);
                    SetResult(ROW_FC6A_EX_MODULE, true, this.compareResult.IsExpansionDataEqual);

                    // When both the selected and the uploaded PLC are FC6A cut-down bricks, the
                    // HMI row is blanked entirely, label included, and its detail button is
                    // hidden.
                    if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) && GlobalFunctions.IsFC6ABrickCutDown(this.uploadedLadder.GetPlc().GetFunctionAreaSettings().GetPLCTypeAsEnum()))
                    {

                        SetResult(ROW_FC6A_HMI, false, this.compareResult.IsHMIDataEqual);
                        datagridVerifyResult.Rows[ROW_FC6A_HMI].Cells[COLUMN_NAME].Value = String.Empty;
                        this.btnExpansionModuleSettingDetails.Visible = false;
                    }
                    else
                    {
                        // Without a connected HMI, the row shows the not compared text on the
                        // control-coloured background set by SetResult, and the detail button is
                        // hidden.
                        if (!isHMIConnected)
                        {
                            SetResult(ROW_FC6A_HMI, false, this.compareResult.IsHMIDataEqual);
                            datagridVerifyResult.Rows[ROW_FC6A_HMI].Cells[COLUMN_RESULT].Value = xmlResourceManager.GetMLString("IDS_NOT_COMPARED");
                            this.btnExpansionModuleSettingDetails.Visible = false;
                        }
                        else
                        {
                            SetResult(ROW_FC6A_HMI, true, this.compareResult.IsHMIDataEqual);
                            this.btnExpansionModuleSettingDetails.Visible = true;
                        }
                    }
                }
                else
                {
                    SetResult(ROW_FAS, true, this.compareResult.IsFASEqual);
                    SetResult(ROW_PROGRAM, true, this.compareResult.IsUserProgramEqual);
                    SetResult(ROW_EXDR, this.compareResult.IsExpansionDataRegistersEnabled, this.compareResult.IsExpansionDataRegistersEqual);
                    SetResult(ROW_COMMENTS, this.compareResult.IsCommentsEnabled, this.compareResult.IsCommentsEqual);
                    // If the custom HTML delegate is null, IsCustomHTMLEqual is not set and the
                    // custom HTML row keeps its earlier content.
                    if (this.CompareCustomHTMLDelegate != null)
                    {
                        this.compareResult.IsCustomHTMLEqual = this.CompareCustomHTMLDelegate();
                        SetResult(ROW_CustomHTML, this.compareResult.IsCustomHTMLEnabled, this.compareResult.IsCustomHTMLEqual);
                    }
                }
            }
            finally
            {
                // Runs even if the comparison throws. It closes only a port that is open, and
                // clears both fields so the next comparison connects again.
                if (this.connection != null && this.connection.IsPortOpen)
                {
                    this.connection.Close();
                }

                this.protocol = null;
                this.connection = null;
            }
        }

        /// <summary>
        /// Lazily supplies the protocol for the selected PLC type. A new connection is fetched only
        /// when none is cached. An existing connection that is already open and connected is opened
        /// again, and null is returned if that fails.
        /// </summary>
        private IProtocol GetProtocolWithSelectedConnectionType()
        {
            if (this.protocol == null)
            {
               IConnectionManager connectionManager = new ConnectionManager();

                if (connection == null)
                {
                    connection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
                }
                else
                {
                    if (connection.IsPortOpen && connection.GetConnectionStatus == ConnectionStatus.Connected)
                    {
                        if (!connection.Open(true))
                        {
                            return null;
                        }
                    }
                }
                return connectionManager.GetProtocol(GlobalFunctions.PLCType);
            }
            else
            {
                return this.protocol;
            }
        }

        /// <summary>
        /// Sets the result.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="isEqual">if set to <c>true</c> [is equal].</param>
        private void SetResult(int row, bool isEnabled, bool isEqual)
        {
            // A disabled item gets an empty cell on the plain control colour. An enabled one gets
            // the localized equal or different text on lime or red.
            if (isEnabled)
            {
                this.datagridVerifyResult.Rows[row].Cells[COLUMN_RESULT].Value = xmlResourceManager.GetMLString(isEqual ? "IDS_EQUAL" : "IDS_DIFFERENT");
                // The colour is applied to SelectionBackColor as well, so a selected cell still
                // shows it. For example, SetResult(ROW_PROGRAM, true, false) turns row 1 red with
                // the different text.
                Color color = isEqual ? Color.Lime : Color.Red;
                this.datagridVerifyResult.Rows[row].Cells[COLUMN_RESULT].Style.BackColor =
                    this.datagridVerifyResult.Rows[row].Cells[COLUMN_RESULT].Style.SelectionBackColor =
                    color;
            }
            else
            {
                this.datagridVerifyResult.Rows[row].Cells[COLUMN_RESULT].Value = String.Empty;
                this.datagridVerifyResult.Rows[row].Cells[COLUMN_RESULT].Style.BackColor =
                    this.datagridVerifyResult.Rows[row].Cells[COLUMN_RESULT].Style.SelectionBackColor =
                    SystemColors.Control;
            }


        }
        /// <summary>
        /// Collects the mnemonic list.
        /// </summary>
        /// <param name="ladder">The ladder.</param>
        private void CollectMnemonicList(ILadder ladder)
        {
            // Replaces the ladder's mnemonic list with one built from the rungs. Rungs whose list
            // is null are skipped. For example, a main program with rungs of 3 and 4 mnemonics
            // plus one subroutine rung of 2 gives 9 entries, in that order.
            IMnemonicList mnemonicList = new MnemonicList();
            // The user program's rungs: the main program's, then each subroutine's.
            foreach (IRung programRung in new[] { ladder.MainProgram }.Concat(ladder.Subroutines).SelectMany(p => Enumerable.Range(0, p.GetRungCount()).Select(p.GetRung)))
            {
                IMnemonicList rung = programRung.GetMnemonicList();
                if (rung == null)
                {
                    continue;
                }
                int rungMnemonicCount = rung.GetMnemonicCount();

                for (int mnemonicIndex = 0; mnemonicIndex < rungMnemonicCount; mnemonicIndex++)
                {
                    mnemonicList.AddMnemonic(rung.GetMnemonic(mnemonicIndex));
                }
            }

            ladder.MnemonicList = mnemonicList;
        }

        /// <summary>
        /// Handles the Click event of the btnReVerify control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnReVerify_Click(object sender, EventArgs e)
        {
            // Re-verify rebuilds only the editor side and compares it with the circuit or ladder
            // kept from the last upload; nothing is uploaded.
            if(GlobalFunctions.IsFBDProgram())
            {
                if (UpdateWindLDRCircuit() == false)
                {
                    return;
                }
                CompareAndUpdateCircuitDiagram();
                return;
            }

            //Convert circuit to mnemonics first.
            if (this.UpdateUserLadder() == false)
            {
                return;
            }

            this.CompareAndUpdate();
        }

        /// <summary>
        /// Handles the Click event of the btnUploadVerify control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnUploadVerify_Click(object sender, EventArgs e)
        {
            // Upload & Verify rebuilds the editor side first. A failure there leaves the dialog
            // open, while a failed upload closes it.
            if (GlobalFunctions.IsFBDProgram())
            {
                if (UpdateWindLDRCircuit() == false)
                {
                    return;
                }
                if (!UpdatePlcCircuit())
                {
                    this.Close();
                    return;
                }
                CompareAndUpdateCircuitDiagram();
                return;
            }

            //Convert circuit to mnemonics first.
            if (!this.UpdateUserLadder())
            {
                return;
            }

            if (!this.UpdatePlcLadder())
            {
                this.Close();
                return;
            }

            this.CompareAndUpdate();
        }

        /// <summary>
        /// Handles the Click event of the btnDetails control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            // The index tells the details view which comparison to show: 1 for FAS, 2 for user
            // program, ROW_FC6A_HMI (4) and ROW_FC6A_EX_MODULE (3) for the module buttons, and 0
            // for any other sender.
            int index = 0;
            if (sender == this.btnFASDetails)
            {
                index = 1;
            }
            else if (sender == this.btnUserProgramDetails)
            {
                index = 2;
            }
            else if (sender == this.btnHMIModuleSettingDetails)
            {
                index = ROW_FC6A_HMI;
            }
            else if (sender == this.btnExpansionModuleSettingDetails)
            {
                index = ROW_FC6A_EX_MODULE;
            }
            else
            {
                // The editor symbol table is attached to the result only in this fallback branch,
                // while the PLC table is attached for every sender.
                this.compareResult.UserSymbolTable = this.userSymbolTable;
            }

            this.compareResult.PLCSymbolTable = this.uploadedSymbolTable;

            // The wait cursor covers only the building of the details view; it is reset before the
            // modal dialog is shown.
            this.Cursor = Cursors.WaitCursor;
            ComparisonResultDisplay resultDisplay = new ComparisonResultDisplay(this.compareResult, index);
            this.Cursor = Cursors.Default;
            resultDisplay.ShowDialog();
        }

      

        
        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">A <see cref="T:System.Windows.Forms.Message"/>, passed by reference, that represents the Win32 message to process.</param>
        /// <param name="keyData">One of the <see cref="T:System.Windows.Forms.Keys"/> values that represents the key to process.</param>
        /// <returns>
        /// true if the character was processed by the control; otherwise, false.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 opens the same help as the title bar help button, and returning true stops the
            // key from being processed further.
            if (keyData == Keys.F1)
            {
                this.ProgramVerify_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the help button clicked event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ProgramVerify_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.Main, 164);
        }

        /// <summary>
        /// Opens a separate local connection, asks the protocol for the connected PLC type and
        /// compares its series with the selected type. The finally block closes the connection on
        /// every path.
        /// </summary>
        private bool CheckPLCSeries()
        {
            ConnectionManager connectionManager = new ConnectionManager();
            IConnection connection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);

            try
            {
                if (connection != null)
                {
                    // A connection that cannot be opened ends the check with false and no message.
                    if (!connection.Open(true))
                    {
                        return false;
                    }
                }

                EnumPLCTypes connectedPlcType = connectionManager.GetProtocol(GlobalFunctions.PLCType).GetPlcType();
                EnumPLCTypes selectedPLC = GlobalFunctions.PLCType;


                // An undefined type means no PLC description came back, so an error box is shown
                // and the check fails.
                if (connectedPlcType == EnumPLCTypes.Undefined)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_MONITOR_NO_DESC"), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


                bool isSeriesMatch = GlobalFunctions.IsSamePLCSeries(connectedPlcType, selectedPLC);

                // A series mismatch shows its own error box; the match result itself is returned
                // in both cases.
                if (!isSeriesMatch)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_UserSyntaxError_108"), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return isSeriesMatch;
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                }
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container's components only on an explicit dispose, then lets the
            // form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a read-only grid without headers that has Item, Result and Detail
        /// columns, plus the action and detail buttons wired to their handlers. Each Tag holds a
        /// TXT= key that names the text of that control.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.datagridVerifyResult = new System.Windows.Forms.DataGridView();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Detail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReVerify = new DevComponents.DotNetBar.ButtonX();
            this.btnUploadVerify = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnFASDetails = new DevComponents.DotNetBar.ButtonX();
            this.btnUserProgramDetails = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnHMIModuleSettingDetails = new DevComponents.DotNetBar.ButtonX();
            this.btnExpansionModuleSettingDetails = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.datagridVerifyResult)).BeginInit();
            this.SuspendLayout();
            // 
            // datagridVerifyResult
            // 
            this.datagridVerifyResult.AllowUserToAddRows = false;
            this.datagridVerifyResult.AllowUserToDeleteRows = false;
            this.datagridVerifyResult.AllowUserToResizeColumns = false;
            this.datagridVerifyResult.AllowUserToResizeRows = false;
            this.datagridVerifyResult.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.datagridVerifyResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridVerifyResult.ColumnHeadersVisible = false;
            this.datagridVerifyResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item,
            this.Result,
            this.Detail});
            this.datagridVerifyResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.datagridVerifyResult.Location = new System.Drawing.Point(7, 8);
            this.datagridVerifyResult.MultiSelect = false;
            this.datagridVerifyResult.Name = "datagridVerifyResult";
            this.datagridVerifyResult.ReadOnly = true;
            this.datagridVerifyResult.RowHeadersVisible = false;
            this.datagridVerifyResult.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.datagridVerifyResult.RowTemplate.Height = 25;
            this.datagridVerifyResult.RowTemplate.ReadOnly = true;
            this.datagridVerifyResult.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.datagridVerifyResult.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.datagridVerifyResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.datagridVerifyResult.ShowCellErrors = false;
            this.datagridVerifyResult.Size = new System.Drawing.Size(400, 128);
            this.datagridVerifyResult.TabIndex = 0;
            this.datagridVerifyResult.TabStop = false;
            // 
            // Item
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Item.DefaultCellStyle = dataGridViewCellStyle1;
            this.Item.Frozen = true;
            this.Item.HeaderText = "Item";
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            this.Item.Width = 202;
            // 
            // Result
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Result.DefaultCellStyle = dataGridViewCellStyle2;
            this.Result.Frozen = true;
            this.Result.HeaderText = "Result";
            this.Result.Name = "Result";
            this.Result.ReadOnly = true;
            this.Result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Result.Width = 117;
            // 
            // Detail
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.Detail.DefaultCellStyle = dataGridViewCellStyle3;
            this.Detail.DividerWidth = 1;
            this.Detail.HeaderText = "Detail";
            this.Detail.Name = "Detail";
            this.Detail.ReadOnly = true;
            this.Detail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Detail.Width = 78;
            // 
            // btnReVerify
            // 
            this.btnReVerify.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReVerify.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnReVerify.Location = new System.Drawing.Point(47, 150);
            this.btnReVerify.Name = "btnReVerify";
            this.btnReVerify.Size = new System.Drawing.Size(129, 25);
            this.btnReVerify.TabIndex = 10;
            this.btnReVerify.Tag = "TXT=RE_VERIFY_0;";
            this.btnReVerify.Text = "&Re-verify";
            this.btnReVerify.ThemeAware = true;
            this.btnReVerify.Click += new System.EventHandler(this.btnReVerify_Click);
            // 
            // btnUploadVerify
            // 
            this.btnUploadVerify.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUploadVerify.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUploadVerify.Location = new System.Drawing.Point(182, 150);
            this.btnUploadVerify.Name = "btnUploadVerify";
            this.btnUploadVerify.Size = new System.Drawing.Size(139, 24);
            this.btnUploadVerify.TabIndex = 11;
            this.btnUploadVerify.Tag = "TXT=UPLOAD_AND_VERIFY_0;";
            this.btnUploadVerify.Text = "&Upload && Verify";
            this.btnUploadVerify.ThemeAware = true;
            this.btnUploadVerify.Click += new System.EventHandler(this.btnUploadVerify_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(327, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 12;
            this.btnClose.Tag = "TXT=CLOSE_0;";
            this.btnClose.Text = "&Close";
            this.btnClose.ThemeAware = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFASDetails
            // 
            this.btnFASDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFASDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFASDetails.Location = new System.Drawing.Point(328, 9);
            this.btnFASDetails.Name = "btnFASDetails";
            this.btnFASDetails.Size = new System.Drawing.Size(78, 25);
            this.btnFASDetails.TabIndex = 13;
            this.btnFASDetails.Tag = "TXT=DETAIL_FUNCTIONAREASETTING_BUTTON;";
            this.btnFASDetails.Text = "&Detail";
            this.btnFASDetails.ThemeAware = true;
            this.btnFASDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnUserProgramDetails
            // 
            this.btnUserProgramDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserProgramDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUserProgramDetails.Location = new System.Drawing.Point(328, 34);
            this.btnUserProgramDetails.Name = "btnUserProgramDetails";
            this.btnUserProgramDetails.Size = new System.Drawing.Size(78, 25);
            this.btnUserProgramDetails.TabIndex = 14;
            this.btnUserProgramDetails.Tag = "TXT=DETAIL_USERPROGRAM_BUTTON;";
            this.btnUserProgramDetails.Text = "D&etail";
            this.btnUserProgramDetails.ThemeAware = true;
            this.btnUserProgramDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "Item";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 152;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "Result";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 77;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn3.DividerWidth = 1;
            this.dataGridViewTextBoxColumn3.HeaderText = "Detail";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 78;
            // 
            // btnHMIModuleSettingDetails
            // 
            this.btnHMIModuleSettingDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHMIModuleSettingDetails.Location = new System.Drawing.Point(327, 84);
            this.btnHMIModuleSettingDetails.Name = "btnHMIModuleSettingDetails";
            this.btnHMIModuleSettingDetails.Size = new System.Drawing.Size(78, 25);
            this.btnHMIModuleSettingDetails.TabIndex = 15;
            this.btnHMIModuleSettingDetails.Tag = "TXT=DETAIL_EXPANSIONMODULE_BUTTON;";
            this.btnHMIModuleSettingDetails.Text = "De&tail";
            this.btnHMIModuleSettingDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnExpansionModuleSettingDetails
            // 
            this.btnExpansionModuleSettingDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExpansionModuleSettingDetails.Location = new System.Drawing.Point(327, 110);
            this.btnExpansionModuleSettingDetails.Name = "btnExpansionModuleSettingDetails";
            this.btnExpansionModuleSettingDetails.Size = new System.Drawing.Size(78, 25);
            this.btnExpansionModuleSettingDetails.TabIndex = 16;
            this.btnExpansionModuleSettingDetails.Tag = "TXT=DETAIL_HMIMODULE_BUTTON;";
            this.btnExpansionModuleSettingDetails.Text = "Det&ail";
            this.btnExpansionModuleSettingDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // ProgramVerify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 180);
            this.Controls.Add(this.btnHMIModuleSettingDetails);
            this.Controls.Add(this.btnExpansionModuleSettingDetails);
            this.Controls.Add(this.btnUserProgramDetails);
            this.Controls.Add(this.btnFASDetails);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUploadVerify);
            this.Controls.Add(this.btnReVerify);
            this.Controls.Add(this.datagridVerifyResult);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramVerify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=IDS_PROGRAM_VERIFY_DIALOG;";
            this.Text = "Program Verify";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ProgramVerify_HelpButtonClicked);
            ((System.ComponentModel.ISupportInitialize)(this.datagridVerifyResult)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
