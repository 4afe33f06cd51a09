/*
 * Converts a ladder rung element from another PLC model's instruction set into a form the current
 * PLC accepts, and rebuilds a program's Modbus master code blocks. ConvertInstruction switches on
 * the source coil type and does one of three things: builds a new element and copies or remaps
 * operands into it, clones the element, or only writes a message. It reports notes and errors to
 * the caller through strMessage and returns null whenever no replacement element is produced.
 * ConvertModbusMasterInstruction clears the program's Modbus code table and refills it with one
 * byte block per port key. IsExDataRegisterSettings answers from the stored PLC type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.PLCs
{
    public partial class PLCValteren : PLC
    {
        /// <summary>
        /// This method converts the FC4A instruction into a rungelement of FC5A type.
        /// </summary>
        /// <param name="rungElement">FC4A rungelement to be converted</param>
        /// <returns>FC5A type rungelement</returns>
        public override IRungElement ConvertInstruction(IRungElement rungElement, ref string strMessage, ISymbolTable symbolTable,EnumPLCTypes oldPLCType)
        {
            // Stays null in every branch that only writes a message (blocked models, SEND/RECV,
            // the FC6A clock path, unsupported PLC families), so the caller gets null there even
            // when strMessage has been set.
            IRungElement newRungElement = null;
            IConfigurationManager configManager = ConfigurationManager.Instance;
            int operandCount = rungElement.GetOperandList().Count;
            // Any coil type not listed below falls to the default case and returns null with
            // strMessage untouched.
            switch (rungElement.GetCoilType())
            {
                case (int)EnumCoilType.PULS: // PULS
                    // If the current PLC string matches any of these six model names, no element
                    // is built. Only CONVERSION_ERROR_020, formatted with the source symbol name,
                    // is written, and the method returns null.
                    if (GlobalFunctions.CurrentPLC.Equals("FC4A-C10R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC4A-C16R2X") || 
                        GlobalFunctions.CurrentPLC.Equals("FC4A-C24R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C10R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C16R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C24R2X"))
                    {
                        strMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"), rungElement.GetSymbolName());

                    }
                    else
                    {
                        // The new element keeps the source coil type and start position. Operands
                        // 0 and 1 are copied as they are, and slot 2 takes either source operand 2
                        // or source operand 3, depending on the modes the old PLC type supports.
                        newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        newRungElement.SetOperand(0, rungElement.GetOperand(0));
                        newRungElement.SetOperand(1, rungElement.GetOperand(1));
                        // The mode list comes from oldPLCType, the model being converted from, not
                        // from the current PLC.
                        var lstMode = PLCTypeDependentFunctionality.GetInstance(oldPLCType).GetSupportedModeListForPULS();
                        // The source supports only TwoMode, so operand 2 maps straight across and
                        // no message is written. If it supports only MultipleMode, operand 3 is
                        // used. Any other list (empty, several modes) falls to communication data
                        // slot 0.
                        if (lstMode.Count == 1 && lstMode.Contains(EnumSupportedModesForPULS.TwoMode))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(2));
                        }
                        else if (lstMode.Count == 1 && lstMode.Contains(EnumSupportedModesForPULS.MultipleMode))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else
                        {
                            // Only the exact string "1" picks operand 2. For example, slot 0 = "0"
                            // or any other value puts source operand 3 into slot 2.
                            if ("1" == rungElement.GetCommunicationData(0))
                            {
                                newRungElement.SetOperand(2, rungElement.GetOperand(2));
                            }
                            else
                            {
                                newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            }
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                    }
                    break;
                case (int)EnumCoilType.PWM: // PWM
                    if (GlobalFunctions.CurrentPLC.Equals("FC4A-C10R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC4A-C16R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC4A-C24R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C10R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C16R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C24R2X"))
                    {
                        strMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"), rungElement.GetSymbolName());

                    }
                    else
                    {
                        newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        newRungElement.SetOperand(0, rungElement.GetOperand(0));
                        newRungElement.SetOperand(1, rungElement.GetOperand(1));
                        // The PWM mode list is also taken from the old PLC type.
                        var lstMode = PLCTypeDependentFunctionality.GetInstance(oldPLCType).GetSupportedModeListForPWM();
                        // A single Single, Multi or Circular mode keeps operand 2 with no message.
                        // A single SingleDutyFineMode uses operand 3. Any other list is decided by
                        // communication data slot 6.
                        if (lstMode.Count == 1 && (lstMode.Contains(EnumSupportedModesForPWM.SingleMode) || lstMode.Contains(EnumSupportedModesForPWM.MultiMode) || lstMode.Contains(EnumSupportedModesForPWM.CircularMode)))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(2));
                        }
                        else if (lstMode.Count == 1 && lstMode.Contains(EnumSupportedModesForPWM.SingleDutyFineMode))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else
                        {
                            // The test is inverted compared with PULS and RAMP: any value other
                            // than "0" (including an unexpected one) picks operand 2, and only "0"
                            // picks operand 3.
                            if ("0" != rungElement.GetCommunicationData(6))
                            {
                                newRungElement.SetOperand(2, rungElement.GetOperand(2));
                            }
                            else
                            {
                                newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            }
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                    }
                    break;
                case (int)EnumCoilType.RAMP: // RAMP
                    if (GlobalFunctions.CurrentPLC.Equals("FC4A-C10R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC4A-C16R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC4A-C24R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C10R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C16R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C24R2X"))
                    {
                        strMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"), rungElement.GetSymbolName());

                    }
                    else
                    {
                        newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        newRungElement.SetOperand(0, rungElement.GetOperand(0));
                        newRungElement.SetOperand(1, rungElement.GetOperand(1));
                        var lstMode = PLCTypeDependentFunctionality.GetInstance(oldPLCType).GetSupportedModeListForRAMP();
                        // Only OneMode keeps operand 2 silently. Only TwoMode shifts to operand 3.
                        // Mixed or empty lists follow communication data slot 0, where "1" means
                        // operand 2.
                        if (lstMode.Count == 1 && lstMode.Contains(EnumSupportedModesForRAMP.OneMode))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(2));
                        }
                        else if (lstMode.Count == 1 && lstMode.Contains(EnumSupportedModesForRAMP.TwoMode))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else
                        {
                            if ("1" == rungElement.GetCommunicationData(0))
                            {
                                newRungElement.SetOperand(2, rungElement.GetOperand(2));
                            }
                            else
                            {
                                newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            }
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                    }
                    break;
                case (int)EnumCoilType.ZRN: // ZRN
                    if (GlobalFunctions.CurrentPLC.Equals("FC4A-C10R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC4A-C16R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC4A-C24R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C10R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C16R2X") ||
                        GlobalFunctions.CurrentPLC.Equals("FC5A-C24R2X"))
                    {
                        strMessage = string.Format(resourceManager.GetMLString("CONVERSION_ERROR_020"), rungElement.GetSymbolName());

                    }
                    else
                    {
                        newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        // The operand list is replaced with a new empty list whose capacity, not
                        // count, is 4, before slots 0 to 3 are set.
                        newRungElement.SetOperandList(new List<OperandStruct>(4));
                        newRungElement.SetOperand(0, rungElement.GetOperand(0));
                        newRungElement.SetOperand(1, rungElement.GetOperand(1));
                        var lstMode = PLCTypeDependentFunctionality.GetInstance(oldPLCType).GetSupportedModeListForZRN();
                        // Mapping for slots 2 and 3: OneMode gives source 2 and 3; TwoMode gives 3
                        // and 4; otherwise data slot 10 = "1" gives 2 and 3, else data slot 0 =
                        // "1" gives 3 and 5, else 3 and 4. Slot 10 is tested before slot 0, so
                        // when both are "1", source operands 2 and 3 are used.
                        if (lstMode.Count == 1 && lstMode.Contains(EnumSupportedModesForZRN.OneMode))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(2));
                            newRungElement.SetOperand(3, rungElement.GetOperand(3));
                        }
                        else if (lstMode.Count == 1 && lstMode.Contains(EnumSupportedModesForZRN.TwoMode))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            newRungElement.SetOperand(3, rungElement.GetOperand(4));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else if ("1" == rungElement.GetCommunicationData(10))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(2));
                            newRungElement.SetOperand(3, rungElement.GetOperand(3));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else if ("1" == rungElement.GetCommunicationData(0))
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            newRungElement.SetOperand(3, rungElement.GetOperand(5));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else
                        {
                            newRungElement.SetOperand(2, rungElement.GetOperand(3));
                            newRungElement.SetOperand(3, rungElement.GetOperand(4));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                    }
                    break;
                case (int)EnumCoilType.DI:// Decrement
                case (int)EnumCoilType.II:// Increment
                    {
                        // An element whose data-type symbol string equals the name of
                        // EnumDataTypes.Double returns null, with no message and before any coil
                        // validation.
                        if (rungElement.GetDataTypeSymbol().Equals(EnumDataTypes.Double.ToString()))
                            return null;
                        // DI maps to DecrementEx and II to IncrementEx. If the current PLC does
                        // not validate that coil, the method returns null.
                        int decIncrCoilType;
                        if (rungElement.GetCoilType() == (int)EnumCoilType.DI)
                        {
                            decIncrCoilType = (int)EnumFC6ACoilType.DecrementEx;
                        }
                        else
                        {
                            decIncrCoilType = (int)EnumFC6ACoilType.IncrementEx;
                        }
                        if (!configManager.ValidateCoil(GlobalFunctions.CurrentPLC, decIncrCoilType))
                        {
                            return null;
                        }
                        newRungElement = Rung.NewRungElementFromCoilType(decIncrCoilType, rungElement.GetStartPosition(0), symbolTable);
                        // Target operand layout: slot 1 is the source operand 1, slot 2 is the
                        // constant 0, slot 3 is the bit width (32 for Double, 16 for Word, left
                        // unset for any other type), and slot 4 is the source operand 2. Slot 0 is
                        // not set.
                        newRungElement.SetOperand(1, rungElement.GetOperand(1));
                        newRungElement.SetOperand(2, Rung.GetNewConstantOperand(0, symbolTable));
                        if (rungElement.DataType == EnumDataTypes.Double)
                        {
                            newRungElement.SetOperand(3, Rung.GetNewConstantOperand(32, symbolTable));
                        }
                        else if (rungElement.DataType == EnumDataTypes.Word)
                        {
                            newRungElement.SetOperand(3, Rung.GetNewConstantOperand(16, symbolTable));
                        }
                        newRungElement.SetOperand(4, rungElement.GetOperand(2));
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        break;
                    }
                case (int)EnumCoilType.ADD_S16:
                case (int)EnumCoilType.ADD_S32:
                    {
                        int addCoilType;
                        // ADD_S16 maps to ADD16, and anything else reaching this case (ADD_S32)
                        // maps to ADD_32.
                        if (rungElement.GetCoilType() == (int)EnumCoilType.ADD_S16)
                        {
                            addCoilType = (int)EnumFC6ACoilType.ADD16;
                        }
                        else
                        {
                            addCoilType = (int)EnumFC6ACoilType.ADD_32;
                        }
                        if (!configManager.ValidateCoil(GlobalFunctions.CurrentPLC, addCoilType))
                        {
                            return null;
                        }
                        newRungElement = Rung.NewRungElementFromCoilType(addCoilType, rungElement.GetStartPosition(0), symbolTable);
                        // Copies source operands 1 to 4 into the same slots. Slot 0 is left as the
                        // new element created it.
                        for (int count = 0; count < 4; count++)
                        {
                            newRungElement.SetOperand(count + 1, rungElement.GetOperand(count + 1));
                        }
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        break;
                    }
                case (int)EnumCoilType.SUB_S16:
                    {
                        if (!configManager.ValidateCoil(GlobalFunctions.CurrentPLC, (int)EnumFC6ACoilType.Subtract16))
                        {
                            return null;
                        }
                        newRungElement = Rung.NewRungElementFromCoilType((int)EnumFC6ACoilType.Subtract16, rungElement.GetStartPosition(0), symbolTable);
                        // Only operands 1 and 2 are carried over to Subtract16.
                        for (int count = 0; count < 2; count++)
                        {
                            newRungElement.SetOperand(count + 1, rungElement.GetOperand(count + 1));
                        }
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        break;
                    }
                case (int)EnumCoilType.ICMP_S16:
                case (int)EnumCoilType.DCMP_S16:
                    {
                        // Both comparison coils are validated first. If the PLC supports neither,
                        // null is returned.
                        bool isStandardCompSupported = configManager.ValidateCoil(GlobalFunctions.CurrentPLC, (int)EnumFC6ACoilType.CompareStandard);
                        bool isArithComp = configManager.ValidateCoil(GlobalFunctions.CurrentPLC, (int)EnumFC6ACoilType.CompareArith);

                        if (!isStandardCompSupported && !isArithComp)
                        {
                            return null;
                        }
                        // ICMP_S16 becomes CompareArith only when arithmetic comparison is
                        // supported. Its operand 0 is set to the text "0-4095" and its data type
                        // to Integer. DCMP_S16 becomes CompareStandard only when standard
                        // comparison is supported. Every other pairing, such as ICMP_S16 on a PLC
                        // with only standard comparison, returns null.
                        if (rungElement.GetCoilType() == (int)EnumCoilType.ICMP_S16 && isArithComp != false)//If Standard Comparison is not Supported and Arithmetic Comparison is Supported then ,, Convert it to Arithmetic
                        {
                            newRungElement = Rung.NewRungElementFromCoilType((int)EnumFC6ACoilType.CompareArith, rungElement.GetStartPosition(0), symbolTable);
                            newRungElement.SetOperand(0, Rung.GetNewOperand("0-4095", symbolTable, EnumOperandFieldType.Text));
                            newRungElement.DataType = EnumDataTypes.Integer;
                        }
                        else if (rungElement.GetCoilType() == (int)EnumCoilType.DCMP_S16 && isStandardCompSupported != false)//If Arithmetic Comparison is not Supported and Standard is Supported then ,, Convert it to Standard
                        {
                            newRungElement = Rung.NewRungElementFromCoilType((int)EnumFC6ACoilType.CompareStandard, rungElement.GetStartPosition(0), symbolTable);
                        }
                        else
                        {
                            return null;
                        }
                        // Source operands 1 to 5 are copied into the same slots for either target
                        // coil.
                        for (int count = 0; count < 5; count++)
                        {
                            newRungElement.SetOperand(count + 1, rungElement.GetOperand(count + 1));
                        }
                        // The message differs by source: 001 for ICMP_S16 and 002 for DCMP_S16.
                        if (rungElement.GetCoilType() == (int)EnumCoilType.ICMP_S16)
                        {
                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        }
                        else
                        {
                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                        }
                    }
                    break;
                case (int)EnumCoilType.Program://1056:
                case (int)EnumCoilType.Subroutine://1057:
                case (int)EnumCoilType.Interrupt://1058:
                case (int)EnumCoilType.TaskRef://1059:
                case (int)EnumCoilType.CALL://1060:
                case (int)EnumCoilType.CJMP://1061:
                    {
                        // Runs only for FC5A book or brick types. On any other PLC the element
                        // stays null and no message is set.
                        if (PLC.IsFc5aBook(GlobalFunctions.PLCType) || PLC.IsFc5aBrick(GlobalFunctions.PLCType))
                        {
                            // Offsets from 1056 so the six coils map in order onto the mask coils.
                            // By the values shown, CALL 1060 gives index 4, which becomes
                            // Program_MASK + 4 = 1338, CALL_MASK.
                            int indexCoil = rungElement.GetCoilType() - 1056;
                            newRungElement = Rung.NewRungElementFromCoilType((int)EnumCoilType.Program_MASK + indexCoil, rungElement.GetStartPosition(0), symbolTable);
                            if (newRungElement != null)
                            {
                                newRungElement.DataType = rungElement.DataType;
                                // Copies operands 1 to 3 together with repeat flags 0 to 2. Each
                                // flag index is one less than its operand index.
                                for (int index = 1; index < 4; index++)
                                {
                                    newRungElement.SetOperand(index, rungElement.GetOperand(index));
                                    newRungElement.SetRepeatFlag(index - 1, rungElement.GetRepeatFlag(index - 1));
                                }
                                //For "AND" area
                                if (rungElement.GetRepeatFlag(1) || rungElement.GetRepeatFlag(2))
                                {
                                    // Operand 0 becomes the localized IDS_AND text when flag 1 or
                                    // flag 2 is set and flag 3 is not. Otherwise operand 0 keeps
                                    // whatever the new element was created with.
                                    if (!rungElement.GetRepeatFlag(3))
                                    {
                                        newRungElement.SetOperand(0, Rung.GetNewOperand(resourceManager.GetMLString("IDS_AND"), symbolTable, EnumOperandFieldType.None));
                                    }
                                }
                                newRungElement.SetOperand(4, rungElement.GetOperand(4));
                            }
                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        }
                        break;
                    }
                case (int)EnumCoilType.Program_MASK://1334:
                case (int)EnumCoilType.Subroutine_MASK://1335:
                case (int)EnumCoilType.Interrupt_MASK://1336:
                case (int)EnumCoilType.TaskRef_MASK://1337:
                case (int)EnumCoilType.CALL_MASK://1338:
                case (int)EnumCoilType.CJMP_MASK://1339:
                    {
                        // This is the reverse mapping and applies only when the PLC is neither an
                        // FC5A brick nor an FC5A book.
                        if (!PLC.IsFc5aBrick(GlobalFunctions.PLCType) && !PLC.IsFc5aBook(GlobalFunctions.PLCType))
                        {
                            // Offsets from 1334, so CJMP_MASK 1339 gives index 5, which becomes
                            // coil 1061, CJMP.
                            int indexCoil = rungElement.GetCoilType() - 1334;
                            // One Rung Element is converted into another
                            newRungElement = Rung.NewRungElementFromCoilType(1056 + indexCoil, rungElement.GetStartPosition(0), symbolTable);
                            if (newRungElement != null)
                            {
                                newRungElement.DataType = rungElement.DataType;
                                // Operand 0 is reset to a default OperandStruct, so any AND text
                                // held by the mask form is not carried over.
                                newRungElement.SetOperand(0, new OperandStruct());
                                for (int index = 1; index < 4; index++)
                                {
                                    newRungElement.SetOperand(index, rungElement.GetOperand(index));
                                    newRungElement.SetRepeatFlag(index - 1, rungElement.GetRepeatFlag(index - 1));
                                }
                                newRungElement.SetOperand(4, rungElement.GetOperand(4));
                            }
                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                        }
                        break;
                    }
                case(int)EnumCoilType.Subroutine_Return: case (int)EnumCoilType.Interrupt_Return: case (int)EnumCoilType.Interrupt_ReturnInt:
                    // Subroutine -> Program
                    if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                    {
                        // Every branch of the inner switch, including default, overwrites this
                        // starting value.
                        int indexCoil = 1000;
                        switch (rungElement.GetCoilType())
                        {
                            case (int)EnumCoilType.Subroutine_Return:
                                indexCoil = (int)EnumFC6ACoilType.Program_RETURN;
                                break;
                            case (int)EnumCoilType.Interrupt_Return:
                                indexCoil = (int)EnumFC6ACoilType.Interrupt_RETURN;
                                break;
                            case (int)EnumCoilType.Interrupt_ReturnInt:
                                indexCoil = (int)EnumFC6ACoilType.Interrupt_RETURN_INT;
                                break;
                            default:
                                indexCoil = (int)EnumFC6ACoilType.Program_RETURN;
                                break;
                        }
                        newRungElement = Rung.NewRungElementFromCoilType(indexCoil, rungElement.GetStartPosition(0), symbolTable);
                        if (newRungElement != null)
                        {
                            // The loop runs over the source's operand count. The first pass has no
                            // repeat flag before it to copy.
                            for (int i = rungElement.GetNoOfOperands(), index = 0; index < i; index++)
                            {
                                newRungElement.SetOperand(index, rungElement.GetOperand(index));
                                if (index > 0)
                                    newRungElement.SetRepeatFlag(index - 1, rungElement.GetRepeatFlag(index - 1));
                            }
                        }
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                    }
                    break;
                case (int)EnumCoilType.Read_Time_ExRTC:
                    // This branch handles FC4A book or FT1A. FC6A has its own branch below. On any
                    // other PLC type nothing changes and null is returned.
                    if (GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType) || GlobalFunctions.PLCType == EnumPLCTypes.FT1A)
                    {
                        // The element is cloned only when the expansion unit is not "0" or the
                        // controller range is not "1". Otherwise newRungElement stays null.
                        if (!rungElement.GetCommunicationData((int)EnumFC6ARungElementPropertyIndex.ExpansionUnit).Equals("0") ||
                             !rungElement.GetCommunicationData((int)EnumFC6ARungElementPropertyIndex.RangeOfController).Equals("1"))
                        {
                            newRungElement = ((RungElement)rungElement).DeepClone();
                            // The two fields are reset only if the clone holds more communication
                            // items than the RangeOfController index, which keeps both writes
                            // inside the container.
                            if (newRungElement != null && newRungElement.GetCommunicationDataItemsInContainer() > (int)EnumFC6ARungElementPropertyIndex.RangeOfController)
                            {
                                newRungElement.SetCommunicationData((int)EnumFC6ARungElementPropertyIndex.ExpansionUnit, "0");
                                newRungElement.SetCommunicationData((int)EnumFC6ARungElementPropertyIndex.RangeOfController, "1");
                            }
                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                        }
                        // Slot 1 holds the mode and slot 7 the count. A failed parse leaves 0 in
                        // either value. These writes go to rungElement, the input element, not to
                        // newRungElement.
                        int modeIndex = 1;
                        int modeValue = 0;
                        int countIndex = 7;
                        int countValue = 0;
                        int.TryParse(rungElement.GetCommunicationData(modeIndex), out modeValue);
                        int.TryParse(rungElement.GetCommunicationData(countIndex), out countValue);
                        // Modes 0 and 1 clamp the count to 1..100. For example, 0 or unparsable
                        // text becomes "1", 37 stays "37", and 250 becomes "100". Any other mode
                        // sets the count to the text of the FC5A brick system version constant.
                        switch (modeValue)
                        {
                            case 0:
                            case 1:
                                if (countValue < 1)
                                {
                                    rungElement.SetCommunicationData(countIndex, "1");
                                }
                                else if (countValue >= 1 && countValue <= 100)
                                {
                                    rungElement.SetCommunicationData(countIndex, countValue.ToString());
                                }
                                else
                                {
                                    rungElement.SetCommunicationData(countIndex, "100");
                                }
                                break;
                            default:
                                rungElement.SetCommunicationData(countIndex, WindLDR.Globals.Constants.SystemVersion.FC5A_BRICK_SYSTEM_VER_200.ToString());
                                break;
                        }
                    }
                    else if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A)
                    {
                        // FC6A keeps counts in two bands, 1..100 and 10001..10100. Below 1 becomes
                        // "1", and everything else becomes "100". For example, 5000 becomes "100"
                        // and 10050 is kept. Only the input element is changed, and null is
                        // returned.
                        int countIndex = 7;
                        int countValue = 0;
                        int.TryParse(rungElement.GetCommunicationData(countIndex), out countValue);
                        if (countValue < 1)
                        {
                            rungElement.SetCommunicationData(countIndex, "1");
                        }
                        else if (countValue >= 1 && countValue <= 100)
                        {
                            rungElement.SetCommunicationData(countIndex, countValue.ToString());
                        }
                        else if (countValue > 100 && countValue < 10001)
                        {
                            rungElement.SetCommunicationData(countIndex, "100");
                        }
                        else if (countValue >= 10001 && countValue <= 10100)
                        {
                            rungElement.SetCommunicationData(countIndex, countValue.ToString());
                        }
                        else
                        {
                            rungElement.SetCommunicationData(countIndex, "100");
                        }
                    }
                    break;
                case (int)EnumCoilType.SEND_EXEVENT://1106:
                    // Applies only to FC5A. Operands 1 and 2 are looked up as allocation strings
                    // so the range they span can be measured.
                    if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                    {
                        newRungElement = Rung.NewRungElementFromCoilType((int)EnumFC6ACoilType.SEND_EXEVENT, rungElement.GetStartPosition(0), symbolTable);
                        if (newRungElement != null)
                        {
                            int count = rungElement.GetNoOfOperands();
                            string tag1 = symbolTable.GetAllocationNumber(rungElement.GetOperand(1).AllocationNumber);
                            string tag2 = symbolTable.GetAllocationNumber(rungElement.GetOperand(2).AllocationNumber);
                            MonitorOperand operand1 = new MonitorOperand(tag1);
                            MonitorOperand operand2 = new MonitorOperand(tag2);
                            // When both tags resolve, share an operand type and are in ascending
                            // order, operand 2 is rewritten from an end address to a count. For
                            // example, start 100 and end 109 give "10". Otherwise all four
                            // operands are copied unchanged.
                            if (!string.IsNullOrEmpty(tag1) && !string.IsNullOrEmpty(tag2) && operand1.OperandType == operand2.OperandType && operand1.AllocationNumber <= operand2.AllocationNumber)
                            {
                                OperandStruct op = rungElement.GetOperand(2);
                                op.AllocationNumber = Convert.ToString(operand2.AllocationNumber - operand1.AllocationNumber + 1);
                                op.EnumOperandFieldType = EnumOperandFieldType.NUMERIC;
                                ISymbol symbol;
                                // The count is stored as a NUMERIC symbol. One is added to the
                                // symbol table only if no matching numeric symbol exists, so
                                // repeated conversions reuse it.
                                symbol = symbolTable.Find(op.AllocationNumber, EnumOperandFieldType.NUMERIC, false);
                                if (symbol == null)
                                {
                                    symbol = new Symbol(op.AllocationNumber, string.Empty, op.AllocationNumber, true);
                                    symbol.SetSymbolType(EnumOperandFieldType.NUMERIC);
                                    symbolTable.Add(symbol);
                                }
                                newRungElement.SetOperand(0, rungElement.GetOperand(0));
                                newRungElement.SetOperand(1, rungElement.GetOperand(1));
                                newRungElement.SetOperand(2, op);
                                newRungElement.SetOperand(3, rungElement.GetOperand(3));
                            }
                            else
                            {
                                newRungElement.SetOperand(0, rungElement.GetOperand(0));
                                newRungElement.SetOperand(1, rungElement.GetOperand(1));
                                newRungElement.SetOperand(2, rungElement.GetOperand(2));
                                newRungElement.SetOperand(3, rungElement.GetOperand(3));
                            }
                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        }
                    }
                    break;
                case (int)EnumCoilType.CD:
                case (int)EnumCoilType.CU:
                    {
                        // CD and CU keep their coil type. All operands, the two macro settings and
                        // every communication data item are copied, so the reset count value still
                        // downloads.
                        newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        if (newRungElement != null)
                        {
                            int count = rungElement.GetNoOfOperands();
                            for (int index = 0; index < count; index++)
                            {
                                newRungElement.SetOperand(index, rungElement.GetOperand(index));
                            }
                            // To download reset count value
                            newRungElement.MacroReadWrite = rungElement.MacroReadWrite;
                            newRungElement.MacroStartingType = rungElement.MacroStartingType;
                            int operandCount1 = rungElement.GetCommunicationDataItemsInContainer();
                            for (int index = 0; index < operandCount1; index++)
                            {
                                newRungElement.SetCommunicationData(index, rungElement.GetCommunicationData(index));
                            }
                            int operandValue = 0;
                            // Operand 0's tag name is parsed as a port number. An empty allocation
                            // or unparsable text leaves it at 0, which never triggers the message.
                            if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
                            {
                                int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(), out operandValue);
                            }
                            int communicationPorts = ConfigurationManager.Instance.GetNoOfCommPorts(rungElement.GetCoilType());
                            // The element is still returned when the port number exceeds the port
                            // count for this coil. The message CONVERSION_ERROR_023 receives that
                            // number for both of its placeholders.
                            if (operandValue > communicationPorts)
                            {
                                string message = resourceManager.GetMLString("CONVERSION_ERROR_023");
                                strMessage = string.Format(message, operandValue, operandValue);
                            }
                        }
                        break;
                    }
                case (int)EnumCoilType.CWRD1:
                    {
                        newRungElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        if (newRungElement != null)
                        {
                            int count = rungElement.GetNoOfOperands();
                            for (int index = 0; index < count; index++)
                            {
                                newRungElement.SetOperand(index, rungElement.GetOperand(index));
                            }
                        }
                        // To download reset count value
                        newRungElement.MacroReadWrite = rungElement.MacroReadWrite;
                        newRungElement.MacroStartingType = rungElement.MacroStartingType;
                        // Operand 0 is first checked as a server or client connection string. If
                        // it is one, an invalid-instruction message naming the mnemonic and value
                        // is set and the port check is skipped.
                        string strValue = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0));
                        if (GlobalFunctions.IsValidServerConnectionString(strValue) || GlobalFunctions.IsValidClientConnectionString(strValue))
                        {
                            string str = rungElement.GetMnemonicSymbol() + " " + strValue;
                            strMessage = string.Format(resourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_1"), str);
                        }
                        else
                        {
                            int operandValue = 0;
                            if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
                            {
                                int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(), out operandValue);
                            }
                            int communicationPorts = ConfigurationManager.Instance.GetNoOfCommPorts(rungElement.GetCoilType());
                            // Same port-count test as CD and CU, but with the CWRD1/CWWT1 message.
                            // The element is returned either way.
                            if (operandValue > communicationPorts)
                            {
                                string message = resourceManager.GetMLString("CONVERSION_ERROR_CWRD1_CWWT1");
                                strMessage = string.Format(message, operandValue, operandValue);
                            }
                        }
                        break;
                    }
                case (int)EnumCoilType.SEND:
                case (int)EnumCoilType.RECV:
                    // SEND and RECV produce no element, only message 002, so null is returned.
                    strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                    break;
                default:
                    return null;
            }
            return newRungElement;
        }
        public override bool ConvertModbusMasterInstruction(global::CommonInterfaces.IProgramEditor program)
        {
            // With no code table there is nothing to fill, and true is returned.
            Hashtable ModbusCode = program.GetModbusInfoCode();
            if (ModbusCode == null)
                return true;
            // The table is cleared before the brick check, so on any PLC other than an FC5A brick
            // it ends up empty. Every exit from this method returns true.
            ModbusCode.Clear();
            if (!IsFc5aBrick())
            {
                return true;
            }
            // Without a function area byte array nothing is built and the table stays empty.
            if (GetFunctionAreaSettings().GetFunctionAreaByteArray() == null)
                return true;

            try
            {
                Hashtable ModbusInfo = program.GetModbusInfo();
                ArrayList keyList = new ArrayList(ModbusInfo.Keys);
                // Keys are sorted so ports are handled in ascending order. Each key must be a
                // boxed int for the casts below.
                keyList.Sort();

                for (int j = 0; j < keyList.Count; j++)
                {
                    List<ushort> Mbcodes = (List<ushort>)ModbusInfo[keyList[j]];
                    // A null code list for any key stops the whole loop and returns true. Blocks
                    // already added for earlier keys stay in the table, and later keys are never
                    // handled.
                    if (Mbcodes == null)
                        return true;

                    List<Byte> arrM = new List<Byte>();
                    int i = (int)keyList[j];
                    // Whether a port is in use is checked against the program's own PLC function
                    // area settings, not this instance's.
                    if (IsModbusMaserUsed(i, program.GetPlc().GetFunctionAreaSettings()))
                    {
                        // Block header: a fixed leading byte, one port-specific byte for keys 2 to
                        // 5, then 0xF4. Any other key gets no port byte.
                        arrM.Add(0xEF); // fixed
                        int k = (int)keyList[j];
                        switch (k)
                        {
                            case 2: arrM.Add(0x75);
                                break;
                            case 3: arrM.Add(0x88);
                                break;
                            case 4: arrM.Add(0x89);
                                break;
                            case 5: arrM.Add(0x8A);
                                break;
                        }

                        arrM.Add(0xF4);

                        int iModbusMaster_Size = Mbcodes.Count;
                        // A list with 3 or fewer codes skips this port. The block being built
                        // is not added, and later ports are still processed.
                        if (iModbusMaster_Size <= 3)
                        {
                            arrM.Add(0x00);
                            arrM.Add(0x00);
                            continue;
                        }
                        // The size field counts 2 bytes per code plus 3 and is written low byte
                        // first. For example, 10 codes give 23, written as 0x17, 0x00, followed by
                        // a 0x00 pad byte.
                        ushort iSize = (ushort)((iModbusMaster_Size * 2) + 3);
                        arrM.Add((byte)(iSize & 0x00ff));
                        arrM.Add((byte)((iSize & 0xff00) >> 8));
                        arrM.Add(0x00);

                        // Each code is written little-endian, so 0x1234 becomes 0x34, 0x12.
                        for (int l = 0; l < iModbusMaster_Size; l++)
                        {
                            ushort Code = Mbcodes[l];
                            arrM.Add((byte)(Code & 0x00ff));
                            arrM.Add((byte)((Code & 0xff00) >> 8));
                        }
                        // A block is stored only if its key is not present yet.
                        if (!ModbusCode.ContainsKey(i))
                            ModbusCode.Add(i, arrM);
                    }
                }
                return true;
            }
            catch
            {
                // Any exception during building shows this warning box and still returns true.
                // Blocks added before the failure remain in the table.
                System.Windows.Forms.MessageBox.Show("Unable to add Modbus Information in COD file.", "Compilation Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
        }
        public override bool IsExDataRegisterSettings()
        {
            // True only when the stored PLC type is FC5A or FC4A.
            return (((int)EnumPLCTypes.FC5A == (int)m_PLCType)
                || ((int)EnumPLCTypes.FC4A == (int)m_PLCType));
        }
    }
}
