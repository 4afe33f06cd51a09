/*
 * Saves and loads the body of a function block diagram as one binary stream: a ushort count of
 * blocks and their records, then a ushort count of wires and their records, then an int count of
 * text objects and their records. Saving builds all three sections in a DataBuffer and writes it
 * to the file in one call. Loading reads blocks and then wires through ReadFunctionalBlockDiagram,
 * and reads the text objects in a separate ReadTextObject call, which expects the stream to sit
 * just after the wire records. Each block record goes through a serializer chosen for its block
 * type, and each wire record goes through WireSerializer, which finds its end blocks among those
 * already read. Scripts are saved apart from the diagram, as .sip files under a Scripts folder in
 * the working directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.TextObject;
using FBDDataClasses.Wire;
using FBDSerialization.Factory;
using FBDSerialization.Wire;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClasses;

namespace FBDSerialization
{
    public class FBPSerialization
    {
        #region Private Members

        /// <summary>
        /// Object of the FilStream Class
        /// </summary>
        private FileStream file;

        /// <summary>
        /// Single ton object
        /// </summary>
        private static FBPSerialization instance;

        #endregion

        #region Public Methods
        
        /// <summary>
        /// Sections are written in the order blocks, wires, text objects, which is the order the
        /// read methods expect. The whole image is built in memory first and is written to the file
        /// only at the end.
        /// </summary>
        public void SaveFunctionBlockDiagram(ICircuitDiagram circuit, FileStream file, ISymbolTable symbTab)
        {
            this.file = file;
            DataBuffer dataBuffer = new DataBuffer();

            WriteFunctionBlockData(dataBuffer, circuit.GetTotalFunctionalBlocks(), circuit.FBPElements, symbTab);
            WriteWireData(dataBuffer, circuit);
            WriteTextObjectData(dataBuffer, circuit.TextObjectElements);
            file.Write(dataBuffer.GetDataBuffer(), 0, dataBuffer.Size);
        }

        /// <summary>
        /// This method will store the text object data into file.
        /// </summary>
        /// <param name="buffer">DataBuffer</param>
        /// <param name="TextObjectElements">Text object list</param>
        private void WriteTextObjectData(DataBuffer buffer, List<ITextObject> TextObjectElements)
        {
            // Text section layout: an int count, then for each object its X, Y, width and height
            // as ints, followed by an int UTF-8 byte length and the text bytes. ReadTextObject
            // reads exactly this order.
            buffer.Add(TextObjectElements.Count);
            foreach (ITextObject textObject in TextObjectElements)
            {
                buffer.Add(textObject.Location.X);
                buffer.Add(textObject.Location.Y);
                buffer.Add(textObject.Width);
                buffer.Add(textObject.Height);
                // The length is the UTF-8 byte count, not the character count, so non-ASCII text
                // reads back whole; for example "°C" is 2 characters but 3 bytes.
                buffer.Add(Encoding.UTF8.GetByteCount(textObject.Text));
                buffer.Add(Encoding.UTF8.GetBytes(textObject.Text));
            }
        }

        /// <summary>
        /// This method will store the funtion block data into file.
        /// </summary>
        /// <param name="buffer">DataBuffer</param>
        /// <param name="FBElements">Data List</param>
        private void WriteFunctionBlockData(DataBuffer buffer, int totalBlocks, List<IFBEntity> FBElements, ISymbolTable symbolTable)
        {
            FunctionBlockSerializer blockSerializer = null;
            // The count comes from the circuit, not from how many records the loop below writes.
            // The reader uses it to know how many block records follow.
            buffer.Add((ushort)totalBlocks);  //No of Blocks

            foreach (IFBEntity element in FBElements)
            {
                // Wires share the element list with blocks but are written in their own section by
                // WriteWireData.
                if (element is IWire)
                    continue;
                // Each block type has its own serializer, which writes the type, the number, the
                // position and any type-specific data.
                blockSerializer = FBDSerializeObjectCreator.Instance.GetSerializer(element.FunctionBlockType, symbolTable, 90500);
                if (blockSerializer != null)
                    blockSerializer.Serialize(element as IFunctionBlock, buffer);
            }
        }

        private void WriteWireData(DataBuffer buffer, ICircuitDiagram circuit)
        {
            WireSerializer wireSerializer = new WireSerializer();
            //Write Total Wire count as ushort to keep the program size small.
            buffer.Add((ushort)circuit.GetWireCount());
            // Only wire elements are written here, in list order. Each record names its end blocks
            // by type and number so the reader can find them among the blocks already loaded.
            foreach (IFBEntity element in circuit.FBPElements)
            {
                if (element is IWire)
                {
                    wireSerializer.Serialize(element as IWire, buffer, circuit);
                }
            }
        }

        /// <summary>
        /// Blocks are read before wires because each wire record refers to blocks that must already
        /// be in the list. The returned list therefore holds the blocks followed by the wires.
        /// </summary>
        public List<IFBEntity> ReadFunctionalBlockDiagram(FileStream file, ISymbolTable symbTab, int fileVersion)
        {
            List<IFBEntity> FBEntities = new List<IFBEntity>();
            this.file = file;
            BinaryReader binReader = new BinaryReader(file);
            ReadFunctionBlockData(binReader, FBEntities, symbTab, fileVersion);
            ReadWireData(binReader, FBEntities, fileVersion);
            return FBEntities;
        }

        public List<ITextObject> ReadTextObject(FileStream file, int fileVersion)
        {
            List<ITextObject> textObjectList = new List<ITextObject>();    
            this.file = file;
            BinaryReader binReader = new BinaryReader(file);
        
            // The text count is an int, unlike the ushort counts of the block and wire sections.
            int totalTextObject = binReader.ReadInt32();
            for (int i = 0 ; i < totalTextObject ; i++)
            {
                int start_x = binReader.ReadInt32();       
                int start_y = binReader.ReadInt32();
                Point textObjectLocation = new Point(start_x, start_y);
                ITextObject textObject = new TextObjectInfo(textObjectLocation);
                // IDs are not stored in the file. They are given from 1 in file order, so the
                // first text object read gets ID 1.
                textObject.TextObjectID = i + 1;
                int width = binReader.ReadInt32();
                textObject.Width = width;
                int height = binReader.ReadInt32();
                textObject.Height = height;
                int numOfByteInText = binReader.ReadInt32();
                string text = Encoding.UTF8.GetString(binReader.ReadBytes(numOfByteInText));
                textObject.Text = text;
                textObjectList.Add(textObject);
            }
          return textObjectList;      
        }



        private void ReadFunctionBlockData(BinaryReader binaryReader, List<IFBEntity> fbEntities, ISymbolTable symbolTable, int fileVersion)
        {
            FunctionBlockSerializer blockSerializer = null;

            ushort totalBlockCount = binaryReader.ReadUInt16();
            for (int blockCount = 0; blockCount < totalBlockCount; blockCount++)
            {
                // The block type is consumed here, so the chosen serializer's Deserialize starts
                // at the block number. This is why Serialize writes the type but Deserialize does
                // not read it.
                ushort blockType = binaryReader.ReadUInt16();
                FBType type = (FBType)blockType;
                blockSerializer = FBDSerializeObjectCreator.Instance.GetSerializer(type,symbolTable,fileVersion);
                if (blockSerializer != null)
                    fbEntities.Add(blockSerializer.Deserialize(blockType, binaryReader));
            }
            // Called once, after every block record has been read.
            FBProvider.Instance.ClearFBListForUnSupportedPLC(true);
            
        }

        private void ReadWireData(BinaryReader binaryReader, List<IFBEntity> fbEntities,int fileVersion)
        {
            // This snapshot holds the blocks read so far. Wire lookups search it, so the wires
            // appended to fbEntities below are never scanned as candidate blocks.
            List<IFBEntity> tempFBentityList = new List<IFBEntity>();
            tempFBentityList.AddRange(fbEntities);
            WireSerializer wireSerializer = new WireSerializer();
            ushort totalWireCount = binaryReader.ReadUInt16();
            for (int wireCount = 0; wireCount < totalWireCount; wireCount++)
            {
                // The version decides whether each wire record also carries path and displacement
                // data (version 161 and later), so it is set before every Deserialize call.
                wireSerializer.FileVersion = fileVersion;
                fbEntities.Add(wireSerializer.Deserialize(binaryReader, tempFBentityList));
            } 
        }

        #endregion

        #region Properties

        public static FBPSerialization Instance
        {
            get
            {
                if (instance == null)
                    return new FBPSerialization();
                return instance;
            }
        }
        #endregion

        public void SaveScriptFilesForFBD(CommonInterfaces.IProgramEditor programEditor, string workingDirectory)
        {
            SortedList<int, IScript> scripts = programEditor.ScriptTable.GetScriptList;

            programEditor.GetPlc();
            foreach (KeyValuePair<int, IScript> item in programEditor.ScriptTable.GetScriptList)
            {
                IScript varScript = item.Value;
                // Each script's use count is reset to zero as the script is saved.
                varScript.NoOfTimesUsed = 0;
                // The file name is the script ID, a space and the script name. For example, ID 3
                // and name "Pump" give "3 Pump.sip" in the Scripts folder.
                string scriptName = varScript.ScriptId.ToString() + " " + varScript.ScriptName;
                string path = workingDirectory + GlobalFunctions.AppendDirectorySeparator("Scripts") + scriptName + ".sip";

                //Make the script to be returned available as a normal file so it can be overriden for save.
                if (File.Exists(path))
                    File.SetAttributes(path, FileAttributes.Normal);

                // FileMode.Create truncates an existing file, so each save fully replaces the
                // script file's previous contents.
                using (FileStream file = File.Open(path, FileMode.Create, FileAccess.Write))
                {
                    ScriptSerialzer serializer = new ScriptSerialzer();
                    serializer.WriteScript(file, varScript);
                }
            }
        }
    }
}
