/*
 * Saves and loads a subroutine's rungs as one section of a ladder file. WriteSubroutineProgram
 * fills a buffer with an Int32 rung count followed by each rung encoded by RungSerializer, then
 * writes that buffer to the stream in one call. ReadSubroutineProgram reads the same layout back
 * from the stream's current position and gives each rung its machine-code start address. After all
 * rungs are added it runs SetRPRInfo, and for imported subroutines it also converts their
 * instructions. The file version passed to the constructor is handed to every RungSerializer, so
 * writing and reading must use matching versions.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using System.Collections.Generic;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Reads and Write SubroutineProgram from / to file. 
    /// Use WriteSubroutineProgram/ReadSubroutineProgram in this class
    /// dynamically while loading/saving from file.
    /// </summary>
    public class SubroutineProgramSerializer
    {
        DataBuffer dataBuffer;
        /// <summary>
        /// Version handed to each RungSerializer; it stays 0 when the parameterless constructor is
        /// used.
        /// </summary>
        int windLDRFileVersion;

        public SubroutineProgramSerializer()
        {
        }

        public SubroutineProgramSerializer(int ladderFileVersion)
        {
            windLDRFileVersion = ladderFileVersion;
        }

        public void WriteSubroutineProgram(FileStream fileStream, ISubroutine subroutineProgram, ISymbolTable symbolTable)
        {
            List<IRung> rungList = null;
            try
            {
                // A new buffer is made for each call. The whole section is built in memory before
                // anything reaches the stream, so a rung that fails to encode leaves the stream
                // untouched.
                dataBuffer = new DataBuffer();
                // rung count
                rungList = subroutineProgram.RungList;
                int soRungCount = rungList.Count;
                dataBuffer.Add(soRungCount);
                for (int ctr = 0; ctr < soRungCount; ctr++)
                {
                    // Rungs are encoded for the PLC type of the subroutine's own PLC, while
                    // reading decodes with the PLC type recorded in the file.
                    RungSerializer rungSerializer = new RungSerializer(windLDRFileVersion, subroutineProgram.GetPlc().GetPLCType());
                    rungSerializer.Write(dataBuffer, rungList[ctr], symbolTable);
                }					
                fileStream.Write(dataBuffer.GetDataBuffer(), 0, dataBuffer.Size);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                dataBuffer.Close();
            }
        }

        public bool ReadSubroutineProgram(FileStream fileStream, ref ISubroutine newSubroutine, ref ISymbolTable symbolTable, 
            bool subroutineImported, int importingSubroutineFileVersion, EnumPLCTypes filePLCType)
        {
            // The reader is not disposed here, so the caller's stream stays open after this method
            // returns.
            BinaryReader binaryReader = new BinaryReader(fileStream);
            try
            {
                int soRungCount = binaryReader.ReadInt32();
                // Existing rungs are cleared so the subroutine holds only this section's rungs. If
                // a later rung fails, the rungs read before it remain in the list.
                newSubroutine.RungList.Clear();
                int address = 0;
                for (int ctr = 0; ctr < soRungCount; ctr++)
                {
                    RungSerializer rungSerializer = new RungSerializer(windLDRFileVersion, filePLCType);
                    IRung rung = rungSerializer.Read(binaryReader, symbolTable, importingSubroutineFileVersion, subroutineImported);
                    if (rung == null)
                    {
                        // An unreadable rung stops the load at once; SetRPRInfo and instruction
                        // conversion are then skipped.
                        return false;
                    }

                    IMnemonicList prm = rung.GetMnemonicList();
                    if (prm != null && prm.GetMnemonicCount() > 0)
                    {
                        // address counts machine-code bytes from the start of the subroutine, and
                        // the word address is half of it. Example: rungs of 6 and 4 bytes start at
                        // bytes 0 and 6, which are words 0 and 3. A rung with no mnemonics does
                        // not advance the count and keeps whatever start address it already had.
                        rung.StartAddress = address / 2;
                        rung.StartAdressByte = address;
                        address += (int)prm.GetTotalBytesOfMachineCode();
                    }
                    newSubroutine.AddNewRung(rung);
                }
                //Store the subroutine RPR Remote or not info in RungList
                newSubroutine.SetRPRInfo();
                // Imported subroutines are converted from the file's PLC type to this subroutine's
                // PLC, and only after every rung has been added.
                if (subroutineImported)
                {
                    newSubroutine.ConvertInstructions(newSubroutine.Name, newSubroutine.ID, 
                        newSubroutine.GetPlc(), filePLCType, symbolTable, false);
                }
            }
            catch (Exception)
            {
                // Any exception becomes a false result instead of being passed to the caller.
                Console.WriteLine("Problem with Subroutine Program");
                return false;
            }
            return true;
        }
    }
}
