// Stand-in for the WCF contracts and data types shared with the HMI editor and HMI simulator programs
// (namespace WindOINV4.WCFNetNamedPipeService). INVServerToWindLDR and ISimulatorServerToWindLDR hold the
// operations this program calls; IWindLDRServerToNV and IWindLDRServerToSimulator (served by this program's
// main window) are used by the code only as type arguments, so they hold the operations that 018's
// NV4Communicator and SimulatorCommunicator offer to the other program.
namespace WindOINV4.WCFNetNamedPipeService
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// What this program reports to the HMI editor when it has started.
    /// </summary>
    [DataContract]
    public class WindLDRInit
    {
        [DataMember]
        public int processID;

        [DataMember]
        public int handle;

        [DataMember]
        public int errcode;
    }

    /// <summary>
    /// What this program reports to the HMI simulator when an association simulation has started.
    /// </summary>
    [DataContract]
    public class WindLDRAssociationInit : WindLDRInit
    {
        [DataMember]
        public string NamedPipePLCSendServerName;

        [DataMember]
        public string NamedPipePLCReceiveServerName;
    }

    /// <summary>
    /// One tag: device address, name and comment.
    /// </summary>
    [DataContract]
    public struct TagInfo
    {
        [DataMember]
        public string Address;

        [DataMember]
        public string Name;

        [DataMember]
        public string Comment;
    }

    /// <summary>
    /// Served by the HMI editor; called by this program.
    /// </summary>
    [ServiceContract]
    public interface INVServerToWindLDR
    {
        [OperationContract]
        void CompleteInitializeWindLDR(WindLDRInit init);

        [OperationContract]
        Tuple<List<TagInfo>, List<string>> GetTagInfo();
    }

    /// <summary>
    /// Served by the HMI simulator; called by this program.
    /// </summary>
    [ServiceContract]
    public interface ISimulatorServerToWindLDR
    {
        [OperationContract]
        void WindLDRSimulationStartupComplete(WindLDRAssociationInit init);

        [OperationContract]
        void StopAssociationSimulationFromWindLDR();

        [OperationContract]
        void DeviceOutOfRangeErrorFromWindLDR();
    }

    /// <summary>
    /// Served by this program's main window; called by the HMI editor.
    /// </summary>
    [ServiceContract]
    public interface IWindLDRServerToNV
    {
        /// <summary>
        /// Takes the HMI editor's tags into the tag table.
        /// </summary>
        [OperationContract]
        bool SetTagInfo(List<TagInfo> tagInfo);

        /// <summary>
        /// Gives the tags of the tag table and the tag names to leave out.
        /// </summary>
        [OperationContract]
        Tuple<List<TagInfo>, List<string>> GetTagInfo();

        /// <summary>
        /// Switches the project to another controller type and byte order.
        /// </summary>
        [OperationContract]
        bool ChangePLCType(int plcType, int endian);
    }

    /// <summary>
    /// Served by this program's main window; called by the HMI simulator.
    /// </summary>
    [ServiceContract]
    public interface IWindLDRServerToSimulator
    {
        /// <summary>
        /// Ends the association simulation from the simulator's side.
        /// </summary>
        [OperationContract]
        void StopAssociationSimulation();
    }
}
