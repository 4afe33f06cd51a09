/*
 * Encodes a RAMPL instruction and the twelve mnemonics that follow it into one machine-code record
 * stored on the first mnemonic. A code for the operand goes at byte 4. The two frequencies and the
 * two preset values go in as four-byte integers, with their word order depending on the endianness
 * setting. The change time takes two bytes, and the per-axis flags sit at 0x12 and 0x13. Three
 * device addresses are appended from byte 28. The follow-up mnemonics are then set to contribute
 * no bytes, and the head's total size and jump size are recorded.
 */
namespace WindLDR.DataClasses.PLCs
{
	public partial class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
	{
		public override int ProcessRAMPLInstructionOperand(WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList, int ithCommand, System.UInt16 operationID)
		{
			int machineCodeSize = 0;
			WindLDR.CommonInterfaces.LadderCompiler.IMnemonic mc = mnemonicList.GetMnemonic(ithCommand);
			// When IsEndianUpperWord is false, this swaps the two 16-bit halves of the value:
			// bytes b0,b1,b2,b3 become b2,b3,b0,b1. Otherwise the value passes through unchanged.
			System.Func<int, int> convFreq = (int srcValue) =>
			{
				int value;
				if (global::WindLDR.Globals.Functions.GlobalFunctions.IsEndianUpperWord)
				{
					value = srcValue;
				}
				else
				{
					// use data exchanged in each word
					byte[] tmpByteAray = System.BitConverter.GetBytes(srcValue);
					byte[] exchangedByteArray = new System.Byte[tmpByteAray.Length];
					exchangedByteArray[0] = tmpByteAray[2];
					exchangedByteArray[1] = tmpByteAray[3];
					exchangedByteArray[2] = tmpByteAray[0];
					exchangedByteArray[3] = tmpByteAray[1];
					value = System.BitConverter.ToInt32(exchangedByteArray, 0);
				}

				return value;
			};
			int temp = 0;
			// Any operand not listed here falls into the default branch and gets code 0x05, the
			// same as "34".
			switch (mnemonicList.GetMnemonic(ithCommand).Operand)
			{
				case "12":
					mc.SetMachineCode(4, 0x00);
					break;
				case "13":
					mc.SetMachineCode(4, 0x01);
					break;
				case "14":
					mc.SetMachineCode(4, 0x02);
					break;
				case "23":
					mc.SetMachineCode(4, 0x03);
					break;
				case "24":
					mc.SetMachineCode(4, 0x04);
					break;
				case "34":
				default:
					mc.SetMachineCode(4, 0x05);
					break;
			}

			// Each follow-up operand carries a fixed text prefix, which is stripped before
			// parsing. If anything non-numeric remains, Parse throws.
			temp = System.Int32.Parse(mnemonicList.GetMnemonic(ithCommand + 0x01).Operand.Replace("Combined Steady pulse frequency ", ""));
			this.SetMachineCode(mc, 8, convFreq(temp));
			temp = System.Int32.Parse(mnemonicList.GetMnemonic(ithCommand + 0x02).Operand.Replace("Combined Initial pulse frequency ", ""));
			this.SetMachineCode(mc, 12, convFreq(temp));
			System.UInt16 changeTime = System.UInt16.Parse(mnemonicList.GetMnemonic(ithCommand + 0x03).Operand.Replace("Frequency change time ", ""));
			this.SetMachineCode(mc, 16, changeTime);
			byte temp16_1 = 0;
			// Bit 0x01 is always set. An exact match on the "Single" text adds 0x02, giving 0x03;
			// any other text adds 0x04, giving 0x05.
			if (mnemonicList.GetMnemonic(ithCommand + 0x04).Operand == "X-axis Reversible control enable Single")
			{
				temp16_1 |= 0x02;
			}
			else
			{
				temp16_1 |= 0x04;
			}

			temp16_1 |= 0x01;
			// Mnemonics ithCommand+5 and +8 are never read, but they are still zeroed below.
			int temp1 = System.Int32.Parse(mnemonicList.GetMnemonic(ithCommand + 0x06).Operand.Replace("X-axis Preset Value ", ""));
			mc.SetMachineCode(0x12, temp16_1);
			temp16_1 = 0;
			if (mnemonicList.GetMnemonic(ithCommand + 0x07).Operand == "Y-axis Reversible control enable Single")
			{
				temp16_1 |= 0x02;
			}
			else
			{
				temp16_1 |= 0x04;
			}

			temp16_1 |= 0x01;
			int temp2 = System.Int32.Parse(mnemonicList.GetMnemonic(ithCommand + 0x09).Operand.Replace("Y-axis Preset Value ", ""));
			mc.SetMachineCode(0x13, temp16_1);
			this.SetMachineCode(mc, 20, convFreq(temp1));
			this.SetMachineCode(mc, 24, convFreq(temp2));
			// The buffer is reused for all three addresses without being cleared, so only the
			// first deviceAddLen bytes of each result are copied.
			byte[] macCode = new byte[global::WindLDR.DataClasses.PLCs.BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
			// With the +4 applied in the copy index, the device addresses start at byte 28, right
			// after the Y preset value at bytes 24–27.
			machineCodeSize = 24;
			string operand = mnemonicList.GetMnemonic(ithCommand + 0x0A).Operand;
			int deviceAddLen = helper.GetOperandMacCode(ref macCode, global::WindLDR.Globals.Enums.EnumDataTypes.Word, 4, global::WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(operand), operand);
			for (int Idx = 0; Idx < deviceAddLen; Idx++)
			{
				mc.SetMachineCode(4 + machineCodeSize + Idx, macCode[Idx]);
			}

			machineCodeSize += deviceAddLen;
			operand = mnemonicList.GetMnemonic(ithCommand + 0x0B).Operand;
			deviceAddLen = helper.GetOperandMacCode(ref macCode, global::WindLDR.Globals.Enums.EnumDataTypes.Word, 4, global::WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(operand), operand);
			for (int Idx = 0; Idx < deviceAddLen; Idx++)
			{
				mc.SetMachineCode(4 + machineCodeSize + Idx, macCode[Idx]);
			}

			machineCodeSize += deviceAddLen;
			operand = mnemonicList.GetMnemonic(ithCommand + 0x0C).Operand;
			deviceAddLen = helper.GetOperandMacCode(ref macCode, global::WindLDR.Globals.Enums.EnumDataTypes.Word, 4, global::WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(operand), operand);
			for (int Idx = 0; Idx < deviceAddLen; Idx++)
			{
				mc.SetMachineCode(4 + machineCodeSize + Idx, macCode[Idx]);
			}

			machineCodeSize += deviceAddLen;
			// The size also counts two bytes after the last device address that this method does
			// not write.
			machineCodeSize += 2;
			// Zeroing these sizes makes the follow-up mnemonics emit nothing, so their data exists
			// only inside the head mnemonic's record.
			mnemonicList.GetMnemonic(ithCommand + 0x01).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x02).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x03).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x04).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x05).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x06).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x07).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x08).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x09).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x0A).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x0B).MachineCodeBytes = 0;
			mnemonicList.GetMnemonic(ithCommand + 0x0C).MachineCodeBytes = 0;
			// For example, three 3-byte addresses give 24+9+2 = 35, so 39 bytes in total.
			// Convert.ToInt16 throws if the sum exceeds 32767.
			mc.MachineCodeBytes = System.Convert.ToInt16(machineCodeSize + 4);
			this.SetJumpSize(mnemonicList, ithCommand, 12, machineCodeSize);
			// Returns 12, the same count passed to SetJumpSize, which matches the twelve follow-up
			// mnemonics ithCommand+1 to +12 handled above.
			return 12;
		}

		/// <summary>
		/// Writes all four bytes of the int at pos through pos+3, in BitConverter's byte order.
		/// </summary>
		private void SetMachineCode(global::WindLDR.CommonInterfaces.LadderCompiler.IMnemonic mnemonic, int pos, int value)
		{
			byte[] byteArray = System.BitConverter.GetBytes(value);
			for (int Idx = 0; Idx < byteArray.Length; Idx++)
			{
				mnemonic.SetMachineCode(pos + Idx, byteArray[Idx]);
			}
		}

		/// <summary>
		/// The UInt16 overload writes only two bytes, at pos and pos+1.
		/// </summary>
		private void SetMachineCode(global::WindLDR.CommonInterfaces.LadderCompiler.IMnemonic mnemonic, int pos, System.UInt16 value)
		{
			byte[] byteArray = System.BitConverter.GetBytes(value);
			for (int Idx = 0; Idx < byteArray.Length; Idx++)
			{
				mnemonic.SetMachineCode(pos + Idx, byteArray[Idx]);
			}
		}
	}
}
