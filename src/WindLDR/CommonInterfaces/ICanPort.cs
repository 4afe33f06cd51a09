/*
 * Cloneable port contract owning an undesignated data block and a list of data blocks, with port,
 * baud rate and address settings, that converts itself to and from byte arrays and keeps its
 * comments in a separate byte stream.
 */
using System.Collections.Generic;

namespace WindLDR.CommonInterfaces
{
    public interface ICanPort : System.ICloneable
    {
        ushort SpCode { get; set; }
        uint JumpSize { get; }
        ushort Reserved0 { get; }
        byte PortNumber { get; set; }
        byte CommunicationOptions { get; set; }
        byte TypeOfBaudRate { get; set; }
        byte FixedValueOfBaudRate { get; set; }
        byte NumberOfCa { get; }
        byte Address { get; set; }
        ulong DeviceName { get; set; }
        uint CAAddress { get; set; }
        uint BaudRateRegister { get; set; }
        uint OffsetOfUndeCa { get; set; }
        List<uint> OffsetList { get; }
        ICAData UndesignatedCA { get; }
        List<ICAData> CAList { get; }
        ushort Reserved3 { get; }

        uint Length { get; }

        void Init();
        byte[] GetBinaryCodes();
        /// <summary>
        /// Returns void, so it fills this port from the other one rather than making a new object
        /// as Clone does.
        /// </summary>
        void CopyFrom(ICanPort canPort);
        void ReadFromBinaryCodes(byte[] codes);

        void AddCA(ICAData ca);
        /// <summary>
        /// A block can be removed by its byte index or by instance; each overload reports the
        /// result as a bool.
        /// </summary>
        bool RemoveCA(byte idx);
        bool RemoveCA(ICAData ca);

        byte[] GetCommentBinaryCodes();
        /// <summary>
        /// index is passed by ref so the method can move the caller's read position within
        /// commentData.
        /// </summary>
        void ReadCommentFromBinaryCodes(byte[] commentData, ref int index);
    }
}
