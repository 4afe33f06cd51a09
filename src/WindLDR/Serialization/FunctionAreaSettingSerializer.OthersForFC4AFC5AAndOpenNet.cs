using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Writes the [Others] rows of the FC4A settings: memory cartridge download, user
        /// program protection and clock cartridge.
        /// </summary>
        private void ListOthersDataForFC4A(IFunctionAreaSettings fas)
        {
            ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_MEM_CARTRIDGE_DWNLD", "Memory Cartridge Download Setting"), fas.GetEnableMemoryCartridgeAsString(), streamWriter);
            ListUserProgramProtection(fas);
            ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_CLOCK_CARTRIDGE", "Clock Cartridge"), fas.GetEnableClockCartridgeAsString(), streamWriter);
        }

        /// <summary>
        /// Writes the [Others] rows of the FC5A settings: those of the FC4A, then the 32-bit data
        /// storage setting.
        /// </summary>
        private void ListOthersDataForFC5A(IFunctionAreaSettings fas)
        {
            ListOthersDataForFC4A(fas);
            ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_32BIT_DATA_STORAGE", "32-bit Data Storage Setting"), fas.GetFaEndianAsString(), streamWriter);
        }

        /// <summary>
        /// Writes the [Others] rows of the OpenNet settings: user program protection, part
        /// protection and the AS-Interface master.
        /// </summary>
        private void ListOthersDataForOpenNet(IFunctionAreaSettings fas)
        {
            ListUserProgramProtection(fas);
            ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_PART_PROTECT", "Part Protection"), fas.GetUseUserProgramPartProtectAsString(), streamWriter);
            ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_ASI_MASTER", "AS-Interface Master"), fas.GetASIInterfaceMasterAsString(), streamWriter);
        }

        /// <summary>
        /// The protection mode of the user program.
        /// </summary>
        private void ListUserProgramProtection(IFunctionAreaSettings fas)
        {
            ProcessValues(strTab + xmlResourceManager.GetMLString("IDS_PROTECT_USER_PROGRAM", "Protect User Program"), fas.GetUserProgramProtectModeAsString(), streamWriter);
        }
    }
}
