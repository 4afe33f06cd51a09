using System.IO;
using CommonInterfaces;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.PLCCommunication;
using WindLDR.Serialization;

namespace WindLDR
{
    /// <summary>
    /// The Online commands of the main window that talk to the controller through the code's own
    /// dialogs: verify (the project against the controller's program), start and stop of the
    /// controller, and the operand data the controller's registers are read from and written to.
    /// </summary>
    public partial class MainForm
    {
        private IConnection operandDataConnection;

        /// <summary>
        /// File name of the code file the verify converts the project's ladder into.
        /// </summary>
        private const string VerifyCodeFileName = "$$VERIFY$$.COD";

        /// <summary>
        /// The dialog manager of the online dialogs, with the main window's conversion of the
        /// ladder and its connection to the controller.
        /// </summary>
        private dialogManager CreateOnlineDialogManager()
        {
            return new dialogManager()
            {
                DelConvertLadderToMnemonics = ConvertLadderToCodeFile,
                DelConvertCircuitToCodeFile = ConvertFbdToCodeFile,
                MainControllerMakeConnectionWithPLC = MakeConnectionWithPLC,
                MainControllerCloseConnectionWithPLC = CloseConnectionWithPLC,
            };
        }

        /// <summary>
        /// Opens the verify dialog for the open project (the ladder, or the FBD program's circuit).
        /// </summary>
        private void VerifyProgram()
        {
            StopMonitor();
            CreateOnlineDialogManager().ShowVerifyProgramDialog(this, UserProgram);
        }

        /// <summary>
        /// The program the online commands work on: the FBD editor's circuit, or the ladder.
        /// </summary>
        private IProgramEditor UserProgram
        {
            get { return fbdEditor != null ? fbdEditor.ScreenManager.GetMainCircuitDaigram() : (IProgramEditor)ladder; }
        }

        /// <summary>
        /// Converts a ladder into its mnemonics and writes its code file in the project's working
        /// folder; codeFileName gets the file's path.
        /// </summary>
        private bool ConvertLadderToCodeFile(ILadder program, ref string codeFileName, bool convertWithComments, bool updateLadderWithCommentSize, bool checkCmtFileSize)
        {
            MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            if (!new LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(program, symbolTable, true))
            {
                return false;
            }
            codeFileName = Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, VerifyCodeFileName);
            return new LadderSerialiser().WriteCodeFile(codeFileName, program, symbolTable, convertWithComments);
        }

        /// <summary>
        /// Starts (run) or stops the controller.
        /// </summary>
        private void StartStopPLC(bool start)
        {
            RequestPLC(protocol => start ? protocol.StartPLC(CommunicationConstants.MaxStartTimeOut) : protocol.StopPLC(CommunicationConstants.MaxStopTimeOut),
                start ? "The PLC could not be started." : "The PLC could not be stopped.");
        }

        /// <summary>
        /// The operand data of the project (its operand data backups), read from and written to
        /// the controller.
        /// </summary>
        private void ShowOperandData()
        {
            CreateOnlineDialogManager().ShowOperandDataListDialog(ladder, false, symbolTable);
        }

        private bool MakeConnectionWithPLC(ref IProtocol protocol, bool showMessage)
        {
            IConnectionManager connectionManager = new ConnectionManager();
            operandDataConnection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
            protocol = connectionManager.GetProtocol(GlobalFunctions.PLCType);
            return protocol.MakeConnectionWithPLC(false, showMessage);
        }

        private bool CloseConnectionWithPLC()
        {
            return operandDataConnection == null || operandDataConnection.Close();
        }
    }
}
