using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;


using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

namespace CommonClasses.DataClasses.ErrorLogHandler
{
    public class ErrorLogHandler
    {
        public static string logFileName;
        public static string MaxLogFileSizeAsString;//for example:1024KB
        private int MaxLogFileSize = 1024;
        private static ErrorLogHandler instance;

        /// <summary>
        /// The instance is created lazily on first access. Together with the private constructor,
        /// this keeps one shared handler.
        /// </summary>
        public static ErrorLogHandler Instance {
            get {
                if(instance == null) {
                    instance = new ErrorLogHandler();
                }
                return instance;
            }
        }

        private ErrorLogHandler()
        {
        }

        public void RegisterErrorLogDelegate()
        {
            // Removing the handler before adding it means repeated calls leave exactly one
            // subscription, so each error is written once. Removal with a new delegate instance
            // works because delegates compare equal by target and method.
            Application.ThreadException -= new ThreadExceptionEventHandler(Application_ThreadException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);   
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ErrorLog errorLog = new ErrorLog(((Exception)e.ExceptionObject).Message, ((Exception)e.ExceptionObject).StackTrace, ErrorType.ApplicationLog);
            this.AddErrorLog(errorLog);

        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ErrorLog errorLog = new ErrorLog(e.Exception.Message, e.Exception.StackTrace, ErrorType.ApplicationLog);
            this.AddErrorLog(errorLog);
        }

        /// <summary>
        ///This function is to read Log file name and max log file size from the Ini file
        ///Log file name is fixed at the start of application
        ///Max log file is a user configured element and the same is read from the ini file
        /// </summary>
        public void ReadValuesFromIniFile()
        {
            // The default name is used when the ini file has no entry. The log always lives in the
            // temp folder.
            logFileName = Path.GetTempPath() + GlobalFunctions.WindLDRIni.ReadValue("ErrorLog", "LogFileName", "WLRLogFile~0001.txt");
            MaxLogFileSizeAsString = GlobalFunctions.WindLDRIni.ReadValue("ErrorLog", "MaxLogFileSize", "1024KB");
            // The last two characters are taken as the unit and the rest as the number. For
            // example, "1024KB" gives 1024, and the KB branch below turns that into 1048576 bytes.
            // Any other two-letter suffix leaves the number unscaled.
            MaxLogFileSize = int.Parse(MaxLogFileSizeAsString.Substring(0, MaxLogFileSizeAsString.Length - 2));
            if (MaxLogFileSizeAsString.Substring(MaxLogFileSizeAsString.Length - 2).Equals("KB"))
            {
                MaxLogFileSize = MaxLogFileSize * 1024;
            }
        }
        ///<summary>
        ///Create Log File if doesnt exist, else append the new error logs.
        ///</summary>
        public void CreateLogFile()
        {
            if (!File.Exists(logFileName))
            {
                File.Create(logFileName).Close();
            }
            else
            {
                FileInfo fileInfoObj = new FileInfo(logFileName);
                if (fileInfoObj.Length > MaxLogFileSize)
                {
                    //Log file size has exceeded, create a new file
                    string[] fileNames = Directory.GetFiles(Path.GetTempPath(), "WLRLogFile~*");
                    // In serial order (Mono lists a folder unsorted: 0002 before 0001 gave 1 again, a full file, without end).
                    Array.Sort(fileNames, StringComparer.Ordinal);
                    // This counts up from 1 while each listed file's serial matches, and stops at
                    // the first mismatch. For example, files 0001, 0002 and 0003 give 4, and a
                    // listing of 0001 then 0003 gives 2.
                    int expectedNextFileSerialNumber = 1;
                    foreach (string fileName in fileNames)
                    {
                        // The part of the name after the prefix must be all digits, as in
                        // "WLRLogFile~0003" giving "0003" and then 3.
                        string fileSerialNumber = Path.GetFileNameWithoutExtension(fileName).Substring("WLRLogFile~".Length);
                        if (expectedNextFileSerialNumber != int.Parse(fileSerialNumber))
                        {
                            //Not able to find the correct new file serial number.
                            break;
                        }
                        expectedNextFileSerialNumber++;
                    }
                    logFileName = "WLRLogFile~" + expectedNextFileSerialNumber.ToString("0000") + ".txt";
                    // Only the bare file name goes to the ini file. ReadValuesFromIniFile adds the
                    // temp path back on the next start.
                    GlobalFunctions.WindLDRIni.WriteValue("ErrorLog", "LogFileName", logFileName);
                    logFileName = Path.GetTempPath() + logFileName;
                }
            }
            // This runs both for a new file and for an existing one under the limit, so each call
            // on an existing file appends another header block.
            LogFileHeader();
        }

