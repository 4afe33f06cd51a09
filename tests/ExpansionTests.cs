using WindLDR.CommonInterfaces.TagManager;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    public class ExpansionTests
    {
        [Fact]
        public void ConstantOperandAddsItsNumericSymbolOnce()
        {
            ISymbolTable symbolTable = new SymbolTable(0);
            int before = symbolTable.GetSymbolList().Count;

            OperandStruct operand = Rung.GetNewConstantOperand(16, symbolTable);

            Assert.Equal("16", operand.AllocationNumber);
            Assert.Equal(EnumOperandFieldType.NUMERIC, operand.EnumOperandFieldType);
            Assert.NotNull(symbolTable.Find("16", EnumOperandFieldType.NUMERIC, false));
            int after = symbolTable.GetSymbolList().Count;
            Assert.Equal(before + 1, after);

            // A second operand of the same constant reuses the symbol.
            Rung.GetNewConstantOperand(16, symbolTable);
            Assert.Equal(after, symbolTable.GetSymbolList().Count);
        }

        /// <summary>
        /// An ANST element whose communication data holds the given entries, with one operand
        /// before the given number of module operands.
        /// </summary>
        private static RungElement NewAnst(int moduleOperands, IEnumerable<string> data)
        {
            RungElement anst = new RungElement(new Point(0, 0));
            for (int i = 0; i <= moduleOperands; i++)
            {
                anst.SetOperand(i, new OperandStruct());
            }
            int index = 0;
            foreach (string entry in data)
            {
                anst.SetCommunicationData(index++, entry);
            }
            return anst;
        }

        private static IEnumerable<string> EightChannelModule(string type, string dr)
        {
            yield return type;
            yield return dr;
            yield return "1";
            for (int channel = 0; channel < 8; channel++)
            {
                // filter, signal type, data type, magnification, minimum, maximum
                foreach (int value in new[] { 10 + channel, 2, 2, 1, -100, 1000 + channel })
                {
                    yield return value.ToString();
                }
            }
        }

        [Fact]
        public void AnstSlotsAreReadInTheirStoredLayout()
        {
            List<string> data = new List<string> { "-1" };
            // An analog I/O module: three channels of signal type, data type, minimum, maximum.
            data.AddRange(new[] { "1", "0", "0", "0", "4095", "1", "1", "0", "2000", "0", "0", "0", "4095" });
            // The thermistor module: eight channels, then two thermistors of type, R0, T0, B, table.
            data.AddRange(EightChannelModule("6", "D100"));
            data.AddRange(new[] { "0", "10000", "25", "3435", "0", "1", "0", "0", "0", "2" });

            ValterenAnalogModules modules = new ValterenAnalogModules(NewAnst(2, data));

            Assert.False(modules.GetEnabled(0));
            ValterenAnalogModule io = modules.GetModule(1);
            Assert.True(io.GetEnabled());
            Assert.Equal(ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1, io.GetModuleType());
            Assert.Equal(ValterenAnalogModule.Module_Group.Analog_I_O_module, io.IsModuleGroup());
            Assert.Equal(ValterenAnalogModule.Signal_Type.CURRENT_INPUT, io.GetSignalType(1));
            Assert.Equal(ValterenAnalogModule.Data_Type.OPTIONAL_RANGE, io.GetDataType(1));
            Assert.Equal(2000, io.GetMaximumValue(1));

            ValterenAnalogModule thermistor = modules.GetModule(2);
            Assert.Equal(ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1, thermistor.GetModuleType());
            Assert.Equal("D100", thermistor.GetDRallocation(0));
            Assert.Equal(17, thermistor.GetFilterValue(7));
            Assert.Equal(ValterenAnalogModule.Data_Type.CELSIUS, thermistor.GetDataType(7));
            Assert.Equal(1007, thermistor.GetMaximumValue(7));
            Assert.Equal(ValterenAnalogModule.Thermistor_Type.TYPE_A, thermistor.GetThermistorType(0));
            Assert.Equal(3435, thermistor.GetThermistorBValue(0));

            // The data ends after the third slot: the others are unused.
            for (int slot = 3; slot < modules.GetNumModule(); slot++)
            {
                Assert.False(modules.GetEnabled(slot));
            }
        }

        [Fact]
        public void AnstTakesNoMoreModulesThanItHasModuleOperands()
        {
            List<string> data = new List<string>();
            data.AddRange(EightChannelModule("5", "D200"));
            data.AddRange(EightChannelModule("8", "D300"));

            ValterenAnalogModules modules = new ValterenAnalogModules(NewAnst(1, data));

            Assert.True(modules.GetEnabled(0));
            Assert.Equal(10, modules.GetModule(0).GetFilterValue(0));
            Assert.False(modules.GetEnabled(1));
        }

        [Fact]
        public void AnstSettingsWrittenToTheInstructionReadBackTheSame()
        {
            ISymbolTable symbolTable = new SymbolTable(0);
            ValterenAnalogModules modules = new ValterenAnalogModules();
            modules.SetEnabled(0, false);
            modules.SetModuleType(1, ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1);
            modules.SetMaximumValue(1, 2, 4095);
            modules.SetModuleType(2, ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1);
            modules.SetDRallocation(2, "D300");
            modules.SetDataType(2, 5, ValterenAnalogModule.Data_Type.FAHRENHEIT);
            modules.SetThermistorBValue(2, 1, 3950);
            for (int slot = 3; slot < modules.GetNumModule(); slot++)
            {
                modules.SetEnabled(slot, false);
            }
            RungElement anst = NewAnst(2, new string[0]);

            modules.SetMemmberVariableToRungElementData(anst, symbolTable);
            ValterenAnalogModules read = new ValterenAnalogModules(anst);

            Assert.Equal("-1", anst.GetCommunicationData(0));
            Assert.NotNull(symbolTable.Find("K1A1"));
            Assert.False(read.GetEnabled(0));
            Assert.Equal(ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1, read.GetModuleType(1));
            Assert.Equal(4095, read.GetModule(1).GetMaximumValue(2));
            Assert.Equal("D300", read.GetDRallocation(2, 0));
            Assert.Equal(ValterenAnalogModule.Data_Type.FAHRENHEIT, read.GetDataType(2, 5));
            Assert.Equal(3950, read.GetThermistorBValue(2, 1));
            Assert.False(read.GetEnabled(3));
        }
    }
}
