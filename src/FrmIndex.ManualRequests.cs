/*
 * Sends hand-triggered register reads and writes, runs the device handshake, drives the startup
 * progress bar and handles the form's button and checkbox events. Manual requests all go through
 * ManualRegisters_Send, which runs on a thread-pool thread, pauses monitoring around the serial
 * exchange and then reports the outcome in the waiting box. The function-switch buttons build
 * their write from the cached monitor state of the displayed address, so they depend on
 * MonitorInfo_Ui_Dic holding that address. The progress timer re-arms itself after every tick and
 * reaches 100 only once the handshake has passed and monitoring has run at least once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BMS.Common;
using BMS.Entity;
using ControlsX;
using static BMS.Common.EnumObj;

namespace BMS.WinForm
{
    public partial class FrmIndex : Form
    {
        /// <summary>
        /// 监控暂停事件：复位时监控线程在下一次 WaitOne 处停下
        /// </summary>
        public ManualResetEvent MonitorPauseEvent = new ManualResetEvent(true);

        private delegate int LoadComsCallBack();
        private delegate void OpenOrClosePortCallBack(bool isToClose);
        private delegate void DgvRealTimeDataCallBack(ListViewX listViewNf, List<double> columnsLanguageIdList, List<ListViewItem> lviLst);
        private delegate void DataToExcelCallback(string savePath);

        #region 手动读写寄存器

        /// <summary>
        /// 读寄存器，应答由 AnalysisManual 解析到界面
        /// </summary>
        public void ManualRegisters_Read(ushort start, ushort count, byte addr)
        {
            // Returns at once because the request runs in the background, so the caller gets no
            // result.
            ManualRegisters_Send(new SenderInfo { Cmd = 0x03, CmdModeWriteOrRead = WriteOrRead.Read, RegisterStartAddress = start, RegisterNum = count, CmdAdr = addr });
        }

        /// <summary>
        /// 写寄存器
        /// </summary>
        public void ManualRegisters_Write(ushort start, ushort count, byte addr, byte[] data, string name = "")
        {
            // count is a register count, so data is expected to hold two bytes per register, as in
            // SwitchFunction's one-register, two-byte write.
            ManualRegisters_Send(new SenderInfo { Cmd = 0x10, CmdModeWriteOrRead = WriteOrRead.Write, RegisterStartAddress = start, RegisterNum = count, CmdAdr = addr, Data = data, CmdName = name });
        }

        /// <summary>
        /// 后台发送手动请求：暂停监控，显示等待框，发送后恢复监控并显示结果
        /// </summary>
        private void ManualRegisters_Send(SenderInfo sendInfo)
        {
            // Checked on the calling thread before queuing, so a closed port only shows a short
            // warning and nothing is paused or sent.
            if (!CmmSerialPort.IsOpen)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(30, "请先打开串口"), 500);
                return;
            }
            sendInfo.CmdType = CmdType.Manual;
            // The timestamp is taken when the request is queued, not when it is actually sent.
            sendInfo.CmdTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ThreadPool.QueueUserWorkItem(_ =>
            {
                ResponseInfo rec;
                // Monitoring is paused so the manual request does not share the port with polling,
                // and the finally block resumes it even if the send throws.
                try
                {
                    MonitorPause();
                    winBase.WaitingShow(ImgType.Loading, LanPg.GetTextById(592, "正在执行中，请稍候..."));
                    rec = SerialPortPortSend(sendInfo, 1500);
                }
                finally
                {
                    MonitorContinue();
                }
                // Success is checked first, then a positive device error code mapped to its
                // message; anything else, with no code, is reported as a timeout.
                if (rec.Result == RequestResult.Success)
                {
                    winBase.WaitingShowThenClose(ImgType.Ok, LanPg.GetTextById(1821, "操作成功"), 1000);
                }
                else if (rec.RecCode > 0)
                {
                    winBase.WaitingShowThenClose(ImgType.Warning, rec.RecCode.GetMsgByErrorCode(), 1500);
                }
                else
                {
                    winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(79, "通讯超时"), 1500);
                }
            });
        }

        #endregion

        /// <summary>
        /// 握手：读第一个监控地址的寄存器100-105（密钥和密文），解密后每个字节都在 chars 中才通过
        /// </summary>
        private bool Handshake()
        {
            // Counts every attempt, whether or not it passes.
            HandShakeNum++;
            var sendInfo = new SenderInfo { Cmd = 0x03, CmdType = CmdType.Manual, CmdModeWriteOrRead = WriteOrRead.Read, CmdAdr = AddrFrom, RegisterStartAddress = 100, RegisterNum = 6, CmdName = "Handshake" };
            ResponseInfo rec = SerialPortPortSend(sendInfo, 1500);
            // The && chain short-circuits, so decryption runs only on a successful, non-null,
            // exactly 10-byte payload. Every decrypted byte, cast to a char, must appear in chars.
            if (rec.Result == RequestResult.Success && rec.s4_Bytes != null && rec.s4_Bytes.Length == 10
                && PubicMethod.JieMi(rec.s4_Bytes, rec.K2).All(b => chars.Contains(((char)b).ToString())))
            {
                MyHandShakeStatus = HandshakeStatus.Pass;
                HandShakeFaildTimes = 0;
                return true;
            }
            // On failure the count goes up and the calling thread blocks for 500 ms before false
            // is returned.
            HandShakeFaildTimes++;
            Thread.Sleep(500);
            return false;
        }

        #region 启动进度条

        private void ProgressBarTimerRun()
        {
            // One-shot timer: it is created without a due time, then armed for a single tick after
            // 500 ms, and each tick re-arms it.
            _progressBarTimer = new System.Threading.Timer(ProgressBarTimerCall);
            _progressBarTimer.Change(500, Timeout.Infinite);
        }

        /// <summary>
        /// 监控启动中进度逐步前进，第一次数据显示后到 100%
        /// </summary>
        private void ProgressBarTimerCall(object obj)
        {
            try
            {
                // Ticks that arrive while not monitoring, or when the bar is already at 100,
                // change nothing but still re-arm the timer.
                if (IsMonitoring && pgbarDoing.Value < 100)
                {
                    if (MyHandShakeStatus == HandshakeStatus.Pass && FirstTime_monitoring_times >= 1)
                    {
                        SetProgressBarValue(100);
                        LanPg.GetTextById(1823, "正在监控", pgbarDoing);
                    }
                    else
                    {
                        // Steps by 5 and holds at 95 until the first data arrives. Starting from
                        // 0, it reaches 95 after 19 ticks.
                        SetProgressBarValue(Math.Min(pgbarDoing.Value + 5, 95));
                    }
                }
            }
            finally
            {
                // In finally so that an exception during a tick still schedules the next one 300
                // ms later; the timer never stops itself.
                _progressBarTimer.Change(300, Timeout.Infinite);
            }
        }

        private void SetProgressBarValue(int value)
        {
            PubicMethod.SetUpdateProgressBarValue(pgbarDoing, value);
        }

        #endregion

        #region 界面事件

        private void btnReadParams_Click(object sender, EventArgs e)
        {
            // Reads 67 registers starting at 1024 from the address currently shown.
            ManualRegisters_Read(1024, 67, AddrShow);
        }

        private void btnLimit_Click(object sender, EventArgs e)
        {
            SwitchFunction(0x01);
        }

        private void btnBuzzer_Click(object sender, EventArgs e)
        {
            SwitchFunction(0x04);
        }

        private void btnLamp_Click(object sender, EventArgs e)
        {
            SwitchFunction(0x08);
        }

        private void btnHeater_Click(object sender, EventArgs e)
        {
            SwitchFunction(0x10);
        }

        /// <summary>
        /// 翻转当前显示地址功能开关（寄存器141低字节，置位为关）的一位并写入
        /// </summary>
        private void SwitchFunction(byte bit)
        {
            // Uses the cached state, so the toggle is relative to the last value monitoring read.
            var info = MonitorInfo_Ui_Dic[AddrShow];
            // Only the low byte is flipped with XOR and the high byte is written back unchanged.
            // For example, low byte 0x05 with bit 0x04 gives 0x01, and a second press restores
            // 0x05 once the cache has updated.
            ManualRegisters_Write(141, 1, AddrShow, new byte[] { info.FunctionalSwitch_Hi, (byte)(info.FunctionalSwitch_Lw ^ bit) });
        }

        private void chk_AutoSave_CheckedChanged(object sender, EventArgs e)
        {
            IsSaveMonitorData = chk_AutoSave.Checked;
            // _isReSaveRealTable is raised only when saving is turned on; turning saving off
            // leaves the flag as it was.
            if (IsSaveMonitorData)
            {
                _isReSaveRealTable = true;
            }
        }

        private void chkIsPolling_CheckedChanged(object sender, EventArgs e)
        {
            IsPollingShow = chkIsPolling.Checked;
        }

        private void btn_ClearRealTimeData_Click(object sender, EventArgs e)
        {
            lstVwRealDatas.ListViewClear();
        }

        private void btnCmdListClear_Click(object sender, EventArgs e)
        {
            gridVwSendAndRec.Rows.Clear();
        }

        #endregion
    }
}
