/*
 * Checks PLC device addresses (allocation numbers, as text) against the ranges configured for the
 * current controller and against per-instruction rules from ConfigurationManager, returning
 * integer result codes. ValidateOperand runs ValidateInstructionAllocationNumber for the text
 * checks. IsOperandValidForInstruction then checks the allowed device types and, through
 * SearchInPLCTagRange, the number, and OperandRangeCheck checks the last address a repeated or
 * multi-word operand reaches. ValidateAllocationNumberByPLCRange uses the separate TagRangeList
 * object, writes a normalized address back through its ref argument and calls itself on both parts
 * of an indirect address. The only shared state is a static TagRangeList cache read by
 * ValidateAllocationNumber and reset by ClearStaticTagRangeList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using System.Globalization;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.TagManager
{
    /// <summary>
    /// Class for Tag Validator.
    /// </summary>
    public class TagValidator : ITagValidator
    {
        #region Data members

        /// <summary>
        /// Upper limit for the number after the dot in a bit-style address, applied by the float
        /// conversion helper near the end of the class. A part above 15, such as 16, makes that
        /// helper return "0", which the L case of ValidateAllocationNumberByPLCRange then reports
        /// as code 2. A part of 15 or less is kept and padded to two digits.
        /// </summary>
        private const int FLOATVALUE = 15;

        /// <summary>
        /// Cache read only by ValidateAllocationNumber. Because it is static, every caller of the
        /// singleton shares it. The first call loads it from ConfigurationManager.GetTagRange, and
        /// later calls reuse that same object until ClearStaticTagRangeList sets it back to null.
        /// Code that changes the configured controller therefore has to clear it before validating
        /// again. Every other method here fetches its ranges fresh from ConfigurationManager on
        /// each call, so only this one path depends on the cache.
        /// </summary>
        private static TagRangeList tagRangeList;

        static Regex notPositivePattern = new Regex("[^0-9.]");
        static Regex positivePattern = new Regex("^[.][0-9]+$|[0-9]*[.]*[0-9]+$");
        static Regex twoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
        static Regex operandPrefixPattern = new Regex("(I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y)+");
        static Regex japaneseOperandPrefix = new Regex("X|Y|M|T|TC|TP|C|CC|CP|R|L|D");
        static Regex englishOperandPrefix = new Regex("I|Q|M|T|TC|TP|C|CC|CP|R|L|D");
        static Regex notIntegerPattern = new Regex("[^0-9]");
        static Regex integerPattern = new Regex("^[0-9]+$|^[0-9]+$");

        /// <summary>
        /// Private so that Instance is the only way to reach an object. The class keeps no
        /// per-instance fields, so the one object serves every caller and its state lives only in
        /// the static cache.
        /// </summary>
        private TagValidator() { }

        /// <summary>
        /// Holds the single instance in a static readonly field of a nested type, so the object is
        /// created by that type's initializer when Instance first reads the field.
        /// </summary>
        private class InstanceCreator
        {
            internal static readonly TagValidator instance = new TagValidator(); // Thread Safe (C# guarantees)
        }

        /// <summary>
        /// Singleton instance of TagValidator.
        /// </summary>
        public static TagValidator Instance
        {
            // Returns the same object on every call.
            get
            { return InstanceCreator.instance; }
        }

        #endregion Data members

        /// <summary>
        /// ValidateAllocationNumberByPLCRange is to check a given Allocation Number is within PLC Tag Range or not
        /// </summary>
        /// <param name="pLCName"></param>
        /// <param name="allocationNo"></param>
        /// <returns></returns>
        public int ValidateAllocationNumberByPLCRange(string pLCName, ref string allocationNo)
        {
            // Works in three stages. It normalizes the text with
            // ConvertStringIntoAllocationNumberFormat, splits it into a device prefix and a
            // floored number, then switches on the prefix and scans the matching range arrays of
            // the TagRangeList from ConfigurationManager. The codes follow
            // EnumAllocationNumberRetVals: 0 means no range holds the number, 1 inside a range, 2
            // a bad octal digit or bit part, 3 no range array for that device. Any prefix the
            // switch does not list leaves 0. The two early returns leave allocationNo as passed;
            // every other path overwrites it with the normalized text.
            decimal digitAllocatonNumber = 0;

            string tempAllocationNumber = allocationNo;

            int returnValue = 0;

            string referenceAllocationNo = tempAllocationNumber;

            // An empty name or address gives 0 before any configuration is read. A null argument
            // throws on Length.
            if (pLCName.Length == 0 || tempAllocationNumber.Length == 0)
            {
                return 0;
            }

            // Read again on every call, unlike the static cache that ValidateAllocationNumber
            // uses.
            TagRangeList plcRange = ConfigurationManager.Instance.GetTagRange();

            // The conversion starts from the caller's untouched text. A result of "0" is returned
            // as code 0, and allocationNo is left unchanged.
            tempAllocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(referenceAllocationNo);
            if (tempAllocationNumber.Equals("0"))
            {
                return 0;
            }

            // Default for when no branch below sets the number. An indirect address whose split
            // fails keeps 0.1 and an empty prefix. The switch then matches no case, so the result
            // is 0, while allocationNo still receives the normalized text at the end.
            digitAllocatonNumber = 0.1M;
            string referenceDevice = string.Empty;
            // Only this branch yields a two-character prefix, so the "AI" case of the switch can
            // be reached only through it. Math.Floor drops any part after a dot, so a number part
            // of 12.05 becomes 12.
            if (GlobalFunctions.GetOperandType(tempAllocationNumber) == EnumOperandTypes.ThousandPoint)
            {
                // InvariantInfo makes the dot the decimal separator whatever the current culture
                // is.
                digitAllocatonNumber = Math.Floor(decimal.Parse(tempAllocationNumber.Substring(2), NumberFormatInfo.InvariantInfo));
                referenceDevice = tempAllocationNumber.Substring(0, 2);
            }
            else if (GlobalFunctions.GetOperandType(tempAllocationNumber) == EnumOperandTypes.IndirectDevice)
            {
                // Both parts go back through this method by ref, so each is validated and
                // normalized on its own. The first result other than 1 wins, with the device
                // part's result taking priority over the index part's. The two normalized parts
                // are then joined again into allocationNo. If the split fails, control falls
                // through to the switch with an empty prefix and ends with 0.
                if (GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(tempAllocationNumber, out string splittedIndirectDevice, out string indirectIndex))
                {
                    int idResult = ValidateAllocationNumberByPLCRange(pLCName, ref splittedIndirectDevice);
                    int iIResult = ValidateAllocationNumberByPLCRange(pLCName, ref indirectIndex);
                    int result = 1;
                    if (idResult != 1)
                    {
                        result = idResult;
                    }
                    else if (iIResult != 1)
                    {
                        result = iIResult;
                    }

                    allocationNo = GlobalFunctions.GetAllocationNumberJoinIndirectionDevice(splittedIndirectDevice, indirectIndex);
                    return result;
                }
            }
            else
            {
                // Timer and counter current and preset values have two-letter prefixes, so their
                // number starts at the third character. The prefix kept below is still only the
                // first letter, so these forms are checked against the T and C ranges. Every other
                // address has a one-letter prefix and its number starts at the second character.
                if (GlobalFunctions.GetTimerCounterType(tempAllocationNumber) is EnumOperandTypes.TimerCurrent
                    or EnumOperandTypes.TimerPreset
                    or EnumOperandTypes.CounterCurrent
                    or EnumOperandTypes.CounterPreset)
                {
                    digitAllocatonNumber = Math.Floor(decimal.Parse(tempAllocationNumber.Substring(2)));
                }
                else
                {
                    digitAllocatonNumber = Math.Floor(decimal.Parse(tempAllocationNumber.Substring(1), NumberFormatInfo.InvariantInfo));
                }
                referenceDevice = tempAllocationNumber.Substring(0, 1);
            }

            // Most cases follow one pattern. An empty array gives 3. Otherwise each entry is
            // tested in order: first for an octal-flagged range with a last digit above 7, which
            // sets 2 and stops the loop, then for StartRange <= number <= EndRange, which sets 1.
            // The loop keeps scanning after a match, so a later octal-flagged entry can still turn
            // 1 into 2. Bounds are inclusive: a range of 0 to 15 accepts both 0 and 15.
            switch (referenceDevice)
            {
                case "I":
                case "X":
                    if (plcRange.Input.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    // Ranges flagged isTalviniaOctetNumber number their bits in octal, so a last
                    // digit of 8 or 9 is never valid. For example, 18 gives 18 % 10 = 8, so the
                    // result is 2.
                    for (int i = 0; i < plcRange.Input.Length; i++)
                    {
                        if (plcRange.Input[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.Input[i].StartRange <= digitAllocatonNumber && plcRange.Input[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // The Q and Y prefixes share the Output ranges, with the same octal and range
                // tests as the input case.
                case "Q":
                case "Y":
                    if (plcRange.Output.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.Output.Length; i++)
                    {
                        if (plcRange.Output[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.Output[i].StartRange <= digitAllocatonNumber && plcRange.Output[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // The M prefix is tested against four arrays in turn: InternalRelay,
                // AsiInternalRelay, SpecialInternalRelay and ReadOnlySpecialInternalRelay. Only an
                // empty InternalRelay array gives 3; the other three may be empty and then skip
                // their loop. Each break leaves only its own loop, and returnValue carries across
                // the loops. A later array can therefore change an earlier result: a match sets 1,
                // and an octal-flagged entry with last digit 8 or 9 sets 2.
                case "M":
                    if (plcRange.InternalRelay.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.InternalRelay.Length; i++)
                    {
                        if (plcRange.InternalRelay[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.InternalRelay[i].StartRange <= digitAllocatonNumber && plcRange.InternalRelay[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }

                    // Numbers outside the plain internal relay ranges can still be accepted here
                    // by an ASI range.
                    for (int i = 0; i < plcRange.AsiInternalRelay.Length; i++)
                    {
                        if (plcRange.AsiInternalRelay[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.AsiInternalRelay[i].StartRange <= digitAllocatonNumber && plcRange.AsiInternalRelay[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }

                    // Special internal relay ranges come next, with the same two tests.
                    for (int i = 0; i < plcRange.SpecialInternalRelay.Length; i++)
                    {
                        if (plcRange.SpecialInternalRelay[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.SpecialInternalRelay[i].StartRange <= digitAllocatonNumber && plcRange.SpecialInternalRelay[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }

                    // Read-only special ranges are tested last, so their outcome overrides the
                    // earlier M loops whenever they set a value.
                    for (int i = 0; i < plcRange.ReadOnlySpecialInternalRelay.Length; i++)
                    {
                        if (plcRange.ReadOnlySpecialInternalRelay[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.ReadOnlySpecialInternalRelay[i].StartRange <= digitAllocatonNumber && plcRange.ReadOnlySpecialInternalRelay[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // R addresses use the ShiftRegister ranges with the same octal and range tests.
                case "R":
                    if (plcRange.ShiftRegister.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.ShiftRegister.Length; i++)
                    {
                        if (plcRange.ShiftRegister[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.ShiftRegister[i].StartRange <= digitAllocatonNumber && plcRange.ShiftRegister[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // T covers timer contacts and, through the one-letter prefix taken above, timer
                // current and preset values as well.
                case "T":
                    if (plcRange.Timer.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.Timer.Length; i++)
                    {
                        if (plcRange.Timer[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.Timer[i].StartRange <= digitAllocatonNumber && plcRange.Timer[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // C likewise covers counter contacts together with counter current and preset
                // values.
                case "C":
                    if (plcRange.Counter.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.Counter.Length; i++)
                    {
                        if (plcRange.Counter[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.Counter[i].StartRange <= digitAllocatonNumber && plcRange.Counter[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // D addresses go through ValidateAllocationNumberOfDataRegister, which also checks
                // the bit part of the text. The arrays are tried in a fixed order: DataRegister,
                // AsiDataRegister, ExtendedDataRegister, SpecialDataRegister, ExtraDataRegister
                // and NonRetentiveDataRegister. The first non-zero result from any entry ends the
                // whole case, so a 2 from an early array is final even if a later array would hold
                // the number. Only an empty DataRegister array gives 3.
                case "D":
                    if (plcRange.DataRegister.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.DataRegister.Length; i++)
                    {
                        returnValue = ValidateAllocationNumberOfDataRegister(tempAllocationNumber, plcRange.DataRegister[i].isTalviniaOctetNumber, plcRange.DataRegister[i].isBitDevice, plcRange.DataRegister[i].StartRange, plcRange.DataRegister[i].EndRange, digitAllocatonNumber);

                        if (returnValue != 0)
                        {
                            break;
                        }
                    }

                    if (returnValue != 0)
                    {
                        break;
                    }

                    for (int i = 0; i < plcRange.AsiDataRegister.Length; i++)
                    {
                        returnValue = ValidateAllocationNumberOfDataRegister(tempAllocationNumber, plcRange.AsiDataRegister[i].isTalviniaOctetNumber, plcRange.AsiDataRegister[i].isBitDevice, plcRange.AsiDataRegister[i].StartRange, plcRange.AsiDataRegister[i].EndRange, digitAllocatonNumber);

                        if (returnValue != 0)
                        {
                            break;
                        }
                    }

                    if (returnValue != 0)
                    {
                        break;
                    }

                    for (int i = 0; i < plcRange.ExtendedDataRegister.Length; i++)
                    {
                        returnValue = ValidateAllocationNumberOfDataRegister(tempAllocationNumber, plcRange.ExtendedDataRegister[i].isTalviniaOctetNumber, plcRange.ExtendedDataRegister[i].isBitDevice, plcRange.ExtendedDataRegister[i].StartRange, plcRange.ExtendedDataRegister[i].EndRange, digitAllocatonNumber);

                        if (returnValue != 0)
                        {
                            break;
                        }
                    }

                    if (returnValue != 0)
                    {
                        break;
                    }

                    for (int i = 0; i < plcRange.SpecialDataRegister.Length; i++)
                    {
                        returnValue = ValidateAllocationNumberOfDataRegister(tempAllocationNumber, plcRange.SpecialDataRegister[i].isTalviniaOctetNumber, plcRange.SpecialDataRegister[i].isBitDevice, plcRange.SpecialDataRegister[i].StartRange, plcRange.SpecialDataRegister[i].EndRange, digitAllocatonNumber);

                        if (returnValue != 0)
                        {
                            break;
                        }
                    }

                    if (returnValue != 0)
                    {
                        break;
                    }

                    // The extra registers take part only while IsEnableExtraDataRegister is set.
                    // Their bounds are cast to decimal to fit the helper's parameters.
                    if (GlobalFunctions.IsEnableExtraDataRegister)
                    {
                        for (int i = 0; i < plcRange.ExtraDataRegister.Length; i++)
                        {
                            returnValue = ValidateAllocationNumberOfDataRegister(tempAllocationNumber, plcRange.ExtraDataRegister[i].isTalviniaOctetNumber, plcRange.ExtraDataRegister[i].isBitDevice, (decimal)plcRange.ExtraDataRegister[i].StartRange, (decimal)plcRange.ExtraDataRegister[i].EndRange, digitAllocatonNumber);

                            if (returnValue != 0)
                            {
                                break;
                            }
                        }
                    }

                    if (returnValue != 0)
                    {
                        break;
                    }

                    for (int i = 0; i < plcRange.NonRetentiveDataRegister.Length; i++)
                    {
                        returnValue = ValidateAllocationNumberOfDataRegister(tempAllocationNumber, plcRange.NonRetentiveDataRegister[i].isTalviniaOctetNumber, plcRange.NonRetentiveDataRegister[i].isBitDevice, plcRange.NonRetentiveDataRegister[i].StartRange, plcRange.NonRetentiveDataRegister[i].EndRange, digitAllocatonNumber);

                        if (returnValue != 0)
                        {
                            break;
                        }
                    }

                    break;

                // For L, the range test comes first and the bit checks after it, unlike the other
                // cases. Entries marked isBitDevice reject a last digit of 8 or 9 under the octal
                // flag with 2. Text with at least two characters before its dot is rebuilt by the
                // float conversion helper, and a "0" result (for a bit part above FLOATVALUE) also
                // gives 2. For word entries, text without a dot is rewritten as the prefix plus a
                // four-digit number, so L with 12 becomes "L0012". That rewritten text is what the
                // caller receives.
                case "L":
                    if (plcRange.LinkRegister.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.LinkRegister.Length; i++)
                    {
                        if ((decimal)plcRange.LinkRegister[i].StartRange <= digitAllocatonNumber && (decimal)plcRange.LinkRegister[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }

                        if (plcRange.LinkRegister[i].isBitDevice)
                        {
                            if (plcRange.LinkRegister[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                            {
                                returnValue = 2;
                                break;
                            }

                            if (tempAllocationNumber.IndexOf(".") > 1)
                            {
                                tempAllocationNumber = ConvertWindLDRFloat(tempAllocationNumber);
                            }

                            if (tempAllocationNumber.Equals("0"))
                            {
                                returnValue = 2;
                                break;
                            }
                        }
                        else
                        {
                            if (!tempAllocationNumber.Contains("."))
                            {
                                tempAllocationNumber = tempAllocationNumber.Substring(0, 1) + digitAllocatonNumber.ToString("0000");
                            }
                        }
                    }
                    break;

                // B addresses use the FunctionBlock ranges, with no octal test.
                case "B":
                    if (plcRange.FunctionBlock.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.FunctionBlock.Length; i++)
                    {
                        if (plcRange.FunctionBlock[i].StartRange <= digitAllocatonNumber && plcRange.FunctionBlock[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // AI is accepted only inside an FBD program. Outside one the result is 3, even
                // when AnalogInput ranges exist.
                case "AI":
                    if (!GlobalFunctions.IsFBDProgram() || plcRange.AnalogInput.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.AnalogInput.Length; i++)
                    {
                        if (plcRange.AnalogInput[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.AnalogInput[i].StartRange <= digitAllocatonNumber && plcRange.AnalogInput[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // A has no range array. It is accepted only when user-defined macros are enabled
                // for the PLC type and the number is 1 to 100 inclusive, so 100 gives 1 and 101
                // gives 0. A disabled feature gives 0 here, not 3.
                case "A":
                    if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && 1 <= digitAllocatonNumber && digitAllocatonNumber <= 100)
                    {
                        returnValue = 1;
                    }
                    break;

                // @ addresses need macros enabled and a non-empty UmacroLocalDevice array; if
                // either is lacking the result is 3.
                case "@":
                    if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) || plcRange.UmacroLocalDevice.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.UmacroLocalDevice.Length; i++)
                    {
                        if (plcRange.UmacroLocalDevice[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.UmacroLocalDevice[i].StartRange <= digitAllocatonNumber && plcRange.UmacroLocalDevice[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // P addresses use the IndexRegister ranges.
                case "P":
                    if (plcRange.IndexRegister.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < plcRange.IndexRegister.Length; i++)
                    {
                        if (plcRange.IndexRegister[i].isTalviniaOctetNumber && digitAllocatonNumber % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (plcRange.IndexRegister[i].StartRange <= digitAllocatonNumber && plcRange.IndexRegister[i].EndRange >= digitAllocatonNumber)
                        {
                            returnValue = 1;
                        }
                    }
                    break;
            }

            // Callers such as GetNewAllocNumberForIncrementDecrement and the indirect branch above
            // rely on receiving this normalized text, including the L rewrite.
            allocationNo = tempAllocationNumber;
            return returnValue;
        }

        /// <summary>
        /// Validate allocation number of data register
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="isTalviniaOctetNumber"></param>
        /// <param name="isBitDevice"></param>
        /// <param name="startRange"></param>
        /// <param name="endRange"></param>
        /// <param name="number"></param>
        /// <returns>
        /// 0: allocation number is not in tag range
        /// 2: invalid 
        /// 1: allocation number is in tag range
        /// </returns>
        private int ValidateAllocationNumberOfDataRegister(string allocationNumber, bool isTalviniaOctetNumber, bool isBitDevice, decimal startRange, decimal endRange, decimal number)
        {
            // Outside the range, the result is 0, or 2 when the octal flag is set and the last
            // digit is 8 or 9. Inside the range, the result is 1, changed to 2 when a word entry
            // (isBitDevice false) sees a dot in the text or the text is exactly "0". For example,
            // text with a bit part after a dot, inside the range, gives 1 for a bit entry and 2
            // for a word entry.
            int returnValue = 0;

            if (isTalviniaOctetNumber && number % 10 > 7)
            {
                returnValue = 2;
            }

            if (startRange <= number && endRange >= number)
            {
                returnValue = 1;
                if (!isBitDevice && allocationNumber.Contains("."))
                {
                    returnValue = 2;
                }

                if (allocationNumber.Equals("0"))
                {
                    returnValue = 2;
                }
            }

            return returnValue;
        }

        #region ITagValidator Members

        /// <summary>
        /// Validates the Operand Allocation Number for the specified Instruction.
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="instructionID"></param>
        /// <param name="operandNumber"></param>
        /// <param name="dataType"></param>
        /// <returns>
        /// the allocation number is invalid:EnumValidationResult.AllocationNumberInvalid
        /// the allocation number is not in octal format:EnumValidationResult.InvalidTalviniaOctalAllocation
        /// the type character is invalid:EnumValidationResult.AllocationNumberTypeCharacterInvalid
        /// otherwise the result of the check against the instruction.
        /// </returns>
        public int ValidateInstructionAllocationNumber(string allocationNumber, string instructionID, string operandNumber, EnumDataTypes dataType)
        {
            // Checks run in a fixed order, and the first failure is returned. They are: empty
            // text, the octal format of the whole address, the octal format of the device part of
            // an indirect address, then, for non-constants, IsValidAllocationNumber and
            // IsTypeCharacterValid. Only then does IsOperandValidForInstruction check the device
            // type and range. ValidateOperandOfIOREF runs the last two text checks in the opposite
            // order, so text failing both gets a different code there. A null argument throws from
            // Equals.
            if (allocationNumber.Equals(string.Empty) || instructionID.Equals(string.Empty))
            {
                return (int)EnumValidationResult.AllocationNumberInvalid;
            }

            EnumOperandTypes iType = GlobalFunctions.GetOperandType(allocationNumber);

            // The octal format check comes first, so an octal address with a digit 8 or 9 reports
            // InvalidTalviniaOctalAllocation, not a generic invalid result.
            if (GlobalFunctions.ShouldBeInTalviniaOctalFormat(iType) && !GlobalFunctions.IsInTalviniaOctalFormat(allocationNumber))
            {
                return (int)EnumValidationResult.InvalidTalviniaOctalAllocation;
            }

            if (iType == EnumOperandTypes.IndirectDevice)
            {
                // Only the device part is format-checked here. The index part is range-checked
                // later by IsOperandValidForInstruction.
                GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(allocationNumber, out string indirectDevice, out _);
                if (GlobalFunctions.ShouldBeInTalviniaOctalFormat(GlobalFunctions.GetOperandType(indirectDevice)) && !GlobalFunctions.IsInTalviniaOctalFormat(indirectDevice))
                {
                    return (int)EnumValidationResult.InvalidTalviniaOctalAllocation;
                }
            }

            // Constants skip the text checks; their value is tested later by
            // ValidateConstantForInstruction.
            if (iType != EnumOperandTypes.Constant)
            {
                if (!GlobalFunctions.IsValidAllocationNumber(allocationNumber))
                {
                    return (int)EnumValidationResult.AllocationNumberInvalid;
                }

                if (!GlobalFunctions.IsTypeCharacterValid(allocationNumber))
                {
                    return (int)EnumValidationResult.AllocationNumberTypeCharacterInvalid;
                }
            }

            // The instruction check's code is returned unchanged, so UnexpectedError and
            // OperandInvalidInInstructionStep also reach the caller.
            return IsOperandValidForInstruction(allocationNumber, instructionID, operandNumber, dataType);
        }

        /// <summary>
        /// validate the input device address range
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public bool ValidatedInputDeviceAddressRange(string allocationNumber, EnumDataTypes dataType)
        {
            // The operand type comes from GetOperandTypeFromAllocationNumber rather than
            // GetOperandType, and the number from GetAllocationNumberValue. Both are passed to the
            // same SearchInPLCTagRange test against the current PLC's ranges, so whatever type the
            // text yields is tested with the caller's data type.
            int numericAllocationNumber = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            List<PLCRange> tagRangeList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
            return SearchInPLCTagRange(operandType, numericAllocationNumber, tagRangeList, dataType);
        }

        /// <summary>
        /// function to search operand in PLC Range
        /// </summary>
        /// <param name="operandType">type of allocation number</param>
        /// <param name="numericAllocationNumber">Value of Allocation Number</param>
        /// <param name="tagRangeList">Tag range List</param>
        /// <param name="dataType">data type</param>
        /// <returns>true if operand is in PLC Range</returns>
        private bool SearchInPLCTagRange(EnumOperandTypes operandType, int numericAllocationNumber, List<PLCRange> tagRangeList, EnumDataTypes dataType)
        {
            // Scans the list in order, skips entries of any other operand type, and stops at the
            // first entry holding the number. The data type picks which inclusive pair of bounds
            // is compared. Word, Integer and UNREGISTERED use WordMinimum and WordMaximum. Double,
            // Long and Float use LongMinimum and LongMaximum. Bit uses the bit pair and
            // ByteOrString the byte pair. NoDataType and Address use StartRange and EndRange. Any
            // other data type, and an empty list, give false. With WordMaximum 1999, a value of
            // 1999 passes and 2000 fails.
            bool containsOperand = false;

            for (int i = 0, count = tagRangeList.Count; i < count; i++)
            {
                if (tagRangeList[i].OperandType != operandType)
                {
                    continue;
                }
                switch (dataType)
                {
                    case EnumDataTypes.UNREGISTERED:
                    case EnumDataTypes.Word:
                    case EnumDataTypes.Integer:
                        if (numericAllocationNumber >= tagRangeList[i].WordMinimum &&
                            numericAllocationNumber <= tagRangeList[i].WordMaximum)
                        {
                            containsOperand = true;
                            // One exception inside the word bounds: ThousandPoint values 2 to 5
                            // are refused for the PLC type compared here, unless the enhanced
                            // touch analog flag is set. Because containsOperand is reset to false,
                            // the loop goes on, and a later entry of the same type can still
                            // accept the value.
                            if (operandType == EnumOperandTypes.ThousandPoint && GlobalFunctions.PLCType == EnumPLCTypes.FT1A &&
                                !GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected && numericAllocationNumber >= 2 && numericAllocationNumber <= 5)
                            {
                                containsOperand = false;
                            }
                        }
                        break;

                    case EnumDataTypes.Double:
                    case EnumDataTypes.Long:
                    case EnumDataTypes.Float:
                        if (numericAllocationNumber >= tagRangeList[i].LongMinimum &&
                            numericAllocationNumber <= tagRangeList[i].LongMaximum)
                        {
                            containsOperand = true;
                        }
                        break;

                    case EnumDataTypes.Bit:
                        if (numericAllocationNumber >= tagRangeList[i].BitMinimum &&
                            numericAllocationNumber <= tagRangeList[i].BitMaximum)
                        {
                            containsOperand = true;
                        }
                        break;

                    case EnumDataTypes.ByteOrString:
                        if (numericAllocationNumber >= tagRangeList[i].ByteMinimum &&
                            numericAllocationNumber <= tagRangeList[i].ByteMaximum)
                        {
                            containsOperand = true;
                        }
                        break;

                    case EnumDataTypes.NoDataType:
                    case EnumDataTypes.Address:
                        if (numericAllocationNumber >= tagRangeList[i].StartRange &&
                            numericAllocationNumber <= tagRangeList[i].EndRange)
                        {
                            containsOperand = true;
                        }
                        break;
                    default:
                        break;
                }
                if (containsOperand)
                {
                    break;
                }
            }
            return containsOperand;
        }

        /// <summary>
        /// Checks whether operand number is valid.
        /// </summary>
        /// <param name="allocationNumber">Allcoation number</param>
        /// <param name="instructionID">Instruction ID</param>
        /// <param name="operandID">Operand ID</param>
        /// <returns>0 : operand is Valid.
        ///1 :  Invalid operand.
        ///12 : Unexpected error.
        ///2 : Constant is invalid in instruction.
        /// </returns>
        private int IsOperandValidForInstruction(string allocationNumber, string instructionID, string operandID, EnumDataTypes dataType)
        {
            // Looks up the AllocationNumberRow for the instruction, operand and data type; each
            // device-type column holds "Yes" when that device is allowed. Most device types follow
            // one pattern. A column that is null or not "Yes" gives AllocationNumberInvalid.
            // Otherwise the number is range-checked, giving Success or AllocationNumberRange. A
            // null row gives UnexpectedError. Any exception, including a non-numeric instructionID
            // in int.Parse, is caught and reported as AllocationNumberInvalid.
            int returnValue = (int)EnumValidationResult.Success;
            // Keeps the caller's data type, because dataType may be replaced from the row below,
            // and the indirect-device case needs the original value.
            EnumDataTypes instructionDataType = dataType;
            try
            {
                ConfigurationManager configurationManager = ConfigurationManager.Instance;
                DSInstructionTagRange.AllocationNumberRow alloRow = configurationManager.GetValidAllocationNumbers(instructionID, operandID, dataType);
                if (alloRow == null)
                {
                    return (int)EnumValidationResult.UnexpectedError;
                }

                List<PLCRange> tagRangeList = configurationManager.GetTagRangeForCurrentPLC();
                int numericAllocationNumber = 0;
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                int instructionid = int.Parse(instructionID);

                // The number and the row's DataType column are used for every non-constant, for
                // constants when the caller passes NoDataType, and for the instruction IDs listed.
                // Other constants keep the number 0 and the caller's data type. The Constant case
                // below reads the text and data type instead of that number.
                if (operandType != EnumOperandTypes.Constant ||
                    (operandType == EnumOperandTypes.Constant && dataType == EnumDataTypes.NoDataType) ||
                    instructionid == 1237 || instructionid == 1236 || instructionid == 1120 || instructionid == 1175 || instructionid == 1193)
                {
                    numericAllocationNumber = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                    if (!alloRow.IsDataTypeNull())
                    {
                        // The column's text picks the data type that the range checks use.
                        // "Instruction" keeps the caller's type. The listed names map to the
                        // matching enum value. Any other text becomes NoDataType, which
                        // SearchInPLCTagRange compares against StartRange and EndRange.
                        switch (alloRow.DataType)
                        {
                            case "Instruction":
                                break;
                            case "Word":
                                dataType = EnumDataTypes.Word;
                                break;
                            case "Integer":
                                dataType = EnumDataTypes.Integer;
                                break;
                            case "Double":
                                dataType = EnumDataTypes.Double;
                                break;
                            case "Long":
                                dataType = EnumDataTypes.Long;
                                break;
                            case "Float":
                                dataType = EnumDataTypes.Float;
                                break;
                            case "Bit":
                                dataType = EnumDataTypes.Bit;
                                break;
                            case "Address":
                                dataType = EnumDataTypes.Address;
                                break;
                            default:
                                dataType = EnumDataTypes.NoDataType;
                                break;
                        }
                    }
                }

                switch (operandType)
                {
                    // Function block addresses need the FunctionBlock column and are range-checked
                    // against FB entries.
                    case EnumOperandTypes.FB:
                        if (!alloRow.IsFunctionBlockNull() && alloRow.FunctionBlock.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.FB, numericAllocationNumber, tagRangeList, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;

                    // ThousandPoint addresses are governed by the AnalogInput column of the row.
                    case EnumOperandTypes.ThousandPoint:
                        if (!alloRow.IsAnalogInputNull() && alloRow.AnalogInput.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.ThousandPoint, numericAllocationNumber, tagRangeList, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;

                    case EnumOperandTypes.InputRelay:
                        if (!alloRow.IsInputNull() && alloRow.Input.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.InputRelay, numericAllocationNumber, tagRangeList, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;

                    case EnumOperandTypes.OutputRelay:
                        if (!alloRow.IsOutputNull() && alloRow.Output.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.OutputRelay, numericAllocationNumber, tagRangeList, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;

                    // The four internal-relay types share one branch, and the number is tested
                    // against each allowed table in turn, whichever of the four types the text
                    // named. The first table holding it returns Success at once. A failing table
                    // sets the result, so the last allowed failing table decides. For
                    // InternalRelay and SpecialInternalRelay, the result is
                    // AllocationNumberInvalid when the PLC has any ReadOnlySpecialInternalRelay
                    // range and AllocationNumberRange otherwise. AsiInternalRelay gives
                    // AllocationNumberInvalid, and ReadOnlySpecialInternalRelay gives
                    // AllocationNumberRange.
                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.InternalRelayOfSpecialModule:
                    case EnumOperandTypes.AsiInternalRelay:
                    case EnumOperandTypes.ReadOnlySpecialInternalRelay:
                        if (alloRow.IsInternalRelayNull() && alloRow.IsAsiInternalRelayNull() &&
                            alloRow.IsSpecialInternalRelayNull() && alloRow.IsReadOnlySpecialInternalRelayNull())
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                            break;
                        }

                        returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        if (!alloRow.IsInternalRelayNull() && alloRow.InternalRelay.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.InternalRelay, numericAllocationNumber, tagRangeList, dataType))
                            {
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                // isOperandInPLCTagRange asks only whether any range of that type
                                // exists, not whether it holds the number.
                                returnValue = isOperandInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, tagRangeList) ? (int)EnumValidationResult.AllocationNumberInvalid : (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        if (!alloRow.IsAsiInternalRelayNull() && alloRow.AsiInternalRelay.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, numericAllocationNumber, tagRangeList, dataType))
                            {
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                            }
                        }
                        if (!alloRow.IsSpecialInternalRelayNull() &&
                            alloRow.SpecialInternalRelay.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, numericAllocationNumber, tagRangeList, dataType))
                            {
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = isOperandInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, tagRangeList) ? (int)EnumValidationResult.AllocationNumberInvalid : (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        if (!alloRow.IsReadOnlySpecialInternalRelayNull() && alloRow.ReadOnlySpecialInternalRelay.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, numericAllocationNumber, tagRangeList, dataType))
                            {
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        break;

                    //T0/C0
                    case EnumOperandTypes.Timer:
                    // GetOperandType reports Timer or Counter for every timer or counter form, so
                    // GetTimerCounterType tells the contact apart from the current and preset
                    // values. Each form has its own column in the row. A form not listed returns
                    // UnexpectedError at once.
                    case EnumOperandTypes.Counter:
                        EnumOperandTypes timerCounterType = GlobalFunctions.GetTimerCounterType(allocationNumber);

                        switch (timerCounterType)
                        {
                            case EnumOperandTypes.Timer:
                                if (!alloRow.IsTimerContactNull() && alloRow.TimerContact.Equals("Yes"))
                                {
                                    if (SearchInPLCTagRange(EnumOperandTypes.Timer, numericAllocationNumber, tagRangeList, dataType))
                                    {
                                        returnValue = (int)EnumValidationResult.Success;
                                    }
                                    else
                                    {
                                        returnValue = (int)EnumValidationResult.AllocationNumberRange;
                                    }
                                }
                                else
                                {
                                    returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                                }
                                break;

                            case EnumOperandTypes.TimerCurrent:
                                if (!alloRow.IsTimerCurrentNull() && alloRow.TimerCurrent.Equals("Yes"))
                                {
                                    // Current and preset values share the timer numbering, so they
                                    // are range-checked against the Timer ranges.
                                    if (SearchInPLCTagRange(EnumOperandTypes.Timer, numericAllocationNumber, tagRangeList, dataType))
                                    {
                                        returnValue = (int)EnumValidationResult.Success;
                                    }
                                    else
                                    {
                                        returnValue = (int)EnumValidationResult.AllocationNumberRange;
                                    }
                                }
                                else
                                {
                                    returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                                }
                                break;

                            case EnumOperandTypes.TimerPreset:
                                if (!alloRow.IsTimerPresetNull() && alloRow.TimerPreset.Equals("Yes"))
                                {
                                    if (SearchInPLCTagRange(EnumOperandTypes.Timer, numericAllocationNumber, tagRangeList, dataType))
                                    {
                                        returnValue = (int)EnumValidationResult.Success;
                                    }
                                    else
                                    {
                                        returnValue = (int)EnumValidationResult.AllocationNumberRange;
                                    }
                                }
                                else
                                {
                                    returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                                }
                                break;

                            case EnumOperandTypes.Counter:
                                if (!alloRow.IsCounterContactNull() && alloRow.CounterContact.Equals("Yes"))
                                {
                                    if (SearchInPLCTagRange(EnumOperandTypes.Counter, numericAllocationNumber, tagRangeList, dataType))
                                    {
                                        returnValue = (int)EnumValidationResult.Success;
                                    }
                                    else
                                    {
                                        returnValue = (int)EnumValidationResult.AllocationNumberRange;
                                    }
                                }
                                else
                                {
                                    returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                                }
                                break;

                            case EnumOperandTypes.CounterCurrent:
                                if (!alloRow.IsCounterCurrentNull() && alloRow.CounterCurrent.Equals("Yes"))
                                {
                                    // Counter current and preset values likewise use the
                                    // Counter ranges.
                                    if (SearchInPLCTagRange(EnumOperandTypes.Counter, numericAllocationNumber, tagRangeList, dataType))
                                    {
                                        returnValue = (int)EnumValidationResult.Success;
                                    }
                                    else
                                    {
                                        returnValue = (int)EnumValidationResult.AllocationNumberRange;
                                    }
                                }
                                else
                                {
                                    returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                                }
                                break;

                            case EnumOperandTypes.CounterPreset:
                                if (!alloRow.IsCounterPresetNull() && alloRow.CounterPreset.Equals("Yes"))
                                {
                                    if (SearchInPLCTagRange(EnumOperandTypes.Counter, numericAllocationNumber, tagRangeList, dataType))
                                    {
                                        returnValue = (int)EnumValidationResult.Success;
                                    }
                                    else
                                    {
                                        returnValue = (int)EnumValidationResult.AllocationNumberRange;
                                    }
                                }
                                else
                                {
                                    returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                                }
                                break;

                            default:
                                return (int)EnumValidationResult.UnexpectedError;
                        }
                        break;

                    // Shift register addresses follow the common pattern with their own column and
                    // ranges.
                    case EnumOperandTypes.ShiftRegister:
                        if (!alloRow.IsShiftRegisterNull() && alloRow.ShiftRegister.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, numericAllocationNumber, tagRangeList, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;

                    // The data register types share one branch. First comes the bit rule: a
                    // PreciseDataRegister needs the Bit data type, and every other register type
                    // refuses it. For the instruction IDs tested next, Bit is allowed on plain
                    // registers, and a PreciseDataRegister is refused outright. After that, the
                    // number is tried against each allowed table in order, and the first table
                    // holding it returns Success.
                    case EnumOperandTypes.SpecialDataRegister:
                    case EnumOperandTypes.ExtendedDataRegister:
                    case EnumOperandTypes.AsiDataRegister:
                    case EnumOperandTypes.DataRegister:
                    case EnumOperandTypes.PreciseDataRegister:
                    case EnumOperandTypes.NonRetentiveDataRegister:
                        //to check whether operand is SC/DT please refer help file or requirement document.
                        bool skipBitTypeCheck = false;
                        // Because && binds tighter than ||, the PLC type check applies only to IDs
                        // 1201 and 1202; IDs 1176, 1177 and 1199 qualify on any PLC.
                        if (((instructionid == 1201) || (instructionid == 1202)) && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)
                            || ((instructionid == 1176) || (instructionid == 1177)) || (instructionid == 1199))
                        {
                            if (dataType == EnumDataTypes.Bit)
                            {
                                if (operandType == EnumOperandTypes.PreciseDataRegister)
                                {
                                    return (int)EnumValidationResult.AllocationNumberInvalid;
                                }
                                skipBitTypeCheck = true;
                            }
                        }

                        if (!skipBitTypeCheck &&
                            (((operandType == EnumOperandTypes.PreciseDataRegister) && (dataType != EnumDataTypes.Bit)) ||
                            ((operandType != EnumOperandTypes.PreciseDataRegister) && (dataType == EnumDataTypes.Bit))))
                        {
                            return (int)EnumValidationResult.AllocationNumberInvalid;
                        }

                        // Only these four columns are tested for null here; ExtraDataRegister and
                        // NonRetentiveDataRegister take no part in this check.
                        if (alloRow.IsDataRegisterNull() && alloRow.IsAsiDataRegisterNull() && alloRow.IsExtendedDataRegisterNull() && alloRow.IsSpecialDataRegisterNull())
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                            break;
                        }

                        // A failing table leaves AllocationNumberInvalid for the first three
                        // tables and AllocationNumberRange for the later three, so the last
                        // allowed failing table decides the code. As with relays, the number is
                        // tested against every allowed table, regardless of which register type
                        // the text named.
                        returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        if (!alloRow.IsDataRegisterNull() && alloRow.DataRegister.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.DataRegister, numericAllocationNumber, tagRangeList, dataType))
                            {
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                            }
                        }
                        if (!alloRow.IsAsiDataRegisterNull() && alloRow.AsiDataRegister.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, numericAllocationNumber, tagRangeList, dataType))
                            {
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                            }
                        }
                        if (!alloRow.IsExtendedDataRegisterNull() &&
                            alloRow.ExtendedDataRegister.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, numericAllocationNumber, tagRangeList, dataType))
                            {
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                            }
                        }
                        if (!alloRow.IsSpecialDataRegisterNull() &&
                            alloRow.SpecialDataRegister.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, numericAllocationNumber, tagRangeList, dataType))
                            {
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        if (!alloRow.IsExtraDataRegisterNull() &&
                            alloRow.ExtraDataRegister.Equals("Yes"))
                        {
                            // Inside the extra range, the result depends on
                            // IsEnableExtraDataRegister. The same number either passes or gets the
                            // dedicated extra-register result code, depending on that flag.
                            if (SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, numericAllocationNumber, tagRangeList, dataType))
                            {
                                if (!GlobalFunctions.IsEnableExtraDataRegister)
                                {
                                    // Datatype of Extra Data Register is not valid for instruction
                                    return (int)EnumValidationResult.ExtraDataRegistersFC5ADataType;
                                }
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        if (!alloRow.IsNonRetentiveDataRegisterNull() && alloRow.NonRetentiveDataRegister.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, numericAllocationNumber, tagRangeList, dataType))
                            {
                                return (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        break;

                    // Same bit rule as the data registers, with LinkRegisterBit as the bit form.
                    // The exception covers IDs 1176 and 1177 on any PLC. Both forms are
                    // range-checked against the LinkRegister ranges.
                    case EnumOperandTypes.LinkRegister:
                    case EnumOperandTypes.LinkRegisterBit:
                        bool skipLinkBitTypeCheck = false;
                        if (((instructionid == 1176) || (instructionid == 1177)) && dataType == EnumDataTypes.Bit)
                        {
                            if (operandType == EnumOperandTypes.LinkRegisterBit)
                            {
                                return (int)EnumValidationResult.AllocationNumberInvalid;
                            }
                            skipLinkBitTypeCheck = true;
                        }

                        if (!skipLinkBitTypeCheck &&
                            (((operandType == EnumOperandTypes.LinkRegisterBit) && (dataType != EnumDataTypes.Bit)) ||
                            ((operandType != EnumOperandTypes.LinkRegisterBit) && (dataType == EnumDataTypes.Bit))))
                        {
                            return (int)EnumValidationResult.AllocationNumberInvalid;
                        }

                        if (!alloRow.IsLinkRegisterNull() && alloRow.LinkRegister.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.LinkRegister, numericAllocationNumber, tagRangeList, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;

                    // Constants are allowed only when the operand has a constant row whose Value
                    // is "Yes". The value itself is checked by ValidateConstantForInstruction, and
                    // a value outside its limits gives OperandInvalidInInstructionStep rather than
                    // a range code.
                    case EnumOperandTypes.Constant:
                        DSInstructionTagRange.ConstantRow constantRow = GetConstantRange(instructionID, operandID);
                        if (constantRow != null && constantRow.Value.Equals("Yes"))
                        {
                            if (ValidateConstantForInstruction(constantRow, allocationNumber, instructionID, operandID, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.OperandInvalidInInstructionStep;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;

                    // Macro arguments and macro local devices follow the common pattern, each with
                    // its own column and ranges.
                    case EnumOperandTypes.UmacroArgument:
                        if (!alloRow.IsUmacroArgumentNull() && alloRow.UmacroArgument.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.UmacroArgument, numericAllocationNumber, tagRangeList, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;

                    case EnumOperandTypes.UmacroLocalDevice:
                        if (!alloRow.IsUmacroLocalDeviceNull() && alloRow.UmacroLocalDevice.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.UmacroLocalDevice, numericAllocationNumber, tagRangeList, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;

                    // Index registers follow the same pattern against the IndexRegister ranges.
                    case EnumOperandTypes.IndexRegister:
                        if (!alloRow.IsIndexRegisterNull() && alloRow.IndexRegister.Equals("Yes"))
                        {
                            if (SearchInPLCTagRange(EnumOperandTypes.IndexRegister, numericAllocationNumber, tagRangeList, dataType))
                            {
                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.AllocationNumberRange;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;
                    // An indirect address is split into a device and an index. The device's type,
                    // refined for timers and counters, must be allowed by
                    // IsDeviceTypeValidForInstruction, which receives the caller's original data
                    // type. Then both parts must get 1 from ValidateAllocationNumberByPLCRange.
                    // The ref arguments there normalize only the local copies; allocationNumber
                    // itself is not changed. A split that fails gives UnexpectedError.
                    case EnumOperandTypes.IndirectDevice:
                        if (!alloRow.IsIndirectionDeviceNull() && alloRow.IndirectionDevice.Equals("Yes"))
                        {
                            if (GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(allocationNumber,
                                out string indirectDevice,
                                out string indirectIndex))
                            {
                                EnumOperandTypes indirectDeviceType = GlobalFunctions.GetOperandType(indirectDevice);
                                if (indirectDeviceType is EnumOperandTypes.Timer or EnumOperandTypes.Counter)
                                {
                                    indirectDeviceType = GlobalFunctions.GetTimerCounterType(indirectDevice);
                                }
                                int indirectDeviceValid = IsDeviceTypeValidForInstruction(instructionID, instructionDataType, indirectDeviceType, operandID);
                                if (indirectDeviceValid != (int)EnumValidationResult.Success)
                                {
                                    return indirectDeviceValid;
                                }
                                // Each part must get exactly 1. Codes 0, 2 and 3 all become
                                // AllocationNumberRange here.
                                if (1 != ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref indirectDevice))
                                {
                                    return (int)EnumValidationResult.AllocationNumberRange;
                                }

                                if (1 != ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref indirectIndex))
                                {
                                    return (int)EnumValidationResult.AllocationNumberRange;
                                }

                                returnValue = (int)EnumValidationResult.Success;
                            }
                            else
                            {
                                returnValue = (int)EnumValidationResult.UnexpectedError;
                            }
                        }
                        else
                        {
                            returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        break;
                    default:
                        returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception from the configuration lookups, parsing or range checks ends here
                // as AllocationNumberInvalid.
                returnValue = (int)EnumValidationResult.AllocationNumberInvalid;
            }
            return returnValue;
        }

        /// <summary>
        /// To check whether given operand is in PLC Tag range
        /// </summary>
        /// <param name="operandType"></param>
        /// <param name="tagRangeList"></param>
        /// <returns></returns>
        private bool isOperandInPLCTagRange(EnumOperandTypes operandType, List<PLCRange> tagRangeList)
        {
            // Returns true as soon as one entry has the operand type, whatever its bounds; an
            // empty list gives false.
            foreach (PLCRange item in tagRangeList)
            {
                if (item.OperandType == operandType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Validates the Tag Name.
        /// </summary>
        /// <param name="tagName">Tag Name</param>
        /// <returns>true if Tag Name is valid,otherwise false.</returns>
        public bool ValidateTagName(string tagName)
        {
            //If null or empty return false
            if (tagName.Length == 0)
            {
                return false;
            }

            //Convert the tag name to uppercase and perform validation. This is done to ensure that the tag names become case insensitive.
            tagName = tagName.ToUpperInvariant();

            //Check to see if the first character is _ or an alphabet. else return false
            Regex firstChar = new Regex("[A-Z_]");
            // The pattern is unanchored but sees a one-character string, so it tests only the
            // first character. After upper-casing, "abc" becomes "ABC" and passes, while "1ab"
            // fails. A non-ASCII letter stays outside A to Z after upper-casing and also fails.
            if (!firstChar.IsMatch(tagName.Substring(0, 1)))
            {
                return false;
            }

            //check if the rest of the string contains only alphanumeric and _. else return false
            Regex remainingString = new Regex("[^a-zA-Z0-9_]");
            // A single-character name needs no further check. The pattern matches any character
            // outside letters, digits and underscore, so one such character anywhere fails the
            // name: "A_1" passes, while "A-1" and "A 1" fail.
            if (tagName.Length > 1)
            {
                if (remainingString.IsMatch(tagName.Substring(1)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Range checking for repeat
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="dataType"></param>
        /// <param name="repeat"></param>
        /// <returns></returns>
        public bool OperandRangeCheck(string allocationNumber, EnumDataTypes dataType, uint repeat)
        {
            // Verifies that both the first address and the last address a repeated operand reaches
            // lie in the current PLC's ranges. lastStep is the offset of that last address from
            // the first, counted in the operand's own address units and derived from the data type
            // and whether the operand is a bit device. Constants, a repeat of 0 and indirect
            // addresses are accepted without any check.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            if (operandType == EnumOperandTypes.Constant || repeat < 1)
            {
                return true;
            }

            if (operandType == EnumOperandTypes.IndirectDevice)
            {
                return true;
            }

            List<PLCRange> tagRangeList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            uint lastStep = 1;
            bool isBitOperand = GlobalFunctions.IsBitTypeOperand(operandType);

            // Timer and counter current and preset values are stepped by the word formulas,
            // whatever IsBitTypeOperand reports for their operand type.
            if (allocationNumber.StartsWith("TP") || allocationNumber.StartsWith("CP") || allocationNumber.StartsWith("TC") || allocationNumber.StartsWith("CC"))
            {
                isBitOperand = false;
            }

            // Index registers accept only Long or Double data and step one address per repeat; any
            // other data type returns false before any range is read.
            if (operandType == EnumOperandTypes.IndexRegister)
            {
                if (dataType != EnumDataTypes.Long && dataType != EnumDataTypes.Double)
                {
                    return false;
                }
                else
                {
                    lastStep = repeat - 1;
                }
            }
            else
            {
                // Worked offsets: 20 bits starting at a word register give (20 - 1) / 16 = 1, one
                // word further on. 3 Long values on a word register give (3 - 1) * 2 = 4 words. 3
                // words on a bit device give (3 - 1) * 16 = 32 bits. 5 bytes on a word register
                // give (5 - 1) / 2 = 2 words. Since repeat is at least 1 here, the unsigned repeat
                // - 1 is never negative. A data type not listed keeps lastStep at 1.
                switch (dataType)
                {
                    case EnumDataTypes.Bit:
                    case EnumDataTypes.Address:
                        {
                            lastStep = isBitOperand ? repeat - 1 : (repeat - 1) / 16;
                            break;
                        }
                    case EnumDataTypes.ByteOrString:
                        {
                            lastStep = isBitOperand ? (repeat - 1) * 16 : (repeat - 1) / 2;
                            break;
                        }
                    case EnumDataTypes.NoDataType:
                        {
                            lastStep = repeat - 1;
                            break;
                        }
                    case EnumDataTypes.UNREGISTERED:
                    case EnumDataTypes.Word:
                    case EnumDataTypes.Integer:
                        {
                            lastStep = isBitOperand ? (repeat - 1) * 16 : repeat - 1;
                            break;
                        }
                    case EnumDataTypes.Long:
                    case EnumDataTypes.Float:
                    case EnumDataTypes.Double:
                        {
                            lastStep = isBitOperand ? (repeat - 1) * 32 : (repeat - 1) * 2;
                            break;
                        }
                    default:
                        break;
                }
            }

            // IncrementOperand builds the text of the last address, and both ends are converted to
            // numbers for the table checks below.
            string lastAllocationNumber = GlobalFunctions.IncrementOperand(allocationNumber, lastStep);
            int firstNumericAllocationNumber = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            int lastNumericAllocationNumber = GlobalFunctions.GetAllocationNumberValue(lastAllocationNumber);

            switch (operandType)
            {
                // Inputs and outputs are checked address by address by the helper, rather than at
                // the two ends only.
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                    return OperandRangeCheckSubForInputOrOutput(allocationNumber, lastStep, operandType);
                // For internal relays, both ends must lie in the same family: both in
                // InternalRelay, both in AsiInternalRelay, or each in either SpecialInternalRelay
                // or ReadOnlySpecialInternalRelay. A run may therefore start in one of those last
                // two and end in the other.
                case EnumOperandTypes.InternalRelay:
                    if (SearchInPLCTagRange(EnumOperandTypes.InternalRelay, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.InternalRelay, firstNumericAllocationNumber, tagRangeList, dataType) ||
                        (SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, lastNumericAllocationNumber, tagRangeList, dataType)
                        && SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                        ((SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, lastNumericAllocationNumber, tagRangeList, dataType) ||
                        SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, lastNumericAllocationNumber, tagRangeList, dataType)) &&
                        (SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, firstNumericAllocationNumber, tagRangeList, dataType) ||
                        SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, firstNumericAllocationNumber, tagRangeList, dataType))))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.ShiftRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.Timer:
                    if (SearchInPLCTagRange(EnumOperandTypes.Timer, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Timer, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.Counter:
                    if (SearchInPLCTagRange(EnumOperandTypes.Counter, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Counter, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                // Both ends must lie in ranges of one register table. The extra table counts only
                // when IsEnableExtraDataRegister is set. PreciseDataRegister addresses use the
                // same tables.
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.PreciseDataRegister:
                    if ((SearchInPLCTagRange(EnumOperandTypes.DataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.DataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                        (GlobalFunctions.IsEnableExtraDataRegister && SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.LinkRegisterBit:
                    if (SearchInPLCTagRange(EnumOperandTypes.LinkRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.LinkRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.UmacroArgument:
                    if (SearchInPLCTagRange(EnumOperandTypes.UmacroArgument, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.UmacroArgument, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.UmacroLocalDevice:
                    if (SearchInPLCTagRange(EnumOperandTypes.UmacroLocalDevice, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.UmacroLocalDevice, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.IndexRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.IndexRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.IndexRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                // Operand types without a case here, such as ThousandPoint and FB, give false.
                default:
                    return false;
            }
        }

        private bool OperandRangeCheckSubForInputOrOutput(
            string allocationNumber,
            uint repeat,
            EnumOperandTypes operandType)
        {
            // Steps i from 0 to repeat inclusive, so a repeat argument of 3 tests four addresses.
            // Each address is built from the start with IncrementOperand and tested against Bit
            // bounds, whatever the caller's data type. The first address outside every range of
            // the type returns false. The caller passes its lastStep as repeat, so every address
            // of the run is covered.
            List<PLCRange> tagRangeList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            for (uint i = 0; i <= repeat; ++i)
            {
                int numericAllocationNumber = GlobalFunctions.GetAllocationNumberValue(GlobalFunctions.IncrementOperand(allocationNumber, i));
                if (!SearchInPLCTagRange(operandType, numericAllocationNumber, tagRangeList, EnumDataTypes.Bit))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Range checking for repeat for the operand data edit and returns boolean
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="dataType"></param>
        /// <param name="repeat"></param>
        /// <param name="operand type"></param>
        /// <returns>bool</returns>
        public bool OperandRangeCheckForOperandDataEdit(string allocationNumber, EnumDataTypes dataType, uint repeat, EnumOperandTypes operandType)
        {
            // The operand type comes from the caller rather than from the text, and lastStep is
            // always repeat - 1, with no scaling by data type. A repeat of 3 checks the first
            // address and the one two steps on. repeat must be at least 1, since the subtraction
            // is unsigned. Types without a case return false.
            List<PLCRange> tagRangeList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            uint lastStep = repeat - 1;
            bool retpos = false;

            string lastAllocationNumber = GlobalFunctions.IncrementOperand(allocationNumber, lastStep);
            int firstNumericAllocationNumber = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            int lastNumericAllocationNumber = GlobalFunctions.GetAllocationNumberValue(lastAllocationNumber);

            switch (operandType)
            {
                //Shift Register
                case EnumOperandTypes.ShiftRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        retpos = true;
                    }
                    break;

                //TP and TC
                case EnumOperandTypes.TimerCurrent:
                // Timer current and preset values use the Timer ranges; the counter forms below
                // use the Counter ranges.
                case EnumOperandTypes.TimerPreset:
                    if (SearchInPLCTagRange(EnumOperandTypes.Timer, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Timer, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        retpos = true;
                    }

                    break;

                //CP and CC
                case EnumOperandTypes.CounterCurrent:
                case EnumOperandTypes.CounterPreset:
                    if (SearchInPLCTagRange(EnumOperandTypes.Counter, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Counter, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        retpos = true;
                    }

                    break;

                //Data Register
                case EnumOperandTypes.DataRegister:
                // Unlike OperandRangeCheck, each register type here is checked only against its
                // own table, so a run of DataRegister addresses cannot pass through another
                // register table.
                case EnumOperandTypes.PreciseDataRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.DataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.DataRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        retpos = true;
                    }
                    break;

                //Aux(ASI) Data Register
                case EnumOperandTypes.AsiDataRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        retpos = true;
                    }

                    break;

                //Extended Data Register
                case EnumOperandTypes.ExtendedDataRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        retpos = true;
                    }

                    break;

                //Special Data Register
                case EnumOperandTypes.SpecialDataRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        retpos = true;
                    }

                    break;

                case EnumOperandTypes.NonRetentiveDataRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        retpos = true;
                    }

                    break;
                case EnumOperandTypes.ExtraDataRegister:
                    // The extra table counts only while IsEnableExtraDataRegister is set.
                    if (GlobalFunctions.IsEnableExtraDataRegister && SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        retpos = true;
                    }
                    break;

                default:
                    break;
            }

            return retpos;
        }

        /// <summary>
        /// Range checking for repeat
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="dataType"></param>
        /// <param name="repeat"></param>
        /// <returns></returns>
        public bool OperandRangeCheck(string allocationNumber, EnumDataTypes dataType, uint repeat, EnumPLCTypes plcType)
        {
            // Same check as the three-argument overload, with these differences. The range list
            // depends on plcType. Indirect addresses fall to the default case and give false.
            // Current and preset timer and counter values get no word override, and index
            // registers get no data-type gate. UNREGISTERED keeps lastStep at 1. Inputs and
            // outputs are checked at their ends only. Macro arguments and local devices give
            // false.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            if (operandType == EnumOperandTypes.Constant || repeat < 1)
            {
                return true;
            }
            ConfigurationManager configurationManager = ConfigurationManager.Instance;
            List<PLCRange> tagRangeList = null;

            // Import Instruction
            if (plcType == EnumPLCTypes.Other)
            {
                // For PLC type Other, the list is fetched by a name read from the localized
                // resources under the IDS_MAINTENANCE_PLC_RANGE key.
                XMLResourceManager resMgr = XMLResourceManager.Default;
                tagRangeList = configurationManager.GetTagRangeList(
                    resMgr.GetMLString(
                        "IDS_MAINTENANCE_PLC_RANGE"));
            }
            // Other Instruction
            else
            {
                tagRangeList = configurationManager.GetTagRangeForCurrentPLC();
            }

            uint lastStep = 1;
            bool isBitOperand = GlobalFunctions.IsBitTypeOperand(operandType);

            switch (dataType)
            {
                case EnumDataTypes.Bit:
                case EnumDataTypes.Address:
                    {
                        lastStep = isBitOperand ? repeat - 1 : (repeat - 1) / 16;
                        break;
                    }
                case EnumDataTypes.ByteOrString:
                    {
                        // For a bit device, 3 bytes give (3 - 1) * 16 / 2 = 16 bits. The
                        // three-argument overload uses (repeat - 1) * 16 here.
                        lastStep = isBitOperand ? (repeat - 1) * 16 / 2 : (repeat - 1) / 2;
                        break;
                    }
                case EnumDataTypes.NoDataType:
                    {
                        lastStep = repeat - 1;
                        break;
                    }
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    {
                        lastStep = isBitOperand ? (repeat - 1) * 16 : repeat - 1;
                        break;
                    }
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                case EnumDataTypes.Double:
                    {
                        lastStep = isBitOperand ? (repeat - 1) * 32 : (repeat - 1) * 2;
                        break;
                    }
                default:
                    break;
            }
            string lastAllocationNumber = GlobalFunctions.IncrementOperand(allocationNumber, lastStep);
            int firstNumericAllocationNumber = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            int lastNumericAllocationNumber = GlobalFunctions.GetAllocationNumberValue(lastAllocationNumber);

            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    if (SearchInPLCTagRange(EnumOperandTypes.InputRelay, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.InputRelay, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }
                    return false;

                case EnumOperandTypes.OutputRelay:
                    if (SearchInPLCTagRange(EnumOperandTypes.OutputRelay, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.OutputRelay, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                // Each of SpecialInternalRelay and ReadOnlySpecialInternalRelay must hold both
                // ends itself. In the three-argument overload, the ends may fall one in each.
                case EnumOperandTypes.InternalRelay:
                    if (SearchInPLCTagRange(EnumOperandTypes.InternalRelay, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.InternalRelay, firstNumericAllocationNumber, tagRangeList, dataType) ||
                        (SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, lastNumericAllocationNumber, tagRangeList, dataType)
                        && SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                        ((SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, firstNumericAllocationNumber, tagRangeList, dataType))
                        || (SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, firstNumericAllocationNumber, tagRangeList, dataType))))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.ShiftRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.Timer:
                    if (SearchInPLCTagRange(EnumOperandTypes.Timer, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Timer, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.Counter:
                    if (SearchInPLCTagRange(EnumOperandTypes.Counter, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Counter, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.PreciseDataRegister:
                    {
                        if ((SearchInPLCTagRange(EnumOperandTypes.DataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                            SearchInPLCTagRange(EnumOperandTypes.DataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                            (SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                            SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                            (SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                            SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                            (SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                            SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                            (SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                            SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)) ||
                            (GlobalFunctions.IsEnableExtraDataRegister && SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                            SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, firstNumericAllocationNumber, tagRangeList, dataType)))
                        {
                            return true;
                        }

                        return false;
                    }

                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.LinkRegisterBit:
                    if (SearchInPLCTagRange(EnumOperandTypes.LinkRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.LinkRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                case EnumOperandTypes.IndexRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.IndexRegister, lastNumericAllocationNumber, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.IndexRegister, firstNumericAllocationNumber, tagRangeList, dataType))
                    {
                        return true;
                    }

                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Validates the Repeat Range
        /// </summary>
        /// <param name="allocationNumber">Allcoation Number</param>
        /// <param name="nBits"></param>
        /// <returns>false if the repeat count is out of range, otherwise true.</returns>
        private bool ValidateRepeatRange(string allocationNumber, string nBits)
        {
            ConfigurationManager ConfigManager = ConfigurationManager.Instance;
            bool condition = false;

            EnumOperandTypes AllocationType;
            List<PLCRange> tagRangeList = ConfigManager.GetTagRangeForCurrentPLC();
            AllocationType = GlobalFunctions.GetOperandType(allocationNumber);

            if (AllocationType == EnumOperandTypes.Constant)
            {
                return true;
            }

            double structAllocation = Convert.ToDouble(GlobalFunctions.GetAllocationNumberValue(allocationNumber));
            if (tagRangeList == null)
            {
                return true;
            }
            else
            {
                if (tagRangeList.Count > 0)
                {
                    for (int j = 0; j < tagRangeList.Count; j++)
                    {
                        if (AllocationType == tagRangeList[j].OperandType)
                        {
                            switch (nBits)
                            {
                                case "Operand":
                                    if (tagRangeList[j].StartRange <= structAllocation && tagRangeList[j].EndRange >= structAllocation)
                                    {
                                        condition = true;
                                    }
                                    break;

                                case "Bits":
                                    if (tagRangeList[j].BitMinimum <= structAllocation && tagRangeList[j].BitMaximum >= structAllocation)
                                    {
                                        condition = true;
                                    }
                                    break;

                                case "WORD":
                                    if (tagRangeList[j].WordMinimum <= structAllocation && tagRangeList[j].WordMaximum >= structAllocation)
                                    {
                                        condition = true;
                                    }
                                    break;

                                case "LONG":
                                    if (tagRangeList[j].LongMinimum <= structAllocation && tagRangeList[j].LongMaximum >= structAllocation)
                                    {
                                        condition = true;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }

            return condition;
        }

        /// <summary>
        /// Function to Convert Float(TP and TC).
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        private string ConvertWindLDRFloat(string allocationNumber)
        {
            // Rebuilds a bit-style address that contains a dot. The integer part comes from
            // GetAllocationNumberValue. The prefix is two letters for timer and counter current
            // and preset values and one letter otherwise. The digits after the dot become a
            // correction value. A correction above FLOATVALUE returns "0". Otherwise the result is
            // the prefix, the number padded to four digits, a dot and the correction padded to
            // two, so a number of 12, prefix L and correction 3 give "L0012.03".
            double digitAllocatonNumber = Convert.ToDouble(GlobalFunctions.GetAllocationNumberValue(allocationNumber));
            string tp_tc = string.Empty;
            int correctionValue;
            String str;

            int result = (int)(System.Math.Floor(digitAllocatonNumber));

            correctionValue = 0;

            if (GlobalFunctions.GetTimerCounterType(allocationNumber) == EnumOperandTypes.TimerCurrent ||
                GlobalFunctions.GetTimerCounterType(allocationNumber) == EnumOperandTypes.TimerPreset ||
                GlobalFunctions.GetTimerCounterType(allocationNumber) == EnumOperandTypes.CounterCurrent ||
                GlobalFunctions.GetTimerCounterType(allocationNumber) == EnumOperandTypes.CounterPreset)
            {
                tp_tc = allocationNumber.Substring(0, 2);
            }
            else
            {
                tp_tc = allocationNumber.Substring(0, 1);
            }
            // A dot at the very end leaves the correction at 0, which gives ".00".
            if (allocationNumber.IndexOf('.') < allocationNumber.Length - 1)
            {
                str = allocationNumber.Substring(allocationNumber.IndexOf('.') + 1);

                try
                {
                    // Text after the dot that is not a whole number is swallowed by the empty
                    // catch and also leaves the correction at 0.
                    correctionValue = (Convert.ToInt32(str));
                }
                catch
                {
                }
            }

            if (correctionValue > FLOATVALUE)
            {
                return "0";
            }

            if ((digitAllocatonNumber - result) * 10 > 9)
            {
                allocationNumber = tp_tc + (digitAllocatonNumber).ToString("0000.00");
            }
            else
            {
                allocationNumber = tp_tc + (digitAllocatonNumber).ToString("0000") + "." + correctionValue.ToString("00").Substring(0, 2);
            }
            return allocationNumber;
        }
        #endregion ITagValidator Members

        /// <summary>
        /// Walks the instruction's operand rows and returns the first constant row of the first
        /// operand whose Number equals operandID and has any constant rows. An operand with that
        /// number but no constant rows does not stop the search. No match, or any exception from
        /// the lookup, gives null, which callers treat as constants not allowed.
        /// </summary>
        private DSInstructionTagRange.ConstantRow GetConstantRange(string instructionID, string operandID)
        {
            try
            {
                DSInstructionTagRange.OperandRow[] operandRow = ConfigurationManager.Instance.GetInstructionRow(instructionID).GetOperandRows();
                for (int i = 0; i < operandRow.Length; i++)
                {
                    if (operandRow[i].Number == operandID)
                    {
                        DSInstructionTagRange.ConstantRow[] constantRow = operandRow[i].GetConstantRows();

                        if (constantRow != null && constantRow.Length != 0)
                        {
                            return constantRow[0];
                        }
                    }
                }
                return null;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Function to Handle the constatn reange and Type
        /// </summary>
        /// <param name="constantRow"></param>
        /// <param name="allocationNumber"></param>
        /// <param name="instructionID"></param>
        /// <param name="operandNumber"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private bool ValidateConstantForInstruction(DSInstructionTagRange.ConstantRow constantRow, string allocationNumber,
                                                               string instructionID, string operandNumber, EnumDataTypes dataType)
        {
            // Reads the constant's value, finds its limits, and checks it. The limits come from
            // the constant row's PLC-type rows: a row for the current PLC wins over one named
            // "Default", and inside it a data-type row named after dataType wins over "Default".
            // With no PLC-type rows, fixed limits by data type apply instead. Any exception is
            // caught and gives false.
            try
            {
                if (constantRow == null)
                {
                    return false;
                }
                else if (allocationNumber.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) && (dataType != EnumDataTypes.Float))
                {
                    // Text holding the current culture's decimal separator is refused for every
                    // data type except Float, before any parsing.
                    return false;
                }

                double constValue = 0;
                double instMin = 0;
                double instMax = 0;

                // Hex constants drop their first character and are parsed at the width of the data
                // type. For Integer, "FFFF" parses as Int16 to -1, while "10000" is too wide for
                // Int16 and falls back to Int64 as 65536. Long does the same with Int32, so
                // "FFFFFFFF" gives -1. Other types parse as Int64, and a failed parse leaves 0.
                if (GlobalFunctions.IsWindLDRHexString(allocationNumber))
                {
                    string tempHexString = allocationNumber.Substring(1);
                    switch (dataType)
                    {
                        case EnumDataTypes.Integer:
                            if (Int16.TryParse(tempHexString, NumberStyles.HexNumber, null, out Int16 hexShortValue))
                            {
                                constValue = hexShortValue;
                            }
                            else
                            {
                                Int64.TryParse(tempHexString, NumberStyles.HexNumber, null, out Int64 hexValue);
                                constValue = hexValue;
                            }
                            break;
                        case EnumDataTypes.Long:
                            if (Int32.TryParse(tempHexString, NumberStyles.HexNumber, null, out Int32 hexIntValue))
                            {
                                constValue = hexIntValue;
                            }
                            else
                            {
                                Int64.TryParse(tempHexString, NumberStyles.HexNumber, null, out Int64 hexValue);
                                constValue = hexValue;
                            }
                            break;
                        default:
                            long convertedValue;
                            Int64.TryParse(tempHexString, NumberStyles.HexNumber, null, out convertedValue);
                            constValue = convertedValue;
                            break;
                    }
                }
                else
                {
                    constValue = GlobalFunctions.GetDoubleConstant(allocationNumber);
                }
                DSInstructionTagRange.PLCTypeRow[] plcTypeRow = constantRow.GetPLCTypeRows();
                DSInstructionTagRange.PLCTypeRow plcTypeRowDefault = null;
                DSInstructionTagRange.DataTypeRow dataTypeRow = null;
                // Without PLC-type rows: NoDataType and Word allow 0 to 65535, Integer -32768 to
                // 32767, Double 0 to 4294967295, and Long the Int32 range. Float returns at once:
                // true for 0 or for a magnitude between 1.175495e-38 and 3.402823e+38. Any other
                // data type gives false.
                if (plcTypeRow.Length == 0)
                {
                    switch (dataType)
                    {
                        case EnumDataTypes.NoDataType:
                        case EnumDataTypes.Word:
                            instMin = 0;
                            instMax = UInt16.MaxValue;
                            break;

                        case EnumDataTypes.Integer:
                            instMin = Int16.MinValue;
                            instMax = Int16.MaxValue;
                            break;

                        case EnumDataTypes.Double:
                            instMin = 0;
                            instMax = UInt32.MaxValue;
                            break;

                        case EnumDataTypes.Long:
                            instMin = Int32.MinValue;
                            instMax = Int32.MaxValue;
                            break;

                        case EnumDataTypes.Float:
                            if ((constValue >= -3.402823e+38 && constValue <= -1.175495e-38) || (constValue >= 1.175495e-38 && constValue <= 3.402823e+38) || constValue == 0.0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        default:
                            return false;
                    }
                }
                else
                {
                    // A "Default" row is remembered, but the loop continues. A row for
                    // GlobalFunctions.CurrentPLC replaces it and ends the loop. If neither exists,
                    // plcTypeRowDefault stays null, the call below throws into the catch, and the
                    // result is false.
                    foreach (DSInstructionTagRange.PLCTypeRow plcTypeRow_a in plcTypeRow)
                    {
                        if (plcTypeRow_a.Value.Equals("Default"))
                        {
                            plcTypeRowDefault = plcTypeRow_a;
                        }

                        if (plcTypeRow_a.Value == GlobalFunctions.CurrentPLC)
                        {
                            plcTypeRowDefault = plcTypeRow_a;
                            break;
                        }
                    }

                    // Data-type rows use the same preference. If no row matches, instMin and
                    // instMax stay 0, so only a value of 0 passes.
                    foreach (DSInstructionTagRange.DataTypeRow dataTypeRow_a in plcTypeRowDefault.GetDataTypeRows())
                    {
                        if (dataTypeRow_a.Value.Equals("Default"))
                        {
                            dataTypeRow = dataTypeRow_a;
                        }

                        if (dataTypeRow_a.Value.Equals(dataType.ToString()))
                        {
                            dataTypeRow = dataTypeRow_a;
                            break;
                        }
                    }

                    if (dataTypeRow != null)
                    {
                        instMin = dataTypeRow.Min;
                        // For instruction 1250 on the one controller name compared here, the
                        // maximum is fixed at 4 instead of the row's Max.
                        const int instIDTimer1250 = 1250;
                        if (instIDTimer1250.ToString().Equals(instructionID) && GlobalFunctions.CurrentPLC.Equals("FT1A-12"))
                        {
                            instMax = 4;
                        }
                        else
                        {
                            instMax = dataTypeRow.Max;
                        }
                    }
                }

                // Bounds are inclusive. Non-Float values must also be whole, so 12.5 inside the
                // limits fails; Float values pass on the range test alone.
                if ((constValue >= instMin) && (constValue <= instMax))
                {
                    if (!dataType.Equals(EnumDataTypes.Float))
                    {
                        return (constValue % 1 == 0);
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Function to Validate OPerands
        /// </summary>
        /// <param name="instructionID"></param>
        /// <param name="allocationNumber"></param>
        /// <param name="operandNumber"></param>
        /// <param name="dataType"></param>
        /// <param name="isRepeatChecked"></param>
        /// <param name="repeatCount"></param>
        /// <returns></returns>
        public int ValidateOperand(string instructionID, string allocationNumber, int operandNumber,
            EnumDataTypes dataType, bool isRepeatChecked, int repeatCount)
        {
            // Runs ValidateInstructionAllocationNumber and, on Success, checks how far the operand
            // extends. The extent multiplies the repeat count (used only when isRepeatChecked is
            // set and the count is positive) by the row's NoOccupiedOperands (used only when
            // positive). Repeat 4 with 2 occupied operands gives 8. Only an extent above 1 calls
            // OperandRangeCheck, using the data type resolved from the row, and a failure there
            // gives AllocationNumberRange. Exceptions give UnexpectedError here, unlike the
            // AllocationNumberInvalid used inside IsOperandValidForInstruction.
            ConfigurationManager configurationManager = ConfigurationManager.Instance;
            int validateResponse = (int)EnumValidationResult.Success;

            try
            {
                validateResponse = (int)EnumValidationResult.Success;
                validateResponse = ValidateInstructionAllocationNumber(allocationNumber, instructionID, operandNumber.ToString(), dataType);
                if (validateResponse == (int)EnumValidationResult.Success)
                {
                    if (instructionID == "1273" && GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.UmacroArgument)
                    {
                        //Special handling to avoid inserting error block since the instruction uses the operand 1 data.
                        return validateResponse;
                    }

                    int count = 0;
                    DSInstructionTagRange.AllocationNumberRow alloRow = configurationManager.GetValidAllocationNumbers(instructionID, operandNumber.ToString(), dataType);
                    if (alloRow != null && !alloRow.IsNoOccupiedOperandsNull())
                    {
                        // Convert.ToInt32 reads the column value. A null row or null column leaves
                        // count at 0, which counts as 1 below.
                        count = Convert.ToInt32(alloRow.NoOccupiedOperands);
                    }

                    int rangeCheckCount = 1;
                    rangeCheckCount *= isRepeatChecked && repeatCount > 0 ? repeatCount : 1;
                    rangeCheckCount *= count > 0 ? count : 1;

                    // An extent of exactly 1 needs no range check beyond the one the instruction
                    // check already made.
                    if (rangeCheckCount > 1)
                    {
                        dataType = GetDataTypeFromOperand(instructionID, operandNumber, dataType, configurationManager);
                        if (!OperandRangeCheck(allocationNumber, dataType, (uint)rangeCheckCount))
                        {
                            validateResponse = (int)EnumValidationResult.AllocationNumberRange;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return (int)EnumValidationResult.UnexpectedError;
            }
            return validateResponse;
        }

        /// <summary>
        /// Public entry that supplies the ConfigurationManager singleton to the private overload.
        /// </summary>
        public static EnumDataTypes GetDataTypeFromOperand(string instructionID, int operandNumber, EnumDataTypes dataType)
        {
            ConfigurationManager configurationManager = ConfigurationManager.Instance;
            return GetDataTypeFromOperand(instructionID, operandNumber, dataType, configurationManager);
        }

        private static EnumDataTypes GetDataTypeFromOperand(string instructionID, int operandNumber, EnumDataTypes dataType, ConfigurationManager configurationManager)
        {
            // Maps the row's DataType text to an enum value using the same names as
            // IsOperandValidForInstruction. Here, though, unknown text and "Instruction" both keep
            // the caller's data type instead of becoming NoDataType. A null row throws
            // NullReferenceException to the caller, and ValidateOperand turns that into
            // UnexpectedError.
            DSInstructionTagRange.AllocationNumberRow alloRow = configurationManager.GetValidAllocationNumbers(instructionID, operandNumber.ToString(), dataType);
            if (!alloRow.IsDataTypeNull())
            {
                switch (alloRow.DataType)
                {
                    case "Instruction":
                        break;
                    case "Word":
                        dataType = EnumDataTypes.Word;
                        break;
                    case "Integer":
                        dataType = EnumDataTypes.Integer;
                        break;
                    case "Double":
                        dataType = EnumDataTypes.Double;
                        break;
                    case "Long":
                        dataType = EnumDataTypes.Long;
                        break;
                    case "Float":
                        dataType = EnumDataTypes.Float;
                        break;
                    case "Bit":
                        dataType = EnumDataTypes.Bit;
                        break;
                    case "Address":
                        dataType = EnumDataTypes.Address;
                        break;
                    default:
                        break;
                }
            }
            return dataType;
        }

        public int CheckDependency(string instructionID, EnumDataTypes datatype, string allocationNumber,
                                                                        string depAllocationNumber, int operandNumber, int depOperandNumber)
        {
            // Checks that an operand's extent, given by the value of another constant operand of
            // the same instruction, stays inside the PLC ranges. The dependent operand is used
            // only when it is a constant that itself validates; otherwise nothing is checked and
            // Success is returned. Its value is read as hex after a leading "$" and as decimal
            // otherwise, and a dot gives OperandInvalidInInstructionStep. That value then becomes
            // the repeat count for OperandRangeCheck, adjusted by instruction ID.
            const int instructionID1123 = 1123;
            const int instructionID1176 = 1176;
            const int instructionID1177 = 1177;
            const int instructionID1199 = 1199;
            const int instructionID1201 = 1201;
            const int instructionID1202 = 1202;
            const int instructionID1208 = 1208;
            const int instructionID1217 = 1217;
            const int instructionID1218 = 1218;

            List<int> dependentValueList = new List<int>();
            int registerCount;

            if ((EnumOperandTypes.Constant == GlobalFunctions.GetOperandType(depAllocationNumber) &&
                ValidateInstructionAllocationNumber(depAllocationNumber, instructionID,
                depOperandNumber.ToString(), datatype) == (int)EnumValidationResult.Success))
            {
                string tempAlloNumber = depAllocationNumber;
                if (tempAlloNumber[0] == '$')
                {
                    dependentValueList.Add(GlobalFunctions.HexToInt(tempAlloNumber.Substring(1)));
                }
                else
                {
                    //The dependent operand can't be a floating value
                    if (tempAlloNumber.IndexOf('.') != -1)
                    {
                        return (int)EnumValidationResult.OperandInvalidInInstructionStep;
                    }
                    else
                    {
                        dependentValueList.Add(Int32.Parse(tempAlloNumber.ToString()));
                    }
                }
            }

            registerCount = dependentValueList.Count;

            if (registerCount > 0)
            {
                int number = dependentValueList[0];
                int instID = Convert.ToInt32(instructionID);

                switch (instID)
                {
                    // With the single value collected above, this ID checks a count of 2.
                    case instructionID1123:
                        if (registerCount > 1)
                        {
                            number = dependentValueList[0] * dependentValueList[1] + 2;
                        }
                        else
                        {
                            number = 2;
                        }
                        break;

                    case instructionID1176:
                    case instructionID1177:
                    case instructionID1199:
                    case instructionID1201:
                    case instructionID1202:
                    case instructionID1217:
                    case instructionID1218:
                        // For these IDs, the data type comes from the operand's row. Three of them
                        // also add one to the constant, so a value of 10 checks a count of 11.
                        ConfigurationManager configurationManager = ConfigurationManager.Instance;
                        datatype = GetDataTypeFromOperand(instructionID, operandNumber, datatype, configurationManager);
                        if (instID == instructionID1176 || instID == instructionID1177 || instID == instructionID1218)
                        {
                            number = dependentValueList[0] + 1;
                        }
                        break;

                    case instructionID1208:
                        number = dependentValueList[0] + 1;
                        break;
                }

                // For IDs without a case, the constant itself is passed as the repeat count.
                if (!OperandRangeCheck(allocationNumber, datatype, (uint)number))
                {
                    return (int)EnumValidationResult.AllocationNumberRange;
                }
            }
            return (int)EnumValidationResult.Success;
        }

        /// <summary>
        /// Function to Check for Sum between OPerands.
        /// </summary>
        /// <param name="operandS1"></param>
        /// <param name="operandS2"></param>
        /// <returns></returns>
        public int ValidateSumForOpenNet(string operandS1, string operandS2)
        {
            // Requires both operands to be of the same type, and for timers and counters the same
            // contact, current or preset form. It then requires the left number to be strictly
            // below the right. Numbers 10 and 20 give Success, 20 and 20 give
            // RightOperandNotGreaterThanLeftOperand, and operands of different types give
            // OperandError.
            EnumOperandTypes type1 = GlobalFunctions.GetOperandType(operandS1);
            EnumOperandTypes type2 = GlobalFunctions.GetOperandType(operandS2);

            if (type1 != type2)
            {
                return (int)EnumValidationResult.OperandError;
            }

            if (type1 == EnumOperandTypes.Timer || type1 == EnumOperandTypes.Counter)
            {
                EnumOperandTypes operandType = GlobalFunctions.GetTimerCounterType(operandS1);
                EnumOperandTypes operandType2 = GlobalFunctions.GetTimerCounterType(operandS2);

                if (operandType != operandType2)
                {
                    return (int)EnumValidationResult.OperandError;
                }
            }
            if (GlobalFunctions.GetAllocationNumberValue(operandS1) < GlobalFunctions.GetAllocationNumberValue(operandS2))
            {
                return (int)EnumValidationResult.Success;
            }
            return (int)EnumValidationResult.RightOperandNotGreaterThanLeftOperand;
        }

        /// <summary>
        /// Appends the start and end of each range for the type to the given lists. Counter and
        /// timer current and preset values use the Counter and Timer ranges.
        /// </summary>
        public void GetPLCTagRange(EnumOperandTypes operandType, ref List<int> min, ref List<int> max)
        {
            // The two lists are parallel: index i of min and max describes one range. They are
            // appended to, never cleared, so a caller that passes non-empty lists keeps its
            // earlier values in front.
            List<PLCRange> tagRangeList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            int count = tagRangeList.Count;
            for (int i = 0; i < count; i++)
            {
                if (tagRangeList[i].OperandType == operandType)
                {
                    GetMinAndMaxRangeValues(min, max, tagRangeList, i);
                }
                else if (tagRangeList[i].OperandType == EnumOperandTypes.Counter &&
                    (operandType == EnumOperandTypes.CounterCurrent || operandType == EnumOperandTypes.CounterPreset))
                {
                    GetMinAndMaxRangeValues(min, max, tagRangeList, i);
                }
                else if (tagRangeList[i].OperandType == EnumOperandTypes.Timer &&
                    (operandType == EnumOperandTypes.TimerCurrent || operandType == EnumOperandTypes.TimerPreset))
                {
                    GetMinAndMaxRangeValues(min, max, tagRangeList, i);
                }
            }
        }

        private static void GetMinAndMaxRangeValues(List<int> min, List<int> max, List<PLCRange> tagRangeList, int index)
        {
            // An entry is skipped only when its start equals the last start appended, so only
            // adjacent duplicates are dropped; ranges starting at 0, 0 and 1000 give min [0,
            // 1000]. The bounds are cast to int.
            if (min.Count == 0)
            {
                min.Add((int)tagRangeList[index].StartRange);
                max.Add((int)tagRangeList[index].EndRange);
            }
            else if (min[min.Count - 1] != (int)tagRangeList[index].StartRange)
            {
                min.Add((int)tagRangeList[index].StartRange);
                max.Add((int)tagRangeList[index].EndRange);
            }
        }

        /// <summary>
        /// Get new allocation number by incrementing or decrementing
        /// by the step value passed.
        /// </summary>
        /// <param name="allocationNumber">Current allocation number.</param>
        /// <param name="incrementValue">value to increment / decrement.</param>
        /// <returns></returns>
        public string GetNewAllocNumberForIncrementDecrement(string allocationNumber, int incrementValue)
        {
            // Moves the address by incrementValue, decrementing for negative values. The move is
            // kept only when ValidateAllocationNumberByPLCRange returns 1 for the new address;
            // otherwise the original text comes back, so a step past the last address leaves the
            // operand unchanged. The accepted text is the normalized form written back through
            // ref. Null or empty input gives an empty string.
            string returnValue = string.Empty;

            if (!string.IsNullOrEmpty(allocationNumber))
            {
                string newAllocationNumber = string.Empty;
                if (incrementValue < 0)
                {
                    newAllocationNumber = GlobalFunctions.DecrementOperand(
                        allocationNumber, (uint)-incrementValue);
                }
                else
                {
                    newAllocationNumber = GlobalFunctions.IncrementOperand(
                        allocationNumber, (uint)incrementValue);
                }

                if (1 == ValidateAllocationNumberByPLCRange(
                    GlobalFunctions.CurrentPLC, ref newAllocationNumber))
                {
                    returnValue = newAllocationNumber;
                }
                else
                {
                    returnValue = allocationNumber;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Function to validate operand of IOREF
        /// </summary>
        /// <param name="instructionID"></param>
        /// <param name="dataType"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public int ValidateOperandOfIOREF(string instructionID, EnumDataTypes dataType, string allocationNumber)
        {
            // Empty text is accepted as Success. The octal and text checks run before the type
            // switch, with the type character tested before validity. Constants are refused.
            // Inputs and outputs are compared only with the highest value among the ranges
            // PLCTypeDependentFunctionality reports, returning 0 up to that value and 1 above it.
            // Enumerable.Max throws InvalidOperationException when that sequence is empty. Types
            // not listed give AllocationNumberRange.
            ConfigurationManager configurationManager = ConfigurationManager.Instance;

            if (allocationNumber.Equals(string.Empty))
            {
                return (int)EnumValidationResult.Success;
            }

            EnumOperandTypes iType = GlobalFunctions.GetOperandType(allocationNumber);

            if (GlobalFunctions.ShouldBeInTalviniaOctalFormat(iType) && !GlobalFunctions.IsInTalviniaOctalFormat(allocationNumber))
            {
                return (int)EnumValidationResult.InvalidTalviniaOctalAllocation;
            }

            if (iType != EnumOperandTypes.Constant)
            {
                if (!GlobalFunctions.IsTypeCharacterValid(allocationNumber))
                {
                    return (int)EnumValidationResult.AllocationNumberTypeCharacterInvalid;
                }

                if (!GlobalFunctions.IsValidAllocationNumber(allocationNumber))
                {
                    return (int)EnumValidationResult.AllocationNumberInvalid;
                }
            }

            switch (iType)
            {
                case EnumOperandTypes.Constant:
                    return (int)EnumValidationResult.AllocationNumberInvalid;
                case EnumOperandTypes.InputRelay:
                    {
                        int operand = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                        int maxInputRange = Enumerable.Max(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForIOREFable());

                        int invalid = 0;
                        if (operand > maxInputRange)
                        {
                            invalid = 1;
                        }
                        return invalid;
                    }
                case EnumOperandTypes.OutputRelay:
                    {
                        int operand = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                        int maxOutputRange = Enumerable.Max(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForIOREFable());

                        int invalid = 0;
                        if (operand > maxOutputRange)
                        {
                            invalid = 1;
                        }

                        return invalid;
                    }
                // Macro arguments need the feature enabled and a number of 1 to 100 inclusive.
                // Local devices need only the feature and then give AllocationNumberRange.
                case EnumOperandTypes.UmacroArgument:
                    if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                    {
                        return (int)EnumValidationResult.AllocationNumberInvalid;
                    }
                    {
                        int operand = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                        if (!(1 <= operand && operand <= 100))
                        {
                            return (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                    }
                    return (int)EnumValidationResult.Success;
                case EnumOperandTypes.UmacroLocalDevice:
                    if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                    {
                        return (int)EnumValidationResult.AllocationNumberInvalid;
                    }
                    return (int)EnumValidationResult.AllocationNumberRange;
                default:
                    return (int)EnumValidationResult.AllocationNumberRange;
            }
        }

        /// <summary>
        /// Checks a plain number against the cached TagRangeList, choosing the table by
        /// exactOperandType. originalOperandType matters only for precise data registers and link
        /// register bits. Types without a case, including TimerPreset and CounterPreset, give
        /// false.
        /// </summary>
        public bool ValidateAllocationNumber(EnumOperandTypes exactOperandType, EnumOperandTypes originalOperandType, int allocationNumber)
        {
            if (tagRangeList == null)
            {
                // Loaded on first use and kept until ClearStaticTagRangeList.
                tagRangeList = ConfigurationManager.Instance.GetTagRange();
            }

            bool returnValue = false;
            switch (exactOperandType)
            {
                case EnumOperandTypes.InputRelay:
                    if (tagRangeList.Input.Length != 0)
                    {
                        for (int i = 0; i < tagRangeList.Input.Length; i++)
                        {
                            // For input, output, internal and ASI relays, the first special module
                            // loop and link registers, a last digit of 8 or 9 ends the loop with
                            // false regardless of the isTalviniaOctetNumber flag. So 18 is refused
                            // while 17 can pass.
                            if (allocationNumber % 10 > 7)
                            {
                                break;
                            }
                            if (tagRangeList.Input[i].StartRange <= allocationNumber && tagRangeList.Input[i].EndRange >= allocationNumber)
                            {
                                returnValue = true;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.OutputRelay:
                    if (tagRangeList.Output.Length != 0)
                    {
                        for (int j = 0; j < tagRangeList.Output.Length; j++)
                        {
                            if (allocationNumber % 10 > 7)
                            {
                                break;
                            }
                            if (tagRangeList.Output[j].StartRange <= allocationNumber && tagRangeList.Output[j].EndRange >= allocationNumber)
                            {
                                returnValue = true;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.InternalRelay:
                    if (tagRangeList.InternalRelay.Length != 0)
                    {
                        for (int i = 0; i < tagRangeList.InternalRelay.Length; i++)
                        {
                            if (allocationNumber % 10 > 7)
                            {
                                break;
                            }
                            if (tagRangeList.InternalRelay[i].StartRange <= allocationNumber && tagRangeList.InternalRelay[i].EndRange >= allocationNumber)
                            {
                                returnValue = true;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.AsiInternalRelay:
                    for (int i = 0; i < tagRangeList.AsiInternalRelay.Length; i++)
                    {
                        if (allocationNumber % 10 > 7)
                        {
                            break;
                        }
                        if (tagRangeList.AsiInternalRelay[i].StartRange <= allocationNumber && tagRangeList.AsiInternalRelay[i].EndRange >= allocationNumber)
                        {
                            returnValue = true;
                        }
                    }
                    break;
                case EnumOperandTypes.InternalRelayOfSpecialModule:
                    for (int i = 0; i < tagRangeList.SpecialInternalRelay.Length; i++)
                    {
                        if (allocationNumber % 10 > 7)
                        {
                            break;
                        }
                        if (tagRangeList.SpecialInternalRelay[i].StartRange <= allocationNumber &&
                            tagRangeList.SpecialInternalRelay[i].EndRange >= allocationNumber)
                        {
                            returnValue = true;
                            break;
                        }
                    }
                    // The read-only special relays are tested after the special ones and can
                    // change the result: an octal-flagged entry with last digit 8 or 9 sets false,
                    // and a match sets true.
                    for (int i = 0; i < tagRangeList.ReadOnlySpecialInternalRelay.Length; i++)
                    {
                        if (tagRangeList.ReadOnlySpecialInternalRelay[i].isTalviniaOctetNumber && allocationNumber % 10 > 7)
                        {
                            returnValue = false;
                            break;
                        }
                        if (tagRangeList.ReadOnlySpecialInternalRelay[i].StartRange <= allocationNumber &&
                            tagRangeList.ReadOnlySpecialInternalRelay[i].EndRange >= allocationNumber)
                        {
                            returnValue = true;
                        }
                    }
                    break;
                case EnumOperandTypes.ShiftRegister:
                    if (tagRangeList.ShiftRegister.Length != 0)
                    {
                        for (int i = 0; i < tagRangeList.ShiftRegister.Length; i++)
                        {
                            if (tagRangeList.ShiftRegister[i].StartRange <= allocationNumber &&
                                tagRangeList.ShiftRegister[i].EndRange >= allocationNumber)
                            {
                                returnValue = true;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.Timer:
                // Timer current values share the Timer ranges; counter current values likewise
                // share the Counter ranges below.
                case EnumOperandTypes.TimerCurrent:
                    if (tagRangeList.Timer.Length != 0)
                    {
                        for (int i = 0; i < tagRangeList.Timer.Length; i++)
                        {
                            if (tagRangeList.Timer[i].StartRange <= allocationNumber &&
                                tagRangeList.Timer[i].EndRange >= allocationNumber)
                            {
                                returnValue = true;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.CounterCurrent:
                    if (tagRangeList.Counter.Length != 0)
                    {
                        for (int i = 0; i < tagRangeList.Counter.Length; i++)
                        {
                            if (tagRangeList.Counter[i].StartRange <= allocationNumber &&
                                tagRangeList.Counter[i].EndRange >= allocationNumber)
                            {
                                returnValue = true;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.DataRegister:
                    if (tagRangeList.DataRegister.Length != 0)
                    {
                        for (int i = 0; i < tagRangeList.DataRegister.Length; i++)
                        {
                            if (tagRangeList.DataRegister[i].StartRange <= allocationNumber &&
                                tagRangeList.DataRegister[i].EndRange >= allocationNumber)
                            {
                                // A precise data register address inside a plain data register
                                // range is refused unless the PLC is one of the two types tested
                                // here. Either way, the loop stops at the first range holding the
                                // number.
                                if (originalOperandType == EnumOperandTypes.PreciseDataRegister && !GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) && !GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                                {
                                    returnValue = false;
                                    break;
                                }
                                returnValue = true;
                                break;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.AsiDataRegister:
                    for (int i = 0; i < tagRangeList.AsiDataRegister.Length; i++)
                    {
                        if (tagRangeList.AsiDataRegister[i].StartRange <= allocationNumber &&
                            tagRangeList.AsiDataRegister[i].EndRange >= allocationNumber)
                        {
                            returnValue = true;
                            break;
                        }
                    }
                    break;
                case EnumOperandTypes.ExtendedDataRegister:
                    for (int i = 0; i < tagRangeList.ExtendedDataRegister.Length; i++)
                    {
                        if (tagRangeList.ExtendedDataRegister[i].StartRange <= allocationNumber &&
                            tagRangeList.ExtendedDataRegister[i].EndRange >= allocationNumber)
                        {
                            returnValue = true;
                            break;
                        }
                    }
                    break;
                case EnumOperandTypes.SpecialDataRegister:
                    for (int i = 0; i < tagRangeList.SpecialDataRegister.Length; i++)
                    {
                        if (tagRangeList.SpecialDataRegister[i].StartRange <= allocationNumber &&
                            tagRangeList.SpecialDataRegister[i].EndRange >= allocationNumber)
                        {
                            returnValue = true;
                            break;
                        }
                    }
                    break;
                case EnumOperandTypes.ExtraDataRegister:
                    if (GlobalFunctions.IsEnableExtraDataRegister)
                    {
                        for (int i = 0; i < tagRangeList.ExtraDataRegister.Length; i++)
                        {
                            if (tagRangeList.ExtraDataRegister[i].StartRange <= allocationNumber && tagRangeList.ExtraDataRegister[i].EndRange >= allocationNumber)
                            {
                                returnValue = true;
                                break;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.LinkRegister:
                    if (tagRangeList.LinkRegister.Length != 0)
                    {
                        for (int i = 0; i < tagRangeList.LinkRegister.Length; i++)
                        {
                            if (allocationNumber % 10 > 7)
                            {
                                break;
                            }

                            if (tagRangeList.LinkRegister[i].StartRange <= allocationNumber && tagRangeList.LinkRegister[i].EndRange >= allocationNumber)
                            {
                                // Link register bit addresses likewise pass only on the PLC type
                                // tested here. The loop continues, so a later range can still set
                                // the result.
                                if (originalOperandType == EnumOperandTypes.LinkRegisterBit && !GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                                {
                                    returnValue = false;
                                }
                                else
                                {
                                    returnValue = true;
                                }
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.NonRetentiveDataRegister:
                    for (int i = 0; i < tagRangeList.NonRetentiveDataRegister.Length; i++)
                    {
                        if (tagRangeList.NonRetentiveDataRegister[i].StartRange <= allocationNumber && tagRangeList.NonRetentiveDataRegister[i].EndRange >= allocationNumber)
                        {
                            returnValue = true;
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }
            return returnValue;
        }

        public void ClearStaticTagRangeList()
        {
            // The next ValidateAllocationNumber call reloads the ranges from ConfigurationManager.
            tagRangeList = null;
        }

        /// <summary>
        /// Checks whether the device type is allowed for the operand of the instruction.
        /// </summary>
        /// <param name="instructionID">Instruction ID</param>
        /// <param name="instructionDataType">data type of the instruction</param>
        /// <param name="operandType">device type</param>
        /// <param name="operandID">Operand ID</param>
        /// <returns>0 : device type is valid, otherwise the validation error.</returns>
        public int IsDeviceTypeValidForInstruction(string instructionID, EnumDataTypes instructionDataType, EnumOperandTypes operandType, string operandID)
        {
            // Answers only whether the device type is allowed for the operand, without range
            // checks, using the same row lookup and data-type mapping as
            // IsOperandValidForInstruction. Its indirect-address case calls this with the device
            // part's type. The relay and data register groups pass when any table in the group is
            // allowed, whatever the exact type. Types without a case, such as IndexRegister and
            // IndirectDevice, and any exception, give AllocationNumberInvalid.
            try
            {
                DSInstructionTagRange.AllocationNumberRow alloRow = ConfigurationManager.Instance.GetValidAllocationNumbers(instructionID, operandID, instructionDataType);
                if (alloRow == null)
                {
                    return (int)EnumValidationResult.UnexpectedError;
                }

                // A non-numeric ID throws here and ends as AllocationNumberInvalid.
                int instructionid = int.Parse(instructionID);

                if (operandType != EnumOperandTypes.Constant ||
                    (operandType == EnumOperandTypes.Constant && instructionDataType == EnumDataTypes.NoDataType) ||
                    instructionid == 1237 || instructionid == 1236 || instructionid == 1120 || instructionid == 1175 || instructionid == 1193)
                {
                    if (!alloRow.IsDataTypeNull())
                    {
                        switch (alloRow.DataType)
                        {
                            case "Instruction":
                                break;
                            case "Word":
                                instructionDataType = EnumDataTypes.Word;
                                break;
                            case "Integer":
                                instructionDataType = EnumDataTypes.Integer;
                                break;
                            case "Double":
                                instructionDataType = EnumDataTypes.Double;
                                break;
                            case "Long":
                                instructionDataType = EnumDataTypes.Long;
                                break;
                            case "Float":
                                instructionDataType = EnumDataTypes.Float;
                                break;
                            case "Bit":
                                instructionDataType = EnumDataTypes.Bit;
                                break;
                            case "Address":
                                instructionDataType = EnumDataTypes.Address;
                                break;
                            default:
                                instructionDataType = EnumDataTypes.NoDataType;
                                break;
                        }
                    }
                }

                switch (operandType)
                {
                    case EnumOperandTypes.FB:
                        return (!alloRow.IsFunctionBlockNull() && alloRow.FunctionBlock.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.ThousandPoint:
                        return (!alloRow.IsAnalogInputNull() && alloRow.AnalogInput.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.InputRelay:
                        return (!alloRow.IsInputNull() && alloRow.Input.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.OutputRelay:
                        return (!alloRow.IsOutputNull() && alloRow.Output.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.InternalRelayOfSpecialModule:
                    case EnumOperandTypes.AsiInternalRelay:
                    case EnumOperandTypes.ReadOnlySpecialInternalRelay:
                        if (alloRow.IsInternalRelayNull() && alloRow.IsAsiInternalRelayNull() &&
                            alloRow.IsSpecialInternalRelayNull() && alloRow.IsReadOnlySpecialInternalRelayNull())
                        {
                            return (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        if ((!alloRow.IsInternalRelayNull() && alloRow.InternalRelay.Equals("Yes")) ||
                            (!alloRow.IsAsiInternalRelayNull() && alloRow.AsiInternalRelay.Equals("Yes")) ||
                            (!alloRow.IsSpecialInternalRelayNull() && alloRow.SpecialInternalRelay.Equals("Yes")) ||
                            (!alloRow.IsReadOnlySpecialInternalRelayNull() && alloRow.ReadOnlySpecialInternalRelay.Equals("Yes")))
                        {
                            return (int)EnumValidationResult.Success;
                        }
                        return (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.Timer:
                        return (!alloRow.IsTimerContactNull() && alloRow.TimerContact.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.TimerCurrent:
                        return (!alloRow.IsTimerCurrentNull() && alloRow.TimerCurrent.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.TimerPreset:
                        return (!alloRow.IsTimerPresetNull() && alloRow.TimerPreset.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.Counter:
                        return (!alloRow.IsCounterContactNull() && alloRow.CounterContact.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.CounterCurrent:
                        return (!alloRow.IsCounterCurrentNull() && alloRow.CounterCurrent.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.CounterPreset:
                        return (!alloRow.IsCounterPresetNull() && alloRow.CounterPreset.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.ShiftRegister:
                        return (!alloRow.IsShiftRegisterNull() && alloRow.ShiftRegister.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.SpecialDataRegister:
                    case EnumOperandTypes.ExtendedDataRegister:
                    case EnumOperandTypes.AsiDataRegister:
                    case EnumOperandTypes.DataRegister:
                    case EnumOperandTypes.PreciseDataRegister:
                    case EnumOperandTypes.NonRetentiveDataRegister:
                        bool skipBitTypeCheck = false;
                        // Same instruction list and operator precedence as in
                        // IsOperandValidForInstruction.
                        if (((instructionid == 1201) || (instructionid == 1202)) && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)
                            || ((instructionid == 1176) || (instructionid == 1177)) || (instructionid == 1199))
                        {
                            if (instructionDataType == EnumDataTypes.Bit)
                            {
                                if (operandType == EnumOperandTypes.PreciseDataRegister)
                                {
                                    return (int)EnumValidationResult.AllocationNumberInvalid;
                                }
                                skipBitTypeCheck = true;
                            }
                        }

                        if (!skipBitTypeCheck &&
                            (((operandType == EnumOperandTypes.PreciseDataRegister) && (instructionDataType != EnumDataTypes.Bit)) ||
                            ((operandType != EnumOperandTypes.PreciseDataRegister) && (instructionDataType == EnumDataTypes.Bit))))
                        {
                            return (int)EnumValidationResult.AllocationNumberInvalid;
                        }

                        if (alloRow.IsDataRegisterNull() && alloRow.IsAsiDataRegisterNull() && alloRow.IsExtendedDataRegisterNull() && alloRow.IsSpecialDataRegisterNull())
                        {
                            return (int)EnumValidationResult.AllocationNumberInvalid;
                        }
                        if ((!alloRow.IsDataRegisterNull() && alloRow.DataRegister.Equals("Yes")) ||
                            (!alloRow.IsAsiDataRegisterNull() && alloRow.AsiDataRegister.Equals("Yes")) ||
                            (!alloRow.IsExtendedDataRegisterNull() && alloRow.ExtendedDataRegister.Equals("Yes")) ||
                            (!alloRow.IsSpecialDataRegisterNull() && alloRow.SpecialDataRegister.Equals("Yes")))
                        {
                            return (int)EnumValidationResult.Success;
                        }
                        // The extra and non-retentive columns are looked at only when none of the
                        // first four allowed the operand.
                        if (!alloRow.IsExtraDataRegisterNull() && alloRow.ExtraDataRegister.Equals("Yes"))
                        {
                            if (!GlobalFunctions.IsEnableExtraDataRegister)
                            {
                                // Datatype of Extra Data Register is not valid for instruction
                                return (int)EnumValidationResult.ExtraDataRegistersFC5ADataType;
                            }
                            return (int)EnumValidationResult.Success;
                        }
                        if (!alloRow.IsNonRetentiveDataRegisterNull() && alloRow.NonRetentiveDataRegister.Equals("Yes"))
                        {
                            return (int)EnumValidationResult.Success;
                        }
                        // With no allowed column, this group returns AllocationNumberRange rather
                        // than AllocationNumberInvalid.
                        return (int)EnumValidationResult.AllocationNumberRange;

                    case EnumOperandTypes.LinkRegister:
                    case EnumOperandTypes.LinkRegisterBit:
                        bool skipLinkBitTypeCheck = false;
                        if (((instructionid == 1176) || (instructionid == 1177)) && instructionDataType == EnumDataTypes.Bit)
                        {
                            if (operandType == EnumOperandTypes.LinkRegisterBit)
                            {
                                return (int)EnumValidationResult.AllocationNumberInvalid;
                            }
                            skipLinkBitTypeCheck = true;
                        }

                        if (!skipLinkBitTypeCheck &&
                            (((operandType == EnumOperandTypes.LinkRegisterBit) && (instructionDataType != EnumDataTypes.Bit)) ||
                            ((operandType != EnumOperandTypes.LinkRegisterBit) && (instructionDataType == EnumDataTypes.Bit))))
                        {
                            return (int)EnumValidationResult.AllocationNumberInvalid;
                        }

                        return (!alloRow.IsLinkRegisterNull() && alloRow.LinkRegister.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.Constant:
                        DSInstructionTagRange.ConstantRow constantRow = GetConstantRange(instructionID, operandID);
                        return (constantRow != null && constantRow.Value.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.UmacroArgument:
                        return (!alloRow.IsUmacroArgumentNull() && alloRow.UmacroArgument.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    case EnumOperandTypes.UmacroLocalDevice:
                        return (!alloRow.IsUmacroLocalDeviceNull() && alloRow.UmacroLocalDevice.Equals("Yes")) ?
                            (int)EnumValidationResult.Success : (int)EnumValidationResult.AllocationNumberInvalid;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
            return (int)EnumValidationResult.AllocationNumberInvalid;
        }

        /// <summary>
        /// Gets the list of operands the given operand depends on.
        /// </summary>
        /// <param name="instructionID"></param>
        /// <param name="operandNumber"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public List<int> GetDependentOperandList(string instructionID, string operandNumber, EnumDataTypes dataType)
        {
            // Passes straight through to ConfigurationManager.GetDependentOperand, which defines
            // the list's contents.
            return ConfigurationManager.Instance.GetDependentOperand(instructionID, operandNumber, dataType);
        }
    }

    /// <summary>
    /// Results of TagValidator.ValidateAllocationNumberByPLCRange.
    /// </summary>
    public enum EnumAllocationNumberRetVals
    {
        /// <summary>No range of the controller holds the number.</summary>
        E_OUT_OF_PLC_OPERAND_RANGE = 0,
        /// <summary>The number is in a range of the controller.</summary>
        E_SUCCESS = 1,
        /// <summary>Not a valid address of an octal-numbered range, or a bad bit part.</summary>
        E_INVALID_ORIGIN_AND_ORIGIN_BASE = 2,
        /// <summary>The controller has no device of this type character.</summary>
        E_INVALID_TYPE_CHARACTER = 3,
    }
}
