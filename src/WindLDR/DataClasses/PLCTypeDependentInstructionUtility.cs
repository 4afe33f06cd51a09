using System;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using System.Linq;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Provides utility class for dealing with the PLC Type dependent instructions.
    /// </summary>
    public static class PLCTypeDependentInstructionUtility
    {
        /// <summary>
        /// Method returns whether the specified instruction grouped in cursor type is supported in this PLC Type.
        /// </summary>
        /// <param name="cursorType">The cursor type to be checked.</param>
        /// <returns><b>True</b> if specified instruction exists in the supported instructions' list, <b>false</b> otherwise.</returns>
        public static bool SupportsInstruction(int cursorType)
        {
            return SupportsInstruction(GlobalFunctions.PLCType, cursorType);
        }

        /// <summary>
        /// Method returns whether the specified instruction grouped in cursor type is supported in specified PLC Type.
        /// </summary>
        /// <param name="PLCType">The PLC Type to be checked.</param>
        /// <param name="cursorType">The cursor type to be checked.</param>
        /// <returns><b>True</b> if specified instruction exists in the supported instructions' list, <b>false</b> otherwise.</returns>
        public static bool SupportsInstruction(EnumPLCTypes PLCType, int cursorType)
        {
            // Any failure, such as no instruction list for the PLC type, is reported as
            // unsupported instead of being thrown.
            try
            {
                InstructionList instI = ((IConfigurationManager)ConfigurationManager.Instance).GetInstructionsList(PLCTypeDependentFunctionality.GetPLCNames(PLCType));
                return instI.Instruction.Exists(delegate(InstructionListInstruction item) { return item.CursorId == cursorType; });
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns whether the specified PLCType supports Access Control settings or not.
        /// </summary>
        /// <param name="PLCType">The PLC type to be checked.</param>
        /// <returns>True, if supports Access Control for FAS settings.</returns>
        public static bool SupportsAccessControlForFAS(EnumPLCTypes PLCType)
        {
            return PLCTypeDependentFunctionality.CreateInstance(PLCType).GetSupportedFunctionsInUserAccountSettings().
                Contains(EnumUserAccountSettingsFunctions.AccessKeyField);
        }

        public static int GetMaximumOfSumTotalOfPIDAndPIDA(EnumPLCTypes PLCType)
        {
            int totalNumberOfPID = 0;

            // The total is the sum of the configured maximum loop counts. The enhanced touch
            // analog loops are added only when that option is selected.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                totalNumberOfPID += ConfigurationManager.Instance.GetMaxQuantity((int)EnumOperandsType.ET1ATOUCHPIDLOOP);
            }
            totalNumberOfPID += ConfigurationManager.Instance.GetMaxQuantity((int)EnumOperandsType.RLYPIDPIDLOOP);

            // On FC6A PLC types, NLYPIDPIDLOOP is left out of the total.
            if (!GlobalFunctions.IsFC6A(PLCType))
            {
                totalNumberOfPID += ConfigurationManager.Instance.GetMaxQuantity((int)EnumOperandsType.NLYPIDPIDLOOP);
            }
            totalNumberOfPID += ConfigurationManager.Instance.GetMaxQuantity((int)EnumOperandsType.FCPIDGENERALPURPOSEPIDLOOP);
            return totalNumberOfPID;
        }
        public static int GetMaximumOfSumTotalOfPIDD()
        {
            return ConfigurationManager.Instance.GetMaxQuantity((int)EnumOperandsType.FC4APIDDPIDAPIDDLOOP);
        }

    }
}
