/*
 * Builds request methods for FT2J and FT1J controllers on top of the base framing, each following
 * one path: check the connection, build a command, exchange it with SendMaintenanceData, validate
 * it with VerifyReply, then decode fields at fixed offsets of the reply. Decoded values come back
 * through out parameters that are set to a default first, so a caller gets the default whenever a
 * request fails or a field doesn't parse. ReadOpenSecDiagParameter chains the LA request with XML
 * parsing, and RequestToStartMonitor sends LH with mode 0x30 to obtain a port number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace PLCCommunication
{
    /// <summary>
    /// Every request needs a prior successful Open, since each returns false while IsOpened is
    /// false.
    /// </summary>
    public class FTxJMaintenanceComm : BaseMaintenanceComm
    {
        #region Virtual

        /// <summary>
        /// Request AB command
        /// </summary>
        /// <param name="readingMode">A <see cref="Byte"/>reading mode</param>
        /// <returns>True or False</returns>
        public virtual bool RequestABCommand(out byte readingMode)
        {
            // The default stays 0 on every failure path. It also stays 0 when the characters at
            // index 5 don't parse as hex, and in that case the method still returns true.
            readingMode = 0;

            if (!this.IsOpened())
            {
                return false;
            }

            byte[] replyData = this.SendMaintenanceData(this.CreateABCommandData());
            if (!this.VerifyReply(replyData, replyData.Length))
            {
                return false;
            }

            // Ok
            int offset = 5;
            byte fTxReadingMode;

            // Reads the two ASCII hex characters starting at index 5 of the stripped reply; for
            // example, "01" gives 1. A reply too short for them yields an empty string and so no
            // update.
            if (Byte.TryParse(ConvertToStringFromAsciiHexArray(replyData, offset, 2),
                System.Globalization.NumberStyles.HexNumber, null, out fTxReadingMode))
            {
                readingMode = fTxReadingMode;
            }

            return true;
        }

        /// <summary>
        /// Request AD command
        /// </summary>
        /// <param name="seriesID">A <see cref="Byte"/>series ID</param>
        /// <returns>True or False</returns>
        public virtual bool RequestADCommand(out byte seriesID)
        {
            // 255 is the value left for the caller when the request fails or the series characters
            // don't parse; GetSeriesIDFromCurrentPLCType gives the values to compare against.
            seriesID = 255;

            if (!this.IsOpened())
            {
                return false;
            }

            byte[] replyData = this.SendMaintenanceData(this.CreateADCommandData());
            if (!this.VerifyReply(replyData, replyData.Length))
            {
                return false;
            }

            // Ok
            int offset = 5;
            byte seriesPLC;

            if (Byte.TryParse(ConvertToStringFromAsciiHexArray(replyData, offset, 2),
                System.Globalization.NumberStyles.HexNumber, null, out seriesPLC))
            {
                seriesID = seriesPLC;
            }

            return true;
        }

        /// <summary>
        /// Gets the series id based on current plc type
        /// </summary>
        /// <param name="currentPLCType"> Current PLC type</param>
        /// <returns>Fx2J or Fx1J SeriesID(144 or 145)</returns>
        public static byte GetSeriesIDFromCurrentPLCType(EnumPLCTypes currentPLCType)
        {
            // Maps the two supported types to their series IDs, FX2J to 0x90 and FX1J to 0x91; any
            // other type throws ArgumentException.
            switch (currentPLCType)
            {
                case EnumPLCTypes.FX2J:
                    return SeriesID.FT2J;

                case EnumPLCTypes.FX1J:
                    return SeriesID.FT1J;

                default:
                    throw new ArgumentException(
                     string.Format("Unsupported PLC Type : {0}", currentPLCType));

            }
        }

        /// <summary>
        /// Converts the xml stream into dictionary
        /// </summary>
        /// <param name="replyXMLString">xml string</param>
        /// <returns>A <see cref="Dictionary"/>value</returns>
        protected Dictionary<string, string> XMLParseLACommandReply(string replyXMLString)
        {
            // Takes only the root's direct child elements, keyed by local name with their full
            // text content. Malformed XML, or two children with the same name, make the whole
            // result an empty dictionary.
            Dictionary<string, string> hmTags = new Dictionary<string, string>();
            try
            {
                XElement rootNode = XElement.Parse(replyXMLString);
                foreach (XElement itNode in rootNode.Elements())
                {
                    hmTags.Add(itNode.Name.LocalName, itNode.Value);
                }
            }
            catch
            {
                return new Dictionary<string, string>();
            }

            return hmTags;
        }

        /// <summary>
        /// Request LA command
        /// </summary>
        /// <param name="replyXMLString"> Returned from plc</param>
        /// <returns>True or False</returns>
        public virtual bool RequestLACommand(out string replyXMLString)
        {
            replyXMLString = string.Empty;

            if (!this.IsOpened())
            {
                return false;
            }

            byte[] loadReplyData = this.SendMaintenanceData(this.CreateLACommandData());
            if (!this.VerifyReply(loadReplyData, loadReplyData.Length))
            {
                return false;
            }

            // Ok
            try
            {
                // Bytes 5 and 6 hold the message length as a binary 16-bit value, not hex text;
                // BitConverter reads it in the host's byte order. The message itself starts at
                // index 7.
                byte[] lengthBuffer = new byte[2];
                Array.Copy(loadReplyData, 5, lengthBuffer, 0, lengthBuffer.Length);
                int messageLength = BitConverter.ToUInt16(lengthBuffer, 0);
                // A length larger than the bytes after index 7 rejects the reply instead of
                // copying past the end. A reply shorter than 7 bytes throws in Array.Copy and also
                // ends in false.
                if (messageLength > loadReplyData.Length - 7)
                {
                    return false;
                }

                byte[] messageData = new byte[messageLength];
                Array.Copy(loadReplyData, 7, messageData, 0, messageLength);

                replyXMLString = Encoding.ASCII.GetString(messageData);
                // Trailing NUL padding is removed so the text can be parsed as XML.
                replyXMLString = replyXMLString.TrimEnd(new char[] { '\0' });
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// acquire Open Sec Diag parameter.
        /// </summary>
        /// <param name="openSecDiag">A <see cref="int"/>value</param>
        /// <returns>true If it is successfull else false</returns>
        public virtual bool ReadOpenSecDiagParameter(out int openSecDiag)
        {
            openSecDiag = 0;

            string replyXmlString;
            if (!this.RequestLACommand(out replyXmlString))
            {
                return false;
            }

            // An unparsable reply gives an empty dictionary, which is treated the same as a
            // missing key.
            Dictionary<string, string> tags = XMLParseLACommandReply(replyXmlString);
            string openSecDiagKey = "open_Sec_Diag";

            // Any value other than the exact text "0" sets openSecDiag to 1, including empty text.
            // The method returns true even when the key is absent.
            if (tags.ContainsKey(openSecDiagKey) && tags[openSecDiagKey] != "0")
            {
                // need to send AO command
                openSecDiag = 1;
            }

            return true;
        }

        /// <summary>
        /// This function acquire the work item.
        /// </summary>
        /// <param name="userName">
        /// A <see cref="string"/>username
        /// </param>
        /// <param name="password">
        /// A <see cref="string"/>password
        /// </param>
        /// <returns>
        /// true if sccessful and false if not.
        /// </returns>
        public virtual bool ConfirmPassword(string userName, string password)
        {
            if (!this.IsOpened())
            {
                return false;
            }

            // The work item is fixed here and sent as the 8-character field "00004000".
            ushort workItem = 0x4000;

            // Success depends only on VerifyReply accepting the reply; no reply field is read.
            byte[] replayData = this.SendMaintenanceData(this.CreateAOCommandData(userName, password, workItem));
            if (!this.VerifyReply(replayData, replayData.Length))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function change PLC reading mode to get ready for monitoring.
        /// </summary>
        /// <param name="portNo">
        /// A <see cref="int"/>connected port number.
        /// </param>
        /// <returns>
        /// true if sccessful and false if not.
        /// </returns>
        public virtual bool RequestToStartMonitor(out int portNo)
        {
            // The default port is set before the connection check, so portNo carries it even when
            // the method returns false.
            portNo = PLCTypeDependentFunctionality.Instance.GetPortNumberForPassThrough();
            if (!this.IsOpened())
            {
                return false;
            }

            // Operation byte 0x30, sent as the characters "30".
            byte OperationMode = 0x30;

            byte[] replayData = this.SendMaintenanceData(this.CreateLHCommandData(OperationMode));
            if (!this.VerifyReply(replayData, replayData.Length))
            {
                return false;
            }

            ushort DestPortNo;
            int offset = 5;

            // Four ASCII hex characters from index 5 give the port; for example, "1F90" gives
            // 8080. If they don't parse, the default is kept and the method still returns true.
            if (ushort.TryParse(
                ConvertToStringFromAsciiHexArray(replayData, offset, 4),
                System.Globalization.NumberStyles.HexNumber,
                null,
                out DestPortNo))
            {
                portNo = DestPortNo;
            }

            return true;
        }

        #endregion

        // PLC SeriesID Values
        public static class SeriesID
        {
            /// <summary>
            /// Values returned by GetSeriesIDFromCurrentPLCType: 0x91 is 145 and 0x90 is 144.
            /// </summary>
            public const int FT1J = 0x91;
            public const int FT2J = 0x90;
        }
    }
}
