using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Data class for Auto write setting.
    /// </summary>
    public class AutoWriteSettings : IAutoWriteSettings
    {
        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AutoWriteSettings()
        {
        }

        #endregion Constructor

        #region Implements: IAutoWriteSettings

        /// <summary>
        /// Indicates whether the auto write with PLC Powered setting is checked.
        /// </summary>
        public bool IsPLCPoweredOn
        {
            get { return this.isPLCPoweredOn; }
            set { this.isPLCPoweredOn = value; }
        }

        /// <summary>
        /// Specifies the PLC power supply start target number.
        /// </summary>
        public int PlcPoweredStartNo
        {
            get { return this.plcPoweredStartNo; }
            set { this.plcPoweredStartNo = value; }
        }

        /// <summary>
        /// Specifies the PLC power supply end target number.
        /// </summary>
        public int PlcPoweredEndtNo
        {
            get { return this.plcPoweredEndtNo; }
            set { this.plcPoweredEndtNo = value; }
        }

        /// <summary>
        /// Indicates whether the auto write with PLC User Program Download completion setting is checked.
        /// </summary>
        public bool IsUserProgramDWCompleted
        {
            get { return this.isUserProgramDWCompleted; }
            set { this.isUserProgramDWCompleted = value; }
        }

        /// <summary>
        /// Specifies the PLC Down Load start target number.
        /// </summary>
        public int PlcDWStartNo
        {
            get { return this.plcDWStartNo; }
            set { this.plcDWStartNo = value; }
        }

        /// <summary>
        /// Specifies the PLC Down Load end target number.
        /// </summary>
        public int PlcDWEndNo
        {
            get { return this.plcDWEndNo; }
            set { this.plcDWEndNo = value; }
        }

        /// <summary>
        /// Indicates whether the auto write with "PLC Running Transition" setting is checked.
        /// </summary>
        public bool IsPLCRunning
        {
            get { return this.isPLCRunning; }
            set { this.isPLCRunning = value; }
        }

        /// <summary>
        /// Specifies the "PLC Running Transition" start target number.
        /// </summary>
        public int PlcRunningStartNo
        {
            get { return this.plcRunningStartNo; }
            set { this.plcRunningStartNo = value; }
        }

        /// <summary>
        /// Specifies the "PLC Running Transition" end target number.
        /// </summary>
        public int PlcRunningEndNo
        {
            get { return this.plcRunningEndNo; }
            set { this.plcRunningEndNo = value; }
        }

        /// <summary>
        /// Indicates whether the auto write with data is loss, which is made from error factors of data, that setting is checked.
        /// </summary>
        public bool IsDataError
        {
            get { return this.isDataError; }
            set { this.isDataError = value; }
        }

        /// <summary>
        /// Specifies the "data is loss" start target number.
        /// </summary>
        public int DataErrorStartNo
        {
            get { return this.dataErrorStartNo; }
            set { this.dataErrorStartNo = value; }
        }

        /// <summary>
        /// Specifies the "data is loss" end target number.
        /// </summary>
        public int DataErrorEndNo
        {
            get { return this.dataErrorEndNo; }
            set { this.dataErrorEndNo = value; }
        }

        /// <summary>
        /// Method returns deep copy of this AutoWriteSettings.
        /// </summary>
        /// <returns>Deep copy of the AutoWriteSettings.</returns>
        public IAutoWriteSettings DeepClone()
        {
            // Copies every field, including the ranges of disabled triggers, so turning a trigger
            // on later gets back its last range.
            IAutoWriteSettings clone = new AutoWriteSettings();
            clone.IsPLCPoweredOn = this.isPLCPoweredOn;
            clone.PlcPoweredStartNo = this.plcPoweredStartNo;
            clone.PlcPoweredEndtNo = this.plcPoweredEndtNo;
            clone.IsUserProgramDWCompleted = this.isUserProgramDWCompleted;
            clone.PlcDWStartNo = this.plcDWStartNo;
            clone.PlcDWEndNo = this.plcDWEndNo;
            clone.IsPLCRunning = this.isPLCRunning;
            clone.PlcRunningStartNo = this.plcRunningStartNo;
            clone.PlcRunningEndNo = this.plcRunningEndNo;
            clone.IsDataError = this.isDataError;
            clone.DataErrorStartNo = this.dataErrorStartNo;
            clone.DataErrorEndNo = this.dataErrorEndNo;
            return clone;
        }

        #endregion Implements: IAutoWriteSettings

        #region Field

        /// <summary>
        /// Every trigger starts disabled with the range 1 to 1. Nothing here checks that start is
        /// less than or equal to end.
        /// </summary>
        private bool isPLCPoweredOn = false;
        private int plcPoweredStartNo = 1;
        private int plcPoweredEndtNo = 1;
        private bool isUserProgramDWCompleted = false;
        private int plcDWStartNo = 1;
        private int plcDWEndNo = 1;
        private bool isPLCRunning = false;
        private int plcRunningStartNo = 1;
        private int plcRunningEndNo = 1;
        private bool isDataError = false;
        private int dataErrorStartNo = 1;
        private int dataErrorEndNo = 1;

        #endregion Field
    }
}
