/*
 * Contract for a cloneable data block holding settings, control registers, trigger and flag
 * values, send and receive message lists and a comment, written to and read from binary streams.
 */
using System.Collections.Generic;
using System.IO;

namespace WindLDR.CommonInterfaces
{
    public interface ICAData : System.ICloneable
    {
        ICASetting Setting { get; set; }
        uint RecvControlRegister { get; set; }
        ushort RecvAlartFlag { get; set; }
        ushort RecvReqTrigger { get; set; }
        uint SendControlRegister { get; set; }
        ushort SendTrigger { get; set; }
        ushort SendFlag { get; set; }
        ulong Reserved { get; }
        ushort SendMsgNumber { get; }
        ushort RecvMsgNumber { get; }
        /// <summary>
        /// Both lists are get-only, so callers change their contents in place rather than replacing
        /// them.
        /// </summary>
        List<ICASendMessage> SendMsgList { get; }
        List<ICARecvMessage> RecvMsgList { get; }
        string Comment { get; set; }

        ushort Length { get; }

        void WriteToBuffer(BinaryWriter writer);
        void ReadFromBinaryCodes(BinaryReader reader);

        /// <summary>
        /// Comments have their own write and read pair, separate from WriteToBuffer and
        /// ReadFromBinaryCodes, so a reader must call the read method that matches each write.
        /// </summary>
        void WriteCommentToBuffer(BinaryWriter writer);
        void ReadCommentFromBinaryCodes(BinaryReader reader);

    }
}
