/*
 * Validates values typed into dialogs (device addresses, tag names and numeric settings) and
 * returns true when a value is acceptable, showing a localized error box when the caller asks for
 * one. Each address check first passes the text through checkTagName to resolve it to an
 * allocation number. It then classifies that number by operand type and accepts only the expected
 * type, provided it passes a range check and a check against the current PLC. Numeric checks parse
 * the text as a long and compare it with fixed bounds. GetStringOfBytes trims text to fit a UTF-8
 * byte budget.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces;
using System.Windows.Forms;
using WindLDR.TagManager;
using WindLDR.Globals.ResourceManagement;
using System.Globalization;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// All members are static and the class keeps no per-call state, so results depend only on the
    /// arguments, the two shared helpers and GlobalFunctions.CurrentPLC.
    /// </summary>
    public class ErrorChecker
    {
        /// <summary>
        /// Shared by every method to fetch localized message and title strings; most calls pass a
        /// key plus English text.
        /// </summary>
        private static XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Singleton that supplies both the operand range check and the check against the current
        /// PLC's address range.
        /// </summary>
        private static TagValidator tagValidator = TagValidator.Instance;

        /// <summary>
        /// Rejects a name whose bit 48 (mask 0x0001000000000000) is set; every other ulong passes,
        /// zero included. No resource lookup happens unless the name fails and showErrorBox is
        /// true.
        /// </summary>
        public static bool CheckDeviceName(ulong name, bool showErrorBox)
        {
            bool bValidName = true;

            if((name & 0x0001000000000000) != 0)
            {
                bValidName = false;
            }

            // & on two bools evaluates both sides but yields the same result as && here, so the
            // box appears only for an invalid value when the caller asked for it.
            if (!bValidName & showErrorBox)
            {
                string msg = xmlResourceManager.GetMLString("IDS_InvalidData", "Invalid Data");
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidName;
        }

        /// <summary>
        /// Only InputRelay or OutputRelay operands can pass. The range argument grows with ca_num
        /// as (ca_num + 1) * 5, computed in int before the uint cast: ca_num 0 gives 5 and ca_num
        /// 255 gives 1280.
        /// </summary>
        public static bool CheckCAAddress(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, string tagName, byte ca_num, bool showErrorBox)
        {
            bool bValidName = true;

            string sTagName, sMsg;
            // GetSymbolTable(-1) supplies the table for tag-name lookup; when this fails, sMsg
            // already holds the not-assigned or not-registered text and the switch is skipped.
            bValidName = checkTagName(tagManager.GetSymbolTable(-1), tagName, out sTagName, out sMsg);

            if (bValidName)
            {
                // The type comes from the resolved allocation number rather than the typed text,
                // so a tag name is classified by the address it resolves to.
                switch(GlobalFunctions.GetOperandTypeFromAllocationNumber(sTagName))
                {
                    case EnumOperandTypes.InputRelay:
                    case EnumOperandTypes.OutputRelay:
                        {
                            // The range check runs on the caller's tagName after
                            // ConvertAllocationNumber, whereas the PLC check and the message below
                            // use sTagName from checkTagName.
                            tagName = HelperFunctions.ConvertAllocationNumber(tagManager, tagName);
                            bValidName = tagValidator.OperandRangeCheck(tagName, EnumDataTypes.NoDataType, ((uint)(ca_num + 1)) * 5);
                            // || short-circuits: if the range check fails, the PLC check is not
                            // called and sTagName keeps its resolved value; otherwise the ref call
                            // may rewrite sTagName before it goes into the message. The PLC check
                            // passes only when it returns exactly 1.
                            if ((!bValidName) || (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref sTagName) != 1))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                                bValidName = false;
                            }
                            break;
                        }
                    // Every other operand type is rejected. Names starting with D get the message
                    // naming the address; anything else is reported against this field's localized
                    // label.
                    default:
                        {
                            if (sTagName.StartsWith("D"))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                            }
                            else
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid device address.");
                                string sCAAddress = xmlResourceManager.GetMLString("CA_ADDRESS_TABLE_MONITOR_0", "CA Address Table Monitor").Replace(":","");
                                sMsg = sMsg.Replace("%s", sCAAddress);
                            }
                            bValidName = false;
                            break;
                        }
                }
            }

            // The title string is looked up only when a box is actually shown.
            if (!bValidName & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidName;
        }

        /// <summary>
        /// Validates the S1 operand; as in the CA check, only relay operands pass. The range
        /// argument is msg_num * 5, so msg_num 4 gives 20.
        /// </summary>
        public static bool CheckS1(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, string tagName, int msg_num, bool showErrorBox)
        {
            bool bValidName = true;

            string sTagName, sMsg;
            bValidName = checkTagName(tagManager.GetSymbolTable(-1), tagName, out sTagName, out sMsg);

            if (bValidName)
            {
                switch (GlobalFunctions.GetOperandTypeFromAllocationNumber(sTagName))
                {
                    case EnumOperandTypes.InputRelay:
                    case EnumOperandTypes.OutputRelay:
                        {
                            // With msg_num 0 or less the range check is skipped, bValidName stays
                            // true from checkTagName, and only the PLC check decides.
                            if (msg_num > 0)
                            {
                                bValidName = tagValidator.OperandRangeCheck(sTagName, EnumDataTypes.NoDataType, (uint)(msg_num * 5));
                            }
                            if ((!bValidName) || (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref sTagName) != 1))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                                bValidName = false;
                            }
                            break;
                        }
                    default:
                        {
                            // A rejected D-prefixed name is quoted in the message; other rejected
                            // names are replaced by the S1 label.
                            if (sTagName.StartsWith("D"))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                            }
                            else
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid device address.");
                                // This lookup passes no English text, unlike the title and message
                                // lookups around it.
                                string sOperand = xmlResourceManager.GetMLString("J1939_MSG_S1_0");
                                sMsg = sMsg.Replace("%s", sOperand);
                            }
                            bValidName = false;
                            break;
                        }
                }
            }

            if (!bValidName & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidName;
        }

        /// <summary>
        /// Same flow as CheckS1, but only Data operands pass and the range argument is msg_num
        /// itself rather than a multiple of 5: msg_num 8 gives 8.
        /// </summary>
        public static bool CheckRecvS2(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, string tagName, int msg_num, bool showErrorBox)
        {
            bool bValidName = true;

            string sTagName, sMsg;
            bValidName = checkTagName(tagManager.GetSymbolTable(-1), tagName, out sTagName, out sMsg);

            if (bValidName)
            {
                switch (GlobalFunctions.GetOperandTypeFromAllocationNumber(sTagName))
                {
                    case EnumOperandTypes.Data:
                        {
                            if (msg_num > 0)
                            {
                                bValidName = tagValidator.OperandRangeCheck(sTagName, EnumDataTypes.NoDataType, (uint)(msg_num));
                            }
                            if ((!bValidName) || (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref sTagName) != 1))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                                bValidName = false;
                            }
                            break;
                        }
                    default:
                        {
                            // In the Data-only checks it is an M-prefixed name that gets the
                            // message quoting the address; other rejected names get the generic
                            // label message.
                            if (sTagName.StartsWith("M"))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                            }
                            else
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid device address.");
                                string sOperand = xmlResourceManager.GetMLString("J1939_RMSG_S2_0");
                                sMsg = sMsg.Replace("%s", sOperand);
                            }
                            bValidName = false;
                            break;
                        }
                }
            }

            if (!bValidName & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidName;
        }

        /// <summary>
        /// Same steps as CheckRecvS2; only the label used in the generic message differs.
        /// </summary>
        public static bool CheckRecvD1(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, string tagName, int msg_num, bool showErrorBox)
        {
            bool bValidName = true;

            string sTagName, sMsg;
            bValidName = checkTagName(tagManager.GetSymbolTable(-1), tagName, out sTagName, out sMsg);

            if (bValidName)
            {
                switch (GlobalFunctions.GetOperandTypeFromAllocationNumber(sTagName))
                {
                    case EnumOperandTypes.Data:
                        {
                            if (msg_num > 0)
                            {
                                bValidName = tagValidator.OperandRangeCheck(sTagName, EnumDataTypes.NoDataType, (uint)(msg_num));
                            }
                            if ((!bValidName) || (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref sTagName) != 1))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                                bValidName = false;
                            }
                            break;
                        }
                    default:
                        {
                            // Rejected names starting with M are quoted; all other rejected names
                            // are reported against the D1 receive label.
                            if (sTagName.StartsWith("M"))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                            }
                            else
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid device address.");
                                string sOperand = xmlResourceManager.GetMLString("J1939_RMSG_D1_0");
                                sMsg = sMsg.Replace("%s", sOperand);
                            }
                            bValidName = false;
                            break;
                        }
                }
            }

            if (!bValidName & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidName;
        }

        /// <summary>
        /// Same steps as CheckRecvS2, with the S2 send label in the generic message.
        /// </summary>
        public static bool CheckSendS2(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, string tagName, int msg_num, bool showErrorBox)
        {
            bool bValidName = true;

            string sTagName, sMsg;
            bValidName = checkTagName(tagManager.GetSymbolTable(-1), tagName, out sTagName, out sMsg);

            if (bValidName)
            {
                switch (GlobalFunctions.GetOperandTypeFromAllocationNumber(sTagName))
                {
                    case EnumOperandTypes.Data:
                        {
                            if (msg_num > 0)
                            {
                                bValidName = tagValidator.OperandRangeCheck(sTagName, EnumDataTypes.NoDataType, (uint)(msg_num));
                            }
                            if ((!bValidName) || (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref sTagName) != 1))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                                bValidName = false;
                            }
                            break;
                        }
                    default:
                        {
                            if (sTagName.StartsWith("M"))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                            }
                            else
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid device address.");
                                string sOperand = xmlResourceManager.GetMLString("J1939_SMSG_S2_0");
                                sMsg = sMsg.Replace("%s", sOperand);
                            }
                            bValidName = false;
                            break;
                        }
                }
            }

            if (!bValidName & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidName;
        }

        /// <summary>
        /// Same steps as CheckRecvS2, with the D1 send label in the generic message.
        /// </summary>
        public static bool CheckSendD1(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, string tagName, int msg_num, bool showErrorBox)
        {
            bool bValidName = true;

            string sTagName, sMsg;
            bValidName = checkTagName(tagManager.GetSymbolTable(-1), tagName, out sTagName, out sMsg);

            if (bValidName)
            {
                switch (GlobalFunctions.GetOperandTypeFromAllocationNumber(sTagName))
                {
                    case EnumOperandTypes.Data:
                        {
                            if (msg_num > 0)
                            {
                                bValidName = tagValidator.OperandRangeCheck(sTagName, EnumDataTypes.NoDataType, (uint)(msg_num));
                            }
                            if ((!bValidName) || (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref sTagName) != 1))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                                bValidName = false;
                            }
                            break;
                        }
                    default:
                        {
                            if (sTagName.StartsWith("M"))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                            }
                            else
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid device address.");
                                string sOperand = xmlResourceManager.GetMLString("J1939_SMSG_D1_0");
                                sMsg = sMsg.Replace("%s", sOperand);
                            }
                            bValidName = false;
                            break;
                        }
                }
            }

            if (!bValidName & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidName;
        }

        /// <summary>
        /// Parses sPGN as hex or decimal, then accepts 0 to 61184 (0xEF00) only when the low byte
        /// is zero. It accepts 0xF000 to 0xFFFF only when isUndeCA is true or isSendMsgControl is
        /// false. Anything from 0xEF01 to 0xEFFF, above 0xFFFF or below 0 is out of range.
        /// </summary>
        public static bool CheckPGN(string sPGN, bool isUndeCA, bool isSendMsgControl, bool isHex, bool showErrorBox)
        {
            bool bValidValue = true;
            string sMsg = string.Empty;
            long nPGN;

            if (isHex)
            {
                // HexNumber takes bare hex digits without a 0x prefix, so "EF00" parses to 61184
                // and passes; a 16-digit string of F's parses to -1 and is then out of range.
                bValidValue = long.TryParse(sPGN, System.Globalization.NumberStyles.HexNumber, null, out nPGN);
            }
            else
            {
                // Decimal input: for example 1234 is 0x04D2, whose low byte D2 is non-zero, so it
                // fails with the lower-byte message.
                bValidValue = long.TryParse(sPGN, out nPGN);
            }

            if(bValidValue)
            {
                // The low-byte rule applies only inside this band; 0 itself passes.
                if (nPGN >= 0L && nPGN <= 61184L)
                {
                    if ((nPGN & 0xFF) == 0L)
                        bValidValue = true;
                    else
                    {
                        bValidValue = false;
                        sMsg = xmlResourceManager.GetMLString("ERR_MSG_J1939_PGN_LOWER_BYTE_0", "Input value for PGN is invalid. If value is between 0 to 61184, lower 1 byte must be 00h.");
                    }
                }
                else if (isUndeCA && (nPGN >= 0xF000 && nPGN <= 0xFFFF))
                {
                    bValidValue = true;
                }
                else if (!isSendMsgControl && (nPGN >= 0xF000 && nPGN <= 0xFFFF))
                {
                    bValidValue = true;
                }
                else
                {
                    bValidValue = false;
                    sMsg = xmlResourceManager.GetMLString("IDS_CONSTANT_OUTOF_RANGE", "Constant out of range");
                }
            }
            else
            {
                // TryParse has already left bValidValue false, so only the message needs setting.
                sMsg = xmlResourceManager.GetMLString("IDS_InvalidData", "Invalid Data");
            }

            if (!bValidValue & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidValue;
        }

        /// <summary>
        /// Accepts whole decimal numbers from 0 to 655350 (65535 * 10, computed as long). "0"
        /// passes, "-1" and "655351" get the out-of-range message, and non-numeric text gets
        /// Invalid Data.
        /// </summary>
        public static bool CheckRecvTimeout(string value, bool showErrorBox)
        {
            bool bValidValue = true;
            string sMsg = string.Empty;
            long nRecvTimeout;

            bValidValue = long.TryParse(value, out nRecvTimeout);

            if (bValidValue)
            {
                if (nRecvTimeout >= 0L && nRecvTimeout <= 65535 * 10L)
                {
                    bValidValue = true;
                }
                else
                {
                    bValidValue = false;
                    sMsg = xmlResourceManager.GetMLString("IDS_CONSTANT_OUTOF_RANGE", "Constant out of range");
                }
            }
            else
            {
                sMsg = xmlResourceManager.GetMLString("IDS_InvalidData", "Invalid Data");
            }

            if (!bValidValue & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidValue;
        }

        /// <summary>
        /// Same checks as CheckRecvTimeout except that the lower bound is 10, so 0 through 9 are
        /// out of range.
        /// </summary>
        public static bool CheckCycleOfSend(string value, bool showErrorBox)
        {
            bool bValidValue = true;
            string sMsg = string.Empty;
            long nCycleOfSend;

            bValidValue = long.TryParse(value, out nCycleOfSend);

            if (bValidValue)
            {
                if (nCycleOfSend >= 10L && nCycleOfSend <= 65535 * 10L)
                {
                    bValidValue = true;
                }
                else
                {
                    bValidValue = false;
                    sMsg = xmlResourceManager.GetMLString("IDS_CONSTANT_OUTOF_RANGE", "Constant out of range");
                }
            }
            else
            {
                sMsg = xmlResourceManager.GetMLString("IDS_InvalidData", "Invalid Data");
            }

            if (!bValidValue & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidValue;
        }

        /// <summary>
        /// First step of every address check. It rejects null or empty text, then accepts text that
        /// is a valid allocation number, a numeric value or a tag registered in symbolTable. On
        /// acceptance HandleTagNameTextChangeEvent fills allocationNumber through its ref argument;
        /// on rejection allocationNumber stays empty and msg holds the reason.
        /// </summary>
        static bool checkTagName(ISymbolTable symbolTable, string tagName, out string allocationNumber, out string msg)
        {
            bool bValidName = true;
            msg = string.Empty;
            allocationNumber = string.Empty;

            if (string.IsNullOrEmpty(tagName))
            {
                msg = xmlResourceManager.GetMLString("IDS_OPERAND_NOT_ASSIGNED","Device is not assigned.");
                bValidName = false;
            }

            if (bValidName)
            {
                bool bValidAllocationNo = GlobalFunctions.IsValidAllocationNumber(tagName);
                bool bValidNumber = GlobalFunctions.IsNumericValue(tagName);

                // The symbol lookup runs only when both format tests fail, because && stops at the
                // first false operand.
                if (!bValidAllocationNo && !bValidNumber && symbolTable.GetSymbolFromTagName(tagName) == null)
                {
                    msg = xmlResourceManager.GetMLString("IDS_TAGNAME_NOT_REGISTERED", "Tag name '{0}' is not registered.");
                    // This message fills a {0} placeholder with string.Format, unlike the %s
                    // Replace used for the other messages.
                    msg = string.Format(msg, tagName);
                    bValidName = false;
                }
                else
                {
                    bValidName = true;
                    string sComment = string.Empty;
                    // tagName is this method's own copy, so any change the handler makes to it
                    // does not reach the caller; only allocationNumber is passed back, and the
                    // comment it fills is discarded.
                    HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, ref tagName, ref allocationNumber, ref sComment, null);
                }
            }

            return bValidName;
        }

        /// <summary>
        /// Validates the data storage operand for a given length. Relay operands pass when the
        /// range for (length + 1) / 2 is valid, which rounds odd lengths up: 5 gives 3, 4 gives 2,
        /// 0 gives 0. isSendMsgControl only chooses between the source and destination labels in
        /// the generic message.
        /// </summary>
        public static bool CheckDataStorage(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, string tagName, int length, bool isSendMsgControl, bool showErrorBox)
        {
            bool bValidName = true;
            
            string sTagName, sMsg;
            bValidName = checkTagName(tagManager.GetSymbolTable(-1), tagName, out sTagName, out sMsg);

            if (bValidName)
            {
                switch(GlobalFunctions.GetOperandTypeFromAllocationNumber(sTagName))
                {
                    case EnumOperandTypes.InputRelay:
                    case EnumOperandTypes.OutputRelay:
                        {
                            // Unlike the message checks, this range check runs even when length is
                            // 0.
                            bValidName = tagValidator.OperandRangeCheck(sTagName, EnumDataTypes.NoDataType, (uint)((length+1)/2));
                            if((!bValidName) || (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref sTagName) != 1))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                                bValidName = false;
                            }
                            break;
                        }
                    default:
                        {
                            if (sTagName.StartsWith("D"))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                            }
                            else
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid device address.");
                                string sOperand = xmlResourceManager.GetMLString("DATA_DESTINATION_0");
                                if (isSendMsgControl)
                                {
                                    sOperand = xmlResourceManager.GetMLString("DATA_SOURCE_0");
                                }
                                sMsg = sMsg.Replace("%s", sOperand);
                            }
                            bValidName = false;
                            break;
                        }
                }
            }

            if (!bValidName & showErrorBox)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidName;
        }

        /// <summary>
        /// Shortens text so its UTF-8 encoding fits in length bytes. It first cuts to length
        /// characters, since every char needs at least one UTF-8 byte. It then drops one trailing
        /// character at a time until the byte count fits. For example, "äbc" with length 2 becomes
        /// "äb" (3 bytes), then "ä" (2 bytes). text must not be null.
        /// </summary>
        public static string GetStringOfBytes(string text, int length)
        {
            string sValue = text;
            if (sValue.Length > length)
            {
                sValue = sValue.Remove(length);
            }
            int byteCount = Encoding.UTF8.GetByteCount(sValue);
            if (byteCount > (length))
            {
                while (byteCount > (length))
                {
                    // The byte count is recomputed after each removal because a char can take one
                    // to three bytes, so no fixed number of removals is known in advance.
                    sValue = sValue.Remove(sValue.Length - 1, 1);
                    byteCount = Encoding.UTF8.GetByteCount(sValue);
                }
            }
            return sValue;
        }

        /// <summary>
        /// Relay operands are accepted with no range or PLC check; other types are rejected with
        /// the D-prefix message or the baud-rate label message.
        /// </summary>
        public static bool CheckBaudRateRegister(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, string tagName)
        {
            bool bValidName;

            string sTagName, sMsg;
            bValidName = checkTagName(tagManager.GetSymbolTable(-1), tagName, out sTagName, out sMsg);

            if (bValidName)
            {
                switch (GlobalFunctions.GetOperandTypeFromAllocationNumber(sTagName))
                {
                    case EnumOperandTypes.InputRelay:
                    case EnumOperandTypes.OutputRelay:
                        {
                            break;
                        }
                    default:
                        {
                            if (sTagName.StartsWith("D"))
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.");
                                sMsg = sMsg.Replace("%s", sTagName);
                            }
                            else
                            {
                                sMsg = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid device address.");
                                sMsg = sMsg.Replace("%s", xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate"));
                            }
                            bValidName = false;
                            break;
                        }
                }
            }

            // This method has no showErrorBox parameter, so every failure shows the box, including
            // an empty or unregistered tag reported by checkTagName.
            if (!bValidName)
            {
                string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(sMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValidName;
        }
    }
}
