/*
 * Three cases numbered 0–2 in order, with NewProject as the default.
 */
namespace WindLDR.Globals.Enums
{
    public enum AutoCommentImport
    {
        NewProject,
        OpenUpload,
        PlcChanged
    }
}
