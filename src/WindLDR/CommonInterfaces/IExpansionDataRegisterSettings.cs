namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Interface to Expansion Data Register Settings objects
    /// </summary>
    public interface IExpansionDataRegisterSettings
    {
        #region Expansion Data register 1st Range

        /// <summary>
        /// "Use Preset for setting DR No. and quantity"
        /// </summary>
        bool UsePresetRange1 { get; set; }

        /// <summary>
        /// "Start DR No." setting
        /// </summary>
        short DrNoRange1 { get; set; }

        /// <summary>
        /// "Quantity" setting
        /// </summary>
        short QuantityRange1 { get; set; }

        /// <summary>
        /// "Use a special internal relay to store data to SD driver........"
        /// </summary>
        bool UseInitializingRelayRange1 { get; set; }

        /// <summary>
        /// Specified Initialization internal relay
        /// </summary>
        short InitializingRelayRange1 { get; set; }

        /// <summary>
        /// When storage data area is full (50000h to 501ff), it is 
        /// checked whether information in the specified internal relay 
        /// is written in LOG00000.CSV.
        /// </summary>
        bool UseBackupRelayRange1 { get; set; }

        /// <summary>
        /// Specified internal relay for backup
        /// </summary>
        short BackupRelayRange1 { get; set; }

        /// <summary>
        /// Datastore settings for expansion Data Register Range 1 - Data Registers
        /// </summary>
        ushort[] ArrExDataRegistersRange1 { get; set; }

        /// <summary>
        /// Kept beside ArrExDataRegistersRange1 as a second array for the same range, so changes to
        /// one are not implied to reach the other.
        /// </summary>
        ushort[] ArrDisplayExDataRegistersRange1 { get; set; }

        #endregion

        #region Expansion Data Register 2nd Range

        /// <summary>
        /// "Use Preset for setting DR No. and quantity"
        /// </summary>
        bool UsePresetRange2 { get; set; }

        /// <summary>
        /// "Start DR No." setting
        /// </summary>
        short DrNoRange2 { get; set; }

        /// <summary>
        /// "Quantity" setting
        /// </summary>
        short QuantityRange2 { get; set; }

        /// <summary>
        /// "Use a special internal relay to store data to SD driver........"
        /// </summary>
        bool UseInitializingRelayRange2 { get; set; }

        /// <summary>
        /// Specified Initialization internal relay
        /// </summary>
        short InitializingRelayRange2 { get; set; }

        /// <summary>
        /// When storage data area is full (50000h to 501ff), it is 
        /// checked whether information in the specified internal relay 
        /// is written in LOG00000.CSV.
        /// </summary>
        bool UseBackupRelayRange2 { get; set; }

        /// <summary>
        /// Specified internal relay for backup
        /// </summary>
        short BackupRelayRange2 { get; set; }

        /// <summary>
        /// Datastore settings for expansion Data Register Range 2 - Data Registers
        /// </summary>
        ushort[] ArrExDataRegistersRange2 { get; set; }
        /// <summary>
        /// Kept beside ArrExDataRegistersRange2 as a second array for the same range, so changes to
        /// one are not implied to reach the other.
        /// </summary>
        ushort[] ArrDisplayExDataRegistersRange2 { get; set; }

        #endregion

        /// <summary>
        /// Determine if there are changes in the Expansion Data
        /// </summary>
        bool SettingsChanged { get; set; }

        /// <summary>
        /// Takes a short count, so a range can hold at most 32767 registers.
        /// </summary>
        void InitializeExDataRegisterRange1(short count);

        void InitializeExDataRegisterRange2(short count);

        /// <summary>
        /// Returns a bool rather than an ordering, so it answers equality only, despite the name.
        /// </summary>
        bool CompareTo(IExpansionDataRegisterSettings otherExDataRegisterSettings);
    }
}
