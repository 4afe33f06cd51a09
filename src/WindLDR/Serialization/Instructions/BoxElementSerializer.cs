/*
 * Reads and writes a box element as just its coil type and two corner points, each point stored as
 * two unsigned 16-bit values. The coil type is handled outside Read, which receives it as an
 * argument and rebuilds the element from it before reading the points.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions
{
    public class BoxElementSerializer : RungElementSerializer
    {
        public BoxElementSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        /// <summary>
        /// Expects the stream to be positioned just past the coil type that Write emits first. The
        /// start point and then the end point follow, in that order.
        /// </summary>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = GetNewRungElement(coilType);

            rungElement.StartPosition = ReadPoint(binaryReader);
            rungElement.EndPosition = ReadPoint(binaryReader);

            return rungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                WritePoint(buffer, rungElement.StartPosition);
                WritePoint(buffer, rungElement.EndPosition);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
