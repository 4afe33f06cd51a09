using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Communication faults counted by the protocol; the value is the index of the count.
    /// </summary>
    public enum CommErrorType
    {
        CommErrorUnableToOpenComPort,
        CommErrorInvalidReplyCode,
        CommErrorSumCheckMismatch,
        CommErrorPLCReturnedNG,
        CommErrorTransactionIDMismatch,
        CommErrorTimeoutWaitingForReply
    }

    /// <summary>
    /// Result status of an exchange, used as a message icon.
    /// </summary>
    public enum ENUM_COMM_RESULTSTATUS
    {
        RESULTSTATUS_INFO = ErrorMessage.ShowInformation
    }

    /// <summary>
    /// Resource keys of the communication messages; the name is the key looked up in the string resources.
    /// 1 and 2 are the caption and title a PLCCommunicationError carries.
    /// </summary>
    public enum PlcCommunicationResourceId
    {
        None = 0,
        IDS_CommunicationError = 1,
        IDS_TimeoutWaitingForReply = 2,
        IDS_Download_ErrorMessage,
        IDS_ProgramUpload,
        IDS_UploadFailed,
        IDS_DownloadSucceeded,
        IDS_DownloadFailed,
        IDS_PROGRAM_DOWNLOAD_FAILED,
        IDS_DownloadDuringRunNoResponse,
        IDS_UploadSucceeded,
        IDS_TransmissionGarbled,
        IDS_NGCodeFc5aCpuPortError,
        IDS_MemoryCartrigeError,
        IDS_DownloadDuringRunSuccessful,
        IDS_UploadUserWebPagesFailed,
        IDS_OnlineTestWriteSuccessful,
        IDS_MONITOR_NO_RESPONCE,
        IDS_MONITOR_NO_DESC,
        IDS_DownloadDuringRunFailed,
        IDS_DownloadCableDisconnected,
        IDS_UploadUserWebPagesFailed_1,
        IDS_UNKNOWNS_ERROR_OCCURS,
        IDS_NGReplyReceived,
        IDS_IPConnectionFailed,
        IDS_DownloadUserWebPagesFailed,
        IDS_DownloadSucceededMessage,
        ADDITIONAL_MSG_FOR_MONITOR_NO_RESPONSE_FT1A
    }

    /// <summary>
    /// Counts communication errors (in the shared CommunicationError counts) and shows the communication messages.
    /// </summary>
    public class PLCCommunicationException
    {
        /// <summary>
        /// True after the port was found again by auto detection; no detection runs here, so it stays false.
        /// </summary>
        public bool IsAutoDetectionSuccessfull { get; private set; }

        public void IncrementErrorCount(CommErrorType errorType)
        {
            CommunicationError.IncrementErrorCount((int)errorType);
        }

        /// <summary>
        /// Counts an NG reply under its generic code (see GenericNGCodeFromAckCode).
        /// </summary>
        public void IncrementNGErrorCount(uint genericCode)
        {
            CommunicationError.IncrementErrorCount((int)Math.Min(genericCode, CommunicationConstantsMaxIndex));
        }

        /// <summary>
        /// Generic count index of the two-digit NG code of an ACK reply: codes start after the CommErrorType counts.
        /// </summary>
        public uint GenericNGCodeFromAckCode(uint ackCode)
        {
            return Math.Min((uint)CommErrorType.CommErrorTimeoutWaitingForReply + 1 + ackCode, CommunicationConstantsMaxIndex);
        }

        /// <summary>
        /// Generic count index of the one-digit error code of a NAK reply: the last eight counts.
        /// </summary>
        public uint GenericNGCodeFromNackCode(uint nackCode)
        {
            return CommunicationConstantsMaxIndex - 7 + Math.Min(nackCode, 7);
        }

        private const uint CommunicationConstantsMaxIndex = 47;

        public void ShowErrorMessage(PlcCommunicationResourceId message)
        {
            Show(PlcCommunicationResourceId.IDS_CommunicationError, Text(message), MessageBoxIcon.Error);
        }

        public void ShowErrorMessage(PlcCommunicationResourceId message, string detail)
        {
            Show(PlcCommunicationResourceId.IDS_CommunicationError, Text(message) + Environment.NewLine + detail, MessageBoxIcon.Error);
        }

        public void ShowErrorMessage(PlcCommunicationResourceId caption, PlcCommunicationResourceId title, int icon)
        {
            Show(caption, Text(title), Icon(icon));
        }

        public void ShowErrorMessage(PlcCommunicationResourceId caption, PlcCommunicationResourceId title, ErrorMessage icon)
        {
            ShowErrorMessage(caption, title, (int)icon);
        }

        public void ShowErrorMessage(PlcCommunicationResourceId caption, PlcCommunicationResourceId title, eTaskDialogIcon icon)
        {
            Show(caption, Text(title), icon == eTaskDialogIcon.Information ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
        }

        public void ShowMessage(PlcCommunicationResourceId caption, PlcCommunicationResourceId title, int messageType, bool autoDetection, int icon)
        {
            Show(caption, Text(title), Icon(icon));
        }

        /// <summary>
        /// Shows title and message under caption.
        /// </summary>
        public void ShowMessage(PlcCommunicationResourceId caption, PlcCommunicationResourceId title, PlcCommunicationResourceId message, int messageType, bool autoDetection, int icon)
        {
            Show(caption, Text(title) + Environment.NewLine + Text(message), Icon(icon));
        }

        public void ShowMessage(PlcCommunicationResourceId caption, PlcCommunicationResourceId title, PlcCommunicationResourceId message, MessageType messageType, bool autoDetection, ErrorMessage icon)
        {
            ShowMessage(caption, title, message, (int)messageType, autoDetection, (int)icon);
        }

        public void ShowMessage(PlcCommunicationResourceId caption, PlcCommunicationResourceId title, PlcCommunicationResourceId message, eTaskDialogButton buttons, bool autoDetection, eTaskDialogIcon icon)
        {
            Show(caption, Text(title) + Environment.NewLine + Text(message), icon == eTaskDialogIcon.Information ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
        }

        private static string Text(PlcCommunicationResourceId id)
        {
            return id == PlcCommunicationResourceId.None ? string.Empty : XMLResourceManager.Default.GetMLString(id.ToString(), id.ToString());
        }

        private static MessageBoxIcon Icon(int icon)
        {
            switch (icon)
            {
                case (int)ErrorMessage.ShowInformation:
                    return MessageBoxIcon.Information;
                case (int)ErrorMessage.ShowWarning:
                    return MessageBoxIcon.Warning;
                default:
                    return MessageBoxIcon.Error;
            }
        }

        /// <summary>
        /// Transfers run on worker threads: the message is shown on the thread of the program's
        /// first window, which owns the windows.
        /// </summary>
        private static void Show(PlcCommunicationResourceId caption, string text, MessageBoxIcon icon)
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
            {
                owner.Invoke(new Action(() => MessageBox.Show(owner, text, Text(caption), MessageBoxButtons.OK, icon)));
                return;
            }
            MessageBox.Show(text, Text(caption), MessageBoxButtons.OK, icon);
        }
    }
}
