/*
 * Indexed list of monitor entries found by position or by name, with add, set, delete and compare
 * operations, plus comment download sizing, binary output and restoring symbols from downloaded
 * bytes.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.CommonInterfaces
{
    public interface ICustomMonitorDataList
    {
        ICustomMonitorData this[int index]
        {
            get;
            set;
        }
        void AddCustomMonitorData(ICustomMonitorData customMonitorData);
        int GetCustomMonitorDataIndex(string strName);
        /// <summary>
        /// One overload takes only the entry and the other also takes a list index; both report the
        /// result as a bool.
        /// </summary>
        bool SetCustomMonitorData(ICustomMonitorData customMonitorData);
        bool SetCustomMonitorData(int listIndex, ICustomMonitorData customMonitorData);
        ICustomMonitorData GetCustomMonitorData(int listIndex);
        ICustomMonitorData GetCustomMonitorData(string customName);
        void DeleteCustomMonitorData(string customFileName);
        void DeleteAllCustomMonitorData();
        int GetSizeForCommentDownload(ISymbolTable pSymbolTable);
        void GetBinaryDataForCommentDownload(System.Collections.ArrayList binaryData, ISymbolTable symbolTable);
        /// <summary>
        /// index is passed by ref so the method can advance the caller's read position in
        /// binary_data as it consumes entries.
        /// </summary>
        void SetSymbolsOfDownloadedData(System.Collections.Generic.List<byte> binary_data, ref int index, ISymbolTable symbolTable);
        int Count { get; }
        bool CompareTo(ICustomMonitorDataList otherCustomMonitorDataList);
    }
}
