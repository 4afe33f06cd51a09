/*
 * Serializes a PID module's temperature blocks: 25 Int16 arrays with IDs 1–5, 10–19 and 30–39,
 * each written as an Int32 count followed by its values, then the start data register and start
 * internal relay strings. Read and write walk the IDs in the same order, so adding or reordering
 * an ID changes the format on both sides. Reading returns null on any failure, while writing
 * rethrows to the caller.
 */
using System;
using System.IO;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces;

namespace WindLDR.Serialization.ExpansionModules
{
    internal class TemperatureModuleSerializer
    {
        public ITemperatureModuleBlocks ReadTemperatureModuleBlocks(Stream fileStream)
        {
            ITemperatureModuleBlocks temperatureModuleBlocks = new TemperatureModuleBlocks();
            try
            {
                BinaryReader binaryReader = new BinaryReader(fileStream);
                //Basic Setup            
                for(int i = 1; i <= 5; i++)
                    temperatureModuleBlocks.SetBlockData(i, ReadBlock(binaryReader));

                //Alarms
                for (int i = 10; i <= 19; i++)
                    temperatureModuleBlocks.SetBlockData(i, ReadBlock(binaryReader));

                //AutoTuning
                for (int i = 30; i <= 39; i++)
                    temperatureModuleBlocks.SetBlockData(i, ReadBlock(binaryReader));

                temperatureModuleBlocks.StartDataRegister = binaryReader.ReadString();
                temperatureModuleBlocks.StartInternalRelay = binaryReader.ReadString();
            }
            catch
            {
                // Any exception, including the length check in ReadBlock or hitting the end of the
                // stream, yields null. The stream is then left wherever reading stopped.
                return null;
            }
            return temperatureModuleBlocks;
        }

        public void WriteTemperatureModuleBlocks(ITemperatureModuleBlocks temperatureModuleBlocks, Stream fileStream)
        {
            try
            {
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);                              

                //Basic Setup
                for (int i = 1; i <= 5; i++)
                    WriteBlock(binaryWriter, temperatureModuleBlocks.GetBlockData(i));

                //Alarms
                for (int i = 10; i <= 19; i++)
                    WriteBlock(binaryWriter, temperatureModuleBlocks.GetBlockData(i));

                //AutoTuning
                for (int i = 30; i <= 39; i++)
                    WriteBlock(binaryWriter, temperatureModuleBlocks.GetBlockData(i));

                binaryWriter.Write(temperatureModuleBlocks.StartDataRegister);
                binaryWriter.Write(temperatureModuleBlocks.StartInternalRelay);
            }
            catch
            {
                throw;
            }
        }

        private Int16[] ReadBlock(BinaryReader binaryReader)
        {
            int blockLength = binaryReader.ReadInt32();

            Stream baseStream = binaryReader.BaseStream;
            // Rejects negative counts and, on seekable streams, counts larger than the remaining
            // bytes can hold. For example, with 10 bytes left at most 5 values fit, so a count of
            // 6 throws before a large array is allocated. Non-seekable streams skip the upper
            // bound.
            if (blockLength < 0 ||
                (baseStream.CanSeek && blockLength > (baseStream.Length - baseStream.Position) / sizeof(Int16)))
                throw new InvalidDataException("Block length exceeds the remaining data.");

            Int16[] block = new Int16[blockLength];
            for (int i = 0; i < blockLength; i++)
            {
                block[i] = binaryReader.ReadInt16();
            }
            return block;
        }

        private void WriteBlock(BinaryWriter binaryWriter, Int16[] block)
        {
            // The length is written as Int32 to match ReadInt32 in ReadBlock.
            binaryWriter.Write(block.Length);
            for (int i = 0; i < block.Length; i++)
            {
                binaryWriter.Write(block[i]); 
            }
        }
    }
}
