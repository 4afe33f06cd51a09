/*
 * Direct, Group and DataRegister are 0–2; the rest use 256, 258, 260 and 261, skipping 257 and
 * 259.
 */
namespace WindLDR.Globals.Enums
{
    public enum EmailRecipientCategory
    {
        Direct,
        Group,
        DataRegister,
        ADDRESS_BOOK = 256,
        E_MAIL_ADDRESS = 258,
        HostName = 260,
        TAG_ADDRESS = 261
    }
}
