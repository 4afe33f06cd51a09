/*
 * Turns what a user types into instruction and monitor dialogs into allocation numbers, symbols
 * and dialog state, checks operands, and fills dialog combo boxes, all through static methods.
 * Typed text passes through the symbol table and the GlobalFunctions parsers, then through the
 * TagValidator and ConfigurationManager singletons. Any failure is reported through ShowError,
 * which maps a numeric code to a localized message box. The only state held here is
 * currentProgramDelegate, which the host must set before any operand that is a macro local relay
 * or macro calculation device is checked. Other state read or written lives in GlobalFunctions,
 * such as the current PLC type and the message-box and simulation flags.
 */
using CommonClasses.DataClasses.ErrorLogHandler;
using DevComponents.DotNetBar.Controls;
using FBCommonInterfaces;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WLRNV4CommonDialog.Functions;
using EnumMonitorDataType = WindLDR.Globals.Enums.EnumMonitorDataType;
using IConfigurationManager = WindLDR.ConfigurationManagement.IConfigurationManager;
using IProgramEditor = global::CommonInterfaces.IProgramEditor;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Every member is static, so the class is used without an instance. The delegate field is the
    /// one piece of state it keeps between calls.
    /// </summary>
    public class HelperFunctions
    {
        /// <summary>
        /// Callback that returns the program being edited, so the macro argument checks can tell
        /// whether they run inside a user-defined macro program.
        /// </summary>
        public delegate IProgram CurrentProgramDelegate();

        /// <summary>
        /// Being public and static, one assignment serves every dialog, and whichever host assigns
        /// it last decides which program the macro checks see. It is read only for macro-specific
        /// addresses, so other operands can be checked while it is still null.
        /// </summary>
        public static CurrentProgramDelegate currentProgramDelegate;

        #region HandleTagNameTextChangeEvent
        /// <summary>
        /// Runs on each edit of the tag name box. It resolves the text to an allocation number
        /// shown in txtAllocationNo, fills the comment from the symbol, and decides whether repeat
        /// may be used. Returns true only when the text resolves to a device symbol or is itself a
        /// valid address; every early exit and the catch return false. txtComment and chkRepeat may
        /// be null, but txtTagName, txtAllocationNo and symbolTable may not.
        /// </summary>
        public static bool HandleTagNameTextChangeEvent(ISymbolTable symbolTable,
                                                        TextBox txtTagName,
                                                        TextBox txtAllocationNo,
                                                        TextBox txtComment,
                                                        CheckBox chkRepeat)
        {
            // Any exception from the symbol table or the parsers is shown as a plain message box
            // with the exception text and becomes a false result. The handler that calls this
            // therefore never sees a throw.
            try
            {
                // Empty input resets the dialog to its blank state: no allocation, no comment, the
                // comment box disabled and repeat allowed again.
                if (txtTagName.Text.Length == 0)
                {
                    txtAllocationNo.Text = string.Empty;

                    if (txtComment != null)
                    {
                        txtComment.Enabled = false;
                        txtComment.Text = string.Empty;
                    }

                    if (chkRepeat != null)
                    {
                        chkRepeat.Enabled = true;
                    }

                    return false;
                }


                String inputAddress = txtTagName.Text;
                // Looked up before the input's kind is decided. An empty result is read below as
                // "no registered allocation number for this name".
                string allocText = symbolTable.GetAllocationNumber(txtTagName.Text);

                // True when the typed text parses as a device address on its own, without going
                // through the symbol table.
                bool isAllocationNumberDevice = GlobalFunctions.IsValidAllocationNumber(inputAddress);

                if (isAllocationNumberDevice && !(inputAddress.Equals(txtTagName.Text)))
                {
                    txtAllocationNo.Text = string.Empty;

                    if (txtComment != null)
                    {
                        txtComment.Enabled = false;
                        txtComment.Text = string.Empty;
                    }

                    if (chkRepeat != null)
                    {
                        chkRepeat.Enabled = false;
                    }

                    return false;
                }

                string localeDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string invariantDecimalSeparator = System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;

                // Text that is not an address, not a digit string and has no registered allocation
                // number is treated as an unknown tag name. The fields are cleared and repeat is
                // left enabled, so the user can keep typing.
                if (!isAllocationNumberDevice && !GlobalFunctions.IsWindLDRDigit(txtTagName.Text) && String.IsNullOrEmpty(allocText))
                {
                    txtAllocationNo.Text = string.Empty;

                    if (txtComment != null)
                    {
                        txtComment.Enabled = false;
                        txtComment.Text = string.Empty;
                    }

                    if (chkRepeat != null)
                    {
                        chkRepeat.Enabled = true;
                    }

                    return false;
                }

                // Computed before the lookup, so the address case below can discard a name match
                // when the type character is unusable.
                bool isTypeCharacterValid = GlobalFunctions.IsTypeCharacterValid(inputAddress);

                // Find works on the typed text, so it can match by tag name. The address path
                // below is only a second try.
                ISymbol symbol = symbolTable.Find(inputAddress);

                // A registered name whose stored allocation text is not itself a valid address
                // stops here. Only the allocation box is cleared, so the comment box and repeat
                // checkbox keep the state the previous keystroke left them in.
                if (!isAllocationNumberDevice && !GlobalFunctions.IsWindLDRDigit(inputAddress) && !GlobalFunctions.IsValidAllocationNumber(allocText))
                {
                    txtAllocationNo.Text = string.Empty;
                    return false;
                }

                // A string that parses as an address but has an unusable type character must not
                // take the symbol that was found by name. It is instead resolved afresh from its
                // normalized address below.
                if (isAllocationNumberDevice && !isTypeCharacterValid)
                {
                    symbol = null;
                }

                // When the name lookup found nothing, an address is looked up again in its
                // normalized allocation-number form, the form passed to
                // GetSymbolFromAllocationNumber.
                if (symbol == null)
                {
                    if (isAllocationNumberDevice)
                    {
                        string normalizedAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(inputAddress);

                        symbol = symbolTable.GetSymbolFromAllocationNumber(normalizedAddress);
                    }
                }

                // Stays false unless one of the first two branches below resolves the input.
                bool retVal = false;
                // A hidden placeholder stands in for a missing checkbox, so the code below can set
                // Enabled and Checked without null checks.
                if (chkRepeat == null)
                {
                    chkRepeat = new CheckBox();
                    chkRepeat.Visible = false;
                }

                // Only device symbols fill in the allocation number and comment. Any other symbol
                // type ends up in the unresolved branch.
                if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.eDevice)
                {
                    // The box shows the symbol's stored allocation number rather than the typed
                    // text. Typing a tag name therefore shows the address it stands for.
                    txtAllocationNo.Text = symbol.GetAllocationNumber();

                    if (txtComment != null)
                    {
                        txtComment.Text = symbol.GetComment();
                        // Whether the comment can be edited follows the operand type of the typed
                        // text.
                        txtComment.Enabled = GlobalFunctions.IsEnableTxtComment(GlobalFunctions.GetOperandType(inputAddress));
                    }

                    retVal = true;

                    chkRepeat.Enabled = true;
                }
                else if (isAllocationNumberDevice)
                {
                    // A valid address with no device symbol still counts as resolved. The box
                    // shows its normalized form, the comment starts empty, and comment enabling
                    // follows the typed operand type.
                    txtAllocationNo.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(inputAddress);

                    if (txtComment != null)
                    {
                        txtComment.Text = string.Empty;
                        txtComment.Enabled = GlobalFunctions.IsEnableTxtComment(GlobalFunctions.GetOperandType(inputAddress));
                    }

                    retVal = true;

                    chkRepeat.Enabled = true;

                }
                else
                {
                    // This disables the allocation box instead of clearing it. Later branches may
                    // still write text into it.
                    txtAllocationNo.Enabled = false;

                    if (txtComment != null)
                    {
                        txtComment.Enabled = false;
                        txtComment.Text = string.Empty;
                    }

                    chkRepeat.Enabled = false;
                }

                // Unresolved input is sorted by its text into one of four kinds: a sign character,
                // a "$" hex constant, a decimal number, or anything else. The branch above has
                // already disabled the allocation box and repeat, so each case below changes only
                // what it needs to.
                if (!retVal)
                {
                    if (txtTagName.Text.Length > 0)
                    {
                        // if it is special unit
                        if (txtTagName.Text.Equals("-") || txtTagName.Text.Equals("+"))
                        {
                            // For "+" or "-", the sign itself becomes the allocation text, and
                            // repeat stays disabled from the unresolved branch.
                            txtAllocationNo.Text = txtTagName.Text;
                        }
                        else if (txtTagName.Text[0] == '$')
                        {
                            // A "$" entry that parses as hex is shown in allocation form, and
                            // repeat is forced off because a constant cannot repeat.
                            if (GlobalFunctions.IsWindLDRHexString(inputAddress))
                            {
                                txtAllocationNo.Text = GlobalFunctions.GetHexaAllocationNumber(inputAddress, false);

                                chkRepeat.Enabled = false;
                                chkRepeat.Checked = false;
                            }
                            else
                            {
                                chkRepeat.Enabled = true;
                                txtAllocationNo.Text = String.Empty;
                            }
                        }
                        else if (GlobalFunctions.IsNumericValue(inputAddress))
                        {
                            // A decimal constant is its own allocation text. Repeat is both
                            // disabled and unchecked, so a tick left from an earlier address does
                            // not carry over to the constant.
                            txtAllocationNo.Text = txtTagName.Text;

                            chkRepeat.Enabled = false;
                            chkRepeat.Checked = false;
                        }
                        else
                        {
                            // Any other unresolved text clears the allocation and enables repeat
                            // again, undoing what the unresolved branch did to the checkbox.
                            txtAllocationNo.Text = string.Empty;

                            chkRepeat.Enabled = true;
                        }
                    }
                    else
                    {
                        chkRepeat.Enabled = true;
                    }
                }

                // A true result tells the caller that the allocation box now holds an address,
                // taken either from the table or from the typed address.
                return retVal;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                return false;
            }

        }

        /// <summary>
        /// Does the same resolution as the TextBox form above, but on strings passed by ref instead
        /// of controls, so it can run where no text boxes exist. It writes only the strings and the
        /// repeat checkbox; no Enabled state is set for the allocation or the comment. txtComment
        /// is written only when the caller passes a non-null string, so null means no comment is
        /// wanted.
        /// </summary>
        public static bool HandleTagNameTextChangeEvent(ISymbolTable symbolTable,
                                                        ref string txtTagName,
                                                        ref string txtAllocationNo,
                                                        ref string txtComment,
                                                        CheckBox chkRepeat)
        {
            try
            {
                // Unlike the TextBox forms, this one also accepts a null tag name and treats it as
                // empty.
                if (txtTagName == null || txtTagName.Length == 0)
                {
                    txtAllocationNo = string.Empty;

                    if (txtComment != null)
                    {
                        txtComment = string.Empty;
                    }

                    if (chkRepeat != null)
                    {
                        chkRepeat.Enabled = true;
                    }
                    return false;
                }
                string inputAddress = txtTagName;
                // As in the TextBox form, an empty result marks a name with no registered
                // allocation number.
                string allocText = symbolTable.GetAllocationNumber(txtTagName);

                bool isAllocationNumberDevice = GlobalFunctions.IsValidAllocationNumber(inputAddress);

                if (isAllocationNumberDevice && !(inputAddress.Equals(txtTagName)))
                {
                    txtAllocationNo = string.Empty;

                    if (txtComment != null)
                    {
                        txtComment = string.Empty;
                    }

                    if (chkRepeat != null)
                    {
                        chkRepeat.Enabled = false;
                    }

                    return false;
                }

                string localeDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string invariantDecimalSeparator = System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;

                if (!isAllocationNumberDevice && !GlobalFunctions.IsWindLDRDigit(txtTagName) && String.IsNullOrEmpty(allocText))
                {
                    txtAllocationNo = string.Empty;

                    if (txtComment != null)
                    {
                        txtComment = string.Empty;
                    }

                    if (chkRepeat != null)
                    {
                        chkRepeat.Enabled = true;
                    }

                    return false;
                }

                bool isTypeCharacterValid = GlobalFunctions.IsTypeCharacterValid(inputAddress);

                ISymbol symbol = symbolTable.Find(inputAddress);

                // This is the same early exit as in the TextBox form. Only the allocation string
                // is cleared; the comment string keeps its incoming value.
                if (!isAllocationNumberDevice && !GlobalFunctions.IsWindLDRDigit(inputAddress) && !GlobalFunctions.IsValidAllocationNumber(allocText))
                {
                    txtAllocationNo = string.Empty;
                    return false;
                }

                if (isAllocationNumberDevice && !isTypeCharacterValid)
                {
                    symbol = null;
                }

                if (symbol == null)
                {
                    if (isAllocationNumberDevice)
                    {
                        string normalizedAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(inputAddress);

                        symbol = symbolTable.GetSymbolFromAllocationNumber(normalizedAddress);
                    }
                }

                bool retVal = false;
                // chkRepeat is a parameter passed by value, so the hidden placeholder made here
                // stays local and never reaches the caller. The same holds in the other two forms.
                if (chkRepeat == null)
                {
                    chkRepeat = new CheckBox();
                    chkRepeat.Visible = false;
                }

                if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.eDevice)
                {
                    // The caller receives the stored allocation number and comment through the ref
                    // parameters.
                    txtAllocationNo = symbol.GetAllocationNumber();

                    if (txtComment != null)
                    {
                        txtComment = symbol.GetComment();
                    }

                    retVal = true;

                    chkRepeat.Enabled = true;
                }
                else if (isAllocationNumberDevice)
                {
                    // A valid address without a device symbol is returned in normalized form, with
                    // an empty comment string.
                    txtAllocationNo = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(inputAddress);

                    if (txtComment != null)
                    {
                        txtComment = string.Empty;
                    }

                    retVal = true;

                    chkRepeat.Enabled = true;
                }
                else
                {
                    // Here an unresolved name clears the allocation string, where the
                    // control-based forms disable the allocation box instead.
                    txtAllocationNo = string.Empty;
                    if (txtComment != null)
                    {
                        txtComment = string.Empty;
                    }

                    chkRepeat.Enabled = false;
                }

                // Unresolved text is sorted the same way as in the TextBox form, but the result is
                // written to the allocation string instead of a box.
                if (!retVal)
                {
                    if (txtTagName.Length > 0)
                    {
                        // if it is special unit
                        if (txtTagName.Equals("-") || txtTagName.Equals("+"))
                        {
                            txtAllocationNo = txtTagName;
                        }
                        else if (txtTagName[0] == '$')
                        {
                            if (GlobalFunctions.IsWindLDRHexString(inputAddress))
                            {
                                txtAllocationNo = GlobalFunctions.GetHexaAllocationNumber(inputAddress, false);

                                chkRepeat.Enabled = false;
                                chkRepeat.Checked = false;
                            }
                            else
                            {
                                chkRepeat.Enabled = true;
                                txtAllocationNo = String.Empty;
                            }
                        }
                        else if (GlobalFunctions.IsNumericValue(inputAddress))
                        {
                            txtAllocationNo = txtTagName;

                            chkRepeat.Enabled = false;
                            chkRepeat.Checked = false;
                        }
                        else
                        {
                            txtAllocationNo = string.Empty;

                            chkRepeat.Enabled = true;
                        }
                    }
                    else
                    {
                        chkRepeat.Enabled = true;
                    }
                }

                // A true result means txtAllocationNo now holds an allocation number, taken from a
                // device symbol or from the typed address.
                return retVal;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                return false;
            }

        }


        /// <summary>
        /// Variant for TextBoxX and CheckBoxX controls that adds four rules. It rejects constants
        /// typed with the invariant decimal separator in other cultures, accepts a symbol found by
        /// normalized address only on an exact allocation-number match, hides allocation numbers
        /// that start with "U", and passes the repeat flag through CheckRepeatForUserDefinedMacro
        /// using currentProgram. Unlike the TextBox form, it has no separate exit for a registered
        /// name whose stored allocation text is not an address; such names go on to the symbol
        /// lookup.
        /// </summary>
        public static bool HandleTagNameTextChangeEvent(ISymbolTable symbolTable,
                                                       TextBoxX txtTagName,
                                                       TextBoxX txtAllocationNo,
                                                       TextBoxX txtComment,
                                                       CheckBoxX chkRepeat,
                                                       IProgram currentProgram)
        {
            // Exceptions are caught, shown and turned into false, as in the other forms.
            try
            {
                if (txtTagName.Text.Length == 0)
                {
                    txtAllocationNo.Text = string.Empty;

                    if (txtComment != null)
                    {
                        txtComment.Enabled = false;
                        txtComment.Text = string.Empty;
                    }

                    if (chkRepeat != null)
                    {
                        chkRepeat.Enabled = true;
                    }

                    return false;
                }


                String inputAddress = txtTagName.Text;
                string allocText = symbolTable.GetAllocationNumber(txtTagName.Text);

                bool isAllocationNumberDevice = GlobalFunctions.IsValidAllocationNumber(inputAddress);

                if (isAllocationNumberDevice && !(inputAddress.Equals(txtTagName.Text)))
                {
                    txtAllocationNo.Text = string.Empty;

                    if (txtComment != null)
                    {
                        txtComment.Enabled = false;
                        txtComment.Text = string.Empty;
                    }

                    if (chkRepeat != null)
                    {
                        chkRepeat.Enabled = false;
                    }

                    return false;
                }

                // Unknown names with no registered allocation are cleared here, before the culture
                // check below runs.
                if (!isAllocationNumberDevice && !GlobalFunctions.IsWindLDRDigit(txtTagName.Text) && String.IsNullOrEmpty(allocText))
                {
                    txtAllocationNo.Text = string.Empty;

                    if (txtComment != null)
                    {
                        txtComment.Enabled = false;
                        txtComment.Text = string.Empty;
                    }

                    if (chkRepeat != null)
                    {
                        chkRepeat.Enabled = true;
                    }

                    return false;
                }
                // Compares the separator of the current culture with that of the invariant
                // culture. Where both are ".", the check below is skipped entirely.
                string localeDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string invariantDecimalSeparator = System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;

                // In cultures whose decimal separator differs from ".", a constant typed with "."
                // is rejected as unresolved. For example, with "," as separator, "1.5" is cleared
                // and returns false.
                if (localeDecimalSeparator != invariantDecimalSeparator)
                {
                    if (txtTagName.Text.Contains(invariantDecimalSeparator))
                    {
                        if (GlobalFunctions.GetOperandType(txtTagName.Text) == EnumOperandTypes.Constant)
                        {
                            txtAllocationNo.Text = string.Empty;

                            if (txtComment != null)
                            {
                                txtComment.Enabled = false;
                                txtComment.Text = string.Empty;
                            }

                            if (chkRepeat != null)
                            {
                                chkRepeat.Enabled = true;
                            }

                            return false;
                        }
                    }
                }

                bool isTypeCharacterValid = GlobalFunctions.IsTypeCharacterValid(inputAddress);

                // The lookup uses the typed text first, so a tag-name match wins over the address
                // path.
                ISymbol symbol = symbolTable.Find(inputAddress);

                if (isAllocationNumberDevice && !isTypeCharacterValid)
                {
                    symbol = null;
                }

                if (symbol == null)
                {
                    if (isAllocationNumberDevice)
                    {
                        // Normalized before the table lookup, because the exact-match test below
                        // compares against this same string.
                        string normalizedAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(inputAddress);

                        symbol = symbolTable.GetSymbolFromAllocationNumber(normalizedAddress);

                        // A symbol found by a normalized address is kept only if its stored
                        // allocation number equals that address exactly. A looser match in the
                        // table is discarded.
                        if (symbol != null && !symbol.GetAllocationNumber().Equals(normalizedAddress))
                        {
                            symbol = null;
                        }
                    }
                }

                bool retVal = false;
                // The placeholder is a CheckBoxX to match the parameter type. Being local, it
                // never reaches the caller.
                if (chkRepeat == null)
                {
                    chkRepeat = new CheckBoxX();
                    chkRepeat.Visible = false;
                }

                if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.eDevice)
                {
                    // The shown text comes from the symbol, so the "U" test below runs on the
                    // stored allocation number, not on the typed name.
                    txtAllocationNo.Text = symbol.GetAllocationNumber();

                    // An allocation number longer than one character that starts with "U" is not
                    // shown, although the symbol still counts as resolved.
                    if (txtAllocationNo.Text.Length > 1 && txtAllocationNo.Text.Substring(0,1).Equals("U"))
                    {
                        txtAllocationNo.Text = string.Empty;
                    }
                    if (txtComment != null)
                    {
                        txtComment.Text = symbol.GetComment();
                        // Comment enabling uses the symbol's allocation number, not the typed
                        // name, because the typed text may be a tag name.
                        txtComment.Enabled = GlobalFunctions.IsEnableTxtComment(GlobalFunctions.GetOperandType(symbol.GetAllocationNumber()));
                    }

                    retVal = true;

                    // Set to true first, so CheckRepeatForUserDefinedMacro receives true as its
                    // incoming flag and can only lower it.
                    chkRepeat.Enabled = true;

                    // After a symbol resolves, repeat may still be switched off when the address
                    // is a macro argument bound to a constant type.
                    chkRepeat.Enabled = CheckRepeatForUserDefinedMacro(txtAllocationNo.Text, currentProgram, chkRepeat.Enabled);
                }
                else if (isAllocationNumberDevice)
                {
                    // The macro check below reads this normalized text, so the argument number is
                    // taken from the same form the box shows.
                    txtAllocationNo.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(inputAddress);

                    if (txtComment != null)
                    {
                        txtComment.Text = string.Empty;
                        txtComment.Enabled = GlobalFunctions.IsEnableTxtComment(GlobalFunctions.GetOperandType(inputAddress));
                    }

                    retVal = true;

                    chkRepeat.Enabled = true;
                    chkRepeat.Enabled = CheckRepeatForUserDefinedMacro(txtAllocationNo.Text, currentProgram, chkRepeat.Enabled);

                }
                else
                {
                    // Unresolved input disables the allocation box and repeat. The sorting of
                    // unresolved text below may still write into the box.
                    txtAllocationNo.Enabled = false;

                    if (txtComment != null)
                    {
                        txtComment.Enabled = false;
                        txtComment.Text = string.Empty;
                    }

                    chkRepeat.Enabled = false;
                }

                // Unresolved text falls back to the same sorting as in the other forms.
                if (!retVal)
                {
                    if (txtTagName.Text.Length > 0)
                    {
                        // if it is special unit
                        if (txtTagName.Text.Equals("-") || txtTagName.Text.Equals("+"))
                        {
                            txtAllocationNo.Text = txtTagName.Text;
                        }
                        else if (txtTagName.Text[0] == '$')
                        {
                            if (GlobalFunctions.IsWindLDRHexString(inputAddress))
                            {
                                txtAllocationNo.Text = GlobalFunctions.GetHexaAllocationNumber(inputAddress, false);

                                chkRepeat.Enabled = false;
                                chkRepeat.Checked = false;
                            }
                            else
                            {
                                chkRepeat.Enabled = true;
                                txtAllocationNo.Text = String.Empty;
                            }
                        }
                        else if (GlobalFunctions.IsNumericValue(inputAddress))
                        {
                            txtAllocationNo.Text = txtTagName.Text;

                            chkRepeat.Enabled = false;
                            chkRepeat.Checked = false;
                        }
                        else
                        {
                            txtAllocationNo.Text = string.Empty;

                            chkRepeat.Enabled = true;
                        }
                    }
                    else
                    {
                        chkRepeat.Enabled = true;
                    }
                }

                // A true result means the allocation box holds an address, taken from the table or
                // from the normalized typed address.
                return retVal;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Device types 17 through 21 are the constant argument types (see
        /// ValidateArgDeviceTypeForUMACRO). Repeat is disabled for a macro local relay bound to one
        /// of them. In every other case the incoming flag is returned unchanged.
        /// </summary>
        public static bool CheckRepeatForUserDefinedMacro (string allocationNo, IProgram currentProgram, bool nowRepeatFlag)
        {
            // Starts from the caller's current flag. A true flag can be lowered here, but a false
            // one is never raised.
            bool ret = nowRepeatFlag;

            // The program must implement IUserDefineMacro. In any other program, a macro local
            // relay address leaves the flag unchanged.
            if (EnumOperandTypes.MACRO_INSTRUCTION_LOCAL_RELAY == GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNo) &&
                currentProgram != null && currentProgram is IUserDefineMacro)
            {
                IUserDefineMacro macro = (IUserDefineMacro)currentProgram;
                // The numeric part of the address is the 1-based argument number, so its device
                // type sits at index argNo - 1. For example, argument 2 reads
                // ArgumentDeviceType[1], and if that entry is 19, repeat is disabled.
                int argNo = GlobalFunctions.GetAllocationNumberValue(allocationNo);

                // Only argument numbers up to ArgumentNum are looked up. With no device-type
                // table, the flag is left as it is.
                if (macro.ArgumentDeviceType != null && (argNo - 1) < macro.ArgumentNum)
                {
                    int argDeviceType = macro.ArgumentDeviceType[argNo - 1];

                    // Only the five constant argument types clear the flag. Any device type
                    // outside 17 to 21 keeps it.
                    if (argDeviceType >= 17 && argDeviceType <= 21)
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        #endregion

        #region AddEmptyOperandStruct
        /// <summary>
        /// Only the cursor types listed get one blank operand entry appended. For any other type
        /// the list is left unchanged.
        /// </summary>
        public static void AddEmptyOperandStruct(ref List<OperandStruct> symbolRefSource, int cursorType)
        {
            // The entry is appended to the caller's list in place, so the new entry is seen
            // without reassigning the ref. The cursor type values are used exactly as the caller
            // passes them.
            switch (cursorType)
            {
                case 1097: case 1120:
                case 1169: case 1170: case 1171: case 1172: case 1173:
                case 1175: case 1176: case 1177:
                case 1185: case 1186: case 1187: case 1188: case 1189: case 1190: case 1191: case 1192:
                case 1195: case 1196: case 1197: case 1198: case 1199: case 1200: case 1201: case 1202:
                case 1207: case 1208: case 1209: case 1210: case 1211: case 1212: case 1213: case 1214: case 1215: case 1216:
                case 1219:
                case 1228: case 1229: case 1230:
                case 1233: case 1234: case 1235: case 1236: case 1237: case 1238: case 1239: case 1240:
                case 1245: case 1246: case 1247: case 1248: case 1249:
                case 1254: case 1255: case 1256: case 1257: case 1258: case 1259: case 1260: case 1261: case 1262: case 1263: case 1264: case 1265:
                case 1269: case 1270: case 1271: case 1272: case 1273: case 1274:
                case 1277:
                case 1291:
                case 1294: case 1295: case 1296: case 1297: case 1298:
                case 1301: case 1302: case 1303: case 1304: case 1305: case 1306: case 1307:
                case 1405:
                case 1408:
                    // The blank entry has the default field type, is not marked, and has an empty
                    // allocation number.
                    symbolRefSource.Add(new OperandStruct(default(EnumOperandFieldType), false, string.Empty));
                    break;
            }
        } 
        #endregion

        #region ValidateRepeatCount
        /// <summary>
        /// Checks that an address repeated repeatCount times stays in range for its data type.
        /// Returns true when repeat is disabled, unchecked or left blank. On failure it shows error
        /// code 3 with the address and moves the focus to the tag name box.
        /// </summary>
        public static bool ValidateRepeatCount(TextBox txtTagName, string allocationNumber, TextBox txtRepeatCount, EnumDataTypes eDataType, CheckBox chkRepeat)
        {
            // A disabled repeat box is never checked, so it always passes.
            if (!txtRepeatCount.Enabled)
            {
                return true;
            }

            // The same singleton validator that the other checks in this class use.
            ITagValidator tagValidator = TagValidator.Instance;

            // An unchecked repeat box passes even when its text is filled in, and so does a
            // checked box with empty text.
            if (txtRepeatCount.Text.Length > 0 && chkRepeat.Checked)
            {
                // Convert.ToUInt16 throws on non-digits or on values above 65535. These throws are
                // not caught here.
                uint repeatCount = Convert.ToUInt16(txtRepeatCount.Text);
                // With no data type assigned, the range check assumes word size, so repeatCount
                // words from the address must fit in range.
                if (!tagValidator.OperandRangeCheck(allocationNumber, eDataType == EnumDataTypes.NOT_ASSIGNED ? EnumDataTypes.Word : eDataType, repeatCount))
                {
                    // The focus goes to the tag name box, not the repeat box, and its whole text
                    // is selected, so the next keystroke replaces the address.
                    ShowError(3, allocationNumber, string.Empty);
                    txtTagName.Focus();
                    txtTagName.SelectAll();

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Overload for callers that hold the repeat count as text. There is no Enabled or checkbox
        /// test, so any non-empty text is range-checked. Convert.ToUInt16 throws on text that is
        /// not a number from 0 to 65535, and nothing here catches it.
        /// </summary>
        public static bool ValidateRepeatCount(TextBox txtTagName, string allocationNumber, string txtRepeatCount, EnumDataTypes eDataType)
        {
            ITagValidator tagValidator = TagValidator.Instance;

            if (txtRepeatCount.Length > 0)
            {
                uint repeatCount = Convert.ToUInt16(txtRepeatCount);

                if (!tagValidator.OperandRangeCheck(allocationNumber, eDataType == EnumDataTypes.NOT_ASSIGNED ? EnumDataTypes.Word : eDataType, repeatCount))
                {
                    ShowError(3, allocationNumber, string.Empty);
                    txtTagName.Focus();
                    txtTagName.SelectAll();

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Empty input shows error 7 and below 1 shows error 2. Text that cannot be parsed returns
        /// false without any message.
        /// </summary>
        public static bool IsValidRepeatCount(string repeatCount)
        {
            // For example, "" shows error 7, "0" or "-3" shows error 2, "abc" or a value beyond
            // the int range returns false with no message, and "5" returns true.
            int repeat = 0;

            try
            {
                // A null string throws at the Length check, and the catch turns that into false
                // with no message.
                if (repeatCount.Length == 0)
                {
                    ShowError(7, string.Empty, string.Empty);
                    return false;
                }

                // Convert.ToInt32 reads the text with the current culture and throws
                // FormatException or OverflowException for unusable text. Both end in the catch.
                repeat = Convert.ToInt32(repeatCount);

                if (repeat < 1)
                {
                    ShowError(2, string.Empty, string.Empty);
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        } 
        #endregion

        #region CheckForBlankOperand
        /// <summary>
        /// Boxes are tested in argument order. The first blank box stops the check, shows error
        /// code 6 and takes the focus; the remaining boxes are not examined.
        /// </summary>
        public static bool CheckForBlankOperand(params TextBox[] txtBoxList)
        {
            foreach (TextBox txtBox in txtBoxList)
            {
                // An operand holding only spaces counts as blank.
                if (txtBox.Text.Trim().ToString().Length == 0)
                {
                    ShowError(6, string.Empty, string.Empty);
                    txtBox.Focus();
                    txtBox.Select();

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only the first item is checked, so a blank later preset line passes.
        /// </summary>
        public static bool CheckPresetValue(ListBox presetListBox)
        {
            // Items[0] throws if the list is empty, so callers must supply at least one preset
            // line.
            if (string.IsNullOrEmpty(presetListBox.Items[0].ToString()))
            {
                ShowError(9, string.Empty, string.Empty);
                presetListBox.Focus();
                presetListBox.Select();

                return false;
            }

            return true;
        }

        /// <summary>
        /// The items are copied into a string array. An item that is not a string cannot be stored
        /// in that array, and CopyTo throws on it.
        /// </summary>
        public static string[] ConvertListBoxItemToStringArray(ListBox lstBoxItem)
        {

            string[] itemArray = new string[lstBoxItem.Items.Count];

            // Copy the items to the string array.
            lstBoxItem.Items.CopyTo(itemArray, 0);

            return itemArray;
        } 

        #endregion

        #region ValidateOperands
        /// <summary>
        /// Short form that always shows the error message and focuses the failing operand's box.
        /// </summary>
        public static bool ValidateOperands(string instructionName,
                                            string instructionID,
                                            EnumDataTypes dataType,
                                            params TagOperand[] tags)
        {
            return ValidateOperands(instructionName, instructionID, dataType, true, tags);
        }

        /// <summary>
        /// Checks each operand with a non-empty allocation number, in array order, and stops at the
        /// first failure, always showing the error. Compared with ValidateOperands, it skips no "U"
        /// addresses, runs no macro calculation device check, accepts a constant of 10000 at
        /// positions 2 and 3, and reports a failing dependency as soon as it is found. Any
        /// exception returns false with no message.
        /// </summary>
        public static bool ValidateOperandsForWKTIM(string instructionName,
                                                    string instructionID,
                                                    EnumDataTypes dataType,
                                                    params TagOperand[] tags)
        {
            TagValidator tagValidator = TagValidator.Instance;
            ConfigurationManager configManager = ConfigurationManager.Instance;
            try
            {
                int result = 0;

                // i counts every tag, including those skipped for an empty allocation number, so
                // it is the position in the array.
                int i = 0;
                foreach (TagOperand tag in tags)
                {
                    i++;
                    if (!tag.AllocationNumber.Equals(string.Empty))
                    {
                        // The basic check covers the operand's address, data type and repeat
                        // settings for this instruction.
                        result = tagValidator.ValidateOperand(instructionID,
                                                              tag.AllocationNumber,
                                                              tag.OperandNumber,
                                                              dataType,
                                                              tag.IsRepeatChecked,
                                                              tag.RepeatCount);

                        if (result == 0)
                        {
                            // The macro argument check runs only after the basic check passes, so
                            // its code never hides an earlier one.
                            result = ValidateArgumentForUserDefinedMacro(instructionID, dataType, tag.AllocationNumber.ToString(), tag.OperandNumber);
                        }

                        if (result != 0)
                        {
                            // i is the 1-based position of the tag in the array, not its
                            // OperandNumber. At the second or third position, a constant of
                            // exactly 10000 is accepted even when the validator rejects it.
                            if ((i == 2 || i == 3) &&
                                GlobalFunctions.GetOperandType(tag.AllocationNumber) == EnumOperandTypes.Constant && GlobalFunctions.GetAllocationNumberValue(tag.AllocationNumber) == 10000)
                            {
                                result = 0;
                            }
                            else
                            {
                                if (tag.OperandNumber == 2 && DoesInstructionSupportPreset(instructionID))
                                {
                                    result = 15;
                                }

                                ShowError(result, tag.AllocationNumber, instructionName);

                                if (tag.TagNameTextBox != null)
                                {
                                    tag.TagNameTextBox.Focus();
                                    tag.TagNameTextBox.SelectAll();
                                }

                                return false;
                            }
                        }

                        //dependent operand check
                        if (result == 0)
                        {
                            // The configuration lists the operand numbers this operand depends on,
                            // per instruction, operand number and data type. Null means there is
                            // no dependency.
                            List<int> dependentList = configManager.GetDependentOperand(instructionID, tag.OperandNumber.ToString(), dataType);
                            if (dependentList != null)
                            {
                                // Partners are picked by OperandNumber from the whole tags array,
                                // including tags with an empty allocation number.
                                List<TagOperand> existingTagOprand = new List<TagOperand>();

                                foreach (TagOperand item in tags)
                                {
                                    if (dependentList.Contains(item.OperandNumber))
                                    {
                                        existingTagOprand.Add(item);
                                    }
                                }

                                foreach (TagOperand item in existingTagOprand)
                                {
                                    // Each partner is checked against this tag. The first failure
                                    // is reported against this tag's address and box, not the
                                    // partner's.
                                    result = tagValidator.CheckDependency(instructionID, dataType, tag.AllocationNumber, item.AllocationNumber, tag.OperandNumber, item.OperandNumber);

                                    if (result != 0)
                                    {
                                        ShowError(result, tag.AllocationNumber, instructionName);

                                        if (tag.TagNameTextBox != null)
                                        {
                                            tag.TagNameTextBox.Focus();
                                            tag.TagNameTextBox.SelectAll();
                                        }

                                        return false;
                                    }
                                }
                            }
                        }
                    }

                }

                // Reached only when every non-empty operand passed all three checks.
                return true;
            }
            catch (Exception)
            {
            }
            // Reached after any caught exception, such as the one thrown when
            // currentProgramDelegate is null, so the result is false with no message.
            return false;
        }

        /// <summary>
        /// Main operand check for instruction dialogs. Instruction ID 1233 first gets the IOREF
        /// checks on tags[0]. Then each operand with a non-empty address that does not start with
        /// "U" goes through four checks in order, each running only if the previous one passed: the
        /// basic check, the macro argument check, the macro calculation device check and the
        /// dependency check. The first failing operand stops the loop. showErrorMessage false
        /// suppresses the message box and the focus change, but ValidateIOREF still moves the
        /// focus.
        /// </summary>
        public static bool ValidateOperands(string instructionName, 
                                            string instructionID,
                                            EnumDataTypes dataType,
                                            bool showErrorMessage,
                                            params TagOperand[] tags)
        {
            TagValidator tagValidator = TagValidator.Instance;
            ConfigurationManager configManager = ConfigurationManager.Instance;
            
            try
            {
                // Holds the code from the latest check; zero means it passed.
                int result = 0;
                bool returnValue = true;

                // instructionID must be numeric. Convert.ToInt32 throws otherwise, and the catch
                // below returns false with no message.
                if (Convert.ToInt32(instructionID) == 1233)  // if IOREF
                {
                    // Only tags[0] is checked here. An empty tags array throws, and the catch
                    // turns that into false. tags[0] also goes through the loop below like the
                    // other operands.
                    ValidateIOREF(instructionName,
                                  instructionID,
                                  tags,
                                  tagValidator,
                                  ref result,
                                  ref returnValue, tags[0].AllocationNumber);

                    if (result != 0)
                    {
                        if (showErrorMessage)
                        {
                            // The message uses the first operand's address, because that is the
                            // address ValidateIOREF checked.
                            ShowError(result, tags[0].AllocationNumber, instructionName);
                        }

                        return false;
                    }
                }


                // Operands are checked in array order, so the first one that fails is the one
                // reported and focused.
                foreach (TagOperand tag in tags)
                {
                    // Operands with an empty allocation number, or one starting with "U", are
                    // skipped entirely. They get no range, macro argument or dependency check.
                    if (!tag.AllocationNumber.Equals(string.Empty) && !tag.AllocationNumber.StartsWith("U"))
                    {
                        // Basic check of the address, data type and repeat settings for this
                        // instruction.
                        result = tagValidator.ValidateOperand(instructionID,
                                                              tag.AllocationNumber,
                                                              tag.OperandNumber,
                                                              dataType,
                                                              tag.IsRepeatChecked,
                                                              tag.RepeatCount);

                        if (result == 0)
                        {
                            result = ValidateArgumentForUserDefinedMacro(instructionID, dataType, tag.AllocationNumber.ToString(), tag.OperandNumber);
                        }

                        if (result == 0)
                        {
                            // Acts only on macro calculation device addresses; other addresses
                            // pass straight through.
                            result = ValidateOperandForUmacroLocalDevice(tag.AllocationNumber.ToString());
                        }

                        //dependent operand check
                        if (result == 0)
                        {
                            // The dependency lookup is keyed by instruction, operand number as
                            // text, and data type.
                            List<int> dependentList = configManager.GetDependentOperand(instructionID,
                                                                                        tag.OperandNumber.ToString(), 
                                                                                        dataType);

                            if (dependentList != null)
                            {
                                List<TagOperand> existingTagOprand = new List<TagOperand>();

                                // Partners are chosen by OperandNumber from the whole array,
                                // including empty or "U" operands that the outer loop skips.
                                foreach (TagOperand item in tags)
                                {
                                    if (dependentList.Contains(item.OperandNumber))
                                    {
                                        existingTagOprand.Add(item);
                                    }
                                }

                                // Each CheckDependency call overwrites result, so only the outcome
                                // for the last dependent operand in the list reaches the error
                                // check below.
                                foreach (TagOperand item in existingTagOprand)
                                {
                                    result = tagValidator.CheckDependency(instructionID,
                                                                          dataType,
                                                                          tag.AllocationNumber,
                                                                          item.AllocationNumber,
                                                                          tag.OperandNumber,
                                                                          item.OperandNumber);
                                }
                            }
                        }

                        if (result != 0)
                        {
                            // An error on operand 2 of an instruction that takes a preset value is
                            // reported as code 15, whatever the validator returned. The user then
                            // sees the preset-value message instead of a generic one.
                            if (tag.OperandNumber == 2 && DoesInstructionSupportPreset(instructionID))
                            {
                                result = 15; // custom error code for Preset value
                            }

                            // With showErrorMessage false, the code is still remapped but is
                            // neither shown nor focused, so the caller gets only false.
                            if (showErrorMessage)
                            {
                                ShowError(result, tag.AllocationNumber, instructionName);

                                if (tag.TagNameTextBox != null)
                                {
                                    tag.TagNameTextBox.Focus();
                                    tag.TagNameTextBox.SelectAll();
                                }
                            }

                            // Once one operand fails, the remaining operands are not checked.
                            return false;
                        }
                    }
                }

                // Reached when all operands passed, or when every operand was empty or started
                // with "U".
                return true;
            }
            catch (Exception)
            {
            }
            // Reached only through the catch, for example for a non-numeric instruction ID or an
            // unset currentProgramDelegate.
            return false;
        }

        /// <summary>
        /// Two-step IOREF check on the first operand. The address is first checked as a one-word
        /// operand of the instruction and then, only if that passed, by the IOREF-specific check.
        /// result carries the failing code back through ref; zero means both passed.
        /// </summary>
        private static bool ValidateIOREF(string instructionName, 
                                          string instructionID,
                                          TagOperand[] tags,
                                          TagValidator tagValidator, 
                                          ref int result,
                                          ref bool returnValue,
                                          string allocationNumber)
        {
            returnValue = true;
            // The operand number of tags[0] is passed as text, and the data type is fixed at
            // ONE_WORD, whatever the dialog selected.
            result = tagValidator.ValidateInstructionAllocationNumber(allocationNumber,
                                                                      instructionID,
                                                                      tags[0].OperandNumber.ToString(),
                                                                      EnumDataTypes.ONE_WORD);

            if (result != 0)
            {
                returnValue = false;
            }

            if (returnValue)
            {
                // NOT_ASSIGNED is passed as the data type for this second check.
                result = tagValidator.ValidateOperandOfIOREF(instructionID, EnumDataTypes.NOT_ASSIGNED, allocationNumber);

                if (result != 0)
                {
                    returnValue = false;
                }
            }

            if (!returnValue)
            {
                // Any IOREF validation failure sets IsSimulationRunning to false as a side effect,
                // whether or not the caller shows an error.
                GlobalFunctions.IsSimulationRunning = false;

                // The focus goes back to the first operand's box, so the user edits the address
                // that failed.
                if (tags != null && tags[0].TagNameTextBox != null)
                {
                    tags[0].TagNameTextBox.Focus();
                    tags[0].TagNameTextBox.SelectAll();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Checks a single operand that has no dialog box to focus. Instead of checking
        /// dependencies itself, it returns through dependencyList the operand numbers this operand
        /// depends on and leaves that check to the caller. Exceptions give false with no message.
        /// </summary>
        public static bool ValidateOperands(string instructionName,
                                            string instructionID,
                                            EnumDataTypes dataType,
                                            bool showErrorMessage,
                                            string allocationNumber,
                                            int operandNumber,
                                            bool isRepeatChecked,
                                            int repeatCount,
                                            ref List<int> dependencyList)
        {
            TagValidator tagValidator = TagValidator.Instance;

            ConfigurationManager configManager = ConfigurationManager.Instance;

            try
            {
                int result = 0;
                bool returnValue = true;

                // An empty or "U"-prefixed allocation number counts as valid here and leaves
                // dependencyList untouched.
                if(allocationNumber.Equals(string.Empty) || allocationNumber.StartsWith("U"))
                {
                    return returnValue;
                }

                // The same basic check as the array form, using the values passed in instead of a
                // TagOperand.
                result = tagValidator.ValidateOperand(instructionID,
                                                      allocationNumber,
                                                      operandNumber,
                                                      dataType,
                                                      isRepeatChecked,
                                                      repeatCount);

                if (result == 0)
                {
                    result = ValidateArgumentForUserDefinedMacro(instructionID, dataType, allocationNumber, operandNumber);
                }

                if (result == 0)
                {
                    // dependencyList is only replaced when validation passes. On any failure the
                    // caller's list keeps its previous value.
                    dependencyList = configManager.GetDependentOperand(instructionID,
                                                                       operandNumber.ToString(),
                                                                       dataType);
                }

                // This form runs no macro calculation device check, unlike the params overload.
                if (result != 0)
                {
                    if (operandNumber == 2 && DoesInstructionSupportPreset(instructionID))
                    {
                        result = 15; // custom error code for Preset value
                    }

                    // Only the message is shown; there is no box here to focus.
                    if (showErrorMessage)
                    {
                        ShowError(result, allocationNumber, instructionName);
                    }

                    return false;
                }
               
                // dependencyList now holds the configured dependent operand numbers, or null when
                // there are none.
                return true;
            }
            catch (Exception)
            {
            }
            // Reached only when an exception was caught, and no message box is shown for it.
            return false;
        }

        /// <summary>
        /// Single-operand form of the same checks: the basic check, the macro argument check, the
        /// 10000 exemption and the preset remap. It always shows the error message when one of
        /// these checks fails.
        /// </summary>
        public static bool ValidateOperandsForWKTIM(string instructionName,
                                                    string instructionID,
                                                    EnumDataTypes dataType,
                                                    bool showErrorMessage,
                                                    string allocationNumber,
                                                    int operandNumber,
                                                    bool isRepeatChecked,
                                                    int repeatCount)
        {
            TagValidator tagValidator = TagValidator.Instance;
            ConfigurationManager configManager = ConfigurationManager.Instance;

            try
            {
                int result = 0;

                // Unlike the other single-operand form, an empty allocation number counts as
                // invalid here. It returns false without showing a message.
                if (allocationNumber.Equals(string.Empty))
                {
                    return false;
                }

                // Basic check of this one address for the instruction and data type.
                result = tagValidator.ValidateOperand(instructionID,
                                                      allocationNumber,
                                                      operandNumber,
                                                      dataType,
                                                      isRepeatChecked,
                                                      repeatCount);

                if (result == 0)
                {
                    result = ValidateArgumentForUserDefinedMacro(instructionID, dataType, allocationNumber, operandNumber);
                }

                if (result != 0)
                {
                    // Same exemption as the array form: a constant equal to 10000 clears the
                    // error. Here it applies to any operand number.
                    if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.Constant && GlobalFunctions.GetAllocationNumberValue(allocationNumber) == 10000)
                    {
                        result = 0;
                    }
                    else
                    {
                        if (operandNumber == 2 && DoesInstructionSupportPreset(instructionID))
                        {
                            result = 15; // custom error code for Preset value
                        }

                        // The message is always shown here, because this form has no flag to
                        // suppress it.
                        ShowError(result, allocationNumber, instructionName);

                        return false;
                    }
                }


                //dependent operand check
                if (result == 0)
                {
                    List<int> dependentList = configManager.GetDependentOperand(instructionID,
                                                                                operandNumber.ToString(),
                                                                                dataType);
                    if (dependentList != null)
                    {
                        // Only one operand is known in this form, so the dependency is checked
                        // against an empty partner with operand number -1.
                        result = tagValidator.CheckDependency(instructionID,
                                                              dataType,
                                                              allocationNumber,
                                                              string.Empty,
                                                              operandNumber,
                                                              -1);
                    }
                }

                // Returns true once the operand check passed or the operand was exempted.
                return true;
            }
            catch (Exception)
            {
            }
            // Reached only through the catch.
            return false;
        }

        /// <summary>
        /// Preset-capable instruction IDs are 1011 through 1025 and 1282 through 1284.
        /// Convert.ToInt16 throws for a non-numeric ID or one outside the short range.
        /// </summary>
        public static bool DoesInstructionSupportPreset(string instructionID)
        {
            // Convert.ToInt16 parses the ID. For example, "1015" and "1283" return true, while
            // "1026" and "1281" return false.
            short instrID = Convert.ToInt16(instructionID);

            if ((instrID >= 1011 && instrID <= 1025) || (instrID >= 1282 && instrID <= 1284))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows one modal error box whose text is picked by the error code. Each case fetches a
        /// localized string by resource key, passing a default text, and some cases fill in the
        /// address or the instruction name. The box title comes from
        /// GlobalFunctions.GetMessageBoxTitle.
        /// </summary>
        public static void ShowError(int result, string allocationNumber, string instructionName)
        {
            // Codes without a case below still open an error box, with this fallback text.
            string message = "Not Initialized";
            XMLResourceManager resourceManager = XMLResourceManager.Default;

            // The cases are CommonErrorCodes constants. Callers elsewhere pass some codes as bare
            // numbers, and these match whichever constant has that value.
            switch (result)
            {
                //Cell:
                case CommonErrorCodes.ANALOG_SELECTION_MODE_FOR_I_OR_D_W:
                    message = resourceManager.GetMLString("IDS_ANALOG_CONNECTED_WITH_DOUBLE_OR_LONG", "Analog is connected. Please select Word (W) or Integer (I).");

                    break;
                case CommonErrorCodes.INVALIDATALLOCATIONTYPE:

                    message = resourceManager.GetMLString("IDS_UNKNOWN_ALLOCATION_NUMBER_TYPE_CHARACTER", "Unknown device address type character '{0}'");
                    // Reads the first character of allocationNumber, so this code must never be
                    // raised with an empty address.
                    message = string.Format(message, allocationNumber[0].ToString().ToUpperInvariant());
                    break;

                case CommonErrorCodes.ALLOCATIONNUMBER:
                    //"Invalid allocation number"
                    message = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid allocation number");
                    // "%s" becomes the instruction name. string.Replace changes every occurrence,
                    // and an empty name leaves nothing in its place.
                    message = message.Replace("%s", instructionName);
                    break;

                case CommonErrorCodes.HEXALLOCATIONNUMBER:
                    //Device address '{0}' is not valid for selected PLC.
                    message = resourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid.");
                    // "{0}" is filled with the address exactly as passed, not normalized.
                    message = string.Format(message, allocationNumber);
                    break;

                case CommonErrorCodes.CONSTANTOUTOFRANGE:
                    message = resourceManager.GetMLString("IDS_CONSTANT_OUTOF_RANGE", "Constant out of range");
                    break;

                case CommonErrorCodes.OCTALALLOCATIONNUMBER:
                    message = resourceManager.GetMLString("IDS_ALLOCATION_MUST_OCTAL", "Allocation number must be octal");
                    break;
                case CommonErrorCodes.OPERANDNOTASSIGNED:
                    message = resourceManager.GetMLString("IDS_OPERAND_NOT_ASSIGNED", "Operand is not assigned.");
                    break;

                case CommonErrorCodes.TAGNAMENOTREGISTERED:
                    //tagname not registered
                    message = resourceManager.GetMLString("IDS_TAGNAME_NOT_REGISTERED", "Tag name '{0}' is not registered.");
                    // Here the text passed as allocationNumber is shown as the unregistered tag
                    // name. Both CheckforUnregisteredTags methods pass the typed text in this
                    // argument.
                    message = string.Format(message, allocationNumber);
                    break;

                case CommonErrorCodes.REPEATNUMBERISNOTASSIGNED:
                    message = resourceManager.GetMLString("IDS_ENTER_REPEAT_NUMBER", "Enter repeat number");
                    break;

                case CommonErrorCodes.INVALIDREPEATSETTING:
                    message = resourceManager.GetMLString("IDS_INVALID_REPEAT", "Invalid repeat setting");
                    break;

                case CommonErrorCodes.PRESETVALUENOTASSIGNED:
                    message = resourceManager.GetMLString("IDS_OPERANDERROR_003", "Preset value is not assigned");
                    break;

                case CommonErrorCodes.EXTRADATAREGDISABLED:
                    // allocation number cannot be used because it is in the range of Data Registers (D10000-D49999) that are disabled in the Function Area Settings
                    message = resourceManager.GetMLString("IDS_EXTRA_DATAREGISTER_DISABLED", "D10000 through D49999 cannot be used. In order to use them, enable the Data Registers in the Function Area Settings dialog box.");
                    break;

                case CommonErrorCodes.INVALID_OPERAND:
                    message = resourceManager.GetMLString("IDS_INVALID_OPERAND", "Something is wrong with the operand");
                    break;

                case CommonErrorCodes.INVALIDALLOCATIONNUMBER1:
                    message = resourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER1", "Invalid Allocation Number %s");
                    // The address is inserted for "%s" exactly as the caller passed it.
                    message = message.Replace("%s", allocationNumber);
                    break;

                case CommonErrorCodes.INVALIDTAGNAME:
                    message = resourceManager.GetMLString("IDS_INVALID_TAG_NAME", "Invalid Tag Name");
                    break;

                case CommonErrorCodes.DUPLICATETAGNAME:
                    message = resourceManager.GetMLString("IDS_DUPLICATE_TAGNAME_1", "Tag Name '%s'  is Duplicated.");
                    message = message.Replace("%s", allocationNumber);
                    break;

                    //Instruction errors
                case CommonErrorCodes.INVALID_PRESET_VALUE:
                    message = resourceManager.GetMLString("IDS_INVALID_PRESET_VALUE", "%s is not valid for preset value");
                    message = message.Replace("%s", allocationNumber);
                    break;

                case CommonErrorCodes.LEAST_ALLOCATION_NUMBER_ZERO:
                    message = resourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0", "The least digit of allocation number must be 0.");
                    break;

                case CommonErrorCodes.DEVICE_TYPE_MUST_BE_SAME:
                    message = resourceManager.GetMLString("IDS_DEVICE_TYPE_MUST_BE_SAME", "Device Type S1 and S2 must be same.");
                    break;

                case CommonErrorCodes.ALLOCATION_NUMBER_S2_MUST_BE_GREATER_THAN_S1:
                    message = resourceManager.GetMLString("IDS_OPERAND_S2_MUST_BE_GREATER_THAN_S1", "Device Number S2 must be greater than S1.");
                    break;

                case CommonErrorCodes.BCC_MULTIPLE_USE:
                    message = resourceManager.GetMLString("IDS_BCC_MULTIPLE_USE", "BCC used multiple times.");
                    break;

                case CommonErrorCodes.FolderName_Empty:
                    message = resourceManager.GetMLString("FOLDER_NAME_VALIDATION_ERROR_0", "Enter the folder name.");

                    break;

                case CommonErrorCodes.INVALID_FOLDER_NAME:
                    message = resourceManager.GetMLString("INVALID_FOLDER_NAME", "The folder name is invalid.");

                    break;

                case CommonErrorCodes.UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED:
                    message = resourceManager.GetMLString("UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED_0", "User-defined Macro '{0}' is not registered.");
                    // "{0}" receives the allocation number argument.
                    // ValidateArgDeviceTypeForUMACRO returns this code when the macro number is
                    // not in the ladder's list.
                    message = string.Format(message, allocationNumber);
                    break;
            }

            // The flag is raised before the modal box opens and lowered once it returns OK. With
            // an OK-only box that is the usual result, including when it is closed with Esc.
            GlobalFunctions.IsMessageBoxWindowOpen = true;

            // MessageBox.Show blocks until the box closes, so the flag stays true for as long as
            // the box is open.
            if (DialogResult.OK == MessageBox.Show(message,
                                                   GlobalFunctions.GetMessageBoxTitle(),
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Error))
            {
                GlobalFunctions.IsMessageBoxWindowOpen = false;
            }
        } 
        #endregion

        #region Misc
        /// <summary>
        /// Looks the symbol up by allocation number through GetSymbol. True means a symbol exists
        /// for it, whatever its type.
        /// </summary>
        public static bool IsValidSymbol(ISymbolTable symbolTable, string allocationNumber)
        {
            ISymbol symbol = symbolTable.GetSymbol(allocationNumber);

            if (symbol == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks boxes in argument order and skips null entries. The first box that fails shows
        /// the not-registered error, takes the focus with its text selected, and ends the check
        /// with false. As a side effect, a box holding a signed-zero constant has its text
        /// rewritten.
        /// </summary>
        public static bool CheckforUnregisteredTags(ISymbolTable symbolTable, params TextBox[] textBoxes)
        {
            foreach (TextBox txtBox in textBoxes)
            {
                if (txtBox != null)
                {
                    if (GlobalFunctions.GetOperandType(txtBox.Text) == EnumOperandTypes.Constant)
                    {
                        // A signed zero such as "-0" or "+0.0" is rewritten to "0" before the
                        // checks below.
                        txtBox.Text = SetTextBoxValue(txtBox.Text.ToString().Trim());
                    }

                    // The culture-invariant form is used for the address test and the table
                    // lookup; the typed text is used for the constant tests.
                    string input = GlobalFunctions.ConvertToCultureInvariantString(txtBox.Text);

                    bool isAllocationNumberDevice = GlobalFunctions.IsValidAllocationNumber(input);

                    // An address whose culture-invariant form differs from what was typed is
                    // reported as an unregistered tag name rather than accepted.
                    if (isAllocationNumberDevice && !(input.Equals(txtBox.Text)))
                    {
                        ShowError(CommonErrorCodes.TAGNAMENOTREGISTERED, txtBox.Text, string.Empty);
                        txtBox.Focus();
                        txtBox.SelectAll();

                        return false;
                    }

                    string localeDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    string invariantDecimalSeparator = System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;

                    // With "," as the current separator, a constant such as "1.5" is rejected here
                    // as an unregistered tag name.
                    if (localeDecimalSeparator != invariantDecimalSeparator)
                    {
                        if (txtBox.Text.Contains(invariantDecimalSeparator))
                        {
                            if (GlobalFunctions.GetOperandType(txtBox.Text) == EnumOperandTypes.Constant)
                            {
                                ShowError(CommonErrorCodes.TAGNAMENOTREGISTERED, txtBox.Text, string.Empty);
                                txtBox.Focus();
                                txtBox.SelectAll();

                                return false;
                            }
                        }
                    }

                    // Any non-constant, non-address text must exist in the symbol table.
                    if (!isAllocationNumberDevice && GlobalFunctions.GetOperandType(txtBox.Text) != EnumOperandTypes.Constant &&
                        symbolTable.Find(input) == null)
                    {
                        ShowError(CommonErrorCodes.TAGNAMENOTREGISTERED, txtBox.Text, string.Empty);
                        txtBox.Focus();
                        txtBox.SelectAll();

                        return false;
                    }
                }
            }
            // Reached when every box passed or was null.
            return true;
        }

        /// <summary>
        /// Rewrites a signed zero as "0". double.TryParse reads the text with the current culture,
        /// so in a culture whose separator is ",", "-0,0" becomes "0". Non-zero values and unsigned
        /// text come back as given; for example, "-5" stays "-5".
        /// </summary>
        public static string SetTextBoxValue(string textValue)
        {
            // Substring(0, 1) throws on an empty string, so callers must pass non-empty text.
            if (textValue.Substring(0, 1).Equals("-") || textValue.Substring(0, 1).Equals("+"))
            {
                double parsedValue;
                // Only a signed value equal to zero is normalized; other signed values are
                // returned as typed.
                if (double.TryParse(textValue, out parsedValue))
                {
                    if (parsedValue == 0)
                    {
                        textValue = "0";
                    }
                }
            }
            return textValue;
        }

        /// <summary>
        /// Returns the tag name for a known symbol or address and leaves constants and empty text
        /// unchanged. With autoAddSymbol, an address not yet in the table gets a device symbol
        /// named after itself.
        /// </summary>
        public static string ProcessTagName(ISymbolTable symbolTable, string tagNameText, bool autoAddSymbol)
        {
            // A constant or empty text needs no table lookup and is returned as typed.
            if (EnumOperandTypes.Constant == GlobalFunctions.GetOperandType(tagNameText) || tagNameText.Equals(string.Empty))
            {
                return tagNameText;
            }

            ITagValidator tagValidator = TagValidator.Instance;
            // The lookup uses the text first, so a registered tag name returns at the end without
            // any address handling.
            ISymbol tagSymbol = symbolTable.Find(tagNameText);

            if (tagSymbol == null)
            {
                string address = tagNameText;
                // A return value of 1 means the address is within range for the current PLC. The
                // call may rewrite address through ref into its normalized form, and that form is
                // what gets looked up.
                if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref address) == 1 && GlobalFunctions.IsTypeCharacterValid(address))
                {
                    // The table is searched by the normalized address, and an existing symbol's
                    // tag name is returned.
                    tagSymbol = symbolTable.GetSymbolFromAllocationNumber(address);

                    if (tagSymbol == null)
                    {
                        if (autoAddSymbol)
                        {
                            // The new symbol has the address as both its tag name and its
                            // allocation number, with an empty comment. It is added to the table,
                            // so later calls find it directly.
                            tagSymbol = new Symbol(address, string.Empty, address, false, -1);
                            tagSymbol.SetSymbolType(EnumOperandFieldType.eDevice);
                            symbolTable.Add(tagSymbol);
                        }
                        else
                        {
                            // Without auto-add, the normalized address itself is returned, not the
                            // text as typed.
                            return address;
                        }
                    }

                    return tagSymbol.GetTagName(false);
                }
                else if (GlobalFunctions.IsValidAllocationNumber(address))
                {
                    // Text that is a valid address but failed the range or type-character test is
                    // returned in the form ValidateAllocationNumberByPLCRange left in address.
                    return address;
                }

                // Anything else, such as an unknown tag name, comes back unchanged.
                return tagNameText;
            }

            return tagSymbol.GetTagName(false);
        }

        /// <summary>
        /// This form never adds symbols to the table.
        /// </summary>
        public static string ProcessTagName(ISymbolTable symbolTable, string tagNameText)
        {
            return ProcessTagName(symbolTable, tagNameText, false);
        }

        /// <summary>
        /// Lookup order is tag name, then allocation number. A new symbol is a device symbol named
        /// tagName when the address is valid. Otherwise it is an unregistered address named after
        /// the allocation text. Returns null only when both inputs are empty.
        /// </summary>
        public static ISymbol CheckAndAddNewSymbol(ISymbolTable symbolTable, string tagName, string allocationNumber, string comment, bool requiresSetTagInfoForNV4 = true)
        {
            if (string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(allocationNumber))
            {
                return null;
            }

            // The tag name takes priority over the allocation number. When both are given and
            // match different symbols, the tag name's symbol is returned.
            ISymbol symbol = symbolTable.GetSymbolFromTagName(tagName);

            if (symbol == null)
            {
                symbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);

                if (symbol == null)
                {
                    if (GlobalFunctions.IsValidAllocationNumber(allocationNumber))
                    {
                        // With an empty tagName and a valid address, the new device symbol gets an
                        // empty tag name.
                        symbol = new Symbol(tagName, comment, allocationNumber, false, -1);
                        symbol.SetSymbolType(EnumOperandFieldType.eDevice);
                    }
                    else
                    {
                        symbol = new Symbol(allocationNumber, comment, allocationNumber, false, -1);
                        symbol.SetSymbolType(EnumOperandFieldType.UNREGISTERED_ADDRESS);
                    }

                    // The symbol is added here, so the caller must not add it again.
                    symbolTable.Add(symbol);
                }
            }

            // A null comment leaves any existing comment in place; an empty string clears it.
            if (comment != null)
            {
                symbol.SetComment(comment);
            }

            // The NV edit, monitor and map applications also get the tag info pushed, unless the
            // caller opts out.
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV_EDIT || GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV_MONITOR || GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV_MAP)
            {
                if (requiresSetTagInfoForNV4)
                {
                    // The tag name is read from the symbol, so a symbol found by allocation number
                    // reports its stored name, not the tagName argument.
                    string _tagName = symbol.GetTagName(false);

                    symbolTable.SetTagInfoForNV4(_tagName, symbol.GetAllocationNumber(), symbol.GetComment());
                }
            }

            return symbol;
        }

        /// <summary>
        /// Passes when the repeat box is disabled or holds non-blank text. Text of only spaces
        /// counts as blank and shows error 7 with the box focused.
        /// </summary>
        public static bool IsRepeatOK(TextBox textBoxRepeat)
        {
            if (textBoxRepeat.Enabled && textBoxRepeat.Text.Trim().Length == 0)
            {
                ShowError(7, string.Empty, string.Empty);

                textBoxRepeat.Focus();
                textBoxRepeat.SelectAll();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the data type combo for the instruction's coil type on the current PLC and
        /// keeps the user's earlier choice when the new list still offers it.
        /// </summary>
        public static void FillDataTypes(ComboBox cmbDataType, int cursorID)
        {
            // The previous type is read before the list is rebuilt, so the user's choice survives
            // a refill when the new list still offers it.
            EnumDataTypes prevSelectedType = DataTypeHelperFunctions.GetDataType(cmbDataType);

            // The coil type comes from the cursor ID, so the types offered depend on both the
            // instruction and the current PLC.
            List<EnumDataTypes> availableList = ConfigurationManager.Instance.GetDataTypes(GlobalFunctions.CurrentPLC, GlobalFunctions.GetCoilTypeFromCursorID(cursorID));

            // An empty or null type list leaves the combo untouched, including its old items.
            if (availableList != null && availableList.Count > 0)
            {
                cmbDataType.Items.Clear();

                foreach (EnumDataTypes dataType in availableList)
                {
                    DataTypeHelperFunctions.AddDataType(cmbDataType, dataType);
                }

                // Clearing the items resets the selection, so the first type is selected before
                // the previous one is tried.
                if (cmbDataType.Items.Count > 0 && cmbDataType.SelectedIndex < 0)
                {
                    cmbDataType.SelectedIndex = 0;
                }

                if (prevSelectedType != EnumDataTypes.NOT_ASSIGNED)
                {
                    // SelectDataType falls back to the first item when the previous type is
                    // missing from the new list.
                    SelectDataType(cmbDataType, prevSelectedType);
                }
            }
        }

        /// <summary>
        /// Builds a grid column whose drop-down lists eight localized data type names in a fixed
        /// order. No data binding is set here, and the caller adds the column to a grid.
        /// </summary>
        public static DataGridViewComboBoxColumn AddDefaultDataTypeDlog()
        {
            XMLResourceManager xmlManager = XMLResourceManager.Default;
            DataGridViewComboBoxColumn dataTypeColumn = new DataGridViewComboBoxColumn
            {
                Items =
                         {
                             xmlManager.GetMLString("IDS_DECW"),
                             xmlManager.GetMLString("IDS_DECI"),
                             xmlManager.GetMLString("IDS_DECD"),
                             xmlManager.GetMLString("IDS_DECL"),
                             xmlManager.GetMLString("IDS_DECF"),
                             xmlManager.GetMLString("IDS_HEXW"),
                             xmlManager.GetMLString("IDS_HEXD"),
                             xmlManager.GetMLString("IDS_BINB")
                         }
            };

            return dataTypeColumn;
        }

        /// <summary>
        /// Rebuilds the output combo for the instruction with the given cursor ID. Each cursor ID
        /// has its own branch: some read PLC-dependent lists, some add fixed strings, and every
        /// other ID gets a numbered list built from the configured output count. showOutputString
        /// adds the output device in parentheses after each option number. The previous selection
        /// is restored by matching its text.
        /// </summary>
        public static void FillOutputs(ComboBox cmbOutput, int cursorID, bool showOutputString)
        {
            string prevSelectedOutput = string.Empty;
            if (cmbOutput.SelectedItem != null)
            {
                prevSelectedOutput = cmbOutput.SelectedItem.ToString();
            }

            // The list is cleared before any branch runs, so an unsupported instruction leaves the
            // combo empty.
            cmbOutput.Items.Clear();

            ConfigurationManager configManager = ConfigurationManager.Instance;
            XMLResourceManager rManager = XMLResourceManager.Default;

            // Only the generic branch at the end reads this count.
            int noOfOutputs = configManager.GetNoOfOutputs(GlobalFunctions.GetCoilTypeFromCursorID(cursorID));
            // A coil type reporting zero outputs is treated as having two.
            noOfOutputs = noOfOutputs == 0 ? 2 : noOfOutputs;

            if (cursorID == 1244)
            {
                string symbolOfOutputDevice = PLCTypeDependentFunctionality.Instance.GetSymbolOfOutputDevice();

                // When the PLC does not support the instruction, nothing is added and the combo
                // stays empty.
                if (PLCTypeDependentInstructionUtility.SupportsInstruction(1244))
                {
                    List<int> optionList, devNoList;

                    // Fills two parallel lists, option numbers and the device numbers of their
                    // outputs, which are read at the same index.
                    PLCTypeDependentFunctionality.Instance.GetSelectableInstructionsListForZRN(out optionList, out devNoList);

                    for (int i = 0; i < optionList.Count; i++)
                    {
                        string strOutput;

                        if (showOutputString)
                        {
                            // The closing parenthesis is part of the format. For example, option 1
                            // with device number 12 and device symbol S gives "1 (S0012)".
                            string strType = string.Format("{0:D4})", devNoList[i]);

                            strOutput = optionList[i].ToString() + " (" + symbolOfOutputDevice + strType + ")";
                        }
                        else
                        {
                            // Without showOutputString, only the option number is listed, so a
                            // selection can be restored only if it was saved in the same form.
                            strOutput = optionList[i].ToString();
                        }

                        cmbOutput.Items.Add(strOutput);
                    }
                }
            }
            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && (cursorID == 1407))
            //Core type : For Core type PLC, the output type was fixed because there is no selection.
            {
                noOfOutputs = 4;

                // These strings are fixed, so showOutputString has no effect in this branch.
                string strPWM_OneFor4Out = "1 (Q0000)";
                string strPWM_TwoFor4Out = "2 (Q0001)";
                string strPWM_ThreeFor4Out = "3 (Q0002)";
                string strPWM_FourFor4Out = "4 (Q0003)";

                string strPWM_OneFor2Out = "1 (Q0000)";
                string strPWM_TwoFor2Out = "2 (Q0002)";
                string strPWM_ThreeFor2Out = "3 (Q0004)";
                string strPWM_FourFor2Out = "4 (Q0006)";

                string[] strPWM_CORE_4Out = {strPWM_OneFor4Out, strPWM_TwoFor4Out, strPWM_ThreeFor4Out, strPWM_FourFor4Out};
                string[] strPWM_CORE_2Out = { strPWM_OneFor2Out, strPWM_TwoFor2Out, strPWM_ThreeFor2Out, strPWM_FourFor2Out };

                // These PLC variants expose every second output (Q0000, Q0002 and so on). Other
                // variants use consecutive outputs.
                if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    // Adds four entries, "1 (Q0000)" through "4 (Q0006)".
                    for (int i = 0; i <= strPWM_CORE_2Out.Length - 1; i++)
                    {
                        cmbOutput.Items.Add(strPWM_CORE_2Out[i]);
                    }
                }
                else
                {
                    for (int i = 0; i <= strPWM_CORE_4Out.Length - 1; i++)
                    {
                        cmbOutput.Items.Add(strPWM_CORE_4Out[i]);
                    }
                }
            }
            else if (cursorID == 1242)
            {
                string symbolOfOutputDevice = PLCTypeDependentFunctionality.Instance.GetSymbolOfOutputDevice();
                if (PLCTypeDependentInstructionUtility.SupportsInstruction(1242))
                {
                    List<int> optionList, devNoList;

                    // Formatted the same way as the ZRN branch above, with the list taken from the
                    // PWM source.
                    PLCTypeDependentFunctionality.Instance.GetSelectableInstructionsListForPWM(out optionList, out devNoList);

                    for (int i = 0; i < optionList.Count; i++)
                    {
                        string strOutput;

                        if (showOutputString)
                        {
                            string strType = string.Format("{0:D4})", devNoList[i]);

                            strOutput = optionList[i].ToString() + " (" + symbolOfOutputDevice + strType + ")";
                        }
                        else
                        {
                            strOutput = optionList[i].ToString();
                        }

                        cmbOutput.Items.Add(strOutput);
                    }
                }
            }
            else if (cursorID == 1243)
            {
                string symbolOfOutputDevice = PLCTypeDependentFunctionality.Instance.GetSymbolOfOutputDevice();
                if (PLCTypeDependentInstructionUtility.SupportsInstruction(1243))
                {
                    List<int> optionList, devNoList;

                    // Formatted the same way, with the list taken from the RAMP source.
                    PLCTypeDependentFunctionality.Instance.GetSelectableInstructionsListForRAMP(out optionList, out devNoList);

                    for (int i = 0; i < optionList.Count; i++)
                    {
                        string strOutput;

                        if (showOutputString)
                        {
                            string strType = string.Format("{0:D4})", devNoList[i]);

                            strOutput = optionList[i].ToString() + " (" + symbolOfOutputDevice + strType + ")";
                        }
                        else
                        {
                            strOutput = optionList[i].ToString();
                        }

                        cmbOutput.Items.Add(strOutput);
                    }
                }
            }
            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && (cursorID == 1408))
            //Core type : For Core type PLC, the output type was fixed because there is no selection.
            {
                string strHighPWM_OneFor4Out = "1 (Q0000)";
                string strHighPWM_TwoFor4Out = "2 (Q0001)";
                string strHighPWM_ThreeFor4Out = "3 (Q0002)";
                string strHighPWM_FourFor4Out = "4 (Q0003)";

                string strHighPWM_OneFor2Out = "1 (Q0000)";
                string strHighPWM_TwoFor2Out = "2 (Q0002)";
                string strHighPWM_ThreeFor2Out = "3 (Q0004)";
                string strHighPWM_FourFor2Out = "4 (Q0006)";

                string[] strHighPWM_CORE_4Out = {strHighPWM_OneFor4Out, strHighPWM_TwoFor4Out, strHighPWM_ThreeFor4Out, strHighPWM_FourFor4Out};
                string[] strHighPWM_CORE_2Out = {strHighPWM_OneFor2Out, strHighPWM_TwoFor2Out, strHighPWM_ThreeFor2Out, strHighPWM_FourFor2Out};

                // The same split between the every-second and consecutive output sets as in the
                // 1407 branch.
                if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    for (int i = 0; i <= strHighPWM_CORE_2Out.Length - 1; i++)
                    {
                        cmbOutput.Items.Add(strHighPWM_CORE_2Out[i]);
                    }
                }
                else
                {
                    for (int i = 0; i <= strHighPWM_CORE_4Out.Length - 1; i++)
                    {
                        cmbOutput.Items.Add(strHighPWM_CORE_4Out[i]);
                    }
                }
            }
            else if (cursorID == 1241)
            {
                string symbolOfOutputDevice = PLCTypeDependentFunctionality.Instance.GetSymbolOfOutputDevice();
                if (PLCTypeDependentInstructionUtility.SupportsInstruction(1241))
                {
                    List<int> optionList, devNoList;

                    // Formatted the same way, with the list taken from the PULS source.
                    PLCTypeDependentFunctionality.Instance.GetSelectableInstructionsListForPULS(out optionList, out devNoList);

                    for (int i = 0; i < optionList.Count; i++)
                    {
                        string strOutput;

                        if (showOutputString)
                        {
                            string strType = string.Format("{0:D4})", devNoList[i]);

                            strOutput = optionList[i].ToString() + " (" + symbolOfOutputDevice + strType + ")";
                        }
                        else
                        {
                            strOutput = optionList[i].ToString();
                        }

                        cmbOutput.Items.Add(strOutput);
                    }
                }
            }
            else if (cursorID == 1600)
            {
                // Six fixed pairs of outputs. showOutputString is ignored here, and the configured
                // count is not used.
                cmbOutput.Items.Add("12 (Q0000, Q0002)");
                cmbOutput.Items.Add("13 (Q0000, Q0004)");
                cmbOutput.Items.Add("14 (Q0000, Q0006)");
                cmbOutput.Items.Add("23 (Q0002, Q0004)");
                cmbOutput.Items.Add("24 (Q0002, Q0006)");
                cmbOutput.Items.Add("34 (Q0004, Q0006)");
            }
            else
            {
                int allocNo = 0;
                int optionNo = 1;
                // In the generic case, option n is paired with output number n - 1. For example,
                // two outputs give "1 (…0)" and "2 (…1)".
                while (allocNo < noOfOutputs)
                {
                    // The label is fetched on every pass. Each entry is the option number,
                    // followed by the label and the zero-based output number when showOutputString
                    // is set.
                    string strOutputYstatus = rManager.GetMLString("IDS_OUTPUT_01");
                    string strOutputY = optionNo.ToString();

                    if (showOutputString)
                    {
                        // For example, two outputs with showOutputString false give "1" and "2".
                        strOutputY += ((" (" + strOutputYstatus) + allocNo.ToString()) + ")";
                    }

                    cmbOutput.Items.Add(strOutputY);
                    allocNo++;
                    optionNo++;
                }

            }

            // A new list with no selection gets its first item selected.
            if (cmbOutput.Items.Count > 0 && cmbOutput.SelectedIndex < 0)
            {
                cmbOutput.SelectedIndex = 0;
            }

            // The previous selection is restored only if an identical string exists in the new
            // list. Otherwise the first item stays selected.
            if (cmbOutput.Items.Contains(prevSelectedOutput))
            {
                cmbOutput.SelectedItem = prevSelectedOutput;
            }
        }

        /// <summary>
        /// Rebuilds the port combo for the instruction with the given cursor ID. Some IDs get
        /// numbered serial ports and others get connection entries, and the previous selection is
        /// then restored by its text.
        /// </summary>
        public static void FillCommPorts(ComboBox cmbPorts, int cursorID)
        {
            string prevSelectedPort = string.Empty;
            if (cmbPorts.SelectedItem != null)
            {
                prevSelectedPort = cmbPorts.SelectedItem.ToString();
            }
            cmbPorts.Items.Clear();

            ConfigurationManager configManager = ConfigurationManager.Instance;
            XMLResourceManager rManager = XMLResourceManager.Default;

            if (cursorID == 1224 || cursorID == 1225 
                || cursorID == 1268)
            {
                // The port count from the configuration is used as the last port number, not as a
                // count. For example, a first port of 1 and a count of 3 give ports 1, 2 and 3, or
                // only ports 1 and 2 for the four FC4A types listed.
                int startPortNumber = PLC.Get1stPortNumber(GlobalFunctions.PLCType);
                int noOfCommPorts = configManager.GetNoOfCommPorts(GlobalFunctions.GetCoilTypeFromCursorID(cursorID));

                // Ports run from the PLC's first port number up to the port count, inclusive. Port
                // 3 is left out for the four FC4A types listed.
                for (int portNumber = startPortNumber; portNumber <= noOfCommPorts; portNumber++)
                {
                    if ((GlobalFunctions.PLCType == EnumPLCTypes.FC4A_D20RS||
                        GlobalFunctions.PLCType == EnumPLCTypes.FC4A_D30RS||
                        GlobalFunctions.PLCType == EnumPLCTypes.FC4A_D40RS||
                        GlobalFunctions.PLCType == EnumPLCTypes.FC4A_D20RKRS)
                        && portNumber == 3)
                    {
                        continue;
                    }
                    string strPort = rManager.GetMLString("IDS_PORT") + " " + portNumber.ToString();
                    cmbPorts.Items.Add(strPort);
                }
            }
            // This is a separate if, not an else. For cursor 1268 on other PLCs, the server and
            // client connection entries are appended after the ports listed above.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (cursorID == 1299 || cursorID == 1300)
                {
                    // FT1A offers 3 connections, FC6A Brick 8 and FC6A Book 16. Any other FC6A
                    // variant gets none.
                    int maxConnections = (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) ? (3) : (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType)) ? (8) : (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)) ? (16) : (0);
                    for (int i = 0; i < maxConnections; i++)
                    {
                        // Each entry is the localized connection label and a 1-based number. On an
                        // FT1A type, for example, three entries end in 1, 2 and 3.
                        string strPort = rManager.GetMLString("CONNECTION_0") + " " + (i + 1).ToString();
                        cmbPorts.Items.Add(strPort);
                    }
                }
            }
            else
            {
                // Outside FT1A and FC6A, cursors 1299 and 1300, and cursor 1268 on FC5A_D4RS, get
                // the server and client connections.
                if (cursorID == 1299 || cursorID == 1300 || (cursorID == 1268 && GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D4RS))
                {
                    // Eight server connections are followed by three client connections, and the
                    // drop-down is sized to show all 11.
                    for (int i = 0; i < 8; i++)
                    {
                        // The resource string holds a format placeholder that is filled with the
                        // 1-based connection number.
                        string strPort = string.Format(rManager.GetMLString("SERVER_CONNECTION_NO_0"), i + 1);
                        cmbPorts.Items.Add(strPort);
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        string strPort = string.Format(rManager.GetMLString("CLIENT_CONNECTION_NO_0"), i + 1);
                        cmbPorts.Items.Add(strPort);
                    }
                    cmbPorts.MaxDropDownItems = cmbPorts.Items.Count;
                }
            }

            // As in FillOutputs, the first item is selected, and then the previous text is
            // restored if it is present.
            if (cmbPorts.Items.Count > 0 && cmbPorts.SelectedIndex < 0)
            {
                cmbPorts.SelectedIndex = 0;
            }

            if (cmbPorts.Items.Contains(prevSelectedPort))
            {
                cmbPorts.SelectedItem = prevSelectedPort;
            }
        }

        /// <summary>
        /// Selects the combo entry for a data type after mapping each variant to its base type's
        /// display text. Does nothing on an empty combo.
        /// </summary>
        public static void SelectDataType(ComboBox cmbDataType, EnumDataTypes dataType)
        {
            if (cmbDataType.Items.Count < 1)
            {
                return;
            }

            XMLResourceManager xml = XMLResourceManager.Default;
            string aDatatype = string.Empty;

            switch (dataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.INDEX_MODIFIED:
                    // Index-modified words share the word entry, and the static and index-modified
                    // variants below share their base entries.
                    aDatatype = DataTypeHelperFunctions.SelectDataType(EnumDataTypes.Word);
                    break;

                case EnumDataTypes.Integer:
                case EnumDataTypes.INTEGER_STATIC:
                    aDatatype = DataTypeHelperFunctions.SelectDataType(EnumDataTypes.Integer);
                    break;

                case EnumDataTypes.Double:
                case EnumDataTypes.DOUBLE_INDEX_MODIFIED:
                case EnumDataTypes.DOUBLE_WORD_STATIC:
                    aDatatype = DataTypeHelperFunctions.SelectDataType(EnumDataTypes.Double);
                    break;

                case EnumDataTypes.Long:
                case EnumDataTypes.LONG_STATIC:
                    aDatatype = DataTypeHelperFunctions.SelectDataType(EnumDataTypes.Long);
                    break;

                case EnumDataTypes.Float:
                    aDatatype = DataTypeHelperFunctions.SelectDataType(EnumDataTypes.Float);
                    break;

                default:
                    aDatatype = string.Empty;
                    break;
            }

            // FindString matches by prefix. If nothing matches, including the empty string from
            // the default case, the first item is selected.
            cmbDataType.SelectedIndex = cmbDataType.FindString(aDatatype);
            if (cmbDataType.SelectedIndex == -1)
                cmbDataType.SelectedIndex = 0;
        }

        /// <summary>
        /// Stops a limited instruction from being used more times than the PLC allows. Returns true
        /// for unlimited cursor types, when the limit is not reached, or when an existing coil is
        /// being edited exactly at the limit. Otherwise it shows an error naming the instruction
        /// and the limit and returns false.
        /// </summary>
        public static bool CheckInstructionCount(string sInstructionName, int cursorType, ILadder ladder, bool isEditcoil)
        {

            // Only these cursor types have a usage limit; every other instruction passes.
            switch (cursorType)
            {
                case 1027:
                case 1028:
                case 1194:
                case 1226:
                case 1227:
                case 1239:
                case 1240:
                    break;
                default:
                    return true;
            }

            ConfigurationManager configManager = ConfigurationManager.Instance;
            int coilType = GlobalFunctions.GetCoilTypeFromCursorID(cursorType);
            // The limit is set per coil type, which comes from the cursor ID.
            int maxQuantity = configManager.GetMaxQuantity(coilType);

            int noOfTimesUsed = 0;

            // Usage is counted across every program in the ladder, not just the current one.
            foreach (IProgram program in ladder.AllPrograms)
            {
                noOfTimesUsed += program.GetInstructionCountOnLadderDiagram(coilType);
            }
            // When an existing coil is being edited and the limit is exactly reached, the edit is
            // allowed because it does not add a new use.
            if (isEditcoil == true && noOfTimesUsed == maxQuantity)
            {
                return true;
            }
            // A maximum left blank in the controller's instruction list (0) sets no limit, as Convert's count check reads it.
            if (maxQuantity > 0 && noOfTimesUsed >= maxQuantity)
            {
                XMLResourceManager rManager = XMLResourceManager.Default;
                // "%s" becomes the instruction name and "%d" the limit. For example, with a limit
                // of 2 and two uses already placed, a third new use is blocked, while editing one
                // of the two is allowed.
                string message = rManager.GetMLString(PLCTypeDependentFunctionality.Instance.GetResourceIDForMaximumInstructionsExceedance()).Replace("%s", sInstructionName).Replace("%d", maxQuantity.ToString());
                string caption = rManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        #endregion

        #region ValidateChar
        /// <summary>
        /// Floating point input is never accepted key by key here; it falls through to false.
        /// </summary>
        public static bool ValidateChar(NumberValidation valids, char ch, TextBox txtValue)
        {
            // Decides whether one typed key may enter a numeric box; true lets it through. The
            // text box argument is passed on to the per-key tests.
            switch (valids)
            {
                case NumberValidation.PositiveInteger:
                    return IsPositiveInteger(ch, txtValue);

                case NumberValidation.SignedInteger:
                    return IsSignedInteger(ch, txtValue);

                case NumberValidation.FloatingPoint:
                default:
                    return false;
            }
        }

        /// <summary>
        /// The same dispatch for TextBoxX boxes.
        /// </summary>
        public static bool ValidateChar(NumberValidation valids, char ch, TextBoxX txtValue)
        {
            switch (valids)
            {
                case NumberValidation.PositiveInteger:
                    return IsPositiveInteger(ch, txtValue);

                case NumberValidation.SignedInteger:
                    return IsSignedInteger(ch, txtValue);

                case NumberValidation.FloatingPoint:
                default:
                    return false;
            }
        }

        /// <summary>
        /// Digits and control characters such as backspace pass. char.IsDigit also accepts decimal
        /// digits from other scripts, not only 0 to 9.
        /// </summary>
        public static bool IsPositiveInteger(char ch, TextBox txtValue)
        {
            if (!(char.IsDigit(ch) || char.IsControl(ch)))
            {
                return false;
            }

            return true;
        }

        public static bool IsSignedInteger(char ch, TextBox txtValue)
        {
            // A "-" is accepted at any position. Where it appears is not checked.
            if (!(char.IsDigit(ch) || (ch == '-') || char.IsControl(ch)))
            {
                return false;
            }

            return true;
        } 
        #endregion

        /// <summary>
        /// Clears the used flag of each device symbol named in the list. A null or empty list
        /// returns at once, and entries that match no symbol are skipped.
        /// </summary>
        public static void RemoveSymbolReferences(ISymbolTable symbolTable, List<OperandStruct> lstSymbolRef)
        {
            if (lstSymbolRef == null || lstSymbolRef.Count == 0)
            {
                return;
            }

            // Only device symbols are marked unused; other symbol types keep their used flag.
            foreach (OperandStruct entry in lstSymbolRef)
            {
                // Find is given the entry's allocation number.
                ISymbol symbol = symbolTable.Find(entry.AllocationNumber);

                if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.eDevice)
                {
                    symbol.SetIsUsed(false);
                }
            }
        }

        /// <summary>
        /// Formats a float constant for display. "$" hex text goes to the hex formatter. Any other
        /// text is parsed with Convert.ToSingle under the current culture and shown in plain or
        /// scientific form, depending on its exponent. An empty string throws at the first
        /// character.
        /// </summary>
        public static string GetFormattedFloatValue(string strFloat)
        {
            if (strFloat[0].ToString().Equals("$"))
            {
                return GlobalFunctions.GetHexaAllocationNumber(strFloat, true);
            }

            // Scientific form is used first to read the exponent. For example, "123.5" gives
            // "1.235E2", exponent 2, and is then shown as "123.5". "12345678" has exponent 7 and
            // stays "1.234568E7", and "0.001" stays "1E-3".
            string strRealvalue = Convert.ToSingle(strFloat).ToString("0.0#####E0");
            // The exponent is read from the text after "E". In this format positive exponents
            // carry no "+", and negative ones keep their "-".
            int esuffix = Convert.ToInt32(strRealvalue.Substring(strRealvalue.IndexOf("E") + 1));

            // Only exponents 0 through 6 switch to plain notation.
            if (esuffix < 7 && esuffix >= 0)
            {
                // "0.0#####" keeps at least one decimal digit, so 5 is shown as "5.0" in a culture
                // that uses ".".
                strRealvalue = Convert.ToSingle(strFloat).ToString("0.0#####");
            }
            else
            {
                // This format forces no decimal digit, so 10000000 is shown as "1E7".
                strRealvalue = Convert.ToSingle(strFloat).ToString("0.######E0");
            }

            return strRealvalue;
        }

        /// <summary>
        /// For 0234 and all, removes leading zeros.
        /// Whole numbers written with a decimal separator are shortened (1.0 to 1).
        /// </summary>
        /// <param name="isOperandSymbol"></param>
        /// <param name="txtTagName"></param>
        /// <param name="txtAllocationNumber"></param>
        /// <param name="dataType"></param>
        public static void FormatConstantValue(bool isOperandSymbol, TextBox txtTagName, TextBox txtAllocationNumber, EnumDataTypes dataType)
        {
            // The typed text is read once here. The hex conversion below writes to the box, but
            // the later steps still test this original string.
            string tagName = txtTagName.Text;
            
            // check for constant
            if (isOperandSymbol || GlobalFunctions.GetOperandType(tagName) != EnumOperandTypes.Constant)
            {
                return;
            }

            switch (dataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.INTEGER_STATIC:

                    if (GlobalFunctions.IsWindLDRHexString(tagName))
                    {
                        txtTagName.Text = GlobalFunctions.GetHexaAllocationNumber(tagName, false);
                    }

                    // A whole number written with the current decimal separator is shortened. For
                    // example, "5.0" becomes "5".
                    if (GlobalFunctions.GetDoubleConstant(tagName) % 1 == 0 &&
                        tagName.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) &&
                        dataType != EnumDataTypes.Float)
                    {
                        txtTagName.Text = double.Parse(tagName).ToString();
                    }
                    else
                    {
                        // The pattern accepts an optional sign, then digits, then any mix of
                        // digits, commas and spaces. It also accepts blank text.
                        System.Text.RegularExpressions.Regex cmdPattern = new System.Text.RegularExpressions.Regex("(^(\\+?\\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)");

                        // Only inputs longer than 10 characters that match the digit pattern are
                        // trimmed. Leading zeros go first, then anything past 10 digits. For
                        // example, "000000000123" becomes "123" and "000000000000" becomes "0".
                        if (cmdPattern.IsMatch(tagName) && tagName.Length > 10)
                        {
                            tagName = tagName.TrimStart('0');

                            if (tagName.Length > 10)
                            {
                                // For example, "12345678901234" has no leading zeros, so only its
                                // first 10 digits are kept, giving "1234567890".
                                tagName = tagName.Substring(0, 10);
                                txtTagName.Text = Convert.ToInt64(tagName).ToString();
                            }
                            else if (tagName.Length == 0)
                            {
                                txtTagName.Text = "0";
                            }
                            else
                            {
                                txtTagName.Text = Convert.ToInt64(tagName).ToString();
                            }
                        }
                    }

                    break;

                case EnumDataTypes.DOUBLE_WORD_STATIC:
                case EnumDataTypes.LONG_STATIC:

                    if (GlobalFunctions.IsWindLDRHexString(tagName))
                    {
                        // Double-word and long constants pass true to the hex formatter, where the
                        // one-word cases pass false.
                        txtTagName.Text = GlobalFunctions.GetHexaAllocationNumber(tagName, true);
                    }
                    if (GlobalFunctions.GetDoubleConstant(tagName) % 1 == 0 &&
                        tagName.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) &&
                        dataType != EnumDataTypes.Float)
                    {
                        txtTagName.Text = double.Parse(tagName).ToString();
                    }

                    break;

                case EnumDataTypes.Float:
                    // Only text that parses as a floating-point value is reformatted; otherwise
                    // the box keeps what was typed.
                    if (CommonGlobalFunctions.IsFloatingPointValue(tagName))
                    {
                        txtTagName.Text = GetFormattedFloatValue(tagName);
                    }

                    break;

                default:
                    
                    // The text is trimmed first, and then a hex string is reformatted from the
                    // untrimmed text.
                    txtTagName.Text = tagName.Trim();
                    
                    if (GlobalFunctions.IsWindLDRHexString(tagName))
                    {
                        txtTagName.Text = GlobalFunctions.GetHexaAllocationNumber(tagName, false);
                    }

                    break;
            }

            // The allocation box always mirrors the final constant text.
            txtAllocationNumber.Text = txtTagName.Text;
        }

        public static void ShowHelpOnRungElement(int cursorType)
        {
            IConfigurationManager configManager = ConfigurationManager.Instance;

            // When the coil is not valid for the PLC, the no-help message is shown, but help is
            // still opened with the coil's help ID.
            if (!configManager.ValidateCoil(GlobalFunctions.CurrentPLC, GlobalFunctions.GetCoilTypeFromCursorID(cursorType)))
            {
                string strNoHelp = XMLResourceManager.Default.GetMLString("IDS_NO_HELP");
                string strHelpErr = XMLResourceManager.Default.GetMLString("IDS_HelpError");

                MessageBox.Show(strNoHelp, strHelpErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The help ID comes from the coil type of the cursor.
            int helpID = configManager.GetHelpID(GlobalFunctions.GetCoilTypeFromCursorID(cursorType));

            // FC6A, FT2A Touch and FT1J use a separate help file from all other PLCs.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
            {
                // The first argument is null, so no owner window is passed.
                GlobalFunctions.ShowHelp(null, HelpFileType.LDRV5ForNX7NX1S2FT2ATouchESSCommon, helpID);
            }
            else
            {
                GlobalFunctions.ShowHelp(null, HelpFileType.Basic, helpID);
            }
        }

        /// <summary>
        /// Returns true when the configuration accepts the instruction's coil type on the current
        /// PLC.
        /// </summary>
        public static bool IsInstructionValidForPLC(int cursorType)
        {
            int cylinderCoilType = GlobalFunctions.GetCoilTypeFromCursorID(cursorType);

            return ((IConfigurationManager)ConfigurationManager.Instance).ValidateCoil(GlobalFunctions.CurrentPLC, cylinderCoilType);
        }

        /// <summary>
        /// Runs the checks for a cell being left and shows one message at the first failure. The
        /// ref tag name is never rewritten; the normalized address goes into a local copy used only
        /// in the message.
        /// </summary>
        public static bool ValidateCellOnLeave(ISymbolTable symbolTable, ref string tagName)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            TagValidator tagValidator = TagValidator.Instance;

            string validTagName = tagName;

            // The checks run in this order: unregistered name, PLC range, then tag-name
            // characters. Only the first failure is reported.
            if (!CheckforUnregisteredTags(symbolTable, tagName))
            {
                return false;
            }

            if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref validTagName) != 1)
            {
                string strTitle = resourceManager.GetMLString("IDS_MESSAGE_102");

                // The message shows the address in the form the range check left it, under the
                // title from resource IDS_MESSAGE_102.
                MessageBox.Show(string.Format(resourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), validTagName),
                                strTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                return false;
            }

            // The characters are checked on the text as passed, not on the normalized copy.
            if (!tagValidator.ValidateTagName(tagName))
            {
                string strMsg = resourceManager.GetMLString("IDS_UNUSABLE_CHARACTERS_IN_TAGNAME");
                string strMsgTitle = resourceManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(strMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// String form of the box check above, with the same three rules. It shows the error
        /// without focusing anything and does not rewrite signed-zero constants.
        /// </summary>
        public static bool CheckforUnregisteredTags(ISymbolTable symbolTable, string tagName)
        {
            string input = GlobalFunctions.ConvertToCultureInvariantString(tagName);

            bool isAllocationNumberDevice = GlobalFunctions.IsValidAllocationNumber(input);

            // An address whose culture-invariant form differs from the typed text is rejected as
            // unregistered.
            if (isAllocationNumberDevice && !(input.Equals(tagName)))
            {
                ShowError(CommonErrorCodes.TAGNAMENOTREGISTERED, tagName, string.Empty);
                return false;
            }

            string localeDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;


            string invariantDecimalSeparator = System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;

            // In cultures whose decimal separator differs from ".", a constant written with "." is
            // rejected.
            if (localeDecimalSeparator != invariantDecimalSeparator)
            {
                if (tagName.Contains(invariantDecimalSeparator))
                {
                    if (GlobalFunctions.GetOperandType(tagName) == EnumOperandTypes.Constant)
                    {
                        ShowError(CommonErrorCodes.TAGNAMENOTREGISTERED, tagName, string.Empty);
                        return false;
                    }
                }
            }

            if (!isAllocationNumberDevice && GlobalFunctions.GetOperandType(tagName) != EnumOperandTypes.Constant &&
                symbolTable.Find(input) == null)
            {
                ShowError(CommonErrorCodes.TAGNAMENOTREGISTERED, tagName, string.Empty);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true for the five double-width monitor formats. Every other format, including
        /// word, integer and single-word ASCII, returns false.
        /// </summary>
        public static bool IsLongMonitorDataType(EnumMonitorDataType monitorType)
        {
            switch (monitorType)
            {
                case EnumMonitorDataType.DECD:
                case EnumMonitorDataType.DECL:
                case EnumMonitorDataType.DECF:
                case EnumMonitorDataType.HEXD:
                case EnumMonitorDataType.ASCD:
                    return true;

                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Maps a monitor display format to a numeric unit type and then adjusts it for timers and
        /// counters. For example, DECW and BINW give 14, ASCD gives 33, and an unmapped format
        /// gives 0.
        /// </summary>
        public static int CalculateUnitType(EnumMonitorDataType monitorType, char firstChar)
        {
            int unitType = 0;

            switch (monitorType)
            {
                case EnumMonitorDataType.DECW:
                case EnumMonitorDataType.BINW:
                    unitType = 14;
                    break;

                case EnumMonitorDataType.DECI:
                    unitType = 15;
                    break;

                case EnumMonitorDataType.HEXW:
                    unitType = 18;
                    break;

                case EnumMonitorDataType.HEXD:
                    unitType = 19;
                    break;

                case EnumMonitorDataType.DECD:
                    unitType = 16;
                    break;

                case EnumMonitorDataType.DECL:
                    unitType = 17;
                    break;

                case EnumMonitorDataType.DECF:
                    unitType = 20;
                    break;

                case EnumMonitorDataType.BIN1:
                    unitType = 1;
                    break;

                case EnumMonitorDataType.ASCW:
                    unitType = 32;
                    break;

                case EnumMonitorDataType.ASCD:
                    unitType = 33;
                    break;

                default:
                    unitType = 0;
                    break;
            }

            // For a timer or counter, the first letter's case selects a latched-off or latched-on
            // variant of the unit type.
            if (firstChar == 't' || firstChar == 'c' ||
                firstChar == 'T' || firstChar == 'C')
            {
                // For example, DECD gives 16. If the single letter passes the timer or counter
                // test and is lowercase, GetTimerCounterMonitorType returns 25.
                unitType = GetTimerCounterMonitorType(firstChar.ToString(), unitType);
            }

            return unitType;
        }

        /// <summary>
        /// Builds the monitor request for a typed name or address. It returns null for empty text,
        /// for an unregistered name, or for a name whose address fails the range check. Timers and
        /// counters get the letter case of their latched state.
        /// </summary>
        public static MonitorOperand GetOperandToMonitor(string tagName, int monitorType, ISymbolTable symbolTable)
        {

            if (string.IsNullOrEmpty(tagName))
            {
                return null;
            }

            string tagEntry = tagName;
            ITagValidator tagValidator = TagValidator.Instance;
            string actualAlloc;

            // A direct address is normalized through ref and then monitored. Otherwise the name is
            // resolved through the symbol table first.
            if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref tagEntry) == 1)
            {
                // The type is read from the base operand of the normalized address.
                EnumOperandTypes operandType = GlobalFunctions.GetTimerCounterType(GlobalFunctions.GetBaseOperand(tagEntry));

                switch (operandType)
                {
                    case EnumOperandTypes.TIMER_LATCHED_OFF:
                        // Substring(2) drops the two-character latched prefix and puts back the
                        // plain timer or counter prefix. Lower case marks latched-off and upper
                        // case latched-on.
                        return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToLowerInvariant() + tagEntry.Substring(2), monitorType);

                    case EnumOperandTypes.COUNTER_LATCHED_OFF:
                        return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToLowerInvariant() + tagEntry.Substring(2), monitorType);

                    case EnumOperandTypes.TIMER_LATCHED_ON:
                        return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToUpperInvariant() + tagEntry.Substring(2), monitorType);

                    case EnumOperandTypes.COUNTER_LATCHED_ON:
                        return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToUpperInvariant() + tagEntry.Substring(2), monitorType);

                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                        {
                            // A plain timer or counter typed with a lowercase first letter is
                            // monitored in lowercase.
                            if (char.IsLower(tagName[0]))
                            {
                                return new MonitorOperand(tagEntry.ToLowerInvariant(), monitorType);
                            }

                            return new MonitorOperand(tagEntry, monitorType);
                        }

                    default:
                        return new MonitorOperand(tagEntry, monitorType);
                }
            }
            else
            {
                // A name that is not an address is resolved to its registered allocation number.
                actualAlloc = symbolTable.GetAllocationNumber(tagName);
                // An empty result means the name is not registered, so there is nothing to
                // monitor.
                if (actualAlloc.Length == 0)
                {
                    return null;
                }
                else
                {
                    tagEntry = actualAlloc;

                    if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref tagEntry) == 1)
                    {
                        // Here the type is read from the whole address. Plain timers and counters
                        // fall to the default case, without the lowercase rule used above.
                        EnumOperandTypes operandType = GlobalFunctions.GetTimerCounterType(tagEntry);

                        switch (operandType)
                        {
                            case EnumOperandTypes.TIMER_LATCHED_OFF:
                                return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToLowerInvariant() + tagEntry.Substring(2), monitorType);

                            case EnumOperandTypes.COUNTER_LATCHED_OFF:
                                return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToLowerInvariant() + tagEntry.Substring(2), monitorType);

                            case EnumOperandTypes.TIMER_LATCHED_ON:
                                return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Timer).ToUpperInvariant() + tagEntry.Substring(2), monitorType);

                            case EnumOperandTypes.COUNTER_LATCHED_ON:
                                return new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.Counter).ToUpperInvariant() + tagEntry.Substring(2), monitorType);

                            default:
                                return new MonitorOperand(tagEntry, monitorType);
                        }
                    }
                }
            }
            // Reached when the registered address fails the range check.
            return null;
        }

        /// <summary>
        /// Adjusts a monitor type for a timer or counter, choosing between two sets of values by
        /// the case of the operand's first letter. Anything that is not a timer or counter, and any
        /// monitor type not listed, keeps its value. For example, 17 becomes 26 for lowercase and
        /// 30 for uppercase.
        /// </summary>
        public static int GetTimerCounterMonitorType(string operandString, int monitorType)
        {
            try
            {
                if (GlobalFunctions.GetOperandType(GlobalFunctions.GetBaseOperand(operandString)) != EnumOperandTypes.Timer &&
                    GlobalFunctions.GetOperandType(GlobalFunctions.GetBaseOperand(operandString)) != EnumOperandTypes.Counter)
                {
                    return monitorType;
                }

                // Lowercase timers and counters map 14/18/31/32 to 23, 15 to 24, 16/19/20/33 to 25
                // and 17 to 26. Uppercase uses 27 to 30 instead, and type 1 always becomes 35.
                switch (monitorType)
                {
                    case 16:
                    case 19:
                    case 20:
                    case 33:
                        if (char.IsLower(operandString[0]))
                        {
                            monitorType = 25;
                        }
                        else
                        {
                            monitorType = 29;
                        }
                        break;

                    case 17:
                        if (char.IsLower(operandString[0]))
                        {
                            monitorType = 26;
                        }
                        else
                        {
                            monitorType = 30;
                        }
                        break;

                    case 14:
                    case 18:
                    case 31:
                    case 32:
                        if (char.IsLower(operandString[0]))
                        {
                            monitorType = 23;
                        }
                        else
                        {
                            monitorType = 27;
                        }
                        break;

                    case 15:
                        if (char.IsLower(operandString[0]))
                        {
                            monitorType = 24;
                        }
                        else
                        {
                            monitorType = 28;
                        }
                        break;

                    case 1:
                        monitorType = 35;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return monitorType;
        }

        /// <summary>
        /// Does the same mapping, but chooses by the operand's type prefix instead of letter case,
        /// and also resolves type 6 from the rung element. The operand type is read from the text
        /// as given, without taking its base operand.
        /// </summary>
        public static int GetTimerCounterMonitorType(string operandString, int monitorType, int operandIndex, IRungElement rungElement)
        {
            try
            {
                if (GlobalFunctions.GetOperandType(operandString) != EnumOperandTypes.Timer &&
                    GlobalFunctions.GetOperandType(operandString) != EnumOperandTypes.Counter)
                {
                    return monitorType;
                }

                // The prefix tells latched-off from latched-on. A plain timer or counter matches
                // neither test below.
                EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromPrefix(operandString);

                switch (monitorType)
                {
                    case 16:
                    case 19:
                    case 20:
                    case 33:
                        // The prefix decides the variant here. A plain timer or counter, with
                        // neither latched prefix, keeps its monitor type.
                        if (operandType == EnumOperandTypes.TIMER_LATCHED_OFF || operandType == EnumOperandTypes.COUNTER_LATCHED_OFF)
                        {
                            monitorType = 25;
                        }
                        else if (operandType == EnumOperandTypes.TIMER_LATCHED_ON || operandType == EnumOperandTypes.COUNTER_LATCHED_ON)
                        {
                            monitorType = 29;
                        }
                        break;

                    case 17:
                        if (operandType == EnumOperandTypes.TIMER_LATCHED_OFF || operandType == EnumOperandTypes.COUNTER_LATCHED_OFF)
                        {
                            monitorType = 26;
                        }
                        else if (operandType == EnumOperandTypes.TIMER_LATCHED_ON || operandType == EnumOperandTypes.COUNTER_LATCHED_ON)
                        {
                            monitorType = 30;
                        }

                        break;

                    case 14:
                    case 18:
                    case 31:
                    case 32:
                        if (operandType == EnumOperandTypes.TIMER_LATCHED_OFF || operandType == EnumOperandTypes.COUNTER_LATCHED_OFF)
                        {
                            monitorType = 23;
                        }
                        else if (operandType == EnumOperandTypes.TIMER_LATCHED_ON || operandType == EnumOperandTypes.COUNTER_LATCHED_ON)
                        {
                            monitorType = 27;
                        }

                        break;

                    case 15:
                        if (operandType == EnumOperandTypes.TIMER_LATCHED_OFF || operandType == EnumOperandTypes.COUNTER_LATCHED_OFF)
                        {
                            monitorType = 24;
                        }
                        else if (operandType == EnumOperandTypes.TIMER_LATCHED_ON || operandType == EnumOperandTypes.COUNTER_LATCHED_ON)
                        {
                            monitorType = 28;
                        }

                        break;

                    case 1:
                        // Type 1 becomes 35 for any timer or counter, whatever its prefix.
                        monitorType = 35;
                        break;

                    // Type 6 is resolved from the rung element itself.
                    case 6:
                        {
                            monitorType = GetActualMonitorType(operandIndex, rungElement, operandString);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return monitorType;
        }

        /// <summary>
        /// Builds the TagOperand for one dialog operand. When the instruction needs a latched timer
        /// or counter but the user gave a plain one, the address is rewritten with the latched
        /// prefix, a symbol is created if needed, and the tag box shows its name. Otherwise the
        /// operand keeps the address as given.
        /// </summary>
        public static TagOperand GetTagOperand(int cursorType, EnumDataTypes dataType, ISymbolTable symbolTable, int operandNumber, string allocationNumber, bool isRepeatChecked, int repeatCount, TextBox txtTag)
        {
            var operandType = GlobalFunctions.GetOperandType(allocationNumber);

            if (operandType == EnumOperandTypes.Counter || operandType == EnumOperandTypes.Timer)
            {
                IConfigurationManager configManager = ConfigurationManager.Instance;

                // Asks the configuration which timer or counter variant this instruction operand
                // and data type accept.
                EnumOperandTypes validTimerCounter = configManager.GetValidTimerCounterType(cursorType.ToString(), operandNumber.ToString(), dataType, operandType);

                EnumOperandTypes operandTimerCounterType = GlobalFunctions.GetTimerCounterType(allocationNumber);

                // A plain timer or counter used where the instruction requires a latched variant
                // is rewritten with the latched prefix. If no symbol exists for that address, a
                // device symbol is added for it.
                if (operandTimerCounterType != validTimerCounter)
                {
                    // The test relies on the latched variants lying between TIMER_LATCHED_OFF and
                    // COUNTER_LATCHED_ON in the enum's order.
                    if ((int)validTimerCounter >= (int) EnumOperandTypes.TIMER_LATCHED_OFF && (int) validTimerCounter <= (int) EnumOperandTypes.COUNTER_LATCHED_ON)
                    {
                        if (operandTimerCounterType == EnumOperandTypes.Timer || operandTimerCounterType == EnumOperandTypes.Counter)
                        {
                            // The latched prefix is joined to the numeric value of the address,
                            // and the result is normalized to allocation-number format before the
                            // lookup.
                            string _allocationNumber = GlobalFunctions.GetOperandTypePrefix(validTimerCounter) + GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                            _allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(_allocationNumber);

                            ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(_allocationNumber);

                            if (symbol == null)
                            {
                                symbol = new Symbol(_allocationNumber, string.Empty, _allocationNumber, true, -1);
                                symbol.SetSymbolType(EnumOperandFieldType.eDevice);
                                symbolTable.Add(symbol);
                            }


                            // The visible tag box is updated to the rewritten symbol's name.
                            if (txtTag != null)
                            {
                                // ResetText clears the box before the new name is written.
                                txtTag.ResetText();
                                txtTag.Text = symbol.GetTagName(false);
                            }

                            // The returned operand carries the rewritten address, so later checks
                            // see the latched form.
                            return new TagOperand(operandNumber, symbol.GetAllocationNumber(), isRepeatChecked, repeatCount, txtTag);

                        }
                    }
                }
            }
            return new TagOperand(operandNumber, allocationNumber, isRepeatChecked, repeatCount, txtTag);
        }


        /// <summary>
        /// Asks the rung element for one operand's monitor type and resolves the placeholder type
        /// 6. Any other type, and type 6 at operand indexes other than 0 and 1, is returned as it
        /// is.
        /// </summary>
        public static int GetActualMonitorType(int operandIndex, IRungElement rungElement, string strAllocationNumber)
        {
            int monitorType = rungElement.GetMonitorType(operandIndex, strAllocationNumber);

            // Type 6 is resolved by operand position. For operand 0, timer-equivalents give 25 for
            // coil types 1324 to 1326 and 23 otherwise, and anything else gives 35. For operand 1,
            // timer-equivalents give 35 and anything else 23.
            if (monitorType == 6)
            {
                switch (operandIndex)
                {
                    case 0:
                        if (rungElement.IsTimerEquivalent())
                        {
                            int operandType = rungElement.GetCoilType();

                            if (operandType >= 1324 && operandType <= 1326)
                            {
                                monitorType = 25;
                            }
                            else
                            {
                                monitorType = 23;
                            }
                        }
                        else
                        {
                            monitorType = 35;
                        }
                        break;

                    case 1:
                        if (rungElement.IsTimerEquivalent())
                        {
                            monitorType = 35;
                        }
                        else
                        {
                            monitorType = 23;
                        }
                        break;
                }
            }
            return monitorType;
        }

        /// <summary>
        /// Returns true only for an address that is in range for the current PLC and that the
        /// diagram reports as used. For an in-range address, program is cast to ICircuitDiagram,
        /// and the cast throws InvalidCastException if program does not implement it.
        /// </summary>
        public static bool IsExistingDeviceOnFBD(IProgramEditor program, string allocNumber)
        {
            bool retVal = false;

            // The address is first normalized against the PLC range, and only an in-range address
            // is looked up on the diagram.
            if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocNumber) == 1 && ((ICircuitDiagram)program).IsDeviceUsedOnFBD(allocNumber))
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true and warns when wiring the source block to the destination would create
        /// recursion, focusing the given box so the user changes the address. Both addresses must
        /// resolve to function blocks for the test to run; otherwise it returns false.
        /// </summary>
        public static bool IsWireRecursive(IProgramEditor program, string srcAllocNumber, string destAllocNumber, TextBoxX textBox)
        {
            ICircuitDiagram circuitDiagram = (ICircuitDiagram)program;
            IFunctionBlock firstBlcok = circuitDiagram.GetFunctionBlock(srcAllocNumber);
            IFunctionBlock secondBlock = circuitDiagram.GetFunctionBlock(destAllocNumber);

            // The recursion test runs from the destination block back to the source block. It only
            // runs when both addresses resolve to blocks.
            if (firstBlcok != null && secondBlock != null && circuitDiagram.IsWireRecursionCreated(secondBlock, firstBlcok))
            {
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("FBD_RECURSION_ERROR", "Recursion will be made in the circuit. '{0}' cannot be used."), destAllocNumber),
                                XMLResourceManager.Default.GetMLString("IDS_Error", "Error"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                textBox.Focus();
                textBox.SelectAll();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false only for a non-empty device that is not on the diagram.
        /// </summary>
        public static bool CheckExistanceOnFBD(IProgramEditor program, string device, TextBoxX textBox)
        {
            bool retVal = true;

            // An empty device name counts as present.
            if (!string.IsNullOrEmpty(device) && !IsExistingDeviceOnFBD(program, device))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Picks the confirmation text for a PLC type change from the previous PLC, the new PLC and
        /// the FT1A program types. Every message is fetched from resources up front, whichever one
        /// is returned.
        /// </summary>
        public static string GetPLCChangeMessageText(string newPLCName, FT1AProgramType newProgramType)
        {
            string strLadChangeMsg = XMLResourceManager.Default.GetMLString("IDS_CHANGE_PLC",
                    "Changing the PLC type will cause certain changes to be made." +
                    "These changes cannot be undone. Proceed?");

            string strFBDChangeMsg = XMLResourceManager.Default.GetMLString("PLC_CHANGE_WARNING_MESSAGE2",
                "Function block diagram is not supported with the selected PLC. " +
                "The programming method will be changed to the ladder after the PLC type is changed. " +
                "The entire program will be cleared. Do you want to continue?");

            string strLADChangeMessage = XMLResourceManager.Default.GetMLString("PLC_CHANGE_WARNING_MESSAGE3",
                                        "When you change the programming method, the entire program will be cleared. " +
                                        "Function area settings that are compatible will be kept. Do you want to continue?");

            string strLADChangeMessage1 = XMLResourceManager.Default.GetMLString("PLC_CHANGE_WARNING_MESSAGE4",
                                        "The LAD/FBD program is kept as same but incompatible function area settings are cleared. " +
                                        "Do you want to continue?");

            string strFBDMessage1 = XMLResourceManager.Default.GetMLString("PLC_CHANGE_WARNING_MESSAGE5");

            string strFBDmessage2 = XMLResourceManager.Default.GetMLString("PLC_CHANGE_WARNING_MESSAGE6");

            EnumPLCTypes newPLC = GlobalFunctions.GetEnumPLCTypeFromPLCName(newPLCName);
            EnumPLCTypes prevPLC = GlobalFunctions.PLCType;
            FT1AProgramType prevProgramType = GlobalFunctions.ProgramType;

            // Within FT1A, the same program type keeps the program. A change to ladder or to FBD
            // each gets its own warning.
            if (GlobalFunctions.IsFT1A(prevPLC) && GlobalFunctions.IsFT1A(newPLC))
            {
                // For FT1A on both sides with the same program type, the returned message's
                // default text says the program is kept and incompatible function area settings
                // are cleared.
                if (prevProgramType == newProgramType)
                {
                    return strLADChangeMessage1;
                }
                else if (prevProgramType != newProgramType)
                {
                    if (newProgramType == FT1AProgramType.LadderDiagram)
                    {
                        return strLADChangeMessage;
                    }
                    else
                    {
                        return strFBDmessage2;
                    }
                }
            }
            else if (GlobalFunctions.IsFT1A(prevPLC) && !GlobalFunctions.IsFT1A(newPLC))
            {
                // Leaving FT1A from a function block program returns the message whose default
                // text says the program will be cleared and switched to ladder.
                if (prevProgramType == FT1AProgramType.FunctionBlockDiagram)
                {
                    return strFBDChangeMsg;
                }
                else
                {
                    return strLadChangeMsg;
                }
            }
            else if (!GlobalFunctions.IsFT1A(prevPLC) && GlobalFunctions.IsFT1A(newPLC))
            {
                // Moving onto FT1A picks the message by the program type chosen for the new PLC.
                if (newProgramType == FT1AProgramType.FunctionBlockDiagram)
                {
                    return strFBDMessage1;
                }
                else
                {
                    return strLadChangeMsg;
                }
            }
            // A change between two non-FT1A types gets the generic message.
            return strLadChangeMsg;
        }

        /// <summary>
        /// Checks that range registers starting at dataRegister fit within one register type that
        /// is valid for the current PLC. Any exception, for example from an address that cannot be
        /// parsed, gives false.
        /// </summary>
        public static bool IsValidDataRegisterRange(string dataRegister, uint range)
        {
            ITagValidator tagValidator = TagValidator.Instance;
            bool ret;
            string addr = dataRegister;
            try
            {
                // The range is valid only if the end address, found by advancing range places, is
                // the same device type as the start. Both addresses must also be in range for the
                // PLC, and only data, link, file and extra data registers qualify.
                string newAddr = GlobalFunctions.IncrementOperand(dataRegister, range);

                EnumOperandTypes addrTypeOrg = GlobalFunctions.GetOperandTypeFromAllocationNumber(addr);
                EnumOperandTypes addrTypeNew = GlobalFunctions.GetOperandTypeFromAllocationNumber(newAddr);

                // If advancing the address crosses into another device type, the range cannot fit.
                if (addrTypeOrg != addrTypeNew)
                {
                    ret = false;
                }
                else if (addrTypeOrg == EnumOperandTypes.DataRegister || addrTypeOrg == EnumOperandTypes.LinkRegister || addrTypeOrg == EnumOperandTypes.FileRegister || addrTypeOrg == EnumOperandTypes.ExtraDataRegister)
                {
                    // The range check may rewrite both addresses through ref, but only its result
                    // is used here.
                    if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref addr) == 1 &&
                        tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref newAddr) == 1)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    if (addrTypeOrg == EnumOperandTypes.SpecialDataRegister || addrTypeOrg == EnumOperandTypes.SpecialLinkRegister)
                    {
                        ret = false;
                    }

                    ret = false;
                }
            }
            catch
            {
                ret = false;
            }

            return ret;

        }

        /// <summary>
        /// Called from a key handler to delete text by hand. The key press is always suppressed,
        /// whatever key the caller passed.
        /// </summary>
        public static void HandleKeyDownForTextBox(TextBoxX txtBox, KeyEventArgs e)
        {
            // The key is suppressed and backspace is done by hand. A selection is deleted;
            // otherwise one character before the caret is removed, and nothing happens at position
            // 0.
            e.SuppressKeyPress = true;

            int selectionStartIndex = txtBox.SelectionStart;

            if (!String.IsNullOrEmpty(txtBox.SelectedText))
            {
                // Replacing the selection with empty text deletes it and leaves the caret where
                // the selection started.
                txtBox.SelectedText = "";
            }
            else
            {
                if (selectionStartIndex != 0)
                {
                    // For example, "abc" with the caret at 2 becomes "ac" with the caret at 1.
                    txtBox.Text = txtBox.Text.Remove(selectionStartIndex - 1, 1);
                    txtBox.SelectionStart = selectionStartIndex - 1;
                }
            }
        }

        /// <summary>
        /// Checks a macro call's operand against the argument list of the called macro. The macro
        /// must be registered, the operand number must be a valid argument index, the operand's
        /// type must equal the argument's required type, and a constant must be in range for the
        /// argument's data type. Returns NONE or an error code.
        /// </summary>
        public static int ValidateArgDeviceTypeForUMACRO(ILadder ladder, int internalMacroNo, string allocationNumber, int operandNumber)
        {
            if (!ladder.UserDefineMacroInfoList.ContainsKey(internalMacroNo))
            {
                return (int)CommonErrorCodes.UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED;
            }

            // The macro is fetched only after its number was found in the ladder's list.
            IUserDefineMacro macro = ladder.GetUserDefineMacro(internalMacroNo);

            int argIndex = operandNumber;

            // The same 1..ArgumentNum and at most 100 rule as above, but the index comes from
            // operandNumber rather than from the address.
            if (argIndex < 1 || argIndex > macro.ArgumentNum || argIndex > 100)
            {
                return (int)CommonErrorCodes.INVALIDALLOCATIONNUMBER1;
            }

            int deviceType = macro.ArgumentDeviceType[argIndex - 1];

            // Converts the stored device type number into the operand type the argument needs.
            EnumOperandTypes requiredOperandTypes = GlobalFunctions.GetUserDefinedMacrArgumentEnumOperandTypes(deviceType);
            EnumOperandTypes operandTypes = GlobalFunctions.GetOperandType(allocationNumber);

            // Timers and counters are narrowed to their latched-on or latched-off variant before
            // comparison, because the required type for the argument may be one of those variants.
            if (operandTypes == EnumOperandTypes.Counter || operandTypes == EnumOperandTypes.Timer)
            {
                operandTypes = GlobalFunctions.GetTimerCounterType(allocationNumber);
            }

            // Any mismatch, including a timer or counter whose latched variant differs from the
            // required one, is reported as an invalid allocation number.
            if (requiredOperandTypes != operandTypes)
            {
                return (int)CommonErrorCodes.INVALIDALLOCATIONNUMBER1;
            }

            // A constant argument is also range-checked as an operand of instruction 1500, with
            // the data type taken from the argument's device type. Device types 17 to 21 map to
            // word, integer, double word, long and float; any other type passes without a range
            // check.
            if (operandTypes == EnumOperandTypes.Constant)
            {
                EnumDataTypes instructionDataType;
                switch (deviceType)
                {
                    case 17:
                        instructionDataType = EnumDataTypes.Word;
                        break;
                    case 20:
                        instructionDataType = EnumDataTypes.LONG_STATIC;
                        break;
                    case 18:
                        instructionDataType = EnumDataTypes.INTEGER_STATIC;
                        break;
                    case 19:
                        instructionDataType = EnumDataTypes.DOUBLE_WORD_STATIC;
                        break;
                    case 21:
                        instructionDataType = EnumDataTypes.Float;
                        break;
                    default:
                        return CommonErrorCodes.NONE;
                }
                TagValidator tagValidator = TagValidator.Instance;
                // operandNumber + 1 is passed as the operand index into instruction 1500's tag
                // layout.
                int tagIndex = GlobalFunctions.GetTagIndexFromOperandIndex(1500, operandNumber + 1, 0);
                if (tagValidator.ValidateOperand(1500.ToString(), allocationNumber.ToString(), tagIndex, instructionDataType, false, 0) != CommonErrorCodes.NONE)
                {
                    return (int)CommonErrorCodes.INVALIDALLOCATIONNUMBER1;
                }
            }
            return CommonErrorCodes.NONE;
        }

        /// <summary>
        /// Checks an address that is a macro local relay against the current user-defined macro's
        /// argument list. FBD programs and every other address type pass at once with NONE.
        /// Otherwise the PLC must support macros, the current program must be a macro, the argument
        /// number must exist, and the argument's device type must be usable in this instruction
        /// operand with the resolved data type.
        /// </summary>
        private static int ValidateArgumentForUserDefinedMacro(string instructionID, EnumDataTypes instructionDataType, string allocationNumber, int operandNumber)
        {
            if (GlobalFunctions.IsFBDProgram())
            {
                return CommonErrorCodes.NONE;
            }

            if (GlobalFunctions.GetOperandType(allocationNumber) != EnumOperandTypes.MACRO_INSTRUCTION_LOCAL_RELAY)
            {
                return CommonErrorCodes.NONE;
            }

            // currentProgramDelegate must be assigned before any operand that is a macro local
            // relay gets validated. Otherwise this throws, and the ValidateOperands callers turn
            // the throw into a false result with no message.
            if (currentProgramDelegate == null)
            {
                throw new Exception("currentProgramDelegate object is null.");
            }

            // The program is fetched before the PLC check, so the delegate is called even when the
            // PLC rejects macros.
            IProgram program = currentProgramDelegate();
            // On a PLC without user-defined macro support, the macro device is reported as not
            // valid for the selected PLC. Outside a macro program, it is reported as an invalid
            // allocation number.
            if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                return (int)CommonErrorCodes.HEXALLOCATIONNUMBER;
            }

            if (!(program is IUserDefineMacro))
            {
                return (int)CommonErrorCodes.INVALIDALLOCATIONNUMBER1;
            }

            int intInstructionID;
            // A non-numeric instruction ID is reported as an invalid allocation number rather than
            // thrown.
            if (!int.TryParse(instructionID, out intInstructionID))
            {
                return (int)CommonErrorCodes.INVALIDALLOCATIONNUMBER1;
            }
            // The data type is first resolved per operand. Instructions 1123 (operands 2 and 3)
            // and 1216 are then forced to word, whatever the resolved type.
            instructionDataType = TagValidator.GetDataTypeFromOperand(instructionID, operandNumber, instructionDataType);
            switch (intInstructionID)
            {
                case 1123:
                    if (operandNumber == 2 || operandNumber == 3)
                    {
                        instructionDataType = EnumDataTypes.Word;
                    }
                    break;
                case 1216:
                    instructionDataType = EnumDataTypes.Word;
                    break;
                default:
                    break;
            }

            int nArgs = ((IUserDefineMacro)program).ArgumentNum;
            int argIndex = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            // The argument number taken from the address must lie between 1 and both ArgumentNum
            // and 100. For example, argument 3 of a two-argument macro is rejected.
            if (argIndex < 1 || argIndex > nArgs || argIndex > 100)
            {
                return (int)CommonErrorCodes.INVALIDALLOCATIONNUMBER1;
            }

            ITagValidator tagValidator = TagValidator.Instance;
            
            // The device type for this argument, read at its 0-based index.
            int deviceType = ((IUserDefineMacro)program).ArgumentDeviceType[argIndex - 1];
            EnumOperandTypes requiredOperandTypes = GlobalFunctions.GetUserDefinedMacrArgumentEnumOperandTypes(deviceType);

            // A constant argument must match the instruction's numeric type exactly. Device type
            // 17 needs word, 18 integer, 19 double word, 20 long and 21 float; any other device
            // type is rejected.
            if (requiredOperandTypes == EnumOperandTypes.Constant)
            {
                switch (instructionDataType)
                {
                    case EnumDataTypes.Word:
                    case EnumDataTypes.INTEGER_STATIC:
                    case EnumDataTypes.DOUBLE_WORD_STATIC:
                    case EnumDataTypes.LONG_STATIC:
                    case EnumDataTypes.Float:
                        switch (deviceType)
                        {
                            case 17:
                                // For example, device type 18 with an instruction operand resolved
                                // to word fails with ALLOCATIONNUMBER.
                                if (instructionDataType != EnumDataTypes.Word)
                                {
                                    return (int)CommonErrorCodes.ALLOCATIONNUMBER;
                                }
                                break;
                            case 18:
                                if (instructionDataType != EnumDataTypes.INTEGER_STATIC)
                                {
                                    return (int)CommonErrorCodes.ALLOCATIONNUMBER;
                                }
                                break;
                            case 19:
                                if (instructionDataType != EnumDataTypes.DOUBLE_WORD_STATIC)
                                {
                                    return (int)CommonErrorCodes.ALLOCATIONNUMBER;
                                }
                                break;
                            case 20:
                                if (instructionDataType != EnumDataTypes.LONG_STATIC)
                                {
                                    return (int)CommonErrorCodes.ALLOCATIONNUMBER;
                                }
                                break;
                            case 21:
                                if (instructionDataType != EnumDataTypes.Float)
                                {
                                    return (int)CommonErrorCodes.ALLOCATIONNUMBER;
                                }
                                break;
                            default:
                                return (int)CommonErrorCodes.ALLOCATIONNUMBER;
                        }
                        break;

                    // For an instruction operand that is not one of the five static numeric types,
                    // the device-type check below runs as if it were word.
                    default:
                        instructionDataType = EnumDataTypes.Word;
                        break;
                }
            }

            // The final check decides whether the required operand type may be used in this
            // operand of the instruction, and its code is returned as it is.
            return tagValidator.IsDeviceTypeValidForInstruction(instructionID, instructionDataType, requiredOperandTypes, operandNumber.ToString());
        }

        /// <summary>
        /// Accepts a macro calculation device only in a user-defined macro program on a PLC that
        /// supports macros, using the same error codes as the argument check. FBD programs and
        /// other addresses pass. It throws when currentProgramDelegate is null and such an address
        /// is checked.
        /// </summary>
        private static int ValidateOperandForUmacroLocalDevice(string allocationNumber)
        {
            if (GlobalFunctions.IsFBDProgram())
            {
                return CommonErrorCodes.NONE;
            }

            if (GlobalFunctions.GetOperandType(allocationNumber) != EnumOperandTypes.MACRO_CALCULATION_DEVICE)
            {
                return CommonErrorCodes.NONE;
            }

            if (currentProgramDelegate == null)
            {
                throw new Exception("currentProgramDelegate object is null.");
            }

            IProgram program = currentProgramDelegate();
            if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                return (int)CommonErrorCodes.HEXALLOCATIONNUMBER;
            }

            if (!(program is IUserDefineMacro))
            {
                return (int)CommonErrorCodes.INVALIDALLOCATIONNUMBER1;
            }

            return CommonErrorCodes.NONE;
        }

        /// <summary>
        /// Converts a tag name or address into NV4 allocation form, but only for PLC types where
        /// IsHGxG_V is true. Valid addresses, and any input on other PLC types, come back
        /// unchanged. Names are resolved through the symbol table first, and text that still is not
        /// a valid address is returned in its resolved form.
        /// </summary>
        public static string ConvertNV4AllocationNoFromTag(ITagProvider tagManager, string tagOrAllocNo)
        {
            string allocNo = tagOrAllocNo;

            // when not HGx-G/V series, just return original allocNo.
            if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType) == false)
            {
                return allocNo;
            }

            // when valid allocationNumber, just return original allocNo.
            if (GlobalFunctions.IsValidAllocationNumber(allocNo) == true)
            {
                return allocNo;
            }

            // Process Tag Name
            allocNo = ProcessTagName(tagManager.GetSymbolTable(-1), tagOrAllocNo);

            //Update AllocationNo with Tagname
            ISymbol location = tagManager.GetSymbolTable(-1).Find(allocNo);

            // Both this lookup and ProcessTagName above use the table obtained with -1. A found
            // symbol's allocation number replaces allocNo.
            if (location != null)
            {
                // The stored allocation number is normalized before the conversion.
                allocNo = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(location.GetAllocationNumber());
            }

            // Check Valid Allocation No before calling this function to convert.
            if (GlobalFunctions.IsValidAllocationNumber(allocNo) == true)
            {
                allocNo = GlobalFunctions.ConvertAllocationNumberToNV4(allocNo);
            }

            return allocNo;
        }

        /// <summary>
        /// Looks up the tag name for the given text; an empty result from GetTagName means no
        /// match.
        /// </summary>
        public static string ConvertTagName(ITagProvider tagManager, string TagName)
        {
            string temp = tagManager.GetSymbolTable(-1).GetTagName(TagName);

            // An empty lookup result means no match, so the input is returned as given.
            if (temp != string.Empty) TagName = temp;

            return TagName;
        }

        /// <summary>
        /// The same pattern for the allocation number: a match replaces the text, and an empty
        /// result keeps it.
        /// </summary>
        public static string ConvertAllocationNumber(ITagProvider tagManager, string AllocationNo)
        {
            string temp = tagManager.GetSymbolTable(-1).GetAllocationNumber(AllocationNo);

            if (temp != string.Empty) AllocationNo = temp;

            return AllocationNo;
        }

        /// <summary>
        /// Removes characters that are not printable ASCII from the box text and keeps the caret
        /// near where it was. The whole-string test runs first, so text of only printable ASCII is
        /// left untouched.
        /// </summary>
        public static void RemoveNonASCII(TextBox tb)
        {
            if (GlobalFunctions.IsPrintableAsciiString(tb.Text) == false)
            {
                try
                {
                    string affterText = string.Empty;

                    for (int i = 0; i < tb.Text.Length; i++)
                    {
                        // Each character is tested on its own, and the kept characters stay in
                        // their original order.
                        if (GlobalFunctions.IsPrintableAsciiString(tb.Text[i].ToString()) == true)
                        {
                            affterText += tb.Text[i].ToString();
                        }
                    }

                    if (affterText != tb.Text)
                    {
                        // The caret moves back by the number of characters removed, on the
                        // assumption that they came before it. For example, with 5 characters,
                        // caret 5 and one removed, the caret goes to 4.
                        int currentSelectionStart = tb.SelectionStart - (tb.Text.Length - affterText.Length);
                        tb.Text = affterText;
                        tb.SelectionStart = currentSelectionStart;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged, not shown, and the box keeps its text if anything fails.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
                }
            }
        }

        /// <summary>
        /// Applies a filter supplied by the caller to the box text and writes the result back only
        /// when the filter changed it. For example, "ab#c" with the caret at 4 and "#" filtered out
        /// becomes "abc" with the caret at 3.
        /// </summary>
        public static void UserNameOrPasswordTextValidate(TextBox textBox, Func<string, string> filter)
        {
            var before = textBox.Text;
            var after = filter(before);

            if (after != before)
            {
                // Same caret rule as RemoveNonASCII, based on how many characters the filter
                // removed.
                int currentSelectionStart = textBox.SelectionStart - (before.Length - after.Length);
                textBox.Text = after;
                textBox.SelectionStart = currentSelectionStart;
            }
        }

        /// <summary>
        /// Checks a device address or tag name typed by the user and reports the first problem as
        /// an enum result. allocationNo receives the resolved allocation number and dispAddress the
        /// text to show. On success, an address is shown as its tag name and a name is shown as
        /// typed.
        /// </summary>
        public static EnumAddressCheckAndChangeResult DeviceAddressCheckAndChange(
            ITagProvider tagManager, string baseaddress, ref string dispAddress, ref string allocationNo, uint offset = 0,
            List<EnumOperandTypes> checkOperandTypeList = null)
        {
            // Both out values are cleared first, so every return leaves them in a defined state.
            dispAddress = string.Empty;

            var symbolTable = tagManager.GetSymbolTable(-1);

            allocationNo = string.Empty;

            if (string.IsNullOrEmpty(baseaddress))
            {
                return EnumAddressCheckAndChangeResult.NoExistAddress;
            }

            // ProcessTagName returns the tag name of a registered symbol, so for a registered
            // address this value is a name, not an address. The check below converts it back.
            allocationNo = HelperFunctions.ProcessTagName(symbolTable, baseaddress);
            var normalizedAddress = baseaddress;
            if (allocationNo != normalizedAddress)
            {
                normalizedAddress = allocationNo;
            }

            if (!GlobalFunctions.IsValidAllocationNumber(allocationNo))
            {
                // A tag name is converted to its registered allocation number; an empty result
                // means the name is unknown.
                allocationNo = symbolTable.GetAllocationNumber(normalizedAddress);
                if (string.IsNullOrEmpty(allocationNo))
                {
                    // The failure shows the resolved text, which for an unregistered name is the
                    // name as typed.
                    dispAddress = normalizedAddress;

                    return EnumAddressCheckAndChangeResult.NotRegisteredTagName;
                }
            }
            // Results are checked in this order: empty input, unregistered name, PLC range, device
            // type, then offset range. Only the first failure is returned.
            if (1 != TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNo))
            {
                dispAddress = normalizedAddress;

                return EnumAddressCheckAndChangeResult.AddressOutOfRange;
            }

            // A null list skips the device type check.
            if (checkOperandTypeList != null)
            {
                var IsMatchAddrType = false;
                foreach (var item in checkOperandTypeList)
                {
                    // The address type is recomputed for each entry and compared, and a match with
                    // any one entry passes.
                    var addrTypeExpected = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNo);
                    if (item == addrTypeExpected)
                    {
                        IsMatchAddrType = true;
                        break;
                    }
                }

                if (!IsMatchAddrType)
                {
                    dispAddress = normalizedAddress;

                    return EnumAddressCheckAndChangeResult.DifferentDeviceType;
                }
            }

            // A nonzero offset requires that the address advanced by offset still be within range.
            if (offset > 0)
            {
                if (!TagValidator.Instance.OperandRangeCheck(allocationNo, EnumDataTypes.NOT_ASSIGNED, offset))
                {
                    // This failure shows the text as entered, where the earlier failures show the
                    // resolved form.
                    dispAddress = baseaddress;

                    return EnumAddressCheckAndChangeResult.OutOfRange;
                }
            }

            // On success, a tag name is shown as typed and an address is shown as its tag name.
            if (!GlobalFunctions.IsValidAllocationNumber(baseaddress))
            {
                dispAddress = baseaddress;
            }
            else
            {
                // ProcessTagName shows a registered address as its tag name and an unregistered
                // one as the normalized address.
                dispAddress = HelperFunctions.ProcessTagName(symbolTable, baseaddress);
            }

            return EnumAddressCheckAndChangeResult.Success;
        }
    }
}
