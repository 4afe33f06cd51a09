/*
 * Reads and writes key matrix settings as a flat sequence of 32-bit integers. The sequence starts
 * with a key set count; each set then has an enabled flag and, only when that flag is set, five
 * values in this order: first input, number of inputs, first output, number of outputs and
 * internal relays. Write always stores five sets and Read replays the same layout, so the two
 * methods must change together.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
using Globals = WindLDR.Globals;

namespace WindLDR.Serialization
{
    internal class KeyMatrixSerializer
    {
        public IKeyMatrixSettings ReadKeyMatrixSettings(Stream fileStream)
        {
            // Create a default KeyMatrixSetting here in case none are defined in ladders
            IKeyMatrixSettings keyMatrixSettings = new KeyMatrixSettings();
            try
            {
                // The reader is not disposed, so fileStream stays open for the caller.
                BinaryReader reader = new BinaryReader(fileStream);
                int keySetCount = reader.ReadInt32();
                for (int i=0; i<keySetCount; i++ )
                {
                    // Read setting enabled status
                    int tmp = reader.ReadInt32();
                    // Marshal status into enabled field
                    keyMatrixSettings.KeySetEnabled[i] = (tmp == 1);
                    // Only a stored 1 enables a set. A disabled set has no further values in the
                    // stream, so its fields keep the values from the constructor.
                    if (keyMatrixSettings.KeySetEnabled[i])
                    {
                        // Read first input address
                        tmp = reader.ReadInt32();
                        keyMatrixSettings.FirstInput[i] = tmp;
                        // Read number of inputs
                        tmp = reader.ReadInt32();
                        keyMatrixSettings.NumberOfInputs[i] = tmp;
                        // Read firstOutput address
                        tmp = reader.ReadInt32();
                        keyMatrixSettings.FirstOutput[i] = tmp;
                        // Read number of outputs
                        tmp = reader.ReadInt32();
                        keyMatrixSettings.NumberOfOutputs[i] = tmp;
                        // Read first internal relay
                        tmp = reader.ReadInt32();
                        keyMatrixSettings.InternalRelays[i] = tmp;
                    }
                }
            }
            catch
            {
                // Default values
                keyMatrixSettings = KeyMatrixSettings.Default();
            }
            // Any read failure, such as the stream ending early, discards the values already read
            // and returns KeyMatrixSettings.Default() instead of a partial result.
            return keyMatrixSettings;
        }

        public void WriteKeyMatrixSettings(IKeyMatrixSettings keyMatrixSettings, Stream fileStream)
        {
            try
            {
                int keySetCount = 5;    // KeyMatrix Setting count. 5 fixed.
                BinaryWriter writer = new BinaryWriter(fileStream);
                writer.Write(keySetCount);
                for (int i = 0; i < keySetCount; i++)
                {
                    // Write setting enabled status
                    int tmp = (keyMatrixSettings.KeySetEnabled[i] == false) ? 0 : 1;
                    // Enabled is written as 1 and disabled as 0, which matches the test Read
                    // applies.
                    writer.Write(tmp);

                    // Key set enabled ?
                    if (keyMatrixSettings.KeySetEnabled[i])
                    {
                        writer.Write(keyMatrixSettings.FirstInput[i]);
                        writer.Write(keyMatrixSettings.NumberOfInputs[i]);
                        writer.Write(keyMatrixSettings.FirstOutput[i]);
                        writer.Write(keyMatrixSettings.NumberOfOutputs[i]);
                        writer.Write(keyMatrixSettings.InternalRelays[i]);
                    }
                }
            }
            catch
            {
                // Write errors reach the caller unchanged, and whatever was already written to the
                // stream stays there.
                throw;
            }
        }
    }
}
