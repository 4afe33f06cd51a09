using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// One preset range of expansion data registers: the values kept (as in the controller's
    /// ROM) for the registers from StartDataRegNumber on. Initialization writes them into the
    /// registers; a rising InitializeRelay does the same while running, a rising BackupRelay
    /// stores the registers' current values as the new presets. A negative relay number means
    /// the range has no such relay.
    /// </summary>
    public class SimulatorExDataRegister
    {
        private List<ushort> dataRegValues = new List<ushort>();
        private bool lastInitializeRelay;
        private bool lastBackupRelay;

        public SimulatorExDataRegister()
        {
            InitializeRelay = -1;
            BackupRelay = -1;
        }

        public int StartDataRegNumber { get; set; }

        public int InitializeRelay { get; set; }

        public int BackupRelay { get; set; }

        public void SetNumOfDataReg(int numOfDataReg)
        {
            dataRegValues = new List<ushort>(new ushort[numOfDataReg]);
        }

        public void SetDataRegValue(int index, ushort value)
        {
            dataRegValues[index] = value;
        }

        /// <summary>
        /// Writes every preset value into its data register.
        /// </summary>
        public void ExecuteIntialization(SimPLC simPLC)
        {
            for (int i = 0; i < dataRegValues.Count; i++)
            {
                simPLC.WriteWordOperand(EnumOperandTypes.DataRegister, StartDataRegNumber + i, dataRegValues[i]);
            }
        }

        /// <summary>
        /// Runs once a scan: acts on the rising edges of the initialize and backup relays.
        /// </summary>
        public void ExecuteRelaysOperation(SimPLC simPLC)
        {
            if (dataRegValues.Count == 0)
            {
                return;
            }
            bool initialize = (InitializeRelay >= 0) && simPLC.ReadBitOperand(EnumOperandTypes.InternalRelay, InitializeRelay);
            bool backup = (BackupRelay >= 0) && simPLC.ReadBitOperand(EnumOperandTypes.InternalRelay, BackupRelay);

            if (initialize && !lastInitializeRelay)
            {
                ExecuteIntialization(simPLC);
            }
            if (backup && !lastBackupRelay)
            {
                for (int i = 0; i < dataRegValues.Count; i++)
                {
                    dataRegValues[i] = simPLC.ReadWordOperand(EnumOperandTypes.DataRegister, StartDataRegNumber + i);
                }
            }
            lastInitializeRelay = initialize;
            lastBackupRelay = backup;
        }
    }
}