        ///<summary>
        ///Fills the Error Log objects that needs to be logged
        ///</summary>
        public ErrorLog GatherErrorInfo()
        {
            return new ErrorLog();
        }
        ///<summary>
        ///To Add an ErrorLog object
        ///if File size reaches a limit, creates a new log file.
        ///</summary>
        public void AddErrorLog(ErrorLog errorLog)
        {
            if (File.Exists(logFileName))
            {
                FileInfo fileInfoObj = new FileInfo(logFileName);
                if (fileInfoObj.Length > (MaxLogFileSize))
                {
                    //create file
                    CreateLogFile();
                    //write in the file
                    AddErrorLog(errorLog);
                }
                else
                {
                    //write in the file
                    StreamWriter w = File.AppendText(logFileName);
                    w.WriteLine(errorLog.GetLogMessage());
                    w.Close();
                }
            }
            else
            {
                //create a new file, done only once
                CreateLogFile();
                // The file now exists, so this recursive call takes the append branch.
                AddErrorLog(errorLog);
            }
        }
        /// <summary>
        /// Function prints a Header line before Error Log start
        /// </summary>
        public void LogFileHeader()
        {
            // The header is skipped once the file reaches the limit. Entries use a strict "greater
            // than" test, so a file exactly at the limit gets entries but no header.
            if (File.Exists(logFileName) && new FileInfo(logFileName).Length < MaxLogFileSize)
            {
                StreamWriter w = File.AppendText(logFileName);
                w.WriteLine(GlobalFunctions.GetStringPattern('*', 120));
                w.WriteLine(GlobalFunctions.GetStringPattern(' ', 50) + "Log File for WindLDR");
                w.WriteLine(GlobalFunctions.GetStringPattern('*', 120));
                w.Close();
            }
        }
        /// <summary>
        /// Function to write data received and transmitted through network 
        /// protocol into the log file
        /// </summary>
        /// <param name="protocolName">Protocol Name</param>
        /// <param name="data">Data</param>
        public void AddCommunicationLog(string protocolName, byte[] data)
        {
            if (GlobalFunctions.IsSaveCommunicationLog)
            {
                // BitConverter.ToString renders the bytes as hyphen-separated hex pairs, for
                // example {0x01, 0xAB} as "01-AB".
                ErrorLog errorLog = new ErrorLog(protocolName + ":" + BitConverter.ToString(data),"",0);
                AddErrorLog(errorLog);
            }
        }
        /// <summary>
        /// Log application interface data received.
        /// </summary>
        public void AddReceivedAppInterfaceLog(string communicationPartner, string message)
        {
            if (GlobalFunctions.IsSaveAppInterfaceLog)
            {
                ErrorLog errorLog = new ErrorLog("[Recv from " + communicationPartner + "]:" + message,"",0);
                AddErrorLog(errorLog);
            }
        }
        /// <summary>
        /// log application interface data sent.
        /// </summary>
        public void AddSentAppInterfaceLog(string communicationPartner, string message)
        {
            if (GlobalFunctions.IsSaveAppInterfaceLog)
            {
                ErrorLog errorLog = new ErrorLog("[Sent to " + communicationPartner + "]:" + message,"",0);
                AddErrorLog(errorLog);
            }
        }
        /// <summary>
        /// Log application interface data sent and received.
        /// </summary>
        public void AddSentAppInterfaceLogNV4(string CallDirection, string MethodName, string Arguments, string ReturnValue)
        {
            if (GlobalFunctions.IsSaveAppInterfaceLog)
            {
                // The embedded newlines make this single entry span four lines in the file.
                ErrorLog errorLog = new ErrorLog(
                                                 "Call direction:" + CallDirection +
                                                 "\nMethod name:" + MethodName +
                                                 "\nArguments:" + Arguments +
                                                 "\nReturn value:" + ReturnValue
                                                 , "" // empty StackTrace
                                                 , 0
                                                 );
                AddErrorLog(errorLog);
            }
        }

    }

}
