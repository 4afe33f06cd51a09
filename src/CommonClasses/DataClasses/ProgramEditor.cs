/*
 * Holds the per-project state that a program editor shares across its parts. This covers the
 * selected PLC model object, document size, file name and save status, operand data backups,
 * custom monitors, recipe, remote host, text and script tables, Modbus info tables and comment
 * download data. SetPlc has to run before the members that call GetPlc, because plc starts null
 * and those members call into it without a check. The comment-download members all forward to
 * commentDownloadData, which this class never assigns, so it must be set before they are used. The
 * compare methods put header rows into an ICompareResult and pass the detailed work to the PLC's
 * function area settings object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CommonInterfaces;
using FBCommonInterfaces;
using ScriptManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace CommonClasses.DataClasses
{
    /// <summary>
    /// Abstract base for program editors. Derived types supply ID, and the SetIsModified hooks are
    /// virtual and empty here, so they do nothing unless a derived type overrides them.
    /// </summary>
    public abstract class ProgramEditor : CommonInterfaces.IProgramEditor
    {
        #region Private Members
        /// <summary>
        /// Stays null until SetPlc gets a model it handles; an enum value with no case leaves the
        /// previous object in place.
        /// </summary>
        protected IPlc plc = null;
        /// <summary>
        /// Zero size until SetDocumentSize is called, after which each dimension is at least 1.
        /// </summary>
        protected Size documentSize;
        protected IExpansionDataRegisterSettings expansionDataRegisterSettings;


        protected CommentDownloadData commentDownloadData;
        private bool isFileNew = true;
        private string savedFilePath = String.Empty;
        private string fileName = String.Empty;
        /// <summary>
        /// Raw bytes stored by SaveCommendDownloadData. While this is null, both Retrieve methods
        /// return without touching the symbol table.
        /// </summary>
        private List<byte> commentDownloadDataList = null;
        /// <summary>
        /// Stored size in bytes. ProgramSize halves it for OpenNet, while ActualProgramSizeInBytes
        /// returns it unchanged.
        /// </summary>
        protected long programSize = 0;
        protected long programSizeWithComment = 0;
        /// <summary>
        /// SetModbusInfo can swap htModbusInfo for another table, but htModbusInfoCode has no
        /// setter, so it stays the instance created here.
        /// </summary>
        private Hashtable htModbusInfo = new Hashtable();
        private Hashtable htModbusInfoCode = new Hashtable();
        /// <summary>
        /// The capacity of 15 matches the 15 blank entries that AddDefaultOperandBackups adds
        /// during construction.
        /// </summary>
        internal List<IOperandDataBackup> lstOperandDataBackup = new List<IOperandDataBackup>(15);
        private IRemoteHostList remoteHostList = new RemoteHostList();
        private IRecipeTable recipeBlockList = new CommonClasses.DataClasses.PLCs.FunctionAreaSettings.RecipeTable();
        /// <summary>
        /// Left null here and created on first read of CustomMonitorList.
        /// </summary>
        private ICustomMonitorDataList customMonitorList = null;
        /// <summary>
        /// Only IncrementCustomMonitorNameCount changes this counter; nothing in this class resets
        /// it.
        /// </summary>
        private int defaultCustomMonitorNameCount = 0;
        public abstract int ID { get; }

        private IPrintSettings printSettings = new WindLDR.DataClasses.PrintManagement.PrintSettings();

        public ProgramEditor()
        {
            // Starts the list with 15 blank backups, so that slots can be indexed and replaced by
            // DeleteOperandBackupAt.
            AddDefaultOperandBackups();
        }

        public IPlc GetPlc()
        {
            return plc;
        }

        /// <summary>
        /// Both values start at their type's maximum and change only through the PartProtectedId
        /// and PartProtectedRung setters.
        /// </summary>
        protected uint partProtectID = uint.MaxValue;
        protected UInt16 partProtectedRung = UInt16.MaxValue;

        /// <summary>
        /// Maps a model enum to a concrete PLC class. Several models share one class, and that
        /// class receives the enum; OpenNet's class is the only one built without it. FT1A_TOUCH
        /// has its own case but builds the same class as the other FT1A models.
        /// </summary>
        public void SetPlc( EnumPLCTypes plcType )
        {
            switch ( plcType )
            {
                case EnumPLCTypes.OpenNet:
                    plc = new PLCOpenNET();
                    break;
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    plc = new PLCValteren( plcType );
                    break;
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                case EnumPLCTypes.FC5A_C24R2:
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    plc = new PLCFC5ABook( plcType );
                    break;
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    plc = new PLCFT1A( plcType );
                    break;
                case EnumPLCTypes.FT1A_TOUCH:
                    plc = new PLCFT1A( plcType );
                    break;
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                case EnumPLCTypes.FC6A_C40XXXEJ:
                case EnumPLCTypes.FC6B_C16XXX:
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                    plc = new PLCFC6ABrick( plcType );
                    break;
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    plc = new PLCFC6ABook( plcType );
                    break;

                case EnumPLCTypes.HG5_4_3G_V:
                case EnumPLCTypes.HG2G_V:
                    plc = new PLCHGxG( plcType );
                    break;
                case EnumPLCTypes.FT2A_TOUCH:
                    plc = new PLCFT2ATouch( plcType );
                    break;
                case EnumPLCTypes.FT1J:
                    plc = new PLCFT1J( plcType );
                    break;
            }
        }

        protected void CompareFunctionAreaSettings( CommonInterfaces.IProgramEditor uploadedProgram, ICompareResult compareResult )
        {
            // A new header row is created on every call, replacing any earlier FAS result, and the
            // rows below are added under it.
            compareResult.CompareFASResult = new CompareResultRow( XMLResourceManager.Default.GetMLString( "IDS_FUNCTION_AREA_SETTINGS" ), string.Empty, string.Empty );


            // The program capacity row is added only for these PLC types; all types still reach
            // the settings comparison below.
            if ( GetPlc().IsMicroSmartOrFT1A() )
            {
                DataBuffer thisFasData = new DataBuffer();
                DataBuffer uploadedFasData = new DataBuffer();

                thisFasData.Add( GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray() );
                uploadedFasData.Add( uploadedProgram.GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray() );

                Hashtable htTemp = GetModbusInfo();
                Hashtable htTemp1 = uploadedProgram.GetModbusInfo();

                int thisFasDataSize = thisFasData.Size;
                int uploadedFasDataSize = uploadedFasData.Size;


                // Compares raw byte sizes through ActualProgramSizeInBytes, so the OpenNet halving
                // in ProgramSize does not apply here.
                compareResult.CompareFASResult.AddChildNode( new CompareResultRow( XMLResourceManager.Default.GetMLString( "IDS_PROGRAM_CAPACITY" ),
                        ActualProgramSizeInBytes.ToString(),
                        uploadedProgram.ActualProgramSizeInBytes.ToString() ) );
            }

            // Runs for every PLC type. This editor's settings object gets both editors and the
            // uploaded settings and adds its rows to compareResult.
            GetPlc().GetFunctionAreaSettings().CompareFunctionAreaSettings( this, uploadedProgram, uploadedProgram.GetPlc().GetFunctionAreaSettings(), compareResult );
        }
        #endregion

        #region Properties
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        public bool IsFileNew
        {
            get
            {
                return isFileNew;
            }
            set
            {
                isFileNew = value;
            }
        }

        public string SavedFilePath
        {
            get
            {
                return savedFilePath;
            }
            set
            {
                savedFilePath = value;
            }
        }

        /// <summary>
        /// These are type tests on the runtime object. AsLadder is null when the editor does not
        /// implement ILadder.
        /// </summary>
        public bool IsLadder => this is ILadder;

        public bool IsFBD => this is ICircuitDiagram;

        public ILadder AsLadder => this as ILadder;

        public IPrintSettings PrintSettings
        {
            get
            {
                return printSettings;
            }
            set
            {
                printSettings = value;
            }
        }


        public Size GetDocumentSize()
        {
            return documentSize;
        }

        public List<IOperandDataBackup> LstOperandDataBackup
        {
            get
            {
                return lstOperandDataBackup;
            }
            set
            {
                lstOperandDataBackup = value;
            }
        }

        public void SetDocumentSize( Size a_sizeDocumentSize )
        {
            // Clamps each dimension to at least 1; for example, 0 by 300 becomes 1 by 300. Size is
            // a struct, so the caller's own variable is not changed.
            a_sizeDocumentSize.Width  = Math.Max( a_sizeDocumentSize.Width, 1 );
            a_sizeDocumentSize.Height = Math.Max( a_sizeDocumentSize.Height, 1 );

            this.documentSize = a_sizeDocumentSize;
        }
        #endregion

        #region Expansion Data Registers
        public IExpansionDataRegisterSettings ExDataRegisterSettings
        {
            get
            {
                return expansionDataRegisterSettings;
            }
            set
            {
                expansionDataRegisterSettings = value;
            }
        }

        /// <summary>
        /// Returns false when no settings object exists or when both preset range flags are off,
        /// and true if either flag is set.
        /// </summary>
        public bool IsPresetRangesUsed()
        {
            if ( expansionDataRegisterSettings == null )
                return false;

            else if ( !expansionDataRegisterSettings.UsePresetRange1 && !expansionDataRegisterSettings.UsePresetRange2 )
                return false;

            return true;
        }


        #endregion

        #region Remote Host

        public IRemoteHostList RemoteHostList
        {
            get
            {
                return remoteHostList;
            }
            set
            {
                remoteHostList = value;
            }
        }
        #endregion

        #region Recipe
        public IRecipeTable RecipeBlockList
        {
            get
            {
                return recipeBlockList;
            }
            set
            {
                recipeBlockList = value;
            }
        }

        public Hashtable GetModbusInfo()
        {
            return htModbusInfo;
        }


        public Hashtable GetModbusInfoCode()
        {
            return htModbusInfoCode;
        }

        public void SetModbusInfo( Hashtable modbusInfo )
        {
            htModbusInfo = modbusInfo;
        }

        #endregion

        #region Operand data backup
        /// <summary>
        /// Appends rather than replaces, so running it on a list that is not empty makes it longer
        /// than 15; DeleteAllOperandBackups clears the list first.
        /// </summary>
        private void AddDefaultOperandBackups()
        {
            for ( int i = 0; i < 15; i++ )
            {
                lstOperandDataBackup.Add( new OperandDataBackup() );
            }
        }

        /// <summary>
        /// Tries names of the form base_XXb, where XX is the counter in two lowercase hex digits,
        /// from 00 up to fe. It returns the first name that no backup's DataName matches. If every
        /// candidate is taken, the loop ends at fe and that name is returned.
        /// </summary>
        public string GetDefaultOperandBackupName()
        {
            // Removes both the directory and the extension, so FileName "proj.pgm" yields the base
            // "proj", and the first candidate is "proj_00b".
            string defaultName = Path.GetFileNameWithoutExtension( FileName );
            string strName = string.Empty;
            int count = lstOperandDataBackup.Count;

            for ( int no = 0; no < 255; ++no )
            {
                strName = String.Format( "{0}_{1:x2}b", defaultName, no );

                bool strExists = false;

                for ( int index = 0; index < count; ++index )
                {
                    // string.Equals(string) compares ordinally, so names that differ only in case
                    // count as different.
                    if ( lstOperandDataBackup[ index ].DataName.Equals( strName ) )
                    {
                        strExists = true;
                        break;
                    }
                }
                if ( !strExists )
                {
                    break;
                }
            }
            return strName;
        }

        /// <summary>
        /// Deletes operand data item located by the index and reset it with blank name.
        /// </summary>
        /// <param name="itemIndex"></param>
        public void DeleteOperandBackupAt( int itemIndex )
        {
            // Puts a blank entry in place instead of removing the item, so the list keeps its
            // length and the other indices stay valid.
            lstOperandDataBackup[ itemIndex ] = new OperandDataBackup();

            // The refresh callback is optional; without the null check this would throw whenever
            // no project window has registered one.
            if ( GlobalFunctions.RefreshOperandDataFromProjectWindow != null )
            {
                GlobalFunctions.RefreshOperandDataFromProjectWindow();
            }
        }

        public void DeleteAllOperandBackups()
        {
            // Clearing and then refilling with 15 blanks brings the list back to its state just
            // after construction.
            lstOperandDataBackup.Clear();
            AddDefaultOperandBackups();

            if ( GlobalFunctions.RefreshOperandDataFromProjectWindow != null )
            {
                GlobalFunctions.RefreshOperandDataFromProjectWindow();
            }
        }
        #endregion

        #region Comments Download
        /// <summary>
        /// Reads through commentDownloadData, so it throws if that field was never set.
        /// </summary>
        public bool IsCommentOverFlow
        {
            get
            {
                return commentDownloadData.IsCommentOverflow;
            }
        }

        public void SaveCommendDownloadData( List<byte> data )
        {
            commentDownloadDataList = data;
        }
        public List<byte> GetCommendDownloadData()
        {
            return commentDownloadDataList;
        }

        public void RetriveDataFromCommendDownloadData( ISymbolTable symbolTable )
        {
            if ( commentDownloadDataList == null )
                return;

            commentDownloadData.RetrieveDataFromCommendDownloadData( commentDownloadDataList, symbolTable );
        }

        public void RetrieveDataFromCommendDownloadDataEx( ISymbolTable symbolTable )
        {
            if ( commentDownloadDataList == null )
                return;
            commentDownloadData.RetrieveDataFromCommendDownloadDataEx( commentDownloadDataList, symbolTable );
        }

        public int GetDataSizeForCommentDownload( int type )
        {
            return commentDownloadData.GetCommentSize( type );
        }

        public void SetCommentDownloadSetting( int commentType, bool newSetting )
        {
            commentDownloadData.SetCommentDownloadSettings( commentType, newSetting );
        }

        public bool GetCommentDownloadSetting( int commentType )
        {
            return commentDownloadData.GetCommentDownloadSetting( commentType );
        }
        
        public void SetDownloadCommentStatus( bool newSetting )
        {
            // Slot 14 of the comment download settings holds this flag, and
            // GetDownloadCommentStatus reads the same slot.
            commentDownloadData.SetCommentDownloadSettings( 14, newSetting );
        }

        public bool GetDownloadCommentStatus()
        {
            // For PLC types that download comments by default, the flag is forced on before it is
            // read, overwriting any earlier off value.
            if ( PLCTypeDependentFunctionality.Instance.GetOperationTypeForDownloadingCommentData() == EnumOperationTypeForDownloadingCommentData.DOWNLOAD_COMMENT_BY_DEFAULT )
            {
                this.SetDownloadCommentStatus( true );
            }

            return commentDownloadData.GetCommentDownloadSetting( 14 );
        }

        public int GetMaximumUserProgramSize()
        {
            int maximumProgramSize = 0;
            WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings functionAreaSetting = this.GetPlc().GetFunctionAreaSettings();

            // When comment data is not saved as a separate CMT, the limit is the PLC type's total
            // program size, chosen by the 128 KB setting. Otherwise it is the PLC's code file
            // limit, cast down to int.
            if ( PLCTypeDependentFunctionality.Instance.IsCommentDataSavedAsCMTSeparately() == false )
            {
                maximumProgramSize = PLCTypeDependentFunctionality.Instance.GetMaxTotalProgramSize( functionAreaSetting.Is128kbEnabled );

            }
            else
            {
                maximumProgramSize = (int)GetPlc().GetMaximumCodeFileSizeInByte();
            }
            return maximumProgramSize;
        }

        /// <summary>
        /// Since the user can update address comments without compiling the program and update comments download data accordingly
        /// we have to do it here again to provide up to date information
        /// </summary>
        public void UpdateCommentDownloadData( ISymbolTable symbolTable, bool isExcludeSDSI )
        {
            try
            {
                this.commentDownloadData.Update( this, symbolTable, isExcludeSDSI );
            }
            catch { }

        }

        public ArrayList GenerateBinaryDataForCommentDownload( ISymbolTable symbolTable, bool convertWithComments )
        {
            return commentDownloadData.GenerateBinaryDataForCommentDownload( symbolTable, convertWithComments );
        }

        public void UpdateRungCommentDownloadData()
        {
            try
            {
                // Rung comment sizes are updated only when the global program is not an FBD
                // program.
                if ( !( GlobalFunctions.IsFBDProgram() ) )
                {
                    commentDownloadData.UpdateRungCommentSize();
                }
            }
            catch ( Exception e )
            {
                throw e;
            }
        }

        public void UpdateEtherNetIPCommentDownloadData()
        {
            this.commentDownloadData.UpdateEtherNetIPCommentSize();
        }
        public bool IsCommentUploaded()
        {
            return commentDownloadData.IsUploaded();
        }
        public bool IsCommentUploaded( int type )
        {
            return commentDownloadData.IsUploaded( type );
        }
        #endregion
        /// <summary>
        /// To access components of CustomMonitorDataList.
        /// </summary>
        public ICustomMonitorDataList CustomMonitorList
        {
            get
            {
                // Created on first access, so reads never return null even when nothing has been
                // assigned.
                if ( customMonitorList == null )
                    customMonitorList = new CustomMonitorDataList();
                return customMonitorList;
            }

            set
            {
                customMonitorList = value;
            }
        }

        /// <summary>
        /// To get the Custom Monitor names
        /// </summary>
        /// <returns></returns>
        public List<string> GetAvailableCustomMonitorNames()
        {
            List<string> customMonNames = new List<string>();
            ICustomMonitorDataList customMonitorDataList = CustomMonitorList;
            // One name per index from 0 to Count minus 1, in list order.
            for ( int i = 0; i < customMonitorDataList.Count; ++i )
            {
                // GetCustomMonitorData gives null for index 64 and above, and reading
                // CustomName on it would then throw.
                customMonNames.Add( customMonitorDataList.GetCustomMonitorData( i ).CustomName );
            }
            return customMonNames;
        }

        /// <summary>
        /// To add the custom monitor name to the custom monitor list.
        /// </summary>
        /// <param name="customMonitorDataList"></param>
        public void AddCustomMonitorDataList( ICustomMonitorDataList customMonitorDataList, bool enableLimitCheck = false )
        {
            XMLResourceManager rm = XMLResourceManager.Default;
            for ( int j = 0; j < customMonitorDataList.Count; ++j )
            {
                // A name already in this editor's list triggers a Yes/No prompt. Yes replaces the
                // stored entry and No keeps it, and in both cases the item is not added a second
                // time.
                if ( CustomMonitorList.GetCustomMonitorDataIndex( customMonitorDataList[ j ].CustomName ) >= 0 )
                {
                    if ( MessageBox.Show( string.Format( rm.GetMLString( "IDS_CUSTOM_MONITOR_SAVECHECK", "The Custom monitor {0} already exists. Do you want to replace it?" ), customMonitorDataList[ j ].CustomName ), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.Yes )
                    {
                        CustomMonitorList.SetCustomMonitorData( customMonitorDataList[ j ] );
                    }
                    continue;
                }
                // The cap of 64 is checked only when enableLimitCheck is true, and only for names
                // not already present. Reaching it shows an error and returns, so the remaining
                // incoming items are skipped while earlier ones stay added.
                if ( enableLimitCheck && 64 <= CustomMonitorList.Count )
                {
                    MessageBox.Show( string.Format( XMLResourceManager.Default.GetMLString( "IDS_CUSMON_SAVEAS_MON_OVER", "The number of the custom monitors which can be registered is up to 64 pieces." ) ), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }
                // Reached only for a name that is not yet in the list and within the limit, or
                // with the limit check off.
                CustomMonitorList.AddCustomMonitorData( customMonitorDataList[ j ] );
            }
        }

        /// <summary>
        /// to set the program to modified.
        /// </summary>
        public virtual void SetIsModifiedForAllPrograms( bool isModified )
        {
        }

        /// <summary>
        /// to set the program to modified for FAS related instructions.
        /// </summary>
        public virtual void SetIsModifiedForFASRelatedInstructions()
        {
        }

        /// <summary>
        /// to set the program to modified for RemoteHost related instructions.
        /// </summary>
        public virtual void SetIsModifiedForRemoteHostRelatedInstructions()
        {
        }

        /// <summary>
        /// to set the program to modified for Email related instructions.
        /// </summary>
        public virtual void SetIsModifiedForEmailRelatedInstructions()
        {
        }

        /// <summary>
        /// to set the program to modified for ExpansionModuleEditor.
        /// </summary>
        public virtual void SetIsModifiedForExpansionModuleEditor()
        {
        }

        public UInt16 PartProtectedRung
        {
            // Plain storage with no range check; the default is UInt16.MaxValue.
            set
            {
                partProtectedRung = value;
            }

            get
            {
                return this.partProtectedRung;
            }
        }

        public uint PartProtectedId
        {
            get
            {
                return partProtectID;
            }
            set
            {
                partProtectID = value;
            }
        }

        /// <summary>
        /// Created with the editor and exposed read-only, so callers can change its contents but
        /// cannot replace the table.
        /// </summary>
        private IScriptTable scriptTable = new CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable();

        public IScriptTable ScriptTable
        {
            get
            {
                return scriptTable;
            }
        }

        /// <summary>
        /// The array passes straight through to and from commentDownloadData, with no copy made
        /// here.
        /// </summary>
        public bool[] Settings
        {
            get
            {
                return commentDownloadData.Settings;
            }

            set
            {
                commentDownloadData.Settings = value;
            }
        }


        public long ProgramSize
        {
            get
            {
                // A local copy is used so that halving for OpenNet never changes the stored field.
                // The check reads GlobalFunctions.PLCType, not this editor's plc; for example, a
                // stored 2000 reads as 1000 for OpenNet.
                long programSize = this.programSize;
                if ( GlobalFunctions.PLCType == EnumPLCTypes.OpenNet )
                {
                    programSize /= 2;
                }

                return programSize;
            }

            set
            {
                this.programSize = value;
            }
        }

        public long ProgramSizeWithComment
        {
            get
            {
                return this.programSizeWithComment;
            }

            set
            {
                this.programSizeWithComment = value;
            }
        }

        public long ActualProgramSizeInBytes
        {
            // Returns the stored field directly, without the OpenNet halving that ProgramSize
            // applies.
            get
            {
                return this.programSize;
            }
        }

        public ITextTable TextList
        {
            get
            {
                return textList;
            }
            set
            {
                textList = value;
            }
        }

        /// <summary>
        /// Created at construction, so TextList is not null unless a caller assigns null.
        /// </summary>
        private ITextTable textList = new WindLDR.DataClasses.PLCs.FunctionAreaSettings.TextTable();


        public int GetCustomMonitorNameCount
        {
            get
            {
                return defaultCustomMonitorNameCount;
            }
        }

        /// <summary>
        /// Adds count to the running total; a negative count lowers it.
        /// </summary>
        public void IncrementCustomMonitorNameCount( int count )
        {
            defaultCustomMonitorNameCount += count;
        }

        public void CompareHMIModuleSettings( WindLDR.CommonInterfaces.RungManagement.ILadder uploadedLadder, ICompareResult compareResult )
        {
            // As with the FAS comparison, a fresh header row replaces any earlier HMI result
            // before the settings object adds its rows.
            compareResult.CompareHMIModuleSettingResult = new CompareResultRow( XMLResourceManager.Default.GetMLString( "HMI_MODULE_SETTINGS" ), string.Empty, string.Empty );

            GetPlc().GetFunctionAreaSettings().CompareHMIModuleSettings( this, uploadedLadder, uploadedLadder.GetPlc().GetFunctionAreaSettings(), compareResult );
        }

        public void CompareExpansionModuleSettings( ILadder uploadedLadder, ICompareResult compareResult )
        {
            // Unlike the other compare methods, this creates no header row and passes
            // compareResult to the settings object as it is.
            GetPlc().GetFunctionAreaSettings().CompareExpansionModuleSettings( this, uploadedLadder, uploadedLadder.GetPlc().GetFunctionAreaSettings(), compareResult );
        }
    }
}
