/*
 * Declares a void callback that takes one int ladderDiagramID.
 */
namespace WindLDR.DataClasses
{
    public delegate void DelegateClearStack( int ladderDiagramID );
}
