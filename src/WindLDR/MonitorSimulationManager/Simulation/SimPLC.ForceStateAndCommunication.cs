/*
 * Simulates a PLC's status queries and serial communication. GetFirmwareVersion returns a fixed
 * value for each PLC type. GetForceStatus, SuspendForce and RestartForce share the forceSuspended
 * flag under syncObjectIO. ProcessCommunication runs on a timer: it passes web-editor bytes and
 * port bytes through CommunicateMaintenance or the user protocol, then signals the matching event
 * when a reply is ready. On each pass UpdateControlSignalStatus mirrors the DSR, DTR and RTS
 * states into link data registers. ProcessOneBitWriteData checks a one-bit write frame step by
 * step, writes the bit and builds either an acknowledge frame or an error frame.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;



namespace WindLDR.MonitorSimulationManager.Simulation
{
    public partial class SimPLC : PLC
    {
        /// <summary>
        /// Returns 0 when the simulator is not connected or the PLC type is not listed. Otherwise
        /// it returns a fixed constant for the type reported by m_IPLC. The switch runs under
        /// syncObjectExecution. Any exception is swallowed, and the value assigned so far is
        /// returned, which is 0 if GetPLCType itself throws.
        /// </summary>
        private int GetFirmwareVersion()
        {
            // This check runs before the lock is taken, so a disconnected simulator returns
            // without waiting on syncObjectExecution.
            if (PLCState == EnumPLCState.NOT_CONNECTED)
                return 0;

            lock (syncObjectExecution)
            {
                // there are FP-X Type, therefore numeration is according with Firmware Version Format
                int firmwareVersion = 0;
                try
                {
                    switch (m_IPLC.GetPLCType())
                    {
                        case EnumPLCTypes.FP0:
                            firmwareVersion = 200;
                            break;
                        case EnumPLCTypes.FP0_C14_FRONT_COMM:
                        case EnumPLCTypes.FP0_C16_REAR_COMM:
                        case EnumPLCTypes.FP0_C32_FRONT_COMM:
                        case EnumPLCTypes.FP0_C16_REAR_RELAY:
                            firmwareVersion = 516;
                            break;
                        case EnumPLCTypes.FP0R_C10_REAR_RELAY:
                        case EnumPLCTypes.FP0R_C16_REAR_RELAY:
                            firmwareVersion = 515;
                            break;
                        case EnumPLCTypes.FP_X_C14_REAR_AVR:
                        case EnumPLCTypes.FP_X_C30R:
                        case EnumPLCTypes.FP_X_C30T:
                        case EnumPLCTypes.FP_X_C60T:
                        case EnumPLCTypes.FP_X0_C30R:
                            firmwareVersion = 528;
                            break;
                        case EnumPLCTypes.FP_SIGMA:
                            // 0x100 is 256 in decimal.
                            firmwareVersion = 0x100;
                            break;
                        case EnumPLCTypes.FP_SIGMA_HIGH_SPEED_C30T:
                            // Parsing "110" as base 16 gives 272, the same as the literal 0x110.
                            firmwareVersion = Convert.ToUInt16("110", 16);
                            break;
                        case EnumPLCTypes.FP_SIGMA_C14R:
                        case EnumPLCTypes.FP_SIGMA_C30R:
                        case EnumPLCTypes.FP_SIGMA_C30T:
                        case EnumPLCTypes.FP_SIGMA_C60T:
                        case EnumPLCTypes.FP_SIGMA_TEMP_CTRL_C14R:
                        case EnumPLCTypes.FP_SIGMA_TEMP_CTRL_C30R:
                        case EnumPLCTypes.FP_SIGMA_TEMP_CTRL_C30T:
                        case EnumPLCTypes.FP_SIGMA_TEMP_CTRL_C60T:
                        case EnumPLCTypes.FP_SIGMA_TEMP_CTRL_HIGH_SPEED_C30T:
                        case EnumPLCTypes.FP_SIGMA_POSITION_CTRL_C30:
                        case EnumPLCTypes.FP_SIGMA_POSITION_CTRL_C60:
                        case EnumPLCTypes.FP_SIGMA_POSITION_CTRL_C14_DRV:
                        case EnumPLCTypes.FP_SIGMA_POSITION_CTRL_C30_DRV:
                        case EnumPLCTypes.FP_SIGMA_POSITION_CTRL_C60_DRV:
                        case EnumPLCTypes.FP_SIGMA_ADV_HIGH_SPEED_POSITION_CTRL_C30:
                            // Parsing "100" as base 16 gives 256, the same value the plain
                            // FP_SIGMA case assigns as 0x100.
                            firmwareVersion = Convert.ToUInt16("100", 16);
                            break;
                        // Undefined and FPWEB2 are listed only to share the default result of 0.
                        case EnumPLCTypes.Undefined:
                        case EnumPLCTypes.FPWEB2:
                        default:
                            firmwareVersion = 0;
                            break;
                    }
                }
                catch { }
                return firmwareVersion;
            }
        }

        /// <summary>
        /// Looks ahead one slot from instructionIndex without moving it. It returns null when the
        /// current instruction is the last one. For example, with Count 5 and instructionIndex 4,
        /// the check 5 &gt;= 5 holds and null is returned.
        /// </summary>
        public InstructionImpl GetNextInstruction()
        {
            if (this.instructionIndex + 1 >= this.m_lstInstructionImpl.Count)
                return null;
            else
                return this.m_lstInstructionImpl[this.instructionIndex + 1];
        }

        /// <summary>
        /// Scans linearly from index 0 and returns the position of the first instruction that
        /// reports the label. If the label is defined more than once, the earliest index wins. It
        /// returns -1 when no instruction carries the label.
        /// </summary>
        public int GetLabelAddress(int labelNumber)
        {
            for (int i = 0; i < this.m_lstInstructionImpl.Count; i++)
            {
                if (this.m_lstInstructionImpl[i].IsLabelPresent(this, labelNumber))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Only IDs 0 and 1 store the register. Any other ID is ignored without error, and the
        /// previously stored ranges stay as they were.
        /// </summary>
        public void SetExDataRegisterPresetRange(int ID, SimulatorExDataRegister exDataRegister)
        {
            if (ID == 0)
            {
                exDataRegisterPresetRange1 = exDataRegister;
            }
            else if (ID == 1)
            {
                exDataRegisterPresetRange2 = exDataRegister;
            }
        }

        /// <summary>
        /// シミュレーション(SimPLC)の初期化プロセス
        /// パネルコンフィグレータからデータを受け取る前の初期化です。
        /// </summary>
        public void InitializeFIFOInformation()
        {
            // Every slot gets its own FIFOInfo instance, so after this runs, GetFIFOInformation
            // hands out real objects rather than null entries.
            this.fifoInformation = new FIFOInfo[USER_COM_ERR_10];
            for (int i = 0; i < USER_COM_ERR_10; i++)
            {
                this.fifoInformation[i] = new FIFOInfo();
            }
        }

        /// <summary>
        /// GetFIFOInformation
        /// </summary>
        /// <param name="ID">FIFO ID (0-9)</param>
        /// <returns>FIFO information, or null when the ID is out of range</returns>
        public FIFOInfo GetFIFOInformation(int ID)
        {
            // Only IDs 0 through 9 are accepted. InitializeFIFOInformation must have run first, or
            // fifoInformation is unset when it is indexed.
            if (ID < 0 || ID > 9)
                return null;
            return this.fifoInformation[ID];
        }

        /// <summary>
        /// ClearTemporaryDevice
        /// 一時デバイスをクリアする
        /// </summary>
        public void ClearTemporaryDevice()
        {
            // Delegates to the device memory, which owns the temporary devices.
            this.m_DeviceMemory.ClearTemporaryDevice();
        }

        /// <summary>
        /// ChangeLEDStatus
        /// </summary>
        private void ChangeLEDStatus()
        {
            // STAT LEDのチェック
            if (PLCTypeDependentFunctionality.Instance.SupportsSTATLEDOfStatusBarForSimulationMode())
            {
                // System relay bit 8010 drives m_bStatusLED only for PLC types that support the
                // STAT LED in simulation. For other types the field keeps whatever value it had.
                if (m_DeviceMemory.ReadBit(EnumOperandTypes.SystemRelay, 8010))
                {
                    m_bStatusLED = true;
                }
                else
                {
                    m_bStatusLED = false;
                }
            }


        }

        /// <summary>
        /// GetForceStatus
        /// 強制入力/強制出力動作中か判定する。
        /// </summary>
        /// <param name="status">"状態"</param>
        /// <returns>
        /// true: OK
        /// false: NG
        /// </returns>
        public bool GetForceStatus(out int status)
        {
            // status is set to 0 when no I/O is forced, 1 when I/O is forced and active, and 2
            // when I/O is forced but suspended. The method always returns true. It shares the
            // syncObjectIO lock with SuspendForce and RestartForce, so it reads a consistent flag.
            lock (this.syncObjectIO)
            {
                if (m_DeviceMemory.IsIOForced())
                {
                    if (this.forceSuspended)
                    {
                        status = 2;
                    }
                    else
                    {
                        status = 1;
                    }
                }
                else
                {
                    status = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// SuspendForce
        /// 強制をSUSPENDする。
        /// </summary>
        /// <returns>
        /// true: OK
        /// false: NG
        /// </returns>
        public bool SuspendForce()
        {
            lock (this.syncObjectIO)
            {
                // Only the flag changes. Forced I/O stays registered in device memory, so
                // GetForceStatus reports 2 until RestartForce clears the flag.
                this.forceSuspended = true;
                return true;
            }
        }

        /// <summary>
        /// RestartForce
        /// 強制をRESTARTする。
        /// </summary>
        /// <returns>
        /// true: OK
        /// false: NG
        /// </returns>
        public bool RestartForce()
        {
            lock (this.syncObjectIO)
            {
                // Clears the suspension. If I/O is still forced, GetForceStatus reports 1 again.
                this.forceSuspended = false;
                return true;
            }
        }

        #region シミュレータロジック

        /// <summary>
        /// GetCommunicationProtocolType
        /// Get communication protocol type
        /// </summary>
        public int GetCommunicationProtocolType()
        {
            // The result is 0 for MEWTOCOL, 1 for user communication and 2 for anything else. For
            // FC3A the txdRxdForOpenNet entry of the simulated port decides between 0 and 1. Other
            // types read byte 3 of the port's communication setting: 0 gives 0, 16 gives 1, and
            // any other value, or a missing setting, gives 2. ProcessCommunication stops
            // processing when it sees 2.
            if (this.IsFc3a())
            {
                if (this.txdRxdForOpenNet[this.simulatePortNo])
                    return 1; // UserCommunication
                else
                    return 0; // MEWTOCOL
            }
            else
            {
                byte[] sdata = this.m_FunctionAreaSettings.GetCommunicationSetting(this.simulatePortNo);
                if (sdata == null)
                {
                    return 2;
                }
                switch (sdata[3])
                {
                    case 0:
                        return 0;
                    case 16:
                        return 1;
                    default:
                        return 2;
                }
            }
        }

        /// <summary>
        /// GetDSRStatusAndSetting
        /// Get DSR status and setting
        /// </summary>
        /// <param name="DSR">DSR</param>
        /// <param name="dsrSetting">DSR setting</param>
        private void GetDSRStatusAndSetting(ref bool DSR, ref ushort dsrSetting)
        {
            // Ports 1–5 share one status word at 8104 (2 bits per port) and one setting word at
            // 8105 (3 bits per port), with port 1 in the lowest bits. For port 3, bitPos is 2, so
            // status = (word >> 4) & 3 and DSR is bit 0 of that field, while setting = (word >> 6)
            // & 7.
            if (this.simulatePortNo >= 1 && this.simulatePortNo <= 5)
            {
                // DSR状態フラグのビット位置（Port1が最下位）
                int bitPosDsrStatus = this.simulatePortNo - 1;
                string device;

                // Read DSR status
                device = "D" + 8104.ToString();
                ushort temp_num_1 = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.LinkDataRegisterPcToPlc, 8104), device);
                // Masking with 3 keeps only this port's 2-bit field after the shift. Only its low
                // bit is used for DSR.
                ushort dsrStatus = (ushort)((temp_num_1 >> (bitPosDsrStatus * 2)) & 3);
                DSR = ((dsrStatus & 1) != 0);

                // Read DSR setting
                device = "D" + 8105.ToString();
                ushort temp_num_2 = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.LinkDataRegisterPcToPlc, 8105), device);
                dsrSetting = (ushort)((temp_num_2 >> (bitPosDsrStatus * 3)) & 7);
            }
            else if (this.simulatePortNo == 6)
            {
                // Read DSR status
                string device;

                device = "D" + 8204.ToString();
                ushort temp_num_1 = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.LinkDataRegisterPcToPlc, 8204), device);
                DSR = ((temp_num_1 & 1) != 0);

                // Read DSR setting
                device = "D" + 8205.ToString();
                dsrSetting = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.LinkDataRegisterPcToPlc, 8205), device);
            }
            else
            {
                // PORT 0
                dsrSetting = 0;
            }
        }

        /// <summary>
        /// GetNumberOfActiveRxd
        /// Get Active Rxd List count
        /// </summary>
        /// <returns>count of active rxd</returns>
        public int GetNumberOfActiveRxd()
        {
            return this.activeRxdList.Count;
        }

        /// <summary>
        /// GetDTRSetting
        /// Get DTR setting
        /// </summary>
        /// <returns>DTR setting</returns>
        private int GetDTRSetting()
        {
            ushort dtrSetting;
            // Ports 1–5 pack a 2-bit DTR setting per port into word 8106. Port 3, for example,
            // gives (word >> 4) & 3. Port 6 uses the low 2 bits of 8206, and every other port gets
            // 0.
            if (this.simulatePortNo >= 1 && this.simulatePortNo <= 5)
            {
                int bitPosDtrSetting = this.simulatePortNo - 1;
                string device;

                device = "D" + 8106.ToString();
                ushort temp_num = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.LinkDataRegisterPcToPlc, 8106), device);
                dtrSetting = (ushort)((temp_num >> (bitPosDtrSetting * 2)) & 3);
            }
            else if (this.simulatePortNo == 6)
            {
                string device;
                device = "D" + 8206.ToString();
                ushort temp_num = GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.LinkDataRegisterPcToPlc, 8206), device);
                dtrSetting = (ushort)(temp_num & 3);
            }
            else
                dtrSetting = 0;
            return dtrSetting;
        }
        /// <summary>
        /// Works out the DSR, DTR and RTS states for the simulated port. In CommunicationMode 1 it
        /// also drives the real serial lines. It then writes the states into a link register word
        /// so ladder code can read them. DSR comes from the serial port in mode 1 and from the link
        /// registers otherwise. Because GetDSRStatusAndSetting leaves DSR alone for port 0, port 0
        /// keeps the default of true.
        /// </summary>
        private void UpdateControlSignalStatus(bool running)
        {
            bool dsrStatus = true;
            if (1 == this.CommunicationMode)
            {
                dsrStatus = this.simSerialConnection.IsDSRSet();
            }
            else
            {
                ushort dsrSetting = 0;
                // The setting output is not used here. The call is made only to obtain the DSR
                // bit.
                this.GetDSRStatusAndSetting(ref dsrStatus, ref dsrSetting);
            }

            bool dtrStatus = false;
            // MEWTOCOL always reports DTR on. User communication depends on the run state and the
            // port's DTR setting. Protocol type 2 leaves DTR off.
            if (this.GetCommunicationProtocolType() == 0)
            {
                // シミュレータがOFFLINE中またはRUNモード中は常にTXD可能
                dtrStatus = true;
            }
            else if (this.GetCommunicationProtocolType() == 1)
            {
                if (running)
                {
                    // Setting 1 forces DTR off. Setting 2 raises DTR only while at least one
                    // receive is active in activeRxdList. Setting 0 and any unknown value keep DTR
                    // on.
                    switch (this.GetDTRSetting())
                    {
                        case 0:
                        default:
                            dtrStatus = true;
                            break;
                        case 1:
                            dtrStatus = false;
                            break;
                        case 2:
                            dtrStatus = (0 < this.GetNumberOfActiveRxd());
                            break;
                    }
                }
                else
                {
                    dtrStatus = false;
                }
            }

            if (1 == this.CommunicationMode)
            {
                if (dtrStatus)
                    this.simSerialConnection.SetDTR();
                else
                    this.simSerialConnection.ClearDTR();
            }

            // RTS is always on. The branch below therefore always calls SetRTS in mode 1.
            bool rtsStatus = true;
            if (1 == this.CommunicationMode)
            {
                if (rtsStatus)
                    this.simSerialConnection.SetRTS();
                else
                    this.simSerialConnection.ClearRTS();
            }

            // The packed layout is bit 0 = DSR and bit 1 = DTR. For FC3A the value is shifted up
            // one bit so that bit 0 = RTS, bit 1 = DSR and bit 2 = DTR. For example, FC3A with all
            // three on gives 0b111 = 7.
            ushort temp_num = 0;
            if (dsrStatus)
                temp_num |= 1;
            if (dtrStatus)
                temp_num |= 2;
            if (this.IsFc3a())
            {
                temp_num <<= 1;
                if (rtsStatus)
                    temp_num |= 1;
            }
            // The target word depends on port and type. FC3A port 0 writes 8204, FC3A port 1
            // writes 8304, other ports 1–5 write 8104 shifted by (port-1)*2, and port 6 writes
            // 8204. A non-FC3A port 0 gets no write. For example, port 3 on a non-FC3A with DSR on
            // and DTR off gives 1 << 4 = 16, written to 8104.
            int deviceAddress = -1;
            switch (this.simulatePortNo)
            {
                case 0:
                    if (this.IsFc3a())
                        deviceAddress = 8204;
                    break;
                case 1:
                    if (this.IsFc3a())
                    {
                        deviceAddress = 8304;
                    }
                    else
                    {
                        deviceAddress = 8104;
                        temp_num <<= ((this.simulatePortNo - 1) * 2);
                    }
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                    deviceAddress = 8104;
                    temp_num <<= ((this.simulatePortNo - 1) * 2);
                    break;
                case 6:
                    deviceAddress = 8204;
                    break;
            }
            // The value is written as a whole word, holding only this port's bits.
            if (0 <= deviceAddress)
            {
                this.WriteWordOperand(EnumOperandTypes.LinkDataRegisterPcToPlc, deviceAddress, temp_num);
            }
        }

        /// <summary>
        /// PutCommunicationData
        /// </summary>
        public void PutCommunicationData(int num, byte[] data)
        {
            // The event is reset before anything else, so a thread waiting on communicationEvent
            // blocks until ProcessCommunication produces a reply to the new bytes. On a disabled
            // port the bytes are dropped, but the reset still happens. The first num bytes of data
            // are appended to receivedData. A num larger than data.Length throws.
            communicationEvent.Reset();
            if (this.m_FunctionAreaSettings.IsEnablePort(this.simulatePortNo) == false)
            {
                return;
            }
            for (int i = 0; i < num; i++)
            {
                receivedData.Add(data[i]);
            }
        }

        /// <summary>
        /// Bytes accumulate in webPageEditorData until the next timed ProcessCommunication pass.
        /// The operand size given with the most recent call is the one used for that pass.
        /// </summary>
        public void PutWebPageEditorData(byte[] data, int operandSize = 4)
        {
            webPageEditorEvent.Reset();
            webPageEditorData.AddRange(data);
            webPageEditorOperandSize = operandSize;
        }

        /// <summary>
        /// Rate-limited by timerForProcessCommunication: calls before the timer expires return at
        /// once. The web-editor queue is processed first on every pass, with port -1, whether or
        /// not the simulated port is enabled. A non-null reply is published through
        /// webPageEditorEvent.
        /// </summary>
        private void ProcessCommunication(bool running)
        {
            if (!timerForProcessCommunication.IsTimeUp())
            {
                return;
            }
            this.timerForProcessCommunication.Reset();
            webPageEditorReply = CommunicateMaintenance(webPageEditorData, webPageEditorQueue, -1, webPageEditorOperandSize);
            if (webPageEditorReply != null)
            {
                webPageEditorEvent.Set();
            }


            // Control signals are refreshed before the protocol check, so DSR, DTR and RTS are
            // still written when the protocol type is 2.
            if (this.m_FunctionAreaSettings.IsEnablePort(this.simulatePortNo) == true)
            {
                this.UpdateControlSignalStatus(running);
                int communicationProtocolType = this.GetCommunicationProtocolType();
                if (0 != communicationProtocolType &&
                    1 != communicationProtocolType)
                {
                    return;
                }
                if (1 == this.CommunicationMode)
                {
                    //--------------------------------------
                    //受信処理
                    //--------------------------------------
                    byte[] bytBuf = new byte[512];
                    // At most 256 bytes are read per pass into a 512-byte buffer. Received bytes
                    // go through PutCommunicationData, which also resets communicationEvent before
                    // this pass produces a reply.
                    int rxLen = this.simSerialConnection.Read(ref bytBuf, 256);
                    if (rxLen > 0)
                    {
                        // Received a commmand and process it
                        this.PutCommunicationData(rxLen, bytBuf);
                    }
                }
                switch (communicationProtocolType)
                {
                    case 0:
                        //--------------------------------------
                        //受信データがある場合は、MEWTOCOL
                        //で受信データ処理
                        //--------------------------------------
                        replyCommandToMain = CommunicateMaintenance(receivedData, communicationQueue, simulatePortNo, 4);
                        if (replyCommandToMain != null)
                        {
                            communicationEvent.Set();
                        }
                        break;
                    case 1:
                        //--------------------------------------
                        //受信データがある場合は、USER通信
                        //で受信データ処理
                        //--------------------------------------
                        this.CommunicateUserProtocol();
                        break;
                }
            }
        }

        /// <summary>
        /// PutCommunicationLogData
        /// </summary>
        private void PutCommunicationLogData(SerialData data)
        {
            // Keeps at most 100 entries. Adding the 101st removes the oldest, so the list holds
            // the most recent traffic in arrival order. When logging is disabled nothing is stored
            // and the callback is not invoked.
            if (!this.loggingEnabled)
            {
                return;
            }
            this.communicationLog.Add(data);
            if (this.communicationLog.Count > 100)
            {
                this.communicationLog.RemoveAt(0);
            }
            // Update the simulator status
            if (this.updateSerialPortMonitorDlg != null)
            {
                this.updateSerialPortMonitorDlg(data);
            }
        }

        #region MewtocolOverUsb用

        /// <summary>
        /// GetSimulatorState
        /// </summary>
        private EnumPLCState GetSimulatorState()
        {
            // Reads the state under syncObjectExecution, the same lock GetFirmwareVersion holds,
            // so the read cannot overlap that section.
            lock (syncObjectExecution)
            {
                return m_ePLCState;
            }
        }

        /// <summary>
        /// リードステータス情報コマンドを実行
        /// </summary>
        /// <param name="buf">バッファ</param>
        /// <returns>処理結果</returns>
        bool ReadStatus(byte[] buf)
        {

            // Fills buf with the status reply as ASCII characters. buf[0] is '1' in Run and '0'
            // otherwise, buf[1] is '1' when timers or counters changed, buf[2] is '0', and buf[3]
            // is the PLC type code cast to a byte. Bytes 4–7 hold the two crcCode bytes and bytes
            // 8–39 the sixteen sumCheck bytes, each as two uppercase hex characters. buf therefore
            // needs at least 40 bytes. A shorter buffer throws inside the try, and the method
            // returns false after a partial fill.
            bool bRes = false;

            lock (this)
            {
                // Returns false without touching buf when not connected. The lock on this is
                // already held, and GetSimulatorState takes syncObjectExecution inside it.
                if (GetSimulatorState() == EnumPLCState.NOT_CONNECTED) return false;

                try
                {
                    if (m_ePLCState == EnumPLCState.Run)
                    {
                        buf[0] = 0x31;
                    }
                    else
                    {
                        buf[0] = 0x30;
                    }

                    if (IsTimCntChanged())
                    {
                        buf[1] = 0x31;
                    }
                    else
                    {
                        buf[1] = 0x30;
                    }

                    buf[2] = 0x30;
                    buf[3] = (byte)GetPlcTypeCode();

                    string s;

                    for (int i = 0; i < 2; i++)
                    {
                        // Each byte becomes two hex digits. For example, 0x3A gives buf[4] = '3'
                        // and buf[5] = 'A'.
                        s = String.Format("{0:X2}", crcCode[i]);
                        buf[i * 2 + 4] = (byte)s[0];
                        buf[i * 2 + 5] = (byte)s[1];
                    }

                    for (int i = 0; i < 16; i++)
                    {
                        s = String.Format("{0:X2}", sumCheck[i]);
                        buf[i * 2 + 8] = (byte)s[0];
                        buf[i * 2 + 9] = (byte)s[1];
                    }

                    bRes = true;
                }
                catch
                {
                    bRes = false;
                }
            }

            return bRes;
        }

        #endregion MewtocolOverUsb用

        #endregion シミュレータロジック

        #region Private Methods

        /// <summary>
        /// Returns an array the same length as buffer, holding the bytes from offset onward at the
        /// front and zeros in the rest. For example, with length 10 and offset 3, data[0..6] =
        /// buffer[3..9] and data[7..9] = 0. An offset larger than the length throws.
        /// </summary>
        private byte[] GetZeroIndexedData(byte[] buffer, int offset)
        {
            byte[] data = new byte[buffer.Length];
            System.Array.Copy(buffer, offset, data, 0, buffer.Length - offset);
            return data;
        }

        /// <summary>
        /// The match is case-sensitive. Upper-case letters and the listed lower-case binary
        /// variants count as multi-byte read or write commands.
        /// </summary>
        private bool IsNByteReadWriteCommand(char cmd)
        {
            switch (cmd)
            {
                case 'A':
                case 'C':
                case 'D':
                case 'L':
                case 'M':
                case 'R':
                case 'T':
                case 'W':
                case 'X':
                case 'Y':
                case 'c': // Read Binary Type
                case 'k': // Read NB Binary Type
                case 'l': // Write NB Binary Type
                case 't': // Write Binary
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Covers the one-bit command characters. Several of them, such as 'a', 'm', 'o', 'r', 'x',
        /// 'y' and '.', are the ones ProcessOneBitWriteData handles.
        /// </summary>
        private bool IsOneBitReadWriteCommand(char cmd)
        {
            switch (cmd)
            {
                case '.': // ON / OFF READ
                case 'a': // ON / OFF BIT Multi
                case 'd': // Set Data Area Contact Info
                case 'e': // Read Set Contact Info
                case 'm':
                case 'o':
                case 'r':
                case 'x':
                case 'y':
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only 'Q' qualifies.
        /// </summary>
        private bool IsConfirmTimerCounterPresetCommand(char cmd)
        {
            if (cmd == 'Q')
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only '_' and '`' qualify.
        /// </summary>
        private bool IsReadNTimerCounterCommand(char cmd)
        {
            if ((cmd == '_') || (cmd == '`'))
                return true;
            else
                return false;
        }

        /// <summary>
        /// rcvBuff[5] selects the command. The frame then passes through a chain of checks: length,
        /// BCC, address characters, operand range and data character. The first failing check's
        /// error frame is returned. Passing every check writes the bit and returns a 7-byte
        /// acknowledge frame. A command it does not handle, or a frame that is too short, leaves
        /// the result null.
        /// </summary>
        private byte[] ProcessOneBitWriteData(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] txBuff = null;
            String stmp;
            // デバイスアドレスの種類（デバイスアドレスの頭文字）
            char cCmdType;
            int rcvByteNum = rcvBuff.Length;

            cCmdType = Convert.ToChar(rcvBuff[5]);

            switch (cCmdType)
            {
                case 'a':// ＯＮＯＦＦビットＭＵＬＴＩ書込み
                case 'm':
                case 'o':
                case 'r':
                case 'x':
                case 'y':
                         // ﾌﾗｸﾞ ﾚｼﾞｽﾀ番号ｵﾌｾｯﾄ 個数 (ﾃﾞｰﾀ) BCC
                    if (rcvByteNum >= 10 + operandSize)
                    {// フレームサイズチェック
                        // The BCC check covers the first 7 + operandSize bytes. A null result
                        // means the checksum matched and processing continues.
                        txBuff = CheckBCC(rcvBuff, 7 + this.operandSize, revDevNo);
                        if (null == txBuff)
                        {	// チェックサムエラーなし
                            string bitString = String.Empty;
                            byte[] tmpRcvBuff = new byte[rcvBuff.Length];
                            System.Array.Copy(rcvBuff, 6, tmpRcvBuff, 0, rcvBuff.Length - 6);

                            // 'a' carries its address in hex, while the other letters carry
                            // decimal digits, so the address check uses the matching radix.
                            int radix = (rcvBuff[5] == 0x61) ? 16 : 10; // 0x61 = 'a'

                            txBuff = CheckASCII(tmpRcvBuff, this.operandSize, revDevNo, radix, 0);
                            if (null == txBuff)
                            {
                                // ASCIIエラーなし
                                byte[] reqDev = new byte[9];
                                // For 'a' the hex address is converted to a number and renamed as
                                // an M operand with five digits. For example, "000A" with
                                // operandSize 4 gives 10 and then "M00010".
                                if (rcvBuff[5] == 0x61)
                                {
                                    System.Array.Copy(rcvBuff, 6, reqDev, 0, this.operandSize);
                                    bitString = GlobalFunctions.ByteArrayToString(reqDev);
                                    int bizNo = GlobalFunctions.HexToInt(bitString);
                                    bitString = String.Format("M{0:d5}", bizNo);
                                }
                                else
                                {
                                    // For other commands the type letter and the address digits
                                    // are copied together, so the frame text itself names the
                                    // operand.
                                    System.Array.Copy(rcvBuff, 5, reqDev, 0, 1 + this.operandSize);
                                    bitString = GlobalFunctions.ByteArrayToString(reqDev);
                                }

                                if (Convert.ToChar(rcvBuff[5]).Equals('o'))
                                {
                                    bitString = DecodeLinkRegister(reqDev);
                                }

                                MonitorOperand monitorOperand = new MonitorOperand(bitString);

                                char rangeCheckType = Convert.ToChar(rcvBuff[5]);
                                // This is the last address character. For x, y, m and o, a final
                                // digit of '8' or '9' is rejected as out of range. 'a' is not
                                // subject to this check.
                                char operandTypeBit = Convert.ToChar(rcvBuff[5 + this.operandSize]);

                                // The range is checked against FPWEB2 limits whatever PLC type is
                                // being simulated. A failure returns the E1 range error frame.
                                if (!monitorOperand.IsValidOperandRange(EnumDataTypes.AllDataTypes, 0, EnumPLCTypes.FPWEB2)
                                    || (rangeCheckType.Equals('x') && operandTypeBit >= '8')
                                    || (rangeCheckType.Equals('y') && operandTypeBit >= '8')
                                    || (rangeCheckType.Equals('m') && operandTypeBit >= '8')
                                    || (rangeCheckType.Equals('o') && operandTypeBit >= '8'))
                                {
                                    // 割り当て先がオペランド最大値を超えた場合、デバイスレンジ外エラー(E1)を返す。
                                    txBuff = SetOperandVailedError(revDevNo);
                                }
                                else
                                {
                                    // 書き込みデータ(Bit)がBinaryTypeであることをCheckし、書込む
                                    byte[] bitbuf = new byte[2] { rcvBuff[6 + this.operandSize], 0 };
                                    // BinaryCheck
                                    txBuff = CheckASCII(bitbuf, 1, revDevNo, 16, 0);
                                    if (null == txBuff)
                                    {
                                        // ASCIIエラーなし
                                        int targetdata;
                                        targetdata = Convert.ToInt32(GlobalFunctions.ByteArrayToString(bitbuf));

                                        // DataRegister operands use the overload that takes a bit
                                        // number, so a single bit inside the word is written.
                                        // Other operands are written as a whole bit.
                                        if (monitorOperand.OperandType == EnumOperandTypes.DataRegister)
                                        {
                                            this.WriteOneBitOperand(monitorOperand.GetTimCntType(EnumOperandTypes.TemporaryInternalRelay),
                                                    monitorOperand.AllocationNumber, targetdata != 0, monitorOperand.BitNumber);
                                        }
                                        else
                                        {
                                            this.WriteOneBitOperand(monitorOperand.GetTimCntType(EnumOperandTypes.TemporaryInternalRelay),
                                                monitorOperand.AllocationNumber, targetdata != 0);
                                        }

                                        // The acknowledge frame is 0x06, the two device-number
                                        // bytes echoed back, '0', two hex BCC characters, and a
                                        // trailing carriage return (0x0D).
                                        int bix = 0;
                                        txBuff = new byte[7];
                                        // レスポンス部
                                        txBuff[bix++] = 0x06;
                                        txBuff[bix++] = revDevNo[0];
                                        txBuff[bix++] = revDevNo[1];
                                        txBuff[bix++] = 0x30;
                                        // BCC計算
                                        stmp = String.Format("{0:X2}", GlobalFunctions.CalculateBCC(txBuff, bix));
                                        txBuff[bix++] = (byte)stmp[0];
                                        txBuff[bix++] = (byte)stmp[1];
                                        txBuff[bix++] = 0x0D;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case '.':
                    // ﾌﾗｸﾞ ﾚｼﾞｽﾀ番号ｵﾌｾｯﾄ ﾋﾞｯﾄNO. (ﾃﾞｰﾀ) BCC
                    if (this.IsFc3a() || this.IsFc4a())
                    {
                        txBuff = SetCommandError(revDevNo);
                    }
                    else if (rcvByteNum >= 11 + this.operandSize)
                    {// フレームサイズチェック
                        // This frame carries one extra character compared with the other commands.
                        // It needs at least 11 + operandSize bytes, and its BCC covers the first 8
                        // + operandSize bytes.
                        txBuff = CheckBCC(rcvBuff, 8 + this.operandSize, revDevNo);
                        if (null == txBuff)
                        {	// チェックサムエラーなし
                            byte[] tmpRcvBuff = new byte[rcvBuff.Length];
                            System.Array.Copy(rcvBuff, 6, tmpRcvBuff, 0, rcvBuff.Length - 6);

                            txBuff = CheckASCII(tmpRcvBuff, this.operandSize, revDevNo, 16, 0);
                            if (null == txBuff)
                            {	// ASCIIエラーなし

                                tmpRcvBuff = new byte[rcvBuff.Length];
                                System.Array.Copy(rcvBuff, 6 + this.operandSize, tmpRcvBuff, 0, rcvBuff.Length - (6 + this.operandSize));

                                // Checks the two characters after the address, the bit number and
                                // the data, as hex.
                                txBuff = CheckASCII(tmpRcvBuff, 2, revDevNo, 16, 0);

                                if (null == txBuff)
                                {
                                    byte[] reqDev = new byte[this.operandSize + 1];
                                    System.Array.Copy(rcvBuff, 6, reqDev, 0, this.operandSize);

                                    byte[] targetbit = new byte[2];
                                    targetbit[0] = rcvBuff[6 + operandSize];
                                    byte[] tmpTargetBit = new byte[targetbit.Length];
                                    System.Array.Copy(targetbit, 0, tmpTargetBit, 0, targetbit.Length);
                                    tmpTargetBit[1] = 0;

                                    // The address and the single bit-number character are both
                                    // parsed as hex. For example, address "0064" with bit 'A'
                                    // gives 100 and 10, which forms "D00100.10".
                                    var firstNum = Convert.ToUInt32(GlobalFunctions.ByteArrayToString(reqDev), 16);
                                    var bitNum = Convert.ToUInt32(GlobalFunctions.ByteArrayToString(tmpTargetBit), 16);
                                    MonitorOperand monitorOperand = new MonitorOperand(String.Format("D{0:d5}.{1}", firstNum, bitNum));

                                    if (!monitorOperand.IsValidOperandRange(EnumDataTypes.AllDataTypes, 0, EnumPLCTypes.FPWEB2))
                                    {
                                        // 割り当て先がオペランド最大値を超えた場合、デバイスレンジ外エラー(E1)を返す。
                                        txBuff = SetOperandVailedError(revDevNo);
                                    }
                                    else
                                    {
                                        // 書き込みデータ(Bit)がBinaryTypeであることをCheckし、書込む
                                        byte[] tmp = new byte[2];
                                        // The data character is at 7 + operandSize, right after
                                        // the bit-number character.
                                        tmp[0] = rcvBuff[5 + this.operandSize + 2];
                                        // BinaryCheck
                                        txBuff = CheckASCII(tmp, 1, revDevNo, 16, 0);
                                        if (null == txBuff)
                                        {
                                            // Checkエラーなし
                                            int targetdata = Convert.ToInt32(GlobalFunctions.ByteArrayToString(tmp));
                                            // The bit is written into LinkDataRegisterPcToPlc at
                                            // the parsed number and bit, even though the operand
                                            // was named with D for the range check.
                                            WriteOneBitOperand(EnumOperandTypes.LinkDataRegisterPcToPlc, monitorOperand.AllocationNumber,
                                                targetdata != 0, monitorOperand.BitNumber);

                                            int bix = 0;
                                            txBuff = new byte[7];
                                            // レスポンス部
                                            txBuff[bix++] = 0x06;
                                            txBuff[bix++] = revDevNo[0];
                                            txBuff[bix++] = revDevNo[1];
                                            txBuff[bix++] = 0x30;
                                            // BCC計算
                                            stmp = String.Format("{0:X2}", GlobalFunctions.CalculateBCC(txBuff, bix));
                                            txBuff[bix++] = (byte)stmp[0];
                                            txBuff[bix++] = (byte)stmp[1];
                                            txBuff[bix++] = 0x0D;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            return txBuff;
        }

        #endregion Private Methods
    }
}
