/*
 * Saves and loads custom monitor lists as a binary .cus file beside a ladder file, and exports and
 * imports them as CSV text. The binary reader and writer share one layout: an Int32 monitor count,
 * then for each monitor a byte-length-prefixed name and exactly 30 slots. Each slot is a
 * length-prefixed allocation number and an Int32 monitor type. The CSV methods share another
 * layout: a count line, then for each monitor a name,30 line and one allocation,type line per
 * slot. Write and export failures show a message box, delete the partial file and rethrow, while
 * import failures show a message and return what was parsed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of calls.
    /// </summary>
    public class CustomMonitorSerializer
    {
        /// <summary>
        /// Returns null when no .cus file exists, otherwise a list with one entry per stored
        /// monitor. A truncated file makes ReadInt32 throw EndOfStreamException, which the catch
        /// passes on.
        /// </summary>
        public ICustomMonitorDataList ReadCustomMonitorData(string ladderFileName, bool isLadderFile)
        {
            FileStream customFileStream = null;
            BinaryReader customBinaryReader = null;

            // Only the extension is swapped, so a ladder path Plant.abc reads Plant.cus from the
            // same folder.
            ladderFileName = Path.ChangeExtension(ladderFileName, ".cus");
            // Names and allocation numbers are decoded with UTF-8 unless isLadderFile is set, in
            // which case LadderSerialiser.GetCurrentEncoding() chooses the encoding;
            // WriteCustomerMonitorList always encodes with UTF-8.
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;

            try
            {

                if (File.Exists(ladderFileName))
                {
                    if (isLadderFile)
                    {
                        encoding = LadderSerialiser.GetCurrentEncoding();
                    }

                    ICustomMonitorDataList customMonitorDataList = new CustomMonitorDataList();
                    customFileStream = new FileStream(ladderFileName, FileMode.Open, FileAccess.Read);
                    customBinaryReader = new BinaryReader(customFileStream);

                    ICustomMonitorData customMonitorData = null;
                    // A stored count of zero yields an empty list, not null.
                    int noOfCustomMonitors = customBinaryReader.ReadInt32();

                    int byteCount = 0;
                    string allocationNo = null;

                    for (int customMonitorIndex = 0;
                        customMonitorIndex < noOfCustomMonitors; customMonitorIndex++)
                    {
                        customMonitorData = new CustomMonitorData();
                        
                        // Each string is an Int32 byte count followed by that many bytes, so the
                        // count, not a terminator, bounds the text. Example: the name "AB" with
                        // every slot holding the 2-byte allocation "D0" takes 4 + 2 + 30 × (4 + 2
                        // + 4) = 306 bytes.
                        byteCount = customBinaryReader.ReadInt32();
                        customMonitorData.CustomName = encoding.GetString(customBinaryReader.ReadBytes(byteCount));

                        // Exactly 30 slots are read per monitor, matching the 30 the writer emits,
                        // and each type Int32 follows its allocation string.
                        for (int index = 0; index < 30; index++)
                        {
                            byteCount = customBinaryReader.ReadInt32();
                            allocationNo = encoding.GetString(customBinaryReader.ReadBytes(byteCount));
                            customMonitorData.SetAllocationNo(index, allocationNo);
                            customMonitorData.SetMonitorType(index, customBinaryReader.ReadInt32());
                        }

                        customMonitorDataList.AddCustomMonitorData(customMonitorData);
                    }

                    return customMonitorDataList;
                }
                return null;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // Runs on every path, including the null return, so the file is never left open.
                if (customFileStream != null)
                {
                    customFileStream.Close();
                }
                if (customBinaryReader != null)
                {
                    customBinaryReader.Close();
                }
            }
        }

        /// <summary>
        /// Rebuilds the .cus file from scratch, writing fields in the order ReadCustomMonitorData
        /// consumes them. The whole content is assembled in a DataBuffer in memory and written with
        /// one Write call.
        /// </summary>
        public void WriteCustomerMonitorList(string customFileName, ICustomMonitorDataList customMonitorList)
        {
            FileStream customFileStream = null;
            try
            {
                customFileName = Path.ChangeExtension(customFileName, ".cus");
                if (File.Exists(customFileName))
                {
                    // Clearing attributes such as read-only lets FileMode.Create truncate an
                    // existing file instead of failing with access denied.
                    File.SetAttributes(customFileName, FileAttributes.Normal);
                }
                
                // The file is created and emptied here, before any data is assembled, so a later
                // failure leaves an empty file that the catch deletes.
                customFileStream = new FileStream(customFileName, FileMode.Create, FileAccess.Write);

                DataBuffer dataBuffer = new DataBuffer();
                // The monitor count goes first, matching the reader's first ReadInt32.
                dataBuffer.Add(customMonitorList.Count);

                for (int customMonitorIndex = 0;
                    customMonitorIndex < customMonitorList.Count; customMonitorIndex++)
                {
                    ICustomMonitorData customMonitorData = customMonitorList[customMonitorIndex];

                    // The length comes from the same UTF-8 encoding as the bytes, so multi-byte
                    // characters are counted in bytes, not chars.
                    dataBuffer.Add(
                        System.Text.Encoding.UTF8.GetByteCount(customMonitorData.CustomName));
                    dataBuffer.Add(
                        System.Text.Encoding.UTF8.GetBytes(customMonitorData.CustomName));

                    for (int index = 0; index < 30; index++)
                    {
                        // Allocation numbers are stored in the language-invariant form returned by
                        // GlobalFunctions, not as they are displayed.
                        string invariantAllocationNo =
                            GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(customMonitorData.GetAllocationNo(index));
                        dataBuffer.Add(
                            System.Text.Encoding.UTF8.GetByteCount(invariantAllocationNo));
                        dataBuffer.Add(
                            System.Text.Encoding.UTF8.GetBytes(invariantAllocationNo));
                        dataBuffer.Add(customMonitorData.GetMonitorType(index));
                    }
                }

                customFileStream.Write(dataBuffer.GetDataBuffer(), 0, dataBuffer.Size);
                customFileStream.Close();
            }
            catch (Exception exception)
            {
                string errorMessage;
                // A disk-full condition shows the localized IDS_DISK_OVER text; any other failure
                // shows the exception message.
                if (Marshal.GetLastWin32Error() == 112) //if ERROR_DISK_FULL
                {
                    errorMessage = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                }
                else
                {
                    errorMessage = exception.Message;
                }


                // The stream is closed before the delete so that its open handle does not keep the
                // file in use.
                if(customFileStream != null)
                {
                    customFileStream.Close();
                }

                if (File.Exists(customFileName))
                {
                    File.Delete(customFileName);
                }

                MessageBox.Show(errorMessage, 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                // After the user has seen the message box, the exception still reaches the caller.
                throw exception;

            }
        }

        /// <summary>
        /// Writes one monitor in the same CSV layout as ExportAllCustomMonitorData, with a count
        /// line of 1. ImportCustomMonitorData can read the result back as a one-entry list.
        /// </summary>
        public void ExportCustomMonitor(string csvFilename, ICustomMonitorData customMonitorData)
        {
            FileStream fileStream = null;
            StreamWriter streamWriter = null;

            try
            {
                csvFilename = Path.ChangeExtension(csvFilename, ".csv");
                if (File.Exists(csvFilename))
                {
                    File.SetAttributes(csvFilename, FileAttributes.Normal);
                }

                fileStream = new FileStream(csvFilename, FileMode.Create, FileAccess.Write);
                // No encoding is passed, so StreamWriter writes UTF-8 without a byte-order mark,
                // whereas the all-monitor export writes UTF-16.
                streamWriter = new StreamWriter(fileStream);

                streamWriter.WriteLine("1,");
                streamWriter.WriteLine(string.Format("{0},{1}", customMonitorData.CustomName, 30));
                for (int index = 0; index < 30; index++)
                {
                    streamWriter.WriteLine(
                        string.Format("{0},{1}", 
                        customMonitorData.GetAllocationNo(index),
                        GlobalFunctions.GetMonitorDataTypeString(customMonitorData.GetMonitorType(index))));
                }

                streamWriter.Close();
                fileStream.Close();
            }
            catch (Exception exception)
            {
                string errorMessage;
                if (Marshal.GetLastWin32Error() == 112) //if ERROR_DISK_FULL
                {
                    errorMessage = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                }
                else
                {
                    errorMessage = exception.Message;
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                }
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }

                if (File.Exists(csvFilename))
                {
                    File.Delete(csvFilename);
                }
                MessageBox.Show(errorMessage,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                throw exception;
            }
        }

        /// <summary>
        /// Uses the same CSV layout, with one name block per monitor after a header line holding
        /// the count, for example 2, for two monitors.
        /// </summary>
        public void ExportAllCustomMonitorData(string csvFilename, ICustomMonitorDataList customMonitorList)
        {
            FileStream fileStream = null;
            StreamWriter streamWriter = null;
            
            try
            {
                csvFilename = Path.ChangeExtension(csvFilename, ".csv");
                fileStream = new FileStream(csvFilename, FileMode.Create, FileAccess.Write);
                // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark.
                streamWriter = new StreamWriter(fileStream, System.Text.Encoding.Unicode);

                streamWriter.WriteLine("{0},", customMonitorList.Count);
                for (int customMonitorIndex = 0;
                    customMonitorIndex < customMonitorList.Count; customMonitorIndex++)
                {
                    ICustomMonitorData customMonitorData = customMonitorList[customMonitorIndex];

                    streamWriter.WriteLine("{0},{1}", customMonitorData.CustomName, 30);
                    for (int index = 0; index < 30; index++)
                    {
                        streamWriter.WriteLine("{0},{1}",
                            customMonitorData.GetAllocationNo(index),
                            GlobalFunctions.GetMonitorDataTypeString(customMonitorData.GetMonitorType(index)));
                    }
                }

                streamWriter.Close();
                fileStream.Close();
            }
            catch (Exception exception)
            {
                string errorMessage;
                if (Marshal.GetLastWin32Error() == 112) //if ERROR_DISK_FULL
                {
                    errorMessage = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                }
                else
                {
                    errorMessage = exception.Message;
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                }
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }

                if (File.Exists(csvFilename))
                {
                    File.Delete(csvFilename);
                }

                MessageBox.Show(errorMessage,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                throw exception;
            }
        }

        /// <summary>
        /// Rebuilds a list from the CSV layout the export methods write. On any failure, a missing
        /// file included, it shows a localized error and returns the monitors completed before the
        /// failure, so the result is never null.
        /// </summary>
        public ICustomMonitorDataList ImportCustomMonitorData(string csvFilename)
        {
            FileStream fileStream = null;
            StreamReader streamReader = null;

            ICustomMonitorDataList customMonitorList = new CustomMonitorDataList();

            try
            {
                csvFilename = Path.ChangeExtension(csvFilename, ".csv");
                // The encoding is chosen per file because the two export methods write different
                // encodings.
                System.Text.Encoding encoding = Globals.INIFileHandler.INIFile.GetFileEncoding(csvFilename);

                fileStream = new FileStream(csvFilename, FileMode.Open, FileAccess.Read);
                streamReader = new StreamReader(fileStream, encoding);

                string[] components = null;

                // ReadLine returns null at end of file, so a missing line throws on Split and
                // lands in the catch. Only the first field is used; the trailing comma leaves an
                // empty second field.
                components = streamReader.ReadLine().Split(new char[] { ',' });
                int numberofCustomMonitors = int.Parse(components[0]);
                int numberOfRecords = 0;

                for (int customMonitorIndex = 0;
                    customMonitorIndex < numberofCustomMonitors; customMonitorIndex++)
                {
                    ICustomMonitorData customMonitor = new CustomMonitorData();
                    components = streamReader.ReadLine().Split(new char[] { ',' });
                    // The name is only the text before the first comma on its line.
                    customMonitor.CustomName = components[0];

                    // The slot count is read from the file, so Pump,30 gives 30 slot lines for
                    // this monitor.
                    numberOfRecords = int.Parse(components[1]);
                    for (int index = 0; index < numberOfRecords; index++)
                    {
                        components = streamReader.ReadLine().Split(new char[] { ',' });
                        customMonitor.SetAllocationNo(index, components[0]);
                        // Type strings go through GetMonitorDataTypeFromString, the reverse of the
                        // GetMonitorDataTypeString call used on export.
                        customMonitor.SetMonitorType(index, GlobalFunctions.GetMonitorDataTypeFromString(components[1]));                        
                    }
                    // A monitor is added only after all its slots parse, so a failure inside one
                    // drops that monitor entirely.
                    customMonitorList.AddCustomMonitorData(customMonitor); 
                }
            }
            catch (Exception)
            {
                string errorMsg = XMLResourceManager.Default.GetMLString("CUSTOM_MONITOR_IMPORT_ERROR",
                                                                         "Unable to import selected Custom Monitor file.");
                string strError = XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error");

                MessageBox.Show(errorMsg, strError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                if (streamReader != null)
                {
                    streamReader.Close();
                }
            }

            return customMonitorList;
        }

    }
}
