/*
 * Saves and loads the rung list of a user-defined macro as an Int32 rung count followed by each
 * rung as written by RungSerializer. Loading replaces the macro's rungs and gives each rung that
 * has machine code a start address from the running byte total. It then refreshes the macro's RPR
 * info and, for imported macros, converts instructions from the file's PLC type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using CI = global::CommonInterfaces;

namespace WindLDR.Serialization
{
    public class UserDefineMacroProgramSerializer
    {
        private DataBuffer dataBuffer;
        private int windLDRFileVersion;
        
        /// <summary>
        /// Leaves the file version at 0, and that value is then passed to every RungSerializer.
        /// </summary>
        public UserDefineMacroProgramSerializer()
        {
        }

        public UserDefineMacroProgramSerializer(int ladderFileVersion)
        {
            windLDRFileVersion = ladderFileVersion;
        }

        public void WriteUserDefineMacroProgram(FileStream fileStream, IUserDefineMacro userDefineMacroProgram, ISymbolTable symbolTable)
        {
            List<IRung> rungList = null;

            try
            {
                dataBuffer = new DataBuffer();
                rungList = userDefineMacroProgram.RungList;
                int numRungs = rungList.Count;
                dataBuffer.Add(numRungs);

                // A fresh RungSerializer is made for each rung, all with the same version and PLC
                // type.
                for (int i = 0; i < numRungs; i++)
                {
                    RungSerializer serializer = new RungSerializer(this.windLDRFileVersion, userDefineMacroProgram.GetPlc().GetPLCType());
                    serializer.Write(dataBuffer, rungList[i], symbolTable);
                }

                // The whole program is written in one call after every rung is buffered.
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

        public bool ReadUserDefineMacroProgram(FileStream fileStream, ref IUserDefineMacro newUserDefineMacro, ref ISymbolTable symbolTable, bool userDefineMacroImported, int importingUserDefineMacroFileVersion, EnumPLCTypes filePLCType)
        {
            BinaryReader binaryReader = new BinaryReader(fileStream);
            try
            {
                int numRungs = binaryReader.ReadInt32();
                // The existing rungs are cleared before reading, so a failure part way leaves the
                // macro holding only the rungs read so far.
                newUserDefineMacro.RungList.Clear();
                int totalBytes = 0;

                for (int i = 0; i < numRungs; i++)
                {
                    RungSerializer serializer = new RungSerializer(this.windLDRFileVersion, filePLCType);

                    IRung rung = serializer.Read(binaryReader, symbolTable, importingUserDefineMacroFileVersion, userDefineMacroImported);
                    if (rung == null)
                    {
                        return false;
                    }
                    IMnemonicList mlist = rung.GetMnemonicList();
                    if (mlist != null)
                    {
                        // The start byte is the running total and StartAddress is half of it.
                        // Rungs of 6 and 10 bytes get byte offsets 0 and 6 and addresses 0 and 3,
                        // leaving the total at 16. Rungs with no mnemonics keep their addresses
                        // and add nothing to the total.
                        if(mlist.GetMnemonicCount() > 0)
                        {
                            rung.StartAddress = totalBytes / 2;
                            rung.StartAdressByte = totalBytes;
                            totalBytes += (int)(mlist.GetTotalBytesOfMachineCode());
                        }
                    }
                    newUserDefineMacro.AddNewRung(rung);
                }

                newUserDefineMacro.SetRPRInfo();

                if(userDefineMacroImported)
                {
                    newUserDefineMacro.ConvertInstructions(newUserDefineMacro.Name, newUserDefineMacro.ID, newUserDefineMacro.GetPlc(), filePLCType, symbolTable, false);
                }

                return true;
            }
            catch (Exception)
            {
                Console.WriteLine("Problem with UserDefineMacro Program");
                return false;
            }
        }
    }
}
