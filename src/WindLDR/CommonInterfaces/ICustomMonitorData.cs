/*
 * Named monitor entry whose allocation number, monitor type and device range are read and written
 * per index, with sizing and binary output for comment download against a symbol table, and
 * comparison with another entry.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.CommonInterfaces
{
    public interface ICustomMonitorData
    {
        string CustomName { get; set; }

        string GetAllocationNo(int index);
        void SetAllocationNo(int index, string strAllocation);

        int GetMonitorType(int index);
        void SetMonitorType(int index, int monType);

        uint GetDeviceRange(int index);
        void SetDeviceRange(int index, uint value);

        int GetSizeForCommentDownload( ISymbolTable pSymbolTable);
        void GetBinaryDataForCommentDownload(System.Collections.ArrayList binaryData, ISymbolTable symbolTable);
        bool CompareTo(ICustomMonitorData otherCustomMonitorData);
    }
}
