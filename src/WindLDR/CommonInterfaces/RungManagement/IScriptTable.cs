using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.ScriptManager.Interfaces;
namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// Holds the scripts keyed by id; the sorted list keeps the ids in ascending order.
    /// </summary>
    public interface IScriptTable
    {

        // Properties
        SortedList<int, IScript> GetScriptList
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only; its content comes from GenerateBinaryCodes, so it must be regenerated after
        /// the scripts change.
        /// </summary>
        List<byte> ScriptBinaryData
        {
            get;
        }

        /// <summary>
        /// This instance method is used to create a new script
        /// </summary>
        /// <returns></returns>
        IScript CreateNewScript();

        /// <summary>
        /// This method is used to get the total number of scripts present in scrip table
        /// </summary>
        /// <returns></returns>
        int GetNumberOfScripts();

        /// <summary>
        /// This instance method is used to get the given script objcet by given id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IScript GetScript(int id);

        /// <summary>
        /// This instance method is used to add the given script will the script to add initialized
        /// </summary>
        /// <param name="scriptToAdd"></param>
        void AddScript(IScript scriptToAdd);

        /// <summary>
        /// Returns an independent copy, so edits made in a dialog can be thrown away without
        /// touching the live table.
        /// </summary>
        IScriptTable DeepClone();
        ScriptTableResult GenerateBinaryCodes(ISymbolTable symbolTable);

        /// <summary>
        /// This method is used to replace the give script objcet with the objcet passed as argument
        /// </summary>
        /// <param name="scriptToReplace"></param>
        void ReplaceScript(IScript scriptToReplace);

        /// <summary>
        /// This method is used to remove particular script with the given script object
        /// </summary>
        /// <param name="scriptId"></param>
        void DeleteSript(int scriptId);
        /// <summary>
        /// Lists the device addresses the scripts use, so that overlaps can be checked.
        /// </summary>
        List<UsedDeviceAddress> GetUsedDeviceAddress();

    }
}
