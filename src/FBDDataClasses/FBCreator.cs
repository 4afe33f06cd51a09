using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDConfigurationManagement;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDDataClasses.Counters;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using FBDDataClasses.SpecialFunctionBlocks;
using FBDDataClasses.Timers.DelayTimers;

namespace FBDDataClasses
{
    /// <summary>
    /// Creates the block object of a block type: the class written for the type, or the plain
    /// FunctionBlock for a type without its own class, set up from the block details the
    /// selected PLC's function block catalogue gives.
    /// </summary>
    public class FBCreator
    {
        private static FBCreator instance;

        /// <summary>
        /// Block details already read, per block type.
        /// </summary>
        private readonly Dictionary<FBType, IFunctionBlockInfo> blockDetails = new Dictionary<FBType, IFunctionBlockInfo>();

        /// <summary>
        /// Class constructors of the block types that have their own class.
        /// </summary>
        private static readonly Dictionary<FBType, Func<Point, IFunctionBlockInfo, IFunctionBlock>> blockClasses =
            new Dictionary<FBType, Func<Point, IFunctionBlockInfo, IFunctionBlock>>
            {
                { FBType.AND, (p, i) => new FBAND(p, i) },
                { FBType.OR, (p, i) => new FBOR(p, i) },
                { FBType.NOR, (p, i) => new FBNOR(p, i) },
                { FBType.NAND, (p, i) => new FBNAND(p, i) },
                { FBType.XOR, (p, i) => new FBXOR(p, i) },
                { FBType.NOT, (p, i) => new FBNOT(p, i) },
                { FBType.INPUT, (p, i) => new Input(p, i) },
                { FBType.OUTPUT, (p, i) => new Output(p, i) },
                { FBType.CNT, (p, i) => new AddingCounter(p, i) },
                { FBType.CUD, (p, i) => new UpDownCounter(p, i) },
                { FBType.ANALOGINPUT, (p, i) => new AnalogInput(p, i) },
                { FBType.SPULS, (p, i) => new FBSPULS(p, i) },
                { FBType.RPULS, (p, i) => new FBRPULS(p, i) },
                { FBType.SCRPT, (p, i) => new FBSCRIPT(p, i) },
                { FBType.HOURMETER, (p, i) => new HourMeterCounter(p, i) },
                { FBType.TIMD, (p, i) => new FBTIMD(p, i) },
                { FBType.TIMOD, (p, i) => new FBTIMOD(p, i) },
                { FBType.TIMOU, (p, i) => new FBTIMOU(p, i) },
                { FBType.TIMU, (p, i) => new FBTIMU(p, i) },
                { FBType.TIMCU, (p, i) => new FBTIMCU(p, i) },
                { FBType.InternalRelay, (p, i) => new FBInternalRelay(p, i) },
                { FBType.SFRT, (p, i) => new FBShiftRegisterTerminal(p, i) },
                { FBType.SPIR, (p, i) => new FBSpecialInternalRelayInputTerminal(p, i) },
                { FBType.PLUG, (p, i) => new Plug(p, i) },
                { FBType.SOCKET, (p, i) => new Socket(p, i) },
                { FBType.ALT, (p, i) => new AlternateSwitch(p, i) },
                { FBType.DTIM, (p, i) => new FBDTIM(p, i) },
                { FBType.PULS, (p, i) => new FBPulseOutput(p, i) },
                { FBType.PWM, (p, i) => new FBPWM(p, i) },
                { FBType.RAMP, (p, i) => new FBRAMP(p, i) },
                { FBType.ZRN, (p, i) => new FBZRN(p, i) },
                { FBType.ARAMP, (p, i) => new FBARAMP(p, i) },
                { FBType.CMP, (p, i) => new FBCMP(p, i) },
            };

        /// <summary>
        /// The single creator of the program.
        /// </summary>
        public static FBCreator Instance => instance ?? (instance = new FBCreator());

        /// <summary>
        /// Creates a block of the given type at the given position; null when the selected PLC
        /// does not support the type.
        /// </summary>
        /// <param name="fbType">block type</param>
        /// <param name="startPosition">start position of the block</param>
        public IFunctionBlock GetFBInstance(FBType fbType, Point startPosition)
        {
            IFunctionBlockInfo info;
            if (!blockDetails.TryGetValue(fbType, out info))
            {
                info = FBConfigurationDataHandler.Instance.GetInstructionInfo(fbType);
                if (info == null)
                    return null;
                blockDetails[fbType] = info;
            }
            return GetFBInstance(info, startPosition);
        }

        /// <summary>
        /// Creates a block from its block details at the given position.
        /// </summary>
        /// <param name="info">block details</param>
        /// <param name="startPosition">start position of the block</param>
        public IFunctionBlock GetFBInstance(IFunctionBlockInfo info, Point startPosition)
        {
            Func<Point, IFunctionBlockInfo, IFunctionBlock> create;
            if (blockClasses.TryGetValue(info.FunctionBlockType, out create))
                return create(startPosition, info);
            return new FunctionBlock(startPosition, info);
        }

        /// <summary>
        /// Forgets the block details read so far: for a new project all of them, otherwise those
        /// of the block types the selected PLC no longer supports.
        /// </summary>
        /// <param name="isNewProject">true for a new project</param>
        public void ClearFBForUnSupportedPLC(bool isNewProject)
        {
            if (isNewProject)
            {
                blockDetails.Clear();
                return;
            }
            foreach (FBType fbType in blockDetails.Keys.ToList())
            {
                if (FBConfigurationDataHandler.Instance.GetInstructionInfo(fbType) == null)
                    blockDetails.Remove(fbType);
            }
        }
    }
}
