/*
 * Tests model classes without any window. MessageList counts its errors by severity and can refuse
 * an equal one, and OperandDataBackup lays operands out on a grid and goes through its serializer
 * and back. A new Ladder and a PLC of each controller type come with their settings. Each test
 * builds its own objects, and the Ladder test first sets the static GlobalFunctions values the
 * Ladder is built under.
 */
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.MessageHandler;
using WindLDR.Serialization;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Fixes program, position and facility, so errors built here differ only in the message,
        /// severity and rung index the tests pass.
        /// </summary>
        private static Error NewError(string message, Severity severity, int rungIndex)
        {
            return new Error
            {
                ProgramID = -1,
                ProgramName = "Main Program",
                ErrorMessage = message,
                RungIndex = rungIndex,
                ErrorPositionOnRung = new Point(0, 0),
                SeverityType = severity,
                ModuleType = Facility.LADDER_COMPILER
            };
        }

        [Fact]
        public void MessageListCollectsErrorsAndCountsThemBySeverity()
        {
            IMessageList messages = new MessageList();
            messages.AddMessage(NewError("Operand out of range", Severity.Error, 3));
            messages.AddMessage(NewError("Unused label", Severity.Warning, 5));

            // Count() with no argument counts every entry, and Count(severity) counts only that
            // severity: 2 in all, 1 of each.
            Assert.Equal(2, messages.Count());
            Assert.Equal(1, messages.Count(Severity.Error));
            Assert.Equal(1, messages.Count(Severity.Warning));
            // The indexer and GetMessage both go by the order of adding, so index 0 is the rung-3
            // error and index 1 the warning.
            Assert.Equal(3, messages[0].RungIndex);
            Assert.Equal("Unused label", messages.GetMessage(1).ErrorMessage);
        }

        [Fact]
        public void MessageListRefusesAnErrorAlreadyListedOnlyWhenAskedTo()
        {
            IMessageList messages = new MessageList();
            // With false, the second error, equal in text, severity and rung, is not added, so the
            // count stays 1.
            messages.AddMessage(NewError("Operand out of range", Severity.Error, 3), false);
            messages.AddMessage(NewError("Operand out of range", Severity.Error, 3), false);
            Assert.Equal(1, messages.Count());

            // The same text on another rung is another error.
            messages.AddMessage(NewError("Operand out of range", Severity.Error, 4), false);
            Assert.Equal(2, messages.Count());

            // With true the same error goes in although an equal one is listed, taking the count
            // to 3.
            messages.AddMessage(NewError("Operand out of range", Severity.Error, 3), true);
            Assert.Equal(3, messages.Count());

            messages.Clear();
            Assert.Equal(0, messages.Count());
        }

        [Fact]
        public void OperandBackupLaysOutTenOperandsARowFromTheRowOfTheFirst()
        {
            // Covers D0105 to D0124, 20 operands, with no backup data.
            OperandDataBackup backup = new OperandDataBackup("Main_00b", EnumOperandTypes.DataRegister, EnumMonitorDataType.DECW, 105, 124, new List<long>());

            // D0105 to D0124 need the rows D0100, D0110 and D0120.
            Size grid = backup.GetRowAndColumnCount(false);
            // Rows start at tens: 105 goes down to 100 and 124 to 120, and (120 - 100) / 10 + 1
            // gives 3 rows of 10 columns.
            Assert.Equal(new Size(10, 3), grid);
            // With comments every operand has its own row.
            Assert.Equal(new Size(1, 20), backup.GetRowAndColumnCount(true));

            // Asks for exactly as many headers as the grid has rows and columns.
            List<string> rows = backup.GetRowHeaders(grid.Height);
            List<string> columns = backup.GetColumnHeaders(grid.Width);
            Assert.Equal(new[] { "D0100", "D0110", "D0120" }, rows);
            // Column 3 of row 1, the D0110 row, is D0110 + 3 = D0113.
            Assert.Equal("D0113", backup.GetOperandAtCell(3, 1, columns, rows));
        }

        [Fact]
        public void OperandBackupOfAnExternalRangeReadsBackAfterSaving()
        {
            // A fresh GUID in the name keeps runs from sharing a file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ModelTests" + System.Guid.NewGuid().ToString("N") + ".obu");
            OperandDataBackup backup = new OperandDataBackup("Outside", EnumOperandTypes.External, EnumMonitorDataType.DECW, 100, 101, new List<long> { 7, 8 });
            OperandDataBackupSerializer serializer = new OperandDataBackupSerializer();
            // WriteStream returns true when the file was written.
            Assert.True(serializer.WriteStream(file, new List<IOperandDataBackup> { backup }));

            List<IOperandDataBackup> read = serializer.ReadStream(file, LadderSerialiser.CurrentLadderFileVersion);
            // Deleted before the asserts, so a failing assert leaves no file behind.
            System.IO.File.Delete(file);

            Assert.NotNull(read);
            Assert.Equal(EnumOperandTypes.External, read[0].OperandType);
            // StartNumber is unsigned, hence 100u.
            Assert.Equal(100u, read[0].StartNumber);
            Assert.Equal(new List<long> { 7, 8 }, read[0].BackupData);
        }

        [Fact]
        public void AsciiCellsShorterThanTheirWordOrDoubleWordImportAsTheirCharacterCodes()
        {
            // One character in a word cell is its code, 0x41. In a double word, "ABC" puts the
            // first character highest: 0x41, 0x42, 0x43 give 0x414243.
            Assert.Equal(0x41L, OperandDataBackupSerializer.ConvertFromASCIIPrintableCharacters(EnumMonitorDataType.ASCW, "A"));
            Assert.Equal(0x414243L, OperandDataBackupSerializer.ConvertFromASCIIPrintableCharacters(EnumMonitorDataType.ASCD, "ABC"));
        }

        [Fact]
        public void ANewProjectHasOneRungAndThePlcAndSettingsOfItsControllerType()
        {
            // These statics outlive the test, and they are set before the Ladder is built.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            // SetPlc picks the PLC class, which in turn supplies FAS_FC6A as its function area
            // settings.
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);

            Assert.IsType<PLCFC6ABrick>(ladder.GetPlc());
            Assert.IsType<FAS_FC6A>(ladder.GetPlc().GetFunctionAreaSettings());
            Assert.Equal(1, ladder.GetRungCount());
        }

        [Fact]
        public void APlcOfAnUndefinedControllerTypeHasSettingsOfNoModel()
        {
            PLC plc = new PLC(EnumPLCTypes.Undefined);

            // -1 is what PLCExtension holds when the type matches no model.
            Assert.Equal(-1, plc.GetFunctionAreaSettings().PLCExtension);
        }
    }
}
