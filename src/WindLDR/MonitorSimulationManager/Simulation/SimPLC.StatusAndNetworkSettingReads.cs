/*
 * Implements part of the simulated PLC: writes into the simulated device memory, and reads network
 * connection settings, run status, error codes, clock, scan time and timer/counter state back out
 * of it. Most reads and writes first check the simulator's run state and return early or fail
 * while it is in Run, then do the memory work inside a lock on syncObjectExecution shared with the
 * rest of the class. The network settings reader picks one of three register layouts by PLC family
 * and fills the caller's lists from fixed data-register and shift-register addresses.
 * ReadPLCStatusData combines several private readers into one status object, and it can stop early
 * with false when error or scan-time reads fail.
 */
using System;
using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation {
    public partial class SimPLC : PLC {
        #region Command

        /// <summary>
        /// Writes a 32-bit value to an operand. Any exception from the device memory is caught and
        /// discarded, and the void return gives the caller no sign of success or failure.
        /// </summary>
        public void WriteDoubleWordOperand(Enums.EnumOperandTypes a_eOperandType, int a_iAllocationNumber, uint a_nData) {
            try
            {
                // For DIR and DOR the value first goes to DDI or DDO at the same allocation
                // number. The branch does not return, so control falls through to the final write
                // and the value is also stored under the original DIR or DOR type.
                if (a_eOperandType == Enums.EnumOperandTypes.DIR)
                {
                    m_DeviceMemory.WriteDouble(Enums.EnumOperandTypes.DDI, a_iAllocationNumber, a_nData);
                }
                else if (a_eOperandType == Enums.EnumOperandTypes.DOR)
                {
                    m_DeviceMemory.WriteDouble(Enums.EnumOperandTypes.DDO, a_iAllocationNumber, a_nData);
                }
                else if (a_eOperandType == Globals.Enums.EnumOperandTypes.ShiftRegister)
                {
                    // On an FC4A target, shift-register writes at allocation 8080 or above are
                    // dropped without touching memory. Lower allocations, and all allocations on
                    // other families, reach the final write.
                    if (m_IPLC.IsFc4a() && 8080 <= a_iAllocationNumber)
                    {
                        return;
                    }
                }
                // Reached for every operand type except FC4A shift registers at 8080 or above,
                // including DIR and DOR after their DDI and DDO copy.
                m_DeviceMemory.WriteDouble(a_eOperandType, a_iAllocationNumber, a_nData);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a block of raw bytes to an operand. When the simulator is in Run the call returns
        /// without writing anything and without reporting it.
        /// </summary>
        public void WriteNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData) {
            if (Globals.Enums.EnumPLCState.Run == m_ePLCState) {
                return;
            }

            // The device memory write and the clock updates for DT share one lock, so other code
            // that takes syncObjectExecution never sees DT memory and the RTC out of step.
            lock (syncObjectExecution) {
                m_DeviceMemory.WriteNByte(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_iDataSize, a_lstData);
                // A DT write is also pushed into the real-time clock object. This happens after
                // the memory write so both hold the same bytes, then the calendar data registers
                // are refreshed and IsClockChanged is raised for code that watches it.
                if (a_MonitorOperand.OperandType == Enums.EnumOperandTypes.DT) {
                    // WriteRTCData takes an array, so the list is copied into a new array of the
                    // same length.
                    byte[] data = new byte[ a_lstData.Count ];
                    a_lstData.CopyTo(data);
                    m_pRTC.WriteRTCData(data);
                    UpdateCalenderClockDRValues();
                    IsClockChanged = true;
                }
            }
        }

        /// <summary>
        /// Passes the entry straight to device memory with no run-state check and no lock, unlike
        /// WriteNByteData.
        /// </summary>
        public void WriteTimCntTableData(Enums.EnumOperandTypes a_eOperandType, int a_iAllocationNumber, ushort a_nData, Enums.EnumTimerCounterType a_iPresetType, int coilType) {
            m_DeviceMemory.WriteTimCntTableData(a_eOperandType, a_iAllocationNumber, a_nData, a_iPresetType, coilType);
        }

        /// <summary>
        /// Empties the whole timer/counter table in device memory, with no run-state check or lock.
        /// </summary>
        public void ClearTimCntTableData() {
            m_DeviceMemory.ClearTimCntTableData();
        }

        /// <summary>
        /// 32-bit form of WriteTimCntTableData. It also goes straight to device memory with no
        /// run-state check or lock.
        /// </summary>
        public void WriteTimCntTable32BitData(Enums.EnumOperandTypes operandType, int allocationNumber, uint data, Enums.EnumTimerCounterType timerCounterType, int coilType) {
            m_DeviceMemory.WriteTimCntTable32BitData(operandType, allocationNumber, data, timerCounterType, coilType);
        }

        /// <summary>
        /// Fills the caller's settings object from simulated registers. The branch is chosen by the
        /// global PLC type: FT1A, FC6A (with Brick and Book sub-layouts), or any other type. Each
        /// list is cleared before it is filled, so repeated calls replace the contents. The method
        /// always returns true. GetIPAddressFromRangeOfDR reads inclusive ranges, so each
        /// four-register range gives one four-word address and a six-register range gives six
        /// words.
        /// </summary>
        public bool ReadNetworkConnectionSettingData(INetworkConnectionSettingData networkConnectionSettingData) {
            // FT1A layout: NetIPAddressSettings gets 6 words from D8078–D8083 and then 4 words
            // each from three more ranges, 18 words in total.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) {
                networkConnectionSettingData.NetIPAddressSettings.Clear();
                // プログラムホストの内部クライアントのチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8078, 8083, networkConnectionSettingData.NetIPAddressSettings);
                // LANポートの外部通信（簡易ネットワーク通信）クライアントのチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8084, 8087, networkConnectionSettingData.NetIPAddressSettings);
                // LANポートのWindSRP(固定設定用)クライアントのチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8088, 8091, networkConnectionSettingData.NetIPAddressSettings);
                // LANポートのWindSRP(固定設定用)クライアントのチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8092, 8095, networkConnectionSettingData.NetIPAddressSettings);

                // クライアント・サーバー混在機能設定状態のクロスリファレンス
                networkConnectionSettingData.ClientServerMixedCommunicationMode.Clear();
                // クライアント・サーバー混在機能のIPアドレス有効確認のクロスリファレンス
                networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Clear();
                // クライアント・サーバー混在機能のIPアドレス有効確認のクロスリファレンス
                for (int i = 8107; i < 8110; i++) {
                    // The operand name, for example "D8107", goes to GetWordValue along with the
                    // raw word.
                    string aOperand = "D" + i.ToString();
                    ushort data = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, i), aOperand);
                    networkConnectionSettingData.ClientServerMixedCommunicationMode.Add(data);
                    // A mode counts as using an IP address only when it lies from 1 up to
                    // SERVER_MODE inclusive. For example, 0 gives false, and any value above
                    // SERVER_MODE also gives false. Exactly three mode/flag pairs are added, for
                    // D8107, D8108 and D8109.
                    if (data < 1 || (ushort)Enums.EnumClientServerMixedCommState.SERVER_MODE < data) {
                        networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(false);
                    } else {
                        networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(true);
                    }
                }
                // クライアント・サーバー混在機能のIPアドレスのクロスリファレンス
                networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns.Clear();
                // Three four-word addresses from D8110–D8121 follow, in the same order as the
                // three mode entries above.
                GetIPAddressFromRangeOfDR(8110, 8113, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                GetIPAddressFromRangeOfDR(8114, 8117, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                GetIPAddressFromRangeOfDR(8118, 8121, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
            } else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) {
                // ポート1のチャンネル1～4のiplndrクロスリファレンス
                networkConnectionSettingData.NetIPAddressSettings.Clear();
                // 通信機器種別
                networkConnectionSettingData.NetworkSettingType = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, 8303), "D8303");

                // PLCプログラム通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8324, 8329, networkConnectionSettingData.NetIPAddressSettings);
                // 通信機器のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8330, 8333, networkConnectionSettingData.NetIPAddressSettings);
                // PLCリンク通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8334, 8337, networkConnectionSettingData.NetIPAddressSettings);
                // PLCリンク通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8338, 8341, networkConnectionSettingData.NetIPAddressSettings);
                // PLCリンク通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8342, 8345, networkConnectionSettingData.NetIPAddressSettings);
                // PLCリンク通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8346, 8349, networkConnectionSettingData.NetIPAddressSettings);
                // The Book model has a second port, laid out the same way as port 1 but based at
                // D8630 and D8651–D8676 instead of D8303 and D8324–D8349.
                if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)) {
                    // ポート2のチャンネル1～4のiplndrクロスリファレンス
                    networkConnectionSettingData.NetIPAddressSettingsPort2.Clear();
                    // 通信機器種別
                    networkConnectionSettingData.NetworkSettingTypePort2 = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, 8630), "D8630");

                    // PLCプログラム通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                    GetIPAddressFromRangeOfDR(8651, 8656, networkConnectionSettingData.NetIPAddressSettingsPort2);
                    // 通信機器のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                    GetIPAddressFromRangeOfDR(8657, 8660, networkConnectionSettingData.NetIPAddressSettingsPort2);
                    // PLCリンク通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                    GetIPAddressFromRangeOfDR(8661, 8664, networkConnectionSettingData.NetIPAddressSettingsPort2);
                    // PLCリンク通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                    GetIPAddressFromRangeOfDR(8665, 8668, networkConnectionSettingData.NetIPAddressSettingsPort2);
                    // PLCリンク通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                    GetIPAddressFromRangeOfDR(8669, 8672, networkConnectionSettingData.NetIPAddressSettingsPort2);
                    // PLCリンク通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                    GetIPAddressFromRangeOfDR(8673, 8676, networkConnectionSettingData.NetIPAddressSettingsPort2);
                }

                // クライアント・サーバー混在機能設定状態のクロスリファレンス
                networkConnectionSettingData.ClientServerMixedCommunicationMode.Clear();
                // クライアント・サーバー混在機能のIPアドレス有効確認のクロスリファレンス
                networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Clear();
                // Brick Standard and Brick CAN pack four channel modes into each of two words:
                // D8278 for port 1 and D8279 for port 2. An FC6A that is neither Brick nor Book
                // leaves both mixed-mode lists empty after the clears above, and leaves the mixed
                // IP list untouched.
                if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType)) {
                    // ポート1のクライアント・サーバー混合機能/MCP-Link機能設定状態(1チャンネル 1～チャンネル4)
                    string aOperand = "D" + 8278.ToString();
                    // A fresh list is made for each two-byte read, so the indices 0 and 1 always
                    // refer to that read's bytes.
                    List<byte> byteList = new List<byte>();
                    ReadNByteData(new MonitorOperand(aOperand), 2, byteList);
                    // GlobalFunctions.MakeWord joins the two bytes returned for the register into
                    // one 16-bit word, which is then split into channel nibbles below.
                    ushort tempPort1CChannel1_4Data = GlobalFunctions.MakeWord(byteList[1], byteList[0]);
                    // ポート2のクライアント・サーバー混合機能/MCP-Link機能設定状態(1チャンネル 1～チャンネル4)
                    byteList = new List<byte>();
                    aOperand = "D" + 8279.ToString();
                    ReadNByteData(new MonitorOperand(aOperand), 2, byteList);
                    ushort tempPort2CChannel1_4Data = GlobalFunctions.MakeWord(byteList[1], byteList[0]);
                    // クライアント・サーバー混合機能/MCP-Link機能設定状態クロスリファレンス
                    for (int i = 0; i < 8; i++) {
                        // Each 4-bit nibble is one channel's mode, lowest nibble first. Entries
                        // 0–3 are port 1 channels 1–4 and entries 4–7 are port 2. For example, a
                        // port 1 word of 0x2301 gives modes 1, 0, 3, 2.
                        int temp = 0;
                        switch (i) {
                            case 0:
                                temp = (tempPort1CChannel1_4Data & 0x0F);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)temp);
                                break;
                            case 1:
                                temp = (tempPort1CChannel1_4Data & 0xF0);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 4));
                                break;
                            case 2:
                                temp = (tempPort1CChannel1_4Data & 0xF00);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 8));
                                break;
                            case 3:
                                temp = (tempPort1CChannel1_4Data & 0xF000);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 12));
                                break;
                            case 4:
                                temp = (tempPort2CChannel1_4Data & 0x0F);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp));
                                break;
                            case 5:
                                temp = (tempPort2CChannel1_4Data & 0xF0);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 4));
                                break;
                            case 6:
                                temp = (tempPort2CChannel1_4Data & 0xF00);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 8));
                                break;
                            case 7:
                                temp = (tempPort2CChannel1_4Data & 0xF000);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 12));
                                break;
                        }
                    }

                    // クライアント・サーバー混在機能のIPアドレス有効確認のクロスリファレンス
                    for (int i = 0; i < 8; i++) {
                        // This reads back the eight modes just added, so the list was cleared and
                        // refilled in this call. Index i lines up with the nibble order above.
                        List<ushort> setting = networkConnectionSettingData.ClientServerMixedCommunicationMode;
                        // A mode of 0 means the channel is unused, so its IP flag is false and the
                        // enum comparison is skipped.
                        if (setting[i] <= 0) { // クライアント・サーバー混在機能のIPアドレス有効確認
                            networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(false);
                            continue;
                        }

                        // Only these seven enum values mark the channel's IP address as in use.
                        // Any other nonzero nibble value, up to 15, gives false.
                        if (setting[i] == (ushort)Enums.EnumClientServerMixedCommState.SERVER_MODE ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.CLIENT_MODE1 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.CLIENT_MODE2 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.CLIENT_MODE3 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.SERVER_MODE1 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.SERVER_MODE2 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.SERVER_MODE3
                            ) {
                            networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(true);
                        } else {
                            networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(false);
                        }
                    }
                    // クライアント・サーバー混在機能のIPアドレスのクロスリファレンス
                    networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns.Clear();
                    // Eight four-word addresses from D8350–D8381, one for each mode entry: port 1
                    // channels 1–4 and then port 2 channels 1–4.
                    GetIPAddressFromRangeOfDR(8350, 8353, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                    GetIPAddressFromRangeOfDR(8354, 8357, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                    GetIPAddressFromRangeOfDR(8358, 8361, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                    GetIPAddressFromRangeOfDR(8362, 8365, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                    GetIPAddressFromRangeOfDR(8366, 8369, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                    GetIPAddressFromRangeOfDR(8370, 8373, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                    GetIPAddressFromRangeOfDR(8374, 8377, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                    GetIPAddressFromRangeOfDR(8378, 8381, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);

                } else if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)) {
                    // The Book model reads two consecutive words per port. D8278 and D8279 hold
                    // port 1 channels 1–4 and 5–8, and D8760 and D8761 hold port 2 channels 1–4
                    // and 5–8.
                    List<byte> byteList = new List<byte>();
                    ReadNByteData(new MonitorOperand("D8278"), 4, byteList);
                    ushort tempPort1CChannel1_4Data = GlobalFunctions.MakeWord(byteList[1], byteList[0]);
                    ushort tempPort1CChannel5_8Data = GlobalFunctions.MakeWord(byteList[3], byteList[2]);
                    // The list is emptied before it is reused, so the indices 0–3 below refer to
                    // the D8760 read.
                    byteList.Clear();
                    ReadNByteData(new MonitorOperand("D8760"), 4, byteList);
                    ushort tempPort2CChannel1_4Data = GlobalFunctions.MakeWord(byteList[1], byteList[0]);
                    ushort tempPort2CChannel5_8Data = GlobalFunctions.MakeWord(byteList[3], byteList[2]);

                    // The list is not used again in this branch after this point.
                    byteList = new List<byte>();
                    // クライアント・サーバー混在機能設定状態のクロスリファレンス
                    for (int i = 0; i < 16; i++) {
                        // Same nibble split as the Brick case, over 16 entries: port 1 channels
                        // 1–8 (entries 0–7), then port 2 channels 1–8 (entries 8–15).
                        int temp = 0;
                        switch (i) {
                            case 0:
                                temp = (tempPort1CChannel1_4Data & 0x0F);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)temp);
                                break;
                            case 1:
                                temp = (tempPort1CChannel1_4Data & 0xF0);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 4));
                                break;
                            case 2:
                                temp = (tempPort1CChannel1_4Data & 0xF00);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 8));
                                break;
                            case 3:
                                temp = (tempPort1CChannel1_4Data & 0xF000);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 12));
                                break;
                            case 4:
                                temp = (tempPort1CChannel5_8Data & 0x0F);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp));
                                break;
                            case 5:
                                temp = (tempPort1CChannel5_8Data & 0xF0);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 4));
                                break;
                            case 6:
                                temp = (tempPort1CChannel5_8Data & 0xF00);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 8));
                                break;
                            case 7:
                                temp = (tempPort1CChannel5_8Data & 0xF000);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 12));
                                break;
                            case 8:
                                temp = (tempPort2CChannel1_4Data & 0x0F);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp));
                                break;
                            case 9:
                                temp = (tempPort2CChannel1_4Data & 0xF0);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 4));
                                break;
                            case 10:
                                temp = (tempPort2CChannel1_4Data & 0xF00);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 8));
                                break;
                            case 11:
                                temp = (tempPort2CChannel1_4Data & 0xF000);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 12));
                                break;
                            case 12:
                                temp = (tempPort2CChannel5_8Data & 0x0F);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp));
                                break;
                            case 13:
                                temp = (tempPort2CChannel5_8Data & 0xF0);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 4));
                                break;
                            case 14:
                                temp = (tempPort2CChannel5_8Data & 0xF00);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 8));
                                break;
                            case 15:
                                temp = (tempPort2CChannel5_8Data & 0xF000);
                                networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(temp >> 12));
                                break;
                        }
                    }

                    // クライアント・サーバー混在機能のIPアドレス有効確認のクロスリファレンス
                    for (int i = 0; i < 16; i++) {
                        // The same validity rule as the Brick branch, applied to all 16 modes in
                        // the same order.
                        List<ushort> setting = networkConnectionSettingData.ClientServerMixedCommunicationMode;
                        if (setting[i] <= 0) { // クライアント・サーバー混在機能のIPアドレス有効確認
                            networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(false);
                            continue;
                        }

                        // Only these seven enum values set the flag to true. Any other nonzero
                        // nibble gives false.
                        if (setting[i] == (ushort)Enums.EnumClientServerMixedCommState.SERVER_MODE ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.CLIENT_MODE1 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.CLIENT_MODE2 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.CLIENT_MODE3 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.SERVER_MODE1 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.SERVER_MODE2 ||
                            setting[i] == (ushort)Enums.EnumClientServerMixedCommState.SERVER_MODE3
                            ) {
                            networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(true);
                        } else {
                            networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(false);
                        }
                    }
                    // クライアント・サーバー混在機能のIPアドレスのクロスリファレンス
                    networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns.Clear();
                    // Port 1 addresses: eight four-word ranges stepping by 4 from D8350–D8353,
                    // ending at D8378–D8381.
                    int startAddress = 8350;
                    int endAddress = 8353;
                    int incrementAddress = 4;
                    for (int i = 0; i < 8; i++) {
                        GetIPAddressFromRangeOfDR(startAddress, endAddress, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                        startAddress += incrementAddress;
                        endAddress += incrementAddress;
                    }
                    // Port 2 addresses: eight ranges from D8677–D8680 up to D8705–D8708. They are
                    // appended after port 1's, so the list holds 64 words, matching the 16 mode
                    // entries in order.
                    startAddress = 8677;
                    endAddress = 8680;
                    incrementAddress = 4;
                    for (int i = 0; i < 8; i++) {
                        GetIPAddressFromRangeOfDR(startAddress, endAddress, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
                        startAddress += incrementAddress;
                        endAddress += incrementAddress;
                    }
                }
            } else {
                // Layout for all other PLC families. The channel IPs come from D8324–D8349 as in
                // FC6A, followed by separate maintenance, server and client sections, each with
                // enable bits taken from shift registers.
                int startAddress = 0;
                networkConnectionSettingData.NetIPAddressSettings.Clear();
                // 通信機器種別
                networkConnectionSettingData.NetworkSettingType = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, 8303), "D8303");
                // PLCプログラム通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8324, 8329, networkConnectionSettingData.NetIPAddressSettings);
                // 通信機器のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8330, 8333, networkConnectionSettingData.NetIPAddressSettings);
                // パナソフィック製の商品通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8334, 8337, networkConnectionSettingData.NetIPAddressSettings);
                // Modbus通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8338, 8341, networkConnectionSettingData.NetIPAddressSettings);
                // TCP/IP交換通信/UDP/IP交換通信のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8342, 8345, networkConnectionSettingData.NetIPAddressSettings);
                // Ethernet通信/PLCリンクT（MEWTOCOL-TCP）/PLCリンクU（MEWTOCOL-UDP）のチャンネル設定のIPアドレスのiplndrクロスリファレンス
                GetIPAddressFromRangeOfDR(8346, 8349, networkConnectionSettingData.NetIPAddressSettings);

                // メンテナンス用サーバ通信設定有効確認
                networkConnectionSettingData.IsIPAddressUsedForMaintenanceServerConnection.Clear();
                // Three enable bits, R8212–R8214, one for each maintenance-server address read
                // below.
                for (int i = 8212; i <= 8214; i++) {
                    networkConnectionSettingData.IsIPAddressUsedForMaintenanceServerConnection.Add(m_DeviceMemory.ReadBit(Globals.Enums.EnumOperandTypes.ShiftRegister, i));
                }
                // メンテナンス用サーバ接続用IPアドレスのクロスリファレンス
                startAddress = 8350;
                networkConnectionSettingData.MaintenanceServerIPAddressSettigns.Clear();
                // Three addresses: D8350–D8353, D8354–D8357 and D8358–D8361.
                for (int i = 1; i <= 3; i++) {
                    GetIPAddressFromRangeOfDR(startAddress, startAddress + 3, networkConnectionSettingData.MaintenanceServerIPAddressSettigns);
                    startAddress += 4;
                }


                // サーバー通信設定のクロスリファレンス
                networkConnectionSettingData.ServerCommunicationMode = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, 8279), "D8279");
                networkConnectionSettingData.IsIPAddressUsedForServerConnection.Clear();
                // Eight server enable bits, R8220–R8227, in the same order as the eight server
                // addresses.
                for (int i = 8220; i <= 8227; i++) {
                    networkConnectionSettingData.IsIPAddressUsedForServerConnection.Add(m_DeviceMemory.ReadBit(Globals.Enums.EnumOperandTypes.ShiftRegister, i));
                }
                // サーバー接続用IPアドレスのクロスリファレンス
                startAddress = 8362;
                // Server addresses start at D8362 and cover eight four-word ranges, ending at
                // D8393.
                networkConnectionSettingData.ServerConnectionIPAddressSettigns.Clear();

                // クライアン通信設定のクロスリファレンス
                networkConnectionSettingData.ClientCommunicationMode = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, 8278), "D8278");
                // Fills ServerConnectionIPAddressSettigns. The client mode read just above does
                // not affect this loop.
                for (int i = 1; i <= 8; i++) {
                    GetIPAddressFromRangeOfDR(startAddress, startAddress + 3, networkConnectionSettingData.ServerConnectionIPAddressSettigns);
                    startAddress += 4;
                }
                // クライアン通信設定のクロスリファレンス
                networkConnectionSettingData.ClientCommunicationMode = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, 8278), "D8278");
                // Three client enable bits, R8215–R8217.
                networkConnectionSettingData.IsIPAddressUsedForClientConnection.Clear();
                for (int i = 8215; i <= 8217; i++) {
                    networkConnectionSettingData.IsIPAddressUsedForClientConnection.Add(m_DeviceMemory.ReadBit(Globals.Enums.EnumOperandTypes.ShiftRegister, i));
                }
                // サーバー接続用IPアドレスのクロスリファレンス
                startAddress = 8394;
                networkConnectionSettingData.ClientConnectionIPAddressSettigns.Clear();
                // Client addresses follow directly after the server block: D8394–D8397,
                // D8398–D8401 and D8402–D8405.
                for (int i = 1; i <= 3; i++) {
                    GetIPAddressFromRangeOfDR(startAddress, startAddress + 3, networkConnectionSettingData.ClientConnectionIPAddressSettigns);
                    startAddress += 4;
                }
            }
            // No branch reports failure, so the result is true for every PLC type.
            return true;
        }


        /// <summary>
        /// Appends one word per data register from startAddress to endAddress inclusive. For
        /// example, 8330 to 8333 adds four words. It never clears the list, so callers must clear
        /// it first to avoid stacking results from earlier calls.
        /// </summary>
        private void GetIPAddressFromRangeOfDR(int startAddress, int endAddress, List<ushort> ipAddressList) {
            ushort word;
            string aOperand = string.Empty;
            for (int i = startAddress; i <= endAddress; i++) {
                aOperand = "D" + i.ToString();
                word = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, i), aOperand);
                ipAddressList.Add(word);
            }
        }

        /// <summary>
        /// Copies cached LED flags and a set of quick status values into the caller's object, then
        /// error codes and, on FC6A, the battery voltage. Only when RefreshPLCStatus is set does it
        /// also read scan time, clock, type code and firmware. It returns false if the error read
        /// fails, or if the scan-time read fails while refreshing; fields set before that point
        /// stay set.
        /// </summary>
        public bool ReadPLCStatusData(IPLCStatusData plcStatusData) {
            plcStatusData.RunLED = m_bRunLED;
            plcStatusData.ErrorLED = m_bErrorLED;
            plcStatusData.StatusLED = m_bStatusLED;
            plcStatusData.BattelyVotageLED = m_bBattleyVolageLED;
            plcStatusData.BattleyVolageLEDBetweenRange = m_bBattleyVolageLEDBetweenRange;

            // The type code is first taken from the global PLC type. A refresh overwrites it with
            // GetPlcTypeCode's result.
            plcStatusData.PreviousPlcType = (uint)GlobalFunctions.GetPLCExtensionTypeCode(GlobalFunctions.PLCType);
            plcStatusData.PreviousRunStopState = (byte)m_ePLCState;
            string osVersion = string.Empty;
            int forceStatus;
            // The force status comes back as an int and is stored as a char, keeping its numeric
            // value.
            GetForceStatus(out forceStatus);
            plcStatusData.ForceStatus = (char)forceStatus;

            plcStatusData.PreviousTimCntChangeState = Convert.ToByte(IsTimCntChanged());
            // Convert.ToByte turns each bool into 1 or 0.
            plcStatusData.PreviousProtectState = Convert.ToByte(m_FunctionAreaSettings.GetProtectProgram());

            List<ushort> errorCodes = new List<ushort>();
            // The reader appends to this fresh list, and the list is handed over as
            // CurrentErrorCodes only if the read succeeds.
            bool rtn = ReadErrorStatus(errorCodes);
            if (rtn) {
                plcStatusData.CurrentErrorCodes = errorCodes;
            } else {
                return rtn;
            }
            // The battery voltage is read from D8056 only for FC6A. For other families
            // BatteryVoltage keeps whatever value the caller's object already held.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) {
                ushort batteryVoltage = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, 8056), 8056.ToString());
                plcStatusData.BatteryVoltage = batteryVoltage;
            }

            if (plcStatusData.RefreshPLCStatus) {
                // The nested locks in ReadScanTime and GetPlcTypeCode re-enter this same monitor
                // on the same thread, which Monitor allows.
                lock (syncObjectExecution) {
                    ushort currentScanTimeInt = 0;
                    uint currentScanTimeDec = 0;
                    ushort maximumScanTimeInt = 0;
                    uint maximumScanTimeDec = 0;
                    // ReadScanTime returns false whenever PLCState is Run, so a refresh in Run
                    // ends the whole method with false.
                    if (ReadScanTime(out currentScanTimeInt, out maximumScanTimeInt)) {
                        plcStatusData.PreviousCurrentInt = currentScanTimeInt;
                        // ReadScanTime gives only the integer words, so both decimal fields are
                        // always set to 0.
                        plcStatusData.PreviousCurrentDec = currentScanTimeDec;
                        plcStatusData.PreviousMaximumInt = maximumScanTimeInt;
                        plcStatusData.PreviousMaximumDec = maximumScanTimeDec;
                    } else {
                        return false;
                    }
                    // A failed clock read leaves PreviousDateTime unchanged and does not fail the
                    // status read. The variable named osVersion holds the formatted date and time.
                    if (ReadCalendarClock(out osVersion)) {
                        plcStatusData.PreviousDateTime = osVersion;
                    }
                    // GetPlcTypeCode returns 48 in Run or when the type lookup throws.
                    plcStatusData.PreviousPlcType = GetPlcTypeCode();
                    plcStatusData.PreviousFirmwareVersion = (uint)GetFirmwareVersion();

                }
            }
            return true;
        }

        /// <summary>
        /// Gathers one timer or counter's state. Any operand type other than Timer is treated as a
        /// counter, using CS and CC. It returns false in Run or if a memory read throws, and in
        /// that case the ref outputs may be only partly updated.
        /// </summary>
        private bool ReadTimCntInfo(Enums.EnumOperandTypes operandType, int allocNum, ref bool isEnabled, ref bool isCountUp, ref ushort current, ref ushort preset, ref bool isConst, ref int instCode) {
            if (Globals.Enums.EnumPLCState.Run == GetSimulatorState()) {
                return false;
            }
            lock (syncObjectExecution) {
                bool result = true;
                try {
                    Enums.EnumOperandTypes presetOperand;
                    Enums.EnumOperandTypes currentOperand;
                    if (operandType == Globals.Enums.EnumOperandTypes.Timer) {
                        presetOperand = Enums.EnumOperandTypes.TS;
                        currentOperand = Enums.EnumOperandTypes.TC;
                    } else {
                        presetOperand = Enums.EnumOperandTypes.CS;
                        currentOperand = Enums.EnumOperandTypes.CC;
                    }
                    // The timer or counter bit itself is returned through isCountUp.
                    isCountUp = m_DeviceMemory.ReadBit(operandType, allocNum);
                    current = m_DeviceMemory.ReadWord(currentOperand, allocNum);
                    preset = m_DeviceMemory.ReadWord(presetOperand, allocNum);

                    ushort presetValue = 0;
                    Globals.Enums.EnumTimerCounterType constType = Globals.Enums.EnumTimerCounterType.Indirect;
                    // The table lookup also fills a preset value, but that value is discarded; the
                    // preset returned to the caller is the CS/TS word read above.
                    m_DeviceMemory.ReadTimCntTableData(presetOperand, allocNum, ref presetValue, ref constType, ref instCode);
                    // An instruction code of 0 means no instruction is registered for this
                    // allocation, so the entry counts as disabled. Only a Direct preset type
                    // counts as a constant.
                    isEnabled = instCode != 0;
                    isConst = constType == Globals.Enums.EnumTimerCounterType.Direct;
                } catch {
                    result = false;
                }
                return result;
            }
        }

        /// <summary>
        /// Reads the change flag from shift-register bit R8124 under the execution lock.
        /// </summary>
        private bool IsTimCntChanged() {
            lock (syncObjectExecution) {
                return m_DeviceMemory.ReadBit(Globals.Enums.EnumOperandTypes.ShiftRegister, 8124);
            }
        }

        /// <summary>
        /// Reads 12 bytes (six words) from E0 and turns them into error codes, taking the first
        /// byte of each pair as the high byte. For example, bytes 0x01, 0x02 give 0x0102. It
        /// returns false without adding anything if the byte read fails.
        /// </summary>
        private bool ReadErrorStatus(List<ushort> errorCodes) {
            List<byte> errorcodes = new List<byte>();
            if (ReadNByteData(new MonitorOperand("E0"), 12, errorcodes)) {

                // OpenNet, FC4A and FC5A report all six words.
                if (GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType) || GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType)) {
                    for (int i = 0; i < 6; ++i) {
                        errorCodes.Add((ushort)(errorcodes[i * 2 + 1] | (errorcodes[i * 2]) << 8));
                    }
                } else {
                    // Other families report only two codes: word 0 (bytes 0–1) and word 4 (bytes
                    // 8–9).
                    errorCodes.Add((ushort)(errorcodes[1] | (errorcodes[0]) << 8));
                    errorCodes.Add((ushort)(errorcodes[9] | (errorcodes[8]) << 8));
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Resets the general error state and the user error value. It returns false when
        /// TurnOnCheck fails or when the reset throws.
        /// </summary>
        public bool ClearErrorData() {
            if (!TurnOnCheck()) {
                return false;
            }
            lock (syncObjectExecution) {
                bool result = true;
                try {
                    // The FT1A write of D8006 below stores the userError value just set to 0.
                    m_GeneralError.Initialize();
                    userError = 0;
                    // Only FT1A mirrors the cleared user error into data register D8006.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) {
                        m_DeviceMemory.WriteWord(Globals.Enums.EnumOperandTypes.DataRegister, 8006, userError);
                    }
                } catch {
                    result = false;
                }

                return result;
            }
        }

        /// <summary>
        /// Skipped for FT1A_12_AC and FC4A. Otherwise the errors are cleared only when bit
        /// USER_COM_ERR_15 of D8005 is on. The result of ClearErrorData is dropped.
        /// </summary>
        public void ClearErrorDataWithLadder() {
            if (Enums.EnumPLCTypes.FT1A_12_AC != GlobalFunctions.PLCType && !GlobalFunctions.IsFC4A(GlobalFunctions.PLCType)) {
                bool libEnable = ReadOneBitOperand(Enums.EnumOperandTypes.DataRegister, 8005, USER_COM_ERR_15);
                if (libEnable) {
                    ClearErrorData();
                }
            }
        }

        /// <summary>
        /// Builds a date-time string from the seven DT bytes: year (two digits), month, day, day of
        /// week, hour, minute and second. It returns false and an empty string when the DT read
        /// fails.
        /// </summary>
        private bool ReadCalendarClock(out string dateTime) {
            List<byte> dtList = new List<byte>();
            dateTime = string.Empty;
            if (m_DeviceMemory.ReadNWord(Enums.EnumOperandTypes.DT, 0, 7, dtList)) {
                // 補正された年月日と時刻を取得
                string dateTimeString;
                // Two candidate strings are built that differ only in the century prefix: 19 or
                // 20.
                string dateTimeStringNotAp = "19" + dtList[0].ToString("00") + "/" + dtList[1].ToString("00") + "/" + dtList[2].ToString("00") + " " + dtList[4].ToString() + ":" + dtList[5].ToString() + ":" + dtList[6].ToString();
                string dateTimeStringAp = "20" + dtList[0].ToString("00") + "/" + dtList[1].ToString("00") + "/" + dtList[2].ToString("00") + " " + dtList[4].ToString() + ":" + dtList[5].ToString() + ":" + dtList[6].ToString();

                // The century is chosen by the stored day of week. If the 19xx date falls on that
                // weekday, using DayOfWeek numbering with Sunday as 0, the 19xx string is kept;
                // otherwise the 20xx string is used. For example, year byte 24 for May 10 gives
                // 1924-05-10, a Saturday (6); unless the stored weekday is 6, 2024 is chosen.
                DateTime dtCheckNotAp = System.Convert.ToDateTime(dateTimeStringNotAp);
                if (Convert.ToInt32(dtCheckNotAp.DayOfWeek) == System.Convert.ToInt32(dtList[3].ToString())) {
                    dateTimeString = dateTimeStringNotAp;
                } else {
                    dateTimeString = dateTimeStringAp;
                }

                // The chosen string is parsed again and then formatted with the system's date and
                // time format strings, so the output follows those settings rather than the fixed
                // yyyy/MM/dd form used for parsing.
                DateTime dt = DateTime.Parse(dateTimeString);

                string shortDateFormatString = dt.ToString(GlobalFunctions.GetSystemDateFormat());
                string time24FormatString = dt.ToString(GlobalFunctions.SetSystemTimeFormat());


                dateTime = (shortDateFormatString + " " + time24FormatString);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the current and maximum scan times from D8023 and D8024. Both outputs start at 0,
        /// so they are assigned even when the method returns false because the simulator is in Run
        /// or a read throws.
        /// </summary>
        private bool ReadScanTime(out ushort a_current, out ushort a_max) {
            a_current = 0;
            a_max = 0;
            if (Globals.Enums.EnumPLCState.Run == PLCState) {

                return false;
            }
            lock (syncObjectExecution) {
                bool result = true;
                try {
                    a_current = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, 8023), "D8023");
                    a_max = GlobalFunctions.GetWordValue(m_DeviceMemory.ReadWord(Globals.Enums.EnumOperandTypes.DataRegister, 8024), "D8024");
                } catch {
                    result = false;
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the type code for the PLC type the m_IPLC object reports. The fixed code 48 is
        /// used in Run and when the lookup throws.
        /// </summary>
        private uint GetPlcTypeCode() {
            if (Globals.Enums.EnumPLCState.Run == PLCState) {
                return 48u;
            }
            lock (syncObjectExecution) {
                uint typeCode;
                try {
                    typeCode = (uint)GlobalFunctions.GetPLCExtensionTypeCode(m_IPLC.GetPLCType());
                } catch {
                    typeCode = 48u;
                }
                return typeCode;
            }
        }

        /// <summary>
        /// Clears every value of one operand type, mapping the single character to a type through
        /// GetOperandType. It returns false in Run or if the mapping or the clear throws.
        /// </summary>
        public bool ClearOperandData(char type) {
            if (Globals.Enums.EnumPLCState.Run == PLCState) {
                return false;
            }
            lock (syncObjectExecution) {
                bool result = true;
                try {
                    m_DeviceMemory.ClearOperandData(GlobalFunctions.GetOperandType(type.ToString()));
                } catch {
                    result = false;
                }
                return result;
            }

        }

        /// <summary>
        /// Unlike ClearOperandData, this has no run-state check and lets exceptions propagate. It
        /// only takes the lock.
        /// </summary>
        public void ClearAllOperandData() {
            lock (syncObjectExecution) {
                m_DeviceMemory.ClearAllOperandData();
            }
        }
        #endregion

        #region Implement Member
        /// <summary>
        /// Reading and writing go straight through to the watchdog timer's preset.
        /// </summary>
        public int WatchDogPreset { get { return watchDogTimer.GetPreset(); } set { watchDogTimer.SetPreset(value); } }
        public Timer WatchDogTimer { get { return watchDogTimer; } }
        #endregion

        /// <summary>
        /// Resets the watchdog timer that WatchDogTimer exposes.
        /// </summary>
        public void ResetWatchDogTimer() {
            watchDogTimer.Reset();
        }
    }
}
