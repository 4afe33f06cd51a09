/*
 * Describes one recipe block with its name, number, trigger devices and int settings; DeepClone
 * takes the block number to give the copy.
 */
using System;

namespace WindLDR.CommonInterfaces
{
    public interface IRecipeBlock
    {
        string BlockName { get; set; }
        int BlockNumber { get; set; }
        string ReadTriggerDevice { get; set; }
        string WriteTriggerDevice { get; set; }
        int AccessTarget { get; set; }
        int Action { get; set; }
        bool IsFileNameChecked { get; set; }
        IRecipeBlock DeepClone(int blockNumber);
    }
}
