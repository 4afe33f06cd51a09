/*
 * Checks a ladder project for reference and setting problems and turns each rung's drawn circuit
 * into a mnemonic list. The checks cover subroutine and user-defined macro limits, call and XYFS
 * number cross-references and DLOG settings, and they report each problem by adding an Error to
 * the current message list. ConvertRungToMnemonics works in stages: it clears the previous
 * conversion state, checks connectivity, inserts temporary power rails, links each element to the
 * elements it feeds, builds a parse tree from those links, checks timer, counter and output
 * placement, and only then stores new mnemonics on the rung. The links and LSRS indicators live on
 * the rung elements themselves, so they must be cleared before each conversion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using System.Linq;

namespace WindLDR.LadderCompiler
{
	public partial class LadderCompiler : ILadderCompiler
	{
		/// <summary>
		/// Both checks run, so one call can report two errors, and the result is false if either
		/// fails. The number must be below ladder.MaximumSupportedSubroutines; with a maximum of
		/// 256, IDs 0 to 255 pass and 256 fails. The errors point at rung 0, position (0,0),
		/// because they concern the whole program.
		/// </summary>
		private bool ValidationForSubroutine(ILadder ladder, int programID, string programName)
		{
			bool valid = true;
			if (programID >= ladder.MaximumSupportedSubroutines)
			{
				string mLString = resourceManager.GetMLString("ERROR_SUBROUTINE_NUMBER_OUT_OF_RANGE");
				IError error = new Error();
				error.ProgramName = programName;
				error.ProgramID = programID;
				error.ErrorMessage = mLString;
				error.RungIndex = 0;
				error.ErrorPositionOnRung = new Point(0, 0);
				error.RungElementID = 0u;
				MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
				valid = false;
			}
			// Protected subroutines are accepted only on FC5A and FC6A types; because of
			// short-circuit evaluation, GetSubroutine is called only for other PLC types.
			if (!GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && ladder.GetSubroutine(programID).IsProtected)
			{
				string errorMessage = string.Format(resourceManager.GetMLString("SUBROUTINE_PROTECT_NO_SUPPORT"), programID);
				IError error2 = new Error();
				error2.ProgramName = programName;
				error2.ProgramID = programID;
				error2.ErrorMessage = errorMessage;
				error2.RungIndex = 0;
				error2.ErrorPositionOnRung = new Point(0, 0);
				error2.RungElementID = 0u;
				MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error2);
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Errors carry the external macro number from UserDefineMacro.ConvertToExternalNo, not the
		/// internal program ID, and the range check compares that external number against the
		/// limit. Both checks run, and either one makes the result false.
		/// </summary>
		private bool ValidationForUserDefineMacro(ILadder ladder, int programID, string programName)
		{
			bool result = true;
			int externalNo = UserDefineMacro.ConvertToExternalNo(programID);
			if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
			{
				string errorMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"), "UMACRO");
				IError error = new Error();
				error.ProgramName = programName;
				error.ProgramID = externalNo;
				error.ErrorMessage = errorMessage;
				error.RungIndex = 0;
				error.ErrorPositionOnRung = new Point(0, 0);
				error.RungElementID = 0u;
				MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
				result = false;
			}
			if (externalNo >= ladder.MaximumSupportedUserDefineMacros)
			{
				string mLString = resourceManager.GetMLString("UMACRO_ERROR_MSG_3", "More than 256 UMACRO instructions are programmed in the user program.");
				IError error2 = new Error();
				error2.ProgramName = programName;
				error2.ProgramID = externalNo;
				error2.ErrorMessage = mLString;
				error2.RungIndex = 0;
				error2.ErrorPositionOnRung = new Point(0, 0);
				error2.RungElementID = 0u;
				MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error2);
				result = false;
			}
			return result;
		}
		/// <summary>
		/// The first pass scans every program except user-defined macros and collects two sets of
		/// numbers: list holds operand 0 of elements with coil type 1132, and list2 holds the
		/// operand after each XYFS mnemonic. The second pass reports references that neither set
		/// covers. Commented rungs are skipped in both passes.
		/// </summary>
		private void CheckForLCAL_LJUMP_XYFS(SortedList<int, string> subroutineInfoList)
		{
			List<int> list = new List<int>();
			List<int> list2 = new List<int>();
			foreach (IProgram allProgram in ladderProgram.AllPrograms)
			{
				if (ladderProgram.UserDefineMacroInfoList.ContainsKey(allProgram.ID))
				{
					continue;
				}
				int rungCount = allProgram.GetRungCount();
				for (int i = 0; i < rungCount; i++)
				{
					IRung rung = allProgram.GetRung(i);
					if (rung.IsRungCommented())
					{
						continue;
					}
					IMnemonicList mnemonicList = rung.GetMnemonicList();
					// Matches a mnemonic such as "XYFS(W)", meaning XYFS followed by one capital
					// letter in parentheses; its number is read from the operand of the next
					// mnemonic in the list.
					Regex regex = new Regex("XYFS\\([A-Z]\\)");
					for (int j = 0; j < mnemonicList.GetMnemonicCount(); j++)
					{
						IMnemonic mnemonic = mnemonicList.GetMnemonic(j);
						if (regex.IsMatch(mnemonic.MnemonicCommand.ToString()))
						{
							int allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(mnemonicList.GetMnemonic(j + 1).Operand);
							// Duplicates are skipped, so each number is kept once however many
							// rungs define it.
							if (!list2.Contains(allocationNumberValue))
							{
								list2.Add(allocationNumberValue);
							}
						}
					}
					int rungElementCount = rung.GetRungElementCount();
					for (int k = 0; k < rungElementCount; k++)
					{
						IRungElement rungElement = rung.GetRungElement(k);
						if (rungElement.GetCoilType().Equals(1132))
						{
							int allocationNumberValue2 = GlobalFunctions.GetAllocationNumberValue(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0)));
							if (!list.Contains(allocationNumberValue2))
							{
								list.Add(allocationNumberValue2);
							}
						}
					}
				}
			}
			// The main program (ID -1) and subroutines get a label and are checked, macros are
			// skipped, and any other ID writes to the console and ends the whole check.
			foreach (IProgram allProgram2 in ladderProgram.AllPrograms)
			{
				string programLabel = string.Empty;
				if (allProgram2.ID == -1)
				{
					programLabel = ladderProgram.GetProgramIDName(allProgram2);
				}
				else if (ladderProgram.SubroutineInfoList.ContainsKey(allProgram2.ID))
				{
					programLabel = ladderProgram.GetProgramIDName(allProgram2);
				}
				else
				{
					if (ladderProgram.UserDefineMacroInfoList.ContainsKey(allProgram2.ID))
					{
						continue;
					}
					Console.WriteLine("CheckForLCAL_LJUMP_XYFS Error");
					return;
				}
				int rungCount2 = allProgram2.GetRungCount();
				for (int l = 0; l < rungCount2; l++)
				{
					IRung rung2 = allProgram2.GetRung(l);
					if (rung2.IsRungCommented())
					{
						continue;
					}
					IMnemonicList mnemonicList2 = rung2.GetMnemonicList();
					Regex regex2 = new Regex("CV[X|Y]T[X|Y]\\([A-Z]\\)");
					// Set by UMSTART and cleared by UMEND, so the CV..T.. conversion check below
					// only looks at mnemonics between those two markers.
					bool insideMacro = false;
					for (int m = 0; m < mnemonicList2.GetMnemonicCount(); m++)
					{
						IMnemonic mnemonic2 = mnemonicList2.GetMnemonic(m);
						if (mnemonic2.MnemonicCommand.Equals("UMSTART"))
						{
							insideMacro = true;
						}
						else if (mnemonic2.MnemonicCommand.Equals("UMEND"))
						{
							insideMacro = false;
						}
						else
						{
							if (!insideMacro || !regex2.IsMatch(mnemonic2.MnemonicCommand.ToString()))
							{
								continue;
							}
							int allocationNumberValue3 = GlobalFunctions.GetAllocationNumberValue(mnemonicList2.GetMnemonic(m + 1).Operand);
							// A conversion inside a macro span whose number no XYFS defined gets
							// an error at rung level, with position (0,0) and element ID 0.
							if (!list2.Contains(allocationNumberValue3))
							{
								string mLString = resourceManager.GetMLString("IDS_XYFS_FORMAT_NOTHING");
								mLString = string.Format(mLString, allocationNumberValue3.ToString());
								IError error = new Error();
								error.ProgramName = programLabel;
								error.ProgramID = allProgram2.ID;
								error.ErrorMessage = mLString;
								error.RungIndex = rung2.RungIndex;
								error.ErrorPositionOnRung = new Point(0, 0);
								error.RungElementID = 0u;
								MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
							}
						}
					}
					int rungElementCount2 = rung2.GetRungElementCount();
					for (int n = 0; n < rungElementCount2; n++)
					{
						IRungElement rungElement2 = rung2.GetRungElement(n);
						int coilType = rungElement2.GetCoilType();
						// For coil types 1130 and 1129, operand 1 is the target. It is an error
						// when that target is a Program operand whose number is neither a 1132
						// number from the first pass nor a key of SubroutineInfoList.
						if (coilType.Equals(1130) || coilType.Equals(1129))
						{
							string allocationNumber = rungElement2.GetOperand(1).AllocationNumber;
							if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.Program && !list.Contains(GlobalFunctions.GetAllocationNumberValue(allocationNumber)) && !ladderProgram.SubroutineInfoList.Keys.Contains(GlobalFunctions.GetAllocationNumberValue(allocationNumber)))
							{
								string mLString2 = resourceManager.GetMLString("ERROR_LABEL_OR_SUBRUTINE_NOT_PROGRAMMED_IN_PROJECT");
								IError error2 = new Error();
								error2.ProgramName = programLabel;
								error2.ProgramID = allProgram2.ID;
								error2.ErrorMessage = mLString2;
								error2.RungIndex = rung2.RungIndex;
								error2.ErrorPositionOnRung = rungElement2.StartPosition;
								error2.RungElementID = rungElement2.ID;
								MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error2);
								// Clearing this rung's mnemonics means it produces no code while
								// the error stands.
								rung2.GetMnemonicList().ClearMnemonicList();
							}
						}
						// Coil types 1135 and 1136 must name, in operand 1, a number that some
						// XYFS defined; otherwise the error is placed on the element and the
						// rung's mnemonics are cleared.
						if (coilType.Equals(1135) || coilType.Equals(1136))
						{
							string allocationNumber2 = rungElement2.GetOperand(1).AllocationNumber;
							if (!list2.Contains(GlobalFunctions.GetAllocationNumberValue(allocationNumber2)))
							{
								string mLString3 = resourceManager.GetMLString("IDS_XYFS_FORMAT_NOTHING");
								mLString3 = string.Format(mLString3, allocationNumber2.ToString());
								IError error3 = new Error();
								error3.ProgramName = programLabel;
								error3.ProgramID = allProgram2.ID;
								error3.ErrorMessage = mLString3;
								error3.RungIndex = rung2.RungIndex;
								error3.ErrorPositionOnRung = rungElement2.StartPosition;
								error3.RungElementID = rungElement2.ID;
								MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error3);
								rung2.GetMnemonicList().ClearMnemonicList();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Both problems found here are warnings with help ID 77. For coil type 1359 elements set
		/// to "Option" on PLCs that enable DLOG2nd, "Advanced" elements sharing the operand 1
		/// allocation number must agree on communication data 11 across all programs. The CSV
		/// format named in data 3 must also have a header that encodes in its character set.
		/// </summary>
		private void CheckForDLOG()
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			foreach (IProgram allProgram in ladderProgram.AllPrograms)
			{
				string programLabel = string.Empty;
				// The label is "Main Program" for ID -1, otherwise the subroutine or macro name,
				// and it stays empty for any other ID.
				if (allProgram.ID == -1)
				{
					programLabel = resourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
				}
				else if (ladderProgram.SubroutineInfoList.ContainsKey(allProgram.ID))
				{
					programLabel = ladderProgram.SubroutineInfoList[allProgram.ID];
				}
				else if (ladderProgram.UserDefineMacroInfoList.ContainsKey(allProgram.ID))
				{
					programLabel = ladderProgram.UserDefineMacroInfoList[allProgram.ID];
				}
				for (int i = 0; i < allProgram.GetRungCount(); i++)
				{
					IRung rung = allProgram.GetRung(i);
					if (rung.IsRungCommented())
					{
						continue;
					}
					foreach (IRungElement rungElement in rung.RungElementList)
					{
						if (rungElement.GetCoilType() != 1359 || !GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType) || !(rungElement.GetCommunicationData(1) == "Option"))
						{
							continue;
						}
						if (rungElement.GetCommunicationData(2) == "Advanced")
						{
							// The key is lower-cased, so the same allocation number written in
							// different letter case counts as one folder entry.
							string key = rungElement.GetOperand(1).AllocationNumber.ToLowerInvariant();
							string communicationData = rungElement.GetCommunicationData(11);
							// The first element seen for a key sets the expected value; each later
							// element with a different value is warned, while the first element is
							// never flagged.
							if (!dictionary.ContainsKey(key))
							{
								dictionary.Add(key, communicationData);
							}
							else if (dictionary[key] != communicationData)
							{
								IError error = new Error();
								error.RungIndex = rung.RungIndex;
								error.ProgramID = allProgram.ID;
								error.ProgramName = programLabel;
								error.ErrorPositionOnRung = rungElement.StartPosition;
								error.ErrorMessage = XMLResourceManager.Default.GetMLString("DLOG_SAME_FOLDER_NAME_SETTING_ERROR_0");
								error.ErrorHelpId = 77;
								error.RungElementID = rungElement.ID;
								error.SeverityType = Severity.Warning;
								MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
							}
						}
						// This format check runs for every "Option" element, advanced or not; "-"
						// means no CSV format is selected.
						string communicationData2 = rungElement.GetCommunicationData(3);
						if (!(communicationData2 == "-"))
						{
							// The setting text is converted to a byte and used to look up an entry
							// in CSVFileFormatTable.
							ICSVFileFormatInfo cSVFileFormatInfo = ladderProgram.CSVFileFormatTable.Get(Convert.ToByte(communicationData2));
							byte[] encodedData = null;
							// A successful encode skips the warning; only a header that cannot be
							// encoded in its character set is reported.
							if (ladderProgram.CSVFileFormatTable.TryEncode(cSVFileFormatInfo.HeaderData, cSVFileFormatInfo.CharacterSet, out encodedData))
							{
								continue;
							}
							IError error2 = new Error();
							error2.RungIndex = rung.RungIndex;
							error2.ProgramID = allProgram.ID;
							error2.ProgramName = programLabel;
							error2.ErrorPositionOnRung = rungElement.StartPosition;
							error2.ErrorMessage = XMLResourceManager.Default.GetMLString("DLOG_SAME_FOLDER_NAME_SETTING_ERROR_1");
							error2.ErrorHelpId = 77;
							error2.RungElementID = rungElement.ID;
							error2.SeverityType = Severity.Warning;
							MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error2);
						}
					}
				}
			}
		}

		/// <summary>
		/// Each enabled range adds its quantity twice, and 17 more is added once when the total is
		/// non-zero. With ranges of 100 and 50 both enabled the result is 200 + 100 + 17 = 317.
		/// With no range enabled, or with no settings at all, it returns 0.
		/// </summary>
		private long GetExDataSize()
		{
			if (ladderProgram.ExDataRegisterSettings == null)
			{
				return 0L;
			}
			int exDataSize = 0;
			if (ladderProgram.ExDataRegisterSettings.UsePresetRange1)
			{
				exDataSize += ladderProgram.ExDataRegisterSettings.QuantityRange1 * 2;
			}
			if (ladderProgram.ExDataRegisterSettings.UsePresetRange2)
			{
				exDataSize += ladderProgram.ExDataRegisterSettings.QuantityRange2 * 2;
			}
			if (exDataSize > 0)
			{
				exDataSize += 17;
			}
			return exDataSize;
		}

		/// <summary>
		/// An empty rung counts as success and its mnemonics are left as they are. On any later
		/// failure the rung keeps the mnemonic list that the cleanup step emptied, so a failed rung
		/// has no code. The new list is set only after every check has passed.
		/// </summary>
		private bool ConvertRungToMnemonics(string programName, int programID, IRung a_Rung)
		{
			if (a_Rung.IsEmpty())
			{
				return true;
			}
			// Must come first: it drops the links, LSRS indicators and mnemonics left by an
			// earlier conversion and adds line pieces around coil type 1035 elements.
			CleanForConversionToMnemonics(a_Rung);
			if (!a_Rung.IsConnected(programName, programID))
			{
				return false;
			}
			// The rung keeps its power rails as its size; while its circuit is traced they stand in
			// it as elements, the left one first and the right one last.
			int railLength = Math.Max(1, a_Rung.GetLadderLines() - 1);
			IRungElement leftPowerRail = new LeftPowerRail(new Point(0, 0), railLength);
			IRungElement rightPowerRail = new RightPowerRail(a_Rung.GetRightPowerRailPosition(), railLength);
			a_Rung.RungElementList.Insert(0, leftPowerRail);
			a_Rung.RungElementList.Add(rightPowerRail);
			ParseTree parseTree;
			try
			{
				// The rails must be in the list here: the left rail is element 0 and serves as the
				// origin of the links, and every dangling or right-side end is linked to the right
				// rail's index.
				if (!CreateLadderAdjacencyList(a_Rung))
				{
					throw new Exception();
				}
				OrderedAdjacencyList orderedAdjacencyList = new OrderedAdjacencyList(a_Rung, symbolTable);
				// A rail-to-rail connection and a short circuit each stop the conversion; these
				// are checked before the contacts are ordered.
				if (orderedAdjacencyList.DoesLPRConnectsToRPR(programName, programID))
				{
					return false;
				}
				if (orderedAdjacencyList.IsAnyShortCircuit(programName, programID))
				{
					return false;
				}
				// The LSRS indicators must be assigned before CreateOrderedContactList, which
				// works from the indicated links; a null result from the ordering or from the
				// parse tree means failure.
				orderedAdjacencyList.AssignLSRSIndicators();
				ArrayList arrayList = orderedAdjacencyList.CreateOrderedContactList();
				if (arrayList == null)
				{
					return false;
				}
				parseTree = orderedAdjacencyList.CreateParseTreeFromContactList(programName, programID, arrayList);
				if (parseTree == null)
				{
					return false;
				}
			}
			finally
			{
				// Runs on every exit, including early returns and exceptions, so the rung's stored
				// element list never keeps the temporary rails.
				a_Rung.RungElementList.Remove(leftPowerRail);
				a_Rung.RungElementList.Remove(rightPowerRail);
			}
			// The placement checks run on the rung without its rails, after a parse tree exists,
			// and a failure here discards that tree.
			if (!DoTimerCounterAdjustment(programName, programID, a_Rung))
			{
				return false;
			}
			IMnemonicList mnemonicList = new MnemonicList();
			parseTree.ConvertToMnemonicList(programName, programID, mnemonicList, symbolTable);
			a_Rung.SetMnemonicList(mnemonicList);
			return true;
		}

		/// <summary>
		/// Counts problems instead of stopping at the first, so every element is checked; the
		/// result is true only when the count is zero. Timer-like elements get their output flag
		/// set here. Other output-like elements must sit in an output position, stand-alone coils
		/// must pass IsEndEquivalentProper, and the coil types in the second loop must pass
		/// IsOutputEquivalentStrict.
		/// </summary>
		private bool DoTimerCounterAdjustment(string programName, int programID, IRung a_Rung)
		{
			int problemCount = 0;
			int elementCount = a_Rung.GetRungElementCount();
			for (int i = 0; i < elementCount; i++)
			{
				IRungElement rungElement = a_Rung.GetRungElement(i);
				if (rungElement.IsTimerEquivalent())
				{
					bool isOutput = a_Rung.IsTimerOutputEquivalent(rungElement);
					rungElement.SetOutputFlag(isOutput);
					// A timer-like element outside the output position must not be placed between
					// vertical lines, and for the listed coil types it also must not be on a
					// disabled parallel branch.
					if (!isOutput)
					{
						switch (rungElement.GetCoilType())
						{
						case 1023:
						case 1024:
						case 1025:
						case 1033:
						case 1034:
						case 1324:
						case 1325:
						case 1326:
							// The else-if makes an element that fails the parallel check count
							// once, without also being tested for vertical-line placement.
							if (a_Rung.IsDisableParallel(programName, programID, rungElement))
							{
								problemCount++;
							}
							else if (a_Rung.IsTimerPlacedBetweenVerticalLine(programName, programID, rungElement))
							{
								problemCount++;
							}
							break;
						default:
							if (a_Rung.IsTimerPlacedBetweenVerticalLine(programName, programID, rungElement))
							{
								problemCount++;
							}
							break;
						}
					}
				}
				else if (rungElement.IsOutputEquivalent() && !a_Rung.IsTimerOutputEquivalent(rungElement))
				{
					string mLString = resourceManager.GetMLString("CONVERSION_ERROR_001");
					mLString = string.Format(mLString, rungElement.GetMnemonicSymbol());
					IError error = new Error();
					error.RungIndex = a_Rung.RungIndex;
					error.ProgramID = programID;
					error.ProgramName = programName;
					error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
					error.RungElementID = rungElement.ID;
					error.ErrorMessage = mLString;
					MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
					problemCount++;
				}
				// These two checks apply to every element regardless of the branches above, so one
				// element can add more than one to the count.
				if (rungElement.IsStandAloneCoil() && !a_Rung.IsEndEquivalentProper(programName, programID, rungElement))
				{
					problemCount++;
				}
				// Coil types 1012 and 1013 get the vertical-line placement check whether or not
				// they count as timer-like.
				if ((rungElement.GetCoilType() == 1012 || rungElement.GetCoilType() == 1013) && a_Rung.IsTimerPlacedBetweenVerticalLine(programName, programID, rungElement))
				{
					problemCount++;
				}
			}
			// The second loop runs after every output flag has been set in the first loop.
			for (int j = 0; j < elementCount; j++)
			{
				IRungElement rungElement2 = a_Rung.GetRungElement(j);
				switch (rungElement2.GetCoilType())
				{
				case 1026:
				case 1027:
				case 1092:
				case 1093:
				case 1094:
				case 1095:
				case 1327:
				case 1328:
				case 1329:
				case 1330:
				case 1331:
				case 1332:
					if (!a_Rung.IsOutputEquivalentStrict(programName, programID, rungElement2))
					{
						problemCount++;
					}
					break;
				}
			}
			if (problemCount > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Expects the left rail at index 0 and the right rail in the list. Coil types 1035, 1036,
		/// 1037 and 1318 get no links of their own. An element is linked to the right rail when it
		/// ends at the rail's X, or when its end is open and OutputMustBeConnected is false. An end
		/// at the bottom of a vertical line copies the links of the element found by tracing that
		/// line up. Any other end is resolved by CreateAdjacencyListLine. Horizontal lines are
		/// removed after all links are recorded.
		/// </summary>
		private bool CreateLadderAdjacencyList(IRung a_Rung)
		{
			try
			{
				Point rightPowerRailPosition = a_Rung.GetRightPowerRailPosition();
				// Element 0 is the left rail inserted at (0,0) by ConvertRungToMnemonics, so its X
				// marks the left edge.
				Point startPosition = a_Rung.GetRungElement(0).GetStartPosition(0);
				int elementCount = a_Rung.GetRungElementCount();
				for (int i = 0; i < elementCount; i++)
				{
					IRungElement rungElement = a_Rung.GetRungElement(i);
					if (1035 == rungElement.GetCoilType() || 1036 == rungElement.GetCoilType() || 1037 == rungElement.GetCoilType() || 1318 == rungElement.GetCoilType())
					{
						continue;
					}
					if (rungElement.GetStartPosition(0).X == startPosition.X)
					{
						// An element starting at the left edge is added to the rail's own list,
						// meaning the rail feeds it.
						AddItemToLadderAdjacencyList(a_Rung, 0, i);
					}
					if (rungElement.GetEndPosition(0).X == rightPowerRailPosition.X)
					{
						AddItemToLadderAdjacencyList(a_Rung, i, a_Rung.GetRightPowerRailIndex());
					}
					else if (-1 == a_Rung.FindVerticalLineEndingAt(rungElement.GetEndPosition(0)) && -1 == a_Rung.FindSomethingStartingAt(rungElement.GetEndPosition(0)) && !rungElement.OutputMustBeConnected())
					{
						AddItemToLadderAdjacencyList(a_Rung, i, a_Rung.GetRightPowerRailIndex());
					}
					else if (-1 != a_Rung.FindVerticalLineEndingAt(rungElement.GetEndPosition(0)))
					{
						int index = a_Rung.TraceVerticalLineUpFrom(rungElement.GetEndPosition(0));
						a_Rung.CopyAdjListEntryFromTo(index, i);
					}
					else
					{
						CreateAdjacencyListLine(a_Rung, i);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			a_Rung.RemoveHorizontalLines();
			return true;
		}

		/// <summary>
		/// First links the element to any non-vertical element starting at its end point. Then it
		/// follows vertical lines stacked downward from that point, linking every non-vertical
		/// element that starts on a row covered by each line. For a vertical line from (5,0) to
		/// (5,2), the points checked are (5,1) and (5,2).
		/// </summary>
		private void CreateAdjacencyListLine(IRung a_Rung, int a_iIndex)
		{
			IRungElement rungElement = a_Rung.GetRungElement(a_iIndex);
			int nextLine = a_Rung.FindNonVerticalLineStartingAt(rungElement.GetEndPosition(0));
			if (nextLine != -1)
			{
				rungElement.AddToIndexList(nextLine);
			}
			int verticalLine = 0;
			int branchLine = 0;
			Point endPosition = rungElement.GetEndPosition(0);
			while (-1 != (verticalLine = a_Rung.FindVerticalLineStartingAt(endPosition)))
			{
				IRungElement rungElement2 = a_Rung.GetRungElement(verticalLine);
				// Starts one row below the line's start, because that point was already searched,
				// either before the loop or at the end of the previous vertical line.
				Point point = new Point(rungElement2.GetStartPosition(0).X, rungElement2.GetStartPosition(0).Y + 1);
				int y = rungElement2.GetEndPosition(0).Y;
				while (point.Y <= y)
				{
					if (-1 != (branchLine = a_Rung.FindNonVerticalLineStartingAt(point)))
					{
						rungElement.AddToIndexList(branchLine);
					}
					point.Y++;
				}
				// Moving to this line's end lets the next vertical line starting there continue
				// the chain downward.
				endPosition = rungElement2.GetEndPosition(0);
			}
		}

		/// <summary>
		/// Adding the target index to the source element's list records that the source feeds the
		/// target.
		/// </summary>
		private void AddItemToLadderAdjacencyList(IRung a_Rung, int a_iRungElementIndex, int a_iAddIndex)
		{
			a_Rung.GetRungElement(a_iRungElementIndex).AddToIndexList(a_iAddIndex);
		}

		/// <summary>
		/// Resets CounterPush on every element. Where a horizontal line passes through the start or
		/// end point of a coil type 1035 element, a new horizontal line beginning at that point is
		/// added. The first loop uses the original count, so it does not revisit the lines it adds.
		/// The second loop reads the count again, so the added lines are cleared too. Finally the
		/// mnemonic list is emptied if the rung has one.
		/// </summary>
		private void CleanForConversionToMnemonics(IRung a_Rung)
		{
			{
				int rungElementCount = a_Rung.GetRungElementCount();
				for (int i = 0; i < rungElementCount; i++)
				{
					IRungElement rungElement = a_Rung.GetRungElement(i);
					rungElement.CounterPush = false;
					if (1035 != rungElement.GetCoilType())
					{
						continue;
					}
					int horizontalLine = a_Rung.FindHorizontalLinePassingThrough(rungElement.GetStartPosition(0));
					if (-1 != horizontalLine)
					{
						IRungElement rungElement2 = a_Rung.GetRungElement(i);
						Point startPosition = rungElement.GetStartPosition(0);
						// The first added line spans from the element's start to its end.
						int length = rungElement2.GetEndPosition(0).X - startPosition.X;
						rungElement2.SetStartPosition(0, startPosition);
						IRungElement element = new HorizontalLine(startPosition, length);
						a_Rung.AddRungElement(element);
					}
					horizontalLine = a_Rung.FindHorizontalLinePassingThrough(rungElement.GetEndPosition(0));
					if (-1 != horizontalLine)
					{
						IRungElement rungElement3 = a_Rung.GetRungElement(i);
						Point startPosition = rungElement.GetEndPosition(0);
						int length2 = rungElement3.GetEndPosition(0).X - startPosition.X;
						rungElement3.EndPosition = startPosition;
						IRungElement element2 = new HorizontalLine(startPosition, length2);
						a_Rung.AddRungElement(element2);
					}
				}
			}
			{
				int rungElementCount2 = a_Rung.GetRungElementCount();
				for (int j = 0; j < rungElementCount2; j++)
				{
					IRungElement a_RungElement = a_Rung.GetRungElement(j);
					CleanForConversionToMnemonics(a_RungElement);
				}
			}
			if (a_Rung.GetMnemonicList() != null)
			{
				a_Rung.GetMnemonicList().ClearMnemonicList();
			}
		}

		/// <summary>
		/// Removes the element's LSRS indicator and links, so links from a previous conversion
		/// cannot mix with the new ones.
		/// </summary>
		private void CleanForConversionToMnemonics(IRungElement a_RungElement)
		{
			a_RungElement.ClearLSRSIndicator();
			a_RungElement.ClearIndexList();
		}

		/// <summary>
		/// A coil type 1016 element that does not reach the right rail, and has nothing
		/// non-vertical starting at its end, gets a horizontal line of length 1 added at that end.
		/// </summary>
		private void ConvineHorizontalLineToNextRPR(IRung a_Rung)
		{
			Point rightPowerRailPosition = a_Rung.GetRightPowerRailPosition();
			for (int i = 0; i < a_Rung.GetRungElementCount(); i++)
			{
				IRungElement rungElement = a_Rung.GetRungElement(i);
				if (rungElement.GetEndPosition(0).X == rightPowerRailPosition.X || 1016 != rungElement.GetCoilType())
				{
					continue;
				}
				bool needsLine = false;
				if (a_Rung.FindNonVerticalLineStartingAt(rungElement.GetEndPosition(0)) == -1)
				{
					needsLine = true;
				}
				// A vertical line ending at that point means the end is already connected, so no
				// line is added even when nothing starts there.
				if (a_Rung.FindVerticalLineEndingAt(rungElement.GetEndPosition(0)) != -1)
				{
					needsLine = false;
				}
				if (needsLine)
				{
					IRungElement element = new HorizontalLine(rungElement.GetEndPosition(0), 1);
					a_Rung.AddElement(element);
				}
			}
		}
	}
}
