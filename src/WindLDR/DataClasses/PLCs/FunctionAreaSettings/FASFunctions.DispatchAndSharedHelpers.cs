/*
 * Converts a PLC's function area settings (FAS) when the target PLC model changes.
 * ChangeFunctionAreaSettings looks first at the new PLC's family and then at the old one's, casts
 * both settings objects to their concrete FAS types, and passes them to the matching ModifyFAS
 * overload. It also posts warnings to the information window for settings the target cannot keep.
 * The helpers here are shared by that conversion: one remaps keep/clear operand ranges, the
 * ModifyCommonEntities overloads copy the fields most models share, and others handle key matrix
 * settings and remote hosts. The FC6A-family targets first clear the shared isModbusConfigured
 * field and then pass the program's ladder into ModifyFAS.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using CommonInterfaces;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FASFunctions
    {
        /// <summary>
        /// Returns the settings to use for newPLC: what the chosen ModifyFAS overload returned, or
        /// newFAS unchanged when no branch applies (FC3A targets, FT1A sources into non-FT1A
        /// targets, or unlisted pairs). Each pair is a direct cast, so oldFAS and newFAS must
        /// really be of the concrete types that the PLC checks imply.
        /// </summary>
        public IFunctionAreaSettings ChangeFunctionAreaSettings(
            IFunctionAreaSettings newFAS,
            IPlc newPLC,
            IFunctionAreaSettings oldFAS,
            IPlc oldPLC,
            IProgramEditor programEditor)
        {
            // Any exception thrown during the conversion, including a failed cast or a null
            // programEditor, is shown in a message box instead of being passed to the caller.
            try
            {
                string strMessage = string.Empty;

                // This one resource string is the warning posted in every branch below where the
                // old PLC is an FC6A/FC6B or FT1A and the new PLC is not from that family.
                strMessage = xmlResourceManager.GetMLString("IDS_FAS_CONV_FT1A");
                #region To - FC4A
                if (newPLC.IsFc4a())
                {
                    // FC4A to FC4A
                    if (oldPLC.IsFc4a())
                    {
                        // If the runtime type of either object differs from the cast, an
                        // InvalidCastException jumps to the catch block, and newFAS is returned as
                        // it was passed in.
                        newFAS = ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC);
                    }

                    // FC5A Brick to FC4A
                    if (oldPLC.IsFc5aBrick())
                    {
                        // This starts a second if/else-if chain, separate from the FC4A test
                        // above. Each pair of casts picks the ModifyFAS overload for that
                        // source/target combination.
                        newFAS = ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC);
                    }

                    // FC5A Book to FC4A
                    else if (oldPLC.IsFc5aBook())
                    {
                        newFAS = ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC);
                    }

                    // FC6A - Brick to FC4A
                    else if (oldPLC.IsFC6ABrick())
                    {
                        newFAS = ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC);

                        // The settings are merged first, and the warning is added after that.
                        // Converting down from FC6A loses settings, so the user is told even
                        // though ModifyFAS carried across what it could.
                        AddFASWarningToInfoWindow(strMessage);
                    }

                    // FC6A - Book to FC4A
                    else if (oldPLC.IsFC6ABook())
                    {
                        newFAS = ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC6A_Book)oldFAS, oldPLC);

                        AddFASWarningToInfoWindow(strMessage);
                    }
                    // FC6B - Book to FC4A
                    else if (oldPLC.IsFC6BBook())
                    {
                        // An FC6B Book source is read through the FAS_FC6A type, the same type
                        // used for FC6A Brick, not through FAS_FC6A_Book.
                        newFAS = ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC);

                        AddFASWarningToInfoWindow(strMessage);
                    }
                    // FT1A - to FC4A
                    else if (oldPLC.IsFT1A())
                    {
                        // An FT1A source is never merged into an FC4A target. Only the warning is
                        // posted, and newFAS keeps its own values.
                        AddFASWarningToInfoWindow(strMessage);
                    }
                }
                #endregion

                #region To - FC5A Brick
                else if (newPLC.IsFc5aBrick())
                {
                    // FC4A to FC5A Brick
                    if (oldPLC.IsFc4a())
                    {
                        // These branches mirror the FC4A target region above. Only the target cast
                        // differs, FAS_FC5A_Brick here, which routes each call to the FC5A Brick
                        // overloads.
                        newFAS = ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC);
                    }

                    // FC5A Brick to FC5A Brick
                    else if (oldPLC.IsFc5aBrick())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC);
                    }

                    // FC5A Book to FC5A Brick
                    else if (oldPLC.IsFc5aBook())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC);
                    }

                    // FC6A - Brick to FC5A Brick
                    else if (oldPLC.IsFC6ABrick())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC);

                        AddFASWarningToInfoWindow(strMessage);
                    }

                    // FC6A - Book to FC5A Brick
                    else if (oldPLC.IsFC6ABook())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC6A_Book)oldFAS, oldPLC);

                        AddFASWarningToInfoWindow(strMessage);
                    }
                    // FC6B - Book to FC5A Brick
                    else if (oldPLC.IsFC6BBook())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC);

                        AddFASWarningToInfoWindow(strMessage);
                    }
                    // FT1A - to FC5A Brick
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }
                }
                #endregion

                #region To - FC5A Book
                else if (newPLC.IsFc5aBook())
                {
                    // FC4A to FC5A Book
                    if (oldPLC.IsFc4a())
                    {
                        // These branches mirror the FC4A target region above, with the target read
                        // as FAS_FC5A_Book.
                        newFAS = ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC);
                    }

                    // FC5A Brick to FC5A Book
                    else if (oldPLC.IsFc5aBrick())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC);
                    }

                    // FC5A Book to FC5A Book
                    else if (oldPLC.IsFc5aBook())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC);
                    }

                    // FC6A - Brick to FC5A Book
                    else if (oldPLC.IsFC6ABrick())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC);

                        AddFASWarningToInfoWindow(strMessage);
                    }

                    // FC6A - Book to FC5A Book
                    else if (oldPLC.IsFC6ABook())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC6A_Book)oldFAS, oldPLC);

                        AddFASWarningToInfoWindow(strMessage);
                    }
                    // FC6B - Book to FC5A Book
                    else if (oldPLC.IsFC6BBook())
                    {
                        newFAS = ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC);

                        AddFASWarningToInfoWindow(strMessage);
                    }
                    // FT1A - to FC5A Book
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }
                }
                #endregion

                #region To - FC3A
                else if (newPLC.IsFc3a())
                {
                    // newFAS is never changed for an FC3A target. This object only feeds the
                    // power-up check below. It stays as constructed here when the old PLC is FC4A,
                    // FT1A or any type that is not listed.
                    FAS fasOld = new FAS(-1);

                    // FC5A Brick to FC3A
                    if (oldPLC.IsFc5aBrick())
                    {
                        // The cast checks the runtime type of oldFAS. The object is then held
                        // through its FAS base type so the check below can read
                        // RunStopSelectionAtPowerUp whatever its source model.
                        fasOld = (FAS_FC5A_Brick)oldFAS;
                    }

                    // FC5A Book to FC3A
                    else if (oldPLC.IsFc5aBook())
                    {
                        fasOld = (FAS_FC5A_Book)oldFAS;
                    }

                    // FC6A - Brick to FC3A
                    else if (oldPLC.IsFC6ABrick())
                    {
                        fasOld = (FAS_FC6A)oldFAS;
                    }

                    // FC6A - Book to FC3A
                    else if (oldPLC.IsFC6ABook())
                    {
                        fasOld = (FAS_FC6A_Book)oldFAS;
                    }
                    // FC6B - Book to FC3A
                    else if (oldPLC.IsFC6BBook())
                    {
                        fasOld = (FAS_FC6A)oldFAS;
                    }

                    // FT1A - to FC3A
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }

                    // If the old settings have a run/stop-at-power-up selection other than 0, the
                    // user is told that it has been lost, because nothing in this region carries
                    // it over to the FC3A settings.
                    if (fasOld.RunStopSelectionAtPowerUp != 0)
                    {
                        string run_stop_string = string.Empty;

                        run_stop_string = xmlResourceManager.GetMLString("RUN/STOP_SELECTION_AT_POWERUP_WARNING", "Run/Stop Selection at Power Up setting has been lost.");

                        AddFASWarningToInfoWindow(run_stop_string);
                    }
                }
                #endregion

                #region To - FT1A
                else if (newPLC.IsFT1A())
                {
                    // FT1A -> FT1A
                    if (oldPLC.IsFT1A())
                    {
                        // An FT1A target takes a real merge only from another FT1A. Every other
                        // source ends in the warning below.
                        newFAS = ModifyFAS((FAS_FT1A)newFAS, newPLC, (FAS_FT1A)oldFAS, oldPLC);

                        // This runs after the merge and gets both PLCs, so it can report
                        // differences between the two FT1A models.
                        ShowErrorInInfoWindowForFT1A(newPLC, oldPLC);
                    }
                    else
                    {
                        // This builds the same warning as AddFASWarningToInfoWindow (Warning
                        // severity, function-area-settings facility), but reads the text through
                        // XMLResourceManager.Default instead of the instance field.
                        string strWarning = XMLResourceManager.Default.GetMLString("IDS_FAS_CONV_FT1A");

                        IError error = new Error
                        {
                            SeverityType = CommonExceptions.Severity.Warning,
                            ErrorMessage = strWarning,
                            ModuleType = CommonExceptions.Facility.FAC_FUNCTION_AREA_SETTINGS,
                        };

                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
                #endregion

                #region To - FC6A Brick
                else if (newPLC.IsFC6ABrick())
                {
                    // For FC6A-family targets, the ModifyFAS overloads also receive the program's
                    // ladder. programEditor must therefore be non-null on these paths, or the
                    // resulting exception ends in the message box.
                    ILadder ladder = programEditor.AsLadder;
                    // The shared isModbusConfigured field is emptied before each conversion into
                    // an FC6A-family target, so the ladder-aware ModifyFAS overloads never start
                    // with entries left over from an earlier conversion.
                    isModbusConfigured.Clear();

                    // FC4A to FC6A
                    if (oldPLC.IsFc4a())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC, ladder);
                    }

                    // FC5A Brick to FC6A
                    else if (oldPLC.IsFc5aBrick())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC, ladder);
                    }

                    // FC5A Book to FC6A
                    else if (oldPLC.IsFc5aBook())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC, ladder);
                    }

                    // FC6A - Brick to FC6A
                    else if (oldPLC.IsFC6ABrick())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC, ladder);
                    }

                    // FC6A - Book to FC6A
                    else if (oldPLC.IsFC6ABook())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC6A_Book)oldFAS, oldPLC, ladder);
                    }
                    // FC6B - Book to FC6A
                    else if (oldPLC.IsFC6BBook())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC, ladder);
                    }

                    // FT1A - to FC6A
                    else if (oldPLC.IsFT1A())
                    {
                        // As with the other targets, an FT1A source is not merged into an FC6A
                        // Brick. Only the conversion warning is recorded.
                        AddFASWarningToInfoWindow(strMessage);
                    }
                }
                #endregion

                #region To - FC6A Book
                else if (newPLC.IsFC6ABook())
                {
                    // This is the same preparation as for FC6A Brick: get the ladder, then reset
                    // isModbusConfigured before any ModifyFAS call.
                    ILadder ladder = programEditor.AsLadder;
                    isModbusConfigured.Clear();

                    // FC4A to FC6A Book
                    if (oldPLC.IsFc4a())
                    {
                        newFAS = ModifyFAS((FAS_FC6A_Book)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC, ladder);
                    }

                    // FC5A Brick to FC6A Book
                    else if (oldPLC.IsFc5aBrick())
                    {
                        newFAS = ModifyFAS((FAS_FC6A_Book)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC, ladder);
                    }

                    // FC5A Book to FC6A Book
                    else if (oldPLC.IsFc5aBook())
                    {
                        newFAS = ModifyFAS((FAS_FC6A_Book)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC, ladder);
                    }

                    // FC6A - Brick to FC6A Book
                    else if (oldPLC.IsFC6ABrick())
                    {
                        newFAS = ModifyFAS((FAS_FC6A_Book)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC, ladder);
                    }

                    // FC6A - Book to FC6A Book
                    else if (oldPLC.IsFC6ABook())
                    {
                        newFAS = ModifyFAS((FAS_FC6A_Book)newFAS, newPLC, (FAS_FC6A_Book)oldFAS, oldPLC, ladder);
                    }
                    // FC6B - Book to FC6A Book
                    else if (oldPLC.IsFC6BBook())
                    {
                        newFAS = ModifyFAS((FAS_FC6A_Book)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC, ladder);
                    }

                    // FT1A - to FC6A Book
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }
                }
                #endregion

                #region To - FC6B Book
                else if (newPLC.IsFC6BBook())
                {
                    // FC6B Book targets reuse the FC6A Brick overloads: newFAS is cast to FAS_FC6A
                    // in every branch of this region.
                    ILadder ladder = programEditor.AsLadder;
                    isModbusConfigured.Clear();

                    // FC4A to FC6B Book
                    if (oldPLC.IsFc4a())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC, ladder);
                    }

                    // FC5A Brick to FC6B Book
                    else if (oldPLC.IsFc5aBrick())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC, ladder);
                    }

                    // FC5A Book to FC6B Book
                    else if (oldPLC.IsFc5aBook())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC, ladder);
                    }

                    // FC6A - Brick to FC6B Book
                    else if (oldPLC.IsFC6ABrick())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC, ladder);
                    }

                    // FC6A - Book to FC6B Book
                    else if (oldPLC.IsFC6ABook())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC6A_Book)oldFAS, oldPLC, ladder);
                    }
                    // FC6B - Book to FC6B Book
                    else if (oldPLC.IsFC6BBook())
                    {
                        newFAS = ModifyFAS((FAS_FC6A)newFAS, newPLC, (FAS_FC6A)oldFAS, oldPLC, ladder);
                    }

                    // FT1A - to FC6B Book
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The method then returns newFAS as it was
                // when the exception occurred.
                MessageBox.Show(ex.Message);
            }

            return newFAS;
        }

        /// <summary>
        /// Fits a keep/clear operand range [wStart, wEnd] from the old PLC into the new PLC's
        /// operand limits, changing both values in place. Four outcomes are possible: unchanged,
        /// stretched to the new full range, dropped to "don't care" with a warning, or clipped with
        /// a warning. For example, with wStart 500, wEnd 2000 and a new last operand of 1999, the
        /// range becomes 500–1999.
        /// </summary>
        private void ConvertKeepClearAddress(
            IPlc newPLC,
            IPlc oldPLC,
            ref ushort wStart,
            ref ushort wEnd,
            EnumOperandTypes operandType)
        {
            // Both starting values are replaced by the lookups below on every path.
            ushort wNewEnd = 1, wOldEnd = 1;

            // Data registers and internal relays have a second operand block that starts at 10000.
            // A start at or above 10000 looks up the last operand of that block. A "don't care"
            // start, and every other operand type, uses the block from 0.
            if ((operandType == EnumOperandTypes.DataRegister || operandType == EnumOperandTypes.InternalRelay) && wStart != UQFUtilities.DontCare16BitValue)
            {
                if (wStart >= 10000)
                {
                    wNewEnd = GetLastOperandNumberForKeepClear(newPLC, operandType, 10000);
                    wOldEnd = GetLastOperandNumberForKeepClear(oldPLC, operandType, 10000);
                }
                else
                {
                    wNewEnd = GetLastOperandNumberForKeepClear(newPLC, operandType, 0);
                    wOldEnd = GetLastOperandNumberForKeepClear(oldPLC, operandType, 0);
                }
            }
            else
            {
                wNewEnd = GetLastOperandNumberForKeepClear(newPLC, operandType, 0);
                wOldEnd = GetLastOperandNumberForKeepClear(oldPLC, operandType, 0);
            }

            // For FC4A shift registers and counters, the pair 255/255 is read as "no range" and
            // becomes the 16-bit "don't care" value, skipping the range checks below.
            if (oldPLC.IsFc4a() && (operandType == EnumOperandTypes.ShiftRegister || operandType == EnumOperandTypes.Counter))
            {
                if (wStart == 255 &&
                    wEnd == 255)
                {
                    wStart = UQFUtilities.DontCare16BitValue;
                    wEnd = UQFUtilities.DontCare16BitValue;
                    return;
                }
            }

            // A range that is already unset stays unset, whatever limits either PLC has.
            if (wStart == UQFUtilities.DontCare16BitValue && wEnd == UQFUtilities.DontCare16BitValue)
            {
                wStart = UQFUtilities.DontCare16BitValue;
                wEnd = UQFUtilities.DontCare16BitValue;
            }
            else if (wStart == 0 && wEnd == wOldEnd)
            {
                // A range that covered the old PLC's whole block is stretched to the new PLC's
                // whole block. For example, 0–1999 on a PLC whose last operand is 1999 becomes
                // 0–7999 when the new last operand is 7999.
                wStart = 0;
                wEnd = wNewEnd;
            }
            else if (wNewEnd < wStart)
            {
                // The new PLC ends before the range begins, so no part of the range survives. The
                // type-specific warning is posted and the range is set to "don't care".
                string strWarning = string.Empty;

                if (operandType == EnumOperandTypes.InternalRelay)
                {
                    strWarning = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_RANGE_ALL_CLEAR");
                }
                else if (operandType == EnumOperandTypes.ShiftRegister)
                {
                    strWarning = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_RANGE_ALL_CLEAR");
                }
                else if (operandType == EnumOperandTypes.Counter)
                {
                    strWarning = xmlResourceManager.GetMLString("IDS_COUNTER_RANGE_ALL_KEEP");
                }
                else if (operandType == EnumOperandTypes.DataRegister)
                {
                    strWarning = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_RANGE_ALL_KEEP");
                }

                // Each bound is printed with at least four digits, so 500 and 2000 appear as 0500
                // and 2000 in the text.
                strWarning = string.Format(strWarning, wStart.ToString("0000"), wEnd.ToString("0000"));

                AddFASWarningToInfoWindow(strWarning);

                // All clear for both FC5A and FC6A
                wStart = UQFUtilities.DontCare16BitValue;
                wEnd = UQFUtilities.DontCare16BitValue;
            }
            // Partially converted from FASs
            else if (wNewEnd < wEnd)
            {
                // The start still fits but the end goes past the new limit, so only the tail is
                // cut off and wStart is kept.
                string strWarning = string.Empty;

                if (operandType == EnumOperandTypes.InternalRelay)
                {
                    strWarning = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_RANGE");
                }
                else if (operandType == EnumOperandTypes.ShiftRegister)
                {
                    strWarning = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_RANGE");
                }
                else if (operandType == EnumOperandTypes.Counter)
                {
                    strWarning = xmlResourceManager.GetMLString("IDS_COUNTER_RANGE");
                }
                else if (operandType == EnumOperandTypes.DataRegister)
                {
                    strWarning = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_RANGE");
                }

                // The message shows the old range followed by the range that was kept. For
                // example, start 500, end 2000, new end 1999 gives 0500, 2000, 0500, 1999.
                strWarning = string.Format(strWarning,
                wStart.ToString("0000"),
                wEnd.ToString("0000"),
                wStart.ToString("0000"),
                wNewEnd.ToString("0000"));

                AddFASWarningToInfoWindow(strWarning);

                // Partial range for both FC5A and FC6A
                wEnd = wNewEnd;
            }
        }

        /// <summary>
        /// Looks up the configuration manager's operand tag range for the given PLC's type, operand
        /// type and block start, and returns its EndRange cast to ushort. It is called for both the
        /// old and the new PLC, whatever the parameter name says.
        /// </summary>
        private ushort GetLastOperandNumberForKeepClear(IPlc newPLC, EnumOperandTypes operandType, int startRange)
        {
            return (ushort)(configruationManager.GetOperandTagRange(newPLC.GetPLCType(), operandType, startRange).EndRange);
        }

        /// <summary>
        /// Copies the fields shared with FC4A settings from any FAS into an FC4A target. Unlike the
        /// FC5A overloads, it does not copy RunStopSelectionAtPowerUp or the system version.
        /// </summary>
        private void ModifyCommonEntities(ref FAS_FC4A fasNew, FAS fasOld)
        {
            #region Start _ Stop / INPUT & Reset Input
            // Values are assigned as they are, with no range checking. Operand ranges that need
            // remapping are left to ConvertKeepClearAddress.
            fasNew.StopInput = fasOld.StopInput;
            fasNew.ResetInput = fasOld.ResetInput;
            #endregion

            #region Start _ Internal Relay, Data Register, Input Filter
            fasNew.InternalRelayFirstOperand = fasOld.InternalRelayFirstOperand;
            fasNew.InternalRelayLastOperand = fasOld.InternalRelayLastOperand;
            fasNew.DataRegisterFirstOperand = fasOld.DataRegisterFirstOperand;
            fasNew.DataRegisterLastOperand = fasOld.DataRegisterLastOperand;
            fasNew.InputFilterGroup1 = fasOld.InputFilterGroup1;
            fasNew.InputFilterGroup2 = fasOld.InputFilterGroup2;
            fasNew.InputFilterGroup3 = fasOld.InputFilterGroup3;
            fasNew.InputFilterGroup4 = fasOld.InputFilterGroup4;
            #endregion

            #region Start _ Timer Interrupt
            fasNew.TimerInterruptInterval = fasOld.TimerInterruptInterval;
            #endregion

            #region Start _ Communication Configuration
            fasNew.CommunicationParametersPort1 = fasOld.CommunicationParametersPort1;
            fasNew.CommunicationParametersPort2 = fasOld.CommunicationParametersPort2;
            fasNew.CommunicationDeviceNoPort1 = fasOld.CommunicationDeviceNoPort1;
            fasNew.CommunicationDeviceNoPort2 = fasOld.CommunicationDeviceNoPort2;
            fasNew.DatalinkCommunicationSettings = fasOld.DatalinkCommunicationSettings;
            fasNew.RunStopSelectionAtError = fasOld.RunStopSelectionAtError;

            // The protection mode and its password are copied together, so the target keeps the
            // pair exactly as the source had it.
            fasNew.UserProgramProtectionMode = fasOld.UserProgramProtectionMode;
            fasNew.UserProgramProtectionPassword = fasOld.UserProgramProtectionPassword;
            fasNew.ClockCartridgeAccuracy = fasOld.ClockCartridgeAccuracy;
            fasNew.AddressExpansionDataRegisterAreaStart = fasOld.AddressExpansionDataRegisterAreaStart;
            fasNew.ASInterfaceMaster = fasOld.ASInterfaceMaster;
            #endregion
        }

        /// <summary>
        /// Copies the shared fields into an FC5A Brick target. Unlike the FC4A overload, it also
        /// carries RunStopSelectionAtPowerUp and, when the source is not FC4A, the system version.
        /// </summary>
        private void ModifyCommonEntities(ref FAS_FC5A_Brick fasNew, FAS fasOld)
        {
            #region Start _ Stop / INPUT & Reset Input
            fasNew.StopInput = fasOld.StopInput;
            fasNew.ResetInput = fasOld.ResetInput;
            #endregion

            #region Start _ Internal Relay, Data Register, Input Filter
            fasNew.InternalRelayFirstOperand = fasOld.InternalRelayFirstOperand;
            fasNew.InternalRelayLastOperand = fasOld.InternalRelayLastOperand;
            fasNew.DataRegisterFirstOperand = fasOld.DataRegisterFirstOperand;
            fasNew.DataRegisterLastOperand = fasOld.DataRegisterLastOperand;
            fasNew.InputFilterGroup1 = fasOld.InputFilterGroup1;
            fasNew.InputFilterGroup2 = fasOld.InputFilterGroup2;
            fasNew.InputFilterGroup3 = fasOld.InputFilterGroup3;
            fasNew.InputFilterGroup4 = fasOld.InputFilterGroup4;
            #endregion

            #region Start _ Timer Interrupt
            fasNew.TimerInterruptInterval = fasOld.TimerInterruptInterval;
            #endregion

            #region Start _ Communication Configuration
            fasNew.CommunicationParametersPort1 = fasOld.CommunicationParametersPort1;
            fasNew.CommunicationParametersPort2 = fasOld.CommunicationParametersPort2;
            fasNew.CommunicationDeviceNoPort1 = fasOld.CommunicationDeviceNoPort1;
            fasNew.CommunicationDeviceNoPort2 = fasOld.CommunicationDeviceNoPort2;
            fasNew.DatalinkCommunicationSettings = fasOld.DatalinkCommunicationSettings;
            fasNew.RunStopSelectionAtError = fasOld.RunStopSelectionAtError;
            fasNew.RunStopSelectionAtPowerUp = fasOld.RunStopSelectionAtPowerUp;

            fasNew.UserProgramProtectionMode = fasOld.UserProgramProtectionMode;
            fasNew.UserProgramProtectionPassword = fasOld.UserProgramProtectionPassword;

            // FC5A System Version
            if (!fasOld.IsFC4A)
            {
                // The system version is copied from the source's FunctionAreaSettings slot, then
                // mirrored into the SystemVersion property so the slot and the property agree. An
                // FC4A source leaves the target's own version untouched.
                fasNew.FunctionAreaSettings[(int)FASKeyEnum.SystemVersion] = fasOld.FunctionAreaSettings[(int)FASKeyEnum.SystemVersion];
                fasNew.SystemVersion = fasNew.FunctionAreaSettings[(int)FASKeyEnum.SystemVersion];
            }

            fasNew.ClockCartridgeAccuracy = fasOld.ClockCartridgeAccuracy;
            fasNew.AddressExpansionDataRegisterAreaStart = fasOld.AddressExpansionDataRegisterAreaStart;
            fasNew.ASInterfaceMaster = fasOld.ASInterfaceMaster;
            #endregion
        }

        /// <summary>
        /// Copies the same fields as the FC5A Brick overload, in the same way, into an FC5A Book
        /// target.
        /// </summary>
        private void ModifyCommonEntities(ref FAS_FC5A_Book fasNew, FAS fasOld)
        {
            #region Start _ Stop / INPUT & Reset Input
            fasNew.StopInput = fasOld.StopInput;
            fasNew.ResetInput = fasOld.ResetInput;
            #endregion

            #region Start _ Internal Relay, Data Register, Input Filter
            fasNew.InternalRelayFirstOperand = fasOld.InternalRelayFirstOperand;
            fasNew.InternalRelayLastOperand = fasOld.InternalRelayLastOperand;
            fasNew.DataRegisterFirstOperand = fasOld.DataRegisterFirstOperand;
            fasNew.DataRegisterLastOperand = fasOld.DataRegisterLastOperand;
            fasNew.InputFilterGroup1 = fasOld.InputFilterGroup1;
            fasNew.InputFilterGroup2 = fasOld.InputFilterGroup2;
            fasNew.InputFilterGroup3 = fasOld.InputFilterGroup3;
            fasNew.InputFilterGroup4 = fasOld.InputFilterGroup4;
            #endregion

            #region Start _ Timer Interrupt
            fasNew.TimerInterruptInterval = fasOld.TimerInterruptInterval;
            #endregion

            #region Start _ Communication Configuration
            fasNew.CommunicationParametersPort1 = fasOld.CommunicationParametersPort1;
            fasNew.CommunicationParametersPort2 = fasOld.CommunicationParametersPort2;
            fasNew.CommunicationDeviceNoPort1 = fasOld.CommunicationDeviceNoPort1;
            fasNew.CommunicationDeviceNoPort2 = fasOld.CommunicationDeviceNoPort2;
            fasNew.DatalinkCommunicationSettings = fasOld.DatalinkCommunicationSettings;
            fasNew.RunStopSelectionAtError = fasOld.RunStopSelectionAtError;
            fasNew.RunStopSelectionAtPowerUp = fasOld.RunStopSelectionAtPowerUp;


            fasNew.UserProgramProtectionMode = fasOld.UserProgramProtectionMode;
            fasNew.UserProgramProtectionPassword = fasOld.UserProgramProtectionPassword;

            // FC5A System Version
            if (!fasOld.IsFC4A)
            {
                // As in the Brick overload, the settings slot is written first and SystemVersion
                // is read back from it.
                fasNew.FunctionAreaSettings[(int)FASKeyEnum.SystemVersion] = fasOld.FunctionAreaSettings[(int)FASKeyEnum.SystemVersion];
                fasNew.SystemVersion = fasNew.FunctionAreaSettings[(int)FASKeyEnum.SystemVersion];
            }

            fasNew.ClockCartridgeAccuracy = fasOld.ClockCartridgeAccuracy;
            fasNew.AddressExpansionDataRegisterAreaStart = fasOld.AddressExpansionDataRegisterAreaStart;
            fasNew.ASInterfaceMaster = fasOld.ASInterfaceMaster;
            #endregion
        }

        //Restore Key Matrix Settings if they were removed with conversion to an older FC
        private void TransferKeyMatrixSettings(IPlc newPLC, IPlc oldPLC)
        {
            //Restore Key Matrix Settings if they were removed with conversion to an older FC
            if (!newPLC.IsKeyMatrixSupported() && oldPLC.IsKeyMatrixSupported())
            {
                // Only when the old PLC actually has key matrix settings is a warning posted. The
                // method then returns without changing the new PLC. If no settings exist, nothing
                // is done.
                if (oldPLC.GetFunctionAreaSettings().KeyMatrix.KeyMatrixSettingsExist())
                {
                    string keyMatrixMessage = XMLResourceManager.Default.GetMLString("IDS_FAS_CONV_KEY_MATRIX");
                    IError keyMatrixError = new Error
                    {
                        SeverityType = CommonExceptions.Severity.Warning,
                        ErrorMessage = keyMatrixMessage,
                        ModuleType = CommonExceptions.Facility.FAC_FUNCTION_AREA_SETTINGS
                    };
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(keyMatrixError);
                    return;
                }
            }
            else
            {
                // This runs whenever the new PLC supports key matrices or the old one does not.
                // The old PLC's KeyMatrix is assigned to the new PLC's settings in both cases.
                newPLC.GetFunctionAreaSettings().KeyMatrix = oldPLC.GetFunctionAreaSettings().KeyMatrix;
            }
        }

        /// <summary>
        /// Static, so the conversion code and other callers can post a function-area-settings
        /// warning without an instance. A failure while posting is shown in a message box rather
        /// than thrown.
        /// </summary>
        public static void AddFASWarningToInfoWindow(string strMessage)
        {
            IError error = null;
            try
            {
                error = new Error();

                error.SeverityType = CommonExceptions.Severity.Warning;
                error.ModuleType = CommonExceptions.Facility.FAC_FUNCTION_AREA_SETTINGS;
                error.ErrorMessage = strMessage;

                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Add the messages to info window under the HMI section. during PLC conversion.
        /// </summary>
        /// <param name="strMessage"></param>
        public static void AddFASWarningToInfoHMIModule(string strMessage)
        {
            // Same as AddFASWarningToInfoWindow, except the message is filed under the FBD HMI
            // project facility instead of function area settings.
            IError error = null;

            try
            {
                error = new Error
                {
                    SeverityType = CommonExceptions.Severity.Warning,
                    ErrorMessage = strMessage,
                    ModuleType = CommonExceptions.Facility.FAC_FBDHMIPROJECT
                };

                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Add warning to the Information window under the HMI section. during the Remote host deletion process.
        /// </summary>
        /// <param name="newPLC"></param>
        /// <param name="oldPLC"></param>
        public void ModifyRemoteHostListInfo(IPlc newPLC, IPlc oldPLC, IProgramEditor program)
        {
            // FC6A -> Others
            if (oldPLC.GetPLCType() == EnumPLCTypes.FC6A && newPLC.GetPLCType() != EnumPLCTypes.FC6A)
            {
                // Whenever the old type is exactly FC6A and the new type differs, this branch is
                // taken and the later branches are skipped. Hosts are cleared only when the new
                // type is none of the FC6A Brick standard, Brick CAN or Book standard variants.
                if (!(GlobalFunctions.IsFC6ABrickStandard(newPLC.GetPLCType())) &&
                    !(GlobalFunctions.IsFC6ABrickCAN(newPLC.GetPLCType())) &&
                    !(GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType())))
                {
                    //To keep this checking on network module; when FC6A is disconnected.
                    if (0 < program.RemoteHostList.GetNumberOfRemoteHosts())
                    {
                        // The hosts are cleared before the warning is posted, and the warning is
                        // filed under function area settings, not the HMI module.
                        program.RemoteHostList.ClearAllRemoteHosts();

                        string strMessage = XMLResourceManager.Default.GetMLString("IDS_FAS_CONV_REMOTE_HOST");

                        IError error = new Error
                        {
                            SeverityType = CommonExceptions.Severity.Warning,
                            ErrorMessage = strMessage,
                            ModuleType = CommonExceptions.Facility.FAC_FUNCTION_AREA_SETTINGS
                        };

                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    }
                }
            }
            // *** Any change related to the FT1A ***
            else if (oldPLC.IsFT1A() && newPLC.IsFT1A())
            {
                // Turn OFF the auxiliary port (turn off port3 for the FT1A_AE platform)
                if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_AE && 0 < program.RemoteHostList.GetNumberOfRemoteHosts())
                {
                    // Only FT1A_AE loses its remote hosts in an FT1A-to-FT1A change. Other FT1A
                    // targets keep them, and no warning is posted.
                    program.RemoteHostList.ClearAllRemoteHosts();
                    return;
                }
            }
            // FT1A <-> FC6A Brick / FT1A <-> FC6A Book OR FT1A <-> FC6B Book
            else if (!oldPLC.IsFT1A() && newPLC.IsFT1A() || oldPLC.IsFT1A() && !newPLC.IsFT1A())
            {
                // This branch covers conversions where exactly one side is FT1A, and it does
                // nothing if the program has no remote hosts.
                if (0 < program.RemoteHostList.GetNumberOfRemoteHosts())
                {
                    // FC6A-B/D_-N_ -> FT1A
                    if ((GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()) ||
                        GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType())) &&
                        (!GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()) &&
                        !GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType())))
                    {
                        // A source that is not a cut-down FC6A, moving to a cut-down FC6A Brick or
                        // Book, gets the network-lost HMI warning and loses its hosts. The check
                        // below can still apply after this.
                        AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_NETWORK_LOST_0"));
                        program.RemoteHostList.ClearAllRemoteHosts();
                    }

                    // Others -> FT1A or FT1A -> Others
                    // Delete all remote hosts
                    if (!(GlobalFunctions.IsFC6ABrickStandard(newPLC.GetPLCType())) &&
                        !(GlobalFunctions.IsFC6ABrickCAN(newPLC.GetPLCType())) &&
                        !(GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType())))
                    {
                        // FC6A -> Others
                        if (GlobalFunctions.IsFC6A(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6A(newPLC.GetPLCType()))
                        {
                            // An FC6A-family source moving to a non-FC6A target gets the HMI
                            // warning. The hosts are cleared, and the method returns before the
                            // silent clear below.
                            AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_FROM_FC6A_TO_OTHERS_1"));
                            program.RemoteHostList.ClearAllRemoteHosts();
                            return;
                        }

                        // All other non-standard targets in this branch lose their hosts without a
                        // warning.
                        program.RemoteHostList.ClearAllRemoteHosts();
                    }
                }
            }
            //FC6A -> FC3A is not yet supported
            else if (GlobalFunctions.IsFC6A(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6A(newPLC.GetPLCType())
                    && (0 < program.RemoteHostList.GetNumberOfRemoteHosts()) && !newPLC.IsFc3a())
            {
                // This branch is reached only for FC6A-family sources whose type is not exactly
                // FC6A, with neither side FT1A. FC3A targets are left out, so their remote hosts
                // are not cleared here.
                AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_FROM_FC6A_TO_OTHERS_1"));
                program.RemoteHostList.ClearAllRemoteHosts();
            }
        }

    }
}
