/*
 * Works on instruction data classes directly, without the main window: deep copies of message
 * setups, mnemonics from the pulse macro and PIDA, recipe tables encoded and imported again,
 * custom monitor comment data written and read back, and the register lists that RUNA and XCHG
 * give the cross reference. The tests that touch recipes, RUNA, PIDA and XCHG set the shared
 * static GlobalFunctions.PLCType to an FC6A model first, and that setting stays in force
 * afterwards. Operands are attached with SetOperand, using allocation-number structs whose symbols
 * come from SymbolTable.CheckAndAdd, so every device is in the table before the instruction reads
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using Xunit;

namespace Tests
{
    public class InstrTests
    {
        /// <summary>
        /// Builds a plain-text message parameter. The test casts its ParameterData back to
        /// PlainTextParameter later to edit or read the text.
        /// </summary>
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

            // After cloning, the original's ON text is overwritten and its OFF list is emptied.
            // The copy keeps "RUN" and "STOP" only if DeepClone copied the bit-device parameter,
            // both lists and their plain-text entries, rather than sharing references with the
            // original.
            MSGParameters copy = (MSGParameters)original.DeepClone();
            ((PlainTextParameter)bitDevice.OnTextParameterList[0].ParameterData).PlainText = "EDITED";
            bitDevice.OffTextParameterList.Clear();

            BitDeviceParameter copied = (BitDeviceParameter)copy.ParameterList[0].ParameterData;
            // NotSame shows that the parameter data is a new object; the asserts after it check
            // that plain fields and list contents came across.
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

            // Called with the device D0100 and the value 3. D0100 was never added to the table
            // beforehand, yet it must be found there afterwards. The result is three mnemonics:
            // the one at index 1 carries "3" and the one at index 2 carries "D0100".
            new PulseMacro(new Point(0, 0)).AppendMnemonic("D0100", 3, mnemonics, "LOD", table, new Point(0, 0));

            Assert.NotNull(table.Find("D0100"));
            Assert.Equal(3, mnemonics.GetMnemonicCount());
            Assert.Equal("3", mnemonics.GetMnemonic(1).Operand);
            Assert.Equal("D0100", mnemonics.GetMnemonic(2).Operand);
        }

        /// <summary>
        /// Recipe data of an FC6A project as its save builds it: a channel of type L shown in hex
        /// and a channel of type F shown in hex (whose values an upload gives as decimal text)
        /// each write their initial value.
        /// </summary>
        [Fact]
        public void RecipeChannelsOfTypeLAndFShownInHexWriteTheirValues()
        {
            // Both the static PLCType and the ladder's own PLC are set to the same FC6A model.
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            RecipeBlock recipe = new RecipeBlock(1);
            recipe.ChannelContents[0].StartDeviceAddr = "D0100";
            recipe.ChannelContents[0].DataType = 3;
            recipe.ChannelContents[0].DisplayFormat = 1;
            // The hex text 0x0001E240 must appear in the table low byte first, as 40-E2-01-00.
            recipe.ChannelContents[0].DataList = new List<string> { "0001E240" };
            recipe.ChannelContents[1].StartDeviceAddr = "D0200";
            recipe.ChannelContents[1].DataType = 4;
            recipe.ChannelContents[1].DisplayFormat = 1;
            // In IEEE 754 single precision, 1.5 is 0x3FC00000, which low byte first reads
            // 00-00-C0-3F.
            recipe.ChannelContents[1].DataList = new List<string> { "1.5" };
            ladder.AddRecipe(recipe);
            RecipeTable table = new RecipeTable();

            table.GenerateBinaryCodes(new SymbolTable(-1), ladder);

            // BitConverter.ToString joins the bytes as two-digit upper-case hex separated by
            // hyphens, so Contains looks for an exact byte run anywhere in the table.
            string data = BitConverter.ToString(table.RecipeBinaryData.ToArray());
            Assert.Contains("40-E2-01-00", data);
            Assert.Contains("00-00-C0-3F", data);
        }

        /// <summary>
        /// A recipe channel of type F (decimal) holding 1.25, saved into the recipe table and read
        /// back from it as an upload reads it: the value keeps both of its decimals.
        /// </summary>
        [Fact]
        public void RecipeRealValueReadsBackFromItsTableWithAllItsDecimals()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            RecipeBlock recipe = new RecipeBlock(1);
            recipe.ChannelContents[0].StartDeviceAddr = "D0200";
            recipe.ChannelContents[0].DataType = 4;
            // The value is formatted with the current culture's decimal separator. The last
            // assertion compares this exact text with what the import writes.
            recipe.ChannelContents[0].DataList = new List<string> { 1.25.ToString(System.Globalization.CultureInfo.CurrentCulture) };
            ladder.AddRecipe(recipe);
            RecipeTable table = new RecipeTable();
            table.GenerateBinaryCodes(new SymbolTable(-1), ladder);
            Ladder uploaded = new Ladder();
            uploaded.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            // Slot 5 holds the encoded recipe bytes, and the last two slots hold the target ladder
            // and its PLC, into which the import adds the recipe.
            object[] arguments = { null, null, 0, 0, 0, table.RecipeBinaryData.ToArray(), uploaded.GetPlc(), uploaded };

            // The type is found by name in the assembly that holds Ladder, and Invoke with a null
            // target calls RecipeTableImp as a static method.
            typeof(Ladder).Assembly.GetType("WindLDR.DataClasses.PLCs.MacToMnemonicFormatFunctions").GetMethod("RecipeTableImp").Invoke(null, arguments);

            // Comparing the whole lists checks both the entry count and every text, so a lost
            // decimal such as 1.2 or 1.3 fails the test.
            Assert.Equal(recipe.ChannelContents[0].DataList, ((RecipeBlock)uploaded.Recipies[0]).ChannelContents[0].DataList);
        }

        /// <summary>
        /// Comment download of two custom monitors, the first named with more than 255 bytes: the
        /// data has the size the download counts, and the second monitor reads back whole.
        /// </summary>
        [Fact]
        public void CustomMonitorAfterOneWithALongNameReadsBackFromTheCommentData()
        {
            CustomMonitorDataList monitors = new CustomMonitorDataList();
            // The name has 300 characters, which is more than 255.
            CustomMonitorData first = new CustomMonitorData { CustomName = new string('A', 300) };
            first.SetAllocationNo(0, "D0100");
            monitors.AddCustomMonitorData(first);
            CustomMonitorData second = new CustomMonitorData { CustomName = "B" };
            second.SetAllocationNo(0, "D0200");
            monitors.AddCustomMonitorData(second);
            SymbolTable table = new SymbolTable(-1);
            ArrayList data = new ArrayList();

            monitors.GetBinaryDataForCommentDownload(data, table);

            // The number of items written must equal the size that GetSizeForCommentDownload
            // computes from the same monitors and table.
            Assert.Equal(monitors.GetSizeForCommentDownload(table), data.Count);
            List<byte> bytes = new List<byte>();
            // Convert.ToByte throws OverflowException for any item above 255, so every item
            // written must be a byte value.
            foreach (object item in data)
                bytes.Add(Convert.ToByte(item));
            // Reading starts at offset 1 of the byte list, and the ref index moves forward as each
            // monitor is read.
            int index = 1;
            CustomMonitorDataList read = new CustomMonitorDataList();
            read.SetSymbolsOfDownloadedData(bytes, ref index, table);
            // Both monitors must come back, and the second must keep its name and its first
            // allocation number.
            Assert.Equal(2, read.Count);
            Assert.Equal("B", read[1].CustomName);
            Assert.Equal("D0200", read[1].GetAllocationNo(0));
        }

        /// <summary>
        /// FC6A RUNA READ of 10 bytes from module address 0 into D0100: the cross reference lists
        /// DATA as the 5 registers D0100 to D0104.
        /// </summary>
        [Fact]
        public void Fc6aRunaReadListsTheDataRegistersItsByteCountFills()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            RunAccess runa = new RunAccess(new Point(0, 0));
            SymbolTable table = new SymbolTable(-1);
            // The six operands go into slots 1 to 6 in order, so D0100 sits in slot 1 and the byte
            // count 10 is last.
            string[] operands = { "D0100", "D0200", "1", "0", "0", "10" };
            for (int i = 0; i < operands.Length; i++)
                runa.SetOperand(i + 1, new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, table.CheckAndAdd(operands[i])));

            // Only the uses reported for slot 1, where D0100 was set, are gathered.
            List<string> data = new List<string>();
            foreach (var use in runa.ProcessRungElement(table))
                if (use.OperandIndex == 1)
                    data.Add(use.SymbolName);

            // Ten bytes at two bytes per register fill five registers, D0100 through D0104.
            Assert.Equal(new[] { "D0100", "D0101", "D0102", "D0103", "D0104" }, data);
        }

        /// <summary>
        /// An FC6A PIDA on an analog input whose alarm values have one decimal place and whose PV
        /// range is 0 to 1005 converts the range as 0.0 and 100.5.
        /// </summary>
        [Fact]
        public void PidaPvRangeWithADecimalPlaceKeepsOneDecimalPart()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            PIDTouch pida = new PIDTouch(new Point(0, 0), 1375);
            PIDTouchInputSetting input = ((PIDTouchSettings)pida.RungElementConfiguration).PIDTouchInputSettings;
            input.AnalogInput = true;
            // With one decimal place set, the raw PV maximum 1005 reads as 100.5, and the minimum
            // 0 reads as 0.0.
            input.MaxValuePV = 1005;
            input.MinValuePV = 0;
            input.IsAlarmValueDecimal = true;
            SymbolTable table = new SymbolTable(-1);
            pida.SetOperand(1, new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, table.CheckAndAdd("D0100")));
            MnemonicList mnemonics = new MnemonicList();

            pida.AppendMnemonicEx(mnemonics, "LOD", table, 0);

            List<string> operands = new List<string>();
            for (int i = 0; i < mnemonics.GetMnemonicCount(); i++)
                operands.Add(mnemonics.GetMnemonic(i).Operand);
            // The expected text is built with the current culture's separator, so the test passes
            // under any culture.
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // IndexOf returns -1 when the text is missing. Requiring max > 0 also rules out a
            // match in the first slot, and the failure message lists every operand.
            int max = operands.IndexOf("100" + separator + "5");
            Assert.True(max > 0, string.Join(" | ", operands));
            // The minimum must come straight after the maximum in the operand list.
            Assert.Equal("0" + separator + "0", operands[max + 1]);
        }

        /// <summary>
        /// XCHG(D) D0100 D0200: the cross reference lists both words of each operand.
        /// </summary>
        [Fact]
        public void DoubleWordExchangeListsBothWordsOfEachOperand()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Exchange xchg = new Exchange(new Point(0, 0));
            // Setting the double data type makes each operand take two consecutive words.
            xchg.DataType = EnumDataTypes.Double;
            SymbolTable table = new SymbolTable(-1);
            xchg.SetOperand(1, new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, table.CheckAndAdd("D0100")));
            xchg.SetOperand(2, new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, table.CheckAndAdd("D0200")));

            List<string> used = new List<string>();
            foreach (var use in xchg.ProcessRungElement(table))
                used.Add(use.SymbolName);

            // The uses come operand by operand, each base word followed by its next word.
            Assert.Equal(new[] { "D0100", "D0101", "D0200", "D0201" }, used);
        }
    }
}
