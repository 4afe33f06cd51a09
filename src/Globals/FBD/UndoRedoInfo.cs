/*
 * Declares the kinds of undoable diagram edit and the ways an entity can come to be added. Both
 * enums number their first members from 0 in declaration order, so Undefined and
 * NewlyCreatedEntity are the default values.
 */
using FBD.CommonEnumerations;

namespace Globals.FBD
{
    public enum FBDUndoRedoActionType
    {
        Undefined = 0,
        FBEntityAdd,
        FBEntityDelete,
        FBEntityArrayAdd,
        FBEntityArrayDelete,
        FBMoved,
        FBArrayMoved,
        FBEntityModified,
        WireEntityDivide,
        WireEntityConnect,
        TextObjectEntityAdd,
        TextObjectEntityDelete,
        TextObjectEntityArrayAdd,
        TextObjectEntityArrayDelete,
        TextObjectMoved,
        TextObjectArrayMoved,
        TextObjectEntityModified,
        FBTextObjectMoved,
        FBTextObjectAdd,
        FbTextObjectDelete
    };

    /// <summary>
    /// Add through none take 256–261, apart from the 0–3 run above.
    /// </summary>
    public enum EnumEntityAddAction
    {
        NewlyCreatedEntity = 0,
        PastedEntity,
        RedoneEntity,
        ReadFromCodeFile,
        Add = 256,
        FromCodeFile = 257,
        Insert = 258,
        Move = 259,
        Paste = 260,
        none = 261
    };

}
