/*
 * Moves recipe data between binary streams and the ladder: a total recipe count, per-block
 * settings and per-channel settings. Each part is read and written by its own method pair, and
 * each pair must keep the same field order. Strings use the length-prefixed form of BinaryReader
 * and BinaryWriter. While reading, trigger devices and channel start addresses are registered in
 * the symbol table when not already found. Every method catches exceptions, shows the message in a
 * message box and carries on rather than throwing.
 */
namespace Serialization.Recipe_Settings
{
    using System;
    using System.IO;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using Windldr = WindLDR;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses;
    using WindLDR.TagManager;
    using WindLDR.Globals.Enums;
    using System.Windows.Forms;

    class RecipeBlockSerializer
    {
        public IRecipeBlock ReadRecipeSettings(Stream fileStream, int recipeNumber, ILadder ladder, ref ISymbolTable symbolTable)
        {
            IRecipeBlock recipeBlock = null;
            try
            {
                
                BinaryReader binaryReader = new BinaryReader(fileStream);
                // The block number comes from the stream itself; the recipe is created in the
                // ladder under it and the returned block is filled in place.
                int blockNumber = binaryReader.ReadInt32();
                ladder.CreateNewRecipe(blockNumber);
                recipeBlock = ladder.GetRecipe(blockNumber);

                // ReadString consumes a 7-bit encoded length prefix and then the characters, as
                // BinaryWriter.Write(string) produces.
                recipeBlock.BlockName = binaryReader.ReadString();

                recipeBlock.AccessTarget = binaryReader.ReadInt32();
                recipeBlock.Action = binaryReader.ReadInt32();

                recipeBlock.ReadTriggerDevice = binaryReader.ReadString();
                // When Find returns null for the device name, the name is passed to CheckAndAdd so
                // the symbol table knows it.
                if (symbolTable.Find(recipeBlock.ReadTriggerDevice, EnumOperandFieldType.OPERAND_CONSTANT, false) == null)
                {
                    ISymbol symbol = new Symbol(recipeBlock.ReadTriggerDevice, string.Empty, recipeBlock.ReadTriggerDevice, true, -1);
                    symbol.SetSymbolType(EnumOperandFieldType.OPERAND_BIT_MEMORY);
                    symbolTable.CheckAndAdd(recipeBlock.ReadTriggerDevice);
                }

                recipeBlock.WriteTriggerDevice = binaryReader.ReadString();
                if (symbolTable.Find(recipeBlock.WriteTriggerDevice, EnumOperandFieldType.OPERAND_CONSTANT, false) == null)
                {
                    ISymbol symbol = new Symbol(recipeBlock.WriteTriggerDevice, string.Empty, recipeBlock.WriteTriggerDevice, true, -1);
                    symbol.SetSymbolType(EnumOperandFieldType.OPERAND_BIT_MEMORY);
                    symbolTable.CheckAndAdd(recipeBlock.WriteTriggerDevice);
                }
                
                recipeBlock.IsFileNameChecked = binaryReader.ReadBoolean();
            }
            catch (Exception ex)
            {
                // If the read fails before the block is created, null is returned; a later failure
                // returns the block partly filled and still registered in the ladder.
                MessageBox.Show(ex.Message);
            }

           
            return recipeBlock;
        }

        /// <summary>
        /// BinaryWriter writes strings length-prefixed. A null name or trigger device is written
        /// as an empty string.
        /// </summary>
        public void WriteRecipeSettings(IRecipeBlock recipeBlock, Stream fileStream)
        {
            try
            {
                BinaryWriter br = new BinaryWriter(fileStream);
                br.Write(recipeBlock.BlockNumber);
                br.Write(recipeBlock.BlockName ?? string.Empty);
                br.Write(recipeBlock.AccessTarget);
                br.Write(recipeBlock.Action);
                br.Write(recipeBlock.ReadTriggerDevice ?? string.Empty);
                br.Write(recipeBlock.WriteTriggerDevice ?? string.Empty);
                br.Write(recipeBlock.IsFileNameChecked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public int ReadTotalCountOFRecipes(Stream fileStream)
        {
            try
            {
                BinaryReader binaryReader = new BinaryReader(fileStream);
                return binaryReader.ReadInt32();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // A failed read yields a count of 0 after the message is shown.
                return 0;
            }
        }

        public void WriteTotalCountOFRecipes(int recipeCount, Stream fileStream)
        {
            try
            {
                BinaryWriter br = new BinaryWriter(fileStream);
                br.Write(recipeCount);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public RecipeChannel ReadRecipeChannelSettings(Stream fileStream, ref ISymbolTable symbolTable)
        {
            RecipeChannel recipeChannel = new RecipeChannel();
            try
            {
                BinaryReader binaryReader = new BinaryReader(fileStream);

                recipeChannel.StartDeviceAddr = binaryReader.ReadString();

                // "NULL" marks a channel with no start address and no further fields; for example,
                // a channel saved with an empty address occupies just this one string in the
                // stream.
                if (recipeChannel.StartDeviceAddr == "NULL")
                    recipeChannel.StartDeviceAddr = string.Empty;
                else
                {
                    // The remaining fields exist only for channels with an address, matching the
                    // else branch of WriteRecipeChannelSettings.
                    if (symbolTable.Find(recipeChannel.StartDeviceAddr, EnumOperandFieldType.OPERAND_CONSTANT, false) == null)
                       symbolTable.CheckAndAdd(recipeChannel.StartDeviceAddr);

                    recipeChannel.ChannelName = binaryReader.ReadString();
                    recipeChannel.DataType = binaryReader.ReadInt32();
                    recipeChannel.FileName = binaryReader.ReadString();

                    recipeChannel.DisplayFormat = binaryReader.ReadInt32();
                    recipeChannel.QuantityOfData = binaryReader.ReadInt32();

                    // The data list is an Int32 count followed by that many strings, added to the
                    // channel's existing DataList.
                    int dataListSize = binaryReader.ReadInt32();
                    for (int i = 0; i < dataListSize; i++)
                    {
                        recipeChannel.DataList.Add(binaryReader.ReadString());
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure returns the channel with only the fields read so far.
                MessageBox.Show(ex.Message);
            }

            return recipeChannel;
        }

        public void WriteRecipeChannelSettings(RecipeChannel channel, Stream fileStream)
        {
            try
            {
                BinaryWriter br;
                br = new BinaryWriter(fileStream);
                // Null and empty addresses both become the "NULL" marker, which the reader turns
                // back into an empty string.
                if (string.IsNullOrEmpty(channel.StartDeviceAddr))
                    br.Write("NULL");
                else
                {
                    br.Write(channel.StartDeviceAddr);

                    br.Write(channel.ChannelName ?? string.Empty);
                    br.Write(channel.DataType);
                    br.Write(channel.FileName ?? string.Empty);

                    br.Write(channel.DisplayFormat);
                    br.Write(channel.QuantityOfData);

                    // The count is written before the entries, as the reader loop expects.
                    br.Write(channel.DataList.Count);
                    for (int i = 0; i < channel.DataList.Count; i++)
                    {
                        // Unlike the name fields, data list entries get no empty-string fallback,
                        // so each must be non-null for BinaryWriter.Write(string).
                        br.Write(channel.DataList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
