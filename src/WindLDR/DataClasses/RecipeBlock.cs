/*
 * RecipeBlock holds the settings of one numbered recipe block: its name, its read and write
 * trigger devices, its access target, its action and a list of RecipeChannel entries. A new block
 * starts with 16 channels, each holding one data value of "0". The constructor picks the default
 * access target from the current PLC type. DeepClone builds a new block under a given number,
 * copies the settings and channels into it, and may rename channel files to match the new number.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;

using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;

#endregion

namespace WindLDR.DataClasses
{
    public class RecipeBlock : IRecipeBlock
    {
        #region VARIABLES

        private int action;

        private int accessTarget;

        private bool isFileNameChecked;

        private string writeTriggerDevice = string.Empty;

        private string readTriggerDevice = string.Empty;

        private int blockNumber = 1;

        private string blockName = string.Empty;

        /// <summary>
        /// The capacity matches the 16 channels the constructor adds; DeepClone writes channels
        /// into this list by index.
        /// </summary>
        private List<RecipeChannel> channelContents = new List<RecipeChannel>(16);

        private List<byte> recipeBinaryData = new List<byte>();

        public enum EnumAccessTarget : byte
        {
            SDMemoryCard = 0x00,
            internalUserProgram = 0x01, /*FC6A Brick Micro Series*/
            internalRange1 = 0X11,   /* 0001 0001 Range1-17 */
            internalRange2 = 0X21,   /* 0010 0001 Range2-33 */
            /// <summary>
            /// The masks split a target value: 0x21 &amp; 0x70 = 0x20 selects the range bits and
            /// 0x21 &amp; 0x01 = 1 the low bit; SDMemoryCard gives 0 for both.
            /// </summary>
            maskInternalRangeX = 0x70,
            maskInternalExternal = 0x01,
            maskAccessTarget = 0x71
        }

        #endregion

        #region CONSTRUCTORS

        public RecipeBlock(int recipeNo)
        {
            blockNumber = recipeNo;
            // Every new block starts with the name from resource key BLOCK_0, whatever its number;
            // the number is kept separately in blockNumber.
            blockName = XMLResourceManager.Default.GetMLString("BLOCK_0", "Block");
            // Cut-down FC6A brick and book types default to internalRange1 (0x11); every other PLC
            // type defaults to SDMemoryCard.
            if (Globals.Functions.GlobalFunctions.IsFC6ABrickCutDown(Globals.Functions.GlobalFunctions.PLCType) 
                || Globals.Functions.GlobalFunctions.IsFC6ABookCutDown(Globals.Functions.GlobalFunctions.PLCType))
            {
                accessTarget = (int)EnumAccessTarget.internalRange1;
            }
            else
            {
                accessTarget = (int)EnumAccessTarget.SDMemoryCard;
            }

            // Each channel gets one starting entry, so a new block's channels do not start with
            // empty data lists.
            for (int i = 0; i < 16; i++)
            {
                channelContents.Add(new RecipeChannel());
                channelContents[i].DataList.Add("0");
            }
        }

        #endregion

        #region PROPERTIES

        public string BlockName
        {
            get { return blockName; }
            set { blockName = value; }
        }

        public int BlockNumber
        {
            get { return blockNumber; }
            set { blockNumber = value; }
        }

        public string ReadTriggerDevice
        {
            get { return readTriggerDevice; }
            set { readTriggerDevice = value; }
        }

        public string WriteTriggerDevice
        {
            get { return writeTriggerDevice; }
            set { writeTriggerDevice = value; }
        }

        public int AccessTarget
        {
            get { return accessTarget; }
            set { accessTarget = value; }
        }

        public int Action
        {
            get { return action; }
            set { action = value; }
        }

        public List<RecipeChannel> ChannelContents
        {
            get { return channelContents; }
            set { channelContents = value; }
        }

        public void AddChannel(RecipeChannel channel)
        {
            channelContents.Add(channel);
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Method returns the RecipeChannel at the specified index
        /// </summary>
        /// <param name="index">The index of the RecipeChannel</param>
        /// <returns>The RecipeChannel</returns>
        public RecipeChannel GetChannelAtIndex(int index)
        {
            // Throws for an index outside the list, as List indexing does.
            return channelContents[index];
        }

        #endregion

        #region IRecipeBlock Members

        public bool IsFileNameChecked
        {
            get { return isFileNameChecked; }
            set { isFileNameChecked = value; }
        }

        public IRecipeBlock DeepClone(int blockNumber)
        {
            // The new block takes the number passed in, not this block's number, and its
            // constructor supplies 16 default channels that the loop below overwrites by index.
            IRecipeBlock recipeBlock = new RecipeBlock(blockNumber);
            recipeBlock.AccessTarget = this.accessTarget;
            recipeBlock.BlockName = this.blockName;
            recipeBlock.Action = this.action;
            recipeBlock.ReadTriggerDevice = this.ReadTriggerDevice;
            recipeBlock.WriteTriggerDevice = this.writeTriggerDevice;
            recipeBlock.IsFileNameChecked = this.isFileNameChecked;

            // With block number 3 and channel index 5 this yields RCP00305; the number is padded
            // to two digits, so block 12 and channel 10 give RCP01210.
            string fileNameFormat = "RCP0{0}{1}";

            for (int i = 0; i < this.channelContents.Count; i++)
            {
                // A null source channel leaves the constructor's default channel in that slot.
                if (this.channelContents[i] != null)
                {
                    RecipeChannel recipeChannel = this.channelContents[i].DeepClone();
                    // Renaming happens only for channels that already have a file name and only
                    // when IsFileNameChecked is false; otherwise the cloned name is kept.
                    if (!String.IsNullOrEmpty(recipeChannel.FileName) && !recipeBlock.IsFileNameChecked)
                    {
                        string fileName = String.Format(fileNameFormat, blockNumber.ToString().PadLeft(2, '0'), i.ToString("00"));
                        recipeChannel.FileName = fileName;
                    }

                    ((RecipeBlock)recipeBlock).channelContents[i] = recipeChannel;
                }
            }

            return recipeBlock;
        }

        #endregion
    }
}
