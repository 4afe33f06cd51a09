namespace WindLDR.DataClasses.ExpansionModules
{
    #region References
    using System;
    using System.Windows.Forms;
    using global::CommonClasses.DataClasses.ErrorLogHandler;
    using WindLDR.CommonInterfaces;
    using WindLDR.Globals.Enums;

    #endregion

    /// <summary>
    /// This class handles all the Clipboard related operations for the Device Editor
    /// </summary>
    public class ExpansionModuleClipboardManager
    {
        #region Constructors
        /// <summary>
        /// The manager holds no state; every access goes straight to the Windows clipboard.
        /// </summary>
        public ExpansionModuleClipboardManager()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// This property sets the data onto the Clipboard
        /// </summary>
        public IExpansionModuleClipboardDataObject DataObject
        {
            set
            {
                // The interface's type name is used as the clipboard format, and the getter reads
                // with the same string. For a custom format, the clipboard serializes the object,
                // so every object stored here must be [Serializable].
                Clipboard.SetData(typeof(IExpansionModuleClipboardDataObject).ToString(), value);
            }
            get
            {
                // Clipboard access can throw, for example when another process holds the clipboard
                // or the stored data cannot be deserialized. The getter logs the error and returns
                // null instead of passing the exception on.
                try
                {
                    // If there is no data in this format, the result is null, so callers must
                    // treat null as "nothing to paste".
                    if (Clipboard.ContainsData(typeof(IExpansionModuleClipboardDataObject).ToString()))
                        return (IExpansionModuleClipboardDataObject)Clipboard.GetData(typeof(IExpansionModuleClipboardDataObject).ToString());
                    else
                        return null;
                }
                catch(Exception ex)
                {
                    // The failure is logged as Information, not as an error, because a failed
                    // paste simply yields nothing.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Information));
                    return null;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// This class stores the expansion module data copied in the Expansion Module Editor.
    /// </summary>
    [Serializable]
    public class ExpansionEditorClipboardDataObject : IExpansionModuleClipboardDataObject
    {
        #region Fields

        private IFC6AExpansionModule expansionModule;
        /// <summary>
        /// The default buffer sizes are 128 bytes of module configuration and 16 bytes of cartridge
        /// configuration. The setters accept arrays of any length, including null.
        /// </summary>
        private byte[] moduleConfigData = new byte[128];
        private byte[] cartridgeConfigData = new byte[16];
        private IFC6AExpansionModule slot3Cartridge;
        /// <summary>
        /// -1 means no copy source line or cartridge has been set.
        /// </summary>
        private int copyFromLine = -1;
        private int cartridgeNoOfCopySrc = -1;
        /// <summary>
        /// These fields stay null until they are set, unlike the configuration buffers above.
        /// </summary>
        private byte[] communicationSettingData;
        private System.Collections.Generic.List<ushort>[] modbusInfoData;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public ExpansionEditorClipboardDataObject()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a value of expansion module.
        /// </summary>
        public IFC6AExpansionModule ExpansionModule
        {
            get { return this.expansionModule; }
            set { this.expansionModule = value; }
        }
        /// <summary>
        ///  Gets or sets a value of module config data.
        /// </summary>
        public byte[] ModuleConfigData
        {
            get { return this.moduleConfigData; }
            set { this.moduleConfigData = value; }
        }
        /// <summary>
        ///  Gets or sets a value of cartridge config data.
        /// </summary>
        public byte[] CartridgeConfigData
        {
            get { return this.cartridgeConfigData; }
            set { this.cartridgeConfigData = value; }
        }
        /// <summary>
        /// Gets or sets the slot3 cartridge.
        /// </summary>
        public IFC6AExpansionModule Slot3Cartridge
        {
            get { return this.slot3Cartridge; }
            set { this.slot3Cartridge = value; }
        }

        /// <summary>
        /// Specifies the line number where the copy is happening in the Expansion Module Editor
        /// </summary>
        public int CopyFromLine
        {
            get { return this.copyFromLine; }
            set { this.copyFromLine = value; }
        }
        /// <summary>
        /// Specifies the cartridge used during copy opeartion.
        /// </summary>
        public int CartridgeNoOfCopySrc
        {
            get { return this.cartridgeNoOfCopySrc; }
            set { this.cartridgeNoOfCopySrc = value; }
        }

        /// <summary>
        /// Gets or sets the communication settings in ExpansionProg mode.
        /// </summary>
        public byte[] CommunicationSettingData
        {
            get { return this.communicationSettingData; }
            set { this.communicationSettingData = value; }
        }

        /// <summary>
        /// Gets or sets the modbus info in ExpansionProg mode.
        /// </summary>
        public System.Collections.Generic.List<ushort>[] ModbusInfoData
        {
            get { return this.modbusInfoData; }
            set { this.modbusInfoData = value; }
        }
        #endregion
    }
}
