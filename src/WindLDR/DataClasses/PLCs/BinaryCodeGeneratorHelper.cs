/*
 * Converts instruction operands from mnemonic text into machine-code bytes and writes them back
 * into IMnemonic objects. Most device operands are looked up in operand_table, and a matching row
 * turns the device number into a two-byte address. Constants, timer/counter indirections, extended
 * registers, temporary timers and data register bits each get their own tagged byte layouts
 * instead. ProcessAllocationNumber, its ZRN variant and the TXD and TIM processors all call
 * GetOperandMacCode, which uses GetOperandValueEx and GetOperandValue to get the type code that
 * selects table rows. The table is built only by the constructor, from the global PLC type and
 * program kind, so later changes to BitType or Cctal do not reach rows already built.
 */
using System;
using System.Collections.Generic;
using System.Text;

using WindLDR.DataClasses.Online;
using WindLDR.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.PLCs
{
	/// <summary>
	/// Helper Class for BinaryCodeGenerator for generating Code according to the SubProcessor Position
	/// </summary>
	public class BinaryCodeGeneratorHelper
	{
		#region Constants and Variables

		/// <summary>
		/// Added to ordinary and extended data register numbers in GetDataRegisterBitMacCode on
		/// PLCs other than FC6A Book standard, so D100 becomes 612 before it is encoded.
		/// </summary>
		private const UInt16 DataRegisterBitAccessOffset = 512; // D0000-D4095
		/// <summary>
		/// Subtracted from special data register numbers in GetDataRegisterBitMacCode, so D8010 is
		/// encoded as bit-access number 10.
		/// </summary>
		private const UInt16 SpecialDataRegisterStartAddress = 8000; // D8000-D8253

		/// <summary>
		/// Compared with column 7 of operand_table when a timer or counter operand is encoded as
		/// Bit data. Old-address rows copy this value into column 7 when the table is built.
		/// </summary>
		public int BitType = 1;
		/// <summary>
		/// Default timer/counter type passed as timcnt_type for operands, and matched against
		/// column 8. Rows with 4 there are the ones GetOperandMacCode picks for presets, and rows
		/// with 5 for current values.
		/// </summary>
		public int Timcnt = 4;
		/// <summary>
		/// Column-1 marker for rows whose device numbers use octal digits. GetOperandMacCode
		/// compares operand_table[i, DigitType] with this value before it converts an offset.
		/// </summary>
		public byte Cctal = 1;
		/// <summary>
		/// Column index read from each matched row to decide on octal conversion. With 1, it reads
		/// column 1 (IOAddress), where old-address rows store Cctal.
		/// </summary>
		public int DigitType = 1;

		/// <summary>
		/// Replaced in the constructor by a nine-column table. The scans in GetOperandMacCode stop
		/// at the first row whose column 0 is 0, so every table ends with an all-zero row.
		/// </summary>
		public UInt32[,] operand_table = new UInt32[1, 2];

		#endregion Constants and Variables

		#region Constructor

		/// <summary>
		/// Constructor; initialises the Operand Table
		/// </summary>
		public BinaryCodeGeneratorHelper()
		{
			// Chooses the FBD, new-address (formats 01/02) or old-address table from global state
			// at construction time. Within a device kind, rows with higher start numbers come
			// first, so the first row with a start no greater than the device number is the
			// correct block.
			InitOperandTable();
		}

		#endregion Constructor

		#region Process Mnemonics

		/// <summary>
		/// Gets the Machine Code of the communication data of a TXD/RXD type instruction
		/// </summary>
		/// <param name="mnemonicList">Mnemonics collection</param>
		/// <param name="commandIndex">Index of the command</param>
		/// <param name="InstructionType">Instruction Type</param>
		/// <returns>Number of mnemonics processed</returns>
		public int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, byte InstructionType, ref int jump_size)
		{
			// Starts at 3 so that the pre-increment in the loop first reads commandIndex + 4.
			// Offsets 1 to 3 are the size mnemonic and two allocation operands. The value returned
			// is the offset of the last data mnemonic consumed; it stays 3 when the size is 0.
			int countingNumber = 3;
			// jump_size totals the bytes of the whole instruction, starting with 3 for the
			// instruction mnemonic itself.
			jump_size = 3;

			IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
			// Byte 5 of the instruction mnemonic carries the TXD/RXD type code supplied by the
			// caller.
			mnemonic.SetMachineCode(5, InstructionType);
			// On FC6A the size mnemonic is 5 bytes: byte 0, the size in bytes 1-2 and the entry
			// count in bytes 3-4. Elsewhere it is 3 bytes, and byte 2 is overwritten later by a
			// one-byte entry count.
			if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
			{
				mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes = 5;
				jump_size += 5;
			}
			else
			{
				mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes = 3;
				jump_size += 3;
			}

			// FC6A PLCs KM100(FC6A-PAR31F1 CPU Version: V140) V90に記載がないが
			// [DataSize] must be 16#0000
			mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, 0);

			// The size operand is parsed as a decimal integer, and its two low bytes go out low
			// byte first on little-endian hosts, so 300 gives 0x2C then 0x01.
			byte[] data = BitConverter.GetBytes(Convert.ToInt32(mnemonicList.GetMnemonic(commandIndex + 1).Operand));

			mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(1, data[0]);
			mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(2, data[1]);

			// Each call encodes that operand into its own mnemonic, sets its byte count and
			// returns the length added to the jump size.
			jump_size += ProcessAllocationNumber(mnemonicList, commandIndex, 2, Timcnt, 0);	// comport.No
			jump_size += ProcessAllocationNumber(mnemonicList, commandIndex, 3, Timcnt, 0);	// memory de-allocate.No


			// actual_data_ptr counts data units consumed against the declared size, and data_count
			// counts encoded entries. Entries with empty operands consume nothing, and the loop
			// simply moves on to the next mnemonic.
			int actual_data_ptr = 0;
			int data_count = 0;
			int convertedOperand = Convert.ToInt32(mnemonicList.GetMnemonic(commandIndex + 1).Operand);
			// The loop ends once the consumed units reach or pass the declared size, so an entry
			// that overshoots still ends the block.
			while (actual_data_ptr < convertedOperand)
			{
				countingNumber++;

				IMnemonic command = mnemonicList.GetMnemonic(commandIndex + countingNumber);
				string tempOperand = command.Operand;
				tempOperand = tempOperand.Trim();

				if (!(tempOperand.Equals(string.Empty)))
				{
					// A quoted constant holds hex digits inside its last parentheses, and each
					// digit pair becomes a tag byte and a value byte. For example "(4142)" writes
					// 10 41 10 42, sets the length to 4 and consumes 2 units. An odd trailing
					// digit is ignored.
					if (tempOperand[0] == '"')
					{
						string instructionName = mnemonic.MnemonicCommand;
						int indexOfFirstBrace = tempOperand.LastIndexOf("(");
						int indexOflastBrace = tempOperand.LastIndexOf(")");
						string data_part = tempOperand.Substring(indexOfFirstBrace + 1, indexOflastBrace - indexOfFirstBrace - 1);
						Int16 machineCodeLength = 0;
						for (int j = 0; j < data_part.Length / 2; j++)
						{
							int abc = GlobalFunctions.HexToInt(data_part.Substring(j * 2, 2));
							byte d = 0x10;
							// For RXD and ERXD, the first byte pair of the first data entry uses
							// tag 0x11 instead of 0x10.
							if (instructionName.Equals("RXD") || instructionName.Equals("ERXD"))
							{
								if (countingNumber == 4 && j == 0)
								{
									d = 0x11;
								}
							}
							command.SetMachineCode(2 * j, d);
							command.SetMachineCode((2 * j) + 1, Convert.ToByte(abc));
							machineCodeLength += 2;
							actual_data_ptr++;
							data_count++;
						}
						command.MachineCodeBytes = machineCodeLength;
					}
					else if (tempOperand[0] == 'D' || tempOperand[0] == 'A')
					{
						// The register number runs from character 1 up to the first space, and the
						// text after the space is the conversion specification. When the second
						// character of the number text is a letter, the first two characters are
						// dropped before parsing.
						int index = tempOperand.IndexOf(' ');
						String adress = tempOperand.Substring(1, index - 1);
						tempOperand = tempOperand.Substring(index + 1, tempOperand.Length - index - 1);

						if (adress.Length > 1 && GlobalFunctions.IsAlphabetic(adress[1].ToString()))
						{
							adress = adress.Substring(2);
						}

						// FC6A Book and cut-down models get a 2-byte register number in bytes 2-3
						// (4 bytes in total). Other models get a 4-byte number, low byte first, in
						// bytes 2-5 (8 bytes in total).
						if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) ||
							GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
						{
							command.MachineCodeBytes = 4;
							command.SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(adress)));
							command.SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(adress)));

						}
						else
						{
							UInt32 iAddress = Convert.ToUInt32(adress);
							command.MachineCodeBytes = 8;
							command.SetMachineCode(2, (byte)(iAddress & 0x000000ff));
							command.SetMachineCode(3, (byte)((iAddress & 0x0000ff00) >> 8));
							command.SetMachineCode(4, (byte)((iAddress & 0x00ff0000) >> 16));
							command.SetMachineCode(5, (byte)((iAddress & 0xff000000) >> 24));
						}

						// The conversion letter maps to 0 for 'A', 1 for 'B' and 2 for '-', and
						// any other letter stays 0.
						byte operand_type = 0x0;
						if (tempOperand[0] == 'A')
						{
							operand_type = 0x0;
						}
						else if (tempOperand[0] == 'B')
						{
							operand_type = 0x1;
						}
						else if (tempOperand[0] == '-')
						{
							operand_type = 0x2;
						}

						// Character 1 of the specification is a single digit count, and characters
						// 3-4 are a two-digit repeat count.
						byte after_address = (byte)Convert.ToUInt16(tempOperand.Substring(1, 1));
						byte number = (byte)Convert.ToUInt16(tempOperand.Substring(3, 2));

						// Bit 7 of byte 0 marks a register entry, and its low bits hold the repeat
						// count. Byte 1 holds the conversion type in the high nibble and the digit
						// count in the low nibble. With digits 2, repeat 3 and type 'B', this
						// gives 0x83 and 0x12 and consumes 6 units.
						command.SetMachineCode(0, Convert.ToByte((0x80) | (number)));
						command.SetMachineCode(1, Convert.ToByte((((operand_type) & 0xf) << 4) | (after_address & 0xf)));

						actual_data_ptr += after_address * number;
						data_count++;

						// A 'V' after the first character appends one hex value from the
						// parentheses as a 0x10-tagged byte pair. It also sets bit 7 of byte 1,
						// adds 2 bytes and consumes one more unit. A value that does not parse is
						// written as 0 and its message goes to the console.
						if (tempOperand.IndexOf('V') > 0)
						{
							String substring = String.Empty;
							int start_pos = tempOperand.IndexOf('(') + 1;
							int end_pos2 = tempOperand.IndexOf(')') - 1;
							substring = tempOperand.Substring(start_pos, (end_pos2 == start_pos) ? 1 : (end_pos2 - start_pos) + 1);
							byte bValue = 0;
							try
							{
								bValue = Convert.ToByte(GlobalFunctions.HexToInt(substring.ToString()));
							}
							catch (Exception e)
							{
								bValue = 0;
								System.Console.WriteLine(e.Message);
							}

							byte param = command.GetMachineCode(1);
							// The extra pair sits at bytes 8-9 on FC6A Book standard models and at
							// bytes 4-5 on all others.
							int index1 = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 8 : 4;
							int index2 = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 9 : 5;
							command.SetMachineCode(1, Convert.ToByte(param | 0x80));
							command.SetMachineCode(index1, Convert.ToByte(0x10));
							command.SetMachineCode(index2, bValue);
							command.MachineCodeBytes += 2;
							actual_data_ptr++;
							data_count++;
						}
					}
					else if (tempOperand[0] == 'B')
					{
						// Character 4 selects a type code, and for 'M' character 5 chooses between
						// 0x61 and 0x21. An unmatched character leaves 0, the same code as 'X'.
						byte type = 0;
						switch (tempOperand[4])
						{
							case 'M':
								if (tempOperand[5] == 'A')
								{
									type = 0x61;
								}
								else
								{
									type = 0x21;
								}
								break;

							case 'C':
								type = 0x41;
								break;

							case 'X':
								type = 0x0;
								break;

							case 'A':
								type = 0x1;
								break;
						}

						byte operand_type = 0x0;
						// Character 5 gives 0 for 'A' and 1 for '-', and anything else stays 0.
						if (tempOperand[5] == 'A')
						{
							operand_type = 0x0;
						}
						else if (tempOperand[5] == '-')
						{
							operand_type = 0x1;
						}

						byte after_address = (byte)Convert.ToUInt16(tempOperand.Substring(6, 1));
						byte number = (byte)Convert.ToUInt16(tempOperand.Substring(8, 2));
						// This overwrites byte 0 of the size mnemonic, which was set to 0 earlier,
						// with the repeat count in bits 1-4 and type bits. For example, count 3
						// with type 0x21 gives 0x06 | 0x21 = 0x27.
						mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, Convert.ToByte(((number << 1) & 0x1e) | (type & 0xe1)));
						command.SetMachineCode(0, Convert.ToByte(0x20));
						command.SetMachineCode(1, Convert.ToByte(((operand_type & 0x0f) << 4) | (after_address & 0x0f)));
						// Unlike register entries, this consumes only the digit count, not digits
						// times repeats.
						actual_data_ptr += after_address;
						data_count++;
					}
					else if (tempOperand[0] == 'S')
					{
						// Everything from character 5 to the end is parsed as a count of units to
						// skip. The cast to byte keeps only its low 8 bits.
						byte number = (byte)Convert.ToUInt16(tempOperand.Substring(5));
						command.SetMachineCode(0, Convert.ToByte(0x30));
						command.SetMachineCode(1, number);
						actual_data_ptr += number;
						data_count++;
					}
					else
					{
						// An unrecognised entry is only logged, consumes no units, and still adds
						// its current byte count below.
						Console.WriteLine("Invalid Communication Data : Command Index = " + commandIndex);
					}
					// This adds the byte length of every non-empty entry, including any extra 'V'
					// pair.
					jump_size += Convert.ToUInt16(command.MachineCodeBytes);
				}
			}
			if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
			{
				// FC6A stores the number of entries, not bytes, as two bytes in bytes 3-4 of the
				// size mnemonic.
				byte[] data1 = BitConverter.GetBytes(Convert.ToInt32(data_count));
				mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(3, data1[0]);
				mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(4, data1[1]);
			}
			else
			{
				// Convert.ToByte throws when more than 255 entries were encoded.
				mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(2, Convert.ToByte(data_count));
			}

			if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
			{
				// PLCタイプがFC6Aなら、ステップに終了符合(2 byte)を自動で追加するので挿入する
				mnemonicList.GetMnemonic(commandIndex + countingNumber).MachineCodeBytes += 2;
				jump_size += 2;
			}

			if (!(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)))
			{
				// Models other than FC6A store the total length in words, low byte first, in bytes
				// 2-3 of the instruction mnemonic. A jump size of 20 gives 10, written as 0x0A
				// then 0x00.
				mnemonic.SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(jump_size / 2)));
				mnemonic.SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(jump_size / 2)));
			}

			return countingNumber;
		}

		/// <summary>
		/// Method to process the Operands of Timer type instructions(TIM, TMR, TMRF ,TMH, TMHF, TML, CNT,CNTD,CDP)
		/// </summary>
		/// <param name="mnemonicList">Mnemonics collection</param>
		/// <param name="commandIndex">Index of the command</param>
		/// <param name="OperatorID">Running Instruction ID</param>
		public void ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID, ref List<byte> timerInformationData, ref List<byte> counterInformationData, bool isEndianUpperWord,
					ref int length, ref byte[] pData, ref bool isTimerTypeInstruction, ref bool isCounterTypeInstruction)
		{
			// The timer or counter operand is on the instruction mnemonic itself, and its preset
			// is on the following mnemonic.
			int countingnumber = 1;
			byte[] code = new byte[BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
			IMnemonic mnemonic_base = mnemonicList.GetMnemonic(commandIndex);
			IMnemonic command = mnemonicList.GetMnemonic(commandIndex + countingnumber);
			string tempOperand = mnemonic_base.Operand;
			string tempOperand2 = command.Operand;
			MonitorOperand monitorOperand = new MonitorOperand(tempOperand);
			MonitorOperand monitorOperand2 = new MonitorOperand(tempOperand2);

			// Timer IDs take a copy of timerInformationData and counter IDs a copy of
			// counterInformationData. Preset writes below go into that copy through pData, not
			// into the lists. The two flags are only ever set to true here, and other IDs leave
			// pData as the caller passed it.
			switch (OperatorID)
			{
				case 1019:
				case 1020:
				case 1021:
				case 1022:
				case 1320:
				case 1321:
				case 1322:
				case 1323:
					pData = timerInformationData.ToArray();
					isTimerTypeInstruction = true;
					break;

				case 1023:
				case 1033:
				case 1034:
				case 1324:
				case 1325:
				case 1326:
					pData = counterInformationData.ToArray();
					isCounterTypeInstruction = true;
					break;
			}

			UInt16 immediteITH = 0;

			// A temporary timer is written as its 4-byte code from byte 4, giving 8 bytes in
			// total, and immediteITH stays 0. Any other timer writes its allocation number low
			// byte first in bytes 4-5, and that number also indexes the preset slot in pData.
			if (EnumOperandTypes.TemporaryTimer == GlobalFunctions.GetOperandType(tempOperand))
			{
				code = new byte[BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
				length = this.GetOperandMacCode(ref code, EnumDataTypes.INVALID_DATA_TYPE, byte.MaxValue, EnumOperandTypes.TemporaryTimer, tempOperand);
				for (int k = 0; k < length; k++)
				{
					mnemonic_base.SetMachineCode(k + 4, code[k]);
				}
				// 3 is 4-1,  4  bytes insert (opcode + operand)
				mnemonic_base.MachineCodeBytes = (Int16)(3 + length + 1);
			}
			else
			{
				immediteITH = (UInt16)monitorOperand.AllocationNumber;
				mnemonic_base.SetMachineCode(4, GlobalFunctions.LOWBYTE(immediteITH));
				mnemonic_base.SetMachineCode(5, GlobalFunctions.HIBYTE(immediteITH));
			}

			// process sv allocation number
			code = new byte[BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
			// The preset's operand type decides how the following mnemonic is encoded.
			EnumOperandTypes enumOperandTypes = monitorOperand2.OperandType;

			switch (enumOperandTypes)
			{
				case EnumOperandTypes.Constant:
					// With a temporary timer, the constant itself is encoded. IDs 1324-1326 use
					// the 6-byte 32-bit form and all others the 4-byte 16-bit form.
					if (EnumOperandTypes.TemporaryTimer == monitorOperand.OperandType)
					{
						EnumDataTypes dataType = EnumDataTypes.INVALID_DATA_TYPE;

						if (OperatorID >= 1324 && OperatorID <= 1326)
						{
							dataType = EnumDataTypes.Long;
						}

						length = this.GetOperandMacCode(ref code, dataType, this.Timcnt, monitorOperand2.OperandType, monitorOperand2.OperandString);
					}
					else
					{
						// process operand of timer type instruction(if operand is not type of temporary timer)
						length = this.GetOperandMacCode(ref code, EnumDataTypes.INVALID_DATA_TYPE, 5, monitorOperand.OperandType, monitorOperand.OperandString);

						// process operand of counter type instruction(if operand is not type of temporary timer)
						if (OperatorID == 1324 || OperatorID == 1325 || OperatorID == 1326)
						{
							// A 32-bit preset fills 4 bytes from slot immediteITH * 2, with each
							// word low byte first and the word order set by isEndianUpperWord. For
							// 70000 (0x11170), upper-word-first gives 01 00 70 11, which also
							// fills the slot of the next allocation number.
							int doubleWord = GlobalFunctions.GetAllocationNumberValue(tempOperand2);
							UInt16 upperWord = GlobalFunctions.HIWORD((uint)doubleWord);
							UInt16 lowerWord = GlobalFunctions.LOWWORD((uint)doubleWord);

							if (isEndianUpperWord)
							{
								pData[(immediteITH * 2) + 0] = GlobalFunctions.LOWBYTE(upperWord);
								pData[(immediteITH * 2) + 1] = GlobalFunctions.HIBYTE(upperWord);
								pData[(immediteITH * 2) + 2] = GlobalFunctions.LOWBYTE(lowerWord);
								pData[(immediteITH * 2) + 3] = GlobalFunctions.HIBYTE(lowerWord);
							}
							else
							{
								pData[(immediteITH * 2) + 0] = GlobalFunctions.LOWBYTE(lowerWord);
								pData[(immediteITH * 2) + 1] = GlobalFunctions.HIBYTE(lowerWord);
								pData[(immediteITH * 2) + 2] = GlobalFunctions.LOWBYTE(upperWord);
								pData[(immediteITH * 2) + 3] = GlobalFunctions.HIBYTE(upperWord);
							}
						}
						else
						{
							// A 16-bit preset fills the two bytes of this timer's own slot, low
							// byte first. pData must be long enough for slot immediteITH * 2 + 1.
							UInt16 monitoringNumber = (UInt16)GlobalFunctions.GetMonitorNumber(monitorOperand2.OperandString);

							pData[immediteITH * 2] = GlobalFunctions.LOWBYTE(monitoringNumber);
							pData[(immediteITH * 2) + 1] = GlobalFunctions.HIBYTE(monitoringNumber);
						}
					}
					break;
				// a data register preset (D device)
				case EnumOperandTypes.DataRegister:
				// Data register and relay/link presets are encoded as ordinary operands with the
				// preset timer/counter type.
				case EnumOperandTypes.RelayOrLinkOrTemporaryRelay:
					length = this.GetOperandMacCode(ref code, EnumDataTypes.INVALID_DATA_TYPE, this.Timcnt, monitorOperand2.OperandType, monitorOperand2.OperandString);
					break;

				case EnumOperandTypes.TemporaryTimer:
					length = this.GetOperandMacCode(ref code, EnumDataTypes.INVALID_DATA_TYPE, byte.MaxValue, EnumOperandTypes.TemporaryTimer, monitorOperand2.OperandString);
					break;

				default:
					// Other preset types write no code, so the trailing bytes below start at byte
					// 0.
					length = 0;
					break;
			}
			// The preset or timer code is copied into the following mnemonic from byte 0.
			for (int j = 0; j < length; j++)
			{
				command.SetMachineCode(j, code[j]);
			}


			//check out whether resultant bit operator require 4 bytes allocated or not? for all allowed timer type instructions.
			for (int n = 0; n < 4; n++)
			{
				if (n == 0)
				{
					if (OperatorID >= 1320 && OperatorID <= 1326)
					{
						command.SetMachineCode(n + length, 0x01);//result of Counter instruction 
					}
					else
					{
						command.SetMachineCode(n + length, 0x00);//result of Timer instruction 
					}
				}
				// all 0
				else
				{
					command.SetMachineCode(n + length, 0x00);
				}
			}
		}

		/// <summary>
		/// Gets the Machine code of the data register's given bit for referring for data register's bit.
		/// </summary>
		/// <param name="code">Machince code buffer</param>
		/// <param name="operand">Operand</param>
		/// <returns>Length of the operand</returns>
		public int GetDataRegisterBitMacCode(ref byte[] code, string operand)
		{
			int iCodeLength;
			byte type;

			// Text such as "D100.5" splits at the first dot into the register "D100" and bit
			// number 5. An operand without a dot makes Substring throw.
			string OperandAddress = operand.Substring(0, operand.IndexOf("."));
			int NumberOfBit = Int32.Parse(operand.Substring(operand.IndexOf(".") + 1));
			int AllocationNumber = GlobalFunctions.GetAllocationNumberValue(OperandAddress);

			// D100000-D199999
			if (AllocationNumber >= 70000)
			{
				UInt32 BitAllocationNumber = (UInt32)AllocationNumber;
				type = 0x2;
				iCodeLength = 6;
				code[0] = Convert.ToByte((type << 4) + NumberOfBit);
				code[1] = 0xc0;

				code[2] = (byte)(BitAllocationNumber & 0xff);
				code[3] = (byte)((BitAllocationNumber & 0xff00) >> 8);
				code[4] = (byte)((BitAllocationNumber & 0xff0000) >> 16);
				code[5] = (byte)((BitAllocationNumber & 0xff000000) >> 24);
			}
			else
			{
				UInt16 BitAllocationNumber = (UInt16)AllocationNumber;

				// in case of Non FC6A[Book] and Non OTSystem : Data Register Bit Access will be 0000h - 1FFFh
				if (!GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
				{
					// Device type comes from GetOperandValueEx. With address format 01/02 it
					// returns 16, 11, 10 or 8 by number range, and with other formats it returns
					// 11 for OT system flags and 8 otherwise.
					int DeviceType = GetOperandValueEx(EnumOperandTypes.RelayOrLinkOrTemporaryRelay, OperandAddress);

					// is it Special Data Register?
					if (DeviceType == 11)
					{
						BitAllocationNumber -= SpecialDataRegisterStartAddress;
					}
					// is it extended data register (iPB + D0000-D2490)?
					else if (DeviceType == 10)
					{
						BitAllocationNumber += DataRegisterBitAccessOffset;
					}
					// is it OT system?
					else if (DeviceType == 16)
					{
						//これはRAD notデバイス用の処理だがOTSystemに対して出力しているのが怪しすぎるのでOT systemを除外する。
					}
					else
					{
						BitAllocationNumber += DataRegisterBitAccessOffset;
					}
				}

				// The 4-byte form is 0x10 plus the bit, 0xC0, then the 16-bit number low byte
				// first. With format 01, D100.3 becomes 612 (0x0264) and encodes as 13 C0 64 02.
				type = 0x1;
				iCodeLength = 4;
				code[0] = Convert.ToByte((type << 4) + NumberOfBit);
				code[1] = 0xc0;
				code[2] = GlobalFunctions.LOWBYTE(BitAllocationNumber);
				code[3] = GlobalFunctions.HIBYTE(BitAllocationNumber);
			}

			return iCodeLength;
		}

		/// <summary>
		/// Gets the Machine code for temporary data regsiter device.
		/// </summary>
		/// <param name="code">Machine Code buffer</param>
		/// <param name="operand">Operand</param>
		/// <returns>Length of Machine code.</returns>
		public int GetMacCodeForTemporaryDevice(ref byte[] code, string operand)
		{
			UInt16 codeValue = 0;

			// The first character is dropped and the rest is read as the register number, and the
			// code is 0x7F00 plus that number, so number 5 gives 0x7F05. The ref array is replaced
			// by a new 2-byte array rather than filled.
			int registorNumber = Convert.ToInt32(GlobalFunctions.GetMonitorNumber(operand.Substring(1)));
			codeValue = (UInt16)(0x4000 + (0x3f00 + registorNumber));

			int len = 2;

			code = BitConverter.GetBytes(codeValue);

			return len;
		}

		/// <summary>
		/// Gets the Machine code of operand for processing mnemonics
		/// </summary>
		/// <param name="mCode">Machine Code buffer</param>
		/// <param name="eDataType">Data Type of the operand</param>
		/// <param name="timcnt_type">pass 255 if calling from  instructions other than TIM,TMR,TMRF ,TMH, TMHF, TML etc</param>
		/// <param name="operand">Operand</param>
		/// <returns>Length of Machine Code</returns>
		public int GetOperandMacCode(ref byte[] mCode, EnumDataTypes eDataType, int timcnt_type, EnumOperandTypes enumOperandTypes, string operand)
		{
			int iCodeLength = 0;
			switch (enumOperandTypes)
			{
				// Constants use byte 0 as a size flag (0 for 16-bit, 1 for 32-bit) and 0xC0 in
				// byte 1, then the value low byte first. For example, 300 as Word gives 00 C0 2C
				// 01. The 16-bit forms keep only the low 16 bits of the value.
				case EnumOperandTypes.Constant:
					long MonitorNumber;
					if (eDataType == EnumDataTypes.INVALID_DATA_TYPE || eDataType == EnumDataTypes.Bit)
					{
						mCode[0] = 0;
						mCode[1] = 0xc0;
						MonitorNumber = GlobalFunctions.GetMonitorNumber(operand);
						byte[] printMonitorNumber = BitConverter.GetBytes((Int16)MonitorNumber);
						mCode[2] = printMonitorNumber[0];
						mCode[3] = printMonitorNumber[1];
						iCodeLength = 4;
					}
					else if (eDataType == EnumDataTypes.Word || eDataType == EnumDataTypes.Integer)
					{
						mCode[0] = 0;
						mCode[1] = 0xc0;
						MonitorNumber = GlobalFunctions.GetMonitorNumber(operand);
						byte[] printMonitorNumber = BitConverter.GetBytes((Int16)MonitorNumber);
						mCode[2] = printMonitorNumber[0];
						mCode[3] = printMonitorNumber[1];
						iCodeLength = 4;
					}
					else if (eDataType == EnumDataTypes.Long)
					{
						mCode[0] = 1;
						mCode[1] = 0xc0;
						MonitorNumber = GlobalFunctions.GetMonitorNumber(operand);
						byte[] printMonitorNumber = BitConverter.GetBytes((Int32)MonitorNumber);
						mCode[2] = printMonitorNumber[0];
						mCode[3] = printMonitorNumber[1];
						mCode[4] = printMonitorNumber[2];
						mCode[5] = printMonitorNumber[3];
						iCodeLength = 6;
					}
					else if (eDataType == EnumDataTypes.Double)
					{
						mCode[0] = 1;
						mCode[1] = 0xc0;
						MonitorNumber = GlobalFunctions.GetMonitorNumber(operand);
						byte[] printMonitorNumber = BitConverter.GetBytes((UInt32)MonitorNumber);
						mCode[2] = printMonitorNumber[0];
						mCode[3] = printMonitorNumber[1];
						mCode[4] = printMonitorNumber[2];
						mCode[5] = printMonitorNumber[3];
						iCodeLength = 6;
					}
					else if (eDataType == EnumDataTypes.Float)
					{
						mCode[0] = 1;
						mCode[1] = 0xc0;
						float fl;
						// The text is parsed with the current culture, and a failed parse leaves
						// 0.0, which is encoded rather than rejected.
						float.TryParse(operand, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out fl);
						byte[] printREAL = BitConverter.GetBytes(fl);
						mCode[2] = printREAL[0];
						mCode[3] = printREAL[1];
						mCode[4] = printREAL[2];
						mCode[5] = printREAL[3];
						iCodeLength = 6;
					}
					else
					{
						// Any other data type yields length 0 and leaves the buffer as it was.
						iCodeLength = 0;
					}
					return iCodeLength;

				case EnumOperandTypes.TimerCounterAlloc:
					string type, reset;
					byte[] code = new byte[BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
					int tempLength = 0;

					// An indirection is split into a device part and a reset part. Byte 0 is 0x30
					// plus the low nibble of the reset number and byte 1 is 0xC0. When the split
					// fails, 0 is returned and mCode is left untouched.
					if (GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(operand, out type, out reset) == true)
					{
						UInt32 resetAllocationNumber = (UInt32)GlobalFunctions.GetAllocationNumberValue(reset);
						// type set
						mCode[0] = Convert.ToByte(0x30 + (0x0f & resetAllocationNumber));
						mCode[1] = 0xc0;

						int indirect_opt = 0xff;
						EnumOperandTypes tempEnumOperandTypes;
						tempEnumOperandTypes = GlobalFunctions.GetOperandType(type);
						if (tempEnumOperandTypes == EnumOperandTypes.Counter || tempEnumOperandTypes == EnumOperandTypes.Timer)
						{
							// Presets map to timer/counter type 4 and current values to type 5,
							// the values the recursive lookup matches against column 8. Anything
							// else keeps 0xff.
							switch (GlobalFunctions.GetTimerCounterType(type))
							{
								case EnumOperandTypes.TimerPreset:
								case EnumOperandTypes.CounterPreset:
									indirect_opt = 4;
									break;

								case EnumOperandTypes.TimerCurrent:
								case EnumOperandTypes.CounterCurrent:
									indirect_opt = 5;
									break;

								default:
									break;
							}
						}
						// The recursive call encodes the device part, which is copied from byte 2,
						// and the two header bytes are added to its length.
						tempLength = GetOperandMacCode(ref code, eDataType, indirect_opt, tempEnumOperandTypes, type);
						Array.Copy(code, 0, mCode, 2, tempLength);
						tempLength += 2;
					}
					return tempLength;

				case EnumOperandTypes.UmacroArgument:	// A1: the form the operand reader reads as an argument (C003, its number)
				case EnumOperandTypes.TemporaryTimer:
					// TT001
					// type set
					mCode[0] = 0x3;
					mCode[1] = 0xc0;
					//IOAddress set
					int iTimerAllocation = GlobalFunctions.GetAllocationNumberValue(operand);
					// Temporary timers encode as 03 C0, then the allocation number truncated to
					// one byte, then 0.
					mCode[2] = (byte)iTimerAllocation;
					mCode[3] = 0;
					return 4;

				case EnumOperandTypes.RelayOrLinkOrTemporaryRelay:
					// Numbers 10000-61999 give 02 C0 and the low 16 bits of the monitor number.
					// Numbers 70000-269999 give 04 C0 and all 32 bits. Any other number falls
					// through to the table lookup below.
					if (10000 <= GlobalFunctions.GetAllocationNumberValue(operand) && GlobalFunctions.GetAllocationNumberValue(operand) <= 61999)
					{
						UInt32 iExRegAllocation = (UInt32)GlobalFunctions.GetMonitorNumber(operand);
						mCode[0] = 0x2;
						mCode[1] = 0xc0;
						mCode[2] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(iExRegAllocation));
						mCode[3] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(iExRegAllocation));
						return 4;
					}
					else if (70000 <= GlobalFunctions.GetAllocationNumberValue(operand) && GlobalFunctions.GetAllocationNumberValue(operand) <= 269999)
					{
						UInt32 iExRegAllocation = (UInt32)GlobalFunctions.GetMonitorNumber(operand);
						mCode[0] = 0x4;
						mCode[1] = 0xc0;
						mCode[2] = (byte)(iExRegAllocation & 0xff);
						mCode[3] = (byte)((iExRegAllocation & 0xff00) >> 8);
						mCode[4] = (byte)((iExRegAllocation & 0xff0000) >> 16);
						mCode[5] = (byte)((iExRegAllocation & 0xff000000) >> 24);
						return 6;
					}
					break;

				default:
					break;
			}

			int i = 0;
			int vType;
			UInt16 address;
			int iOffSet;
			// The type code from GetOperandValueEx must equal column 6 of a row, and the row's
			// start number in column 5 must not exceed the device's allocation number. Because
			// higher starts are listed first, the first match is the device's block.
			vType = GetOperandValueEx(enumOperandTypes, operand);
			if (
				enumOperandTypes == EnumOperandTypes.Timer
				|| enumOperandTypes == EnumOperandTypes.Counter
				)
			{
				while (operand_table[i, 0] > 0)
				{
					// Timers and counters must also match column 7 with BitType when encoded as
					// Bit, and column 8 with timcnt_type otherwise. This picks between bit, preset
					// and current-value rows.
					if (operand_table[i, 6] == (uint)vType &&
						operand_table[i, 5] <= GlobalFunctions.GetAllocationNumberValue(operand) &&
						(
						(eDataType == EnumDataTypes.Bit && operand_table[i, 7] == (uint)this.BitType)
						|| //or for timer
						(eDataType != EnumDataTypes.Bit && operand_table[i, 8] == (uint)timcnt_type)
						)
					)
					{
						break;
					}
					i++;
				}
			}
			else
			{
				while (operand_table[i, 0] > 0)
				{
					if (operand_table[i, 6] == (uint)vType && operand_table[i, 5] <= GlobalFunctions.GetAllocationNumberValue(operand))
					{
						break;
					}
					i++;
				}
			}

			// Reaching the all-zero end row means no row matched, and the caller receives length
			// 0.
			if (operand_table[i, 0] == 0)
			{
				return 0;
			}

			address = 0;
			iOffSet = Convert.ToInt32(GlobalFunctions.GetMonitorNumber(operand) - operand_table[i, 5]);
			// Rows marked octal read the offset's decimal digits as octal digits. An offset of 27
			// becomes 2 * 8 + 7 = 23, so with a memory offset of 0x0200 the address is 0x0217.
			if (operand_table[i, this.DigitType] == this.Cctal)
			{
				// 8進変換
				int int_dat = iOffSet / 10;
				int res = iOffSet % 10;
				address = (UInt16)((operand_table[i, 2] + operand_table[i, 3]) + (int_dat * 8) + res);
			}
			else
			{
				// Other rows add the offset directly. In the new-address table, timer 300 as Bit
				// matches the row starting at 256, giving 0x1100 + 44 = 0x112C.
				address = (UInt16)((operand_table[i, 2] + operand_table[i, 3]) + iOffSet);
			}

			iCodeLength = 2;

			// Table addresses are always two bytes, low byte first.
			mCode[0] = GlobalFunctions.LOWBYTE(address);
			mCode[1] = GlobalFunctions.HIBYTE(address);
			return iCodeLength;
		}

		/// <summary>
		/// Process Allocation Numbers of instruction operands.
		/// </summary>
		/// <param name="mnemonicList">Mnemonics collection</param>
		/// <param name="ithCommand">Index of current mnemonic value</param>
		/// <param name="ithOperand">Parameter position</param>
		/// <param name="timcnt_type">Timer Counter Type</param>
		/// <param name="dataType">Data Type for operand.</param>
		/// <returns>length of allocation number</returns>
		public int ProcessAllocationNumber(IMnemonicList mnemonicList, int ithCommand, int ithOperand, int timcnt_type, int dataType = 0)
		{
			// The operand sits at ithCommand + ithOperand. Its operand type is derived from its
			// text, and the integer data type is cast straight to EnumDataTypes.
			IMnemonic mnemonic_command = mnemonicList.GetMnemonic(ithCommand + ithOperand);
			string operand = mnemonic_command.Operand;

			byte[] code = new byte[BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
			int length = 0;
			length = this.GetOperandMacCode(ref code, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operand), operand);

			for (int i = 0; i < length; i++)
			{
				mnemonic_command.SetMachineCode(i, code[i]);
			}

			// The byte count is set even when the length is 0, so an unmatched operand ends up
			// with no machine code.
			mnemonic_command.MachineCodeBytes = Convert.ToInt16(length);

			return length;
		}

		/// <summary>
		/// Process Allocation Numbers of instruction operands.
		/// </summary>
		/// <param name="mnemonicList">Mnemonics collection</param>
		/// <param name="ithCommand">Index of current mnemonic value</param>
		/// <param name="ithOperand">Parameter position</param>
		/// <param name="timcnt_type">Timer Counter Type</param>
		/// <param name="dataType">Data Type for operand.</param>
		/// <returns>length of allocation number</returns>
		public int ProcessAllocationNumberForZRN(IMnemonicList mnemonicList, int ithCommand, int ithOperand, int timcnt_type, int dataType)
		{
			IMnemonic mnemonic_command = mnemonicList.GetMnemonic(ithCommand + ithOperand);
			string operand = mnemonic_command.Operand;

			byte[] code = new byte[6];
			int length = 0;

			// A "-" or empty operand is written as two 0xFF bytes with length 2. Any other operand
			// is encoded the same way as in ProcessAllocationNumber.
			if (operand.Equals("-") || string.IsNullOrEmpty(operand))
			{
				code = new byte[2];
				for (int i = 0; i < 2; i++)
				{
					mnemonic_command.SetMachineCode(i, 0xff);
				}

				mnemonic_command.MachineCodeBytes = 2;
				length = 2;
			}
			else
			{
				code = new byte[BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
				length = this.GetOperandMacCode(ref code, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operand), operand);

				for (int i = 0; i < length; i++)
				{
					mnemonic_command.SetMachineCode(i, code[i]);
				}

				mnemonic_command.MachineCodeBytes = Convert.ToInt16(length);
			}
			return length;
		}

		/// <summary>
		/// Gets the Operand Value of the given operand
		/// </summary>
		/// <param name="enumOperandTypes">Operand type</param>
		/// <param name="a_sOperand">operand text</param>
		/// <returns>Operand Value</returns>
		private int GetOperandValueEx(EnumOperandTypes enumOperandTypes, string a_sOperand)
		{
			switch (enumOperandTypes)
			{
				// M device (the operand table's internal relay rows)
				case EnumOperandTypes.InternalRelay:
					// Internal relays below 8000 map to 3, and those from 8000 map to 5. On FC6A
					// Brick and Book, numbers from 10000 map back to 3, which matches the
					// new-address rows that start at 10000 and 2560.
					if (GlobalFunctions.GetAllocationNumberValue(a_sOperand) >= 8000)
					{
						if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) ||
							GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
						{
							if (GlobalFunctions.GetAllocationNumberValue(a_sOperand) >= 10000)
							{
								return 3;
							}
						}
						return 5;
					}
					else
					{
						return 3;
					}

				// R, G, HR device (the operand table's data register rows)
				case EnumOperandTypes.DataRegister:
				case EnumOperandTypes.RelayOrLinkOrTemporaryRelay:
					// Data registers and relay/link devices are classified by number under address
					// format 01/02. For example, D8010 gives 11, which matches the row starting at
					// 8000 and encodes as 0x4000 + 10 = 0x400A.
					int iValue = GlobalFunctions.GetAllocationNumberValue(a_sOperand);

					EnumDeviceAddressFormat eDeviceAddressFormat = PLCTypeDependentFunctionality.Instance.GetDeviceAddressFormat();
					if (EnumDeviceAddressFormat.DeviceAddressFormat_01 == eDeviceAddressFormat ||
						EnumDeviceAddressFormat.DeviceAddressFormat_02 == eDeviceAddressFormat)
					{
						if (10000 <= iValue)
						{
							return 16;
						}
						if (8000 <= iValue)
						{
							return 11;
						}
						if (2000 <= iValue)
						{
							return 10;
						}
						else
						{
							return 8;
						}
					}
					else
					{
						// Check OT System Flag
						TagValidator tagValidator = TagValidator.Instance;
						List<int> listLoAllocationNumber = new List<int>();
						List<int> listHiAllocationNumber = new List<int>();
						tagValidator.GetPLCTagRange(EnumOperandTypes.OTSystemFlag, ref listLoAllocationNumber, ref listHiAllocationNumber);
						if (0 < listLoAllocationNumber.Count && 0 < listHiAllocationNumber.Count)
						{
							if (listLoAllocationNumber[0] <= iValue && iValue <= listHiAllocationNumber[0])
							{
								return 11; // Note : OT System flag Treat as Special Relay
							}
						}
						return 8; // Note : HR Treat as Relay
					}

				default:
					// All other types take the fixed code from GetOperandValue.
					return this.GetOperandValue(enumOperandTypes);
			}
		}

		/// <summary>
		/// Gets the Operand value for the given Operand Type
		/// </summary>
		/// <param name="enumOperandTypes">Operand type</param>
		/// <returns>Operand value</returns>
		public int GetOperandValue(EnumOperandTypes enumOperandTypes)
		{
			// Each code here is the column-6 value that table rows carry for that operand type.
			// Any type not listed gets 15, the same code as temporary data registers.
			switch (enumOperandTypes)
			{
				// X device
				case EnumOperandTypes.NormalOutputRelay:
				case EnumOperandTypes.InputRelay:
					return 0;

				// R device
				case EnumOperandTypes.NormalInputRelay:
				case EnumOperandTypes.OutputRelay:
					return 1;

				// B device
				case EnumOperandTypes.LinkRelay:
				case EnumOperandTypes.ShiftRegister:
					return 2;

				// D device
				case EnumOperandTypes.DataRegister:
					return 3;

				// HR device
				case EnumOperandTypes.RelayOrLinkOrTemporaryRelay:
					return 8;

				// Special Relay device
				case EnumOperandTypes.ControlRelay:
					return 10;

				// OT System flag device
				case EnumOperandTypes.OTSystemFlag:
					return 11;

				// Advanced access data register device
				case EnumOperandTypes.AdvancedAccessDataRegister:
					return 12;

				// Special data register device
				case EnumOperandTypes.SpecialDataRegister:
					return 13;

				// Counter
				case EnumOperandTypes.Counter:
					return 7;

				//Timer
				case EnumOperandTypes.Timer:
					return 6;

				case EnumOperandTypes.TemporaryDataRegister:
					return 15;

				case EnumOperandTypes.Constant:
					return 14;

				case EnumOperandTypes.TR:
					return 17;

				case EnumOperandTypes.Cn:
					return 18;

				case EnumOperandTypes.EV:
					return 19;

				case EnumOperandTypes.EX:
					return 20;

				default:
					return 15;
			}
		}
		#endregion Process Mnemonics

		#region Initialize Operand Table
		/// <summary>
		/// Initializes the Operand Table for each device types.
		/// </summary>
		private void InitOperandTable()
		{
			// 0	DeviceKind
			// 1	IOAddress
			// 2	IOOffset
			// 3	MemoryOffset
			// 4	EndAddress
			// 5	StartAddress
			// 6	OperandType return value
			// 7	Bit Operand Length
			// 8	Timer/Counter type

			if (GlobalFunctions.IsFBDProgram())
			{
				// FBD
				operand_table = new UInt32[,]
				{
					{6,0,0,0x0000,0x00ff,0,6,1,0},
					{7,0,0,0x0100,0x01ff,0,7,1,0},
					{3,1,0,0x0200,0x03ff,0,1,1,0},
					{2,1,0,0x0400,0x05ff,0,0,1,0},
					{4,1,0,0x0600,0x0dff,0,3,1,0},
					{9,0,0,0x0e00,0x0eff,0,2,1,0},
					{4,1,0,0x0f00,0x0f8f,8000,5,1,0},
					{50,0,0,0x1000,0x13ff,0,17,3,0},
					{8,0,0x4000,0x0000,0x00c7,8000,11,3,0},
					{8,0,0x4000,0x0200,0x09cf,0,8,3,0},
					{51,1,0x4000,0x09d0,0x09ef,0,18,3,0},
					// The timer and counter blocks themselves, as the FBD comment data's block positions (type 6) and
					// the block inputs and outputs they feed (255) name them.
					{6,0,0,0x0000,0x00ff,0,6,1,6},
					{7,0,0,0x0100,0x01ff,0,7,1,6},
					{6,0,0,0x0000,0x00ff,0,6,1,255},
					{7,0,0,0x0100,0x01ff,0,7,1,255},
					{34,0,0x4000,0x0a00,0x0aff,0,7,3,4},
					{35,0,0x4000,0x0b00,0x0bff,0,7,3,5},
					{32,0,0x4000,0x0c00,0x0cff,0,6,3,4},
					{33,0,0x4000,0x0d00,0x0dff,0,6,3,5},

					// End
					{0,0,0,0,0,0,0,0,0}
				};
			}
			else
			{
				// Ladder
				if (PLCTypeDependentFunctionality.Instance.GetDeviceAddressFormat() == EnumDeviceAddressFormat.DeviceAddressFormat_01 ||
					EnumDeviceAddressFormat.DeviceAddressFormat_02 == PLCTypeDependentFunctionality.Instance.GetDeviceAddressFormat())
				{
					// New Address
					operand_table = new UInt32[,]
					{
						{6,0,0,0x1100,0x13ff,256,6,1,0},
						{6,0,0,0x0000,0x00ff,0,6,1,0},
						{7,0,0,0x1000,0x10ff,256,7,1,0},
						{7,0,0,0x0100,0x01ff,0,7,1,0},
						{3,1,0,0x0200,0x03ff,0,1,1,0},
						{2,1,0,0x0400,0x05ff,0,0,1,0},
						{4,1,0,0x2500,0x3c6f,10000,3,1,0},
						{4,1,0,0x1400,0x24ff,2560,3,1,0},
						{4,1,0,0x0600,0x0dff,0,3,1,0},
						{9,0,0,0x0e00,0x0eff,0,2,1,0},
						{4,1,0,0x0f00,0x0fff,8000,5,1,0},
						{8,0,0x4000,0x0000,0x01ff,8000,11,3,0},
						{8,0,0x4000,0x0200,0x09ff,0,8,3,0},
						{34,0,0x4000,0x0e00,0x0eff,256,7,3,4},
						{34,0,0x4000,0x0a00,0x0aff,0,7,3,4},
						{35,0,0x4000,0x0f00,0x0fff,256,7,3,5},
						{35,0,0x4000,0x0b00,0x0bff,0,7,3,5},
						{32,0,0x4000,0x1000,0x12ff,256,6,3,4},
						{32,0,0x4000,0x0c00,0x0cff,0,6,3,4},
						{33,0,0x4000,0x1300,0x15ff,256,6,3,5},
						{33,0,0x4000,0x0d00,0x0dff,0,6,3,5},
						{8,0,0x8000,0x0000,0x176f,2000,10,3,0},
						{8,0,0xc000,0x0000,0x0000,10000,8,3,0},
						{52,0,0x4000,0x3f21,0x3fa0,0,19,0,0},
						{56,0,0x4000,0x3fa1,0x3fb0,0,20,0,0},

						// End
						{0,0,0,0,0,0,0,0,0}
					};
				}
				else
				{
					// Old Address
					operand_table = new UInt32[,]
					{
						{7,0,0,0x0000,0x01ff,0,7,(UInt32)BitType,0},
						{9,0,0,0x0200,0x02ff,0,2,(UInt32)BitType,0},
						{6,0,0,0x0300,0x0acf,0,6,(UInt32)BitType,0},
						{2,Cctal,0,0x21e4,0x23c3,10000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x2004,0x21e3,9000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x1e24,0x2003,8000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x1c44,0x1e23,7000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x1a64,0x1c43,6000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x1884,0x1a63,5000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x16a4,0x1883,4000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x14c4,0x16a3,3000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x12e4,0x14c3,2000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x1104,0x12e3,1000,0,(UInt32)BitType,0},
						{2,Cctal,0,0x0f00,0x1103,0,0,(UInt32)BitType,0},
						{3,Cctal,0,0x36a8,0x3887,10000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x34c8,0x36a7,9000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x32e8,0x34c7,8000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x3108,0x32e7,7000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x2f28,0x3107,6000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x2d48,0x2f27,5000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x2b68,0x2d47,4000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x2988,0x2b67,3000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x27a8,0x2987,2000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x25c8,0x27a7,1000,1,(UInt32)BitType,0},
						{3,Cctal,0,0x23c4,0x25c7,0,1,(UInt32)BitType,0},
						{4,Cctal,0,0x3ba8,0x3ec7,9000,5,(UInt32)BitType,0},
						{4,Cctal,0,0x3888,0x3ba7,8000,5,(UInt32)BitType,0},
						{34,0,0x4000,0x0000,0x01ff,0,7,0,4},
						{35,0,0x4000,0x0200,0x03ff,0,7,0,5},
						{32,0,0x4000,0x0400,0x0bcf,0,6,0,4},
						{33,0,0x4000,0x1000,0x17cf,0,6,0,5},
						{8,0,0x4000,0x1c00,0x3b3f,0,8,0,0},
						{8,0,0x4000,0x3b40,0x3ec3,8000,11,0,0},
						{4,Cctal,0x8000,0x3070,0x3c27,17500,3,0,0},
						{4,Cctal,0x8000,0x1900,0x306f,10000,3,0,0},
						{4,Cctal,0x8000,0x0000,0x18ff,0,3,0,0},
						{52,0,0x4000,0x3f20,0x3f9f,0,19,0,0},
						{56,0,0x4000,0x3fa0,0x3faf,0,20,0,0},

						// End
						{0,0,0,0,0,0,0,0,0}
					};
				}
			}
		}
		#endregion Initialize Operand Table
	}
}
