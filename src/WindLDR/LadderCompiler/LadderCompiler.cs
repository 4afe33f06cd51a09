/*
 * Converts a ladder program rung by rung into mnemonic lists and then machine code, and records
 * problems in the current message list. ConvertLadderToMnemonics stores the ladder and symbol
 * table in fields. It can optionally renumber instructions, runs PLC-level settings checks and
 * compiles scripts. It then walks every program and rung, reconverting only rungs it counts as
 * modified. After that pass it expands macros, repeats validation and assigns machine code only
 * when no error-severity message exists. The message list is synchronized with the ladder on every
 * exit.
 */
using System;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.MessageHandler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MessageHandler;
using ErrorLog = CommonClasses.DataClasses.ErrorLogHandler.ErrorLog;
using IProgramEditor = CommonInterfaces.IProgramEditor;

namespace WindLDR.LadderCompiler
{
	public partial class LadderCompiler : ILadderCompiler
	{
		/// <summary>
		/// Set at the start of each ConvertLadderToMnemonics call together with symbolTable, and
		/// read through these fields for the rest of that conversion.
		/// </summary>
		private ILadder ladderProgram;
		private ISymbolTable symbolTable;
		private long programSize;
		/// <summary>
		/// Optional progress callback; every use below checks it for null, so conversion behaves
		/// the same when it is unset.
		/// </summary>
		private delegateUpdateStatusBar updateStatusBar;
		private XMLResourceManager resourceManager = XMLResourceManager.Default;
		private bool isConvertWithComment;

		/// <summary> Constructor Method for LadderCompiler class </summary>
		public LadderCompiler()
		{
			programSize = 0;
		}

		/// <summary>
		/// This method converts the ladder program into mnemonics.
		/// </summary>
		/// <param name="ladder">Ladder program</param>
		/// <returns>True for success, otherwise false</returns>
		public bool ConvertLadderToMnemonics(ILadder ladder, ISymbolTable table, bool shouldCompileNumberInstructions)
		{
			try
			{
				ladderProgram = ladder;
				symbolTable = table;

				string subroutineName = ladderProgram.GetProgramIDName(ladderProgram);
				PLC plc = (PLC)ladderProgram.GetPlc();

				if (shouldCompileNumberInstructions)
				{
					// The global instruction index map is cleared before the numbering passes
					// below run.
					GlobalFunctions.ClearMapInstructionIndex();

					// Each call numbers one group of instruction codes within the maximum the PLC
					// reports for the group's first code; the 1012 call passes three codes so they
					// share one range.
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1310), new int[] { 1310 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1137), new int[] { 1137 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1078), new int[] { 1078 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1360), new int[] { 1360 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1359), new int[] { 1359 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1079), new int[] { 1079 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1012), new int[] { 1012, 1013, 1261 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1361), new int[] { 1361 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1362), new int[] { 1362 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1459), new int[] { 1459 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1375), new int[] { 1375 });
					NumberInstructions(ladder, plc.GetInstructionMaximumNumber(1260), new int[] { 1260 });
				}

				plc.CheckFunctionAreaSettings(ladder, symbolTable);

				//clear information of timer/counter symbol
				plc.ClearTimerCounterInformation();

				//Fix rpr for each convert
				if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
				{
					// With fixed RPR, continuation lines are removed before conversion and added
					// back near the end, and also in the catch block. Rung start pixels are
					// recalculated because removing lines changes rung layout.
					ladderProgram.RemoveContinuationLines();
					ladderProgram.RecalculateRungStartPixels();
				}
				ladderProgram.GetPlc().CheckFunctionAreaSettings(ladder, symbolTable);
				ladderProgram.GetPlc().CheckEmailSettings(ladder);
				if (GlobalFunctions.IsEnableRecipe(GlobalFunctions.PLCType))
					ladderProgram.GetPlc().CheckRecipeSettings(ladder, symbolTable);
				if (PLCTypeDependentInstructionUtility.SupportsInstruction(1410))
					ladderProgram.AdjustmentCascadeDevice(ladderProgram);

				// When DLOG2nd is not enabled the CSV format table is cleared rather than left
				// from a previous conversion.
				if (GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType))
					ladder.CSVFileFormatTable.Create(ladder, symbolTable);
				else
					ladder.CSVFileFormatTable.Clear();

				// The scripts the SCRPT instructions run get their code: the mnemonics the simulation
				// runs and the script table the download carries.
				foreach (WindLDR.ScriptManager.Interfaces.IScript script in ladder.ScriptTable.GetScriptList.Values)
				{
					// The code object is copied to a local because a property cannot be passed by
					// ref; the compiled result is assigned back afterwards.
					global::ScriptManager.ScriptInterfaces.IScriptCode scriptCode = script.ScriptCode;
					WindLDR.ScriptManager.ScriptHandler.Instance.CompileScriptString(script.ScriptData, script.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WLR, ref scriptCode, true);
					script.ScriptCode = scriptCode;
				}
				// Binary script codes are generated only when at least one script exists.
				if (ladder.ScriptTable.GetNumberOfScripts() > 0)
					ladder.ScriptTable.GenerateBinaryCodes(symbolTable);

