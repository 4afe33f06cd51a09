using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common.Defines;
using TCE;
using TCE.Controls;
using TCE.ICore.Data;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Dialogs;
using WindLDR.ScriptManager.Enums;
using WindLDR.TagManager;

namespace WindLDR
{
    /// <summary>
    /// The main window of the program.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The name of the program file of the project in the tag editor.
        /// </summary>
        private const string ProgramFileName = "Main";

        private readonly SymbolTable symbolTable = new SymbolTable(-1);
        private readonly TagProvider tagProvider = new TagProvider();
        private Ladder ladder;
        private WebPageEditor.WebPageEditor webPageEditor;

        /// <summary>
        /// Initializes a new instance of the MainForm class.
        /// </summary>
        public MainForm()
        {
            Name = "MainForm";
            ClientSize = new Size(1024, 700);
            IsMdiContainer = true;
            tagProvider.AddSymbolTable(symbolTable);
            NewProject();
            // The script compiler checks the devices of a script against the project's tags and
            // the controller's device ranges.
            ScriptHandler.Instance.delValidateDevice = (device, dataType) => IsValidScriptDevice(device, dataType);
            ScriptHandler.Instance.delValidateDeviceString = device => IsValidScriptDevice(device, eDataType.E_DT_WORD);
            ScriptHandler.Instance.delGetDeviceAddressFromTagName = device => symbolTable.GetAllocationNumber(device);
            ScriptHandler.Instance.delGetTagNameFromDeviceAddress = device => symbolTable.GetTagName(device);
            // The project's tag files, custom web pages and password file live in its working folder.
            GlobalFunctions.ProjectTemporaryFolderPath = GlobalFunctions.AppendDirectorySeparator(
                new ArchiveManager().CreateWorkingDirectory(Path.GetTempPath()));
            GlobalFunctions.SetCustomHTMLFolderPath(GlobalFunctions.ProjectTemporaryFolderPath + ProgramFileName);
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(CreateMenu("IDS_FILE", "File", MenuButtonOptions.FileNew));
            menu.Items.Add(CreateMenu("IDS_EDIT", "Edit", MenuButtonOptions.TagEditor));
            menu.Items.Add(CreateMenu("IDS_CONFIGURATION", "Configuration", MenuButtonOptions.ScriptManager, MenuButtonOptions.WebPageEditor));
            MainMenuStrip = menu;
            Controls.Add(CreateInstructionBar());
            Controls.Add(menu);
            Load += (s, e) => ShowLadderEditor();
            FormClosed += (s, e) => webPageEditor?.ExitHttpIoServer();
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// A top menu whose items carry the command codes of MenuButtonOptions.
        /// </summary>
        private ToolStripMenuItem CreateMenu(string key, string text, params int[] commands)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(XMLResourceManager.Default.GetMLString(key, text));
            foreach (int command in commands)
            {
                ToolStripMenuItem commandItem = new ToolStripMenuItem(XMLResourceManager.Default.GetMLString("IDS_COMMAND_" + command, CommandText(command)));
                commandItem.Tag = command;
                commandItem.Click += (s, e) => ExecuteCommand((int)((ToolStripItem)s).Tag);
                item.DropDownItems.Add(commandItem);
            }
            return item;
        }

        private static string CommandText(int command)
        {
            switch (command)
            {
                case MenuButtonOptions.FileNew: return "New";
                case MenuButtonOptions.TagEditor: return "Tag Editor";
                case MenuButtonOptions.ScriptManager: return "Script Manager";
                case MenuButtonOptions.WebPageEditor: return "Web Page Editor";
                default: return command.ToString();
            }
        }

        /// <summary>
        /// Runs the command of a menu item or button.
        /// </summary>
        public void ExecuteCommand(int command)
        {
            switch (command)
            {
                case MenuButtonOptions.FileNew:
                    NewProject();
                    ShowLadderEditor();
                    break;
                case MenuButtonOptions.TagEditor:
                case MenuButtonOptions.EditShowTagEditor:
                    ShowTagEditor();
                    break;
                case MenuButtonOptions.ScriptManager:
                    using (ScriptManagerDialog dialog = new ScriptManagerDialog(ladder.ScriptTable, 0))
                    {
                        dialog.ShowDialog(this);
                    }
                    break;
                case MenuButtonOptions.WebPageEditor:
                    ShowWebPageEditor();
                    break;
            }
        }

