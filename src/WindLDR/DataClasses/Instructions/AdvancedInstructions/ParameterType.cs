/*
 * Describes one MSG instruction parameter by a type identifier, a size and four coordinate
 * integers that default to 0. DeepClone passes the type identifier through the constructor and
 * then copies the size and coordinates onto the new object.
 */
using System;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable()]
    public class ParameterType
    {
        private MSGInstructionParametersType parameterTypeID;
        private int parameterSize = 0;
        private int topLeftX = 0;
        private int topLeftY = 0;
        private int bottomRightX = 0;
        private int bottomRightY = 0;
        
        public ParameterType(MSGInstructionParametersType parameterTypeID)
        {
            // The identifier is set at construction but can still be changed later through
            // ParameterTypeID.
            this.parameterTypeID = parameterTypeID;   
        }

        public ParameterType DeepClone()
        {
            ParameterType prmType = new ParameterType(this.parameterTypeID);
            prmType.ParameterSize = this.parameterSize;
            prmType.TopLeftX = this.topLeftX;
            prmType.TopLeftY = this.topLeftY;
            prmType.BottomRightX = this.bottomRightX;
            prmType.BottomRightY = this.bottomRightY;
            prmType.ParameterSize = this.parameterSize;
            return prmType;
        }

        public MSGInstructionParametersType ParameterTypeID
        {
            get { return parameterTypeID; }
            set { parameterTypeID = value; }
        }

        public int ParameterSize
        {
            get { return parameterSize; }
            set { parameterSize = value; }
        }

        public int TopLeftX
        {
            get { return topLeftX; }
            set { topLeftX = value; }
        }

        public int TopLeftY
        {
            get { return topLeftY; }
            set { topLeftY = value; }
        }

        public int BottomRightX
        {
            get { return bottomRightX; }
            set { bottomRightX = value; }
        }

        public int BottomRightY
        {
            get { return bottomRightY; }
            set { bottomRightY = value; }
        }
    }
}
