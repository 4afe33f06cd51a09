namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function area settings of the FC5A slim (brick) models. The FC5A configuration dialogs
    /// write the members below; the members shared with FC4A live in FAS.
    /// </summary>
    public class FAS_FC5A_Brick : FAS
    {
        #region Class Data Members

        private byte[] _specialInputGroup = new byte[4];
        private byte[] _hscComparisonOutputGroup = new byte[4];
        private byte[][] _communicationOptions = { new byte[2], new byte[2], new byte[2] };
        private byte[][] _communicationSettingsPort = { new byte[5], new byte[5], new byte[5], new byte[5] };

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="plcType">PLC type setting value</param>
        public FAS_FC5A_Brick(int plcType) : base(plcType)
        {
        }

        /// <summary>
        /// Creates the zeroed settings image of functionAreaSize bytes, with no stop and no reset
        /// input (255, as the run/stop page stores an unused input).
        /// </summary>
        public override void InitializeFunctionAreaSetting()
        {
            arrFunctionAreaSettings = new byte[functionAreaSize];
            StopInput = ResetInput = 0xFF;
        }

        public override bool IsFC5ABrick
        {
            get
            {
                return true;
            }
        }

        public byte SpecialInputGroup1 { get { return _specialInputGroup[0]; } set { _specialInputGroup[0] = value; } }
        public byte SpecialInputGroup2 { get { return _specialInputGroup[1]; } set { _specialInputGroup[1] = value; } }
        public byte SpecialInputGroup3 { get { return _specialInputGroup[2]; } set { _specialInputGroup[2] = value; } }
        public byte SpecialInputGroup4 { get { return _specialInputGroup[3]; } set { _specialInputGroup[3] = value; } }

        public byte HSCComparisonOutputGroup1 { get { return _hscComparisonOutputGroup[0]; } set { _hscComparisonOutputGroup[0] = value; } }
        public byte HSCComparisonOutputGroup2 { get { return _hscComparisonOutputGroup[1]; } set { _hscComparisonOutputGroup[1] = value; } }
        public byte HSCComparisonOutputGroup3 { get { return _hscComparisonOutputGroup[2]; } set { _hscComparisonOutputGroup[2] = value; } }
        public byte HSCComparisonOutputGroup4 { get { return _hscComparisonOutputGroup[3]; } set { _hscComparisonOutputGroup[3] = value; } }

        /// <summary>
        /// Communication options of ports 3 to 5, two bytes each.
        /// </summary>
        public byte[] CommunicationOptions3 { get { return _communicationOptions[0]; } set { _communicationOptions[0] = value; } }
        public byte[] CommunicationOptions4 { get { return _communicationOptions[1]; } set { _communicationOptions[1] = value; } }
        public byte[] CommunicationOptions5 { get { return _communicationOptions[2]; } set { _communicationOptions[2] = value; } }

        /// <summary>
        /// Communication settings of ports 3 to 5: select input, time over, format, mode and
        /// device number.
        /// </summary>
        public byte[] CommunicationSettingsPort3 { get { return _communicationSettingsPort[0]; } set { _communicationSettingsPort[0] = value; } }
        public byte[] CommunicationSettingsPort4 { get { return _communicationSettingsPort[1]; } set { _communicationSettingsPort[1] = value; } }
        public byte[] CommunicationSettingsPort5 { get { return _communicationSettingsPort[2]; } set { _communicationSettingsPort[2] = value; } }
        public byte[] CommunicationSettingsPort6 { get { return _communicationSettingsPort[3]; } set { _communicationSettingsPort[3] = value; } }

        /// <summary>
        /// The 11 reserved bytes of the settings (kept zero).
        /// </summary>
        public byte[] Reserved11 { get; set; } = new byte[11];

        /// <summary>
        /// Whether this model can download from a memory cartridge, and whether it can prohibit
        /// the upload of the cartridge, as its controller type states.
        /// </summary>
        public bool IsMemoryCartridgeDownloadSupported()
        {
            return WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.GetInstance(GetPLCTypeAsEnum()).SupportsMemoryCartridge();
        }

        public bool IsProhibitingUploadSupported()
        {
            return WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.GetInstance(GetPLCTypeAsEnum()).SupportsMemoryCartridgeOfUpload();
        }

        /// <summary>
        /// System version the program needs (1 for the first version, 5 with the newer
        /// functions).
        /// </summary>
        public byte SystemVersion { get; set; }

        /// <summary>
        /// The settings image.
        /// </summary>
        public byte[] FunctionAreaSettings { get { return arrFunctionAreaSettings; } }
    }
}
