/*
 * Compiles script calls to the math functions LOGE, LOG10, POW, ACOS, ASIN, ATAN, RAD and DEG, and
 * to memory and string functions, into code held in m_pCode. Each method names its function on the
 * shared m_pScriptFunctionCDC descriptor and reads tokens through NextToken, using PushBack to
 * make a token readable again and throwing an error on any token out of place. Argument code comes
 * first, followed by a TERMINATE table entry holding the argument count. In the math and
 * conversion functions, the function's own opcode with m_wCode is emitted only after the closing
 * ')' and ';' have been read. The stack size passed to SetNoofArgumentsOnStack is a constant in
 * the math and compare functions and is derived from the parsed count in DEC2ASCII, ASCII2DEC,
 * STRCUT and STRLEN.
 */
using System;
using ScriptManager.CommonClasses;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.ScriptClasses;
using WindLDR.ScriptManager.Enums;
using ScriptManager.ScriptCompiler;


namespace WindLDR.ScriptManager.ScriptCompiler
{
	/// <summary>
	/// Summary description for CCompiler.
	/// </summary>
	public partial class CCompiler : CLexAnalyzer
	{
		#region ScriptManger 19.0 New Instruction
		/// <summary>
		/// Compiles a LOGE call. The descriptor's name is set before ValidateFunction is called,
		/// and the same descriptor's parameter limits and m_wCode are read further down.
		/// </summary>
		private void InstrLOGE()
		{
			string tempStr = string.Empty;

			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_LOGE";
			ValidateFunction(m_pScriptFunctionCDC);

			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			// ProcessWordFunction receives the first token after '(' and returns how many
			// arguments it parsed. The count must lie between the descriptor's minimum and maximum
			// inclusive; with limits 1 and 1, for example, a count of 2 fails and the message is
			// formatted as from 1 to 1.
			int nNoofArgs = ProcessWordFunction(NextToken());
			if ((nNoofArgs < m_pScriptFunctionCDC.m_nMinNoofParameters) || (nNoofArgs > m_pScriptFunctionCDC.m_nMaxNoofParameters))
			{
				string bufStr = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
				string sError = string.Empty;
				sError = String.Format(bufStr, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);

				throw new error(errnum.UNKNOWN_TABLE_INDEX, sError);
			}

			// The argument count is emitted as a table entry through TERMINATE, so it follows the
			// argument code in the output.
			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);

			// The stack size given here is the constant 2, whatever nNoofArgs turned out to be.
			m_pCode.SetNoofArgumentsOnStack(2);

			// Makes the token last read available again, so the check below reads it as the
			// closing ')'.
			PushBack();

			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			// The LOGE opcode goes out last, after the argument code and the count entry, and only
			// once both ')' and ';' have been read.
			m_pCode.GenerateCode(OpCode.LOGE, m_pScriptFunctionCDC.m_wCode);
		}

