/*
 * Declares project-data contracts used by the ladder editor: undo/redo action records, auto-ping
 * settings, CSV logging formats, cross-reference entries, and FTP client and server settings. The
 * three table interfaces (ICSVFileFormatTable, IFTPClientSettingTable, IFTPServerListTable) share
 * one shape. Entries are added and cleared through methods, GenerateBinaryCodes sits beside a
 * get-only byte-list property, and ReadFromBinaryCodes loads either from a byte array or from a
 * BinaryReader. Setting items and tables expose Clone or DeepClone.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using System.Collections.Generic;

using WindLDR.Globals.Structures;
namespace WindLDR.CommonInterfaces.RungManagement {
    /// <summary>
    /// Every member except NumberOfUndo is get-only, so once an action record is built, only its
    /// undo count can change through this interface.
    /// </summary>
    public interface IActionDataItem {
        // Properties
        Int32       CoilTypeCode { get;                     }
        Int32       NumberOfElements { get;                 }
        Int32       NumberOfUndo { get; set;                }
        Point       LogicalPosition { get;                  }
        IRung       Rung { get;                             }
        IRungElement RungElement { get;                     }
        List<IRungElement> RungElementList { get;           }
        List<IRung> RungArray { get;                        }
        Int32       RungId { get;                           }
        Int32       RungSize { get;                         }
        UndoRedoActionType UndoRedoActionType { get;        }
    }

    /// <summary>
    /// DeepClone returns the typed interface, unlike the object-returning Clone on the CSV and FTP
    /// setting items.
    /// </summary>
    public interface IAutoPingSettings
    {
        string OnlineDeviceAddress { get; set; }

        string OperationDeviceAddress { get; set; }

        int Retry { get; set; }

        int PingInterval { get; set; }

        int AutoPingInterval { get; set; }

        IAutoPingSettings DeepClone();
    }

    //Logging data format setting
    public interface ICSVFileFormatInfo
    {
        //Clone
        object Clone();

        //Properties
        int ID { get; set; }
        CSVFileFormatCharacterSet CharacterSet { get; set; }
        string HeaderData { get; set; }
    }

    /// <summary>
    /// Get(byte) looks up an entry by a byte id, which is narrower than the int ID on
    /// ICSVFileFormatInfo and the int that Add returns.
    /// </summary>
    public interface ICSVFileFormatTable
    {
        //Properties
        List<byte> BinaryData { get; }

        //Methods(To transfer the reading and writing of Class)
        void GenerateBinaryCodes();
        void ReadFromBinaryCodes(byte[] codes);
        void ReadFromBinaryCodes(System.IO.BinaryReader reader);

        int Add(string headerString, CSVFileFormatCharacterSet characterset);
        List<ICSVFileFormatInfo> Get();
        ICSVFileFormatInfo Get(byte id);
        void Clear();

        /// <summary>
        /// Reports success as a bool and returns the encoded bytes through the out parameter.
        /// </summary>
        bool TryEncode(string str, CSVFileFormatCharacterSet characterset, out byte[] data);
        void Create(ILadder ladder, TagManager.ISymbolTable symbolTable);
    }

    /// <summary>
    /// Implementing IComparable lets lists of entries sort with the default comparer, and
    /// SortBySymbolName on the collection gives a second order.
    /// </summary>
    public interface ICrossReferenceData : IComparable<ICrossReferenceData> {
        // Methods
        ICrossReferenceData Clone();
        // Properties
        String          Comment { get; set;             }
        String          Commented { get; set;           }
        String          DataType { get; set;            }
        String          LineNumber { get; set;          }
        Int32           OperandIndex { get; set;        }
        String          OperandPrompt { get; set;       }
        /// <summary>
        /// Location is the only get-only text field; Point, RungIndex and LineNumber can all be
        /// set.
        /// </summary>
        String          Location { get;                 }
        Point           Point { get; set;               }
        String          RepeatCount { get; set;         }
        Int32           RungIndex { get; set;           }
        String          Symbol { get; set;              }
        String          SymbolName { get; set;          }
        String          TagName { get; set;             }

        String          ProgramName { get; set; }
        Int32           ProgramID { get; set; }


        /// <summary>
        /// The fields for FBD programs sit in the same type as the rung and line fields.
        /// </summary>
        String FBDProgramName { get; set; }
        String BlockType { get; set; }
        String FBDDataType { get; set; }
        String Parameter { get; set; }
        String DeviceAddress { get; set; }
    }

    /// <summary>
    /// As an IList it supports indexing and Add directly; each query method returns
    /// ICrossReferenceInformation, so its result can be passed into further queries.
    /// </summary>
    public interface ICrossReferenceInformation : IList<ICrossReferenceData>
    {
        ICrossReferenceInformation GetDistinctTagNames();
        ICrossReferenceInformation GetUncommentedCrossReference();
        ICrossReferenceInformation SearchTagName(String tagName);
        void SortBySymbolName();
    }
    //FTP Client Setting
    public interface IFTPClientSettingInfo
    {
        //Clone
        object Clone();

        // Transfer Source & Directory
        IFTPClientSettingLocation Source { get;set;}
        // Transfer Destination & Directory
        IFTPClientSettingLocation Destination { get;set;}


        //Condition of File of Transfer File
        bool SkipOrOverwrite { get; set; }
        bool CopyOrMove { get; set; }

        //FTP transfer condition setting method
        FTPClientSettingCondition TransferCondition { get; set; }

        //When selecting a specific file
        string TransferFilename { get; set; }

        //--TransferCondition=DeviceAddress Setting
        uint DeviceAddressForErrorInfomation { get; set; }          //Folder(X0.csv)
        uint DeviceAddressForReport { get; set; }                   //Folder(Y0.csv)
        //--TransferCondition=DeviceAddressTrigger Setting
        bool RisingOrFalling { get; set; }                          //True(Rising)/False(Falling)
        uint TriggerDeviceAddress { get; set; }                     //X0

        //--TransferCondition=Day of the Week Setting
        bool Saturday { get; set; }
        bool Friday { get; set; }
        bool Thursday { get; set; }
        bool Wednesday { get; set; }
        bool Tuesday { get; set; }
        bool Monday { get; set; }
        bool Sunday { get; set; }

        //--TransferCondition=Time Setting
        ushort TriggeredTime1  { get; set; }
        ushort TriggeredTime2  { get; set; }

    }

    //The class FTP Client Base Location(Source or Destination)
    public interface IFTPClientSettingLocation
    {
        //Clone
        object Clone();

        byte Target { get;set;}
        uint DeviceAddress { get; set; }       //X0.csv
        string FolderPath { get; set; }
    }

    //Transfer Client Setting
    public interface IFTPClientSettingTable
    {
        //Properties
        List<byte> FTPClientSettingTableBinaryData { get; }

        //Methods(To transfer the reading and writing of Class)
        void GenerateBinaryCodes();
        void ReadFromBinaryCodes(byte[] codes);
        void ReadFromBinaryCodes(System.IO.BinaryReader reader);
        void AddFTPClientSettingInfo(IFTPClientSettingInfo info);
        List<IFTPClientSettingInfo> GetFTPClientSetting();
        void ClearAllFTPClientSettingInfo();
        void ClearFTPClientSettingInfo(int id);
        /// <summary>
        /// Returns the typed table, unlike the Clone on IFTPClientSettingInfo, which returns
        /// object.
        /// </summary>
        IFTPClientSettingTable Clone();

        /// <summary>
        /// Needs the ILadder, whereas GetUsedDeviceAddress on the FTP server table takes no
        /// argument.
        /// </summary>
        List<UsedDeviceAddress> GetUsedDeviceAddress(ILadder ladder);
    }
    //FTP Server List
    public interface IFTPServerInfo
    {
        //Clone
        object Clone();

        //Properties
        byte NumberOfFTPServer { get; set; }
        string ServerName { get; set; }
        /// <summary>
        /// Holds a System.Net.IPAddress alongside a separate HostName string.
        /// </summary>
        System.Net.IPAddress IPAdress { get; set; }
        string HostName { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        /// <summary>
        /// A ushort covers exactly the TCP port range of 0 to 65535.
        /// </summary>
        ushort PortNumber { get; set; }
        bool SSL { get; set; }
        bool TransferMode { get; set; }
        /// <summary>
        /// Both timeouts are ushort, which caps each at 65535 in whatever unit is used.
        /// </summary>
        ushort ConnectionTimeout { get; set; }
        ushort TransferTimeout { get; set; }
        uint SpecifyFTPServerDeviceAddress { get; set; }
        uint CopySettingToDataRegisterDeviceAddress { get; set; }
    }

    //FTP Server List
    public interface IFTPServerListTable
    {

        //Properties
        List<byte> FTPServerListTableBinaryData { get; }
        
        //Methods(To transfer the reading and writing of Class)
        void GenerateBinaryCodes();
        void ReadFromBinaryCodes(byte[] codes);
        void ReadFromBinaryCodes(System.IO.BinaryReader reader);
        void AddFTPServerInfo(IFTPServerInfo info);
        List<IFTPServerInfo> GetFTPServerList();
        void ClearAllFTPServerInfo();
        void ClearFTPServerInfo(int id);
        /// <summary>
        /// Like the client table's Clone, this returns the typed table, whereas
        /// IFTPServerInfo.Clone returns object.
        /// </summary>
        IFTPServerListTable Clone();
        List<UsedDeviceAddress> GetUsedDeviceAddress();
    }

}
