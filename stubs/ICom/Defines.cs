// Stand-in for the ICom messaging library (namespace ICom.Defines): message IDs and delegates.
// The shared IDs keep the values of 018 WindLDRMessages; the IDs only the TCE host uses take free values.
namespace ICom.Defines
{
    using System;
    using TCE.ICore.Interfaces;

    /// <summary>
    /// Returns the name of a message ID (for logging).
    /// </summary>
    public delegate string ResolveMsgDelegate(int MsgID);

    /// <summary>
    /// Called when the messenger fails to receive or deliver a message.
    /// </summary>
    public delegate void IComErrorHandlerDelegate(Exception ex);

    /// <summary>
    /// Handler of a subscribed message; Data and Tag are rebuilt as the subscribed type.
    /// </summary>
    public delegate bool IComMsgHandlerDelegate(ref IComSerialize Data, ref IComSerialize Tag);

    /// <summary>
    /// IDs of the messages between the programs.
    /// </summary>
    public static class MessageIDs
    {
        public const int WM_USER = 0x400;
        public const int WM_OPEN_PROJECT = WM_USER + 5001;
        public const int WM_SAVE_PROJECT = WM_USER + 5003;
        public const int WM_CLOSE_PROJECT = WM_USER + 5005;
        public const int WM_ADD_FILE = WM_USER + 5006;
        public const int WM_REMOVE_FILE = WM_USER + 5007;
        public const int WM_SET_PATH = WM_USER + 5008;
        public const int WM_SET_WORKING_PATH = WM_USER + 5009;
        public const int WM_UPDATE_DEVICE = WM_USER + 5010;
        public const int WM_PARENT_HWND = WM_USER + 5011;
        public const int WM_ADD_DEVICE = WM_USER + 5012;
        public const int WM_REMOVE_DEVICE = WM_USER + 5013;
        public const int WM_SHUTDOWN = WM_USER + 5014;
        public const int WM_CAPTION = WM_USER + 5015;
        public const int WM_TCE_STATE = WM_USER + 5016;
        public const int WM_ASSOCIATE_TAG_FILE = WM_USER + 5017;
        public const int WM_DISASSOCIATE_TAG_FILE = WM_USER + 5018;
        public const int WM_SET_LANGUAGE = WM_USER + 5019;
        public const int WM_REFRESH_CRW = WM_USER + 5020;
        public const int WM_REFRESH_OPERAND_COMBO = WM_USER + 5022;
        public const int WM_SHOW_TCE = WM_USER + 5029;
        public const int WM_REPLACE_DEVICE = WM_USER + 5031;
        public const int WM_SHOW_DEVICE_TYPE = WM_USER + 5037;
        public const int WM_TCE_HIDE_COLUMN = WM_USER + 5038;
        public const int WM_TCE_ADDRESS_READONLY = WM_USER + 5039;
        public const int WM_TCE_SHOW_ON_TOP = WM_USER + 5040;
        public const int WM_NV_MINIMIZED_OR_MAXIMIZED = WM_USER + 5041;
        public const int WM_IMPORT_FILE = WM_USER + 5042;
        public const int WM_SAVE_ABTAG_INFO = WM_USER + 5043;
        public const int WM_ABTAG_FILE_UPDATED = WM_USER + 5044;
        public const int WM_ABTAG_RENAMED = WM_USER + 5045;
        public const int WM_SAVE_ABTAGPROJECT = WM_USER + 5046;
        public const int WM_CLEAR_ABTAG_FILE = WM_USER + 5047;
        public const int WM_SAVEAS_ABTAGPROJECT = WM_USER + 5048;
        public const int WM_ABTAG_DELETE_CONFIRMATION = WM_USER + 5049;
        public const int WM_HIDE_TCE = WM_USER + 5050;
        public const int WM_CLOSE_TCE = WM_USER + 5051;
    }
}
