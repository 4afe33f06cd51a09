/*
 * Row in a tree of compare results that pairs a name with a ladder value and a PLC value, holds
 * child rows, and reports equality for itself and for its children.
 */
using System.Collections.Generic;

namespace WindLDR.CommonInterfaces
{
    public interface ICompareResultRow
    {
        string Name { get; set; }
        string LadderValue { get; set; }
        string PLCValue { get; set; }
        bool IsEqual { get; }
        bool HasChildRows { get; set; }
        List<ICompareResultRow> ChildRows { get; set; }
        void AddChildNode(ICompareResultRow childNode);
        bool IsChildHasDifferentValues();
    }
}
