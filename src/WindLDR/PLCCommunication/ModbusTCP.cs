/*
 * Wraps maintenance data in a Modbus TCP frame whose function code is the ASCII constant, sends it
 * over any IConnection, and unwraps the reply. Send advances a 16-bit transaction ID stored on the
 * instance. Recv has to run on the same instance after Send, because checkFormat rejects a reply
 * that doesn't carry the current ID. Two-byte fields are written by reversing BitConverter's
 * bytes, which gives big-endian order on a little-endian host. Each sent and received frame is
 * written to the communication log.
 */
#region Namespaces
using System.Collections.Generic;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Objects;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using System;
using System.Windows.Forms;
#endregion

namespace WindLDR.PLCCommunication
{
	public class ModbusTCP
	{
		/// <summary>
		/// Starts at 0, so the first Send uses ID 1.
		/// </summary>
		public ushort TransactionID { get; private set; }

		protected PLCCommunicationException plcCommException = new PLCCommunicationException();

		XMLResourceManager xmlResourceManager;

		public ModbusTCP()
		{
			xmlResourceManager = XMLResourceManager.Default;
		}

		/// <summary>
		/// Wraps from 0xFFFF back to 0 with an explicit test, so it never overflows even in a
		/// checked context.
		/// </summary>
		private void IncrementTransactionID()
		{
			if (this.TransactionID == 0xFFFF)
			{
				this.TransactionID = 0;
			}
			else
			{
				this.TransactionID++;
			}
		}

		/// <summary>
		/// Frame layout: 2-byte transaction ID, 2 zero bytes, 2-byte length, unit ID, function code
		/// 'A', 2-byte data length, then the data. For example, 3 data bytes make a 13-byte frame.
		/// </summary>
		public int Send(IConnection connection, byte[] maintenanceData)
		{
			List<byte> frame = new List<byte>();

			IncrementTransactionID();
			// Put TransactionID
			byte[] tmp = BitConverter.GetBytes(this.TransactionID);
			Array.Reverse(tmp);
			frame.AddRange(tmp);
			// Put 16 bit fixed data
			frame.Add(0x00);
			frame.Add(0x00);
			// Put Length
			tmp = BitConverter.GetBytes((ushort)(maintenanceData.Length + 4));
			// The length covers the unit ID, the function code, the inner length and the data, so
			// 3 data bytes give 7.
			Array.Reverse(tmp);
			frame.AddRange(tmp);
			// Put UnitID
			frame.Add((byte)GlobalObjects.CommSettings.EthernetComm.DeviceNumber);
			// Put Function Code
			frame.Add(CommunicationConstants.ASCII);
			// Put Length
			tmp = BitConverter.GetBytes((ushort)(maintenanceData.Length));
			Array.Reverse(tmp);
			frame.AddRange(tmp);
			// Put DATA
			frame.AddRange(maintenanceData);

			// Send 
			if (connection.Write(frame.ToArray(), frame.Count) != frame.Count)
			{
				// The connection returns the byte count on success; any other value is treated as
				// a failed send.
				return CommunicationConstants.CommunicationERROR;
			}
            // Only frames that were fully written are logged.
            ErrorLogHandler.Instance.AddCommunicationLog("ModbusTCP[Send]", frame.ToArray());
            return CommunicationConstants.CommunicationSuccessFull;
		}

		/// <summary>
		/// Reads the 6-byte header, then as many bytes as the header's length field says, checks
		/// the frame, and returns the data after the 10-byte prefix. A short read returns -1. A
		/// slave exception reply throws from checkFormat instead of returning.
		/// </summary>
		public int Recv(IConnection connection, ref byte[] maintenanceData)
		{
			List<byte> frame = new List<byte>();
			byte[] nextSize = new byte[6];

			// Emptied first, so every failure path leaves the caller with an empty array rather
			// than stale data.
			maintenanceData = new byte[0];
			// Receive Response Header
			if (connection.ReadBySize(ref nextSize, 6) != 6)
			{
				return -1;
			}
			frame.AddRange(nextSize);
			// Get Length
			Array.Reverse(nextSize, 4, 2);
			// Bytes 4-5 of the header, reversed into host order above, hold the count of bytes
			// still to come.
			int length = BitConverter.ToUInt16(nextSize, 4);
			// At least the unit ID, function code and inner length (4 bytes) must follow.
			if (length < 4)
			{
				return CommunicationConstants.CommunicationERROR;
			}

			// Receive Remain Data
			Array.Resize(ref nextSize, length);
			// The header buffer is reused at the new size and overwritten by the rest of the
			// frame.
			if (connection.ReadBySize(ref nextSize, length) != length)
			{
				return -1;
			}
			frame.AddRange(nextSize);
            ErrorLogHandler.Instance.AddCommunicationLog("ModbusTCP[Recv]", frame.ToArray());
            // Check Format
            if (!checkFormat(connection, frame.ToArray()))
			{
				return CommunicationConstants.CommunicationERROR;
			}

			// The data is the length minus the 4 bytes after the header, taken from offset 10. For
			// example, a length of 7 yields bytes 10-12. The inner length at bytes 8-9 is not
			// checked.
			Array.Resize(ref maintenanceData, length - 4);
			frame.CopyTo(10, maintenanceData, 0, length - 4);

			return CommunicationConstants.CommunicationSuccessFull;
		}
        
		/// <summary>
		/// Returns false on a transaction ID mismatch, a nonzero protocol ID, or an unexpected
		/// function code. It throws when the slave sent an exception reply.
		/// </summary>
		private bool checkFormat(IConnection connection, byte[] targetData)
		{
			// Reverses the ID bytes in place. This only touches the ToArray copy passed in, not
			// the frame list in Recv.
			Array.Reverse(targetData, 0, 2);
			// Transaction ID チェック
			if (BitConverter.ToUInt16(targetData, 0) != this.TransactionID)
			{
				plcCommException.IncrementErrorCount(CommErrorType.CommErrorTransactionIDMismatch);
				return false;
			}
			// Protocol ID チェック
			if (BitConverter.ToUInt16(targetData, 2) != 0)
			{
				return false;
			}
			// Exception チェック
			if (targetData[7] == (CommunicationConstants.ASCII | 0x80))
			{
				// On an exception reply, the connection is closed, the NG count is raised, and a
				// message box is shown before the exception is thrown.
				connection.Close();
				plcCommException.IncrementNGErrorCount(11);
				string errMsg = xmlResourceManager.GetMLString("ERROR_SLAVE_UNSUPPORT_MODBUS_TCP_OVER_MAINTENANCE");
                MessageBox.Show(errMsg, xmlResourceManager.GetMLString("WINDLDR_0"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw new Exception(errMsg);
			}
			else if (targetData[7] != CommunicationConstants.ASCII)
			{
				return false;
			}

			return true;
		}
	}
}
