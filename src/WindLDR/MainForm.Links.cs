using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommunicationManager.TCE;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WindLDR.TagManager;
using WindOINV4.WCFNetNamedPipeService;

namespace WindLDR
{
    /// <summary>
    /// The links with other programs (018): the main window is the service object of the pipe servers
    /// that a second instance of this program (/SUB), the HMI editor and the HMI simulator call.
    /// </summary>
    public partial class MainForm : IWindLDRServerToWindLDR, IWindLDRServerToNV, IWindLDRServerToSimulator
    {
        /// <summary>
        /// Ladder file version of the main program handed to the other instance (the version
        /// WindLDRCommunicator.ImportMainProgramForLadder reads).
        /// </summary>
        private const int MainProgramFileVersion = 90500;

        /// <summary>
        /// File > Import Main Program: a second instance started with /SUB opens the chosen project
        /// and hands over its main program, which replaces this project's main program.
        /// </summary>
        private void ImportMainProgram()
        {
            string filePath;
            using (OpenFileDialog dialog = new OpenFileDialog() { Filter = XMLResourceManager.Default.GetMLString("IDS_PROJECT_FILTER", "Project (*.pjw)|*.pjw") })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                filePath = dialog.FileName;
            }
            WindLDRCommunicator communicator = WindLDRCommunicator.Instance;
            if (!communicator.InitCommunicator(this))
            {
                return;
            }
            try
            {
                if (!communicator.StartWindLDR())
                {
                    return;
                }
                if (!communicator.OpenProject(filePath) || communicator.IsFBD() || communicator.IsPartProtect())
                {
                    MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_IMPORT_MAIN_PROGRAM_FAILED", "The main program of this project cannot be imported."));
                    return;
                }
                communicator.ImportMainProgramForLadder(ladder, symbolTable);
                ShowLadderEditor();
                screenManager.SetModifiedFlagForAllPrograms(true);
            }
            finally
            {
                communicator.ExitWindLDR();
                communicator.CloseClientProxy();
            }
        }

        /// <summary>
        /// Opens a project file (.pjw, ladder or FBD) without asking; returns whether it was opened.
        /// </summary>
        private bool OpenProjectFile(string filePath)
        {
            if (OpenFbdProject(filePath))
            {
                return true;
            }
            CloseFbdProgram();
            Ladder openedLadder = new Ladder();
            StartProject(openedLadder, new SymbolTable(-1));
            ISymbolTable table = symbolTable;
            bool opened = new LadderSerialiser().OpenProject(filePath, GlobalFunctions.ApplicationInvoker, GlobalFunctions.ProjectTemporaryFolderPath, ref table, openedLadder, false, tagProvider);
            Text = ProjectTitle;
            ShowLadderEditor();
            return opened;
        }

        /// <summary>
        /// Start by the HMI editor: its controller type and its project (or a new one) become this
        /// window's project.
        /// </summary>
        internal void StartFromHmiEditor()
        {
            NV4Communicator communicator = NV4Communicator.Instance;
            if (communicator.ErrorCodeAtInitialize != NV4IFReturnValue.Success)
            {
                return;
            }
            GlobalFunctions.PLCType = communicator.PLCType;
            if (communicator.GetOpenFileType() == NV4Communicator.EnumOpenFileType.NEW)
            {
                NewProject();
                ShowLadderEditor();
            }
            else
            {
                OpenProjectFile(communicator.OpenFileName);
            }
        }

        #region IWindLDRServerToWindLDR

        List<ProgramInfo> IWindLDRServerToWindLDR.GetProgramInfo()
        {
            return ladder.AllPrograms.Select(program => new ProgramInfo() { ProgramID = program.ID, ProgramName = ladder.GetProgramIDName(program) }).ToList();
        }

        /// <summary>
        /// The instance started with /SUB is ready: the wait in StartWindLDR ends.
        /// </summary>
        void IWindLDRServerToWindLDR.CompleteInitializeWindLDR()
        {
            WindLDRCommunicator.Instance.CloseProgress();
        }

        /// <summary>
        /// The first instance is done with this one: it ends after the reply.
        /// </summary>
        void IWindLDRServerToWindLDR.ExitWindLDR()
        {
            BeginInvoke(new MethodInvoker(Application.Exit));
        }

        bool IWindLDRServerToWindLDR.OpenProject(string filePath)
        {
            return (bool)Invoke(new Func<bool>(() => OpenProjectFile(filePath)));
        }

        bool IWindLDRServerToWindLDR.IsFBD()
        {
            return GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram;
        }

        EnumPLCTypes IWindLDRServerToWindLDR.GetPLCType()
        {
            return ladder.GetPlc().GetPLCType();
        }

        bool IWindLDRServerToWindLDR.IsPartProtect()
        {
            return ((ILadder)ladder).PartProtectedRung >= 0;
        }

        /// <summary>
        /// Writes the main program's rungs into a file of the project's working folder and returns
        /// its path.
        /// </summary>
        string IWindLDRServerToWindLDR.WriteMainProgram()
        {
            string filePath = Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, ProgramFileName + ".main");
            using (FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                new LadderProgramSerializer(MainProgramFileVersion).WriteLadderProgram(file, ladder, symbolTable);
            }
            return filePath;
        }

        /// <summary>
        /// Brings the window with the given handle to the front when it is one of this program's.
        /// </summary>
        void IWindLDRServerToWindLDR.PassFocus(IntPtr windowHandle)
        {
            Control.FromHandle(windowHandle)?.FindForm()?.Activate();
        }

        #endregion

        #region IWindLDRServerToNV

        bool IWindLDRServerToNV.SetTagInfo(List<TagInfo> tagInfo)
        {
            return NV4Communicator.Instance.SetTagInfoFromNV4(tagProvider, tagInfo);
        }

        Tuple<List<TagInfo>, List<string>> IWindLDRServerToNV.GetTagInfo()
        {
            NV4Communicator.Instance.GetTagInfoToNV4(symbolTable, out List<TagInfo> tags, out List<string> exclusionTagNames);
            return Tuple.Create(tags, exclusionTagNames);
        }

        /// <summary>
        /// The HMI editor switched its controller: an FT1A project becomes an FTxJ one, others take the
        /// HMI controller type (and, for FTxJ, its byte order).
        /// </summary>
        bool IWindLDRServerToNV.ChangePLCType(int plcType, int endian)
        {
            NV4Communicator communicator = NV4Communicator.Instance;
            if (GlobalFunctions.IsFT1A(ladder.GetPlc().GetPLCType()))
            {
                return communicator.ChangePLCTypeForFT1AToFTxJ(plcType, ladder, this, endian);
            }
            if (communicator.ChangePLCTypeForHGxGV(plcType, ladder))
            {
                return true;
            }
            if (!communicator.ChangePLCTypeForFTxJ(plcType, ladder))
            {
                return false;
            }
            communicator.UpdateWindLDREndian(ladder, endian);
            return true;
        }

        #endregion

        #region IWindLDRServerToSimulator

        void IWindLDRServerToSimulator.StopAssociationSimulation()
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                if (simulationManager != null)
                {
                    StopSimulation();
                }
            }));
        }

        #endregion
    }
}
