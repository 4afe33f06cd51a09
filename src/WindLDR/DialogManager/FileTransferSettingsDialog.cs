/*
 * Edits one file-transfer setting: the source and destination (the SD card or a numbered FTP
 * server), the folder path or data-register start address on each side, the file selection, copy
 * or move, the overwrite rule, the error and finish report devices, and the device-edge or weekly
 * trigger. A caller writes the current values through the public properties, then shows the form.
 * The Load handler decides which radio or check box is on from which text boxes are non-empty,
 * then enables the controls that depend on them. When OK is pressed, btnOK_Click validates
 * everything and rewrites tag names in the address boxes as allocation numbers, and the caller
 * reads the results back through the same properties. Combo selections are mapped by comparing
 * item text with localized strings, or by parsing the server number before the first '.'.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.ResourceManagement;

#endregion

namespace WindLDR.DialogManager
{
	public partial class FileTransferSettingsDialog : Form
	{
		#region variables

		/// <summary>
		/// Supplies the FTP server list that UpdateControl lists, and is handed on to every
		/// FTPServerManager opened from here.
		/// </summary>
		private ILadder ladder;

		#endregion

		/// <summary>
		/// Every symbol-table lookup in this form uses this ID; txtBox_Leave passes the same -1 as
		/// a literal.
		/// </summary>
		private int symbolTableID = -1;
		/// <summary>
		/// The constructor replaces this instance with the provider passed in, so all lookups go
		/// through the caller's provider.
		/// </summary>
		private ITagProvider tagManager = new TagProvider();

		/// <summary>
		/// InitializeComponent must run first so the controls exist. SetCtrlAutoCompListAdd is then
		/// called with this form for the five tag text boxes. ladder must be assigned before
		/// InitializeControl, because UpdateControl reads its FTP server list.
		/// </summary>
		public FileTransferSettingsDialog(ITagProvider tagManager, ILadder ladder)
		{
			InitializeComponent();

			txtDestinationDataRegister.SetCtrlAutoCompListAdd(this);
			txtSourceDataRegister.SetCtrlAutoCompListAdd(this);
			txtTransferFinish.SetCtrlAutoCompListAdd(this);
			txtTransferFailedInfo.SetCtrlAutoCompListAdd(this);
			txtDeviceAddress.SetCtrlAutoCompListAdd(this);

			this.tagManager = tagManager;
			this.ladder = ladder;
			MultiLanguage.Default.UpdateStrings(this);
			InitializeControl();
		}

		/// <summary>
		/// Sets the tab titles, builds the source and destination lists, then fills the fixed
		/// lists. Their index order matters only at start-up, because the properties later match
		/// items by text. Order: Skip/Overwrite, the four file conditions, Rising/Falling. Each
		/// list starts on index 0.
		/// </summary>
		private void InitializeControl()
		{
			tabItemGeneral.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_GENERAL_0", "General");
			tabItemTriggerCondition.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_TRIGGER_CONDITION_0", "Trigger Condition");

			// On this first call both combos are still empty, so UpdateControl falls back to index
			// 0, the SD card, on both sides. Setting the index raises
			// cmbSource_SelectedIndexChanged, which runs UpdateOperation.
			UpdateControl();
			cmbSource.SelectedIndex = 0;
			cmbDestination.SelectedIndex = 0;
			cmbIfSameFile.Items.Clear();
			cmbIfSameFile.Items.Add(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SKIP_0", "Skip"));
			cmbIfSameFile.Items.Add(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_OVERWRITE_0", "Overwrite"));
			cmbIfSameFile.SelectedIndex = 0;
			cmbSpecifyConditions.Items.Clear();
			cmbSpecifyConditions.Items.Add(XMLResourceManager.Default.GetMLString("FTP_CLIENT_ALL_FILES_0", "All files"));
			cmbSpecifyConditions.Items.Add(XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_LATEST_FILE_0", "Only latest file"));
			cmbSpecifyConditions.Items.Add(XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_24H_0", "Files updated within 24 hours"));
			cmbSpecifyConditions.Items.Add(XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_7D_0", "Files updated within 7 days"));
			cmbSpecifyConditions.SelectedIndex = 0;
			cmbTriggerType.Items.Clear();
			cmbTriggerType.Items.Add(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_RISING_EDGE_0", "Rising Edge"));
			cmbTriggerType.Items.Add(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_FALLING_EDGE_0", "Falling Edge"));
			cmbTriggerType.SelectedIndex = 0;
		}

		/// <summary>
		/// Rebuilds both server lists from ladder. The SD card is always at index 0, followed by
		/// one "number.name" entry per FTP server in the localized format. The previous selection
		/// is kept when its text is still listed; otherwise the combo falls back to the SD card.
		/// Both combos share one width: it starts at 265, grows to the widest measured entry, then
		/// gains 30. The two manager buttons are placed 10 pixels right of their combos. Example: a
		/// widest entry of 300 px gives a width of 330 and a button X of 84 + 330 + 10 = 424.
		/// </summary>
		private void UpdateControl()
		{
			// The selected texts are read before Clear, because clearing the items loses the
			// selection.
			string source = cmbSource.Text;
			string destination = cmbDestination.Text;
			cmbSource.Items.Clear();
			cmbSource.Items.Add(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card"));
			cmbDestination.Items.Clear();
			cmbDestination.Items.Add(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card"));
			cmbDestination.Width = cmbSource.Width = 265;
			
			// Only cmbSource is measured; the same item text goes into both combos, so one
			// measurement sizes both.
			System.Drawing.Graphics g = cmbSource.CreateGraphics();

			foreach (IFTPServerInfo info in ladder.FTPServerList.GetFTPServerList())
			{
				cmbSource.Items.Add(string.Format(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_FTP_SERVER_0", "{0}.{1}"), info.NumberOfFTPServer, info.ServerName));
				cmbDestination.Items.Add(string.Format(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_FTP_SERVER_0", "{0}.{1}"), info.NumberOfFTPServer, info.ServerName));
				// Keeps the larger of the current width and the entry just added, so after the
				// loop the width fits the widest entry (never below 265).
				cmbDestination.Width = cmbSource.Width = (int)Math.Max(cmbSource.Width, g.MeasureString(cmbSource.Items[cmbSource.Items.Count - 1].ToString(), cmbSource.Font).Width);
			}

			// The items are strings, so Contains is an exact text match; a renamed server no
			// longer matches and the combo falls back to the SD card.
			if (cmbSource.Items.Contains(source))
			{
				cmbSource.Text = source;
			}
			else
			{
				cmbSource.SelectedIndex = 0;
			}

			if (cmbDestination.Items.Contains(destination))
			{
				cmbDestination.Text = destination;
			}
			else
			{
				cmbDestination.SelectedIndex = 0;
			}
			cmbDestination.Width = cmbSource.Width = cmbSource.Width + 30;
            btnSourceFTPServerManager.Location = new System.Drawing.Point(cmbSource.Location.X + cmbSource.Width + 10, this.btnSourceFTPServerManager.Location.Y);
            btnDestinationFTPServerManager.Location = new System.Drawing.Point(cmbDestination.Location.X + cmbDestination.Width + 10, this.btnDestinationFTPServerManager.Location.Y);
        }

		/// <summary>
		/// Shows "first - last" for a block of registers that starts at allocationNo and ends at
		/// allocationNo advanced by range through IncrementOperand. If the start is not valid for
		/// the current PLC, the label is hidden. If the start is valid but the end is not, the
		/// label shows the out-of-range text instead. Every caller passes 123, the same range that
		/// btnOK_Click checks.
		/// </summary>
		private void SetDeviceAddressLabel(LabelX textBox, string allocationNo, uint range)
		{
			string partNumber = allocationNo;
			if (ValidateMessage.VALID == TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref partNumber))
			{
				textBox.Visible = true;
				// The start shown is the value the validator returned through ref, but the end is
				// computed from the original allocationNo.
				string first = partNumber;
				string last = GlobalFunctions.IncrementOperand(allocationNo, range);
				if (ValidateMessage.VALID == TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref last))
				{
					textBox.Text = string.Format(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_DATAREGISTER_RANGE_VALID_0", "{0} - {1}"), first, last);
				}
				else
				{
					textBox.Text = string.Format(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_DATAREGISTER_RANGE_INVALID_0", "- Out Of Range"));
				}
			}
			else
			{
				textBox.Visible = false;
			}
		}


		/// <summary>
		/// Returns true only if the address resolves and passes every check. Text that is already a
		/// valid allocation number is used as is; anything else is looked up as a tag name in the
		/// symbol table. Three failures each show an error box and return false: the resolved
		/// address is null or empty (unknown tag), it is not of the requested operand type (NULL
		/// skips this check), or it is outside the current PLC's range. The callers ask for INT_ALL
		/// for the error-info device and BOOL_ALL for the finish and trigger devices.
		/// </summary>
		private bool CheckDeviceAddress(
			string address,
			EnumOperandTypes operandType = EnumOperandTypes.NULL)
		{
			ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

			string operand = GlobalFunctions.IsValidAllocationNumber(address) ? address : symbolTable.GetAllocationNumber(address);
			if (string.IsNullOrEmpty(operand))
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_ASSIGNED", "Device address is not assigned."),
								XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				return false;
			}

			if (operandType != EnumOperandTypes.NULL && new MonitorOperand(operand).OperandType != operandType)
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INVALID_OPERAND", "Something is wrong with the device"),
								XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				return false;
			}

			string temp = operand;
			if (TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
																					ref temp) != ValidateMessage.VALID)
			{
				// The localized text marks the address with "%s", so it is filled with Replace
				// instead of string.Format.
				System.Windows.Forms.MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "'%s' has an invalid device address.").Replace("%s", temp),
													XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
													System.Windows.Forms.MessageBoxButtons.OK,
													System.Windows.Forms.MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Runs the same resolve, type and range checks as CheckDeviceAddress, then also requires
		/// the end of the block, operand advanced by range, to be valid for the PLC. A start
		/// address too close to the end of the PLC's area is therefore rejected. btnOK_Click uses
		/// this for both data-register boxes, with range 123 and INT_ALL.
		/// </summary>
		private bool CheckDeviceAddressEx(
			string address,
			uint range,
			EnumOperandTypes operandType = EnumOperandTypes.NULL)
		{
			ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

			string operand = GlobalFunctions.IsValidAllocationNumber(address) ? address : symbolTable.GetAllocationNumber(address);
			if (string.IsNullOrEmpty(operand))
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_ASSIGNED", "Device address is not assigned."),
								XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				return false;
			}

			if (operandType != EnumOperandTypes.NULL && new MonitorOperand(operand).OperandType != operandType)
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INVALID_OPERAND", "Something is wrong with the device"),
								XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				return false;
			}

			string temp = operand;
			if (TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
																					ref temp) != ValidateMessage.VALID)
			{
				System.Windows.Forms.MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC",
																										   "Device address '{0}' is not valid for the selected PLC."),
																	temp),
													XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
													System.Windows.Forms.MessageBoxButtons.OK,
													System.Windows.Forms.MessageBoxIcon.Error);
				return false;
			}

			// The end address is built from the resolved operand, not from temp, which the
			// previous check may have changed.
			temp = GlobalFunctions.IncrementOperand(operand, range);
			if (TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
																					ref temp) != ValidateMessage.VALID)
			{
				System.Windows.Forms.MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC",
																										   "Device address '{0}' is not valid for the selected PLC."),
																	temp),
													XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
													System.Windows.Forms.MessageBoxButtons.OK,
													System.Windows.Forms.MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Moving a file from an FTP server onto the SD card is not offered. When the source is a
		/// server and the destination is the SD card, Copy is checked and Move is disabled. Any
		/// other pair enables Move again but leaves the current choice as it is.
		/// </summary>
		private void UpdateOperation()
		{
			string sdCard = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card");
			if (cmbSource.Text != sdCard && cmbDestination.Text == sdCard)
			{
				chkCopy.Checked = true;
				chkMove.Enabled = false;
			}
			else
			{
				chkMove.Enabled = true;
			}
		}

		#region Hidden Properties for File Transfer Settings

		/// <summary>
		/// Returns 0 for the SD card; otherwise the number before the first '.' in the selected
		/// text, for example 3 for "3.ServerA". Text whose leading part does not parse as a byte
		/// also gives 0. This relies on the localized item format putting the server number before
		/// the first '.'.
		/// </summary>
		public byte Soruce
		{
			get
			{
				if (cmbSource.Text == XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card"))
				{
					return 0;
				}

				string[] splitText = cmbSource.Text.Split('.');
				byte result = 0;
				if (splitText.Length == 0)
				{
					return 0;
				}
				if (byte.TryParse(splitText[0], out result) == false)
				{
					return 0;
				}
				return result;
			}
			set
			{
				// Setting 0 selects the SD card by text. Any other value selects the first item
				// from index 1 whose leading number matches it. If no server matches, the current
				// selection stays.
				if (value == 0)
				{
					cmbSource.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card");
				}
				else
				{
					for (int i = 1; i < cmbSource.Items.Count; ++i)
					{
						string[] temp = cmbSource.Items[i].ToString().Split('.');
						if (value == byte.Parse(temp[0]))
						{
							cmbSource.SelectedIndex = i;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// The getter returns the path only when the folder-path radio is on, otherwise an empty
		/// string. The setter always writes the box, and Load later turns this radio on when the
		/// data-register box is empty.
		/// </summary>
		public string FolderPathForSource
		{
			get
			{
				if (chkSourceFolderPath.Checked)
					return txtSourceFolderPath.Text;
				else
					return string.Empty;
			}
			set
			{
				txtSourceFolderPath.Text = value;
			}
		}

		public string DataRegisterForSource
		{
			get
			{
				if (chkSourceDataRegister.Checked)
					return txtSourceDataRegister.Text;
				else
					return string.Empty;
			}
			set
			{
				// A value that Find resolves to a symbol is shown as its tag name; anything else
				// is shown as written. btnOK_Click turns tag names back into allocation numbers.
				// Load turns the data-register radio on when this box ends up non-empty.
				ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(value);
				txtSourceDataRegister.Text = (symbol != null) ? symbol.GetTagName(false) : value;
			}
		}

		/// <summary>
		/// Mirrors Soruce for the destination combo: 0 for the SD card, otherwise the leading
		/// server number, with 0 also returned for text that does not parse.
		/// </summary>
		public byte Destination
		{
			get
			{
				if (cmbDestination.Text == XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card"))
				{
					return 0;
				}

				string[] splitText = cmbDestination.Text.Split('.');
				byte result = 0;
				if (splitText.Length == 0)
				{
					return 0;
				}
				if (byte.TryParse(splitText[0], out result) == false)
				{
					return 0;
				}
				return result;
			}
			set
			{
				if (value == 0)
				{
					cmbDestination.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card");
				}
				else
				{
					for (int i = 1; i < cmbDestination.Items.Count; ++i)
					{
						string[] temp = cmbDestination.Items[i].ToString().Split('.');
						if (value == byte.Parse(temp[0]))
						{
							cmbDestination.SelectedIndex = i;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same gating as FolderPathForSource, using the destination folder-path radio.
		/// </summary>
		public string FolderPathForDestination
		{
			get
			{
				if (chkDestinationFolderPath.Checked)
					return txtDestinationFolderPath.Text;
				else
					return string.Empty;
			}
			set
			{
				txtDestinationFolderPath.Text = value;
			}
		}

		/// <summary>
		/// Same as DataRegisterForSource for the destination box and its radio.
		/// </summary>
		public string DataRegisterForDestination
		{
			get
			{
				if (chkDestinationDataRegister.Checked)
					return txtDestinationDataRegister.Text;
				else
					return string.Empty;
			}
			set
			{
				ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(value);
				txtDestinationDataRegister.Text = (symbol != null) ? symbol.GetTagName(false) : value;
			}
		}

		/// <summary>
		/// OperationCopy and OperationMove read and write the two option buttons directly;
		/// UpdateOperation may force Copy on and disable Move when the selections change.
		/// </summary>
		public bool OperationCopy
		{
			get
			{
				return chkCopy.Checked;
			}
			set
			{
				chkCopy.Checked = value;
			}
		}

		public bool OperationMove
		{
			get
			{
				return chkMove.Checked;
			}
			set
			{
				chkMove.Checked = value;
			}
		}

		/// <summary>
		/// True means Overwrite. Any text other than the localized Skip string reads as Overwrite.
		/// </summary>
		public bool SkipOrOverwrite
		{
			get
			{
				return cmbIfSameFile.Text != XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SKIP_0", "Skip");
			}
			set
			{
				if (value == false)
				{
					cmbIfSameFile.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SKIP_0", "Skip");
				}
				else
				{
					cmbIfSameFile.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_OVERWRITE_0", "Overwrite");
				}
			}
		}

		/// <summary>
		/// A checked file-name radio gives SPECIFIED whatever the combo shows. Otherwise the combo
		/// text is mapped, and text that matches none of the three named entries gives ALL_FILE.
		/// </summary>
		public FTPClientSettingCondition SpecifyConditions
		{
			get
			{
				if (chkSpecifyFilename.Checked)
				{
					return FTPClientSettingCondition.SPECIFIED;
				}
				else
				{
					if (cmbSpecifyConditions.Text == XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_24H_0", "Files updated within 24 hours"))
					{
						return FTPClientSettingCondition.FILE_UPDATED_WITHIN_A_DAY;
					}
					else if (cmbSpecifyConditions.Text == XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_7D_0", "Files updated within 7 days"))
					{
						return FTPClientSettingCondition.FILE_UPDATED_WITHIN_A_WEEK;
					}
					else if (cmbSpecifyConditions.Text == XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_LATEST_FILE_0", "Only latest file"))
					{
						return FTPClientSettingCondition.LATEST_FILE;
					}
					else
					{
						return FTPClientSettingCondition.ALL_FILE;
					}
				}
			}
			set
			{
				// SPECIFIED only checks the file-name radio and leaves the combo alone. Load then
				// checks the conditions radio if the file-name box is empty, so callers must also
				// set SpecifyFileName for SPECIFIED to stick.
				if (value == FTPClientSettingCondition.SPECIFIED)
				{
					chkSpecifyFilename.Checked = true;
				}
				else
				{
					switch (value)
					{
						case FTPClientSettingCondition.FILE_UPDATED_WITHIN_A_DAY:
							cmbSpecifyConditions.Text = XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_24H_0", "Files updated within 24 hours");
							break;
						case FTPClientSettingCondition.FILE_UPDATED_WITHIN_A_WEEK:
							cmbSpecifyConditions.Text = XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_UPDATED_WITHIN_7D_0", "Files updated within 7 days");
							break;
						case FTPClientSettingCondition.LATEST_FILE:
							cmbSpecifyConditions.Text = XMLResourceManager.Default.GetMLString("FTP_CLIENT_FILES_LATEST_FILE_0", "Only latest file");
							break;
						default:
							cmbSpecifyConditions.Text = XMLResourceManager.Default.GetMLString("FTP_CLIENT_ALL_FILES_0", "All files");
							break;
					}
				}
			}
		}

		/// <summary>
		/// The getter returns the name only while the file-name radio is checked; the setter always
		/// writes the box.
		/// </summary>
		public string SpecifyFileName
		{
			get
			{
				if (chkSpecifyFilename.Checked)
					return txtSpecifyFilename.Text;
				else
					return string.Empty;
			}
			set
			{
				txtSpecifyFilename.Text = value;
			}
		}

		/// <summary>
		/// The getter returns the device only while its check box is on. The setter shows a
		/// matching tag name where Find returns a symbol. Load turns the check box on exactly when
		/// this text is non-empty.
		/// </summary>
		public string TransferFailedInfo
		{
			get
			{
                if (chkTransferFailedInfo.Checked)
                    return txtTransferFailedInfo.Text;
                else
                    return string.Empty;
			}
			set
			{
				ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(value);
				txtTransferFailedInfo.Text = (symbol != null) ? symbol.GetTagName(false) : value;
			}
		}

		/// <summary>
		/// Same rules as TransferFailedInfo, for the finish-report device and its check box.
		/// </summary>
		public string TransferFinish
		{
			get
			{
				if (chkTransferFinish.Checked)
                    return txtTransferFinish.Text;
                else
					return string.Empty;
			}
			set
			{
				ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(value);
				txtTransferFinish.Text = (symbol != null) ? symbol.GetTagName(false) : value;
			}
		}

		/// <summary>
		/// Unlike the report devices, Load does not derive chkDevice from its text, so this flag
		/// must be set on its own.
		/// </summary>
		public bool TriggerDevice
		{
			get
			{
				return chkDevice.Checked;
			}
			set
			{
				chkDevice.Checked = value;
			}
		}

		/// <summary>
		/// True means Falling Edge; any text other than the localized Rising Edge string reads as
		/// falling.
		/// </summary>
		public bool RisingOrFalling
		{
			get
			{
				return cmbTriggerType.Text != XMLResourceManager.Default.GetMLString("FILE_TRANSFER_RISING_EDGE_0", "Rising Edge");
			}
			set
			{
				if (value == false)
				{
					cmbTriggerType.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_RISING_EDGE_0", "Rising Edge");
				}
				else
				{
					cmbTriggerType.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_FALLING_EDGE_0", "Falling Edge");
				}
			}
		}

		/// <summary>
		/// Gated by chkDevice, so with the device trigger off this returns empty even if an address
		/// was set.
		/// </summary>
		public string TriggerDeviceAddress
		{
			get
			{
                if (chkDevice.Checked)
                    return txtDeviceAddress.Text;
                else
					return string.Empty;
			}
			set
			{
				ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(value);
				txtDeviceAddress.Text = (symbol != null) ? symbol.GetTagName(false) : value;
			}
		}

		public bool TriggerCycle
		{
			get
			{
				return chkCycle.Checked;
			}
			set
			{
				chkCycle.Checked = value;
			}
		}

		public bool TriggerSunday
		{
			get
			{
				return chkSunday.Checked;
			}
			set
			{
				chkSunday.Checked = value;
			}
		}

		public bool TriggerMonday
		{
			get
			{
				return chkMonday.Checked;
			}
			set
			{
				chkMonday.Checked = value;
			}
		}

		public bool TriggerTuesday
		{
			get
			{
				return chkTuesday.Checked;
			}
			set
			{
				chkTuesday.Checked = value;
			}
		}

		/// <summary>
		/// Reads and writes the check box named chkWedday.
		/// </summary>
		public bool TriggerWednesday
		{
			get
			{
				return chkWedday.Checked;
			}
			set
			{
				chkWedday.Checked = value;
			}
		}

		public bool TriggerThursday
		{
			get
			{
				return chkThursday.Checked;
			}
			set
			{
				chkThursday.Checked = value;
			}
		}

		public bool TriggerFriday
		{
			get
			{
				return chkFriday.Checked;
			}
			set
			{
				chkFriday.Checked = value;
			}
		}

		public bool TriggerSaturday
		{
			get
			{
				return chkSaturday.Checked;
			}
			set
			{
				chkSaturday.Checked = value;
			}
		}

		/// <summary>
		/// The form checks chkOnTime1 and disables it, so the user cannot turn time 1 off; only
		/// this setter changes it.
		/// </summary>
		public bool TriggerTime1
		{
			get
			{
				return chkOnTime1.Checked;
			}
			set
			{
				chkOnTime1.Checked = value;
			}
		}

		public bool TriggerTime2
		{
			get
			{
				return chkOnTime2.Checked;
			}
			set
			{
				chkOnTime2.Checked = value;
			}
		}

		/// <summary>
		/// The getter parses the control's displayed text. The setter ignores values outside 0 to
		/// 23 and keeps the previous hour, so 24 changes nothing; this is the same range as the
		/// control's MinValue and MaxValue.
		/// </summary>
		public int TriggerTime1Hour
		{
			get
			{
				return int.Parse(nudHour1.Text);
			}
			set
			{
				if (value < 0 || 23 < value)
					return;
				nudHour1.Text = value.ToString();
			}
		}

		/// <summary>
		/// Out-of-range minutes (below 0 or above 59) are ignored and the previous value stays.
		/// </summary>
		public int TriggerTime1Minute
		{
			get
			{
				return int.Parse(nudMinute1.Text);
			}
			set
			{
				if (value < 0 || 59 < value)
					return;
				nudMinute1.Text = value.ToString();
			}
		}

		/// <summary>
		/// Same 0 to 23 guard as TriggerTime1Hour, for the second time.
		/// </summary>
		public int TriggerTime2Hour
		{
			get
			{
				return int.Parse(nudHour2.Text);
			}
			set
			{
				if (value < 0 || 23 < value)
					return;
				nudHour2.Text = value.ToString();
			}
		}

		/// <summary>
		/// Same 0 to 59 guard, for the second time's minutes.
		/// </summary>
		public int TriggerTime2Minute
		{
			get
			{
				return int.Parse(nudMinute2.Text);
			}
			set
			{
				if (value < 0 || 59 < value)
					return;
				nudMinute2.Text = value.ToString();
			}
		}

		#endregion

		/// <summary>
		/// Runs after the caller has written the properties. A non-empty data-register box turns on
		/// the data-register radio, otherwise the folder radio is used; the same pattern applies to
		/// the file name. Non-empty report boxes turn their check boxes on. Every dependent control
		/// is then enabled or disabled in one pass, using the same rules as the CheckedChanged
		/// handlers.
		/// </summary>
		private void FileTransferSettingsDialog_Load(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtSourceDataRegister.Text))
			{
				this.chkSourceFolderPath.Checked = true;
			}
			else
			{
				this.chkSourceDataRegister.Checked = true;
			}

			if (string.IsNullOrEmpty(txtDestinationDataRegister.Text))
			{
				this.chkDestinationFolderPath.Checked = true;
			}
			else
			{
				this.chkDestinationDataRegister.Checked = true;
			}

			if (string.IsNullOrEmpty(txtSpecifyFilename.Text))
			{
				this.chkSpecifyConditions.Checked = true;
			}
			else
			{
				this.chkSpecifyFilename.Checked = true;
			}

			if (string.IsNullOrEmpty(txtTransferFailedInfo.Text))
			{
				this.chkTransferFailedInfo.Checked = false;
			}
			else
			{
				this.chkTransferFailedInfo.Checked = true;
			}

			if (string.IsNullOrEmpty(txtTransferFinish.Text))
			{
				this.chkTransferFinish.Checked = false;
			}
			else
			{
				this.chkTransferFinish.Checked = true;
			}

			txtSourceFolderPath.Enabled = chkSourceFolderPath.Checked;
			txtSourceDataRegister.Enabled = btnSourceDataRegister.Enabled = chkSourceDataRegister.Checked;
			txtDestinationFolderPath.Enabled = chkDestinationFolderPath.Checked;
			txtDestinationDataRegister.Enabled = btnDestinationDataRegister.Enabled = chkDestinationDataRegister.Checked;
			cmbSpecifyConditions.Enabled = chkSpecifyConditions.Checked;
			txtSpecifyFilename.Enabled = chkSpecifyFilename.Checked;
			txtTransferFailedInfo.Enabled = btnTransferFailedInfo.Enabled = chkTransferFailedInfo.Checked;
			txtTransferFinish.Enabled = btnTransferFinish.Enabled = chkTransferFinish.Checked;
			cmbTriggerType.Enabled = txtDeviceAddress.Enabled = btnDeviceAddress.Enabled = chkDevice.Checked;
			// Everything in the schedule group first follows chkCycle; with cycling on, the second
			// time's fields are then narrowed to follow chkOnTime2. chkOnTime1 is not in this
			// list, so it stays disabled.
			chkSunday.Enabled = chkMonday.Enabled = chkTuesday.Enabled = chkWedday.Enabled = chkThursday.Enabled = chkFriday.Enabled = chkSaturday.Enabled = nudHour1.Enabled = nudMinute1.Enabled = chkOnTime2.Enabled = nudHour2.Enabled = nudMinute2.Enabled = chkCycle.Checked;
			if (chkCycle.Checked)
			{
				nudHour1.Enabled = nudMinute1.Enabled = true;
				nudHour2.Enabled = nudMinute2.Enabled = chkOnTime2.Checked;
			}
			// An FTP source gets the same relabelling and disabled file selection as
			// cmbSource_SelectedIndexChanged applies.
			if (cmbSource.SelectedIndex != 0)
			{
				this.chkSourceFolderPath.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_FOLDER_PATH_1", "File Path:");
				this.chkSpecifyConditions.Enabled = chkSpecifyFilename.Enabled = cmbSpecifyConditions.Enabled = txtSpecifyFilename.Enabled = false;
			}

			// Fills in the range labels for values the caller loaded, converting tag names to
			// allocation numbers first.
			string First = HelperFunctions.ConvertAllocationNumber(this.tagManager, txtSourceDataRegister.Text);
			SetDeviceAddressLabel(lblSourceToAddress, First, 123);

			string Last = HelperFunctions.ConvertAllocationNumber(this.tagManager, txtDestinationDataRegister.Text);
			SetDeviceAddressLabel(lblDestToAddress, Last, 123);
		}

		/// <summary>
		/// btnOK carries DialogResult OK, so the form would close after this handler. Each failed
		/// check sets DialogResult to None, which keeps the dialog open, and returns at the first
		/// failure, usually after focusing the box at fault. The checks cover: both register blocks
		/// (123-long INT ranges), a non-empty file name, the report and trigger devices, at least
		/// one weekday when cycling, at least one trigger, and exactly one SD-card side. Only after
		/// all of them pass are the address boxes rewritten.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.chkSourceDataRegister.Checked)
			{
				if (!CheckDeviceAddressEx(txtSourceDataRegister.Text, 123, EnumOperandTypes.INT_ALL))
				{
					txtSourceDataRegister.Focus();
					this.DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}

			}

			if (this.chkDestinationDataRegister.Checked)
			{
				if (!CheckDeviceAddressEx(txtDestinationDataRegister.Text,
										  123,
										  EnumOperandTypes.INT_ALL))
				{
					txtDestinationDataRegister.Focus();
					this.DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}
			}

			if (this.chkSpecifyFilename.Checked)
			{
				if (string.IsNullOrEmpty(txtSpecifyFilename.Text))
				{
					MessageBox.Show(XMLResourceManager.Default.GetMLString("ERR_MSG_FILE_NAME_NOT_CONFIGURED_0", "File name is not configured."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtSpecifyFilename.Focus();
					this.DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}
			}

            if (this.chkTransferFailedInfo.Checked)
            {
                if (!this.CheckDeviceAddress(txtTransferFailedInfo.Text, EnumOperandTypes.INT_ALL))
                {
                    txtTransferFailedInfo.Focus();
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }

			if (this.chkTransferFinish.Checked)
			{
                if (!this.CheckDeviceAddress(txtTransferFinish.Text, EnumOperandTypes.BOOL_ALL))
                {
                    txtTransferFinish.Focus();
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
			}

			if (this.chkDevice.Checked)
			{
                if (!this.CheckDeviceAddress(txtDeviceAddress.Text, EnumOperandTypes.BOOL_ALL))
                {
                    txtDeviceAddress.Focus();
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
			}

			if (this.chkCycle.Checked)
			{
				// A weekly schedule needs at least one day; all seven unchecked is rejected.
				if (chkSunday.Checked == false && chkMonday.Checked == false && chkTuesday.Checked == false && chkWedday.Checked == false &&
					chkThursday.Checked == false && chkFriday.Checked == false && chkSaturday.Checked == false)
				{
					MessageBox.Show(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_ERROR_MESSAGE_4", "Configure day of the week"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}
			}
			// With neither the device trigger nor the schedule on, the transfer would never start,
			// so this is rejected.
			if (this.chkDevice.Checked == false && this.chkCycle.Checked == false)
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_ERROR_MESSAGE_6", "Configure the trigger condition."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}

			string sdCard = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_SD_MEMORY_0", "SD Memory Card");
			// Exactly one side must be the SD card. Server to server and SD to SD are both
			// rejected, while SD to server 2, or server 2 to SD, passes.
			if (cmbSource.Text != sdCard && cmbDestination.Text != sdCard)
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_ERROR_MESSAGE_7", "Both Destination and Source cannot set an FTP server."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}
			if (cmbSource.Text == sdCard && cmbDestination.Text == sdCard)
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("FILE_TRANSFER_ERROR_MESSAGE_8", "Both Destination and Source cannot set an SD Memory Card."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}

			#region PartNumber 처리까지 작업
			// Tag names in the checked boxes are replaced by their allocation numbers, so the
			// property getters hand back device addresses. This only happens once validation has
			// passed, so a rejected OK leaves the user's text as typed.
			ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

            if (this.chkSourceDataRegister.Checked)
            {
                txtSourceDataRegister.Text = GlobalFunctions.IsValidAllocationNumber(txtSourceDataRegister.Text) ? txtSourceDataRegister.Text : symbolTable.GetAllocationNumber(txtSourceDataRegister.Text);
                }

            if (this.chkDestinationDataRegister.Checked)
            {
                txtDestinationDataRegister.Text = GlobalFunctions.IsValidAllocationNumber(txtDestinationDataRegister.Text) ? txtDestinationDataRegister.Text : symbolTable.GetAllocationNumber(txtDestinationDataRegister.Text);
                }

            if (this.chkTransferFailedInfo.Checked)
            {
                txtTransferFailedInfo.Text = GlobalFunctions.IsValidAllocationNumber(txtTransferFailedInfo.Text) ? txtTransferFailedInfo.Text : symbolTable.GetAllocationNumber(txtTransferFailedInfo.Text);
                }

            if (this.chkTransferFinish.Checked)
            {
                txtTransferFinish.Text = GlobalFunctions.IsValidAllocationNumber(txtTransferFinish.Text) ? txtTransferFinish.Text : symbolTable.GetAllocationNumber(txtTransferFinish.Text);
                }

            if (this.chkDevice.Checked)
            {
                txtDeviceAddress.Text = GlobalFunctions.IsValidAllocationNumber(txtDeviceAddress.Text) ? txtDeviceAddress.Text : symbolTable.GetAllocationNumber(txtDeviceAddress.Text);
			}

			#endregion
		}

		/// <summary>
		/// Shows the help topic for this dialog; ProcessCmdKey also calls this with null arguments,
		/// which the handler does not use.
		/// </summary>
		private void FileTransferSettingsDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			GlobalFunctions.ShowHelp(this, HelpFileType.WL2, 905);
		}

		/// <summary>
		/// F1 opens help and returns true so the key counts as handled; every other key goes to the
		/// base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.F1:
					this.FileTransferSettingsDialog_HelpButtonClicked(null, null);
					break;
				default:
					return base.ProcessCmdKey(ref msg, keyData);
			}

			return true;
		}
		/// <summary>
		/// Shared by the two folder-path boxes and the file-name box; RemoveNonASCII changes the
		/// box's text directly, which is why the handler is unhooked around it.
		/// </summary>
		private void ASCIIOnly_TextChanged(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			// Remove Text changed event handler to prevent infinite recursion
			tb.TextChanged -= ASCIIOnly_TextChanged;
			HelperFunctions.RemoveNonASCII(tb);
			// Restore
			tb.TextChanged += ASCIIOnly_TextChanged;
		}
		/// <summary>
		/// Opens the FTP server manager. On OK, the lists are rebuilt, keeping the current
		/// selection if it still exists, and then the server the manager reports is selected by
		/// matching its number with each item's leading number. If no item matches, the selection
		/// left by UpdateControl stays.
		/// </summary>
		private void btnSourceFTPServerManager_Click(object sender, System.EventArgs e)
		{
			FTPServerManager fsm = new FTPServerManager(tagManager, ladder);
			if (DialogResult.OK == fsm.ShowDialog())
			{
				UpdateControl();
				for (int i = 1; i < cmbSource.Items.Count; ++i)
				{
					if (cmbSource.Items[i].ToString().Split('.')[0] == fsm.SelectedServerNo.ToString())
					{
						cmbSource.SelectedIndex = i;
						return;
					}
				}
			}
		}
		/// <summary>
		/// Same as the source button, but selects the reported server in the destination combo.
		/// </summary>
		private void btnDestinationFTPServerManager_Click(object sender, System.EventArgs e)
		{
			FTPServerManager fsm = new FTPServerManager(tagManager, ladder);
			if (DialogResult.OK == fsm.ShowDialog())
			{
				UpdateControl();
				for (int i = 1; i < cmbDestination.Items.Count; ++i)
				{
					if (cmbDestination.Items[i].ToString().Split('.')[0] == fsm.SelectedServerNo.ToString())
					{
						cmbDestination.SelectedIndex = i;
						return;
					}
				}
			}
		}
		/// <summary>
		/// The editor's callback writes the chosen tag name into the box; a null symbol leaves the
		/// text unchanged. Writing the text raises TextChanged, which refreshes the range label.
		/// </summary>
		private void btnSourceDataRegister_Click(object sender, System.EventArgs e)
		{
			TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager,
											  symbolTableID);

			tagNameEditor.selectedTag = delegate(ISymbol symbol, int symbolID)
								  {
									  if (null == symbol)
									  {
										  return;
									  }

									  this.txtSourceDataRegister.Text = symbol.GetTagName(false);
								  };

			tagNameEditor.ShowDialog(this);
		}

		/// <summary>
		/// Same picker flow, writing into the destination data-register box.
		/// </summary>
		private void btnDestinationDataRegister_Click(object sender, System.EventArgs e)
		{
			TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager,
											  symbolTableID);

			tagNameEditor.selectedTag = delegate(ISymbol symbol, int symbolID)
								  {
									  if (null == symbol)
									  {
										  return;
									  }

									  this.txtDestinationDataRegister.Text = symbol.GetTagName(false);
								  };

			tagNameEditor.ShowDialog(this);
		}

		/// <summary>
		/// Same picker flow, writing into the error-info device box.
		/// </summary>
		private void btnTransferFailedInfo_Click(object sender, System.EventArgs e)
		{
			TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager,
											  symbolTableID);

			tagNameEditor.selectedTag = delegate(ISymbol symbol, int symbolID)
								  {
									  if (null == symbol)
									  {
										  return;
									  }

									  this.txtTransferFailedInfo.Text = symbol.GetTagName(false);
								  };

			tagNameEditor.ShowDialog(this);
		}

		/// <summary>
		/// Same picker flow, writing into the finish-report device box.
		/// </summary>
		private void btnTransferFinish_Click(object sender, System.EventArgs e)
		{
			TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager,
											  symbolTableID);

			tagNameEditor.selectedTag = delegate(ISymbol symbol, int symbolID)
								  {
									  if (null == symbol)
									  {
										  return;
									  }

									  this.txtTransferFinish.Text = symbol.GetTagName(false);
								  };

			tagNameEditor.ShowDialog(this);
		}

		/// <summary>
		/// This and the other radio and check-box handlers below apply one rule: an input and its
		/// "..." button are enabled exactly when their option is on.
		/// </summary>
		private void chkSourceFolderPath_CheckedChanged(object sender, System.EventArgs e)
		{
			txtSourceFolderPath.Enabled = chkSourceFolderPath.Checked;
		}

		private void chkSourceDataRegister_CheckedChanged(object sender, System.EventArgs e)
		{
			txtSourceDataRegister.Enabled = btnSourceDataRegister.Enabled = chkSourceDataRegister.Checked;
		}

		/// <summary>
		/// Recomputes the source range label on every text change, resolving a tag name the same
		/// way CheckDeviceAddressEx does. The 123 here must match the range btnOK_Click validates,
		/// or the label and the check will disagree.
		/// </summary>
		private void txtSourceDataRegister_TextChanged(object sender, System.EventArgs e)
		{
			ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

			string First = GlobalFunctions.IsValidAllocationNumber(txtSourceDataRegister.Text) ? txtSourceDataRegister.Text : symbolTable.GetAllocationNumber(txtSourceDataRegister.Text);
			SetDeviceAddressLabel(lblSourceToAddress, First, 123);
		}

		/// <summary>
		/// Same as the source handler, for the destination register box and its label.
		/// </summary>
		private void txtDestinationDataRegister_TextChanged(object sender, System.EventArgs e)
		{
			ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

			string Last = GlobalFunctions.IsValidAllocationNumber(txtDestinationDataRegister.Text) ? txtDestinationDataRegister.Text : symbolTable.GetAllocationNumber(txtDestinationDataRegister.Text);
			SetDeviceAddressLabel(lblDestToAddress, Last, 123);
		}

		private void chkSpecifyConditions_CheckedChanged(object sender, System.EventArgs e)
		{
			cmbSpecifyConditions.Enabled = chkSpecifyConditions.Checked;
		}

		private void chkSpecifyFilename_CheckedChanged(object sender, System.EventArgs e)
		{
			txtSpecifyFilename.Enabled = chkSpecifyFilename.Checked;
		}

		private void chkTransferFailedInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			txtTransferFailedInfo.Enabled = btnTransferFailedInfo.Enabled = chkTransferFailedInfo.Checked;
		}

		private void chkTransferFinish_CheckedChanged(object sender, System.EventArgs e)
		{
			txtTransferFinish.Enabled = btnTransferFinish.Enabled = chkTransferFinish.Checked;
		}

		private void chkDestinationFolderPath_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDestinationFolderPath.Enabled = chkDestinationFolderPath.Checked;
		}

		private void chkDestinationDataRegister_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDestinationDataRegister.Enabled = btnDestinationDataRegister.Enabled = chkDestinationDataRegister.Checked;
		}

		/// <summary>
		/// Index 0 is the SD card. It restores the folder label and the two file-selection radios,
		/// and enables only the input that belongs to the checked radio. Any FTP server relabels
		/// the path and disables all file selection. Either way, UpdateOperation then re-checks
		/// whether Move is allowed.
		/// </summary>
		private void cmbSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbSource.SelectedIndex == 0)
			{
				this.chkSourceFolderPath.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_FOLDER_PATH_0", "Folder Path:");
				this.chkSpecifyConditions.Enabled = chkSpecifyFilename.Enabled = true;
				// When the conditions radio is not checked, the file-name radio is taken to be the
				// checked one.
				if (chkSpecifyConditions.Checked)
				{
					cmbSpecifyConditions.Enabled = true;
				}
				else
				{
					txtSpecifyFilename.Enabled = true;
				}
			}
			else
			{
				this.chkSourceFolderPath.Text = XMLResourceManager.Default.GetMLString("FILE_TRANSFER_FOLDER_PATH_1", "File Path:");
				this.chkSpecifyConditions.Enabled = chkSpecifyFilename.Enabled = cmbSpecifyConditions.Enabled = txtSpecifyFilename.Enabled = false;
			}
			UpdateOperation();
		}

		/// <summary>
		/// Only the copy and move rule depends on the destination, so that is all this handler
		/// updates.
		/// </summary>
		private void cmbDestination_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateOperation();
		}

		/// <summary>
		/// The trigger type and the device address apply only to the device trigger, so they follow
		/// its check box.
		/// </summary>
		private void chkDevice_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDeviceAddress.Enabled = btnDeviceAddress.Enabled = cmbTriggerType.Enabled = chkDevice.Checked;
		}

		/// <summary>
		/// Same picker flow as the register buttons, writing into the trigger device box.
		/// </summary>
		private void btnDeviceAddress_Click(object sender, System.EventArgs e)
		{
			TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager, symbolTableID);

			tagNameEditor.selectedTag = delegate(ISymbol symbol, int symbolID)
			{
				if (null == symbol)
				{
					return;
				}

				this.txtDeviceAddress.Text = symbol.GetTagName(false);
			};

			tagNameEditor.ShowDialog(this);
		}

		/// <summary>
		/// Every schedule control follows chkCycle. With cycling on, hour and minute 1 are enabled,
		/// and the second time's fields follow chkOnTime2.
		/// </summary>
		private void ChkCycle_CheckedChanged(object sender, EventArgs e)
		{
			chkMonday.Enabled = chkTuesday.Enabled = chkWedday.Enabled = chkThursday.Enabled = chkFriday.Enabled = chkSaturday.Enabled = chkSunday.Enabled = nudHour1.Enabled = nudMinute1.Enabled = chkOnTime2.Enabled = nudHour2.Enabled = nudMinute2.Enabled = chkCycle.Checked;
			if (chkCycle.Checked)
			{
				nudHour1.Enabled = nudMinute1.Enabled = true;
				nudHour2.Enabled = nudMinute2.Enabled = chkOnTime2.Checked;
			}
		}

		/// <summary>
		/// Runs only while the schedule is enabled, because chkOnTime2 itself is disabled
		/// otherwise.
		/// </summary>
		private void chkOnTime2_CheckedChanged(object sender, EventArgs e)
		{
			nudHour2.Enabled = nudMinute2.Enabled = chkOnTime2.Checked;
		}

		/// <summary>
		/// Runs when focus leaves any of the five tag boxes. Empty text is left alone. Otherwise
		/// the text is replaced by ProcessTagName's result only when that result differs, so
		/// unchanged text does not raise TextChanged again. For the two register boxes, the rewrite
		/// refreshes the range label through TextChanged.
		/// </summary>
		private void txtBox_Leave(object sender, EventArgs e)
		{
			ISymbolTable symbolTable = this.tagManager.GetSymbolTable(-1);

			TextBox textBox = (TextBox)sender;
			if (String.Empty.Equals(textBox.Text))
			{
				return;
			}

			string tagname = String.Empty;
			tagname = HelperFunctions.ProcessTagName(symbolTable, textBox.Text);

			if (textBox.Text != tagname)
			{
				textBox.ResetText();
				textBox.Text = tagname;
			}
		}
	}
}
