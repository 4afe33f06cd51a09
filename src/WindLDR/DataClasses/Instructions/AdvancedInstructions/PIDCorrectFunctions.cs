/*
 * Switches a PID instruction element between its two coil types when the current PLC type supports
 * only the other instruction id. Touch becomes approximation when 1403 is unsupported but 1409 is
 * supported, and the reverse happens when only 1403 is supported. After switching, the coil type
 * and mnemonic info are refreshed. The PIDTouchSettings configuration then has its node numbers,
 * module types and analog address indices reset or checked against the CPU/HMI address range.
 * Elements of any other coil type, or whose support situation matches neither case, are left
 * unchanged.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using TCE.ICore;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    public static class PIDCorrectFunctions
	{
		/// <summary>
		/// Written to settings fields that no longer hold a usable value after a conversion, so
		/// that they must be chosen again.
		/// </summary>
		private const int InvalidValue = -1; // Make it obvious when something is being set erroneously.

        /// <summary>
        /// Instruction ids passed to SupportsInstruction to ask whether the current PLC type offers
        /// each PID variant.
        /// </summary>
        private const int PIDTouchInstructionId = 1403;
        private const int PIDApproxInstructionId = 1409;

	    /// <summary>
	    /// The element must be a RungElement whose configuration is a PIDTouchSettings, since both
	    /// conversion paths cast to these types.
	    /// </summary>
	    public static void CorrectPIDTouchOrPIDAInstructions(IRungElement orgRungElement)
	    {
	        int coilType = orgRungElement.GetCoilType();
	        if (coilType == (int) (GENERIC_INSTRUCTION_PROPERTIES.PIDTouch))
	        {
                const int supportedInstruction = PIDTouchInstructionId;
	            bool supportsNewInstruction = PLCTypeDependentInstructionUtility.SupportsInstruction(supportedInstruction);
	            if (!supportsNewInstruction)
	            {                    
                    // Taken only when the touch id is unsupported. If the approximation id is not
                    // supported either, nothing changes.
                    bool supportsOriginalInstruction = PLCTypeDependentInstructionUtility.SupportsInstruction(PIDApproxInstructionId);
	                if (supportsOriginalInstruction)
	                {
	                    // The coil type is changed before RetrieveMnemonicSymbolNameInfo, so the
	                    // info is looked up for the new type.
	                    orgRungElement.SetCoilType((int) (GENERIC_INSTRUCTION_PROPERTIES.PIDApprox));
                        ((RungElement)orgRungElement).RetrieveMnemonicSymbolNameInfo();
                        PIDTouchSettings PIDApproximationSettings = ((PIDTouchSettings)orgRungElement.RungElementConfiguration);

                        PIDTouchInputSetting inputSetting = PIDApproximationSettings.PIDTouchInputSettings;
                        PIDTouchOutputSetting outputSetting = PIDApproximationSettings.PIDTouchOutputSettingss;

                        // Node numbers become 0 for the approximation instruction, whereas the
                        // reverse conversion sets them to InvalidValue.
                        inputSetting.NodeNumberForInput = 0;
                        outputSetting.NodeNumberForOutput = 0;

                        // A data-register input is put on the CPU/HMI module at index 0, so no
                        // range check is needed.
                        if (inputSetting.DataRregister)
                        {
                            //new module is at the default position.
                            inputSetting.ModuleTypeForInputTab = (int)EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule;
                            inputSetting.CmbAnalogInput = 0;
                        }
                        else // Not Data Register
                        {
                            // with expansion modules the module has to be selected again.
                            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModuleConfiguration())
                            {
                                // PLCs that support expansion modules get an invalid module type,
                                // so the module is picked again.
                                inputSetting.ModuleTypeForInputTab = InvalidValue;
                            }
                            else
                            {
                                // the default module is all there is.
                                inputSetting.ModuleTypeForInputTab = (int)EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule;
                            }

                            // The existing index is kept only if it lies in the CPU/HMI input
                            // range, whatever module type was just set. Otherwise it becomes -1.
                            var validIndexRange = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule);
                            if (validIndexRange.Contains(inputSetting.CmbAnalogInput) == false)
                            {
                                inputSetting.CmbAnalogInput = InvalidValue;
                            }
                        }

                        // The output side repeats the input rules using the output flag, module
                        // type and output address range.
                        if (outputSetting.DataRregisterOutput)
                        {
                            //new module is at the default position
                            outputSetting.ModuleTypeForOutput = (int)EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule;
                            outputSetting.CmbAnalogOutput = 0;
                        }
                        else // Not Data Register
                        {
                            // with expansion modules the module has to be selected again.
                            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModuleConfiguration())
                            {
                                outputSetting.ModuleTypeForOutput = InvalidValue;
                            }
                            else
                            {
                                // the default module is all there is.
                                outputSetting.ModuleTypeForOutput = (int)EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule;
                            }

                            var validIndexRange = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule);
                            if (validIndexRange.Contains(outputSetting.CmbAnalogOutput) == false)
                            {
                                outputSetting.CmbAnalogOutput = InvalidValue;
                            }
                        }
	                }
	            }
	        }
	        else if (coilType == (int)(GENERIC_INSTRUCTION_PROPERTIES.PIDApprox))
	        {
                const int supportedInstruction = PIDTouchInstructionId;
	            bool supportsNewInstruction = PLCTypeDependentInstructionUtility.SupportsInstruction(supportedInstruction);
	            if (supportsNewInstruction)
	            {
                    const int originalInstruction = PIDApproxInstructionId;
                    bool supportsOriginalInstruction = PLCTypeDependentInstructionUtility.SupportsInstruction(originalInstruction);
	                // Taken only when the touch id is supported and the approximation id is not.
	                if (supportsOriginalInstruction == false)
	                {
	                    orgRungElement.SetCoilType((int) (GENERIC_INSTRUCTION_PROPERTIES.PIDTouch));
                        ((RungElement)orgRungElement).RetrieveMnemonicSymbolNameInfo();
						PIDTouchSettings PIDTouchSettings = ((PIDTouchSettings)orgRungElement.RungElementConfiguration);

                        PIDTouchInputSetting inputSetting = PIDTouchSettings.PIDTouchInputSettings;
                        PIDTouchOutputSetting outputSetting = PIDTouchSettings.PIDTouchOutputSettingss;

                        // Node numbers are invalidated so they must be chosen again, while both
                        // module types are forced to the CPU/HMI module.
                        inputSetting.NodeNumberForInput = InvalidValue;
                        outputSetting.NodeNumberForOutput = InvalidValue;

                        inputSetting.ModuleTypeForInputTab = (int)EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule;
                        outputSetting.ModuleTypeForOutput = (int)EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule;

                        // Analog indices follow the same rules as the other direction: 0 for data
                        // registers, otherwise kept only when inside the CPU/HMI range.
                        if (inputSetting.DataRregister)
                        {
                            //new module is at the default position.
                            inputSetting.CmbAnalogInput = 0;
                        }
                        else // Not Data Register
                        {
                            // An input index outside the CPU/HMI range becomes -1.
                            var validIndexRange = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule);
                            if (validIndexRange.Contains(inputSetting.CmbAnalogInput) == false)
                            {
                                inputSetting.CmbAnalogInput = InvalidValue;
                            }
                        }

                        if (outputSetting.DataRregisterOutput)
                        {
                            //new module is at the default position.
                            outputSetting.CmbAnalogOutput = 0;
                        }
                        else // Not Data Register
                        {
                            var validIndexRange = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule);
                            if (validIndexRange.Contains(outputSetting.CmbAnalogOutput) == false)
                            {
                                outputSetting.CmbAnalogOutput = InvalidValue;
                            }
                        }
	                }
	            }
	        }
	    }
	}
}
