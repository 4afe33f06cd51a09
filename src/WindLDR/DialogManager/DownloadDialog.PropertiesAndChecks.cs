/*
 * Part of the download dialog that exposes the download result, connection, protocol and
 * circuit-to-code delegate as properties, and holds checks run around a download. One check looks
 * for overlap between the extended data register ranges preset for certain PLC types and the
 * operand data backup entries selected for transfer. Another resolves the protocol to use,
 * creating a connection from the communication settings when none has been assigned. The web page
 * size helpers pick a maximum size from the chosen download target and which web page features are
 * in use, and format it for display.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonExceptions;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.PLCCommunication;
using WLRNVDialog = WLRNV4CommonDialog;
namespace WindLDR.DialogManager
{
	public partial class DownloadDialog : Form
	{
		public bool IsDownloadSuccessful
		{
			get
			{
				return isDownloadSuccessful;
			}
			set
			{
				isDownloadSuccessful = value;
			}
		}

		public IConnection Connection
		{
			get
			{
				return connection;
			}
			set
			{
				connection = value;
			}
		}

		public IProtocol Protocol
		{
			get
			{
				return protocol;
			}
			set
			{
				protocol = value;
			}
		}

		/// <summary>
		/// The dialog appears without taking focus from the window that is currently active.
		/// </summary>
		protected override bool ShowWithoutActivation => true;

		public DelCircuitToCodeFile DelConvertCircuitToCodeFile
		{
			get
			{
				return delConvertCircuitToCode;
			}
			set
			{
				delConvertCircuitToCode = value;
			}
		}

		/// <summary>
		/// Returns true only for the five listed PLC types, when operand data file transfer is
		/// checked and an enabled preset range overlaps a selected backup entry; every other case
		/// returns false.
		/// </summary>
		private bool CheckDuplicationOfExDataRegister()
		{
			if (GlobalFunctions.PLCType != EnumPLCTypes.SH16F01 && GlobalFunctions.PLCType != EnumPLCTypes.SH16ST01 && GlobalFunctions.PLCType != EnumPLCTypes.SH24F02 && GlobalFunctions.PLCType != EnumPLCTypes.SH32F03 && GlobalFunctions.PLCType != EnumPLCTypes.SH32ST03)
			{
				return false;
			}
			if (ladderProgram.ExDataRegisterSettings != null && cbxOperandDataFileTransfer.Checked)
			{
				int startNumber = 0;
				int endNumber = 0;
				if (ladderProgram.ExDataRegisterSettings.UsePresetRange1)
				{
					startNumber = ladderProgram.ExDataRegisterSettings.DrNoRange1;
					// The end number is inclusive: a start of 100 with a quantity of 10 gives the
					// range 100 to 109.
					endNumber = startNumber + ladderProgram.ExDataRegisterSettings.QuantityRange1 - 1;
					if (IsDuplicated((uint)startNumber, (uint)endNumber))
					{
						return true;
					}
				}
				if (ladderProgram.ExDataRegisterSettings.UsePresetRange2)
				{
					startNumber = ladderProgram.ExDataRegisterSettings.DrNoRange2;
					endNumber = startNumber + ladderProgram.ExDataRegisterSettings.QuantityRange2 - 1;
					if (IsDuplicated((uint)startNumber, (uint)endNumber))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Closed-interval overlap test: ranges [a,b] and [c,d] overlap when b &gt;= c and d &gt;=
		/// a. For example, 100..109 against an entry of 105..120 gives 109 &gt;= 105 and 120 &gt;=
		/// 100, so it returns true. Only non-null, enabled, selected entries of type ExDataRegister
		/// are compared, and the first match ends the search.
		/// </summary>
		private bool IsDuplicated(uint startNumber, uint endNumber)
		{
			List<IOperandDataBackup> lstOperandDataBackup = ladderProgram.LstOperandDataBackup;
			for (int i = 0; i < lstOperandDataBackup.Count; i++)
			{
				if (lstOperandDataBackup[i] != null && lstOperandDataBackup[i].Enabled && lstOperandDataBackup[i].Selected && lstOperandDataBackup[i].OperandType == EnumOperandTypes.ExDataRegister && endNumber >= lstOperandDataBackup[i].StartNumber && lstOperandDataBackup[i].EndNumber >= startNumber)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// An already assigned protocol is returned unchanged. Otherwise a missing connection is
		/// created from the selected connection type and kept in the field. An existing connection
		/// that reports an open port and a connected status is opened again, and null is returned
		/// if that fails. The protocol is then looked up by PLC type but is not stored.
		/// </summary>
		private IProtocol GetProtocolWithSelectedConnectionType()
		{
			if (protocol == null)
			{
				IConnectionManager connectionManager = new ConnectionManager();
				if (connection == null)
				{
					connection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
				}
				else if (connection.IsPortOpen && connection.GetConnectionStatus == ConnectionStatus.Connected && !connection.Open(true))
				{
					return null;
				}
				return connectionManager.GetProtocol(GlobalFunctions.PLCType);
			}
			return protocol;
		}

		private long getWebPageMaxSizeForFC6ABook()
		{
			long result = 0L;
			// Targets are matched against the localized combo box texts, so these strings must
			// equal the items placed in the list.
			if (cmbTargetToDownload.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_2", "CPU Module (SD Memory Card)")))
			{
				result = webPageSize4G;
			}
			else if (cmbTargetToDownload.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_0", "CPU Module")) || cmbTargetToDownload.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_1", "CPU Module (High-speed and Non-retentive)")))
			{
				FAS_FC6A functionAreaSettings = (FAS_FC6A)ladderProgram.GetPlc().GetFunctionAreaSettings();
				if (functionAreaSettings.IsSystemWebPageUsedCPU() && functionAreaSettings.IsWebPageEditorUsedCPU())
				{
					result = webPageSize2M;
				}
				else if (functionAreaSettings.IsSystemWebPageUsedCPU() && !functionAreaSettings.IsWebPageEditorUsedCPU())
				{
					result = webPageSize4M;
				}
				else if (!functionAreaSettings.IsSystemWebPageUsedCPU() && functionAreaSettings.IsWebPageEditorUsedCPU())
				{
					result = webPageSize3M;
				}
				else if (!functionAreaSettings.IsSystemWebPageUsedCPU() && !functionAreaSettings.IsWebPageEditorUsedCPU())
				{
					result = webPageSize5M;
				}
				// When the editor is used and its system size is over 2097152 bytes, 1048576 bytes
				// are taken off the chosen size.
				if (functionAreaSettings.IsWebPageEditorUsedCPU() && CustomHtmlData.Instance.WebPageEditorSystemSize > 2097152)
				{
					result -= 1048576L;
				}
			}
			else if (cmbTargetToDownload.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_HMI_0", "HMI Module")))
			{
				FAS_FC6A functionAreaSettings = (FAS_FC6A)ladderProgram.GetPlc().GetFunctionAreaSettings();
				if (functionAreaSettings.IsSystemWebPageUsed() && functionAreaSettings.IsWebPageEditorUsed())
				{
					result = webPageSize2M;
				}
				else if (functionAreaSettings.IsSystemWebPageUsed() && !functionAreaSettings.IsWebPageEditorUsed())
				{
					result = webPageSize4M;
				}
				else if (!functionAreaSettings.IsSystemWebPageUsed() && functionAreaSettings.IsWebPageEditorUsed())
				{
					result = webPageSize3M;
				}
				else if (!functionAreaSettings.IsSystemWebPageUsed() && !functionAreaSettings.IsWebPageEditorUsed())
				{
					result = webPageSize5M;
				}
				if (functionAreaSettings.IsWebPageEditorUsed() && CustomHtmlData.Instance.WebPageEditorSystemSize > 2097152)
				{
					result -= 1048576L;
				}
			}
			// Stays 0 when the selected target matches none of the known texts.
			return result;
		}

		private string getStrWebPageMaxSizeForFC6ABook()
		{
			// Invariant culture fixes the separator as a comma, so 2097152 becomes "2,097,152".
			// With the "#,#" format a result of 0 becomes an empty string.
			return getWebPageMaxSizeForFC6ABook().ToString("#,#", CultureInfo.InvariantCulture);
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose; the base class then
			// disposes the form itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
