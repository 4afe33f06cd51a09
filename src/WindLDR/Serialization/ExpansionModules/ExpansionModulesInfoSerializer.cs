/*
 * Reads and writes the expansion-module section of a stream. The section is an Int32 module count,
 * then for each module an Int32 module type. Only temperature-control modules are followed by a
 * settings block, which TemperatureModuleSerializer reads or writes on the same stream. Read and
 * write walk the modules in the same order, so a written section reads back module for module. Any
 * failure while reading yields null rather than a partly filled object, while write failures reach
 * the caller unchanged.
 */
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.ExpansionModules
{
    class ExpansionModulesInfoSerializer
    {
        public IExpansionModulesInfo ReadExpansionModulesInfo(Stream fileStream)
        {
            IExpansionModulesInfo retVal = new ExpansionModulesInfo();

            try
            {
                // The reader is not disposed, because disposing a BinaryReader also closes
                // fileStream, and the temperature serializer reads from that stream next.
                BinaryReader binaryReader = new BinaryReader(fileStream);

                // The count read here sets the loop bound, so a corrupt count makes the loop read
                // past valid data until an exception ends the read with null.
                retVal.QuantityOfModules = binaryReader.ReadInt32();

                for (int i = 0; i < retVal.QuantityOfModules; ++i)
                {
                    retVal.SetModuleType(i, (MicroSmartExpansionModuleType)binaryReader.ReadInt32());

                    if (ExpansionModulesInfo.IsTemperatureControlModule(retVal.GetModuleType(i)))
                    {
                        TemperatureModuleSerializer temperatureModuleSerializer = new TemperatureModuleSerializer();
                        // The temperature serializer gets the raw stream, not binaryReader, and
                        // continues from the position just after this module's type value.
                        ITemperatureModuleBlocks temperatureModuleBlocks = temperatureModuleSerializer.ReadTemperatureModuleBlocks(fileStream);
                        retVal.SetModuleSettings(i, temperatureModuleBlocks);
                    }
                }
            }
            catch
            {
                // Any exception, such as a truncated stream or an out-of-range module index, turns
                // into a null result, so callers must check for null.
                return null;
            }
            return retVal;
        }

        public void WriteExpansionModulesInfo(IExpansionModulesInfo expansionModulesInfo, Stream fileStream)
        {
            try
            {
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);

                // The count is written first because ReadExpansionModulesInfo uses it as its loop
                // bound.
                binaryWriter.Write(expansionModulesInfo.QuantityOfModules);

                for (int i = 0; i < expansionModulesInfo.QuantityOfModules; ++i)
                {
                    var moduleType = expansionModulesInfo.GetModuleType(i);
                    binaryWriter.Write((int)moduleType);

                    // This uses the same temperature-module test as the reader, so a settings
                    // block is written exactly where the reader expects one.
                    if (ExpansionModulesInfo.IsTemperatureControlModule(moduleType))
                    {
                        TemperatureModuleSerializer temperatureModuleSerializer = new TemperatureModuleSerializer();
                        temperatureModuleSerializer.WriteTemperatureModuleBlocks(expansionModulesInfo.GetModuleSettings(i), fileStream);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
