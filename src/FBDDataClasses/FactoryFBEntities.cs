/*
 * Creates function blocks by handing the request to the shared FBCreator singleton, which also
 * clears block data for unsupported PLCs. A failed creation yields null to the caller instead of
 * an exception.
 */
using System;
using System.Drawing;
using FBCommonInterfaces;
using FBD;
using FBD.CommonEnumerations;
using FBDDataClasses.Wire;


namespace FBDDataClasses
{
    [Serializable]
    public class FactoryFBEntities : IFactoryFBEntities
    {
        public IWire CreateWire(Point startPoint)
        {
            return null;
        }

        public IFunctionBlock CreateFunctionBlock(FBType fbID, Point startPosition)
        {
            try
            {
                return FBCreator.Instance.GetFBInstance(fbID, startPosition);
            }
            catch (Exception ex)
            {
                // Any exception type is caught here; only its message is written to the console
                // before null is returned.
                Console.WriteLine(ex.Message);
            }
            return null;
        }

        public void ClearInstructionInfoForUnsupportedPLC(bool isNewProject)
        {
            FBCreator.Instance.ClearFBForUnSupportedPLC(isNewProject);
        }
    }
}
