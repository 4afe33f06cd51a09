/*
 * Holds a whole ladder project: the main program (this object, ID -1), plus subroutines and
 * user-defined macros kept in number-sorted lists with matching number-to-name lists. It also
 * holds a recipe list kept in block number order and the project tables. Adding a subroutine or
 * macro subscribes to its number-changed event so the lists are re-keyed on renumbering, and
 * removing it unsubscribes. The compile checks and the upload comparison walk every rung through
 * AllPrograms. Online edit and test keep deep copies of all rungs, which ResetLadderForOnlineEdit
 * copies back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using CommonInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WLRNV4CommonDialog.BACNet.Interface;
using WLRNV4CommonDialog.EIP.Interface;
using WLRNV4CommonDialog.MQTT.Interface;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// The ladder project document: the main program itself, its subroutines and user-defined
    /// macros, the PLC with its function area settings, and the tables and settings of the project.
    /// </summary>
    public class Ladder : Program, ILadder
    {
        #region Constants

        /// <summary>
        /// ID of the main program; subroutines use 0 to 9999, user-defined macros 10000 to 19999.
        /// </summary>
        public const int MainProgramID = -1;

        /// <summary>
        /// The recipe table holds 64 recipe pointer slots.
        /// </summary>
        private const int MaximumRecipes = 64;

        #endregion

        #region Member variables

        /// <summary>
        /// Keyed by subroutine number, so enumeration runs in ascending number order. Each key must
        /// equal the subroutine's Number, which OnSubroutineNumberChanged keeps true.
        /// </summary>
        private readonly SortedList<int, ISubroutine> subroutines = new SortedList<int, ISubroutine>();
        /// <summary>
        /// Keyed by the internal macro number and kept in step with Number by
        /// OnUserDefineMacroNumberChanged.
        /// </summary>
        private readonly SortedList<int, IUserDefineMacro> userDefineMacros = new SortedList<int, IUserDefineMacro>();
        /// <summary>
        /// Kept sorted by BlockNumber, with no duplicate numbers, by AddRecipe.
        /// </summary>
        private readonly List<IRecipeBlock> recipes = new List<IRecipeBlock>();
        /// <summary>
        /// Maps each subroutine number to its DisplayText and is updated alongside the subroutines
        /// list. The setter can replace it with a list not built from them.
        /// </summary>
        private SortedList<int, string> subroutineInfoList = new SortedList<int, string>();
        /// <summary>
        /// Maps each macro number to its Name, not its display text.
        /// </summary>
        private SortedList<int, string> userDefineMacroInfoList = new SortedList<int, string>();

        /// <summary>
        /// Rungs of every program as they stood before an online edit or test download, by
        /// program ID.
        /// </summary>
        private Dictionary<int, List<IRung>> onlineEditBackup;
        /// <summary>
        /// Null while no online test is pending; IsTestDownloaded reads exactly that.
        /// </summary>
        private Dictionary<int, List<IRung>> onlineTestBackup;

        #endregion

        #region Constructor

        public Ladder() : base()
        {
            // Every table starts empty and non-null for a new project; the setters can replace
            // them later.
            this.EmailAddressBook = new EmailAddressBook();
            this.Emails = new Emails();
            this.ListOfCopiedEmbededDataBlocks = new List<IEmbededDataBlock>();
            this.AutoWriteSettings = new AutoWriteSettings();
            this.UserAccountList = new UserAccountSettingTable();
            this.WebAccessList = new WebAccessSettingTable();
            this.FTPServerList = new FTPServerListTable();
            this.FTPClientSetting = new FTPClientSettingTable();
            this.RemoteBluetoothDeviceList = new RemoteBluetoothDeviceListTable();
            this.CSVFileFormatTable = new CSVFileFormatTable();
            this.HttpsTableData = new HttpsTable();
            this.BACnetIPDataTableData = new WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable();
            this.EtherNetIPDataTableData = new WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPDataTable();
            this.MQTT = new WLRNV4CommonDialog.MQTT.DataClasses.MQTTTable();
            this.ExpansionModulesInfo = new ExpansionModules.ExpansionModulesInfo();
            this.FC6AExpansionModulesInfo = new ExpansionModules.FC6AExpansionModulesInfo();
            this.CircuitTableList = new global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.CircuitTableList();
            this.PLCProtocolTableList = new List<IPLCProtocolTable>();
            this.commentDownloadData = new CommentDownloadData(this);
        }

        #endregion

        #region Symbol table link

        /// <summary>
        /// The tag provider of the open project, set by the main window when a project is opened.
        /// </summary>
        public static ITagProvider TagManager { get; set; }

        #endregion

        #region IProgramEditor

        /// <summary>
        /// The main program always reports -1, which keeps it apart from subroutine and macro
        /// numbers in GetCurrentProgram and in the backup dictionaries.
        /// </summary>
        public override int ID
        {
            get { return MainProgramID; }
        }

        /// <summary>
        /// Marks the main program, every subroutine and every user-defined macro.
        /// </summary>
        public override void SetIsModifiedForAllPrograms(bool isModified)
        {
            // The flag is stored per rung, so each rung of each program in AllPrograms is set.
            foreach (IProgram program in this.AllPrograms)
            {
                foreach (IRung rung in program.AllRungs)
                {
                    rung.IsModified = isModified;
                }
            }
        }

        #endregion

        #region Tables and settings

        public ICircuitTableList CircuitTableList { get; set; }

        public IEmailAddressBook EmailAddressBook { get; set; }

        public IEmails Emails { get; set; }

        public List<IEmbededDataBlock> ListOfCopiedEmbededDataBlocks { get; set; }

        public IExpansionModulesInfo ExpansionModulesInfo { get; set; }

        public IFC6AExpansionModulesInfo FC6AExpansionModulesInfo { get; set; }

        public IAutoWriteSettings AutoWriteSettings { get; set; }

        public IUserAccountSettingTable UserAccountList { get; set; }

        public IWebAccessSettingTable WebAccessList { get; set; }

        public IFTPServerListTable FTPServerList { get; set; }

        public IFTPClientSettingTable FTPClientSetting { get; set; }

        public IRemoteBluetoothDeviceListTable RemoteBluetoothDeviceList { get; set; }

        public IBACnetIPDataTable BACnetIPDataTableData { get; set; }

        public IEtherNetIPDataTable EtherNetIPDataTableData { get; set; }

        public ICSVFileFormatTable CSVFileFormatTable { get; set; }

        public IMQTTTable MQTT { get; set; }

        public IHttpsTable HttpsTableData { get; set; }

        public List<IPLCProtocolTable> PLCProtocolTableList { get; set; }

        #endregion

        #region Part protection

        /// <summary>
        /// The rung up to which the main program is protected; -1 when no part is protected.
        /// </summary>
        int ILadder.PartProtectedRung
        {
            // UInt16.MaxValue is the stored marker for no protection, and the getter turns it into
            // -1.
            get { return this.partProtectedRung == UInt16.MaxValue ? -1 : this.partProtectedRung; }
            // Any negative value stores the marker. For example, -1 stores 65535 and 12 stores 12.
            set { this.partProtectedRung = value < 0 ? UInt16.MaxValue : (ushort)value; }
        }

        /// <summary>
        /// Stores the part protection in the function area settings that go into the code file.
        /// </summary>
        public void WritePartProtectRungToCodeFile()
        {
            IFunctionAreaSettings functionAreaSettings = this.GetPlc().GetFunctionAreaSettings();
            // The raw field is written, marker included, so 65535 in the settings means no part is
            // protected.
            functionAreaSettings.PartProtectedRung = this.partProtectedRung;
            functionAreaSettings.PartProtectId = this.partProtectID;
        }

        /// <summary>
        /// Takes the part protection from the function area settings read from a code file;
        /// returns whether a part of the program is protected.
        /// </summary>
        public bool ReadPartProtectRungFromCodeFile()
        {
            IFunctionAreaSettings functionAreaSettings = this.GetPlc().GetFunctionAreaSettings();
            this.partProtectedRung = functionAreaSettings.PartProtectedRung;
            this.partProtectID = functionAreaSettings.PartProtectId;
            // Returns false exactly when the value read is the 65535 marker.
            return this.partProtectedRung != UInt16.MaxValue;
        }

        #endregion

        #region Program list

        public IProgram MainProgram
        {
            // The ladder itself is the main program, since it derives from Program.
            get { return this; }
        }

        /// <summary>
        /// The main program, then the subroutines and the user-defined macros by number.
        /// </summary>
        public IEnumerable<IProgram> AllPrograms
        {
            get
            {
                // A lazy iterator that yields the main program, then subroutines and macros in
                // ascending number order. Adding or removing one while this is being enumerated
                // makes the SortedList enumerator throw.
                yield return this;
                foreach (ISubroutine subroutine in this.subroutines.Values)
                {
                    yield return subroutine;
                }
                foreach (IUserDefineMacro userDefineMacro in this.userDefineMacros.Values)
                {
                    yield return userDefineMacro;
                }
            }
        }

        public IProgram GetCurrentProgram(int currentID)
        {
            // The lookup order is main program, then subroutine, then macro.
            if (currentID == MainProgramID)
            {
                return this;
            }
            ISubroutine subroutine = this.GetSubroutine(currentID);
            if (subroutine != null)
            {
                return subroutine;
            }
            // Null when no macro has this number either.
            return this.GetUserDefineMacro(currentID);
        }

        public string GetProgramIDName(IProgram program)
        {
            return this.GetProgramIDName(program.ID);
        }

        /// <summary>
        /// The name the program is shown with: "Main Program" or the display text of the
        /// subroutine or macro.
        /// </summary>
        public string GetProgramIDName(int id)
        {
            if (id == MainProgramID)
            {
                return this.xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            }
            IProgram program = this.GetCurrentProgram(id);
            ISubProgram subProgram = program as ISubProgram;
            // An unknown ID, or a program that is not an ISubProgram, yields an empty string.
            return subProgram == null ? string.Empty : subProgram.DisplayText;
        }

        #endregion

        #region Subroutine Handling

        public int MaximumSupportedSubroutines
        {
            // Read from the PLCTypeDependentFunctionality singleton on every call; it is not
            // stored in the ladder.
            get { return PLCTypeDependentFunctionality.Instance.GetMaximumNumberOfSubroutines(); }
        }

        public ReadOnlyCollection<ISubroutine> Subroutines
        {
            // Each call builds a new snapshot in number order, so later changes to the ladder do
            // not show in it.
            get { return new ReadOnlyCollection<ISubroutine>(this.subroutines.Values.ToList()); }
        }

        public ISubroutine GetSubroutine(int subroutineNumber)
        {
            ISubroutine subroutine;
            return this.subroutines.TryGetValue(subroutineNumber, out subroutine) ? subroutine : null;
        }

        public ISubroutine GetSubroutine(string subroutineName)
        {
            // An exact, case-sensitive match; with duplicate names the lowest number wins, and
            // null is returned when none match.
            return this.subroutines.Values.FirstOrDefault(s => s.Name == subroutineName);
        }

        /// <summary>
        /// Adds the subroutine unless its number is taken or out of the supported range.
        /// </summary>
        public bool AddSubroutine(ISubroutine newSubroutine)
        {
            // A null subroutine, or a number that is out of range or already used, is refused
            // without raising any event.
            if (newSubroutine == null || !this.IsSubroutineNumberAvailable(newSubroutine.Number))
            {
                return false;
            }
            // SortedList.Add cannot collide here because availability was checked above.
            this.subroutines.Add(newSubroutine.Number, newSubroutine);
            this.subroutineInfoList[newSubroutine.Number] = newSubroutine.DisplayText;
            // The handler keeps the dictionary key equal to Number if the subroutine is renumbered
            // later.
            newSubroutine.NumberChangedEvent += this.OnSubroutineNumberChanged;
            // SubroutineAdded is raised only after the subroutine is in both lists, so handlers
            // can already look it up.
            if (this.SubroutineAdded != null)
            {
                this.SubroutineAdded(this, new SubroutineAddedEventArgs(newSubroutine));
            }
            return true;
        }

        public bool RemoveSubroutine(ISubroutine subroutine)
        {
            // The lookup goes by number, so whatever entry is stored under subroutine.Number is
            // removed, even if it is another object.
            return subroutine != null && this.RemoveSubroutine(subroutine.Number);
        }

        public bool RemoveSubroutine(int subroutineNumber)
        {
            ISubroutine subroutine = this.GetSubroutine(subroutineNumber);
            if (subroutine == null)
            {
                return false;
            }
            // Unsubscribed first so a later renumbering of the removed subroutine cannot touch
            // this ladder's lists.
            subroutine.NumberChangedEvent -= this.OnSubroutineNumberChanged;
            this.subroutines.Remove(subroutineNumber);
            this.subroutineInfoList.Remove(subroutineNumber);
            if (this.SubroutineRemoved != null)
            {
                // Raised after removal, passing the removed subroutine in the same event args type
                // used for adding.
                this.SubroutineRemoved(this, new SubroutineAddedEventArgs(subroutine));
            }
            return true;
        }

        public bool RemoveAllSubroutines()
        {
            // The keys are copied first because removing from the SortedList while enumerating its
            // Keys would throw; the method always returns true.
            foreach (int number in this.subroutines.Keys.ToList())
            {
                this.RemoveSubroutine(number);
            }
            return true;
        }

        /// <summary>
        /// Gives the subroutine a new number and name; fails when the new number is taken by
        /// another subroutine.
        /// </summary>
        public bool RenameSubroutine(int oldSubroutineNo, int newSubroutineNumber, string newSubroutineName)
        {
            ISubroutine subroutine = this.GetSubroutine(oldSubroutineNo);
            // Keeping the same number only changes the name. A new number must be free and within
            // 0 to MaximumSupportedSubroutines minus 1.
            if (subroutine == null || (oldSubroutineNo != newSubroutineNumber && !this.IsSubroutineNumberAvailable(newSubroutineNumber)))
            {
                return false;
            }
            // Neither the dictionary entry nor the old info entry is moved here; re-keying happens
            // only through OnSubroutineNumberChanged, subscribed in AddSubroutine.
            subroutine.Number = newSubroutineNumber;
            subroutine.Name = newSubroutineName;
            // The indexer adds or overwrites the entry for the new number.
            this.subroutineInfoList[newSubroutineNumber] = subroutine.DisplayText;
            return true;
        }

        public ISubroutine CreateNewSubroutine(int subroutineNumber)
        {
            return new Subroutine(subroutineNumber, this);
        }

        public ISubroutine CreateNewSubroutine(int number, string name)
        {
            return new Subroutine(number, name, this);
        }

        public bool IsSubroutineNumberAvailable(int subroutineNumber)
        {
            // Valid numbers run from 0 up to, but not including, the maximum. For example, with a
            // limit of 10, 9 is accepted and 10 refused.
            return subroutineNumber >= 0 && subroutineNumber < this.MaximumSupportedSubroutines && !this.subroutines.ContainsKey(subroutineNumber);
        }

        /// <summary>
        /// The lowest free subroutine number, or -1 when all are in use.
        /// </summary>
        public int NextSubroutineNumber
        {
            get
            {
                // Scans upward from 0, so gaps are reused: with subroutines 0, 1 and 3 it returns
                // 2.
                for (int number = 0; number < this.MaximumSupportedSubroutines; number++)
                {
                    if (!this.subroutines.ContainsKey(number))
                    {
                        return number;
                    }
                }
                return -1;
            }
        }

        public int SubroutineCount
        {
            get { return this.subroutines.Count; }
        }

        public event EventHandler<SubroutineAddedEventArgs> SubroutineAdded;

        public event EventHandler<SubroutineAddedEventArgs> SubroutineRemoved;

        public SortedList<int, string> SubroutineInfoList
        {
            get { return this.subroutineInfoList; }
            // A null assignment becomes an empty list, so the add and remove methods never meet
            // null.
            set { this.subroutineInfoList = value ?? new SortedList<int, string>(); }
        }

        /// <summary>
        /// Keeps the subroutine list keyed by the number after a subroutine is renumbered.
        /// </summary>
        private void OnSubroutineNumberChanged(object sender, NumberChangedEventArgs e)
        {
            ISubroutine subroutine = sender as ISubroutine;
            // OldValue goes through Convert.ToInt32, so it must hold a number; the new number is
            // read from the subroutine itself.
            int oldNumber = Convert.ToInt32(e.Change.OldValue);
            // Acts only if the entry under the old number is this very subroutine, which skips
            // subroutines this ladder does not hold.
            if (subroutine != null && this.subroutines.ContainsKey(oldNumber) && this.subroutines[oldNumber] == subroutine)
            {
                this.subroutines.Remove(oldNumber);
                // The indexer overwrites any entry already at the new number instead of throwing
                // as Add would.
                this.subroutines[subroutine.Number] = subroutine;
                this.subroutineInfoList.Remove(oldNumber);
                this.subroutineInfoList[subroutine.Number] = subroutine.DisplayText;
            }
        }

        #endregion

        #region UserDefineMacro Handling

        public int MaximumSupportedUserDefineMacros
        {
            // The range is inclusive, hence the +1; with 10000 to 19999 this gives 10000.
            get { return LadderDiagramIDType.UserDefineMacro.END_NO - LadderDiagramIDType.UserDefineMacro.START_NO + 1; }
        }

        public ReadOnlyCollection<IUserDefineMacro> UserDefineMacros
        {
            get { return new ReadOnlyCollection<IUserDefineMacro>(this.userDefineMacros.Values.ToList()); }
        }

        public IUserDefineMacro GetUserDefineMacro(int userDefineMacroNumber)
        {
            IUserDefineMacro userDefineMacro;
            return this.userDefineMacros.TryGetValue(userDefineMacroNumber, out userDefineMacro) ? userDefineMacro : null;
        }

        public IUserDefineMacro GetUserDefineMacro(string userDefineMacroName)
        {
            // A case-sensitive match; the lowest number wins among equal names, and null is
            // returned when none match.
            return this.userDefineMacros.Values.FirstOrDefault(m => m.Name == userDefineMacroName);
        }

        public bool AddUserDefineMacro(IUserDefineMacro newUserDefineMacro)
        {
            // The same rules as AddSubroutine, but with the internal number range START_NO to
            // END_NO.
            if (newUserDefineMacro == null || !this.IsUserDefineMacroNumberAvailable(newUserDefineMacro.Number))
            {
                return false;
            }
            this.userDefineMacros.Add(newUserDefineMacro.Number, newUserDefineMacro);
            // Macros are listed by Name, whereas subroutines use DisplayText.
            this.userDefineMacroInfoList[newUserDefineMacro.Number] = newUserDefineMacro.Name;
            newUserDefineMacro.NumberChangedEvent += this.OnUserDefineMacroNumberChanged;
            if (this.UserDefineMacroAdded != null)
            {
                this.UserDefineMacroAdded(this, new UserDefineMacroAddedEventArgs(newUserDefineMacro));
            }
            return true;
        }

        public bool RemoveUserDefineMacro(IUserDefineMacro userDefineMacro)
        {
            return userDefineMacro != null && this.RemoveUserDefineMacro(userDefineMacro.Number);
        }

        public bool RemoveUserDefineMacro(int userDefineMacroNumber)
        {
            IUserDefineMacro userDefineMacro = this.GetUserDefineMacro(userDefineMacroNumber);
            if (userDefineMacro == null)
            {
                return false;
            }
            // Unsubscribed before removal so a later renumbering of the removed macro leaves this
            // ladder untouched.
            userDefineMacro.NumberChangedEvent -= this.OnUserDefineMacroNumberChanged;
            this.userDefineMacros.Remove(userDefineMacroNumber);
            this.userDefineMacroInfoList.Remove(userDefineMacroNumber);
            if (this.UserDefineMacroRemoved != null)
            {
                this.UserDefineMacroRemoved(this, new UserDefineMacroAddedEventArgs(userDefineMacro));
            }
            return true;
        }

        public bool RemoveAllUserDefineMacros()
        {
            // The keys are copied first so the SortedList is not changed while its keys are
            // enumerated.
            foreach (int number in this.userDefineMacros.Keys.ToList())
            {
                this.RemoveUserDefineMacro(number);
            }
            return true;
        }

        public bool RenameUserDefineMacro(int oldUserDefineMacroNo, int newUserDefineMacroNumber, string newUserDefineMacroName)
        {
            IUserDefineMacro userDefineMacro = this.GetUserDefineMacro(oldUserDefineMacroNo);
            // As for subroutines, keeping the same number only renames. A new number must be free
            // and inside START_NO to END_NO, and re-keying comes from
            // OnUserDefineMacroNumberChanged.
            if (userDefineMacro == null || (oldUserDefineMacroNo != newUserDefineMacroNumber && !this.IsUserDefineMacroNumberAvailable(newUserDefineMacroNumber)))
            {
                return false;
            }
            userDefineMacro.Number = newUserDefineMacroNumber;
            userDefineMacro.Name = newUserDefineMacroName;
            this.userDefineMacroInfoList[newUserDefineMacroNumber] = userDefineMacro.Name;
            return true;
        }

        public IUserDefineMacro CreateNewUserDefineMacro(int number, string name)
        {
            return new UserDefineMacro(number, name, this);
        }

        /// <summary>
        /// Takes the internal macro number (10000 to 19999).
        /// </summary>
        public bool IsUserDefineMacroNumberAvailable(int userDefineMacroNumber)
        {
            // Both ends are inclusive, unlike the subroutine check, whose upper bound is
            // exclusive.
            return userDefineMacroNumber >= LadderDiagramIDType.UserDefineMacro.START_NO
                && userDefineMacroNumber <= LadderDiagramIDType.UserDefineMacro.END_NO
                && !this.userDefineMacros.ContainsKey(userDefineMacroNumber);
        }

        /// <summary>
        /// The lowest free internal macro number, or -1 when all are in use.
        /// </summary>
        public int NextUserDefineMacroNumber
        {
            get
            {
                // Returns START_NO when no macros exist; gaps are reused from the bottom.
                for (int number = LadderDiagramIDType.UserDefineMacro.START_NO; number <= LadderDiagramIDType.UserDefineMacro.END_NO; number++)
                {
                    if (!this.userDefineMacros.ContainsKey(number))
                    {
                        return number;
                    }
                }
                return -1;
            }
        }

        public int UserDefineMacroCount
        {
            get { return this.userDefineMacros.Count; }
        }

        public event EventHandler<UserDefineMacroAddedEventArgs> UserDefineMacroAdded;

        public event EventHandler<UserDefineMacroAddedEventArgs> UserDefineMacroRemoved;

        public SortedList<int, string> UserDefineMacroInfoList
        {
            get { return this.userDefineMacroInfoList; }
            // A null assignment becomes an empty list.
            set { this.userDefineMacroInfoList = value ?? new SortedList<int, string>(); }
        }

        private void OnUserDefineMacroNumberChanged(object sender, NumberChangedEventArgs e)
        {
            IUserDefineMacro userDefineMacro = sender as IUserDefineMacro;
            int oldNumber = Convert.ToInt32(e.Change.OldValue);
            // The same guard and re-keying as OnSubroutineNumberChanged, except that Name is
            // stored instead of DisplayText.
            if (userDefineMacro != null && this.userDefineMacros.ContainsKey(oldNumber) && this.userDefineMacros[oldNumber] == userDefineMacro)
            {
                this.userDefineMacros.Remove(oldNumber);
                this.userDefineMacros[userDefineMacro.Number] = userDefineMacro;
                this.userDefineMacroInfoList.Remove(oldNumber);
                this.userDefineMacroInfoList[userDefineMacro.Number] = userDefineMacro.Name;
            }
        }

        #endregion

        #region Comment Handling

        /// <summary>
        /// Removes the rung comment stored for the code address (of the macro, when one is given).
        /// </summary>
        public void DeleteCommentFromRungCommentArray(UInt32 address, int umacroID = int.MinValue)
        {
            // Without a comment table there is nothing to remove.
            if (this.rungComments != null)
            {
                // The key pairs the macro ID with the address. Without a macro ID, the
                // int.MinValue default becomes part of the key, so it matches only comments stored
                // with that same value.
                this.rungComments.Remove((umacroID, address));
            }
        }

        #endregion

        #region RecipeSetting

        public ReadOnlyCollection<IRecipeBlock> Recipies
        {
            // Wraps the live list, so unlike Subroutines, later additions and removals show
            // through this view.
            get { return new ReadOnlyCollection<IRecipeBlock>(this.recipes); }
        }

        public IRecipeBlock GetRecipe(int recipeNo)
        {
            // Null when no block has this number.
            return this.recipes.FirstOrDefault(r => r.BlockNumber == recipeNo);
        }

        /// <summary>
        /// Adds the recipe in block number order unless its number is taken or the table is full.
        /// </summary>
        public bool AddRecipe(IRecipeBlock newRecipe)
        {
            // Refused when the recipe is null, when its number already exists, or when the table
            // already holds MaximumRecipeSupported blocks, which is 0 on PLCs without recipes.
            if (newRecipe == null || this.GetRecipe(newRecipe.BlockNumber) != null || this.recipes.Count >= this.MaximumRecipeSupported)
            {
                return false;
            }
            // Inserts before the first larger number, or at the end. With blocks 1, 3 and 5,
            // adding 4 finds index 2 and gives 1, 3, 4, 5.
            int index = this.recipes.FindIndex(r => r.BlockNumber > newRecipe.BlockNumber);
            this.recipes.Insert(index < 0 ? this.recipes.Count : index, newRecipe);
            return true;
        }

        public void RemoveRecipe(int recipeNumber)
        {
            this.recipes.RemoveAll(r => r.BlockNumber == recipeNumber);
        }

        public bool RemoveRecipeBlock(int blockNumber)
        {
            // Does the same removal as RemoveRecipe but reports whether any block was removed.
            return this.recipes.RemoveAll(r => r.BlockNumber == blockNumber) > 0;
        }

        public bool RemoveAllRecipeBlock()
        {
            this.recipes.Clear();
            return true;
        }

        public IRecipeBlock CreateNewRecipe(int recipeNo)
        {
            return new RecipeBlock(recipeNo);
        }

        /// <summary>
        /// The lowest free recipe block number (from 1), or -1 when the table is full.
        /// </summary>
        public int NextRecipeNumber
        {
            get
            {
                // Numbers start at 1. When recipes are not supported the limit is 0, so the loop
                // does not run and -1 is returned.
                for (int number = 1; number <= this.MaximumRecipeSupported; number++)
                {
                    if (this.GetRecipe(number) == null)
                    {
                        return number;
                    }
                }
                return -1;
            }
        }

        public int MaximumRecipeSupported
        {
            // Either the full table size or 0, chosen on every call by the PLC type singleton.
            get { return PLCTypeDependentFunctionality.Instance.SupportsRecipe() ? MaximumRecipes : 0; }
        }

        #endregion

        #region Convert PLC

        /// <summary>
        /// Checks that no instruction is used more often in the whole project than the PLC allows;
        /// each excess is reported as an error.
        /// </summary>
        public bool CheckMaxQuantity(ILadder ladderProgram)
        {
            IPlc plc = ladderProgram.GetPlc();
            // Counts occurrences per coil type across every element of every program in
            // ladderProgram.
            Dictionary<int, int> counts = new Dictionary<int, int>();
            foreach (IProgram program in ladderProgram.AllPrograms)
            {
                foreach (IRung rung in program.AllRungs)
                {
                    for (int i = 0; i < rung.GetRungElementCount(); i++)
                    {
                        int coilType = rung.GetRungElement(i).GetCoilType();
                        int count;
                        // TryGetValue leaves count at 0 for a new key, so the first occurrence
                        // stores 1.
                        counts.TryGetValue(coilType, out count);
                        counts[coilType] = count + 1;
                    }
                }
            }
            bool result = true;
            foreach (KeyValuePair<int, int> pair in counts)
            {
                int maximum = plc.GetInstructionMaximumNumber(pair.Key);
                // A maximum of 0 or less means no limit. Example: with a limit of 4 and 5 uses,
                // one error is reported quoting 5 and 4.
                if (maximum > 0 && pair.Value > maximum)
                {
                    IError error = new WindLDR.MessageHandler.Error();
                    // Each excess is reported against the main program, whichever program holds
                    // the instructions.
                    error.ProgramID = MainProgramID;
                    error.ProgramName = this.GetProgramIDName(MainProgramID);
                    error.ErrorMessage = string.Format(this.xmlResourceManager.GetMLString("INSTRUCTION_MAX_QUANTITY_EXCEEDED",
                        "The instruction is used {0} times; up to {1} are allowed."), pair.Value, maximum);
                    error.SeverityType = Severity.Error;
                    error.ModuleType = Facility.LADDER_COMPILER;
                    WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    result = false;
                }
            }
            // False when at least one instruction type exceeded its limit; every excess is
            // reported, not just the first.
            return result;
        }

        /// <summary>
        /// Warns when an output of the rung writes an operand that an output elsewhere in the
        /// project writes too; SET and RST coils of one operand (a latch) do not count against
        /// each other.
        /// </summary>
        public void IsDuplicateOperand(string programName, int programID, int rungIndex, ISymbolTable symbolTable)
        {
            // An unknown program ID or a rung index past the end does nothing.
            IProgram program = this.GetCurrentProgram(programID);
            if (program == null)
            {
                return;
            }
            IRung rung = program.AllRungs.ElementAtOrDefault(rungIndex);
            if (rung == null)
            {
                return;
            }
            for (int i = 0; i < rung.GetRungElementCount(); i++)
            {
                IRungElement element = rung.GetRungElement(i);
                // Only output-like elements with at least one operand are checked.
                if (!element.IsOutputEquivalent() || element.GetNoOfOperands() == 0)
                {
                    continue;
                }
                // A box's first operand may be its option (SUM's ADD, DISP's BCD1), which is no device.
                string allocationNumber = element.GetOperand(0).AllocationNumber;
                // Operands that are not valid allocation numbers are skipped before the
                // project-wide search.
                if (!WindLDR.Globals.Functions.GlobalFunctions.IsValidAllocationNumber(allocationNumber) || !this.IsWrittenElsewhere(element, allocationNumber))
                {
                    continue;
                }
                IError error = new WindLDR.MessageHandler.Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = rungIndex;
                error.RungElementID = element.ID;
                error.ErrorPositionOnRung = element.StartPosition;
                error.ErrorMessage = string.Format(this.xmlResourceManager.GetMLString("DUPLICATE_OUTPUT_OPERAND",
                    "Operand {0} is used by more than one output."), allocationNumber);
                error.SeverityType = Severity.Warning;
                error.ModuleType = Facility.LADDER_COMPILER;
                // Added as a warning, one for each duplicated output of this rung; every output
                // triggers its own scan of the whole project.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error, false);
            }
        }

        /// <summary>
        /// Scans every element of every program and compares by reference, so the output itself
        /// never counts as a match.
        /// </summary>
        private bool IsWrittenElsewhere(IRungElement output, string allocationNumber)
        {
            foreach (IProgram program in this.AllPrograms)
            {
                foreach (IRung rung in program.AllRungs)
                {
                    for (int i = 0; i < rung.GetRungElementCount(); i++)
                    {
                        IRungElement element = rung.GetRungElement(i);
                        // Operand 0 is compared case-insensitively. When both elements are SET or
                        // RST coils the pair is skipped, so two SET coils on one operand are not
                        // counted either.
                        if (element != output && element.IsOutputEquivalent() && element.GetNoOfOperands() > 0
                            && !(IsSetOrResetCoil(output) && IsSetOrResetCoil(element))
                            && string.Equals(element.GetOperand(0).AllocationNumber, allocationNumber, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private static bool IsSetOrResetCoil(IRungElement element)
        {
            return element.GetCoilType() == EnumCoilTypes.DIFF_SETCOIL || element.GetCoilType() == EnumCoilTypes.DIFF_RESETCOIL;
        }

        /// <summary>
        /// The lowest FC4A system version that supports every instruction of the project.
        /// </summary>
        public ushort CalculateSystemVersionForFC4A(ILadder ladder, EnumPLCTypes plcType)
        {
            IPlc plc = ladder.GetPlc();
            // The version only rises: each element is tested from the version the earlier elements
            // needed, so the result is the highest version any element needs.
            ushort systemVersion = 0;
            foreach (IProgram program in ladder.AllPrograms)
            {
                foreach (IRung rung in program.AllRungs)
                {
                    for (int i = 0; i < rung.GetRungElementCount(); i++)
                    {
                        IRungElement element = rung.GetRungElement(i);
                        string message = string.Empty;
                        // The version is raised until the PLC accepts the element, and the
                        // ushort.MaxValue bound stops the loop when none does. Example: if the
                        // first element is first accepted at 2, the next element is tested from 2
                        // upward.
                        while (systemVersion < ushort.MaxValue && !plc.IsPlcSystemVersionValid(element, null, systemVersion, ref message))
                        {
                            systemVersion++;
                        }
                    }
                }
            }
            return systemVersion;
        }

        /// <summary>
        /// Keeps only the last END of the mnemonic list.
        /// </summary>
        public void RemoveDuplicateENDs(IMnemonicList mnemonicList)
        {
            int last = -1;
            // Walks from the end so the first END found is the last one, which is kept. Removing
            // an entry at i does not shift the lower indexes still to be visited.
            for (int i = mnemonicList.GetMnemonicCount() - 1; i >= 0; i--)
            {
                if (string.Equals(mnemonicList.GetMnemonic(i).MnemonicCommand, "END", StringComparison.OrdinalIgnoreCase))
                {
                    if (last < 0)
                    {
                        last = i;
                    }
                    else
                    {
                        // Example: with ENDs at 3, 7 and 9, index 9 is kept, then 7 and 3 are
                        // removed.
                        mnemonicList.RemoveMnemonicAtRange(i, 1);
                    }
                }
            }
        }

        #endregion

        #region Ladder Comparer

        /// <summary>
        /// Adds the differences of the settings between this project and the uploaded one to the
        /// compare result: function area settings, expansion data registers, expansion modules and, when an HMI module is
        /// connected, its settings; the user programs are equal when their mnemonics are, line by
        /// line. Comments are compared only when the uploaded program brought its comments back.
        /// </summary>
        public void CompareUploadedLadder(ILadder uploadedLadder, ICompareResult compareResult, bool isHMIConnected)
        {
            // UserProgram is set first because CompareDownloadedComments reads
            // compareResult.UserProgram.
            compareResult.UserProgram = this;
            compareResult.PLCProgram = uploadedLadder;
            // The line counts must match, then the command and operand of each line.
            compareResult.IsUserProgramEqual = IsMnemonicListEqual(this.MnemonicList, uploadedLadder.MnemonicList);
            this.CompareDownloadedComments(uploadedLadder, compareResult);
            // Expansion data registers: a program without any has the default settings.
            compareResult.IsExpansionDataRegistersEqual = (this.ExDataRegisterSettings ?? new ExpansionDataRegisterSettings())
                .CompareTo(uploadedLadder.ExDataRegisterSettings ?? new ExpansionDataRegisterSettings());
            this.CompareFunctionAreaSettings(uploadedLadder, compareResult);
            this.CompareExpansionModuleSettings(uploadedLadder, compareResult);
            // Otherwise the HMI result in compareResult is not set here.
            if (isHMIConnected)
            {
                this.CompareHMIModuleSettings(uploadedLadder, compareResult);
            }
        }

        /// <summary>
        /// Compares the comments that came back with the uploaded program, as the function block
        /// diagram compares its own: the tags and their comments, and the remote hosts' comments.
        /// </summary>
        private void CompareDownloadedComments(IProgramEditor uploadedProgram, ICompareResult compareResult)
        {
            // If no comments were uploaded, comment comparison is disabled. If the uploaded
            // comments overflowed, they are reported unequal without further checks.
            if (!uploadedProgram.IsCommentUploaded())
            {
                compareResult.IsCommentsEnabled = false;
                return;
            }
            if (uploadedProgram.IsCommentOverFlow)
            {
                compareResult.IsCommentsEqual = false;
                return;
            }

            // symbol comments
            if ((uploadedProgram.IsCommentUploaded(0) || compareResult.UserProgram.IsCommentUploaded(0))
                && !GetPlc().SymbolTable.CompareTo(uploadedProgram.GetPlc().SymbolTable))
            {
                compareResult.IsCommentsEqual = false;
                return;
            }

            // remote host list comments
            compareResult.IsCommentsEqual = !(uploadedProgram.IsCommentUploaded(7) || compareResult.UserProgram.IsCommentUploaded(7))
                || this.RemoteHostList.CompareTo(uploadedProgram.RemoteHostList);
        }

        private static bool IsMnemonicListEqual(IMnemonicList userList, IMnemonicList plcList)
        {
            // A null list counts as having no lines, so two null lists are equal.
            int count = userList == null ? 0 : userList.GetMnemonicCount();
            if (count != (plcList == null ? 0 : plcList.GetMnemonicCount()))
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                IMnemonic user = userList.GetMnemonic(i);
                IMnemonic plc = plcList.GetMnemonic(i);
                // Only the command and operand text count, compared with ordinal string equality.
                if (user.MnemonicCommand != plc.MnemonicCommand || user.Operand != plc.Operand)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Online Edit

        public bool IsTestDownloaded
        {
            // A test download counts as pending while its backup exists;
            // ClearBackupLadderForOnlineTest and BackupLadderAfterConfirmTest end it.
            get { return this.onlineTestBackup != null; }
        }

        public void BackupLadderForOnlineEdit()
        {
            // A fresh deep copy replaces any earlier edit backup.
            this.onlineEditBackup = this.CopyAllRungs();
        }

        /// <summary>
        /// Puts every program back as it stood when the online edit began.
        /// </summary>
        public void ResetLadderForOnlineEdit()
        {
            if (this.onlineEditBackup != null)
            {
                // The backup is kept after restoring, so a reset can be repeated; without a backup
                // nothing happens.
                this.RestoreRungs(this.onlineEditBackup);
            }
        }

        public void BackupLadderForOnlineTest()
        {
            this.onlineTestBackup = this.CopyAllRungs();
        }

        public void ClearBackupLadderForOnlineTest()
        {
            this.onlineTestBackup = null;
        }

        /// <summary>
        /// After the tested change is confirmed it becomes the state an online edit starts from.
        /// </summary>
        public void BackupLadderAfterConfirmTest()
        {
            // The current rungs are copied again, so a later reset returns to the confirmed state
            // rather than the state before the test.
            this.onlineEditBackup = this.CopyAllRungs();
            this.onlineTestBackup = null;
        }

        private Dictionary<int, List<IRung>> CopyAllRungs()
        {
            Dictionary<int, List<IRung>> copy = new Dictionary<int, List<IRung>>();
            foreach (IProgram program in this.AllPrograms)
            {
                // Keyed by program ID, with the main program under -1. Each rung is deep-copied so
                // later edits do not reach the backup.
                copy[program.ID] = program.AllRungs.Select(r => r.CreateDeepCopy()).ToList();
            }
            return copy;
        }

        private void RestoreRungs(Dictionary<int, List<IRung>> backup)
        {
            foreach (KeyValuePair<int, List<IRung>> pair in backup)
            {
                // Programs removed since the backup are skipped. Programs added since then are not
                // in the backup and keep their rungs.
                IProgram program = this.GetCurrentProgram(pair.Key);
                if (program == null)
                {
                    continue;
                }
                // Copies are appended after the current rungs, then the old ones are deleted from
                // the front. Example: with 3 current and 2 backup rungs, there are 5 rungs, and
                // index 0 is deleted three times, leaving the 2 restored rungs in backup order.
                int oldRungCount = program.GetRungCount();
                foreach (IRung rung in pair.Value)
                {
                    // Each backup rung is copied again so the backup itself stays usable for
                    // another reset.
                    program.AddNewRung(rung.CreateDeepCopy());
                }
                for (int i = 0; i < oldRungCount; i++)
                {
                    program.DeleteRung(0);
                }
                // Positions are recomputed once the rung list is final.
                program.RecalculateRungStartPixels();
            }
        }

        #endregion

        #region PIDD

        /// <summary>
        /// A cascade PIDD whose master PIDD number no longer exists in the project loses its
        /// master.
        /// </summary>
        public void AdjustmentCascadeDevice(ILadder program)
        {
            // Only the numbers of PIDD instructions in the given ladder count.
            List<int> numbers = this.GetPiddNumberList(program);
            foreach (PIDDSettings settings in this.GetPiddSettings(program))
            {
                // -1 means no master. A cascade pointing to a missing number is cut, and all
                // others are left unchanged.
                if (settings.CascadeControl && settings.CascadePIDDnumber != -1 && !numbers.Contains(settings.CascadePIDDnumber))
                {
                    settings.CascadePIDDnumber = -1;
                }
            }
        }

        /// <summary>
        /// The control register (S1, operand 1; operand 0 is the PIDD number) of each PIDD
        /// instruction by its PIDD number.
        /// </summary>
        public Dictionary<int, string> GetPiddControlRegisterList(ILadder ladder)
        {
            Dictionary<int, string> list = new Dictionary<int, string>();
            foreach (IRungElement element in this.GetPiddElements(ladder))
            {
                // If several instructions share a PIDD number, the first one in program order
                // keeps its register.
                int number = ((PIDDSettings)element.RungElementConfiguration).PiddNumber;
                if (!list.ContainsKey(number))
                {
                    list.Add(number, element.GetOperand(1).AllocationNumber);
                }
            }
            return list;
        }

        /// <summary>
        /// The PIDD numbers of all PIDD instructions, one entry per instruction.
        /// </summary>
        public List<int> GetPiddNumberList(ILadder ladder)
        {
            // Duplicates are kept, one number per instruction.
            return this.GetPiddSettings(ladder).Select(s => s.PiddNumber).ToList();
        }

        private IEnumerable<PIDDSettings> GetPiddSettings(ILadder ladder)
        {
            // The cast cannot fail because GetPiddElements yields only elements whose
            // configuration is PIDDSettings.
            return this.GetPiddElements(ladder).Select(e => (PIDDSettings)e.RungElementConfiguration);
        }

        private IEnumerable<IRungElement> GetPiddElements(ILadder ladder)
        {
            foreach (IProgram program in ladder.AllPrograms)
            {
                foreach (IRung rung in program.AllRungs)
                {
                    for (int i = 0; i < rung.GetRungElementCount(); i++)
                    {
                        IRungElement element = rung.GetRungElement(i);
                        // PIDD elements with another configuration type, or none, are left out.
                        // The walk is lazy and runs again on every enumeration.
                        if (element is PIDDControl && element.RungElementConfiguration is PIDDSettings)
                        {
                            yield return element;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
