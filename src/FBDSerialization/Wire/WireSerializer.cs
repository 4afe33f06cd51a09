/*
 * Writes and reads one wire record, which names the wire's two ends by block type, block number
 * and connector number rather than by object reference. Reading relies on the blocks having been
 * loaded already and looks up each end by type and number in the list passed in. From version 161
 * on, a record also carries the wire's path points and displacement values after its six ushort
 * fields; older records stop after those fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using System.IO;
using FBDDataClasses;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.Wire;

namespace FBDSerialization.Wire
{
    /// <summary>
    /// Built with no symbol table, since wire records carry no operands.
    /// </summary>
    public class WireSerializer : BlockSerializer
    {
        #region Public Methods

        public WireSerializer() : base() { }

        public void Serialize(IWire wire, DataBuffer buffer,ICircuitDiagram circuit)
        {
            // Each end block is found from the allocation number of its connector's parent block.
            IFunctionBlock sourceBlock = circuit.GetFunctionBlockForDeviceAddress(wire.SourceConnector.ParentFBAllocationNum);
            IFunctionBlock endBlock = circuit.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum);

            // If either end block is not found, nothing is written for this wire.
            if (sourceBlock == null || endBlock == null)
                return;

            buffer.Add((ushort)(int)sourceBlock.FunctionBlockType);    //1   ->Source block type
            buffer.Add((ushort)sourceBlock.BlockNumber);               //2   ->Source block number
            buffer.Add((ushort)wire.SourceConnector.ConnectorNumber);  //3   ->Source connector number


            buffer.Add((ushort)(int)endBlock.FunctionBlockType);       //1   ->End block type
            buffer.Add((ushort)endBlock.BlockNumber);                  //2   ->End block number
            buffer.Add((ushort)wire.EndConnector.ConnectorNumber);     //3   ->End connector number

            //*****WIRE PATH START
            if (wire.WirePath != null && wire.WirePath.Count() > 0)
            {
                // After a ushort count, each path point is written as two 4-byte floats. A wire
                // with a null or empty path writes only a zero count.
                buffer.Add((ushort)wire.WirePath.Count());
                for (int i = 0; i < wire.WirePath.Count; i++)
                {
                    buffer.Add(BitConverter.GetBytes((float)wire.WirePath[i].X));
                    buffer.Add(BitConverter.GetBytes((float)wire.WirePath[i].Y));
                }
            }
            else
            {
                buffer.Add((ushort)0);
            }

            //***********************wire displacement
            buffer.Add(wire.Displacement.X);
            buffer.Add(wire.Displacement.Y);
            // The number of displacement points is not written. The reader takes it from the new
            // wire's own list, so both sides need the same count.
            for(int i = 0; i < wire.DisplacementPoints.Count; i++)
            {
                buffer.Add(wire.DisplacementPoints[i].X);
                buffer.Add(wire.DisplacementPoints[i].Y);
            }
        }

        public IFBEntity Deserialize(BinaryReader br, List<IFBEntity> FBPElements)
        {
            int fromBlockType = br.ReadUInt16();           //1   ->Source block type
            int fromBlockNumber = br.ReadUInt16();         //2   ->Source block number
            int fromConnectorNo = br.ReadUInt16();         //3   ->Source connector number


            int toBlockType = br.ReadUInt16();             //1   ->End block type
            int toBlockNumber = br.ReadUInt16();           //2   ->End block number
            int toBlockConnectorIndex = br.ReadUInt16();   //3   ->End connector number

            // Blocks are matched on both type and number, so two blocks of different types may
            // share a number.
            IFunctionBlock fromblock = GetFunctionBlock((FBType)fromBlockType, fromBlockNumber, FBPElements);
            IFunctionBlock toblock = GetFunctionBlock((FBType)toBlockType, toBlockNumber, FBPElements);

            if (fromblock == null || toblock == null)
            {
                // The wire's path and displacement are still read past, as the reading below
                // takes them, so the records after it stay in step: a ushort count of 8-byte
                // points, then the displacement and a new wire's three displacement points.
                if (this.FileVersion >= 161)
                    br.ReadBytes(br.ReadUInt16() * 8 + 4 * 8);
                return null;
            }
            // The source index selects an output connector and the end index selects an input
            // connector, so each wire read runs from an output to an input.
            IFBConnector sourceConnector = fromblock.OutputConnectors[fromConnectorNo];
            IFBConnector endConnector = toblock.InputConnectors[toBlockConnectorIndex];



            IWire wire = new FBDDataClasses.Wire.Wire(sourceConnector, endConnector);
            // Records older than version 161 hold only the six ushort fields, so the path and
            // displacement keep the values the new wire starts with.
            if (this.FileVersion >= 161)
            {

                int wirePathCount = br.ReadUInt16();
                // With a zero count, WirePath is left as the new wire set it.
                if (wirePathCount > 0)
                {
                    wire.WirePath = new List<PointF>();
                    for (int i = 0; i < wirePathCount; i++)
                    {
                        // C# evaluates arguments left to right, so X is read before Y, matching
                        // the write order.
                        wire.WirePath.Add(new PointF(br.ReadSingle(), br.ReadSingle()));
                    }
                }

                int x = 0, y = 0;
                x = br.ReadInt32();
                y = br.ReadInt32();
                Point displacement = new Point(x, y);
                wire.Displacement = new Point(displacement.X, displacement.Y);
                // Each displacement point overwrites an existing slot, so the loop reads as many
                // points as the wire was created with.
                for(int i = 0;i < wire.DisplacementPoints.Count; i++)
                {
                    x = br.ReadInt32();
                    y = br.ReadInt32();
                    displacement = new Point(x, y);
                    wire.DisplacementPoints[i] = displacement;
                }

                
            }

            return wire;
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// A linear search that skips wires and returns the first block matching both number and
        /// type, or null if none does.
        /// </summary>
        private IFunctionBlock GetFunctionBlock(FBType blockType, int blockNumber, List<IFBEntity> fbEntities)
        {
            IFunctionBlock requiredBlock = null;
            foreach (IFBEntity entity in fbEntities)
            {
                if (entity is IWire)
                    continue;

                requiredBlock = entity as IFunctionBlock;

                if (requiredBlock != null && requiredBlock.BlockNumber == blockNumber && requiredBlock.FunctionBlockType == blockType)
                    return requiredBlock;
            }
            return null;
        }
        #endregion
    }
}
