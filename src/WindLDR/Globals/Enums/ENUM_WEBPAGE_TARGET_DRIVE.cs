/*
 * Byte-backed drive codes: 48–51 for the first four, then 128–135 without gaps. Since 0 has no
 * member, a default value names none.
 */
namespace WindLDR.Globals.Enums
{
    public enum ENUM_WEBPAGE_TARGET_DRIVE:byte
    {
        CPU_MODULES_ROM = 48,
        HMI_MODULES_ROM = 49,
        CPU_MODULES_RAM = 50,
        SD_CARD = 51,
        BOTH = 128,
        CPU = 129,
        DATA_FILES = 130,
        ENUM_WEBPAGE_TARGET_DRIVE_HMIMODULE = 131,
        MEMORY = 132,
        PLUS = 133,
        SPEED_RAM = 134,
        USER_ROM = 135
    }
}
