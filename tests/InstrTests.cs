using System.Collections.Generic;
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
    }
}
