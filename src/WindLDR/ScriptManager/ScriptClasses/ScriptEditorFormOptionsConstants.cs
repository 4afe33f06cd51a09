/*
 * Two key strings for the editor form's height and width settings; each value is the same text as
 * its constant name.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptEditorFormOptionsConstants
    {
        public const string scriptEditorFormHeight = "scriptEditorFormHeight";
        public const string scriptEditorFormWeidth = "scriptEditorFormWeidth";
   
    }
}
