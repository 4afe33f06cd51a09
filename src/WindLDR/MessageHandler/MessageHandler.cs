using System;
using System.Windows.Forms;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MessageHandler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.MessageHandler
{
    /// <summary>
    /// Central error reporting: holds the message list that the running job fills and shows
    /// messages and exceptions to the user.
    /// </summary>
    public class MessageHandler : IMessageHandler
    {
        private static readonly MessageList currentMessageList = new MessageList { MessageListType = ListType.Compilation };

        /// <summary>
        /// The list that conversion and validation report their messages to.
        /// </summary>
        public static IMessageList GetCurrentMessageList()
        {
            return currentMessageList;
        }

        /// <summary>
        /// Shows a message to the user at once, with the icon of its severity.
        /// </summary>
        public static DialogResult AddMessageBoxItem(string message, string title, Severity severity)
        {
            return MessageBox.Show(message, title, MessageBoxButtons.OK, GetIcon(severity));
        }

        /// <summary>
        /// Brings the messages in line with the ladder after a conversion: each message of a program
        /// takes the current name of that program, and messages of programs that are gone are
        /// dropped. Messages that belong to no program (settings checks) stay as they are.
        /// </summary>
        public static void SynchronizeMessageList(ILadder ladder)
        {
            if (ladder == null)
            {
                return;
            }
            MessageList kept = new MessageList();
            for (int index = 0; index < currentMessageList.Count(); index++)
            {
                IError error = currentMessageList.GetMessage(index);
                if (error.ProgramName != null)
                {
                    if (ladder.GetCurrentProgram(error.ProgramID) == null)
                    {
                        continue;
                    }
                    error.ProgramName = ladder.GetProgramIDName(error.ProgramID);
                }
                kept.AddMessage(error);
            }
            currentMessageList.Clear();
            for (int index = 0; index < kept.Count(); index++)
            {
                currentMessageList.AddMessage(kept.GetMessage(index));
            }
        }

        /// <summary>
        /// Shows an exception raised in a module with its module and error number.
        /// </summary>
        public DialogResult ErrorHandler(Int32 moduleId, Int32 ErrorId, BaseException baseException)
        {
            string title = XMLResourceManager.Default.GetMLString("IDS_WINDLDR");
            string message = string.Format("{0} ({1}-{2})", baseException != null ? baseException.Message : string.Empty, moduleId, ErrorId);
            return MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static MessageBoxIcon GetIcon(Severity severity)
        {
            switch (severity)
            {
                case Severity.Fatal:
                case Severity.Error:
                    return MessageBoxIcon.Error;
                case Severity.Warning:
                    return MessageBoxIcon.Warning;
                default:
                    return MessageBoxIcon.Information;
            }
        }
    }
}