        /// <summary>
        /// A new project: a ladder program of the current controller type with one empty rung.
        /// </summary>
        private void NewProject()
        {
            ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            Text = ProjectTitle;
        }

        /// <summary>
        /// The project's name, shown in the title.
        /// </summary>
        private string ProjectTitle
        {
            get { return string.IsNullOrEmpty(ladder.FileName) ? XMLResourceManager.Default.GetMLString("IDS_UNTITLED", "Untitled") : Path.GetFileNameWithoutExtension(ladder.FileName); }
        }

        /// <summary>
        /// A script device is a tag of the project or a device address in the controller's range
        /// for the script's data type.
        /// </summary>
        private bool IsValidScriptDevice(string device, eDataType dataType)
        {
            string tagAddress = symbolTable.GetAllocationNumber(device);
            string address = string.IsNullOrEmpty(tagAddress) ? device : tagAddress;
            EnumDataTypes type;
            switch (dataType)
            {
                case eDataType.E_DT_INTEGER: type = EnumDataTypes.Integer; break;
                case eDataType.E_DT_DOUBLE: type = EnumDataTypes.Double; break;
                case eDataType.E_DT_LONG: type = EnumDataTypes.Long; break;
                case eDataType.E_DT_FLOAT: type = EnumDataTypes.Float; break;
                default: type = EnumDataTypes.Word; break;
            }
            return GlobalFunctions.IsValidAllocationNumber(address) && TagValidator.Instance.OperandRangeCheck(address, type, 1);
        }

        /// <summary>
        /// Opens the tag/comment editor on the project's tags: the tag table is written to the
        /// project's tag file, which the editor opens and saves; the saved file is read back into
        /// the tag table.
        /// </summary>
        private void ShowTagEditor()
        {
            TCEManager tce = TCEManager.Instance;
            if (!tce.DocMgr.Documents.ContainsKey(ProgramFileName))
            {
                new TagFileSerializer().Write(GlobalFunctions.ProjectTemporaryFolderPath + ProgramFileName, symbolTable);
                tce.SetLanguage(WindLDROptionsData.Instance.SelectedLanguage);
                tce.SetConfigPath(Path.Combine(Application.StartupPath, "TCE.Config"));
                tce.SetWorkingPath(GlobalFunctions.ProjectTemporaryFolderPath);
                tce.AddProgramFile(new ProgramFile(ProgramFileName)
                {
                    HostPLCName = GlobalFunctions.PLCType.ToString().Substring(0, 4),
                    Section = "PLCDEVICE",
                    TagFileName = ProgramFileName + ".tag",
                    XRefFileName = ProgramFileName + ".xref",
                    Type = (uint)CommentType.TAG
                });
            }
            using (Form form = new Form() { Name = "TagEditor", Text = CommandText(MenuButtonOptions.TagEditor), ClientSize = new Size(800, 500) })
            {
                form.Controls.Add(new TCEContainer() { Dock = DockStyle.Fill });
                form.ShowDialog(this);
            }
            tce.Save();
            new TagFileSerializer().Read(GlobalFunctions.ProjectTemporaryFolderPath + ProgramFileName, symbolTable);
        }

        /// <summary>
        /// Starts the web server on the ports of the options and opens the web page editor of the
        /// project's custom web pages; the server is stopped when the program closes.
        /// </summary>
        private void ShowWebPageEditor()
        {
            if (webPageEditor == null)
            {
                webPageEditor = new WebPageEditor.WebPageEditor(GlobalFunctions.ProjectTemporaryFolderPath);
            }
            if (!webPageEditor.IsLaunchedServer &&
                webPageEditor.LaunchHttpIoServer(WindLDROptionsData.Instance.EditPortNumber, WindLDROptionsData.Instance.SimulationPortNumber) != WebPageEditor.ResultCode.Success)
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_WEBPAGEEDITOR_SERVER_FAILED", "The web server could not be started."));
                return;
            }
            webPageEditor.LaunchWebPageEditor(string.Empty);
        }
    }
}