				int count;
				foreach (IProgram program in ladderProgram.AllPrograms)
				{
					string programName = ladder.GetProgramIDName(program);

					// Programs with ID -1 skip this validation. Other programs are validated as a
					// subroutine if listed in SubroutineInfoList, else as a macro if listed in
					// UserDefineMacroInfoList, else not at all.
					if (program.ID != -1)
					{
						if (ladderProgram.SubroutineInfoList.ContainsKey(program.ID))
							ValidationForSubroutine(ladder, program.ID, programName);
						else if (ladderProgram.UserDefineMacroInfoList.ContainsKey(program.ID))
							ValidationForUserDefineMacro(ladder, program.ID, programName);
					}

					int rungCount = program.GetRungCount();
					int k = 0;
					for (k = 0; k < rungCount; k++)
					{
						IRung rung = program.GetRung(k);

						// Starts from the rung's own flag. It is forced true when the rung has no
						// mnemonics yet, or when instruction 1500 is supported, the rung is in a
						// program with ID -1 or a subroutine, and the rung references a changed
						// program.
						bool rungModified = rung.IsModified;
						if (updateStatusBar != null)
						{
							string status = String.Format("Converting rung {0} of {1}...", k + 1, rungCount);
							updateStatusBar(status);
						}

						// Runs on every rung, whether or not it is reconverted.
						ConvineHorizontalLineToNextRPR(rung);

						if (rung.GetMnemonicList().GetMnemonicCount() == 0)
						{
							rungModified = true;
						}

						if (PLCTypeDependentInstructionUtility.SupportsInstruction(1500))
						{
							if (program.ID == -1 || ladderProgram.SubroutineInfoList.ContainsKey(program.ID))
							{
								if (rungModified == false && this.CheckRungModifiedForRelatedUserDefinedMacro(ladder, rung) == true)
								{
									rungModified = true;
								}
							}

						}

						if (rungModified)
						{
							// Commented rungs are cleaned and skipped entirely. The continue
							// bypasses validation, the error check and the machine-code loop, and
							// leaves IsModified unchanged.
							if (rung.IsRungCommented())
							{
								CleanForConversionToMnemonics(rung);
								continue;
							}
							//if rung is empty
							//clean rung
							if (rung.IsEmpty())
							{
								CleanForConversionToMnemonics(rung);
							}
							// The old mnemonics are dropped before validation. A failed validation
							// clears the list again, but conversion is still attempted afterwards.
							rung.GetMnemonicList().ClearMnemonicList();

							if (!plc.ValidateRung(programName, program.ID, ladderProgram, k, symbolTable))
							{
								rung.GetMnemonicList().ClearMnemonicList();
							}

							// Exceptions from the duplicate-operand check or the conversion are
							// logged and turned into an error message for this rung index, so the
							// loop continues with the next rung.
							try
							{
								ladderProgram.IsDuplicateOperand(programName, program.ID, k, symbolTable);

								if (ConvertRungToMnemonics(programName, program.ID, rung) == false)
								{
									rung.GetMnemonicList().ClearMnemonicList();
								}
							}
							catch (Exception ex)
							{
								// Add to error logs
								ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception));

								// Add to errors dialog
								Console.WriteLine("Error converting rungs to mnemonics: " + ex.Message);
								IError error = new WindLDR.MessageHandler.Error();
								error.ProgramName = subroutineName;
								error.ProgramID = program.ID;
								error.ErrorMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_LadderToMnemonic_000", "Ladder program conversion failed.");
								error.RungIndex = k;
								error.ErrorPositionOnRung = new System.Drawing.Point(0, 0);
								error.RungElementID = 0;
								error.SeverityType = Severity.Error;
								MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
							}

							// Looks only at the most recent message. If it is an error on this
							// rung's index, the mnemonics are cleared. IsModified is reset only
							// when the message list is empty, for example when no message exists
							// at all after converting. Any message, even a warning from another
							// rung, leaves the flag set.
							bool noerror = true;
							IMessageList messages = MessageHandler.MessageHandler.GetCurrentMessageList();
							int index = messages.Count();
							if (!index.Equals(0))
							{
								try
								{
									IError error = messages.GetMessage(index - 1);
									noerror = (error != null);

									if (error.RungIndex.Equals(rung.RungIndex) && error.SeverityType == Severity.Error)
									{
										rung.GetMnemonicList().ClearMnemonicList();
									}
								}
								catch
								{
									Console.WriteLine("Error in getting error message.");
								}
							}
							else
							{
								noerror = false;
							}
							if (!noerror)
							{
								rung.IsModified = false;
							}
						}
						else
						{
							// Unmodified rungs still get the duplicate-operand check.
							ladderProgram.IsDuplicateOperand(programName, program.ID, k, symbolTable);
						}

