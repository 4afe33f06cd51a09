using System.Drawing;

using FBCommonInterfaces;
using FBD.CommonEnumerations;

namespace FBDDataClasses
{
    /// <summary>
    /// Hands out new function blocks to the editor, the code file reader and the project file
    /// reader, through the block factory.
    /// </summary>
    public class FBProvider
    {
        private static FBProvider instance;
        private readonly IFactoryFBEntities factory = new FactoryFBEntities();

        /// <summary>
        /// The single provider of the program.
        /// </summary>
        public static FBProvider Instance => instance ?? (instance = new FBProvider());

        /// <summary>
        /// Returns a new block of the given type at the given position; null when the selected
        /// PLC does not support the type.
        /// </summary>
        public IFunctionBlock GetFBFunctionBlock(FBType fbType, Point startPosition)
        {
            return factory.CreateFunctionBlock(fbType, startPosition);
        }

        /// <summary>
        /// Returns a new block made from the given block details (a toolbox entry) at the given
        /// position.
        /// </summary>
        public IFunctionBlock GetFBFunctionBlock(IFunctionBlockInfo fbInfo, Point startPosition)
        {
            return FBCreator.Instance.GetFBInstance(fbInfo, startPosition);
        }

        /// <summary>
        /// Forgets the block details of block types the selected PLC does not support; all of
        /// them for a new project.
        /// </summary>
        public void ClearFBListForUnSupportedPLC(bool isNewProject)
        {
            factory.ClearInstructionInfoForUnsupportedPLC(isNewProject);
        }
    }
}