		/// <summary>
		/// Follows the same sequence as InstrLOGE, with LOG10 as the name and opcode; the range
		/// check, count entry and fixed stack size of 2 are unchanged.
		/// </summary>
		private void InstrLOG10()
		{
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_LOG10";
			ValidateFunction(m_pScriptFunctionCDC);

			string tempStr = string.Empty;
			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nNoofArgs = ProcessWordFunction(NextToken());
			if ((nNoofArgs < m_pScriptFunctionCDC.m_nMinNoofParameters) || (nNoofArgs > m_pScriptFunctionCDC.m_nMaxNoofParameters))
			{
				string bufStr = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
				string sError = string.Empty;
				sError = String.Format(bufStr, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);

				throw new error(errnum.UNKNOWN_TABLE_INDEX, sError);
			}

			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);
			m_pCode.SetNoofArgumentsOnStack(2);
			PushBack();

			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.LOG10, m_pScriptFunctionCDC.m_wCode);

		}

		/// <summary>
		/// Follows the InstrLOGE sequence with the POW name and opcode. Only the stack size
		/// differs; the accepted argument counts still come from the descriptor's minimum and
		/// maximum.
		/// </summary>
		private void InstrPOW()
		{
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_POW";
			ValidateFunction(m_pScriptFunctionCDC);

			string tempStr = string.Empty;
			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nNoofArgs = ProcessWordFunction(NextToken());
			if ((nNoofArgs < m_pScriptFunctionCDC.m_nMinNoofParameters) || (nNoofArgs > m_pScriptFunctionCDC.m_nMaxNoofParameters))
			{
				string bufStr = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
				string sError = string.Empty;
				sError = String.Format(bufStr, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);

				throw new error(errnum.UNKNOWN_TABLE_INDEX, sError);
			}
			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);
			// Constant 3 here, whereas the other functions in this region pass 2.
			m_pCode.SetNoofArgumentsOnStack(3);
			PushBack();


			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.POW, m_pScriptFunctionCDC.m_wCode);
		}

		/// <summary>
		/// Follows the InstrLOGE sequence with the ACOS name and opcode and a stack size of 2.
		/// </summary>
		private void InstrACOS()
		{
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ACOS";
			ValidateFunction(m_pScriptFunctionCDC);

			string tempStr = string.Empty;
			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nNoofArgs = ProcessWordFunction(NextToken());
			if ((nNoofArgs < m_pScriptFunctionCDC.m_nMinNoofParameters) || (nNoofArgs > m_pScriptFunctionCDC.m_nMaxNoofParameters))
			{
				string bufStr = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
				string sError = string.Empty;
				sError = String.Format(bufStr, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);

				throw new error(errnum.UNKNOWN_TABLE_INDEX, sError);
			}
			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);
			m_pCode.SetNoofArgumentsOnStack(2);
			PushBack();


			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.ACOS, m_pScriptFunctionCDC.m_wCode);
		}

		/// <summary>
		/// Follows the InstrLOGE sequence with the ASIN name and opcode and a stack size of 2.
		/// </summary>
		private void InstrASIN()
		{
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ASIN";
			ValidateFunction(m_pScriptFunctionCDC);

			string tempStr = string.Empty;
			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nNoofArgs = ProcessWordFunction(NextToken());
			if ((nNoofArgs < m_pScriptFunctionCDC.m_nMinNoofParameters) || (nNoofArgs > m_pScriptFunctionCDC.m_nMaxNoofParameters))
			{
				string bufStr = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
				string sError = string.Empty;
				sError = String.Format(bufStr, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);

				throw new error(errnum.UNKNOWN_TABLE_INDEX, sError);
			}
			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);
			m_pCode.SetNoofArgumentsOnStack(2);
			PushBack();


			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.ASIN, m_pScriptFunctionCDC.m_wCode);
		}

		/// <summary>
		/// Follows the InstrLOGE sequence with the ATAN name and opcode and a stack size of 2.
		/// </summary>
		private void InstrATAN()
		{
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ATAN";
			ValidateFunction(m_pScriptFunctionCDC);

			string tempStr = string.Empty;
			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nNoofArgs = ProcessWordFunction(NextToken());
			if ((nNoofArgs < m_pScriptFunctionCDC.m_nMinNoofParameters) || (nNoofArgs > m_pScriptFunctionCDC.m_nMaxNoofParameters))
			{
				string bufStr = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
				string sError = string.Empty;
				sError = String.Format(bufStr, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);

				throw new error(errnum.UNKNOWN_TABLE_INDEX, sError);
			}
			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);
			m_pCode.SetNoofArgumentsOnStack(2);
			PushBack();


			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.ATAN, m_pScriptFunctionCDC.m_wCode);
		}

		/// <summary>
		/// Follows the InstrLOGE sequence with the RAD name and opcode and a stack size of 2.
		/// </summary>
		private void InstrRAD()
		{
			string tempStr = string.Empty;
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_RAD";
			ValidateFunction(m_pScriptFunctionCDC);

			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nNoofArgs = ProcessWordFunction(NextToken());
			if ((nNoofArgs < m_pScriptFunctionCDC.m_nMinNoofParameters) || (nNoofArgs > m_pScriptFunctionCDC.m_nMaxNoofParameters))
			{
				string bufStr = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
				string sError = string.Empty;
				sError = String.Format(bufStr, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);

				throw new error(errnum.UNKNOWN_TABLE_INDEX, sError);
			}

			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);

			m_pCode.SetNoofArgumentsOnStack(2);

			PushBack();

			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.RAD, m_pScriptFunctionCDC.m_wCode);
		}

		/// <summary>
		/// Follows the InstrLOGE sequence with the DEG name and opcode and a stack size of 2.
		/// </summary>
		private void InstrDEG()
		{
			string tempStr = string.Empty;
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_DEG";
			ValidateFunction(m_pScriptFunctionCDC);

			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nNoofArgs = ProcessWordFunction(NextToken());
			if ((nNoofArgs < m_pScriptFunctionCDC.m_nMinNoofParameters) || (nNoofArgs > m_pScriptFunctionCDC.m_nMaxNoofParameters))
			{
				string bufStr = xmlResourceManager.GetMLString("NO._OF_PARAMETERS_MUST_BE_:_FR_0", "No. of parameters must be : from {0} to {1}.");
				string sError = string.Empty;
				sError = String.Format(bufStr, m_pScriptFunctionCDC.m_nMinNoofParameters, m_pScriptFunctionCDC.m_nMaxNoofParameters);

				throw new error(errnum.UNKNOWN_TABLE_INDEX, sError);
			}

			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);

			m_pCode.SetNoofArgumentsOnStack(2);

			PushBack();

			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.DEG, m_pScriptFunctionCDC.m_wCode);
		}
		#endregion

		#region ScriptManger 20.0 New Instruction
		/*
		 * FUNCTION_MEMCMP
		 */
		private void InstrMEMCMP(eDeviceType m_eDestDeviceType)
		{
			// Compiles a MEMCMP call. m_eDestDeviceType must be E_DEVICETYPE_WORD; any other type
			// throws before the function name is set or any token is read.
			string tempStr = string.Empty;

			//Destination data type should be WORD.
			if (eDeviceType.E_DEVICETYPE_WORD != m_eDestDeviceType)
			{
				tempStr = xmlResourceManager.GetMLString("=_EXPECTED._0");
				throw new error(errnum.UNKNOWN_TABLE_INDEX, tempStr);
			}

			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_MEMCMP";
			ValidateFunction(m_pScriptFunctionCDC);

			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			// The stack size of 3 is set before the arguments are parsed, whereas the math
			// functions set it after the count entry.
			m_pCode.SetNoofArgumentsOnStack(3);
			//Parse arguments
			ArgumentInfo pFirstArg = new ArgumentInfo();
			ArgumentInfo pSecondArg = new ArgumentInfo();
			int iSizeArg = 0;
			// GetArgumentListForMemoryFunction fills the two argument records and the size value
			// through its ref parameters.
			GetArgumentListForMemoryFunction(ref pFirstArg, ref pSecondArg, ref iSizeArg);

			// The last argument, 1, is passed both to validation and to code generation;
			// InstrMEMCPY passes 0 instead. When validation returns 0, this method emits nothing
			// and throws nothing.
			if (ValidatateArgumetnsMemoryFunction(pFirstArg, pSecondArg, iSizeArg, 1) != 0)
			{
				GenerateCodeForMemoryFunctions(pFirstArg, pSecondArg, iSizeArg, 1);
				// The MEMCMP opcode follows the argument code from GenerateCodeForMemoryFunctions
				// and is emitted only on the validated path.
				m_pCode.GenerateCode(OpCode.MEMCMP, m_pScriptFunctionCDC.m_wCode);
			}

		}

		/*
		 * FUNCTION_MEMCPY
		 */
		private void InstrMEMCPY()
		{
			// Compiles a MEMCPY call. It takes no destination type and sets no stack size, and
			// validation and code generation both get 0 as their last argument. Whatever code this
			// call produces comes from GenerateCodeForMemoryFunctions.
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_MEMCPY";
			ValidateFunction(m_pScriptFunctionCDC);

			//Get parameters
			if (NextToken() != '(')
			{
				string tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			//Parse arguments
			ArgumentInfo pFirstArg = new ArgumentInfo();
			ArgumentInfo pSecondArg = new ArgumentInfo();
			int iSizeArg = 0;
			GetArgumentListForMemoryFunction(ref pFirstArg, ref pSecondArg, ref iSizeArg);

			if (ValidatateArgumetnsMemoryFunction(pFirstArg, pSecondArg, iSizeArg, 0) != 0)
			{
				GenerateCodeForMemoryFunctions(pFirstArg, pSecondArg, iSizeArg, 0);
			}
		}

		/*
		 * FUNCTION_STRCMP, FUNCTION_STRCMPI
		 */
		private void InstrSTRCMP(eDeviceType m_eDestDeviceType)
		{
			// Applies the same destination-type check and argument parsing as InstrMEMCMP, with 1
			// as the last argument to validation and code generation. Any code for the call comes
			// from GenerateCodeForMemoryFunctions.
			string tempStr = string.Empty;

			//Destination data type should be WORD.
			if (eDeviceType.E_DEVICETYPE_WORD != m_eDestDeviceType)
			{
				tempStr = xmlResourceManager.GetMLString("=_EXPECTED._0");
				throw new error(errnum.UNKNOWN_TABLE_INDEX, tempStr);
			}

			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.SetNoofArgumentsOnStack(3);

			//Parse arguments
			ArgumentInfo pFirstArg = new ArgumentInfo();
			ArgumentInfo pSecondArg = new ArgumentInfo();
			int iSizeArg = 0;
			GetArgumentListForMemoryFunction(ref pFirstArg, ref pSecondArg, ref iSizeArg);

			if (ValidatateArgumetnsMemoryFunction(pFirstArg, pSecondArg, iSizeArg, 1) != 0)
			{
				GenerateCodeForMemoryFunctions(pFirstArg, pSecondArg, iSizeArg, 1);
			}
		}

		/*
		 * FUNCTION_DEC2ASCII
		 */
		private void InstrDEC2ASCII()
		{
			// Compiles DEC2ASCII by parsing each argument itself rather than through
			// ProcessWordFunction. An argument's position decides its device filter, the opcode
			// byte emitted for it and, for devices, the read-write flag.
			string tempStr = string.Empty;
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_DEC2ASCII";
			ValidateFunction(m_pScriptFunctionCDC);

			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			eDeviceFilter eDevFilter;
			int instrOpCodeByte;
			// nInstrNum holds the first token of the current argument. The loop ends when that
			// token is ')', so an empty list yields a count of 0.
			int nInstrNum = NextToken();
			int nNoofArgs = 0;

			while (nInstrNum != ')')
			{
				switch (nInstrNum)
				{
					//String constant
					case Keywords.PATTERN:
						{
							ExprInfo pOffsetExpr = new ExprInfo(m_bSigned);
							if (nNoofArgs == 0)
							{
								// Only the first argument (nNoofArgs 0) is filtered to read-write
								// internal word devices and gets opcode byte 66. The second
								// argument, for example, has nNoofArgs 1 and gets
								// E_INTERNALWORD_DEVICES with byte 35.
								eDevFilter = eDeviceFilter.E_READWRITE_INTERNALWORD_DEVICES;
								instrOpCodeByte = 66;
							}
							else
							{
								eDevFilter = eDeviceFilter.E_INTERNALWORD_DEVICES;
								instrOpCodeByte = 35;
							}
							InstrOFFSETDEVForFilter(eOffSetDevInstr.eUseLODI, ref pOffsetExpr, eDevFilter, instrOpCodeByte);
						}
						break;
					//Device
					case Keywords.DEVICE:
						DeviceInfo pUserDevice = new DeviceInfo();
						// Device arguments follow the same split, with opcode bytes 64 and 0. The
						// first device gets m_bReadWriteDevice 0 and later ones get 1.
						if (nNoofArgs == 0)
						{
							eDevFilter = eDeviceFilter.E_READWRITE_INTERNALWORD_DEVICES;
							instrOpCodeByte = 64;
							pUserDevice.m_bReadWriteDevice = 0;
						}
						else
						{
							eDevFilter = eDeviceFilter.E_INTERNALWORD_DEVICES;
							instrOpCodeByte = 0;
							pUserDevice.m_bReadWriteDevice = 1;
						}
						// Returns the device token to the stream so ParseLValueForFilter reads the
						// device from its start.
						PushBack();
                        ExprInfo pfirstExpr = new ExprInfo(m_bSigned);
                        ParseLValueForFilter(ref pfirstExpr, eDevFilter);

						//Check for duplicates
						pUserDevice.m_sDevice = GetStrValue();

						// When the condition holds, the first '[' and the last ']' are removed
						// from the device text. For example, "D[10]" loses '[' at index 1 to give
						// "D10]", then ']' at index 3 to give "D10"; at most one bracket of each
						// kind is removed.
						string rwDeviceConfigMaster = string.Empty;
						if (rwDeviceConfigMaster.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
						{
							if (pUserDevice.m_sDevice.Contains("["))
							{
								pUserDevice.m_sDevice = pUserDevice.m_sDevice.Remove(pUserDevice.m_sDevice.IndexOf('['), 1);
							}
							if (pUserDevice.m_sDevice.Contains("]"))
							{
								pUserDevice.m_sDevice = pUserDevice.m_sDevice.Remove(pUserDevice.m_sDevice.LastIndexOf(']'), 1);
							}
						}

                        // The device is registered with AddScriptDevices before its load code is
                        // emitted with the opcode byte chosen above.
                        AddScriptDevices(pUserDevice);
						m_pCode.GenerateCode((byte)instrOpCodeByte, 0, pUserDevice);
						break;

					// Any token other than a pattern or a device is rejected as not a word device.
					default:
						tempStr = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
						throw new error(errnum.EXPECTING_1A, tempStr);
				}//end of switch

				// After an argument, a ',' is consumed and the following token becomes the next
				// argument. A ')' is pushed back and stays in nInstrNum, which ends the loop;
				// anything else throws. A ',' followed directly by ')' also ends the loop, leaving
				// the decision to the count check below.
				nInstrNum = NextToken();
				if (nInstrNum == ',')
				{
					nInstrNum = NextToken();
				}
				else
				{
					if (nInstrNum != ')')
					{
						tempStr = ",";
						throw new error(errnum.EXPECTING_1A, tempStr);
					}
					else
					{
						PushBack();
					}
				}
				nNoofArgs++;
			}//end of while
			// The count must equal m_nMinNoofParameters exactly; the maximum is not consulted
			// here.
			if (nNoofArgs != m_pScriptFunctionCDC.m_nMinNoofParameters)
			{
				string bufStr = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
				throw new error(errnum.UNKNOWN_TABLE_INDEX, bufStr);
			}
			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);
			// The stack size is the argument count plus one, so two arguments give 3.
			m_pCode.SetNoofArgumentsOnStack((short)(nNoofArgs + 1));
			// The ')' that ended the loop is made readable again so the check below consumes it.
			PushBack();


			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.DEC2ASCII, m_pScriptFunctionCDC.m_wCode);
			// The stack is adjusted with UpdateStackForFunctionReturningNothing after the
			// DEC2ASCII opcode. STRCUT does the same; ASCII2DEC and STRLEN do not.
			m_pCode.UpdateStackForFunctionReturningNothing();

		}

		/*
		 * FUNCTION_ASCII2DEC
		 */
		private void InstrASCII2DEC()
		{
			// Compiles ASCII2DEC. Every argument, at any position, is filtered to internal word
			// devices, and each device record gets read-write flag 1. Only arguments whose parsed
			// expression has an m_nAtribLValue other than 3 are registered and loaded with LWDI
			// here.
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_ASCII2DEC";
			ValidateFunction(m_pScriptFunctionCDC);

			string tempStr = string.Empty;
			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nNoofArgs = 0;
			int nInstrNum;
			// The loop condition consumes a token to test it for ')'. The PushBack below returns
			// that token so the switch reads it again.
			while (NextToken() != ')')
			{
				DeviceInfo pUserDevice = new DeviceInfo();
				pUserDevice.m_bReadWriteDevice = 1;
				PushBack();
                ExprInfo pfirstExpr = new ExprInfo(m_bSigned);
				nInstrNum = NextToken();
				switch (nInstrNum)
				{
					case Keywords.PATTERN:
						// A pattern argument is compiled through InstrOFFSETDEVForFilter with the
						// internal word filter and opcode byte 66.
						InstrOFFSETDEVForFilter(eOffSetDevInstr.eUseLODI, ref pfirstExpr, eDeviceFilter.E_INTERNALWORD_DEVICES, 66);
                    break;
                    case Keywords.DEVICE:
						PushBack();
						ParseLValueForFilter(ref pfirstExpr, eDeviceFilter.E_INTERNALWORD_DEVICES);
						break;
				default:
						tempStr = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
						throw new error(errnum.EXPECTING_1A, tempStr);
				}//end of switch
				//Check for duplicates
                string stringDev = GetStrValue();
                // The token after an argument must be ',', which is consumed, or ')', which is
                // pushed back so the while condition reads it and ends the loop.
                int intActiveProt = NextToken();
                if (intActiveProt != ',')
                {
                    if (intActiveProt != ')')
                    {
                        tempStr = ",";
                        throw new error(errnum.EXPECTING_1A, tempStr);
                    }
                    PushBack();
                }
                // When m_nAtribLValue equals 3, no device is added and no LWDI is emitted for the
                // argument. Otherwise the device text is bracket-stripped as in InstrDEC2ASCII and
                // then registered.
                if (3 != pfirstExpr.m_nAtribLValue)
                {
                    string rwDeviceConfigMaster = string.Empty;
                    if (rwDeviceConfigMaster.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                    {
                        if (stringDev.Contains("["))
                        {
                            stringDev = stringDev.Remove(stringDev.IndexOf('['), 1);
                        }
                        if (stringDev.Contains("]"))
                        {
                            stringDev = stringDev.Remove(stringDev.LastIndexOf(']'), 1);
                        }
                    }
                    pUserDevice.m_sDevice = stringDev;
					AddScriptDevices(pUserDevice);
					m_pCode.GenerateCode(OpCode.LWDI, 0, pUserDevice);
				}
				// Every argument is counted, including those for which no LWDI was emitted.
				nNoofArgs++;
			}//end of while
			// As in InstrDEC2ASCII, the count must match the minimum exactly, and the stack size
			// is set to the count plus one.
			if (nNoofArgs != m_pScriptFunctionCDC.m_nMinNoofParameters)
			{
				string bufStr = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
				throw new error(errnum.UNKNOWN_TABLE_INDEX, bufStr);
			}
			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);
			m_pCode.SetNoofArgumentsOnStack((short)(nNoofArgs + 1));
			PushBack();


			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			// The ASCII2DEC opcode goes out after the argument loads, the count entry and the ')'
			// and ';' checks.
			m_pCode.GenerateCode(OpCode.ASCII2DEC, m_pScriptFunctionCDC.m_wCode);

		}

		/*
		 * FUNCTION_STRCUT
		 */
		private void InstrSTRCUT()
		{
			// Compiles STRCUT. Arguments at positions 0 and 1 must be devices or patterns, while
			// literals are accepted from position 2 on, with extra range checks at positions 2 and
			// 3.
			string tempStr = string.Empty;
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_STRCUT";
			ValidateFunction(m_pScriptFunctionCDC);

			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nInstrNum = NextToken();
			int nNoofArgs = 0;
			eDeviceFilter eDevFilter;
			int iOpCodeByte;
			while (nInstrNum != ')')
			{
				switch (nInstrNum)
				{
					//String constant
					case Keywords.PATTERN:
					{
						ExprInfo pfirstExpr = new ExprInfo(m_bSigned);
						// The read-write filter applies to position 0 only, but opcode byte 66
						// covers positions 0 and 1. Position 1, for example, uses
						// E_INTERNALWORD_DEVICES with byte 66, and position 2 gets byte 35.
						if (nNoofArgs == 0)
						{
                            eDevFilter = eDeviceFilter.E_READWRITE_INTERNALWORD_DEVICES;
						}
						else
						{
							eDevFilter = eDeviceFilter.E_INTERNALWORD_DEVICES;
						}

						if ((nNoofArgs == 0) || (nNoofArgs == 1))
						{
							iOpCodeByte = 66;
						}
						else
						{
							iOpCodeByte = 35;
						}
						InstrOFFSETDEVForFilter(eOffSetDevInstr.eUseLODI, ref pfirstExpr, eDevFilter, iOpCodeByte);
					}
					break;
					//Device
					case Keywords.DEVICE:
					{
						DeviceInfo pUserDevice = new DeviceInfo();
						PushBack();
                        ExprInfo pfirstExpr = new ExprInfo(m_bSigned);
                        // The first device is filtered to read-write internal word devices and
                        // also gets a different read-write flag.
                        if (nNoofArgs == 0)
						{
							pUserDevice.m_bReadWriteDevice = 0;
							eDevFilter = eDeviceFilter.E_READWRITE_INTERNALWORD_DEVICES;
						}
						else
						{
							pUserDevice.m_bReadWriteDevice = 1;
							eDevFilter = eDeviceFilter.E_INTERNALWORD_DEVICES;
						}
						ParseLValueForFilter(ref pfirstExpr, eDevFilter);
						//Check for duplicates
						pUserDevice.m_sDevice = GetStrValue();

						string rwDeviceConfigMaster = string.Empty;
						if (rwDeviceConfigMaster.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
						{
							if (pUserDevice.m_sDevice.Contains("["))
							{
								pUserDevice.m_sDevice = pUserDevice.m_sDevice.Remove(pUserDevice.m_sDevice.IndexOf('['), 1);
							}
							if (pUserDevice.m_sDevice.Contains("]"))
							{
								pUserDevice.m_sDevice = pUserDevice.m_sDevice.Remove(pUserDevice.m_sDevice.LastIndexOf(']'), 1);
							}
						}

                        AddScriptDevices(pUserDevice);

						// The device load opcode byte is 64 for positions 0 and 1 and 0 from
						// position 2 on; it is chosen after the device has been registered.
						if ((nNoofArgs == 0) || (nNoofArgs == 1))
						{
							iOpCodeByte = 64;
						}
						else
						{
							iOpCodeByte = 0;
						}
						m_pCode.GenerateCode((byte)iOpCodeByte, 0, pUserDevice);
					}
					break;
					//Literal
					case (int)eTokenId.T_INTCONST:
					case Keywords.NUMBER:
					{
						// A literal is first checked against the data type and then rejected
						// outright if it sits at position 0 or 1.
						ValidateWordFunctionValueAgainstDataType(nInstrNum);
						if ((nNoofArgs == 0) || (nNoofArgs == 1))
						{
							tempStr = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
							throw new error(errnum.EXPECTING_1A, tempStr);
						}

                        int iBuffer = (int)GetNumValue();

                        // A return of 0 from ValidateValueForDataType means the value does not fit
                        // m_pCode.m_eDataType.
                        if (ValidateValueForDataType(m_pCode.m_eDataType, iBuffer) == 0)
						{
							tempStr = xmlResourceManager.GetMLString("VALUE_IS_OUT_OF_DATA_TYPE_RANG_0", "value is out of data type range.");
							throw new error(errnum.UNKNOWN_TABLE_INDEX, tempStr);
						}

                        // At position 2 the start digit must lie between 0 and 127, so 128 throws.
                        // The test runs for every literal, but only position 2 raises this error.
                        if ((iBuffer < 0) || (iBuffer > 127))
						{
							if (nNoofArgs == 2)
							{
								tempStr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"START_DIGIT\"_I_0", "The value of \"Start digit\" is invalid.");
								throw new error(errnum.UNKNOWN_TABLE_INDEX, tempStr);
							}
						}

                        // At position 3 the length must lie between 1 and 128, so 0 or 129 throws
                        // while 128 is accepted.
                        if ((iBuffer < 1) || (iBuffer > 128))
						{
							if (nNoofArgs == 3)
							{
								tempStr = xmlResourceManager.GetMLString("THE_VALUE_OF_\"LENGTH_OF_STRIN_0", "The value of \"Length of string\" is invalid.");
								throw new error(errnum.UNKNOWN_TABLE_INDEX, tempStr);
							}
						}

						// A literal is emitted as a table entry through TERMINATE, the same way
						// the argument count is emitted after the loop.
						StackEntry pValueEntry = new StackEntry();
						pValueEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
						pValueEntry.m_Info = iBuffer;
						GenerateCode(OpCode.TERMINATE, ref pValueEntry);

						break;
					}
					//Variable
					case Keywords.VARIABLE:
						// Variables are refused at every position with INVALID_VARIABLE.
						tempStr = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
						throw new error(errnum.INVALID_VARIABLE, tempStr);

					default:
						tempStr = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
						throw new error(errnum.EXPECTING_1A, tempStr);
				} //end of switch

				nInstrNum = NextToken();
				if (nInstrNum == ',')
				{
					nInstrNum = NextToken();
				}
				else
				{
					if (nInstrNum != ')')
					{
						tempStr = ",";
						throw new error(errnum.EXPECTING_1A, tempStr);
					}
					else
					{
						PushBack();
					}
				}
				nNoofArgs++;
			}//end of while
			// The count must equal m_nMinNoofParameters exactly.
			if (nNoofArgs != m_pScriptFunctionCDC.m_nMinNoofParameters)
			{
				string bufStr = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Word Device");
				throw new error(errnum.EXPECTING_1A, bufStr);

			}
			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);
			// The stack size is the count plus one, so a count of 4 gives 5.
			m_pCode.SetNoofArgumentsOnStack((short)(nNoofArgs + 1));
			PushBack();


			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.STRCUT, m_pScriptFunctionCDC.m_wCode);
			m_pCode.UpdateStackForFunctionReturningNothing();

		}

		/*
		 * FUNCTION_STRLEN
		 */
		private void InstrSTRLEN()
		{
			// Compiles STRLEN with the same argument loop as InstrASCII2DEC. Only internal word
			// devices or patterns are accepted, LWDI is emitted for each argument whose
			// m_nAtribLValue is not 3, and the count is checked exactly against the minimum.
			string tempStr = string.Empty;
			m_pScriptFunctionCDC.m_sFunctionName = "FUNCTION_STRLEN";
			ValidateFunction(m_pScriptFunctionCDC);

			//Get parameters
			if (NextToken() != '(')
			{
				tempStr = "(";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			int nNoofArgs = 0;
			int nInstrNum;
			while (NextToken() != ')')
			{
				DeviceInfo pUserDevice = new DeviceInfo();
				pUserDevice.m_bReadWriteDevice = 1;
				PushBack();
                ExprInfo pfirstExpr = new ExprInfo(m_bSigned);
				nInstrNum = NextToken();

				switch (nInstrNum)
				{
					case Keywords.PATTERN:
						InstrOFFSETDEVForFilter(eOffSetDevInstr.eUseLODI, ref pfirstExpr, eDeviceFilter.E_INTERNALWORD_DEVICES, 66);
                    break;
				case Keywords.DEVICE:
					PushBack();
					ParseLValueForFilter(ref pfirstExpr, eDeviceFilter.E_INTERNALWORD_DEVICES);
						break;
				default:
						tempStr = xmlResourceManager.GetMLString("WORD_DEVICE_EXPECTED_0", "Word Device");
						throw new error(errnum.EXPECTING_1A, tempStr);
				}//end of switch

				//Check for duplicates
                string stringDev = GetStrValue();
                // Separators are handled as in InstrASCII2DEC: a ',' is consumed, a ')' is pushed
                // back for the loop condition, and anything else throws.
                int intActiveProt = NextToken();
                if (intActiveProt != ',')
                {
                    if (intActiveProt != ')')
                    {
                        tempStr = ",";
                        throw new error(errnum.EXPECTING_1A, tempStr);
                    }
                    PushBack();
                }
                if (3 != pfirstExpr.m_nAtribLValue)
                {
                    string rwDeviceConfigMaster = string.Empty;
                    if (rwDeviceConfigMaster.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                    {
                        if (stringDev.Contains("["))
                        {
                            stringDev = stringDev.Remove(stringDev.IndexOf('['), 1);
                        }
                        if (stringDev.Contains("]"))
                        {
                            stringDev = stringDev.Remove(stringDev.LastIndexOf(']'), 1);
                        }
                    }
                    pUserDevice.m_sDevice = stringDev;
					AddScriptDevices(pUserDevice);
					m_pCode.GenerateCode(OpCode.LWDI, 0, pUserDevice);
				}
				nNoofArgs++;
			}//end of while
			if (nNoofArgs != m_pScriptFunctionCDC.m_nMinNoofParameters)
			{
				string bufStr = xmlResourceManager.GetMLString("INVALID_FORMAT._0", "Invalid format");
				throw new error(errnum.UNKNOWN_TABLE_INDEX, bufStr);
			}
			// The count entry and the stack size of count plus one come before the ')' and ';'
			// checks and the STRLEN opcode.
			StackEntry pEntry = new StackEntry();
			pEntry.m_nType = (int)eStackEntryType.E_TABLEENTRY;
			pEntry.m_Info = nNoofArgs;
			GenerateCode(OpCode.TERMINATE, ref pEntry);
			m_pCode.SetNoofArgumentsOnStack((short)(nNoofArgs + 1));
			PushBack();


			//Now we require ')'
			if (NextToken() != ')')
			{
				tempStr = ")";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}

			//Now we require ';'
			if (NextToken() != ';')
			{
				tempStr = ";";
				throw new error(errnum.EXPECTING_1A, tempStr);
			}
			m_pCode.GenerateCode(OpCode.STRLEN, m_pScriptFunctionCDC.m_wCode);

		}
		#endregion
	}
}
