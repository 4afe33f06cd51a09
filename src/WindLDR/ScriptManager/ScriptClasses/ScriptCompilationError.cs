/*
 * Carries one compile diagnostic: its line, column, message text and message type, with a copy
 * method that moves all four between instances.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    using Enums;

    //Represents a script compilation error
    public class ScriptCompilationError
    {
        public int lineNumber, columnNo;
        public string message;
        public eErrorMsgType errorMsgType;

        public ScriptCompilationError()
        {
        }

        /// <summary>
        /// The message is not set here, so it stays null until it is assigned.
        /// </summary>
        public ScriptCompilationError(int lineNo, int column, eErrorMsgType errorType)
        {
            lineNumber = lineNo;
            columnNo = column;
            errorMsgType = errorType;
        }

        /// <summary>
        /// Copies the four fields one by one, so the target keeps its own identity while matching
        /// the source; a null source throws.
        /// </summary>
        public void CopyFrom (ScriptCompilationError scriptCompilationError)
        {
            this.errorMsgType = scriptCompilationError.errorMsgType;
            this.columnNo = scriptCompilationError.columnNo;
            this.lineNumber = scriptCompilationError.lineNumber;
            this.message = scriptCompilationError.message;
        }
    }
}
