namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function area settings of the FC4A models. The FC4A configuration dialog writes the
    /// members below; the members shared with FC5A live in FAS.
    /// </summary>
    public class FAS_FC4A : FAS
    {
        #region Class Data Members

        private byte[] _specialInputGroup = new byte[4];
        private byte[] _hscComparisonOutputGroup = new byte[4];

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="plcType">PLC type setting value</param>
        public FAS_FC4A(int plcType) : base(plcType)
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

        public override bool IsFC4A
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
        /// Memory cartridge download flags: 0x80 download enabled, 0x40 with the data memory
        /// devices (MemoryCartridgeSetting.dataMemoryDevice).
        /// </summary>
        public byte MemoryCatridgeDownload { get; set; }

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
    }
}
