/*
 * Declares a Detail/General dialog style and an error handler that takes module and error ids plus
 * a BaseException and returns a DialogResult.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonExceptions;

namespace WindLDR.CommonInterfaces.MessageHandler
{
    public enum DialogStyle
    {
        Detail,
        General
    }
    public interface IMessageHandler
    {
        // Methods
        DialogResult ErrorHandler(Int32 moduleId, Int32 ErrorId, BaseException baseException);
        // end of Methods
    }
}
