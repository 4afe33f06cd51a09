using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// MOVC Serializer class.
    /// </summary>
    internal class MOVCSerializer : AdvancedInstructionSerializer
    {
        #region Data Members

        /// <summary>
        /// Stored as the per-element version field on Write. Read's local of the same name does not
        /// affect it.
        /// </summary>
        private int coilTypeVersion = 1;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the MOVCSerializer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param>
        public MOVCSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        #endregion

        #region Public

        /// <summary>
        /// Serializes the element to the data buffer.
        /// </summary>
        /// <param name="rungElement">Element to be serialzed.</param>
        /// <param name="buffer">DataBuffer instance to which the data has to written.</param>
        /// <returns>True or False.</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                buffer.Add(this.coilTypeVersion);
                WriteAllOperands(buffer, rungElement);
                WriteConfigurationData(buffer, rungElement.RungElementConfiguration);
                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads an IRungElement from the memory buffer passed to it and returns it.
        /// </summary>
        /// <param name="coilType">Coil type.</param>
        /// <param name="binaryReader">BinaryReader Object.</param>
        /// <returns>IRungElement read from the memory buffer.</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            // Reading begins after the coil type, which the caller has already consumed.
            IRungElement element = GetNewRungElement(coilType);
            element.StartPosition = ReadPoint(binaryReader);
            element.EndPosition = ReadPoint(binaryReader);
            int coilTypeVersion = binaryReader.ReadInt32();
            int operandCount = binaryReader.ReadInt32();
            int sourceCount = 0;
            int index = 0;
            for (; sourceCount < operandCount; sourceCount++)
            {
                OperandStruct operand;
                // Operands 0, 1 and 3 are stored as a plain length-prefixed string rather than in
                // the general operand format, and they are not resolved through the symbol table.
                if (sourceCount == 0 || sourceCount == 1 || sourceCount == 3)
                {
                    int stringLength = binaryReader.ReadInt32();
                    string operandString = string.Empty;
                    // A length of zero or less gives an empty string and reads no further bytes.
                    if (stringLength > 0)
                    {
                        operandString = this.ReadString(binaryReader, stringLength);
                    }

                    // These operands always come back typed as PLC word devices, whatever they
                    // were when written.
                    operand = new OperandStruct(EnumOperandFieldType.PlcWordDevice, false, operandString);
                }
                else
                {
                    operand = this.ReadOperand(binaryReader);
                }

                element.SetOperand(index++, operand);
            }

            // Repeat flag 2 is set on every element read, regardless of the file contents.
            element.SetRepeatFlag(2, true);

            return element;
        }

        #endregion
    }
}
