/*
 * Base for communication instructions with four operands: an unprompted operand 0, then S1, D1 and
 * D2. AppendMnemonicEx writes the instruction mnemonic and the four allocation numbers. It then
 * turns each stored communication data item into one or more mnemonic lines, chosen by the item's
 * first character. ProcessRungElement rebuilds the cross-reference list from data items that start
 * with '<' or '(' and from D1 and D2. Only D1 and D2 are editable, including without the edit
 * dialog.
 */
using System;
using System.Text;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using WindLDR.LadderCompiler;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class UserCommunication : AdvancedInstruction
	{
		#region; Constructor;

		public UserCommunication(System.Drawing.Point startPosition)
			: base(startPosition)
		{
			// The base list is cleared first, so four slots are added back before the end
			// position is computed from the element size.
			this.operandList.Clear();
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());
			endPosition = new System.Drawing.Point(this.GetStartPosition(0).X + GetRungElementSize().Width, this.GetEndPosition(0).Y);
		}

		#endregion;

		#region; Abstract Method Implementations;

		#region; Instruction Requirements;

		public override String GetOperandPrompt(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return "S1";

				case 2:
					return "D1";

				case 3:
					return "D2";

				default:
					// Operand 0 and any other index get a single space rather than an empty
					// string.
					return " ";
			}
		}

		public override WindLDR.Globals.Enums.EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			return EnumOperandFieldType.Tag_Variable;
		}

		#region; Mnemonic requirements;

		public override Boolean AppendMnemonicEx(IMnemonicList mnemonicList, String LODInstruction, ISymbolTable symbolTable, int restoration)
		{
			// Four fixed lines come first: the mnemonic with operand 0, then S1, D1 and D2 with no
			// mnemonic text.
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(1).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(2).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(3).AllocationNumber));
			for (int i = 0; i < GetCommunicationDataItemsInContainer(); i++)
			{
				string rxtString = GetCommunicationData(i);

				// The first null or empty item ends the data list; items after it are not emitted.
				if (String.IsNullOrEmpty(rxtString))
				{
					break;
				}
				switch (rxtString[0])
				{
					// It is string
					case '"':
						// For quoted text, every character between the first and last character
						// becomes its own line in the form "c"(HEX). The hex is the character's
						// Encoding.Default bytes as two-digit uppercase values; e.g. "AB" yields
						// "A"(41) and "B"(42).
						for (int count = 1; count < rxtString.Length - 1; count++)
						{
							string value = rxtString.Substring(count, 1);
							byte[] valueBytes = System.Text.Encoding.Default.GetBytes(value);
							string hexCode = String.Empty;
							for (int byteIndex = 0; byteIndex < valueBytes.Length; byteIndex++)
							{
								hexCode += valueBytes[byteIndex].ToString("X2");
							}

							value = "\"" + rxtString[count] + "\"(" + hexCode + ")";
							mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, value));
						}
						break;

					// Start character
					case '\'':
						for (int i0 = 0; i0 < rxtString.Length - 1; i0++)
						{
							// Characters other than the quote are read as two-digit hex pairs, and
							// the i0++ inside Substring plus the loop step move past both digits.
							// E.g. '41' gives one line "A"(41), with the hex kept in lower case.
							if (rxtString[i0] != '\'')
							{
								//hexadecimal
								String hex0 = rxtString.Substring(i0++, 2).ToLowerInvariant();

								char c = Convert.ToChar(Convert.ToInt32(hex0, 16));

								String aa0 = "\"" + c + "\"(" + hex0 + ")";

								mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, aa0));
							}
						}
						break;

					// Constant
					case '<':
						// Constants lose their first and last characters; e.g. <D100> becomes
						// D100.
						String temp = rxtString.Substring(1, rxtString.Length - 2);
						mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, temp));
						break;

					// Derivative date/time 

					case '[':
						// Keeps the 10 characters after the '[', so the item must be at least 11
						// characters long or Substring throws.
						String drv = rxtString.Substring(1, rxtString.Length - 1).Substring(0, 10);
						mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, drv));
						break;

					// Specified character
					case '(':
						byte charCode;
						// The character code is read starting three characters after the first
						// 'V'. When the item contains a quote, up to two letters or digits there
						// are parsed as hex, and a failed conversion gives 0; otherwise the
						// character's own code is used.
						int index = rxtString.IndexOf('V');
						if (rxtString.IndexOf('\'') > 0)
						{
							string number = "0";
							if (GlobalFunctions.IsAlphabetic(rxtString[index + 3].ToString()) || GlobalFunctions.IsDigit(rxtString[index + 3]))
							{
								number = rxtString[index + 3].ToString();
								if (GlobalFunctions.IsAlphabetic(rxtString[index + 4].ToString()) || GlobalFunctions.IsDigit(rxtString[index + 4]))
								{
									number += rxtString[index + 4].ToString();
								}
							}

							try
							{
								charCode = Convert.ToByte(GlobalFunctions.HexToInt(number));
							}
							catch (Exception oEx)
							{
								charCode = 0;
								Console.WriteLine(oEx.Message);
							}
						}
						else
						{
							charCode = Convert.ToByte(rxtString[index + 3]);
						}

						// The kept text runs from after '(' through the 'V'; the quoted character
						// and its hex code are appended after it.
						String spec = rxtString.Substring(1, index);
						// A code of 0 is shown as a quoted space, but its hex part still reads 0
						// because charCode is reset before formatting.
						if (charCode.ToString().Equals("0"))
						{
							try
							{
								charCode = 32;
								spec += "\"" + ((char)charCode).ToString() + "\"";
							}
							catch (Exception oEx)
							{
								Console.WriteLine(oEx.Message);
							}
							charCode = 0;
							spec += "(" + GlobalFunctions.IntToHex(Convert.ToInt32(charCode)) + ")";
						}
						else
						{
							spec += "\"" + ((char)charCode).ToString() + "\"";
							spec += "(" + GlobalFunctions.IntToHex(Convert.ToInt32(charCode)) + ")";
						}
						mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, spec));
						break;

					// Hexa conversion
					case '#':
						// Same trimming of the first and last characters as in the '<' case.
						String temp1 = rxtString.Substring(1, rxtString.Length - 2);
						mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, temp1));
						break;

					default:
						// Any other item is emitted unchanged.
						mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, rxtString));
						break;
				}
			}
			return (true);
		}

		#endregion;

		#region; Cross Referencing Requirements;

		public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
		{
			// Clearing first makes repeated calls rebuild the list instead of appending to it.
			crossReferenceInfo.Clear();
			String allocNumber = string.Empty;

			#region; CommunicationData;

			int bitPos;
			for (int i = 0; i < GetCommunicationDataItemsInContainer(); i++)
			{
				string rxtString = GetCommunicationData(i);

				// For '<' items the address is the text between '<' and the first space, and the
				// bit position is the two characters before '>'. A failed parse leaves bitPos at
				// 0. Both kinds of item are recorded under operand 1 as decimal.
				if (rxtString.Length > 0 && rxtString[0] == '<')
				{
					allocNumber = rxtString.Substring(1, rxtString.IndexOf(" ") - 1);
					int.TryParse(rxtString.Substring(rxtString.IndexOf(">") - 2, 2), out bitPos);
					ProcessOperand(1, 1, bitPos, EnumDataTypes.Decimal, allocNumber, symbolTable);
				}
				else if (rxtString.Length > 0 && rxtString[0] == '(')
				{
					// For '(' items the bit position is the two characters starting four past the
					// first space.
					allocNumber = rxtString.Substring(1, rxtString.IndexOf(" ") - 1);
					int.TryParse(rxtString.Substring(rxtString.IndexOf(" ") + 4, 2), out bitPos);
					ProcessOperand(1, 1, bitPos, EnumDataTypes.Decimal, allocNumber, symbolTable);
				}
			}
			#endregion; CommunicationData;

			#region; Error Code;

			// D1 is recorded as one bit and D2 as two decimal operands, matching the occupied
			// counts in the subclasses.
			allocNumber = GetOperand(2).AllocationNumber;
			ProcessOperand(2, 1, 1, EnumDataTypes.Bit, allocNumber, symbolTable);

			allocNumber = GetOperand(3).AllocationNumber;
			ProcessOperand(3, 2, 1, EnumDataTypes.Decimal, allocNumber, symbolTable);
		
			#endregion; Error Code;

			return (crossReferenceInfo);
		}

		#endregion;

		#region; Edit Dialog Interactions;

		/// <summary>
		/// Only D1 and D2 can be edited in place; operand 0 and S1 return false here and in
		/// IsOperandEditable.
		/// </summary>
		public override Boolean CanEditWithoutEditDialog(int operandIndex)
		{
			switch (operandIndex)
			{
				case 2:
				case 3:
					return (true);
			}
			return (false);
		}

		public override Boolean IsOperandEditable(int operandIndex)
		{
			switch (operandIndex)
			{
				case 2:
				case 3:
					return (true);
			}

			return (false);
		}

		#endregion;
		
		#endregion;

		#endregion; Abstract Method Implementations;
	}

}
