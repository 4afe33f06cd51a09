/*
 * Round-trips projects through LadderSerialiser. A ladder and symbol table are built in memory,
 * saved with SaveProject into a new temporary folder and read back with OpenProject into new
 * objects. The test then compares rung comments, element counts, tag names, comments and
 * instruction data types. Each save uses a GUID-named folder with separate work, saved and opened
 * subfolders, so runs cannot collide. The last test calls the main window's private
 * OpenProjectFile on a plain text file and expects false.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using WindLDR;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    public class SerialTests
    {
        [Fact]
        public void SavedProjectOpensWithTheSameRungsTagsAndComments()
        {
            // A GUID makes the folder name unique for each run.
            string root = Path.Combine(Path.GetTempPath(), "SerialTests" + Guid.NewGuid().ToString("N"));
            string working = Path.Combine(root, "work");
            string saved = Path.Combine(root, "saved");
            string opened = Path.Combine(root, "opened");
            Directory.CreateDirectory(working);
            Directory.CreateDirectory(saved);
            Directory.CreateDirectory(opened);

            // The static controller type is set before Ladder.SetPlc, which is given the same
            // value.
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
            Ladder ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            ISymbolTable symbolTable = new SymbolTable(0);
            // Both tags are marked as device symbols, so the reopened table can be searched by
            // device.
            symbolTable.Add("START", "start button", "I0000").SetSymbolType(EnumOperandFieldType.eDevice);
            symbolTable.Add("LAMP", "run lamp", "Q0000").SetSymbolType(EnumOperandFieldType.eDevice);

            Rung rung = new Rung(0);
            rung.RungComment = "first rung";
            // A contact on I0000 at column 0 and an output on Q0000 at column 1 give rung 0 two
            // elements.
            rung.AddRungElement(new NormallyOpen(new Point(0, 0), new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, "I0000")));
            Output lamp = new Output(new Point(1, 0));
            lamp.SetOperand(0, new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, "Q0000"));
            rung.AddRungElement(lamp);
            ladder.AddNewRung(rung);
            // The second rung has a comment and no elements, so an empty rung must round-trip as
            // well.
            Rung second = new Rung(1);
            second.RungComment = "second rung";
            ladder.AddNewRung(second);

            ISerializer serializer = new LadderSerialiser();
            // The project name is "demo"; the file lands in the saved folder as demo.pjw, which
            // OpenProject is given below.
            Assert.True(serializer.SaveProject("demo", saved, working, ladder, symbolTable, null, false, false, null));

            Ladder reopened = new Ladder();
            ISymbolTable reopenedTable = new SymbolTable(0);
            // The symbol table goes by ref because OpenProject may hand back a different table
            // object.
            Assert.True(serializer.OpenProject(Path.Combine(saved, "demo.pjw"), default(TALVINIAApplications), opened, ref reopenedTable, reopened, false, null));

            // Rungs are compared one by one on their comment and element count, not on the
            // elements' contents.
            Assert.Equal(ladder.GetRungCount(), reopened.GetRungCount());
            for (int index = 0; index < ladder.GetRungCount(); index++)
            {
                Assert.Equal(ladder.GetRung(index).RungComment, reopened.GetRung(index).RungComment);
                Assert.Equal(ladder.GetRung(index).RungElementList.Count, reopened.GetRung(index).RungElementList.Count);
            }
            // The comment is found by device address, and the tag name is checked as well.
            Assert.Equal("run lamp", reopenedTable.Find("Q0000").GetComment());
            Assert.Equal("START", reopenedTable.Find("I0000").GetTagName());
        }

        /// <summary>
        /// Saves a ladder of one rung holding the element as a project and opens it again; returns
        /// the element read back.
        /// </summary>
        private static IRungElement SavedAndReopened(IRungElement element)
        {
            string root = Path.Combine(Path.GetTempPath(), "SerialTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "work"));
            Directory.CreateDirectory(Path.Combine(root, "saved"));
            Directory.CreateDirectory(Path.Combine(root, "opened"));
            // This helper saves with a different controller type from the first test.
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            Rung rung = new Rung(0);
            rung.AddRungElement(element);
            ladder.AddNewRung(rung);
            ISerializer serializer = new LadderSerialiser();
            Assert.True(serializer.SaveProject("demo", Path.Combine(root, "saved"), Path.Combine(root, "work"), ladder, new SymbolTable(0), null, false, false, null));
            Ladder reopened = new Ladder();
            ISymbolTable reopenedTable = new SymbolTable(0);
            Assert.True(serializer.OpenProject(Path.Combine(root, "saved", "demo.pjw"), default(TALVINIAApplications), Path.Combine(root, "opened"), ref reopenedTable, reopened, false, null));
            // The element is found by coil type across all rungs; Single fails unless exactly one
            // element matches.
            return reopened.AllRungs.SelectMany(read => read.RungElementList).Single(e => e.GetCoilType() == element.GetCoilType());
        }

        /// <summary>
        /// A RAMPL (saved in the controller-specific pulse layout) and a JOG, each set to Integer,
        /// come back as Integer.
        /// </summary>
        [Fact]
        public void PulseInstructionsKeepTheirDataTypeWhenSavedAndOpened()
        {
            // Both instructions derive from Pulse, so SetDataType and DataType are called the same
            // way on each.
            foreach (Pulse pulse in new Pulse[] { new RampPulseOutputWithLinerInterpolation(new Point(0, 0)), new JOGControl(new Point(0, 0)) })
            {
                // Integer is set before saving; the reopened element must report it back.
                pulse.SetDataType(EnumDataTypes.Integer);
                Assert.Equal(EnumDataTypes.Integer, SavedAndReopened(pulse).DataType);
            }
        }

        /// <summary>
        /// File > Open of a file that is no project (a text file named .pjw): the window's open code
        /// reports it as not opened (the window then says so) instead of throwing.
        /// </summary>
        [Fact]
        public void AFileThatIsNoProjectIsNotOpened()
        {
            string file = Path.Combine(Path.GetTempPath(), "SerialTests" + Guid.NewGuid().ToString("N") + ".pjw");
            // The file has the project extension but holds plain text.
            File.WriteAllText(file, "not a project");
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            using (MainForm form = new MainForm())
            {
                // OpenProjectFile is private and is called by reflection. An exception inside it
                // would surface as a TargetInvocationException and fail the test, so a plain false
                // is required.
                Assert.False((bool)typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file }));
            }
        }
    }
}
