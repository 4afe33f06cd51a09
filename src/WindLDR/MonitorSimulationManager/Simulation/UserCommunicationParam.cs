/*
 * Holds the settings one user-communication instruction needs, plus a base class and a dispatcher
 * for basic ladder instructions. UserCommunicationParam carries the port, format bytes and BCC
 * options that the receive and transmit simulation read. BasicInstructionImpl keeps a list of
 * preset operands, and SimANDLOD maps coil type codes onto stack operations of the calculation
 * register.
 */
using System;
using System.Collections.Generic;

using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class UserCommunicationParam
    {
        #region attributes
        /// <summary>
        /// The raw format data, which receive and transmit walk in blocks keyed by the high nibble
        /// of each type byte.
        /// </summary>
        List<byte> data = new List<byte>();
        int portNo;
        int dataBytes; // Byte width of the Txd format data cannot be set and ignored | Rxd Format Use the data byte width for computation
        int noDataBlocks;
        bool bccAdd;
        int bccStart;
        bool bccModbus;
        bool bccTwocomp;
        #endregion

        #region propterties
        public int PortNo { get { return portNo; } set { portNo = value; } }

        public int DataBytes { get { return dataBytes; } set { dataBytes = value; } }

        public int NoDataBlocks { get { return noDataBlocks; } set { noDataBlocks = value; } }

        public List<byte> Data { get { return data; } set { data = value; } }

        public bool BccAdd { get { return bccAdd; } set { bccAdd = value; } }

        /// <summary>
        /// 1-based position of the first byte included in the BCC; the simulation subtracts one
        /// before indexing.
        /// </summary>
        public int BccStart { get { return bccStart; } set { bccStart = value; } }

        /// <summary>
        /// Selects the Modbus BCC: together with BccTwocomp it picks the ASCII sum form, otherwise
        /// the CRC-16 form.
        /// </summary>
        public bool BccModbus { get { return bccModbus; } set { bccModbus = value; } }

        // Turn on 2's complimentary of BCC preprocessing
        public bool BccTwocomp { get { return bccTwocomp; } set { bccTwocomp = value; } }

        #endregion
    }

    public class BasicInstructionImpl : InstructionImpl
    {
        /// <summary>
        /// Preset returns this same list rather than a copy, so callers can change it.
        /// </summary>
        protected List<MonitorOperand> presetOperands = new List<MonitorOperand>();

        public BasicInstructionImpl()
        {
        }
        public BasicInstructionImpl(Parameter parameter)
            : base(parameter)
        {
        }
        #region methods
        /// <summary>
        /// Operands are kept in the order added, and duplicates are not filtered.
        /// </summary>
        public void AddPresetOperand(MonitorOperand monitorOperand)
        {
            presetOperands.Add(monitorOperand);
        }
        #endregion

        #region properties
        public List<MonitorOperand> Preset
        {
            get { return presetOperands; }
        }
        #endregion
    }
    class SimANDLOD : BasicInstructionImpl
    {
        public SimANDLOD()
            : base()
        {
        }

        public SimANDLOD(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        /// <summary>
        /// Indicates the calculation status.
        /// </summary>
        /// <param name="a_SimPLC"></param>
        public override void Execute(SimPLC a_SimPLC)
        {
            // Coil type codes outside 1044 to 1048 leave the calculation register unchanged.
            switch (m_Parameter.CoilType)
            {
                case 1044: // ANDLOD
                    {
                        a_SimPLC.GetCalcRegister().ANDLOD();
                        break;
                    }
                case 1045: // ORLOD
                    {
                        a_SimPLC.GetCalcRegister().ORLOD();
                        break;
                    }
                case 1046: // BPS
                    {
                        a_SimPLC.GetCalcRegister().BPS();
                        break;
                    }
                case 1047: // BRD
                    {
                        a_SimPLC.GetCalcRegister().BRD();
                        break;
                    }
                case 1048: // BPP
                    {
                        a_SimPLC.GetCalcRegister().BPP();
                        break;
                    }
            }
        }
    }
}
