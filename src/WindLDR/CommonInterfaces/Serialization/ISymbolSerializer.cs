using System.Collections.Generic;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using TCE.ICore.Data;

namespace WindLDR.CommonInterfaces.Serialization
{
    /// <summary>
    /// Saves and loads the symbol table to and from a file.
    /// </summary>
    public interface ISymbolSerializer
    {

        /// <summary>
        /// Writes the specified symbol table.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <returns>Write is successful.</returns>
        bool Write(string filePath, ISymbolTable symbolTable);

        /// <summary>
        /// Reads the specified result from the binary file format.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <returns>Symbol table.</returns>
        ISymbolTable Read(string filePath, ISymbolTable symbolTable);

        /// <summary>
        /// Writes cross-reference data for the listed entries and returns the device information
        /// that was written.
        /// </summary>
        List<DeviceInfoV2> WriteCrossReferenceFile(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList);
    }
}
