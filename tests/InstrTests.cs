using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using Xunit;

namespace Tests
{
    public class InstrTests
    {
        private static MSGParameter NewPlainText(string text)
        {
            return new MSGParameter
            {
                ParaType = new ParameterType(MSGInstructionParametersType.PlainText),
                ParameterData = new PlainTextParameter { PlainText = text }
            };
        }

        [Fact]
        public void CopiedMessageSetupKeepsItsBitDeviceTextsWhenTheOriginalIsEdited()
        {
            MSGParameters original = new MSGParameters();
            BitDeviceParameter bitDevice = new BitDeviceParameter
            {
                Device = "M0010",
                IsBlinkOptionSelected = true,
                OnTextParameterList = new List<MSGParameter> { NewPlainText("RUN") },
                OffTextParameterList = new List<MSGParameter> { NewPlainText("STOP") }
            };
            original.ParameterList.Add(new MSGParameter
            {
                ParaType = new ParameterType(MSGInstructionParametersType.BitDevice),
                ParameterData = bitDevice
            });

            MSGParameters copy = (MSGParameters)original.DeepClone();
            ((PlainTextParameter)bitDevice.OnTextParameterList[0].ParameterData).PlainText = "EDITED";
            bitDevice.OffTextParameterList.Clear();

            BitDeviceParameter copied = (BitDeviceParameter)copy.ParameterList[0].ParameterData;
            Assert.NotSame(bitDevice, copied);
            Assert.Equal("M0010", copied.Device);
            Assert.True(copied.IsBlinkOptionSelected);
            Assert.Equal("RUN", ((PlainTextParameter)copied.OnTextParameterList[0].ParameterData).PlainText);
            Assert.Equal("STOP", ((PlainTextParameter)copied.OffTextParameterList[0].ParameterData).PlainText);
        }

        [Fact]
        public void PulseSettingIsMovedIntoAnUntaggedRegisterThatJoinsTheTagTable()
        {
            SymbolTable table = new SymbolTable(-1);
            MnemonicList mnemonics = new MnemonicList();

            new PulseMacro(new Point(0, 0)).AppendMnemonic("D0100", 3, mnemonics, "LOD", table, new Point(0, 0));

            Assert.NotNull(table.Find("D0100"));
            Assert.Equal(3, mnemonics.GetMnemonicCount());
            Assert.Equal("3", mnemonics.GetMnemonic(1).Operand);
            Assert.Equal("D0100", mnemonics.GetMnemonic(2).Operand);
        }
    }
}
