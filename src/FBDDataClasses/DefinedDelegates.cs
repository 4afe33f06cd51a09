using FBCommonInterfaces;
using System;
using System.Drawing;

namespace FBDDataClasses
{
    /// <summary>
    /// to get the respective function block
    /// </summary>
    /// <param name="fbInfo"></param>
    /// <param name="startPosition"></param>
    /// <returns></returns>
    [Serializable]
    internal delegate IFunctionBlock delFunctionBlockProvider(IFunctionBlockInfo fbInfo, Point startPosition);
}
