/*
 * Defines the numeric message IDs that the communicators use as IComMessage MsgID values and as
 * case labels in their name resolvers.
 */
namespace WindLDR.CommunicationManager.TCE
{
    /// <summary>
    /// WindLDR Messages
    /// </summary>
    public class WindLDRMessages
    {
        /// <summary>
        /// WM_USER is the standard Windows base for application-defined messages, 0x400 or 1024.
        /// Each ID below is an offset from it, so WM_OPEN_PROJECT = 1024 + 5001 = 6025.
        /// </summary>
        public const int WM_USER = 0x400;

        /// <summary>
        /// Because these are const, their values are copied into any assembly that references them
        /// when it compiles, so changing a value means rebuilding those assemblies. Two IDs used in
        /// the same switch must differ, since a repeated value is a duplicate case label and will
        /// not compile.
        /// </summary>
        public const int WM_OPEN_PROJECT = WM_USER + 5001;
        public const int WM_CREATE_PROJECT = WM_USER + 5002;
        public const int WM_SAVE_PROJECT = WM_USER + 5003;
        public const int WM_SAVEAS_PROJECT = WM_USER + 5004;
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
        public const int WM_GRID_CELL_CLICK = WM_USER + 5021;
        public const int WM_REFRESH_OPERAND_COMBO = WM_USER + 5022;
        public const int WM_GET_TAG_FILES = WM_USER + 5023;
        public const int WM_GET_MODEL_TYPE = WM_USER + 5027;  // Gets the project model type.

        public const int WM_LDR_PROGRAM_FILE_MODIFIED = WM_USER + 5028;

        public const int WM_SHOW_TCE = WM_USER + 5029;

        public const int WM_UPDATE_PROGRAM_FILE = WM_USER + 5030;

        public const int WM_REPLACE_DEVICE = WM_USER + 5031;

        public const int WM_APPLICATION_LAUNCH = WM_USER + 5032;

        public const int WM_COMPONENT_TYPE_CHANGED = WM_USER + 5033;

        // Send when the Monitoring/Simulation starts.
        public const int WM_MONITORING_OR_SIMULATING_MODE_ON = WM_USER + 5035;
        // Send when the Monitoring/Simulation stops.
        public const int WM_MONITORING_OR_SIMULATING_MODE_OFF = WM_USER + 5036;

        /// <summary>
        /// Declaration order does not follow numeric order: 5024 and 5025 sit between offsets
        /// declared earlier. Check the whole list before choosing a new offset.
        /// </summary>
        public const int WM_AUTOSAVE_PROJECT = WM_USER + 5024;
        public const int WM_SET_AUTOSAVE_BACKUP_PATH = WM_USER + 5025;

        public const int WM_TEMP_FOLDER_PATH = WM_USER + 5052;

        public const int WM_CLOSE_PROJECT_STATUS = WM_USER + 5056;

        public const int WM_COMPILE_PROJECT = WM_USER + 5057;
        public const int WM_COMPILE_PROJECT_STATUS = WM_USER + 5058;

        public const int WM_NV_SAVE_PROJECT = WM_USER + 5053;

        /// <summary>
        /// These two use the 6000 range, giving 1024 + 6000 = 7024 and 7025.
        /// </summary>
        public const int WM_SHOW_LDR = WM_USER + 6000;
        public const int WM_UPDATE_DEVICE_WLR = WM_USER + 6001;

        public const int WM_MONITOR_FUNCTION = WM_USER + 5068;
        public const int WM_MONITOR_FUNCTION_STATUS = WM_USER + 5069;

        public const int WM_CHANGED_TYPE = WM_USER + 5072;

        public const int WM_EXIT_PROJECT = WM_USER + 5054;
        public const int WM_EXIT_PROJECT_STATUS = WM_USER + 5055;

        public const int WM_UPLOAD_PROJECT = WM_USER + 5059;
    }
}
