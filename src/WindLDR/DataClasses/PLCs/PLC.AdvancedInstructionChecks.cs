/*
 * Adds validation and setup routines to the partial PLC class for three advanced instructions. One
 * checks that the device address in a MSG instruction parameter lies within the current PLC's
 * range. Another fills PID Touch input settings from analog cartridge function-area data and
 * clamps the alarm values to the resulting range. A third checks that an ANST instruction's slot
 * can be used on the current PLC type. Failures are reported by adding an error to the current
 * message list, and the PID routine shares its range through the minAnalogCartridgeValue and
 * maxAnalogCartridgeValue fields.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.MessageHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.Instructions;
using System.Reflection;
using System.Windows.Forms;
namespace WindLDR.DataClasses.PLCs
{
    using WindLDR.Globals.ResourceManagement;



    /// <summary>
    /// Summary description for PLC.
    /// </summary>
    public partial class PLC : IPlc
    {

       #region Validate For MSG Instruction
     /// <summary>
     /// Only word-device, bit-device and bar-graph parameters carry a device address. For any other
     /// parameter type the address stays empty and the method returns true. The caller supplies the
     /// error object, and only its ErrorMessage is filled here.
     /// </summary>
     private bool ValidateAllocationNumForMSG(MSGInstructionParametersType paramTypeID, global::CommonInterfaces.IMSGInstructionParaData paramData, ref IError error)
        {
            string allocationNumber = string.Empty;
            bool allocationNumValid = true;

            if (paramTypeID == MSGInstructionParametersType.WordDevice)
            {
                allocationNumber = ((WordDeviceParameter)paramData).Device;
            }
            else if (paramTypeID == MSGInstructionParametersType.BitDevice)
            {
                allocationNumber = ((BitDeviceParameter)paramData).Device;
            }
            else if (paramTypeID == MSGInstructionParametersType.BarGraph)
            {
                allocationNumber = ((BarGraphParameter)paramData).Device;
            }

            // An empty address short-circuits the test, so the validator is not called. A result
            // of 0 counts as out of range. Because the address is passed by ref, the message shows
            // the value as it stands after the validator returns.
            if ((!string.IsNullOrEmpty(allocationNumber) && WindLDR.TagManager.TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber) == 0))
            {
                string msg = resourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
                // The resource text marks the address position with a "%s" placeholder.
                msg = msg.Replace("%s", allocationNumber);
                error.ErrorMessage = msg;

                // The error is posted here before false is returned.
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                allocationNumValid = false;
            }

            return allocationNumValid;
        }
        #endregion

        #region Advance Instruction - Perform a PID Control - PIDTouch - ST Modification ******
        /// <summary>
        /// Advance Instruction : PID Touch
        /// Method Add : AssignFASDataToDialogProperties
        /// </summary>
        /// <param name="pidTouchSettigns"></param>
        /// <param name="dataType"></param>
        /// <param name="analogCartridgeByteIndex"></param>
        /// <param name="cmbSelectedIndex"></param>
        private void AssignFASDataToDialogProperties(PIDTouchSettings pidTouchSettigns, ref EnumAnalogCartridgeDataType dataType, int analogCartridgeByteIndex, int cmbSelectedIndex, ref string signalType)
        {
            // Indexes 0 and 1 use a fixed range of 0 to 1000. Indexes 2 to 5 read cartridge data
            // at offsets from analogCartridgeByteIndex. For example, index 2 reads the signal type
            // and data type at base+2, the minimum at base+4 and the maximum at base+6. The
            // minimum is always read as a float with no signal type, while the maximum uses the
            // cartridge's own data type and signal type. Cases 2 to 5 require
            // m_FunctionAreaSettings to be FAS_FT1A, or the cast throws. Any other index leaves
            // the range fields and the ref values unchanged.
            switch (cmbSelectedIndex)
            {
                case 0:
                    {
                        //Signal Source = Rack 0 DIPSW
                        minAnalogCartridgeValue = 0;
                        maxAnalogCartridgeValue = 1000;
                        pidTouchSettigns.PIDTouchInputSettings.DataTypeForPV = DataTypeInteger;
                        break;
                    }
                case 1:
                    {
                        //Signal Source = Rack 1 DIPSW
                        minAnalogCartridgeValue = 0;
                        maxAnalogCartridgeValue = 1000;
                        pidTouchSettigns.PIDTouchInputSettings.DataTypeForPV = DataTypeInteger;
                        break;
                    }
                case 2:
                    //Signal Source = Rack 1/Front 1
                    signalType = ((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 2);
                    dataType = ((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 2);
                    // Convert.ToInt32 parses the returned text, so anything that is not integer
                    // text throws here.
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 4, EnumAnalogCartridgeDataType.DATATYPE_FLOAT, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 6, dataType, signalType));
                    break;

                case 3:
                    //Signal Source = Rack 1/Front 2
                    signalType = ((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 3);
                    dataType = ((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 3);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 10, EnumAnalogCartridgeDataType.DATATYPE_FLOAT, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 12, dataType, signalType));
                    break;

                case 4:
                    //Signal Source = Rack 2/Front 1
                    signalType = ((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 18);
                    dataType = ((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 18);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 20, EnumAnalogCartridgeDataType.DATATYPE_FLOAT, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 22, dataType, signalType));
                    break;

                case 5:
                    //Signal Source = Rack 2/Front 2
                    signalType = ((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 19);
                    dataType = ((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 19);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 26, EnumAnalogCartridgeDataType.DATATYPE_FLOAT, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)m_FunctionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 28, dataType, signalType));
                    break;
            }

            // The range written here comes from the fields, so an unmatched index stores whatever
            // range was set by the previous call.
            pidTouchSettigns.PIDTouchInputSettings.MinValuePV = minAnalogCartridgeValue;
            pidTouchSettigns.PIDTouchInputSettings.MaxValuePV = maxAnalogCartridgeValue;
            // Word is chosen only when the signal type matches either of the two resource strings
            // and the data type is integer. Every other combination gives integer. Cases 0 and 1
            // do not set signalType, so the caller's incoming value decides for them.
            if ((signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8")) || (signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12")))
            {
                if (dataType == EnumAnalogCartridgeDataType.DATATYPE_INT)
                {
                    pidTouchSettigns.PIDTouchInputSettings.DataTypeForPV = DataTypeWord;
                }
                else
                {
                    pidTouchSettigns.PIDTouchInputSettings.DataTypeForPV = DataTypeInteger;
                }
            }
            else
            {
                pidTouchSettigns.PIDTouchInputSettings.DataTypeForPV = DataTypeInteger;
            }

            // Clamping applies only to analog inputs. For a range of 0 to 1000, a high alarm of
            // 1200 becomes 1000 and a low alarm of -5 becomes 0.
            if (pidTouchSettigns.PIDTouchInputSettings.AnalogInput == true)
            {
                if (pidTouchSettigns.PIDTouchInputSettings.HighAlarmValue > maxAnalogCartridgeValue)
                    pidTouchSettigns.PIDTouchInputSettings.HighAlarmValue = maxAnalogCartridgeValue;

                if (pidTouchSettigns.PIDTouchInputSettings.HighAlarmValue < minAnalogCartridgeValue)
                    pidTouchSettigns.PIDTouchInputSettings.HighAlarmValue = minAnalogCartridgeValue;

                if (pidTouchSettigns.PIDTouchInputSettings.LowAlarmValue < minAnalogCartridgeValue)
                    pidTouchSettigns.PIDTouchInputSettings.LowAlarmValue = minAnalogCartridgeValue;

                if (pidTouchSettigns.PIDTouchInputSettings.LowAlarmValue > maxAnalogCartridgeValue)
                    pidTouchSettigns.PIDTouchInputSettings.LowAlarmValue = maxAnalogCartridgeValue;

                foreach (PIDTouchAlarmSettings pidTouchAlarmSettingsRow in pidTouchSettigns.PIDTouchInputSettings.PIDTouchAlarmSettingsList)
                {   //Deviation Alarm
                    // Only alarm types 5 and 6 are clamped. Alarm rows of other types keep their
                    // values.
                    if (pidTouchAlarmSettingsRow.PIDTouchAlarmType == 5 || pidTouchAlarmSettingsRow.PIDTouchAlarmType == 6)
                    {
                        if (pidTouchAlarmSettingsRow.PIDTouchAlarmValue > maxAnalogCartridgeValue)
                            pidTouchAlarmSettingsRow.PIDTouchAlarmValue = maxAnalogCartridgeValue;

                        if (pidTouchAlarmSettingsRow.PIDTouchAlarmValue < minAnalogCartridgeValue)
                            pidTouchAlarmSettingsRow.PIDTouchAlarmValue = minAnalogCartridgeValue;
                    }
                }
            }


        }
        #endregion
        //Validate for the ANST instruction

        private bool ValidateANST(string programName, int programID, IRungElement rungElement, int operandIndex, int startAddress)
        {
            // Elements that are not ANST coils return false without posting an error.
            if (rungElement.GetCoilType() != WindLDR.LadderCompiler.EnumRungConstants.COIL_TYPE_ANST)
                return false;

            // When operandIndex is 0, the module scan is skipped and slot 0 is used.
            int slotIndex = 0;
            //Get slot index
            if (operandIndex != 0 || operandIndex == -1)
            {
                // The loop counts enabled modules until it reaches the one whose zero-based count
                // equals operandIndex-1. For example, with operandIndex 3 and modules enabled at
                // slots 0, 2, 3 and 5, the count reaches 2 at slot 3, giving slotIndex 3. With
                // operandIndex -1, the first enabled module matches at once. If too few modules
                // are enabled, slotIndex ends equal to totalModules.
                ValterenAnalogModules valterenAnalogModules =
                       new ValterenAnalogModules(rungElement);
                int totalModules = valterenAnalogModules.GetNumModule();
                int j = 0;
                for (; slotIndex < totalModules; slotIndex++)
                {
                    if (valterenAnalogModules.Module[slotIndex].GetEnabled() == true)
                    {
                        if (j >= (operandIndex - 1))
                            break;

                        j++;
                    }
                }
            }

            //Validate whether slot number allocated is available in Wind/LDR.
            if ((GlobalFunctions.PLCType == EnumPLCTypes.FC6_69K_DA33K ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FC6_69K_GATEWAY) && (slotIndex >= 4))
            {
                //Slot {0} is not supported.
                string errorMsg = resourceManager.GetMLString("IDS_ANST_SLOT_NO_ERROR");
                // The message shows a one-based slot number, so slotIndex 4 is reported as slot 5.
                errorMsg = string.Format(errorMsg, (slotIndex + 1));

                // The error records the program, the rung and the element's position so the
                // message can point to the instruction.
                Error myError = new Error();
                myError.RungIndex = startAddress;
                myError.ProgramID = programID;
                myError.ProgramName = programName;
                myError.ErrorPositionOnRung = rungElement.StartPosition;
                myError.ErrorMessage = errorMsg;
                myError.RungElementID = rungElement.ID;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(myError);
                return false;
            }

            // Other PLC types, and slots below 4 on the two listed types, pass the check.
            return true;
        }
    }
}
