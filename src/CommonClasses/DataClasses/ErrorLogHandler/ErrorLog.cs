using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using System.Reflection;

namespace CommonClasses.DataClasses.ErrorLogHandler
{
    /// <summary>
    /// This Class is to hold Error Log Data
    /// </summary>
    public class ErrorLog
    {
        /// <summary>
        /// The version information of WindLdr.
        /// </summary>
        private string windLDR_Version;

        /// <summary>
        /// The Error Description
        /// </summary>
        private string description;

        /// <summary>
        /// The DateTime
        /// </summary>

        private DateTime dateTime;
        /// <summary>
        /// The Error Message
        /// </summary>
        private String errorMessage;

        /// <summary>
        /// The Stack Trace.
        /// </summary>
        private String stackTrace;

        /// <summary>
        /// The ErrorType: ApplicationError/Warning.
        /// </summary>
        private ErrorType errorType;


        /// <summary>
        /// The WindLDR Version.
        /// </summary>
        public string WindLDR_Version
        {
            get
            {
                return windLDR_Version;
            }
            set
            {
                windLDR_Version = value;
            }
        }

        /// <summary>
        /// The Description.
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
 
        /// <summary>
        /// The DateTime.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                return dateTime;
            }
            set
            {
                dateTime = value;
            }
        }

        /// <summary>
        /// The Error Message.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }

        /// <summary>
        /// The Stack Trace.
        /// </summary>
        public string StackTrace
        {
            get
            {
                return stackTrace;
            }
            set
            {
                stackTrace = value;
            }
        }

        public ErrorLog()
        {
            // The version comes from the assembly that contains this class, not necessarily from
            // the program's entry assembly.
            windLDR_Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            description = GlobalFunctions.GetAssemblyDescription;
            // When the invoking application is not the IDE, its name is appended to the
            // description so the log shows which application raised the error.
            if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.WindLDR)
            {
                description += " Invoke from " + GlobalFunctions.ApplicationInvoker.ToString();
            }
            dateTime = DateTime.Now;
            // These placeholder texts stay in the record until the properties are set.
            errorMessage = "Sample Error Message";
            stackTrace = "Sample Trace Message";
            errorType = ErrorType.ApplicationError;
        }

        /// <summary>
        /// Initializes a new instance of the ErrorLog class.
        /// </summary>
        /// <param name="errorMessage">Error Message.</param>
        /// <param name="stackTrace">Stack Trace.</param>
        /// <param name="errorType">Error Type.</param>
        public ErrorLog(String errorMessage, String stackTrace, ErrorType errorType)
        {
            windLDR_Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            description = GlobalFunctions.GetAssemblyDescription;
            if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.WindLDR)
            {
                description += " Invoke from " + GlobalFunctions.ApplicationInvoker.ToString();
            }
            dateTime = DateTime.Now;
            this.errorMessage = errorMessage;
            this.stackTrace = stackTrace;
            this.errorType = errorType;
        }

        /// <summary>
        /// Builds the log message text.
        /// </summary>
        /// <returns>The log message.</returns>
        public string GetLogMessage()
        {
            // The leading newline separates this entry from earlier text, and the stack trace ends
            // the entry with no trailing newline. The error type is not written into the message.
            return Environment.NewLine
                + windLDR_Version + Environment.NewLine
                + description + Environment.NewLine                
                + dateTime.ToString() + Environment.NewLine
                + errorMessage + Environment.NewLine
                + stackTrace;
        }
    }
}
