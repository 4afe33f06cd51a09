/*
 * Ascii is 0 and Binary is 1, the same values as ProgramTransferMode.
 */
using System.Text;

namespace WindLDR.Globals.Enums
{
    public enum DownLoadCommunicationType
    {
        Ascii,
        Binary
    };
}
