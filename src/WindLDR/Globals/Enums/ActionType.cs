/*
 * UserAction, UndoAction and RedoAction are 0–2; TextWhenConnectorSelected stands apart at 256.
 */
namespace WindLDR.Globals.Enums
{
    public enum ActionType
    {
        UserAction,
        UndoAction,
        RedoAction,
        TextWhenConnectorSelected = 256
    }
}
