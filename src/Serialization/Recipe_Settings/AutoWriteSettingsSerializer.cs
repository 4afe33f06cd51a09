/*
 * Stores the auto-write settings as a fixed 36-byte record: four one-byte booleans, then eight
 * Int32 values as four start/end pairs. Read and write use the same field order and report any
 * exception in a message box instead of throwing.
 */
namespace Serialization.Recipe_Settings
{
    using System;
    using System.IO;
    using WindLDR.DataClasses;
    using WindLDR.CommonInterfaces;
    using System.Windows.Forms;

    class AutoWriteSettingsSerializer
    {
        public AutoWriteSettings ReadAutoWriteSettings(Stream fileStream)
        {
            AutoWriteSettings autoWriteSettings = new AutoWriteSettings();
            try
            {
                BinaryReader binaryReader = new BinaryReader(fileStream);
                autoWriteSettings.IsPLCPoweredOn = binaryReader.ReadBoolean();
                autoWriteSettings.IsDataError = binaryReader.ReadBoolean();
                autoWriteSettings.IsPLCRunning = binaryReader.ReadBoolean();
                autoWriteSettings.IsUserProgramDWCompleted = binaryReader.ReadBoolean();

                autoWriteSettings.PlcPoweredStartNo = binaryReader.ReadInt32();
                autoWriteSettings.PlcPoweredEndtNo = binaryReader.ReadInt32();

                autoWriteSettings.DataErrorStartNo = binaryReader.ReadInt32();
                autoWriteSettings.DataErrorEndNo = binaryReader.ReadInt32();

                autoWriteSettings.PlcRunningStartNo = binaryReader.ReadInt32();
                autoWriteSettings.PlcRunningEndNo = binaryReader.ReadInt32();

                autoWriteSettings.PlcDWStartNo = binaryReader.ReadInt32();
                autoWriteSettings.PlcDWEndNo = binaryReader.ReadInt32();
            }
            catch (Exception ex)
            {
                // The error is only shown and the settings object is still returned. Fields read
                // before the failure are set, and the rest are left as the new AutoWriteSettings
                // had them.
                MessageBox.Show(ex.Message);
            }

            return autoWriteSettings;
        }

        public void WriteAutoWriteSettings(IAutoWriteSettings autoWriteSettings, Stream fileStream)
        {
            try
            {
                BinaryWriter br = new BinaryWriter(fileStream);

                // Booleans go first, so the reader must consume all four before any of the Int32
                // pairs.
                br.Write(autoWriteSettings.IsPLCPoweredOn);
                br.Write(autoWriteSettings.IsDataError);
                br.Write(autoWriteSettings.IsPLCRunning);
                br.Write(autoWriteSettings.IsUserProgramDWCompleted);

                br.Write(autoWriteSettings.PlcPoweredStartNo);
                br.Write(autoWriteSettings.PlcPoweredEndtNo);

                br.Write(autoWriteSettings.DataErrorStartNo);
                br.Write(autoWriteSettings.DataErrorEndNo);

                br.Write(autoWriteSettings.PlcRunningStartNo);
                br.Write(autoWriteSettings.PlcRunningEndNo);

                br.Write(autoWriteSettings.PlcDWStartNo);
                br.Write(autoWriteSettings.PlcDWEndNo);
            }
            catch (Exception ex)
            {
                // A failed write is shown to the user and not rethrown, so the caller cannot tell
                // that the stream was left partly written.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
