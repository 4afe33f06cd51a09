namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Constants of the recipe transfer mnemonics.
    /// </summary>
    public static class RecipeConstants
    {
        /// <summary>
        /// Access targets (<see cref="RecipeBlock.EnumAccessTarget"/> numbering: the high nibble
        /// selects the medium, bit 0 marks it internal) and actions of a recipe block (the two
        /// action bits of the recipe option byte).
        /// </summary>
        public enum MNEM_CONSTS
        {
            RECIPE_SDCard = 0x00,
            RECIPE_BUILTIN = 0x01,
            RECIPE_USB_MainMemory = 0x10,
            RECIPE_EEPROM = 0x11,

            ACTION_TRANSFER_TO = 0,
            ACTION_TRANSFER_FROM = 1,
            ACTION_TRANSFER_BOTH = 2
        }
    }
}
