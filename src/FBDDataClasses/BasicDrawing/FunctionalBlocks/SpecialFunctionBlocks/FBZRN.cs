using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Zero return (FBType.ZRN) on one of the pulse outputs.
    /// </summary>
    [Serializable]
    public class FBZRN : FBPulseBase
    {
        public FBZRN(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// Device address of the control register.
        /// </summary>
        public string ControlRegister { get; set; } = string.Empty;

        /// <summary>
        /// Device address of the operation status.
        /// </summary>
        public string OperationStatus { get; set; } = string.Empty;

        /// <summary>
        /// Puts the zero return settings of CommunicationData into the parameter operands that
        /// follow the control register and the operation status.
        /// </summary>
        public void SetCommunicationData()
        {
            for (int i = 0; i < CommunicationData.Count && i + 2 < ListOfSecondryOperands.Count; i++)
            {
                SetOperandStructValue(i + 2, CommunicationData[i]);
            }
        }
    }
}