						// For rungs not reconverted, each mnemonic's machine code bytes are zeroed
						// and its byte count is restored to the stored default. For reconverted
						// rungs, the current count becomes the new default. Example: an unmodified
						// mnemonic with 6 bytes and a default of 4 has bytes 0 to 5 zeroed and its
						// count set to 4.
						IMnemonicList mlist = rung.GetMnemonicList();
						for (int mi = 0; mi < mlist.GetMnemonicCount(); mi++)
						{
							IMnemonic mnemonic = mlist.GetMnemonic(mi);
							if (!rungModified)
							{
								for (int mc = 0; mc < mnemonic.MachineCodeBytes; mc++)
								{
									mnemonic.SetMachineCode(mc, 0x00);
								}
								mnemonic.MachineCodeBytes = mnemonic.GetDefaultMachineCodeBytes();
							}
							else
							{
								mnemonic.SetDefaultMachineCodeBytes(mnemonic.MachineCodeBytes);
							}
						}
					}

				}

				// Runs only after every rung of every program has been through the loop above.
				ExpandToMnemonicForUMACRO(ladderProgram);

				ladderProgram.CheckMaxQuantity(ladderProgram);
				// Validation is repeated after macro expansion and the quantity check, so their
				// results are reflected.
				foreach (IProgram program in ladderProgram.AllPrograms)
				{
					if (program.ID != -1)
					{
						if (ladderProgram.SubroutineInfoList.ContainsKey(program.ID))
							ValidationForSubroutine(ladder, program.ID, ladder.GetProgramIDName(program));
						else if (ladderProgram.UserDefineMacroInfoList.ContainsKey(program.ID))
							ValidationForUserDefineMacro(ladder, program.ID, ladder.GetProgramIDName(program));
					}
				}

				CheckForLCAL_LJUMP_XYFS(ladder.SubroutineInfoList);

				CheckForDLOG();

				if (updateStatusBar != null)
					updateStatusBar(string.Empty);

				count = MessageHandler.MessageHandler.GetCurrentMessageList().Count(Severity.Error);

				// Machine code is assigned only when no error-severity message exists at this
				// point.
				if (count == 0)
				{
					AssignMachineCode(subroutineName, ladderProgram.ID);
				}

				if (shouldCompileNumberInstructions)
				{
					// Runs only when instruction numbering was requested for this call.
					ladderProgram.WritePartProtectRungToCodeFile();
				}

				//To fix rpr
				if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
				{
					ladderProgram.AddContinuationLines(LadderEditorOperations.Convert);
				}

				ladderProgram.RecalculateRungStartPixels();

				// The error count is recomputed after machine-code assignment; true is returned
				// only if it is still zero.
				count = MessageHandler.MessageHandler.GetCurrentMessageList().Count(Severity.Error);

				if (count == 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				// Any exception inside the conversion is swallowed here. The status bar is
				// cleared, continuation lines are restored under fixed RPR, and false is returned.
				if (updateStatusBar != null)
					updateStatusBar(string.Empty);

				if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
				{
					ladderProgram.AddContinuationLines(LadderEditorOperations.Convert);
					ladderProgram.RecalculateRungStartPixels();
				}

				return false;
			}
			finally
			{
				// Runs on both the success and failure paths, after the return value is decided.
				MessageHandler.MessageHandler.SynchronizeMessageList(ladder);
			}
		}

		//Checking For USER Define Macro
		private bool CheckRungModifiedForRelatedUserDefinedMacro(ILadder ladder, IRung rung)
		{
			// Returns the rung's own IsModified when no element has coil type 1500. Otherwise it
			// returns true only if a referenced program has a modified rung, and false in every
			// other case, even if the rung itself is modified. The caller only asks when its flag
			// is already false.
			bool containUserDefineMacroCommand = false;
			for (int i = 0; i < rung.GetRungElementCount(); i++)
			{
				if (rung.GetRungElement(i).GetCoilType() == (uint)1500)
				{
					containUserDefineMacroCommand = true;
					break;
				}
			}
			if (containUserDefineMacroCommand == false) { return rung.IsModified; }

			for (int i = 0; i < rung.GetRungElementCount(); i++)
			{
				IRungElement re = rung.GetRungElement(i);
				if (re.GetCoilType() == (uint)1500)
				{
					// Operand 1's allocation number value selects the program. Example: a value of
					// 3 matches the program with ID 3 that is not -1 and not in
					// SubroutineInfoList, and any modified rung there yields true.
					int subRoutineN = GlobalFunctions.GetAllocationNumberValue(re.GetOperand(1).AllocationNumber);
					foreach (IProgram subRoutine in ladder.AllPrograms)
					{
						if (subRoutine.ID != -1 && ladder.SubroutineInfoList.ContainsKey(subRoutine.ID) == false && subRoutine.ID == subRoutineN)
						{
							for (int j = 0; j < subRoutine.GetRungCount(); j++)
							{
								if (subRoutine.GetRung(j).IsModified == true)
									return true;
							}
						}
					}
				}
			}
			return false;
		}
	}
}
