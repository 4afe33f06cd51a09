using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface contains all controls on the Communication(Grid) tab page in the FAS
    /// </summary>
    public interface IFASCommunicationGridTab
    {
        /// <summary>
        /// Gets the DataGridView corresponding to the port communcation mode
        /// </summary>
        DataGridView DgvPortCommunicationMode
        {
            // Only a getter, so implementers supply the grid and callers cannot replace it.
            get;
        }

        /// <summary>
        /// Gets the DataGridView corresponding to the port CAN mode
        /// </summary>
        DataGridView DgvPortCanMode
        {
            // Only a getter; this grid is used for CAN mode.
            get;
        }

        /// <summary>
        /// Funtion area settings object.
        /// </summary>
        FAS ObjFAS { get; }

        /// <summary>
        /// Ladder obejct
        /// </summary>
        ILadder Ladder { get; }

        /// <summary>
        /// Integer variable to hold combo box selected index.
        /// </summary>
        int IndexOfCommPort1Combo
        {
            // Holds the selected index of the port 1 combo box, which callers can set.
            get;

            set;
        }

        /// <summary>
        /// Integer variable to hold combo box selected index.
        /// </summary>
        int IndexOfCommPort2Combo
        {
            // Holds the selected index of the port 2 combo box, which callers can set.
            get;

            set;
        }

        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// 1 means communication with all function areas are enabled.
        /// </summary>
        byte[] ArrCommSelectInput { get; }

        /// <summary>
        /// Byte array of size 5, index value represnts each port.
        /// For values inputted by user.
        /// </summary>
        byte[] ArrCommTimeOver { get; }

        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// 1 means communication with all function areas are enabled. 
        /// </summary>
        byte[] ArrCommFormat { get; }

        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// </summary>
        byte[] ArrCommMode { get; }

        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// </summary>
        byte[] ArrCommDevice { get; }

        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// Contains no. of slaves for modbus master.
        /// </summary>
        byte[] ArrSlaves { get; }

        /// <summary>
        /// String array, index value represents each port.
        /// </summary>
        string[] ArrCommSlot { get; }

        /// <summary>
        /// String array, index value represents each port.
        /// </summary>
        string[] ArrEnableSettingDevise { get; }
        /// <summary>
        /// A single CAN setting byte that callers can read or write.
        /// </summary>
        byte CanSetting { get; set; }
        /// <summary>
        /// Byte array of size 5*5, index value represents each port.
        /// </summary>
        byte[,] ArrCommOptions { get; }

        /// <summary>
        /// Modbus data
        /// </summary>
        List<ushort> ModbusInfo { get; set; }

        /// <summary>
        /// Flag to determine whether to show error message box.
        /// </summary>
        bool RepeatFlag { get; set; }

        /// <summary>
        /// Button Ok event handler.
        /// </summary>
        /// <param name="sender">The button object.</param>
        /// <param name="e">Event arguments.</param>
        void btnDialogOK_Click(object sender, System.EventArgs e);
    }
}
