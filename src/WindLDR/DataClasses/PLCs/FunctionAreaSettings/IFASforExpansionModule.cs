using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// This contract reads and writes FAS data for expansion modules, communication ports, analog
    /// cartridges, Bluetooth, HMI module network and LCD settings. Any member added here must be
    /// added to every implementation.
    /// </summary>
    public interface IFASforExpansionModule
    {
        /// <summary>
        /// 拡張モジュール情報をセットする
        /// </summary>
        /// <param name="moduleIndex">IOモジュール 0= HMIモジュール、1=拡張モジュール</param>
        /// <param name="settingArray"> 拡張モジュール情報</param>
        /// <param name="lineIndex">カートリッジスロットindex</param>
        void SetExpansionModuleDataToFAS(int moduleIndex, byte[] settingArray, int slotNo, int lineIndex = 0,
            string moduleName = "");

        /// <summary>
        /// 拡張モジュール情報を取得する
        /// </summary>
        /// <param name="moduleIndex">IOモジュール 0= HMIモジュール、1=拡張モジュール</param>
        byte[] GetExpansionModuleDataFromFAS(int moduleIndex);

        /// <summary>
        /// 通信モジュールの情報をFASにセットする (Modbus Protocol)
        /// </summary>
        void CommunicationModuleSetToFAS(Hashtable modbusInfo);

        /// <summary>
        /// FASから通信モジュールの情報を取得する (Modbus Protocol)
        /// </summary>
        void CommunicationModuleGetFromFAS(Hashtable modbusInfo);

        /// <summary>
        /// 通信モジュールの情報としてworkでReadする
        /// </summary>
        void CommunicationModuleSetData(byte[] srcCommunicationSettingArray, int dstPortNo,
            List<ushort>[] modbusInfoArrayList);

        /// <summary>
        /// 通信モジュールの情報としてdefault値をセットする
        /// </summary>
        void CommunicationModuleSetDefaultValue(int portNo);

        /// <summary>
        /// 通信ポート Nディレクション のModbus情報を削除する
        /// </summary>
        bool CommunicationModuleDelete(int portNo);

        /// <summary>
        /// 通信ポート Nディレクション のModbus情報をインサートする(+404)
        /// </summary>
        void CommunicationModuleInsert(int portNo);

        /// <summary>
        /// Returns the communication settings of the port srcPortNo as a byte array.
        /// </summary>
        byte[] CommunicationModuleGetData(int srcPortNo);

        /// <summary>
        /// Copies the communication settings from one port number to another. It takes the port
        /// numbers by value, unlike CommunicationModuleInsertCopy, which takes srcPortNo by ref.
        /// </summary>
        void CommunicationModuleDataCopy(int srcPortNo, int dstPortNo);

        /// <summary>
        /// FASの拡張モジュール情報をInsertする
        /// </summary>
        void InsertExpansionModuleSlotData(int moduleIndex, byte[] settingArray, int slotNo, int lineIndex = 0,
            string moduleName = "");

        /// <summary>
        /// FASの拡張モジュール情報をクリアする
        /// </summary>
        void RemoveExpansionModuleSlotData(int moduleIndex, bool isDragDrop = false);

        /// <summary>
        /// 通信モジュールinfoをInsert Copyする
        /// </summary>
        void CommunicationModuleInsertCopy(ref int srcPortNo, int dstPortNo);

        /// <summary>
        /// CPUモジュールのタイプを書き込む
        /// </summary>
        void WriteCPUModuleType(int type);

        /// <summary>
        /// CPUモジュールのタイプを読み込む
        /// </summary>
        int ReadCPUModuleType();

        /// <summary>
        /// This is the indexed read, with the same uint type as the CommunicationParametersPort1 to
        /// 3 properties.
        /// </summary>
        uint GetCommunicationParametersPortN(int portNo);

        /// <summary>
        /// Returns a byte, the same type as the CommunicationSlaveNoPort1 to 3 properties.
        /// </summary>
        byte GetCommSlaveNumber(int no);

        /// <summary>
        /// HMIモジュールの使用有無を書き込み
        /// </summary>
        void WriteUsedInfoOfHMIModule(bool isUsed);

        /// <summary>
        /// HMIモジュールの使用有無を読み込み
        /// </summary>
        bool ReadUsedInfoOfHMIModule();

        /// <summary>
        /// 検証結果情報(ブースタが使われているか、モジュール名)を書き込む
        /// </summary>
        /// <param name="isUsed">ブースタが使用されているかどうか</param>
        /// <param name="location">使用されているブースタの場所</param>
        /// <param name="moduleName">使用されているブースタ名</param>
        void WriteUsedInfoOfBooster(bool isUsed, int location, string moduleName);

        /// <summary>
        /// 検証結果情報(ブースタが使われているか、モジュール名)を読み込む
        /// </summary>
        /// <param name="location">使用されているブースタの場所</param>
        /// <param name="moduleName">使用されているブースタ名</param>
        bool ReadUsedInfoOfBooster(out int location, out string moduleName);
        /// <param name="moduleType">拡張モジュールタイプ</param>
        /// <param name="slotNumber">スロット番号</param>
        /// <returns>拡張モジュール端子タイプ</returns>
        FC6AExpansionModuleTerminalType GetExpansionModuleTerminalType(FC6AExpansionModuleType moduleType, int slotNumber);
        /// <summary>
        /// This overload takes a digital IO module type instead of a general expansion module type,
        /// with the same slot number argument.
        /// </summary>
        FC6AExpansionModuleTerminalType GetExpansionModuleTerminalType(FC6ADigitalIOModuleType digitalIOModuleType, int slotNumber);
        /// <summary>
        /// 拡張モジュールの設定検証種別を読み込む
        /// </summary>
        /// <returns>拡張モジュールの設定検証種別</returns>
        EnumConfigurationValidationOfExpansionModulesTypes ReadConfigurationValidationOfExpansionModules();
        /// <summary>
        /// This is the write counterpart of ReadConfigurationValidationOfExpansionModules and uses
        /// the same enum type.
        /// </summary>
        void WriteConfigurationValidationOfExpansionModules(EnumConfigurationValidationOfExpansionModulesTypes type);

        /// <summary>
        /// The cartridge type is passed as a string, so a mismatched name cannot be caught at
        /// compile time.
        /// </summary>
        byte[] InitialiseDefaultCartridgeValues(string selectedCartridgeType);
        /// <summary>
        /// Takes no arguments, so the values it writes must already be present on the implementing
        /// object.
        /// </summary>
        void WriteFC6AAnalogCartridgeToFASData();
        /// <summary>
        /// There are three separate cartridge setting arrays, numbered 1 to 3.
        /// </summary>
        byte[] AnalogCartridgesSettings1 { get; set; }
        byte[] AnalogCartridgesSettings2 { get; set; }
        byte[] AnalogCartridgesSettings3 { get; set; }
        /// <summary>
        /// Filter and type exist only for AI0 and AI1, while min and max cover AI0 to AI7.
        /// </summary>
        byte FilterForAI0 { get; set; }
        byte FilterForAI1 { get; set; }
        byte TypeForAI0 { get; set; }

        byte TypeForAI1 { get; set; }

        /// <summary>
        /// Each analog input's minimum and maximum is a byte array, and this interface does not fix
        /// its length.
        /// </summary>
        byte[] MinForAI0 { get; set; }
        byte[] MinForAI1 { get; set; }
        byte[] MinForAI2 { get; set; }
        byte[] MinForAI3 { get; set; }
        byte[] MinForAI4 { get; set; }
        byte[] MinForAI5 { get; set; }
        byte[] MinForAI6 { get; set; }
        byte[] MinForAI7 { get; set; }



        /// <summary>
        /// The max properties match the min properties one for one, from AI0 to AI7.
        /// </summary>
        byte[] MaxForAI0 { get; set; }
        byte[] MaxForAI1 { get; set; }
        byte[] MaxForAI2 { get; set; }
        byte[] MaxForAI3 { get; set; }
        byte[] MaxForAI4 { get; set; }
        byte[] MaxForAI5 { get; set; }
        byte[] MaxForAI6 { get; set; }
        byte[] MaxForAI7 { get; set; }

        /// <summary>
        /// BluetoothSettings Get by index
        /// </summary>
        /// <param name="index">index</param>
        /// <returns>BluetoothSettings</returns>
        FAS_FC6A.BluetoothSettings GetBluetoothSettings(int index);

        /// <summary>
        /// Function that sets a BluetoothSettings object at a specific index in the BluetoothSettingsArray.
        /// </summary>
        /// <param name="index">The index of the BluetoothSettings object to be set.</param>
        /// <param name="settings">The BluetoothSettings object to set at the given index.</param>
        void SetBluetoothSettings(int index, FAS_FC6A.BluetoothSettings settings);

        /// <summary>
        /// Converts a [DataMember] FC6A_BT[,] and Modbus_BT[,] to FAS BluetoothSettingsArray.
        /// </summary>
        /// <param name="index">number of expansion modules</param>
        void DataMemberToFASBluetoothSettings(int index);

        bool IsPendingReflectionToFAS { get; set; }

        /// <summary>
        /// 最大拡張モジュール数
        /// </summary>
        int MaxExpansionModule { get; }

        /// <summary>
        /// The three ports are fixed as separate properties, so a fourth port would need new
        /// members here and in every implementation.
        /// </summary>
        uint CommunicationParametersPort1 { get; set; }
        uint CommunicationParametersPort2 { get; set; }
        uint CommunicationParametersPort3 { get; set; }

        /// <summary>
        /// Slave numbers are single bytes, which limits each to the range 0 to 255.
        /// </summary>
        byte CommunicationSlaveNoPort1 { get; set; }
        byte CommunicationSlaveNoPort2 { get; set; }
        byte CommunicationSlaveNoPort3 { get; set; }

        /// <summary>
        /// DHCP is held as one byte, while each address below is a byte array whose length this
        /// interface does not fix.
        /// </summary>
        byte NetworkDhcpIpForHMIModule { get; set; }
        byte[] NetworkIpAddressForHMIModule { get; set; }
        byte[] NetworkSubnetMaskForHMIModule { get; set; }
        byte[] NetworkDefaultGatewayForHMIModule { get; set; }
        byte[] NetworkPrimaryDnsForHMIModule { get; set; }
        byte[] NetworkSecondaryDnsForHMIModule { get; set; }


        /// <summary>
        /// LCD settings are exposed as an ILCDSettings object rather than as raw bytes.
        /// </summary>
        ILCDSettings LCDSetting { get; set; }


    }
}
