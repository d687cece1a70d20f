/*
 * Runs a Modbus RTU style request/response exchange over the form's serial port and also drives
 * the periodic monitoring poll. SerialPortPortSend lets one sender at a time write a frame, then
 * polls status flags on the shared _serialPortSendInfo. The Received handler fills in those flags
 * as reply bytes arrive. Received frames that pass the checks are queued in _recEntityQue, and
 * AnalysisAll later checks them again and dispatches them. A one-shot timer calls
 * MonitorSendTimerCallback, which walks the slave addresses from AddrFrom to AddrTo and reads up
 * to three register blocks from each. MonitorPauseEvent and _isMonitorPause let callers pause and
 * resume this loop.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using BMS.Common;
using BMS.Entity;
using static BMS.Common.EnumObj;

namespace BMS.WinForm
{
    public partial class FrmIndex : Form
    {
        private void cmbxAdrShow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared combo box reports index -1, so nothing is parsed until a real item is
            // selected.
            if (cmbxAdrShow.SelectedIndex < 0) return;
            this.AddrShow = byte.Parse(cmbxAdrShow.SelectedItem?.ToString() ?? "");
        }
        #region 接收数据处理
        /// <summary>
        /// Matches the SerialPort.DataReceived handler, which runs on a worker thread rather than
        /// the UI thread. One reply can arrive over several events, so bytes build up in
        /// _surplusBytes until a whole frame is present. Each return before a frame is complete
        /// keeps the partial data for the next event.
        /// </summary>
        private void Received(object sender, SerialDataReceivedEventArgs e)
        {
            if (!CmmSerialPort.IsOpen) return;
            try
            {
                // Reads at most 1024 bytes per event into the reusable _readData buffer.
                int num = CmmSerialPort.Read(_readData, 0, 1024);//num 返回写入字节数组中的字节数。 如果当前无可从接收缓冲区中读取的字节，则返回 0。
                if (num < 1) return;
                // Seen by both WaitForFinish methods: the first byte of a reply ends their first,
                // shorter wait.
                _serialPortSendInfo.HasRecFirstByte = true;
                //将新数据追加到 _surplusBytes最后（也就是保留未处理的数据）
                byte[] bufferBytes = new byte[num];
                // Grows _surplusBytes by copying the old contents and then the new chunk after
                // them. Example: 3 bytes held plus 4 read gives a 7-byte buffer with the old bytes
                // first.
                Array.Copy(_readData, 0, bufferBytes, 0, num);
                byte[] surCopy = new byte[_surplusBytes.Length];
                Array.Copy(_surplusBytes, 0, surCopy, 0, _surplusBytes.Length);
                _surplusBytes = new byte[num + _surplusBytes.Length];
                Array.Copy(surCopy, 0, _surplusBytes, 0, surCopy.Length);
                Array.Copy(bufferBytes, 0, _surplusBytes, surCopy.Length, bufferBytes.Length);
                // Five bytes is the shortest frame handled here: address, function, one payload
                // byte and a two-byte CRC.
                if (_surplusBytes.Length < 5)
                {
                    return;
                }
                byte frameReceiveDeviceAddress = _surplusBytes[0];//地址码
                byte frameFuncCode = _surplusBytes[1];//功能码
                //当地址码与当前要求查询的地址码一致时
                if (frameReceiveDeviceAddress == _serialPortSendInfo.CmdAdr)
                {
                    // An error reply carries the request's function code with its high bit set,
                    // for example 0x83 for a failed 0x03 read. The byte after the function code is
                    // the error code.
                    if (frameFuncCode == _serialPortSendInfo.ResponseErrorCmd)
                    {
                        byte cmdReal = (byte)(frameFuncCode - 0X80);
                        // The CRC sits in the last two bytes with the low byte first. For example,
                        // trailing bytes 0x34 0x12 give 0x1234. It is compared with the CRC
                        // computed over every byte before it.
                        UInt16 calcCrc = (UInt16)(_surplusBytes[_surplusBytes.Length - 2] + (_surplusBytes[_surplusBytes.Length - 1] << 8));
                        bool bCRC = calcCrc == PubicMethod.GetCRC16_Calc(_surplusBytes, (ushort)(_surplusBytes.Length - 2));
                        if (bCRC)
                        {
                            byte errorCode = _surplusBytes[2];
                            // The frame is copied because _surplusBytes is replaced on the next
                            // send, and the queued entity must keep its own bytes.
                            byte[] receiveBytesCopy = new byte[_surplusBytes.Length];
                            Array.Copy(_surplusBytes, 0, receiveBytesCopy, 0, _surplusBytes.Length);
                            ReEntity entity = new ReEntity() { SendTime = _serialPortSendInfo.CmdTime, Cmd = frameFuncCode, FrameBytes = receiveBytesCopy, CmdType = _serialPortSendInfo.CmdType, RegisterStartAddress = _serialPortSendInfo.RegisterStartAddress };

                            // Locks the queue object so this enqueue, which runs on the serial
                            // thread, is serialised with any other code that locks the same queue.
                            lock (_recEntityQue)
                            {
                                _recEntityQue.Enqueue(entity);
                            }
                            // Only a monitoring request still waiting is finished here. Setting
                            // Fail ends the poll loop in WaitForFinish_Monitor, and the error code
                            // becomes RecCode in its result.
                            if (_serialPortSendInfo.CmdType == CmdType.Monitoring && _serialPortSendInfo.MonitorRequestStatus == RequestResult.Reqesting)
                            {
                                _serialPortSendInfo.RecCode = errorCode;//返回了多功能编码
                                _serialPortSendInfo.MonitorRequestStatus = RequestResult.Fail;
                            }
                        }
                    }
                    else
                    {
                        switch (frameFuncCode)
                        {
                            //读xxx指令
                            case 0X03:
                                // For a 0x03 read reply, byte 2 is the count of data bytes, and
                                // each register takes two bytes.
                                byte responseByteCount = _surplusBytes[2];//响应字节数
                                // A count that does not match the request drops the event without
                                // clearing the buffer.
                                if (responseByteCount != (_serialPortSendInfo.RegisterNum * 2)) return;//应答返回字节数
                                // Adds 5 for address, function, count and the two CRC bytes.
                                // Example: RegisterNum 122 gives 244 data bytes and a 249-byte
                                // frame. Anything shorter waits for more data.
                                int responseByteCount_Total = responseByteCount + 5;
                                if (_surplusBytes.Length < responseByteCount_Total)
                                {
                                    return;
                                }
                                // The CRC is checked only once the buffer holds at least the
                                // expected frame length.
                                UInt16 calcCrc_03 = (UInt16)(_surplusBytes[_surplusBytes.Length - 2] + (_surplusBytes[_surplusBytes.Length - 1] << 8));
                                bool bCRC_03 = calcCrc_03 == PubicMethod.GetCRC16_Calc(_surplusBytes, (ushort)(_surplusBytes.Length - 2));//CRC效验错误                       
                                if (bCRC_03)
                                {
                                    #region 保存完整报文
                                    byte[] receiveBytesCopy = new byte[_surplusBytes.Length];
                                    Array.Copy(_surplusBytes, 0, receiveBytesCopy, 0, _surplusBytes.Length);
                                    ReEntity entity = new ReEntity() { SendTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Cmd = frameFuncCode, FrameBytes = receiveBytesCopy, CmdType = _serialPortSendInfo.CmdType ,RegisterStartAddress= _serialPortSendInfo.RegisterStartAddress };
                                    lock (_recEntityQue)
                                    {
                                        _recEntityQue.Enqueue(entity);
                                    }
                                    #endregion
                                    if (_serialPortSendInfo.CmdType == CmdType.Monitoring && _serialPortSendInfo.MonitorRequestStatus == RequestResult.Reqesting)
                                    {
                                        // A successful read clears any error code left from an
                                        // earlier request before WaitForFinish_Monitor is
                                        // released.
                                        _serialPortSendInfo.RecCode = null;
                                        _serialPortSendInfo.MonitorRequestStatus = RequestResult.Success;
                                    }
                                }
                                break;
                            //0x10 写多个寄存器
                            case 0x10:
                                // A 0x10 write reply has a fixed length of 8 bytes: address,
                                // function, start address, register count and CRC.
                                if (_surplusBytes.Length < 8) return;
                                // The register fields are big-endian, unlike the CRC. Example:
                                // bytes 0x00 0x80 give start address 128.
                                ushort startAddress = (ushort)((_surplusBytes[2] << 8) + _surplusBytes[3]);
                                if (startAddress != _serialPortSendInfo.RegisterStartAddress) return;//应答寄存器起始地址错误                                
                                ushort regCount = (ushort)((_surplusBytes[4] << 8) + _surplusBytes[5]);
                                if (regCount != _serialPortSendInfo.RegisterNum) return;//应答寄存器个数错误                                
                                UInt16 calcCrc_10 = (UInt16)(_surplusBytes[_surplusBytes.Length - 2] + (_surplusBytes[_surplusBytes.Length - 1] << 8));
                                bool bCRC_10 = calcCrc_10 == PubicMethod.GetCRC16_Calc(_surplusBytes, (ushort)(_surplusBytes.Length - 2));//CRC效验错误                      
                                if (bCRC_10)
                                {
                                    #region 保存完整报文
                                    byte[] receiveBytesCopy = new byte[_surplusBytes.Length];
                                    Array.Copy(_surplusBytes, 0, receiveBytesCopy, 0, _surplusBytes.Length);
                                    ReEntity entity = new ReEntity() { SendTime = _serialPortSendInfo.CmdTime, Cmd = frameFuncCode, FrameBytes = receiveBytesCopy, CmdType = _serialPortSendInfo.CmdType ,RegisterStartAddress= _serialPortSendInfo.RegisterStartAddress };
                                    // Monitoring write replies are checked but not queued. Only
                                    // manual sends put their write echoes on the queue.
                                    if (_serialPortSendInfo.CmdType == CmdType.Manual)//仅手动模式(监控模式不需要看返回值)
                                    {
                                        lock (_recEntityQue)
                                        {
                                            _recEntityQue.Enqueue(entity);
                                        }
                                    }
                                    #endregion
                                }
                                break;
                        }
                    }
                }
                else
                {
                    // A reply from a different slave address fails whichever kind of request is
                    // pending and records "ADR error" in ResponseMsg.
                    if (_serialPortSendInfo.CmdType == CmdType.Monitoring && _serialPortSendInfo.MonitorRequestStatus == RequestResult.Reqesting)
                    {
                        _serialPortSendInfo.ResponseMsg = ("ADR error");
                        _serialPortSendInfo.MonitorRequestStatus = RequestResult.Fail;
                    }
                    else if (_serialPortSendInfo.CmdType == CmdType.Manual && _serialPortSendInfo.IsManuallyAnalysisFinshed == RequestResult.Reqesting)
                    {
                        _serialPortSendInfo.ResponseMsg = ("ADR error");
                        _serialPortSendInfo.IsManuallyAnalysisFinshed = RequestResult.Fail;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in parsing or reading is logged and swallowed, so the serial event
                // thread is not stopped by a bad frame.
                Log.WriteErrorLog(ex.Message, ex);
            }
        }
        #endregion

        #region 监控控制
        /// <summary>
        /// Reset makes the monitor loop block at its next MonitorPauseEvent.WaitOne. The flag makes
        /// IsMonitoring false, so the loop also exits at its next check. Before returning, it waits
        /// up to 1.5 s for an in-flight monitoring request to end, plus a fixed 100 ms, so the port
        /// is normally free for the caller.
        /// </summary>
        public void MonitorPause()
        {
            if (!IsMonitoring) return;
            MonitorPauseEvent.Reset();
            this._isMonitorPause = true;
            var timeout = DateTime.Now.AddMilliseconds(1500.0);
            while (_serialPortSendInfo.CmdType == CmdType.Monitoring && _serialPortSendInfo.MonitorRequestStatus == RequestResult.Reqesting && DateTime.Now < timeout)
            {
                Thread.Sleep(1);
            }
            Thread.Sleep(100);
        }
        public void MonitorContinue()
        {
            // Returns early when monitoring is already running. Otherwise it releases threads
            // blocked on the event and clears the pause flag.
            if (IsMonitoring) return;
            MonitorPauseEvent.Set();
            this._isMonitorPause = false;
        }
        public bool IsMonitoring
        {
            // True only when the port button state is open, monitoring has been started, and it is
            // not paused.
            get { return IsBntOpened &&IsMonitorStart && !_isMonitorPause; }
        }
        #endregion

        #region 监控组帧及发送过程
        private void MonitorTimerStart()
        {
            // The timer is one-shot: its first callback comes after 1000 ms and it has no period.
            // The callback re-arms it in its finally block, so callbacks never overlap.
            _monitorSendTimer = new System.Threading.Timer(MonitorSendTimerCallback);
            _monitorSendTimer.Change(1000, Timeout.Infinite);
        }
        /// <summary>
        /// Sends one request and blocks until the reply has been processed or a timeout hits.
        /// waitTime is used only for manual commands. Monitoring uses fixed waits.
        /// </summary>
        public ResponseInfo SerialPortPortSend(SenderInfo sendInfo, int waitTime)
        {
            // Serialises sends from the monitor thread and manual commands; the lock makes the
            // spin check and set one step, so two threads cannot both pass it.
            lock (_sendLock)
            {
                while (IsSending)
                {
                    Thread.Sleep(1);
                }
                IsSending = true;
            }

            // The send info is shared with Received through this field, which is how the event
            // handler knows the expected address, register count and command type.
            _serialPortSendInfo = sendInfo;
            // Clears the first-byte flag so a reply from the previous request cannot end this
            // request's first wait.
            _serialPortSendInfo.HasRecFirstByte = false;
            ResponseInfo responseInfo = new ResponseInfo();
            // Only the status field for this request's kind is set to Reqesting. Received
            // completes a request only while its status is Reqesting.
            if (sendInfo.CmdType == CmdType.Monitoring)
            {
                _serialPortSendInfo.MonitorRequestStatus = RequestResult.Reqesting;
            }
            else
            {
                _serialPortSendInfo.IsManuallyAnalysisFinshed = RequestResult.Reqesting;
            }
            // Empties the receive buffer before writing, so leftover bytes are not mixed into the
            // new reply.
            _surplusBytes = new byte[] { };
            try
            {
                #region 记录发送了的数据
                string hex = string.Empty;
                // UpdateBytes takes priority over SendDatas whenever it is non-empty. The logged
                // hex follows the same choice so that it matches the bytes actually written.
                if (sendInfo.UpdateBytes.Length > 0)
                {
                    for (int i = 0; i < sendInfo.UpdateBytes.Length; i++)
                    {
                        hex += sendInfo.UpdateBytes[i].ToString("X2") + " ";
                    }
                }
                else
                {
                    for (int i = 0; i < sendInfo.SendDatas.Length; i++)
                    {
                        hex += sendInfo.SendDatas[i].ToString("X2") + " ";
                    }
                }
                RecAndSendData recAndSendData = new RecAndSendData() { TimeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Direction = "↘", DataStr = hex };
                PubicMethod.RecAndSendViewRowAdd(this.gridVwSendAndRec, recAndSendData, IsShowCmd);
                #endregion

                if (sendInfo.UpdateBytes.Length > 0)
                {
                    CmmSerialPort.Write(sendInfo.UpdateBytes, 0, sendInfo.UpdateBytes.Length);//写入数据
                }
                else
                {
                    CmmSerialPort.Write(sendInfo.SendDatas, 0, sendInfo.SendDatas.Length);//写入数据
                }
                // A CmdType other than Monitoring or Manual returns a ResponseInfo with its
                // default values.
                switch (sendInfo.CmdType)
                {
                    case CmdType.Monitoring:
                        responseInfo = WaitForFinish_Monitor();//监控采用等待后返回信息
                        break;
                    case CmdType.Manual:
                        responseInfo = WaitForFinish_Manually(waitTime);//手动模式，等待后返回信息
                        break;
                }
                return responseInfo;
            }
            catch
            {
                // Any exception while writing or waiting is reported as a timeout after an attempt
                // to reopen the port. The finally block still clears IsSending, so later sends are
                // not blocked.
                TryComOpen();
                responseInfo.Result = RequestResult.TimeOut;
                return responseInfo;
            }
            finally
            {
                IsSending = false;
            }
        }

        private void TryComOpen()
        {
            try
            {
                // Reopens only while monitoring is active. Open failures are ignored, and the next
                // send will hit the catch again.
                if (!this.IsMonitoring) return;
                if (!CmmSerialPort.IsOpen)
                {
                    CmmSerialPort.Open();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Waits in two phases: up to 1 s for the first reply byte, then up to 2.5 s more for
        /// Received to set Success or Fail. Both loops stop early if IsMonitorStart turns false,
        /// and a status still at Reqesting then reports as TimeOut.
        /// </summary>
        private ResponseInfo WaitForFinish_Monitor()
        {
            ResponseInfo info = new ResponseInfo();
            var timeout = DateTime.Now.AddMilliseconds(1000.0);//最少等待1秒，因为BMS响应需要时间
            while (DateTime.Now < timeout && IsMonitorStart)
            {
                if (_serialPortSendInfo.HasRecFirstByte) break;
                Thread.Sleep(1);
            }
            if (_serialPortSendInfo.HasRecFirstByte)
            {
                var timeout2 = DateTime.Now.AddMilliseconds(2500);
                while (_serialPortSendInfo.MonitorRequestStatus == RequestResult.Reqesting && DateTime.Now < timeout2 && IsMonitorStart)
                {
                    //等待数据全部返回再返回
                    Thread.Sleep(1);
                }
                if (_serialPortSendInfo.MonitorRequestStatus == RequestResult.Reqesting)//超时了
                {
                    info.Result = RequestResult.TimeOut;
                }
                else
                {
                    info.K2 = this._serialPortSendInfo.RecKey;
                    info.s4_Bytes = this._serialPortSendInfo.RecPwdBytes;
                    info.RecCode = this._serialPortSendInfo.RecCode;
                    info.Result = this._serialPortSendInfo.MonitorRequestStatus;
                }
            }
            else
            {
                info.RecCode = this._serialPortSendInfo.RecCode;
                info.Result = RequestResult.TimeOut;//超时，没有返回任何第一个byte
            }
            // Resetting to None means a late reply arriving after the wait no longer matches the
            // Reqesting checks in Received.
            _serialPortSendInfo.MonitorRequestStatus = RequestResult.None;
            return info;
        }
        /// <summary>
        /// Uses the same two-phase wait as the monitoring path: up to 2 s for the first byte, then
        /// up to waitTime ms for IsManuallyAnalysisFinshed to leave Reqesting.
        /// </summary>
        private ResponseInfo WaitForFinish_Manually(int waitTime)
        {
            ResponseInfo info = new ResponseInfo();
            var timeout = DateTime.Now.AddMilliseconds(2000.0);//最少等待2秒，因为BMS响应需要时间
            while (!_serialPortSendInfo.HasRecFirstByte && DateTime.Now < timeout)
            {
                Thread.Sleep(1);
            }
            if (_serialPortSendInfo.HasRecFirstByte)
            {
                var timeout2 = DateTime.Now.AddMilliseconds(waitTime);
                while (_serialPortSendInfo.IsManuallyAnalysisFinshed == RequestResult.Reqesting && DateTime.Now < timeout2)
                {
                    //等待数据全部返回再返回
                    Thread.Sleep(1);
                }
                if (_serialPortSendInfo.IsManuallyAnalysisFinshed == RequestResult.Reqesting)//超时了
                {
                    info.Result = RequestResult.TimeOut;
                }
                else
                {
                    info.K2 = this._serialPortSendInfo.RecKey;
                    info.s4_Bytes = this._serialPortSendInfo.RecPwdBytes;
                    info.RecCode = this._serialPortSendInfo.RecCode;
                    info.Result = this._serialPortSendInfo.IsManuallyAnalysisFinshed;
                }
            }
            else
            {
                info.Result = RequestResult.TimeOut;//超时，没有返回任何第一个byte
            }
            // Resetting to None stops a late reply from changing the result of the next manual
            // request.
            _serialPortSendInfo.IsManuallyAnalysisFinshed = RequestResult.None;
            return info;
        }
        #endregion

        #region 监控通讯状态显示UI
        /// <summary>
        /// Keeps a per-address entry in MonitorInfo_Ui_Dic holding a timeout count and a
        /// communication status.
        /// </summary>
        private void UpdateCommunicationStatus(byte addr, int type)
        {
            // Address 255 resets every existing entry from 0 to AddrCount-1. Missing entries are
            // not created in this branch.
            if (addr == 255)
            {
                for (byte i = 0; i < AddrCount; i++)
                {
                    if (this.MonitorInfo_Ui_Dic.TryGetValue(i, out var info))
                    {
                        info.TimeOutCount = 0;
                        info.CommStatus = CommunicationStatus.Init;
                    }
                }
            }
            else
            {
                // Creates the entry on first use, so the indexer lookups below cannot fail.
                if (!this.MonitorInfo_Ui_Dic.ContainsKey(addr))
                {
                    this.MonitorInfo_Ui_Dic.Add(addr, new MontorRecInfo_Ui());
                }
                switch (type)
                {
                    case CommunicationStatus.Init://初始化
                        this.MonitorInfo_Ui_Dic[addr].TimeOutCount = 0;
                        this.MonitorInfo_Ui_Dic[addr].CommStatus = CommunicationStatus.Init;
                        break;
                    case CommunicationStatus.Normal://正常
                        this.MonitorInfo_Ui_Dic[addr].TimeOutCount = 0;
                        this.MonitorInfo_Ui_Dic[addr].CommStatus = CommunicationStatus.Normal;
                        break;
                    case CommunicationStatus.Timeout://超时
                        // Consecutive timeouts are counted, and the count is held at 88 so it
                        // cannot grow without bound.
                        this.MonitorInfo_Ui_Dic[addr].TimeOutCount++;
                        if (this.MonitorInfo_Ui_Dic[addr].TimeOutCount > 88)
                            this.MonitorInfo_Ui_Dic[addr].TimeOutCount = 88;//处理溢出的
                        // A single timeout leaves the status unchanged. Example: the first timeout
                        // sets the count to 1, and the second sets it to 2 and marks the address
                        // Timeout. A Normal or Init call sets the count back to 0.
                        if (this.MonitorInfo_Ui_Dic[addr].TimeOutCount > 1)
                            this.MonitorInfo_Ui_Dic[addr].CommStatus = CommunicationStatus.Timeout;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 监控发送

        /// <summary>
        /// 监视发送回调方法
        /// </summary>
        /// <param name="obj">参数为监视器的状态信息</param>
        private void MonitorSendTimerCallback(object obj)
        {
            try
            {
                // The early returns still reach the finally block, so the timer keeps firing every
                // 1 ms while the port is closed or an update is running.
                if (!this.IsBntOpened) return;
                if (this.IsUpdating) return;
                // Blocks this timer thread while monitoring is paused.
                MonitorPauseEvent.WaitOne();
                if (this.IsMonitoring)
                {
                    if (this.MyHandShakeStatus != HandshakeStatus.Pass)
                    {
                        // A failed handshake skips this pass, and the handshake is tried again on
                        // the next callback.
                        if (!Handshake()) return;
                    }
                    MonitorSend();
                }
            }
            finally
            {
                // Re-arms the one-shot timer only after this pass has finished, so at most one
                // callback runs at a time.
                this._monitorSendTimer.Change(1, Timeout.Infinite);
            }
        }

        /// <summary>
        /// The optional second block is read only when more than 32 cells or more than 8
        /// temperatures are reported.
        /// </summary>
        bool IsNeed_GetPart2 => RecCellCount > 32 || RecTempCount > 8;
        /// <summary>
        /// Makes one sweep over the addresses from AddrFrom to AddrTo, then returns. The timer
        /// callback starts the next sweep from AddrFrom again.
        /// </summary>
        void MonitorSend()
        {
            if (!this.IsMonitorStart) return;
            int addr = AddrFrom;
            while (true)
            {
                this.Rcc_u = 0;
                this.Dcc_u = 0;
                this.Fcc_u = 0;
                MonitorPauseEvent.WaitOne();
                // Each address starts again from block 1, registers 128 to 249.
                MonitorSenderInfoSet(1);//设置查询类型
                this.MonitorSenderInfo.CmdTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                DateTime sendStartTime = DateTime.Now;
                ResponseInfo info;
                // Repeats sends for the current address. It moves to the next block after a
                // success, and retries after a failure until the timeout rule below gives up.
                do
                {
                    MonitorPauseEvent.WaitOne();
                    this.MonitorSenderInfo.CmdAdr = (byte)addr;
                    info = SerialPortPortSend(MonitorSenderInfo, 0);
                    if (!this.IsMonitoring) return;
                    // Counts attempts since startup. After more than three, the UI wait event is
                    // released once. Until the first success, no failure counts as a timeout.
                    FirstTime_monitoring_times++;
                    if (IsFirstUiShow && FirstTime_monitoring_times > 3)
                    {
                        IsFirstUiShow = false;
                        uiShowPauseEvent.Set();
                    }
                    // Wrapping to 100 keeps the counter above 3, so the startup grace never comes
                    // back.
                    if (FirstTime_monitoring_times > 99999) FirstTime_monitoring_times = 100;

                    // The int value of MonitoringDataType is the block position. After position 1
                    // it goes to 2 when IsNeed_GetPart2 is true, otherwise to 3. Other positions
                    // go up by one. Example, with partCount 3 and no second block needed: 1 goes
                    // to 3, then 3 is not below partCount, so the address is marked Normal.
                    if (info.Result == RequestResult.Success)
                    {
                        FirstTime_monitoring_times = 100;//只在第一次上电时，其他用超时的逻辑来决定是否有监控返回
                        var index = (int)this.MonitorSenderInfo.MonitoringDataType;
                        if (index < this.partCount)
                        {
                            // A 100 ms gap comes before the next block request to the same
                            // address.
                            Thread.Sleep(100);
                            if (!this.IsMonitoring)
                                return;
                            //报文状态
                            switch (index)
                            {
                                case 1://128-249
                                    index = IsNeed_GetPart2 ? 2 : 3;
                                    break;
                                default:
                                    index++;
                                    break;
                            }
                            if (index <= partCount)//继续下一个数据包
                            {
                                MonitorSenderInfoSet(index);//设置查询类型
                                continue;
                            }
                        }
                        UpdateCommunicationStatus(this.MonitorSenderInfo.CmdAdr, CommunicationStatus.Normal);
                        break;
                    }
                    if (!this.IsMonitoring)
                    {
                        break;
                    }
                    // During the startup grace, a failure is retried with no timeout counted.
                    if (FirstTime_monitoring_times <= 3)//第一次上电的时候
                    {
                        if (!this.IsMonitoring) return;
                    }
                    else
                    {
                        // Counts the timeout, then retries once. Once TimeOutCount reaches 2 the
                        // address is skipped. The count is cleared only by a success, so an
                        // address that stays silent gets a single attempt per sweep after that.
                        UpdateCommunicationStatus(this.MonitorSenderInfo.CmdAdr, CommunicationStatus.Timeout);
                        if (this.MonitorInfo_Ui_Dic[this.MonitorSenderInfo.CmdAdr].TimeOutCount >= 2)
                        {
                            break;
                        }
                        if (!this.IsMonitoring) return;
                    }
                } while (true);
                //间隔时间处理
                var totalMs = (DateTime.Now - sendStartTime).TotalMilliseconds;
                // Pads each address's cycle out to Interval ms, with a floor of 200 ms. Example:
                // Interval 1000 and 350 ms elapsed give a 650 ms sleep. With 900 ms elapsed, the
                // floor gives 200 ms.
                int sleep = (int)(Interval - totalMs);
                if (sleep < 200) sleep = 200;
                Thread.Sleep(sleep);
                if (!this.IsMonitoring)
                {
                    break;
                }
                //下一个
                if (addr < AddrTo)
                {
                    // Moves to the next address while AddrTo has not been reached. After the last
                    // address, the loop ends.
                    addr++;
                    continue;
                }
                break;
            }
        }
        /// <summary>
        /// 监测发送设置
        /// </summary>
        /// <param name="partIndex"></param>
        void MonitorSenderInfoSet(int partIndex)
        {
            // All monitoring requests are 0x03 register reads, and only the block's start address
            // and count change.
            this.MonitorSenderInfo.CmdType = CmdType.Monitoring;
            this.MonitorSenderInfo.Cmd = 3;//读取指令
            this.MonitorSenderInfo.CmdName = Cmd.Cmd_Monitor.ToString();
            this.MonitorSenderInfo.CmdModeWriteOrRead = WriteOrRead.Read;
            // Any other partIndex leaves the previous block settings in place.
            switch (partIndex)
            {
                case 1://128-249
                    this.MonitorSenderInfo.MonitoringDataType = MonitorDataType.Part1_128_249;
                    this.MonitorSenderInfo.RegisterStartAddress = 128;//寄存器起始地址
                    this.MonitorSenderInfo.RegisterNum = 122;//需要读取的寄存器数量
                    break;
                case 2://256-375
                    this.MonitorSenderInfo.MonitoringDataType = MonitorDataType.Part2_256_375;
                    this.MonitorSenderInfo.RegisterStartAddress = 256;//寄存器起始地址
                    this.MonitorSenderInfo.RegisterNum = 120;//需要读取的寄存器数量
                    break;
                case 3://250-255
                    this.MonitorSenderInfo.MonitoringDataType = MonitorDataType.Part3_250_255;
                    this.MonitorSenderInfo.RegisterStartAddress = 250;//寄存器起始地址
                    this.MonitorSenderInfo.RegisterNum = 6;//需要读取的寄存器数量
                    break;
            }
        }
        #endregion

        private void cmbxInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is in seconds and is stored in milliseconds. Example: "2" gives an
            // Interval of 2000.
            this.Interval = double.Parse(cmbxInterval.SelectedItem?.ToString() ?? "") * 1000;
        }

        #region 数据解析
        /// <summary>
        /// Handles one queued frame: it checks the CRC again, passes the frame to the monitoring or
        /// manual parser by its CmdType, then logs it as received.
        /// </summary>
        void AnalysisAll(ReEntity entity)
        {
            try
            {

                ushort length = (ushort)entity.FrameBytes.Length;
                // Same low-byte-first CRC layout as in Received. A frame that fails the check is
                // dropped without being parsed or logged.
                ushort calcCrc = (ushort)(entity.FrameBytes[length - 2] + (entity.FrameBytes[length - 1] << 8));
                bool bCRC = calcCrc == PubicMethod.GetCRC16_Calc(entity.FrameBytes, (ushort)(length - 2));//CRC不通过
                if (!bCRC) return;
                int index = 0;
                byte address = entity.FrameBytes[index++];
                byte funcCode = entity.FrameBytes[index++];

                switch (entity.CmdType)
                {
                    case CmdType.Monitoring:
                        AnalysisMonitor(entity);
                        break;
                    case CmdType.Manual:
                        // Manual frames are parsed only for read (0x03) and write-multiple (0x10)
                        // codes and their error forms with the high bit set (0x83, 0x90).
                        if (funcCode == 0X03 || funcCode == 0X83 || funcCode == 0X10 || funcCode == 0X90)
                        {
                            AnalysisManual(entity);
                        }
                        break;
                }
                string hex = string.Empty;
                for(int i = 0; i < entity.FrameBytes.Length; i++)
                {
                    hex += entity.FrameBytes[i].ToString("X2") + " ";
                }
                // The trailing space is trimmed here, while the sent-data log in
                // SerialPortPortSend keeps it.
                hex=hex.TrimEnd(' ');
                RecAndSendData recAndSendData = new RecAndSendData() { TimeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Direction = "↗", DataStr = hex };
                // The "↗" arrow marks received rows in the grid, and "↘" marks sent rows.
                PubicMethod.RecAndSendViewRowAdd(this.gridVwSendAndRec, recAndSendData, IsShowCmd);
            }
            catch (Exception ex)
            {
                Log.WriteErrorLog(ex.Message, ex);
            }
        }
        #endregion
    }
}
