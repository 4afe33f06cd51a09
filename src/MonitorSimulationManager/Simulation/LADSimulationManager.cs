/*
 * Turns a ladder program into a list of simulator instructions held by simPLC, then readies simPLC
 * to run it. DownloadProgram walks every program and each uncommented rung. For each mnemonic it
 * gets an instruction ID from the PLC and sends it to one of the Implement* helpers. Each helper
 * reads its operands from that mnemonic and the ones after it, wraps them in a Parameter, adds one
 * Sim* instruction to simPLC, and returns how many mnemonics it used, which moves the walk
 * forward. Calls must run in order: PrepareForDownload, then the instructions, then the expansion
 * data register presets, then LoadSimulationSettings, and PrepareForExecution last. Instructions
 * the simulation cannot run are skipped with a warning. An ID the switch does not know stops the
 * download with an error.
 */
using MonitorSimulationManager.Simulation.Instructions.AdvancedInstructions.WeeklyTimer;
using System;
using System.Drawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.MonitorSimulationManager;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.Simulation
{
	/// <summary>
	/// Builds simulator instructions from a ladder editor's mnemonics. The simPLC it fills is not
	/// declared here, so it comes from SimulationManager.
	/// </summary>
	public class LADSimulationManager : SimulationManager
	{
		/// <summary>
		/// The same editor object passed to the base constructor, seen as ILadder. It supplies the
		/// PLC, the program list, the subroutine and macro name tables, and the expansion data
		/// register settings.
		/// </summary>
		private ILadder ladder;

		public LADSimulationManager(CommonInterfaces.IProgramEditor programEditor, int programID) : base(programEditor, programID)
		{
			// A direct cast, so an editor that does not implement ILadder throws
			// InvalidCastException here instead of failing later during download.
			this.ladder = (ILadder)programEditor;
		}

		/// <summary>
		/// Returns true once simPLC is ready to execute. It returns false on the first unknown
		/// instruction ID, and then simPLC holds only the instructions added before that point.
		/// </summary>
		public override bool DownloadProgram()
		{
			// Starts from an empty message list, so the warnings and the error added during this
			// pass are the only ones shown for this download.
			WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
			// Must come before the first AddInstruction below; every helper adds to the
			// instruction list this call prepares.
			this.simPLC.PrepareForDownload();
			IPlc plc = this.ladder.GetPlc();
			// Programs are emitted one after another into a single instruction list, each closed
			// by its own end instruction after its rungs.
			foreach (WindLDR.CommonInterfaces.RungManagement.IProgram allProgram in this.ladder.AllPrograms)
			{
				int rungCount = allProgram.GetRungCount();
				// ID -1 is the main program, the one AddUnsupportedInstructionMessage names with
				// MAIN_PROGRAM_0. Every other program opens with a made-up LABEL mnemonic whose
				// operand is the program ID. It goes through ID 1132, which
				// ImplementLODTypeInstructions turns into a SimLabel.
				if (allProgram.ID != -1)
				{
					IMnemonic mnemonic = new Mnemonic(new Point(0, 1), "LABEL", allProgram.ID.ToString());
					this.ImplementLODTypeInstructions(mnemonic, 1132);
				}
				// Reset for each program but not for each rung, so a macro opened in one rung
				// stays open for the rungs after it until the matching end instruction clears the
				// flag.
				bool isInsideUserMacro = false;
				for (int i = 0; i < rungCount; i++)
				{
					WindLDR.CommonInterfaces.RungManagement.IRung rung = allProgram.GetRung(i);
					// Commented rungs add nothing to simPLC and are not checked for unsupported
					// instructions.
					if (!rung.IsRungCommented())
					{
						IMnemonicList mnemonicList = rung.GetMnemonicList();
						if (mnemonicList != null)
						{
							int index = 0;
							int mnemonicCount = mnemonicList.GetMnemonicCount();
							int mnemonicIndex = 0;
							// Each helper must return at least 1, counting its own mnemonic plus
							// every operand mnemonic it read. A return of 0 would send the same
							// mnemonic to the switch again. A return that runs past the count just
							// ends the loop.
							while (mnemonicIndex < mnemonicCount)
							{
								IMnemonic mnemonic1 = mnemonicList.GetMnemonic(mnemonicIndex);
								// The PLC maps a mnemonic to a numeric instruction ID. The switch
								// below groups IDs by how their operands are laid out, not by what
								// they do.
								int instructionIDFromMnemonic = plc.GetInstructionIDFromMnemonic(mnemonic1);
								switch (instructionIDFromMnemonic)
								{
									case 1003:
									case 1004:
									case 1007:
									case 1008:
									case 1038:
									case 1039:
									case 1040:
									case 1041:
									case 1042:
									case 1043:
									case 1132:
									{
										// These IDs take a single operand, held in their own
										// mnemonic, so they always use exactly one mnemonic.
										index = this.ImplementLODTypeInstructions(mnemonic1, instructionIDFromMnemonic);
										break;
									}
									case 1005:
									case 1006:
									case 1009:
									case 1010:
									case 1014:
									case 1051:
									case 1133:
									{
										// Flow-control boxes carry no operand;
										// ImplementBoxElements ignores the mnemonic and uses only
										// the ID.
										index = this.ImplementBoxElements(mnemonic1, instructionIDFromMnemonic);
										break;
									}
									case 1044:
									case 1045:
									case 1046:
									case 1047:
									case 1048:
									{
										index = this.ImplementANDLOD(instructionIDFromMnemonic);
										break;
									}
									case 1012:
									case 1013:
									{
										index = this.ImplementSOT(instructionIDFromMnemonic);
										break;
									}
									case 1019:
									case 1020:
									case 1021:
									case 1022:
									case 1023:
									case 1033:
									case 1034:
									case 1320:
									case 1321:
									case 1322:
									case 1323:
									{
										// A timer or counter is two mnemonics: the element itself,
										// then its preset.
										index = this.ImplementTimerCounter(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1324:
									case 1325:
									case 1326:
									{
										index = this.ImplementDoubleWordCounter(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1026:
									case 1027:
									case 1092:
									case 1093:
									case 1094:
									case 1095:
									{
										index = this.ImplementComparision(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1024:
									case 1025:
									{
										index = this.ImplementShiftRegister(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1056:
									case 1057:
									case 1058:
									case 1059:
									case 1060:
									case 1061:
									case 1334:
									case 1335:
									case 1336:
									case 1337:
									case 1338:
									case 1339:
									{
										index = this.ImplementDataComparison(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1102:
									{
										index = this.ImplementIntervalComparison(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1062:
									case 1063:
									{
										index = this.ImplementBinaryAddSubtract(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1064:
									{
										index = this.ImplementBinaryMultiply(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1065:
									{
										index = this.ImplementBinaryDivide(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1103:
									case 1104:
									{
										index = this.ImplementIncDec(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1107:
									{
										index = this.ImplementNeg(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1106:
									case 1348:
									{
										index = this.ImplementSumInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1069:
									case 1070:
									case 1071:
									case 1072:
									case 1101:
									case 1105:
									case 1108:
									case 1109:
									case 1110:
									case 1111:
									case 1112:
									case 1117:
									case 1118:
									case 1276:
									case 1286:
									case 1297:
									case 1298:
									case 1299:
									case 1300:
									case 1301:
									case 1302:
									case 1303:
									case 1304:
									case 1305:
									case 1306:
									case 1307:
									case 1327:
									case 1328:
									case 1329:
									case 1330:
									case 1331:
									case 1332:
									case 1349:
									case 1350:
									{
										// These IDs share one layout: a command mnemonic plus two
										// operand mnemonics. ImplementTwoInputElements picks the
										// Sim class from the ID.
										index = this.ImplementTwoInputElements(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1137:
									{
										index = this.ImplementAverageTypeInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1279:
									case 1280:
									case 1281:
									case 1282:
									case 1312:
									case 1313:
									case 1344:
									case 1347:
									{
										index = this.ImplementDualTimerTypeInstructions(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1096:
									case 1272:
									case 1277:
									case 1308:
									case 1343:
									{
										index = this.ImplementThreeInputElements(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1066:
									case 1067:
									case 1068:
									{
										index = this.ImplementBooleanComputation(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1129:
									case 1130:
									case 1278:
									case 1283:
									case 1284:
									case 1285:
									{
										index = this.ImplementAdvancedBranchingInstructions(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1131:
									{
										index = this.ImplementDJNZInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1052:
									case 1053:
									case 1319:
									case 1333:
									{
										index = this.ImplementMove(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1382:
									{
										index = this.ImplementMOVC(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1054:
									case 1055:
									{
										index = this.ImplementMoveIndirect(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1099:
									case 1100:
									case 1273:
									case 1274:
									{
										index = this.ImplementIndirectBitMove(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1097:
									{
										index = this.ImplementNDataSet(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1098:
									{
										index = this.ImplementNDataRepeatSet(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1119:
									case 1267:
									{
										index = this.ImplementWeekCompareAndWeekTimer(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1120:
									{
										index = this.ImplementWeekTable(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1113:
									case 1114:
									case 1115:
									case 1116:
									{
										index = this.ImplementHTOA(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1275:
									{
										index = this.ImplementEncodeInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1296:
									{
										index = this.ImplementConvertDataTypeInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1134:
									{
										index = this.ImplementXYFSInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1135:
									case 1136:
									{
										index = this.ImplementXYConversionInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1078:
									case 1079:
									case 1121:
									case 1260:
									case 1268:
									case 1269:
									case 1270:
									case 1271:
									case 1287:
									case 1288:
									case 1289:
									case 1309:
									case 1310:
									case 1314:
									case 1315:
									case 1351:
									case 1352:
									case 1355:
									case 1356:
									case 1359:
									case 1360:
									case 1361:
									case 1363:
									case 1366:
									case 1368:
									case 1369:
									case 1370:
									case 1371:
									case 1372:
									case 1375:
									case 1378:
									case 1459:
									case 1600:
									{
										// These instructions are recognised but not simulated.
										// Outside a user macro each one adds a warning. Inside a
										// macro no warning is added. Either way
										// ImplementDummyInstructions only skips past the
										// instruction's mnemonics and adds nothing to simPLC.
										if (!isInsideUserMacro)
										{
											this.AddUnsupportedInstructionMessage(allProgram, rung, mnemonic1, WindLDR.CommonExceptions.Severity.Warning);
										}
										index = this.ImplementDummyInstructions(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1090:
									case 1091:
									{
										index = this.ImplementTXD_RXDInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1340:
									{
										index = this.ImplementFIFOFInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1341:
									case 1342:
									{
										index = this.ImplementFIEXInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1050:
									case 1261:
									case 1290:
									case 1291:
									case 1292:
									case 1293:
									case 1294:
									case 1295:
									{
										// Skipped the same way as the group above, but with no
										// message at all.
										index = this.ImplementDummyInstructions(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1345:
									case 1346:
									{
										index = this.ImplementTADD_TSUBInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1362:
									{
										index = this.ImplementWeeklyTimer(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1358:
									{
										index = this.ImplementScriptInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										break;
									}
									case 1501:
									{
										// The flag is set after the helper, which has already
										// jumped past as many mnemonics as the UMSTART machine
										// code states. The flag then stays on for the rest of the
										// program until ID 1502.
										index = this.ImplementUmstartInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										isInsideUserMacro = true;
										break;
									}
									case 1502:
									{
										index = this.ImplementUmendInstruction(mnemonicList, instructionIDFromMnemonic, mnemonicIndex);
										isInsideUserMacro = false;
										break;
									}
									default:
									{
										// An instruction ID with no case here (one the type's
										// instruction list does not hold) stops the whole
										// download, with an error naming it.
										this.AddUnsupportedInstructionMessage(allProgram, rung, mnemonic1, WindLDR.CommonExceptions.Severity.Error);
										return false;
									}
								}
								// For example, a plain move with no repeat returns 3, so the next
								// mnemonic checked is the fourth one after the move's own.
								mnemonicIndex += index;
							}
						}
					}
				}
				// Closes the program: ID 1133 (SimLRET) for subroutines and macros, 1014
				// (SimFlowControl) for the main program. Both are built by ImplementBoxElements
				// from the ID alone.
				int endCoilType = ((allProgram.ID != -1) ? 1133 : 1014);
				IMnemonic mnemonic2 = new Mnemonic(new Point(0, 1), "LRET", allProgram.ID.ToString());
				this.ImplementBoxElements(mnemonic2, endCoilType);
			}
			// Preset ranges are set up only when the PLC supports expansion data registers and
			// settings exist. Range 1 goes to slot 0 and range 2 to slot 1, each handled on its
			// own.
			if (this.ladder.GetPlc().IsExDataRegisterSettings())
			{
				ExpansionDataRegisterSettings exDataRegisterSettings = (ExpansionDataRegisterSettings)this.ladder.ExDataRegisterSettings;
				if (exDataRegisterSettings != null)
				{
					if (exDataRegisterSettings.UsePresetRange1)
					{
						SimulatorExDataRegister simulatorExDataRegister = new SimulatorExDataRegister();
						simulatorExDataRegister.StartDataRegNumber = exDataRegisterSettings.DrNoRange1;
						simulatorExDataRegister.SetNumOfDataReg(exDataRegisterSettings.QuantityRange1);
						simulatorExDataRegister.InitializeRelay = exDataRegisterSettings.InitializingRelayRange1;
						simulatorExDataRegister.BackupRelay = exDataRegisterSettings.BackupRelayRange1;
						// Copies QuantityRange1 values by position, so ArrExDataRegistersRange1
						// must hold at least that many entries or the indexer throws.
						for (int index = 0; index < exDataRegisterSettings.QuantityRange1; index++)
						{
							simulatorExDataRegister.SetDataRegValue(index, exDataRegisterSettings.ArrExDataRegistersRange1[index]);
						}
						this.simPLC.SetExDataRegisterPresetRange(0, simulatorExDataRegister);
						// Initialization runs only while the global flag shows the simulation has
						// never been run. On later downloads the range is still registered but its
						// values are not initialized again.
						if (!GlobalFunctions.HasSimulationBeenRunForFirstTime)
						{
							simulatorExDataRegister.ExecuteIntialization(this.simPLC);
						}
					}
					if (exDataRegisterSettings.UsePresetRange2)
					{
						SimulatorExDataRegister simulatorExDataRegister = new SimulatorExDataRegister();
						simulatorExDataRegister.StartDataRegNumber = exDataRegisterSettings.DrNoRange2;
						simulatorExDataRegister.SetNumOfDataReg(exDataRegisterSettings.QuantityRange2);
						simulatorExDataRegister.InitializeRelay = exDataRegisterSettings.InitializingRelayRange2;
						simulatorExDataRegister.BackupRelay = exDataRegisterSettings.BackupRelayRange2;
						for (int index = 0; index < exDataRegisterSettings.QuantityRange2; index++)
						{
							// Same copy as range 1, using the range 2 array and quantity.
							simulatorExDataRegister.SetDataRegValue(index, exDataRegisterSettings.ArrExDataRegistersRange2[index]);
						}
						this.simPLC.SetExDataRegisterPresetRange(1, simulatorExDataRegister);
						if (!GlobalFunctions.HasSimulationBeenRunForFirstTime)
						{
							simulatorExDataRegister.ExecuteIntialization(this.simPLC);
						}
					}
				}
			}
			// Runs after every instruction and preset range is in place; PrepareForExecution then
			// closes the download.
			this.LoadSimulationSettings();
			this.simPLC.PrepareForExecution();
			return true;
		}

		/// <summary>
		/// Adds "The instruction {0} is not supported by the simulation." for the mnemonic to the
		/// current message list, with its program, rung and position.
		/// </summary>
		private void AddUnsupportedInstructionMessage(WindLDR.CommonInterfaces.RungManagement.IProgram allProgram, WindLDR.CommonInterfaces.RungManagement.IRung rung, IMnemonic mnemonic1, WindLDR.CommonExceptions.Severity severity)
		{
			// The resource text has a {0} slot, filled with the mnemonic's command text.
			string message = XMLResourceManager.Default.GetMLString("IDS_SIM_UNSUPPORTED_INSTRUCTION");
			message = string.Format(message, mnemonic1.MnemonicCommand);
			WindLDR.MessageHandler.Error error = new WindLDR.MessageHandler.Error();
			error.ProgramID = allProgram.ID;
			// The program name comes from the first table that knows the ID: main program, then
			// subroutines, then user macros. If none matches, ProgramName is left unset.
			if (allProgram.ID == -1)
			{
				error.ProgramName = XMLResourceManager.Default.GetMLString("MAIN_PROGRAM_0");
			}
			else if (this.ladder.SubroutineInfoList.ContainsKey(allProgram.ID))
			{
				error.ProgramName = this.ladder.GetSubroutine(allProgram.ID).DisplayText;
			}
			else if (this.ladder.UserDefineMacroInfoList.ContainsKey(allProgram.ID))
			{
				error.ProgramName = this.ladder.UserDefineMacroInfoList[allProgram.ID];
			}
			error.RungIndex = rung.RungIndex;
			// Points the message at the mnemonic's own position on the rung, so the editor can
			// place it there.
			error.ErrorPositionOnRung = mnemonic1.Location;
			error.ErrorMessage = message;
			error.SeverityType = severity;
			WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
		}

		/// <summary>
		/// Takes its operand from the given mnemonic itself. Returns 1 when the ID matches a case
		/// and 0, adding nothing, when it does not. The download loop sends it only matching IDs,
		/// and also calls it with the made-up LABEL mnemonic.
		/// </summary>
		private int ImplementLODTypeInstructions(IMnemonic mnemonic, int coilType)
		{
			Parameter parameter = new Parameter(coilType, new MonitorOperand(mnemonic.Operand));
			InstructionImpl instruction = null;
			switch (coilType)
			{
				case 1003:
				case 1004:
				case 1007:
				case 1008:
					{
						instruction = new SimOUT(parameter);
						break;
					}
				case 1038:
				case 1039:
				case 1040:
				case 1041:
				case 1042:
				case 1043:
					{
						instruction = new SimLOD(parameter);
						break;
					}
				case 1132:
					{
						instruction = new SimLabel(parameter);
						break;
					}
			}
			if (instruction != null)
			{
				this.simPLC.AddInstruction(instruction);
				return 1;
			}
			return 0;
		}

		private int ImplementFIEXInstruction(IMnemonicList mnemonicList, int coilType, int commandIndex)
		{
			Parameter parameter = new Parameter(coilType);
			IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
			// Layout: the command mnemonic, whose operand is read as a format option, then one
			// operand mnemonic. That makes 2 in all.
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonic.MnemonicCommand);
			int value = 0;
			// Only the "(W)" forms carry a format number. Other forms, and text that does not
			// parse, leave value at 0, because TryParse sets its out value to 0 on failure.
			if (mnemonic.MnemonicCommand.Equals("FIEX(W)") || mnemonic.MnemonicCommand.Equals("FOEX(W)"))
			{
				int.TryParse(mnemonic.Operand, out value);
			}
			string operand = mnemonicList.GetMnemonic((commandIndex + 1)).Operand;
			parameter.Add(new MonitorOperand(operand));
			SimFirstInFirstOutExecution simFirstInFirstOutExecution = new SimFirstInFirstOutExecution(parameter);
			simFirstInFirstOutExecution.FormatOption = value;
			this.simPLC.AddInstruction(simFirstInFirstOutExecution);
			return 2;
		}

		private int ImplementTADD_TSUBInstruction(IMnemonicList mnemonicList, int coilType, int commandIndex)
		{
			Parameter parameter = new Parameter(coilType);
			IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonic.MnemonicCommand);
			int value = 0;
			// The four operands start at the command mnemonic itself (index + 0), so the first
			// operand is the command mnemonic's own operand text. FormatOption stays 0.
			for (int index = 0; index < 4; index++)
			{
				string operand = mnemonicList.GetMnemonic((commandIndex + index)).Operand;
				parameter.Add(new MonitorOperand(operand));
			}
			SimTimeAddSub simTimeAddSub = new SimTimeAddSub(parameter);
			simTimeAddSub.FormatOption = value;
			this.simPLC.AddInstruction(simTimeAddSub);
			return 4;
		}

		/// <summary>
		/// Builds a send or receive instruction from four fixed mnemonics: the command, a
		/// byte-count mnemonic, and two operand mnemonics. After them come one mnemonic per data
		/// block. The BCC byte, the block count and each block's bytes are read from machine code,
		/// and where they sit depends on the PLC type.
		/// </summary>
		private int ImplementTXD_RXDInstruction(IMnemonicList mnemonicList, int coilType, int commandIndex)
		{
			WindLDR.CommonInterfaces.LadderCompiler.IMnemonic mnemonic = null;
			UserCommunicationParam userCommunicationParam = new UserCommunicationParam();
			Parameter parameter = new Parameter(coilType);
			mnemonic = mnemonicList.GetMnemonic(commandIndex);
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonic.MnemonicCommand);
			mnemonic = mnemonicList.GetMnemonic(commandIndex);
			string operand = mnemonic.Operand;
			int result;
			// The operand holds a port number that counts from 1, and PortNo counts from 0: "2"
			// gives 1. Text that does not parse gives port 0.
			if (int.TryParse(operand, out result))
			{
				userCommunicationParam.PortNo = result - 1;
			}
			else
			{
				userCommunicationParam.PortNo = 0;
			}
			byte bccSettings;
			// On OpenNet the BCC settings byte is byte 3 of the command mnemonic. On other PLCs it
			// is byte 0 of the next mnemonic.
			if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
			{
				mnemonic = mnemonicList.GetMnemonic(commandIndex);
				bccSettings = mnemonic.GetMachineCode(3);
			}
			else
			{
				mnemonic = mnemonicList.GetMnemonic(commandIndex + 1);
				bccSettings = mnemonic.GetMachineCode(0);
			}
			// Bit 0 gives BccAdd. Bits 1 to 4 (mask 30) give BccStart from 0 to 15. Bit 5 gives
			// Modbus and bit 6 gives two's complement. For example, byte 11 gives BccAdd true and
			// BccStart (11 & 30) >> 1 = 5.
			userCommunicationParam.BccAdd = (bccSettings & 1) != 0;
			userCommunicationParam.BccStart = (bccSettings & 30) >> 1;
			userCommunicationParam.BccModbus = (bccSettings & 32) >> 5 != 0;
			userCommunicationParam.BccTwocomp = (bccSettings & 64) >> 6 != 0;
			int result2 = 0;
			mnemonic = mnemonicList.GetMnemonic(commandIndex + 1);
			// The data byte count is the operand text of the mnemonic after the command, or 0 if
			// it does not parse.
			int.TryParse(mnemonic.Operand, out result2);
			userCommunicationParam.DataBytes = result2;
			mnemonic = mnemonicList.GetMnemonic(commandIndex + 2);
			string operand2 = mnemonic.Operand;
			parameter.Add(new MonitorOperand(operand2));
			mnemonic = mnemonicList.GetMnemonic(commandIndex + 3);
			string operand3 = mnemonic.Operand;
			parameter.Add(new MonitorOperand(operand3));
			int blockCount;
			// Where the block count is stored depends on the PLC. OpenNet uses byte 1 and also
			// tells simPLC which port is in use. FC6A uses a 16-bit value from bytes 3 and 4.
			// Other PLCs use byte 2.
			if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
			{
				mnemonic = mnemonicList.GetMnemonic(commandIndex + 1);
				blockCount = mnemonic.GetMachineCode(1);
				this.simPLC.SetTxdRxdForOpenNet(userCommunicationParam.PortNo);
			}
			else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
			{
				mnemonic = mnemonicList.GetMnemonic(commandIndex + 1);
				byte[] value = new byte[]
				{
					mnemonic.GetMachineCode(3),
					mnemonic.GetMachineCode(4)
				};
				// BitConverter reads the bytes in the platform's order. On a little-endian machine
				// byte 3 is the low byte, so bytes 3 and 0 give 3.
				blockCount = BitConverter.ToInt16(value, 0);
			}
			else
			{
				mnemonic = mnemonicList.GetMnemonic(commandIndex + 1);
				blockCount = mnemonic.GetMachineCode(2);
			}
			userCommunicationParam.NoDataBlocks = blockCount;
			// Block i is at commandIndex + 4 + i. The loop stops early if the list ends first. For
			// example, with blockCount 3 and the first block flagged as below, the count drops to
			// 2, blocks 0 and 1 are read, and 6 is returned.
			for (int index = 0; index < blockCount; index++)
			{
				if (mnemonicList.GetMnemonicCount() <= commandIndex + 4 + index)
				{
					break;
				}
				// Works on a clone, so the OpenNet byte swap below changes only the copy and not
				// the rung's own mnemonic.
				mnemonic = (WindLDR.CommonInterfaces.LadderCompiler.IMnemonic)mnemonicList.GetMnemonic(commandIndex + 4 + index).Clone();
				short blockSize = 0;
				// Bit 7 of byte 0 marks a data-register block, whose size SimReceive provides. On
				// OpenNet, bytes 2 and 3 are swapped before copying.
				if ((mnemonic.GetMachineCode(0) & 128) == 128)
				{
					blockSize = SimReceive.GetDataBlockSizeDataRegister();
					if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
					{
						byte machineCode = mnemonic.GetMachineCode(2);
						mnemonic.SetMachineCode(2, mnemonic.GetMachineCode(3));
						mnemonic.SetMachineCode(3, machineCode);
					}
					// A block marked in bit 7 of byte 1 takes two more bytes. It also lowers blockCount,
					// which ends the loop one block sooner and shrinks the returned count by one.
					if ((mnemonic.GetMachineCode(1) & 128) == 128)
					{
						blockSize += 2;
						blockCount--;
					}
				}
				else if ((mnemonic.GetMachineCode(0) & 16) == 16 || (mnemonic.GetMachineCode(0) & 32) == 32 || (mnemonic.GetMachineCode(0) & 48) == 48)
				{
					// Blocks with bit 4 or bit 5 of byte 0 set copy 2 bytes. A block with none of
					// the tested bits has size 0 and adds no bytes to Data.
					blockSize = 2;
				}
				for (short byteIndex = 0; byteIndex < blockSize; byteIndex++)
				{
					// Bytes from every block are joined in order into one Data list. Nothing
					// records where one block ends and the next starts.
					userCommunicationParam.Data.Add(mnemonic.GetMachineCode(byteIndex));
				}
			}
			InstructionImpl instruction = null;
			// The download loop sends only 1090 and 1091 here. The other two IDs in the switch
			// arrive only if this method is called from elsewhere.
			switch (coilType)
			{
				case 1090:
				case 1355:
					{
						instruction = new SimTransmit(parameter, userCommunicationParam);
						break;
					}
				case 1091:
				case 1356:
					{
						instruction = new SimReceive(parameter, userCommunicationParam);
						break;
					}
			}
			this.simPLC.AddInstruction(instruction);
			// Four fixed mnemonics plus one per data block, after any reduction of blockCount above.
			return 4 + blockCount;
		}

		private int ImplementFIFOFInstruction(IMnemonicList mnemonicList, int coilType, int commandIndex)
		{
			Parameter parameter = new Parameter(coilType);
			IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonic.MnemonicCommand);
			int value = 0;
			// Only "FIFOF(W)" reads a format number from the command's operand. The four operands
			// come from the next four mnemonics, so 5 are used in all.
			if (mnemonic.MnemonicCommand.Equals("FIFOF(W)"))
			{
				int.TryParse(mnemonic.Operand, out value);
			}
			for (int index = 1; index < 5; index++)
			{
				string operand = mnemonicList.GetMnemonic((commandIndex + index)).Operand;
				parameter.Add(new MonitorOperand(operand));
			}
			SimFirstInFirstOutFormat simFirstInFirstOutFormat = new SimFirstInFirstOutFormat(parameter);
			simFirstInFirstOutFormat.FormatOption = value;
			this.simPLC.AddInstruction(simFirstInFirstOutFormat);
			return 5;
		}

		private int ImplementAdvancedBranchingInstructions(IMnemonicList mnemonicList, int coilType, int index)
		{
			// The one operand is in the mnemonic after the command, so 2 are used. An ID with no
			// case adds nothing and returns 0.
			MonitorOperand operand = new MonitorOperand(mnemonicList.GetMnemonic(index + 1).Operand);
			Parameter parameter = new Parameter(coilType, operand);
			InstructionImpl instruction = null;
			switch (coilType)
			{
				case 1129:
					{
						instruction = new SimLJMP(parameter);
						break;
					}
				case 1130:
					{
						instruction = new SimLCAL(parameter);
						break;
					}
				case 1278:
					{
						instruction = new SimAlternateOutput(parameter);
						break;
					}
				case 1283:
				case 1284:
					{
						instruction = new SimEnableDisableInterrupt(parameter);
						break;
					}
				case 1285:
					{
						instruction = new SimTeachingTimer(parameter);
						break;
					}
			}
			if (instruction != null)
			{
				this.simPLC.AddInstruction(instruction);
				return 2;
			}
			return 0;
		}

		/// <summary>
		/// The mnemonic is not read. ID 1133 gives SimLRET, 1051 gives SimNOP, and every other ID
		/// gives SimFlowControl. It always uses one mnemonic.
		/// </summary>
		private int ImplementBoxElements(IMnemonic a_Mnemonic, int coilType)
		{
			Parameter parameter = new Parameter(coilType);
			InstructionImpl instruction;
			if (coilType == 1133)
			{
				instruction = new SimLRET(parameter);
			}
			else if (coilType != 1051)
			{
				instruction = new SimFlowControl(parameter);
			}
			else
			{
				instruction = new SimNOP(parameter);
			}
			this.simPLC.AddInstruction(instruction);
			return 1;
		}

		private int ImplementSOT(int coilType)
		{
			// SOT and the ANDLOD group below take no operands and always use one mnemonic.
			InstructionImpl instruction = new SimSOT(new Parameter(coilType));
			this.simPLC.AddInstruction(instruction);
			return 1;
		}

		private int ImplementANDLOD(int coilType)
		{
			InstructionImpl instruction = new SimANDLOD(new Parameter(coilType));
			this.simPLC.AddInstruction(instruction);
			return 1;
		}

		private int ImplementTimerCounter(IMnemonicList mnemonicList, int coilType, int index)
		{
			// The post-increment reads the element from the command mnemonic and its preset from
			// the next one.
			MonitorOperand operand = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			MonitorOperand monitorOperand = new MonitorOperand(mnemonicList.GetMnemonic(index).Operand);
			Parameter parameter = new Parameter(coilType, operand);
			BasicInstructionImpl basicInstructionImpl = null;
			EnumOperandTypes operandType = EnumOperandTypes.CounterPreset;
			// The default branch catches IDs 1019 to 1022 from the dispatch and builds SimTimer.
			// Counter IDs keep the CounterPreset type, and both timer branches switch to
			// TimerPreset.
			switch (coilType)
			{
				case 1023:
				{
					basicInstructionImpl = new SimCounter(parameter);
					break;
				}
				case 1033:
				{
					basicInstructionImpl = new SimDualPulseCounter(parameter);
					break;
				}
				case 1034:
				{
					basicInstructionImpl = new SimUpDownCounter(parameter);
					break;
				}
				case 1320:
				case 1321:
				case 1322:
				case 1323:
				{
					basicInstructionImpl = new SimOffDelayTimer(parameter);
					operandType = EnumOperandTypes.TimerPreset;
					break;
				}
				default:
				{
					basicInstructionImpl = new SimTimer(parameter);
					operandType = EnumOperandTypes.TimerPreset;
					break;
				}
			}
			// Must run before the table write below, which reads Preset[0].
			basicInstructionImpl.AddPresetOperand(monitorOperand);
			// A data-register preset is stored in the timer/counter table as the register's
			// number, marked Indirect. Any other preset is stored as its 16-bit word constant,
			// marked Direct.
			if (monitorOperand.OperandType == EnumOperandTypes.DataRegister)
			{
				this.simPLC.WriteTimCntTableData(operandType, (short)operand.AllocationNumber, (ushort)basicInstructionImpl.Preset[0].AllocationNumber, EnumTimerCounterType.Indirect, coilType);
			}
			else
			{
				this.simPLC.WriteTimCntTableData(operandType, (short)operand.AllocationNumber, monitorOperand.Get16bitBinaryConstantData(EnumDataTypes.Word), EnumTimerCounterType.Direct, coilType);
			}
			this.simPLC.AddInstruction(basicInstructionImpl);
			return 2;
		}

		private int ImplementDoubleWordCounter(IMnemonicList mnemonicList, int coilType, int index)
		{
			MonitorOperand operand = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			MonitorOperand monitorOperand = new MonitorOperand(mnemonicList.GetMnemonic(index).Operand);
			Parameter parameter = new Parameter(coilType, operand);
			BasicInstructionImpl basicInstructionImpl;
			switch (coilType)
			{
				case 1325:
				{
					basicInstructionImpl = new SimDoubleWordDualPulseCounter(parameter);
					break;
				}
				case 1326:
				{
					basicInstructionImpl = new SimDoubleWordUpDownCounter(parameter);
					break;
				}
				// ID 1324 falls to the default branch and builds SimDoubleWordCounter.
				default:
				{
					basicInstructionImpl = new SimDoubleWordCounter(parameter);
					break;
				}
			}
			basicInstructionImpl.AddPresetOperand(monitorOperand);
			// A register preset uses the same 16-bit Indirect entry as single-word counters. A
			// constant preset is written through the 32-bit table write, so values above 16 bits
			// are kept.
			if (monitorOperand.OperandType == EnumOperandTypes.DataRegister)
			{
				this.simPLC.WriteTimCntTableData(EnumOperandTypes.CounterPreset, (short)operand.AllocationNumber, (ushort)basicInstructionImpl.Preset[0].AllocationNumber, EnumTimerCounterType.Indirect, coilType);
			}
			else
			{
				this.simPLC.WriteTimCntTable32BitData(EnumOperandTypes.CounterPreset, (short)operand.AllocationNumber, monitorOperand.Get32bitBinaryConstantData(EnumDataTypes.Word), EnumTimerCounterType.Direct, coilType);
			}
			this.simPLC.AddInstruction(basicInstructionImpl);
			return 2;
		}

		private int ImplementComparision(IMnemonicList mnemonicList, int coilType, int index)
		{
			// Two mnemonics: the element from the command, then the preset from the next one.
			MonitorOperand monitorOperand = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			string stringValue = mnemonicList.GetMnemonic(index).Operand;
			BasicInstructionImpl basicInstructionImpl = null;
			basicInstructionImpl = new SimComparison(new Parameter(coilType, monitorOperand));
			MonitorOperand value = new MonitorOperand(stringValue);
			basicInstructionImpl.AddPresetOperand(value);
			this.simPLC.AddInstruction(basicInstructionImpl);
			return 2;
		}

		/// <summary>
		/// Layout: the command, whose operand is the mode text, then S1 at +1, S2 at +2, D1 at +3,
		/// and an optional repeat count at +4. S1 goes into the Parameter, and S2 and D1 are added
		/// to the instruction afterwards.
		/// </summary>
		private int ImplementDataComparison(IMnemonicList mnemonicList, int coilType, int index)
		{
			int mnemonicsUsed = 4;
			EnumDataTypes dataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand);
			MonitorOperand monitorOperand = new MonitorOperand(mnemonicList.GetMnemonic(index + 1).Operand);
			string stringValue = mnemonicList.GetMnemonic(index).Operand;
			Parameter parameter = new Parameter(coilType, dataType, monitorOperand);
			// Repeat mode is on only if the PLC supports it and the command's operand equals the
			// localized IDS_OR text. In every other case it is false.
			if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
			{
				if (stringValue.Equals(XMLResourceManager.Default.GetMLString("IDS_OR")))
				{
					parameter.RepeatMode = true;
				}
				else
				{
					parameter.RepeatMode = false;
				}
			}
			else
			{
				parameter.RepeatMode = false;
			}
			// A RepeatChar other than 45 marks that operand as repeated.
			if (mnemonicList.GetMnemonic(index + 1).RepeatChar != 45)
			{
				parameter.m_RepS1 = true;
			}
			if (mnemonicList.GetMnemonic(index + 2).RepeatChar != 45)
			{
				parameter.m_RepS2 = true;
			}
			if (mnemonicList.GetMnemonic(index + 3).RepeatChar != 45)
			{
				parameter.m_RepD1 = true;
			}
			// If any operand repeats, the count is at +4 and one more mnemonic is used, so 5
			// instead of 4. int.Parse throws FormatException on count text that is not a number.
			// With no repeat the count is 1.
			if (parameter.m_RepS1 || parameter.m_RepS2 || parameter.m_RepD1)
			{
				int repeatCount = int.Parse(mnemonicList.GetMnemonic(index + 4).Operand);
				parameter.m_RepCnt = repeatCount;
				mnemonicsUsed++;
			}
			else
			{
				parameter.m_RepCnt = 1;
			}
			// Moves from the command to S2, so the next two reads are S2 and D1.
			index += 2;
			SimCMPE simCMPE = new SimCMPE(parameter);
			MonitorOperand value = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			simCMPE.AddOperands(value);
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index).Operand);
			simCMPE.AddOperands(value2);
			this.simPLC.AddInstruction(simCMPE);
			return mnemonicsUsed;
		}

		private int ImplementIntervalComparison(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType
			};
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			MonitorOperand value = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value);
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value2);
			MonitorOperand value3 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value3);
			MonitorOperand value4 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value4);
			SimICMPGE instruction = new SimICMPGE(parameter);
			this.simPLC.AddInstruction(instruction);
			return 5;
		}

		private int ImplementIncDec(IMnemonicList mnemonicList, int coilType, int index)
		{
			int numberOfOperand = 2;
			EnumDataTypes dataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand);
			MonitorOperand operand = new MonitorOperand(mnemonicList.GetMnemonic(index + 1).Operand);
			InstructionImpl instruction = new SimIncDec(new Parameter(coilType, dataType, operand));
			this.simPLC.AddInstruction(instruction);
			return numberOfOperand;
		}

		private int ImplementNeg(IMnemonicList mnemonicList, int coilType, int index)
		{
			int numberOfOperand = 2;
			EnumDataTypes dataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand);
			MonitorOperand operand = new MonitorOperand(mnemonicList.GetMnemonic(index + 1).Operand);
			InstructionImpl instruction = new SimNeg(new Parameter(coilType, dataType, operand));
			this.simPLC.AddInstruction(instruction);
			return numberOfOperand;
		}

		/// <summary>
		/// Same layout and repeat handling as ImplementDataComparison, without repeat mode: 4
		/// mnemonics, or 5 when a repeat count follows.
		/// </summary>
		private int ImplementBinaryAddSubtract(IMnemonicList mnemonicList, int coilType, int index)
		{
			int mnemonicsUsed = 4;
			EnumDataTypes dataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand);
			MonitorOperand operand = new MonitorOperand(mnemonicList.GetMnemonic(index + 1).Operand);
			Parameter parameter = new Parameter(coilType, dataType, operand);
			if (mnemonicList.GetMnemonic(index + 1).RepeatChar != 45)
			{
				parameter.m_RepS1 = true;
			}
			if (mnemonicList.GetMnemonic(index + 2).RepeatChar != 45)
			{
				parameter.m_RepS2 = true;
			}
			if (mnemonicList.GetMnemonic(index + 3).RepeatChar != 45)
			{
				parameter.m_RepD1 = true;
			}
			if (parameter.m_RepS1 || parameter.m_RepS2 || parameter.m_RepD1)
			{
				int repeatCount = int.Parse(mnemonicList.GetMnemonic(index + 4).Operand);
				parameter.m_RepCnt = repeatCount;
				mnemonicsUsed++;
			}
			else
			{
				parameter.m_RepCnt = 1;
			}
			index += 2;
			SimADDSUB simADDSUB = new SimADDSUB(parameter);
			MonitorOperand value = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			simADDSUB.AddOperands(value);
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index).Operand);
			simADDSUB.AddOperands(value2);
			this.simPLC.AddInstruction(simADDSUB);
			return mnemonicsUsed;
		}

		/// <summary>
		/// Same layout as ImplementBinaryAddSubtract; only the instruction class differs.
		/// </summary>
		private int ImplementBinaryMultiply(IMnemonicList mnemonicList, int coilType, int index)
		{
			int mnemonicsUsed = 4;
			EnumDataTypes dataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand);
			MonitorOperand operand = new MonitorOperand(mnemonicList.GetMnemonic(index + 1).Operand);
			Parameter parameter = new Parameter(coilType, dataType, operand);
			if (mnemonicList.GetMnemonic(index + 1).RepeatChar != 45)
			{
				parameter.m_RepS1 = true;
			}
			if (mnemonicList.GetMnemonic(index + 2).RepeatChar != 45)
			{
				parameter.m_RepS2 = true;
			}
			if (mnemonicList.GetMnemonic(index + 3).RepeatChar != 45)
			{
				parameter.m_RepD1 = true;
			}
			if (parameter.m_RepS1 || parameter.m_RepS2 || parameter.m_RepD1)
			{
				int repeatCount = int.Parse(mnemonicList.GetMnemonic(index + 4).Operand);
				parameter.m_RepCnt = repeatCount;
				mnemonicsUsed++;
			}
			else
			{
				parameter.m_RepCnt = 1;
			}
			index += 2;
			SimMUL simMUL = new SimMUL(parameter);
			MonitorOperand value = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			simMUL.AddOperands(value);
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index).Operand);
			simMUL.AddOperands(value2);
			this.simPLC.AddInstruction(simMUL);
			return mnemonicsUsed;
		}

		/// <summary>
		/// Same layout as ImplementBinaryAddSubtract; only the instruction class differs.
		/// </summary>
		private int ImplementBinaryDivide(IMnemonicList mnemonicList, int coilType, int index)
		{
			int mnemonicsUsed = 4;
			EnumDataTypes dataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand);
			MonitorOperand operand = new MonitorOperand(mnemonicList.GetMnemonic(index + 1).Operand);
			Parameter parameter = new Parameter(coilType, dataType, operand);
			if (mnemonicList.GetMnemonic(index + 1).RepeatChar != 45)
			{
				parameter.m_RepS1 = true;
			}
			if (mnemonicList.GetMnemonic(index + 2).RepeatChar != 45)
			{
				parameter.m_RepS2 = true;
			}
			if (mnemonicList.GetMnemonic(index + 3).RepeatChar != 45)
			{
				parameter.m_RepD1 = true;
			}
			if (parameter.m_RepS1 || parameter.m_RepS2 || parameter.m_RepD1)
			{
				int repeatCount = int.Parse(mnemonicList.GetMnemonic(index + 4).Operand);
				parameter.m_RepCnt = repeatCount;
				mnemonicsUsed++;
			}
			else
			{
				parameter.m_RepCnt = 1;
			}
			index += 2;
			SimDIV simDIV = new SimDIV(parameter);
			MonitorOperand value = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			simDIV.AddOperands(value);
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index).Operand);
			simDIV.AddOperands(value2);
			this.simPLC.AddInstruction(simDIV);
			return mnemonicsUsed;
		}

		private int ImplementShiftRegister(IMnemonicList mnemonicList, int coilType, int mnemonicIndex)
		{
			// Two mnemonics: the element, then the one operand that becomes its preset.
			MonitorOperand operand = new MonitorOperand(mnemonicList.GetMnemonic(mnemonicIndex++).Operand);
			string stringValue = mnemonicList.GetMnemonic(mnemonicIndex).Operand;
			SimShiftRegister simShiftRegister = new SimShiftRegister(new Parameter(coilType, operand));
			MonitorOperand value = new MonitorOperand(stringValue);
			simShiftRegister.AddPresetOperand(value);
			this.simPLC.AddInstruction(simShiftRegister);
			return 2;
		}

		private int ImplementTwoInputElements(IMnemonicList mnemonicList, int coilType, int mnemonicIndex)
		{
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(mnemonicIndex).MnemonicCommand);
			// The pre-increment moves to the first operand (+1), and the second is read at +2, so
			// 3 mnemonics are used.
			MonitorOperand value = new MonitorOperand(mnemonicList.GetMnemonic(++mnemonicIndex).Operand);
			parameter.Add(value);
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(mnemonicIndex + 1).Operand);
			parameter.Add(value2);
			InstructionImpl instructionImpl = null;
			switch (coilType)
			{
				case 1101:
				{
					instructionImpl = new SimXCHG(parameter);
					break;
				}
				case 1105:
				{
					instructionImpl = new SimRoot(parameter);
					break;
				}
				case 1110:
				case 1286:
				{
					instructionImpl = new SimBCDLS(parameter);
					break;
				}
				case 1111:
				case 1112:
				{
					instructionImpl = new SimHTOB_BTOH(parameter);
					break;
				}
				case 1117:
				case 1118:
				{
					instructionImpl = new SimDTCB_DTDV(parameter);
					break;
				}
				case 1276:
				{
					instructionImpl = new SimDecode(parameter);
					break;
				}
				case 1297:
				case 1298:
				case 1299:
				case 1300:
				case 1301:
				case 1302:
				case 1303:
				case 1304:
				{
					instructionImpl = new SimTrigonometricFunctions(parameter);
					break;
				}
				case 1305:
				case 1306:
				case 1307:
				{
					instructionImpl = new SimLogarithm(parameter);
					break;
				}
				case 1327:
				case 1328:
				case 1329:
				case 1330:
				case 1331:
				case 1332:
				{
					instructionImpl = new SimLoadCompare(parameter);
					break;
				}
				case 1349:
				case 1350:
				{
					instructionImpl = new SimHtosStoh(parameter);
					break;
				}
				// The default branch takes IDs 1069 to 1072, 1108 and 1109 from the dispatch.
				default:
				{
					instructionImpl = new SimShiftAndRotate(parameter);
					break;
				}
			}
			this.simPLC.AddInstruction(instructionImpl);
			return 3;
		}

		private int ImplementThreeInputElements(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			// The command plus three operand mnemonics, 4 in all. Every ID the dispatch sends here
			// has a case below.
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			string operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			InstructionImpl instruction = null;
			switch (coilType)
			{
				case 1096:
				{
					instruction = new SimBlockMove(parameter);
					break;
				}
				case 1272:
				{
					instruction = new SimWSFT(parameter);
					break;
				}
				case 1277:
				{
					instruction = new SimBitCount(parameter);
					break;
				}
				case 1308:
				{
					instruction = new SimPower(parameter);
					break;
				}
				case 1343:
				{
					instruction = new SimRNDM(parameter);
					break;
				}
			}
			this.simPLC.AddInstruction(instruction);
			return 4;
		}

		private int ImplementBooleanComputation(IMnemonicList mnemonicList, int coilType, int index)
		{
			bool isRepeatS = false;
			bool isRepeatS2 = false;
			bool isRepeatD = false;
			int result = 4;
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			IMnemonic mnemonic = mnemonicList.GetMnemonic(index++);
			MonitorOperand value = new MonitorOperand(mnemonic.Operand);
			parameter.Add(value);
			// Here a repeated operand is marked by RepeatChar 82, unlike the arithmetic helpers,
			// which test for anything other than 45.
			if (mnemonic.RepeatChar == 82)
			{
				isRepeatS = true;
			}
			IMnemonic mnemonic2 = mnemonicList.GetMnemonic(index++);
			MonitorOperand value2 = new MonitorOperand(mnemonic2.Operand);
			parameter.Add(value2);
			if (mnemonic2.RepeatChar == 82)
			{
				isRepeatS2 = true;
			}
			IMnemonic mnemonic3 = mnemonicList.GetMnemonic(index++);
			MonitorOperand value3 = new MonitorOperand(mnemonic3.Operand);
			parameter.Add(value3);
			if (mnemonic3.RepeatChar == 82)
			{
				isRepeatD = true;
			}
			// The repeat count is added as a fourth operand instead of m_RepCnt, and it uses one
			// more mnemonic, 5 instead of 4.
			if (isRepeatS || isRepeatS2 || isRepeatD)
			{
				MonitorOperand value4 = new MonitorOperand(mnemonicList.GetMnemonic(index).Operand);
				parameter.Add(value4);
				result++;
			}
			SimBooleanComputation simBooleanComputation = new SimBooleanComputation(parameter);
			// Flag positions 0, 1 and 2 match the order the operands were added: S1, S2, D1.
			simBooleanComputation.SetRepeatFlag(0, isRepeatS);
			simBooleanComputation.SetRepeatFlag(1, isRepeatS2);
			simBooleanComputation.SetRepeatFlag(2, isRepeatD);
			this.simPLC.AddInstruction(simBooleanComputation);
			return result;
		}

		private int ImplementMove(IMnemonicList mnemonicList, int coilType, int index)
		{
			bool isRepeatS = false;
			bool isRepeatD = false;
			int mnemonicsUsed = 3;
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			IMnemonic mnemonic = mnemonicList.GetMnemonic(index++);
			MonitorOperand value = new MonitorOperand(mnemonic.Operand);
			parameter.Add(value);
			if (mnemonic.RepeatChar == 82)
			{
				isRepeatS = true;
			}
			IMnemonic mnemonic2 = mnemonicList.GetMnemonic(index++);
			MonitorOperand value2 = new MonitorOperand(mnemonic2.Operand);
			parameter.Add(value2);
			if (mnemonic2.RepeatChar == 82)
			{
				isRepeatD = true;
			}
			// When either operand repeats, the count is added as a third operand, so 4 mnemonics
			// are used instead of 3.
			if (isRepeatS || isRepeatD)
			{
				MonitorOperand value3 = new MonitorOperand(mnemonicList.GetMnemonic(index).Operand);
				parameter.Add(value3);
				mnemonicsUsed++;
			}
			InstructionImpl instructionImpl = null;
			// IDs 1052 and 1053 fall to the default and build SimMove. Each class gets the same
			// two repeat flags.
			switch (coilType)
			{
				case 1319:
				{
					instructionImpl = new SimSwap(parameter);
					((SimSwap)instructionImpl).SetRepeatFlag(0, isRepeatS);
					((SimSwap)instructionImpl).SetRepeatFlag(1, isRepeatD);
					break;
				}
				case 1333:
				{
					instructionImpl = new SimTCCST(parameter);
					((SimTCCST)instructionImpl).SetRepeatFlag(0, isRepeatS);
					((SimTCCST)instructionImpl).SetRepeatFlag(1, isRepeatD);
					break;
				}
				default:
				{
					instructionImpl = new SimMove(parameter);
					((SimMove)instructionImpl).SetRepeatFlag(0, isRepeatS);
					((SimMove)instructionImpl).SetRepeatFlag(1, isRepeatD);
					break;
				}
			}
			this.simPLC.AddInstruction(instructionImpl);
			return mnemonicsUsed;
		}

		private int ImplementMOVC(IMnemonicList mnemonicList, int coilType, int index)
		{
			int mnemonicsUsed = 0;
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			mnemonicsUsed++;
			MonitorOperand value = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value);
			mnemonicsUsed++;
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value2);
			mnemonicsUsed++;
			MonitorOperand value3 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value3);
			mnemonicsUsed++;
			// After the command and three operands, this mnemonic gives the number of text-line
			// mnemonics that follow.
			IMnemonic mnemonic = mnemonicList.GetMnemonic(index++);
			mnemonicsUsed++;
			int textStart = index;
			// int.Parse throws on text that is not a number. A count of 0 or less reads no lines,
			// leaves the text empty, and uses 5 mnemonics.
			int result = int.Parse(mnemonic.Operand);
			string textOperand = string.Empty;
			// Lines are joined with CRLF and no separator after the last. For example, count 2
			// with lines "a" and "b" gives "a\r\nb", and 7 mnemonics are used.
			for (int i = 0; i < result; i++)
			{
				textOperand += mnemonicList.GetMnemonic((textStart + i)).Operand;
				if (result > 0 && i < result - 1)
				{
					textOperand += "\r\n";
				}
				mnemonicsUsed++;
			}
			MonitorOperand value4 = new MonitorOperand(textOperand);
			parameter.Add(value4);
			InstructionImpl instruction = new SimMOVC(parameter);
			this.simPLC.AddInstruction(instruction);
			return mnemonicsUsed;
		}

		private int ImplementMoveIndirect(IMnemonicList mnemonicList, int coilType, int index)
		{
			bool isRepeatS = false;
			bool isRepeatD = false;
			int mnemonicsUsed = 5;
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			// Layout: the command, S1 (may repeat), its offset, D1 (may repeat), its offset, and
			// then a repeat count only when S1 or D1 repeats.
			IMnemonic mnemonic = mnemonicList.GetMnemonic(index++);
			MonitorOperand value = new MonitorOperand(mnemonic.Operand);
			parameter.Add(value);
			if (mnemonic.RepeatChar == 82)
			{
				isRepeatS = true;
			}
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value2);
			IMnemonic mnemonic2 = mnemonicList.GetMnemonic(index++);
			MonitorOperand value3 = new MonitorOperand(mnemonic2.Operand);
			parameter.Add(value3);
			if (mnemonic2.RepeatChar == 82)
			{
				isRepeatD = true;
			}
			MonitorOperand value4 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value4);
			if (isRepeatS || isRepeatD)
			{
				string operand = mnemonicList.GetMnemonic(index).Operand;
				// Convert.ToInt32 throws on text that is not a number. With a count present, 6
				// mnemonics are used instead of 5.
				parameter.m_RepCnt = Convert.ToInt32(operand);
				mnemonicsUsed++;
			}
			else
			{
				parameter.m_RepCnt = 1;
			}
			SimIMove simIMove = new SimIMove(parameter);
			simIMove.SetRepeatFlag(0, isRepeatS);
			simIMove.SetRepeatFlag(1, isRepeatD);
			this.simPLC.AddInstruction(simIMove);
			return mnemonicsUsed;
		}

		private int ImplementHTOA(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType
			};
			// The command plus three operands, 4 mnemonics in all.
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			MonitorOperand value = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value);
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value2);
			MonitorOperand value3 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value3);
			SimHTOA_ATOH instruction = new SimHTOA_ATOH(parameter);
			this.simPLC.AddInstruction(instruction);
			return 4;
		}

		private int ImplementNDataSet(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType
			};
			// Operand mnemonics follow the command with an empty command text. Each pass adds the
			// current operand only while the mnemonic after it is also an empty-command operand,
			// and the last one is added after the loop.
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand);
			int result = 0;
			while (mnemonicList.GetMnemonicCount() > index + 1 + result + 1 && mnemonicList.GetMnemonic(index + 1 + result + 1).MnemonicCommand.Equals(string.Empty))
			{
				string operand = mnemonicList.GetMnemonic(index + 1 + result).Operand;
				parameter.Add(new MonitorOperand(operand));
				result++;
			}
			string operand2 = mnemonicList.GetMnemonic(index + 1 + result).Operand;
			parameter.Add(new MonitorOperand(operand2));
			// m_RepCnt is one less than the number of operands. For example, three operands at +1,
			// +2 and +3 give result 2, m_RepCnt 2, and a return of 4.
			parameter.m_RepCnt = result;
			SimNSet simNSet = new SimNSet(parameter);
			this.simPLC.AddInstruction(simNSet);
			return result + 2;
		}

		private int ImplementNDataRepeatSet(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType,
				DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand)
			};
			// Always the command plus three operands, 4 in all.
			MonitorOperand value = new MonitorOperand(mnemonicList.GetMnemonic(index + 1).Operand);
			parameter.Add(value);
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index + 2).Operand);
			parameter.Add(value2);
			MonitorOperand value3 = new MonitorOperand(mnemonicList.GetMnemonic(index + 3).Operand);
			parameter.Add(value3);
			SimNDataRepeatSet instruction = new SimNDataRepeatSet(parameter);
			this.simPLC.AddInstruction(instruction);
			return 4;
		}

		private int ImplementIndirectBitMove(IMnemonicList mnemonicList, int coilType, int index)
		{
			int result = 5;
			bool isRepeatS = false;
			bool isRepeatD = false;
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand);
			string operand1 = mnemonicList.GetMnemonic(index + 1).Operand;
			// Sets the Parameter's repeat flag and the local flag in the same step, both from
			// RepeatChar 82.
			parameter.m_RepS1 = isRepeatS = mnemonicList.GetMnemonic(index + 1).RepeatChar.Equals(82);
			MonitorOperand value = new MonitorOperand(operand1);
			parameter.Add(value);
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index + 2).Operand);
			parameter.Add(value2);
			string operand3 = mnemonicList.GetMnemonic(index + 3).Operand;
			parameter.m_RepD1 = isRepeatD = mnemonicList.GetMnemonic(index + 3).RepeatChar.Equals(82);
			MonitorOperand value3 = new MonitorOperand(operand3);
			parameter.Add(value3);
			MonitorOperand value4 = new MonitorOperand(mnemonicList.GetMnemonic(index + 4).Operand);
			parameter.Add(value4);
			// The repeat count is both parsed into m_RepCnt and added as a fifth operand. It uses
			// a sixth mnemonic.
			if (isRepeatS || isRepeatD)
			{
				string operand = mnemonicList.GetMnemonic(index + 5).Operand;
				parameter.m_RepCnt = int.Parse(operand);
				MonitorOperand value5 = new MonitorOperand(operand);
				parameter.Add(value5);
				result++;
			}
			else
			{
				parameter.m_RepCnt = 1;
			}
			InstructionImpl instructionImpl = null;
			// All four IDs the dispatch sends here build SimIBMV.
			if (coilType == 1099 || coilType == 1100 || coilType == 1273 || coilType == 1274)
			{
				instructionImpl = new SimIBMV(parameter);
			}
			this.simPLC.AddInstruction(instructionImpl);
			return result;
		}

		private int ImplementWeekCompareAndWeekTimer(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			int value = 0;
			// For WKTIM the command's operand becomes the option, and the reading point moves past
			// the command.
			if (mnemonicList.GetMnemonic(index).MnemonicCommand.Equals("WKTIM"))
			{
				value = Convert.ToInt32(mnemonicList.GetMnemonic(index++).Operand);
			}
			else if (mnemonicList.GetMnemonic(index).MnemonicCommand.Equals("WKCMP") && mnemonicList.GetMnemonic(index++).Operand.Equals("OFF"))
			{
				value = 1;
			}
			MonitorOperand value2 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value2);
			MonitorOperand value3 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value3);
			MonitorOperand value4 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value4);
			MonitorOperand value5 = new MonitorOperand(mnemonicList.GetMnemonic(index++).Operand);
			parameter.Add(value5);
			InstructionImpl instructionImpl = null;
			if (coilType != 1119)
			{
				if (coilType == 1267)
				{
					instructionImpl = new SimWeekTimer(parameter);
					((SimWeekTimer)instructionImpl).Option = value;
				}
			}
			else
			{
				instructionImpl = new SimWeekCompare(parameter);
				((SimWeekCompare)instructionImpl).Option = value;
			}
			this.simPLC.AddInstruction(instructionImpl);
			// Returns 5 whichever branch was taken above.
			return 5;
		}

		private int ImplementWeekTable(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			int result = 0;
			int mnemonicCount = mnemonicList.GetMnemonicCount();
			// Counts every empty-command mnemonic after the command. All of them are used up, but
			// at most 50 become operands.
			while (index + 1 + result < mnemonicCount && mnemonicList.GetMnemonic(index + 1 + result).MnemonicCommand.Equals(string.Empty))
			{
				result++;
			}
			for (int i = 0; i < result && i < 50; i++)
			{
				string operand = mnemonicList.GetMnemonic(index + 1 + i).Operand;
				parameter.Add(new MonitorOperand(operand));
			}
			SimWeekTable instruction = new SimWeekTable(parameter);
			this.simPLC.AddInstruction(instruction);
			return 1 + result;
		}

		private int ImplementSumInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand),
				CoilType = coilType
			};
			// The sum is an addition only when the command's operand is "ADD" in any letter case.
			// Any other text makes it false.
			bool isAddition = mnemonicList.GetMnemonic(index++).Operand.ToUpperInvariant().Equals("ADD");
			string operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			SimSum simSum = new SimSum(parameter);
			simSum.IsAddition = isAddition;
			this.simPLC.AddInstruction(simSum);
			return 4;
		}

		private int ImplementEncodeInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType
			};
			// The three operands start at the command mnemonic itself, so 3 mnemonics are used,
			// and no data type is set.
			string operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			SimEncode instruction = new SimEncode(parameter);
			this.simPLC.AddInstruction(instruction);
			return 3;
		}

		private int ImplementXYFSInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index).MnemonicCommand);
			// The first operand is at +1. After it, the empty-command mnemonics are read two at a
			// time. For example, four of them give two pairs and a return of 6.
			string operand = mnemonicList.GetMnemonic(index + 1).Operand;
			parameter.Add(new MonitorOperand(operand));
			int mnemonicCount = mnemonicList.GetMnemonicCount();
			int result = 0;
			while (index + 2 + result < mnemonicCount && mnemonicList.GetMnemonic(index + 2 + result).MnemonicCommand.Equals(string.Empty))
			{
				result++;
			}
			for (int i = 0; i < result; i += 2)
			{
				operand = mnemonicList.GetMnemonic(index + 2 + i).Operand;
				parameter.Add(new MonitorOperand(operand));
				operand = mnemonicList.GetMnemonic(index + 2 + (i + 1)).Operand;
				parameter.Add(new MonitorOperand(operand));
			}
			SimXYFormatSet instruction = new SimXYFormatSet(parameter);
			this.simPLC.AddInstruction(instruction);
			return 2 + result;
		}

		private int ImplementXYConversionInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType
			};
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			string operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			SimXYConversion instruction = new SimXYConversion(parameter);
			this.simPLC.AddInstruction(instruction);
			return 4;
		}

		private int ImplementAverageTypeInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType
			};
			// The command plus five operands, 6 mnemonics in all.
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			string operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			SimAverage instruction = new SimAverage(parameter);
			this.simPLC.AddInstruction(instruction);
			return 6;
		}

		private int ImplementDualTimerTypeInstructions(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			// The command plus four operands, 5 mnemonics. Each ID the dispatch sends here has a
			// case.
			parameter.DataType = this.GetDataTypeFromMnemonic(mnemonicList.GetMnemonic(index++).MnemonicCommand);
			string operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index++).Operand;
			parameter.Add(new MonitorOperand(operand));
			InstructionImpl instructionImpl = null;
			switch (coilType)
			{
				case 1279:
				case 1280:
				case 1281:
				case 1282:
				{
					instructionImpl = new SimDualTimer(parameter);
					break;
				}
				case 1312:
				case 1313:
				{
					instructionImpl = new SimFC5AShiftAndRotate(parameter);
					break;
				}
				case 1344:
				{
					instructionImpl = new SimNDataSearch(parameter);
					break;
				}
				case 1347:
				{
					instructionImpl = new SimHour(parameter);
					break;
				}
			}
			this.simPLC.AddInstruction(instructionImpl);
			return 5;
		}

		private int ImplementConvertDataTypeInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			int result = 3;
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			// The command's operand names both types: the character at position 0 gives the source
			// type and the one at position 3 gives the target. The text must be at least four
			// characters long.
			string operand = mnemonicList.GetMnemonic(index).Operand;
			parameter.DataType = this.GetDataTypeFromCharacter(operand[0]);
			EnumDataTypes dataTypeFromCharacter = this.GetDataTypeFromCharacter(operand[3]);
			operand = mnemonicList.GetMnemonic(index + 1).Operand;
			parameter.Add(new MonitorOperand(operand));
			parameter.m_RepS1 = mnemonicList.GetMnemonic(index + 1).RepeatChar.Equals(82);
			operand = mnemonicList.GetMnemonic(index + 2).Operand;
			parameter.Add(new MonitorOperand(operand));
			parameter.m_RepD1 = mnemonicList.GetMnemonic(index + 2).RepeatChar.Equals(82);
			// When S1 or D1 repeats, the count is at +3 and 4 mnemonics are used instead of 3.
			// Convert.ToInt32 throws on text that is not a number.
			if (parameter.m_RepS1 || parameter.m_RepD1)
			{
				parameter.m_RepCnt = Convert.ToInt32(mnemonicList.GetMnemonic(index + 3).Operand);
				result++;
			}
			else
			{
				parameter.m_RepCnt = 1;
			}
			SimConvertDataType simConvertDataType = new SimConvertDataType(parameter);
			simConvertDataType.ConvertToDataType = dataTypeFromCharacter;
			this.simPLC.AddInstruction(simConvertDataType);
			return result;
		}

		private int ImplementDJNZInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType
			};
			// Two operands at +1 and +2, 3 mnemonics in all.
			string operand = mnemonicList.GetMnemonic(index + 1).Operand;
			parameter.Add(new MonitorOperand(operand));
			operand = mnemonicList.GetMnemonic(index + 2).Operand;
			parameter.Add(new MonitorOperand(operand));
			SimDJNZ instruction = new SimDJNZ(parameter);
			this.simPLC.AddInstruction(instruction);
			return 3;
		}

		/// <summary>
		/// Adds nothing to simPLC. It uses the command plus every empty-command mnemonic that
		/// follows: a command with two blank followers and then a new command returns 3.
		/// </summary>
		private int ImplementDummyInstructions(IMnemonicList mnemonicList, int coilType, int index)
		{
			int result = 0;
			int mnemonicCount = mnemonicList.GetMnemonicCount();
			while (index + 1 + result < mnemonicCount && mnemonicList.GetMnemonic(index + 1 + result).MnemonicCommand.Equals(string.Empty))
			{
				result++;
			}
			return 1 + result;
		}

		private int ImplementWeeklyTimer(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType
			};
			int result = 0;
			int mnemonicCount = mnemonicList.GetMnemonicCount();
			// Unlike ImplementWeekTable, every empty-command mnemonic after the command becomes an
			// operand, with no upper limit.
			while (index + 1 + result < mnemonicCount && mnemonicList.GetMnemonic(index + 1 + result).MnemonicCommand.Equals(string.Empty))
			{
				result++;
			}
			for (int i = 0; i < result; i++)
			{
				string operand = mnemonicList.GetMnemonic(index + 1 + i).Operand;
				parameter.Add(new MonitorOperand(operand));
			}
			SimWeeklyTimer instruction = new SimWeeklyTimer(parameter);
			this.simPLC.AddInstruction(instruction);
			return 1 + result;
		}

		private int ImplementScriptInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter
			{
				CoilType = coilType
			};
			// The script operand is at +1 and the second operand at +2. The ladder is passed on so
			// SimScript can reach the editor's program data.
			string scriptOperand = mnemonicList.GetMnemonic(index + 1).Operand;
			parameter.Add(new MonitorOperand(scriptOperand));
			string operand = mnemonicList.GetMnemonic(index + 2).Operand;
			parameter.Add(new MonitorOperand(operand));
			SimScript instruction = new SimScript(parameter, this.ladder);
			this.simPLC.AddInstruction(instruction);
			return 3;
		}

		private int ImplementUmstartInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			// SimUmstart gets the whole rung mnemonic list and not just the operands.
			SimUmstart instruction = new SimUmstart(mnemonicList);
			this.simPLC.AddInstruction(instruction);
			// Byte 8 of the command's machine code gives how many mnemonics follow it. For
			// example, 3 means 4 are used, and those 3 are never sent to the switch.
			int machineCode = mnemonicList.GetMnemonic(index).GetMachineCode(8);
			return machineCode + 1;
		}

		private int ImplementUmendInstruction(IMnemonicList mnemonicList, int coilType, int index)
		{
			Parameter parameter = new Parameter();
			parameter.CoilType = coilType;
			// Uses only its own mnemonic; the download loop clears the macro flag after this call.
			SimUmend instruction = new SimUmend(mnemonicList);
			this.simPLC.AddInstruction(instruction);
			return 1;
		}
	}
}
