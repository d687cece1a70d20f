/*
 * Uploads a BIN firmware file to a device over the main form's serial link as Modbus function 0x10
 * register writes at 0x8000 to 0x800E. Choosing a file with the folder icon does three things: it
 * reads the file's bytes, builds a 20-byte ASCII tag from the file name, and picks the two baud
 * rates used during the upgrade. The upgrade button then runs UpdateBms on a thread-pool thread.
 * UpdateBms works in four steps, retrying failed ones: enter the bootloader, request the upgrade,
 * send the length, then send 128-byte content packets, followed by a finish command. The click
 * handler calls MainFrm.MonitorPause and disables navigation for the run, and restores both and
 * the main baud rate afterwards.
 */
using BMS.Common;
using BMS.Entity;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BMS.WinForm
{
    public partial class FrmUpdate : Form
    {
        /// <summary>
        /// Owner form: its serial port, address (AddrShow) and SerialPortPortSend carry every
        /// frame, and its IsUpdating flag, page buttons and communication panel are switched around
        /// the run.
        /// </summary>
        private FrmIndex MainFrm;
        /// <summary>
        /// Static, so one name tag is shared by every FrmUpdate instance. picbxShowDir_Click sets
        /// it, and the step-1 frame appends it; that frame's byte count 0x16 (22) expects 0xAA 0x55
        /// plus these 20 bytes.
        /// </summary>
        public static byte[] BinFileNameStart20_modbus = Array.Empty<byte>();
        /// <summary>
        /// Byte count of the loaded file. It sets the packet count, the step-3 length field and the
        /// content loop bound. It is reset to 0 when reading fails.
        /// </summary>
        private int BinFileLeng;
        /// <summary>
        /// Whole file contents read by ReadFile; copied into a list in step 4 and sliced into
        /// 128-byte packets.
        /// </summary>
        private byte[] BinFileData;

        public FrmUpdate(FrmIndex mainFrm)
        {
            InitializeComponent();

            this.MainFrm = mainFrm;

            tableLayoutPanel1.Paint += PubicMethod.Panel_Paint_Silver;

            // These lookups run after InitializeComponent because they are handed controls that
            // only exist once it has run.
            LanPg.GetTextById(1.3, "BIN文件：", label2);
            LanPg.GetTextById(1.2, "升级", btnUpdate);
            LanPg.ShowOnUi(this, Controls, true);
        }


        /// <summary>
        /// Runs the whole upgrade synchronously, blocking on each serial request, so
        /// btnUpdate_Click calls it from the thread pool. Steps 1 to 3 share one loop: a failed
        /// step 2 or 3 restarts from step 1, and only a step-3 success breaks out. Early returns
        /// leave all cleanup to the caller's finally block. A file must already have been chosen so
        /// that BinFileData and the name tag are set.
        /// </summary>
        public void UpdateBms()
        {
            // Address captured once; every frame starts with it as the Modbus slave address.
            byte cmdAddrInt = MainFrm.AddrShow;
            // Step-2 attempt count. It is reset after each step-2 success, so every pass through
            // the loop gets up to six tries.
            int reTryStep2Times = 0;
            // Step-3 attempt count. It is not reset inside the loop, so six step-3 failures in
            // total, across restarts, end the upgrade.
            int reTryStep3Times = 0;
            string str;
            int sendTotal;
            ResponseInfo responseInfo;

            while (true)
            {
                // Each pass, including restarts, drops back to BR_JumpBefore, so the entry frame
                // never goes out at the BR_JumpAfter rate left over from step 2.
                MainFrm.CmmSerialPort.BaudRate = BR_JumpBefore;//设置串口波特率
                str = LanPg.GetTextById(1.4, "波特率设置为") + " " + BR_JumpBefore.ToString();
                PubicMethod.SetListBoxAdd(lstMsg, str);

                #region 发送组数与命令控件显示
                //升级最少包数:bin文件总字节/128值
                int leftBinFileLeng = BinFileLeng % 128;
                // Rounds up to whole 128-byte packets. A 1000-byte file gives 1000/128 = 7 with
                // remainder 104, so sendTotal = 8; a 1024-byte file gives exactly 8.
                sendTotal = BinFileLeng / 128 + (leftBinFileLeng > 0 ? 1 : 0);
                PubicMethod.SetControlText(pgbUpdate, $"{0}/{sendTotal}");
                #endregion

                #region 第一步 发送进入bootloard.PDF 8.3节
                var str1 = LanPg.GetTextById(1.17, "【第1步】正在进入bootloard ...");
                PubicMethod.SetListBoxAdd(lstMsg, str1);

                // Writes 0x000B registers from 0x8000 with byte count 0x16 = 22, which is the 0xAA
                // 0x55 marker plus the 20 name bytes.
                var SendData1 = new List<byte> { cmdAddrInt, 0x10, 0x80, 0x00, 0x00, 0x0B, 0x16, 0xAA, 0x55 };
                SendData1.AddRange(BinFileNameStart20_modbus);
                // CRC-16 over the frame so far, appended low byte first as Modbus RTU frames
                // expect.
                var crc16 = PubicMethod.GetCRC16_Calc(SendData1.ToArray(), (ushort)SendData1.Count);
                SendData1.Add((byte)(crc16 & 0xFF));
                SendData1.Add((byte)((crc16 >> 8) & 0xFF));

                var senderInfo1 = new SenderInfo()
                {
                    Cmd = 0x10,
                    RegisterStartAddress = 0x8000,
                    RegisterNum = 0x0B,
                    CmdType = EnumObj.CmdType.Manual,
                    CmdModeWriteOrRead = EnumObj.WriteOrRead.Write,
                    CmdAdr = cmdAddrInt,
                    UpdateBytes = SendData1.ToArray(),
                    CmdName = "update"
                };
                responseInfo = MainFrm.SerialPortPortSend(senderInfo1, 2000);

                // Only a failure carrying response code 0x07 aborts. Any other failure, including
                // no reply, is logged and the upgrade moves on to step 2.
                if (responseInfo.Result == EnumObj.RequestResult.Fail && responseInfo.RecCode == 0x07)
                {
                    #region 退出升级--版本不符
                    str = LanPg.GetTextById(1.5, "退出升级：版本不符,响应码07");
                    PubicMethod.SetListBoxAdd(lstMsg, str);
                    PubicMethod.MessageBox(this, LanPg.GetTextById(1.6, "版本不符"), str);
                    return;
                    #endregion
                }

                str = LanPg.GetTextById(1.7, "未收到错误响应码，正在进入下一步 ...");
                PubicMethod.SetListBoxAdd(lstMsg, str);
                #endregion

                #region 第二步 发送请求升级
                // Switches to BR_JumpAfter before step 2; a "--a-b" suffix in the file name can
                // make this differ from BR_JumpBefore.
                MainFrm.CmmSerialPort.BaudRate = BR_JumpAfter;//设置串口波特率
                str = LanPg.GetTextById(1.4, "波特率设置为") +" "+ BR_JumpAfter.ToString();
                PubicMethod.SetListBoxAdd(lstMsg, str);

                str = LanPg.GetTextById(1.18, "【第2步】正在发送请求升级命令 ...");
                PubicMethod.SetListBoxAdd(lstMsg, str);

                // Writes one register at 0x800B with the bytes 0xAA 0x55; SendUpdateFinished later
                // writes the same register with the bytes reversed.
                List<byte> SendData = new List<byte> { cmdAddrInt, 0x10, 0x80, 0x0B, 0x00, 0x01, 0x02, 0xAA, 0x55 };
                uint crc1 = PubicMethod.GetCRC16_Calc(SendData.ToArray(), (ushort)SendData.Count);
                SendData.Add((byte)(crc1 & 0xFF));
                SendData.Add((byte)((crc1 >> 8) & 0xFF));

                SenderInfo senderInfo = new SenderInfo()
                {
                    Cmd = 0x10,
                    RegisterStartAddress = 0x800B,
                    RegisterNum = 0x01,
                    CmdType = EnumObj.CmdType.Manual,
                    CmdModeWriteOrRead = EnumObj.WriteOrRead.Write,
                    CmdAdr = cmdAddrInt,
                    UpdateBytes = SendData.ToArray(),
                    CmdName = "update"
                };
                reTryStep2Times++;//命令重发次数
                responseInfo = MainFrm.SerialPortPortSend(senderInfo, 2000);
                if (responseInfo.Result != EnumObj.RequestResult.Success)
                {
                    // Attempts 1 to 5 wait 150 and restart at step 1; the sixth failure ends the
                    // upgrade.
                    if (reTryStep2Times < 6)
                    {
                        var string2 = string.Format(LanPg.GetTextById(1.8, "未正确响应。第{0}次反回第1步重试..."), reTryStep2Times);
                        PubicMethod.SetListBoxAdd(lstMsg, string2);
                        Thread.Sleep(150);
                        continue;
                    }

                    //第二步 重发次数已5次，本次升级结束
                    str = LanPg.GetTextById(1.9, "未正确响应。无法升级，已重试 5 次。");
                    PubicMethod.SetListBoxAdd(lstMsg, str);
                    PubicMethod.MessageBox(this, str);
                    return;
                }

                str = LanPg.GetTextById(1.11, "响应正确。");
                PubicMethod.SetListBoxAdd(lstMsg, str);
                reTryStep2Times = 0;
                #endregion

                #region 第三步 ======发送长度

                str = LanPg.GetTextById(1.19, "【第3步】正在发送长度命令 ...");
                PubicMethod.SetListBoxAdd(lstMsg, str);

                // Writes two registers from 0x800C carrying the file length as four bytes, most
                // significant first. For example, 1000 = 0x000003E8 is sent as 00 00 03 E8.
                List<byte> SendData3 = new List<byte> { cmdAddrInt, 0x10, 0x80, 0x0C, 0x00, 0x02, 0x04 };
                byte[] fileLengthBytes = new byte[4];
                fileLengthBytes[0] = ((byte)((BinFileLeng >> 24) & 0xFF));
                fileLengthBytes[1] = ((byte)((BinFileLeng >> 16) & 0xFF));
                fileLengthBytes[2] = ((byte)((BinFileLeng >> 8) & 0xFF));
                fileLengthBytes[3] = ((byte)(BinFileLeng & 0xFF));
                SendData3.AddRange(fileLengthBytes);

                uint crc3 = PubicMethod.GetCRC16_Calc(SendData3.ToArray(), (ushort)SendData3.Count);
                SendData3.Add((byte)(crc3 & 0xFF));
                SendData3.Add((byte)((crc3 >> 8) & 0xFF));

                SenderInfo senderInfo3 = new SenderInfo()
                {
                    Cmd = 0x10,
                    RegisterStartAddress = 0x800C,
                    RegisterNum = 0x02,
                    CmdType = EnumObj.CmdType.Manual,
                    CmdModeWriteOrRead = EnumObj.WriteOrRead.Write,
                    CmdAdr = cmdAddrInt,
                    UpdateBytes = SendData3.ToArray(),
                    CmdName = "update"
                };
                reTryStep3Times++;//命令重发次数
                responseInfo = MainFrm.SerialPortPortSend(senderInfo3, 2000);
                // This is the loop's only exit that continues the upgrade. A failure goes back to
                // step 1 unless the step-3 total has reached six.
                if (responseInfo.Result == EnumObj.RequestResult.Success)
                {
                    break;
                }

                //第三步 重发次数已5次，本次升级结束
                if (reTryStep3Times >= 6)
                {
                    str = LanPg.GetTextById(1.9, "升级失败，已重试 5 次。");
                    PubicMethod.SetListBoxAdd(lstMsg, str);
                    PubicMethod.MessageBox(this, str);
                    return;
                }
                var string3 = string.Format(LanPg.GetTextById(1.8, "未正确响应。第{0}次反回第1步重试..."), reTryStep3Times);
                PubicMethod.SetListBoxAdd(lstMsg, string3);
                Thread.Sleep(150);
                #endregion
            }

            str = LanPg.GetTextById(1.11, "响应正确。");
            PubicMethod.SetListBoxAdd(lstMsg, str);
            reTryStep3Times = 0;

            #region 第四步====发送内容
            // Declining here sends the finish command with the short timeout and ignores its
            // reply.
            DialogResult dlgs = PubicMethod.AskBox(this, LanPg.GetTextById(1.12, "升级已准备就绪，确定要升级吗？"));
            if (dlgs != DialogResult.OK)
            {
                //取消升级
                this.SendUpdateFinished(true);

                string str4 = LanPg.GetTextById(1.13, "已退出升级");
                PubicMethod.SetListBoxAdd(lstMsg, str4);
                PubicMethod.MessageBox(this, str4);
            }
            else
            {
                str = LanPg.GetTextById(1.21, "【第4步】正在发送内容命令 ...");
                PubicMethod.SetListBoxAdd(lstMsg, str);
                #region 发送字节集

                // Read offset into the file; it advances by 128 per packet in lockstep with
                // addrWriteStart.
                int send_first_Pointer = 0;//头指针
                List<byte> binDataList = new List<byte>();
                binDataList.AddRange(BinFileData);
                int addrWriteStart = 0;
                int sendCount = 0;
                while (send_first_Pointer < BinFileLeng)
                {
                    sendCount++;
                    // Header for 0x42 = 66 registers from 0x800E, byte count 0x84 = 132: a 4-byte
                    // write offset plus 128 data bytes.
                    List<byte> sendPackList = new List<byte> { cmdAddrInt, 0x10, 0x80, 0x0E, 0x00, 0x42, 0x84 };

                    // Image offset, most significant byte first. Packet n (counting from 1)
                    // carries (n-1)*128, so the eighth carries 0x00000380.
                    List<byte> writeAddrList = new List<byte>
                    {
                        (byte)((addrWriteStart>>24)&0xFF),
                        (byte)((addrWriteStart>>16)&0xFF),
                        (byte)((addrWriteStart>>8)&0xFF),
                        (byte)(addrWriteStart&0xFF)
                    };

                    if (BinFileLeng - send_first_Pointer >= 128)
                    {
                        List<byte> byte_part = binDataList.GetRange(send_first_Pointer, 128);
                        writeAddrList.AddRange(byte_part);
                    }
                    else
                    {
                        // Last partial packet. With a 1000-byte file, the eighth packet starts at
                        // 896, takes the remaining 104 bytes and adds 24 bytes of 0xFF, so every
                        // packet is 128 bytes.
                        ushort left = (ushort)(BinFileLeng - send_first_Pointer);
                        List<byte> byte_part = binDataList.GetRange(send_first_Pointer, left);

                        int supplement = 128 - left;
                        for (int i = 0; i < supplement; i++)
                        {
                            byte_part.Add(0xFF);
                        }
                        writeAddrList.AddRange(byte_part);
                    }
                    sendPackList.AddRange(writeAddrList);
                    send_first_Pointer += 128;
                    addrWriteStart += 128;

                    uint crc4 = PubicMethod.GetCRC16_Calc(sendPackList.ToArray(), (ushort)sendPackList.Count);

                    sendPackList.Add((byte)(crc4 & 0xFF));
                    sendPackList.Add((byte)((crc4 >> 8) & 0xFF));

                    //重复次数
                    int reTryTimes = 0;
                    // The frame and its CRC are built once and resent unchanged on each retry. Six
                    // failed sends of one packet end the whole upgrade without a finish command.
                    while (true)//循环直至返回成功 或者 失败6次
                    {
                        SenderInfo senderInfo4 = new SenderInfo()
                        {
                            Cmd = 0x10,
                            RegisterStartAddress = 0x800E,
                            RegisterNum = 0x42,
                            CmdType = EnumObj.CmdType.Manual,
                            CmdModeWriteOrRead = EnumObj.WriteOrRead.Write,
                            CmdAdr = cmdAddrInt,
                            UpdateBytes = sendPackList.ToArray(),
                            CmdName = "update",
                        };
                        reTryTimes++;//命令重发次数
                        responseInfo = MainFrm.SerialPortPortSend(senderInfo4, 2000);
                        if (responseInfo.Result == EnumObj.RequestResult.Success)
                        {
                            str = string.Format(LanPg.GetTextById(1.14,"成功：") + "{0}/{1}", sendCount, sendTotal);
                            PubicMethod.SetListBoxAdd(lstMsg, str);

                            // Percent of packets acknowledged, truncated: packet 3 of 8 gives
                            // 37.5, shown as 37. The clamp keeps the value within the bar's 0 to
                            // 100 range.
                            int temp = (int)((sendCount / (sendTotal * 1.0)) * 100);
                            if (temp > 100) { temp = 100; }
                            PubicMethod.SetUpdateProgressBarValue(pgbUpdate, temp);
                            PubicMethod.SetControlText(pgbUpdate, $"{sendCount}/{sendTotal} {temp}%");
                            break;
                        }

                        if (reTryTimes >= 6)//重发5次后仍失败，认为升级失败
                        {
                            str = LanPg.GetTextById(1.9, "升级失败，已重试 5 次。");
                            PubicMethod.SetListBoxAdd(lstMsg, str);
                            PubicMethod.MessageBox(this, str);
                            return;
                        }

                        str = string.Format(LanPg.GetTextById(666.12,"失败：{0}/{1}，重试{2}次"), sendCount, sendTotal,reTryTimes);
                        PubicMethod.SetListBoxAdd(lstMsg, str);
                        // Waits 10 between resends of the same packet, shorter than the 150 used
                        // in steps 2 and 3.
                        Thread.Sleep(10);
                    }
                }
                #endregion

                #region 发送结束
                // Only the finish command's reply decides whether success or failure is reported;
                // the packets already acknowledged don't count toward it.
                responseInfo = SendUpdateFinished(false);
                if (responseInfo.Result == EnumObj.RequestResult.Success)
                {
                    str = LanPg.GetTextById(1.15, "升级成功");
                    PubicMethod.SetListBoxAdd(lstMsg, str);
                    PubicMethod.MessageBox(this, str);
                }
                else
                {
                    str = LanPg.GetTextById(1.16, "升级失败");
                    PubicMethod.SetListBoxAdd(lstMsg, str);
                    PubicMethod.MessageBox(this, str);
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// 发送上完成命令
        /// </summary>
        /// <param name="isExit"></param>
        /// <returns></returns>
        private ResponseInfo SendUpdateFinished(bool isExit)
        {
            //升级完成
            List<byte> SendData = new List<byte> { MainFrm.AddrShow, 0x10, 0x80, 0x0B, 0x00, 0x01, 0x02, 0x55, 0xAA };

            // Uses the same CRC and low-byte-first layout as the upgrade frames.
            uint crc1 = PubicMethod.GetCRC16_Calc(SendData.ToArray(), (ushort)SendData.Count);
            SendData.Add((byte)(crc1 & 0xFF));
            SendData.Add((byte)((crc1 >> 8) & 0xFF));

            SenderInfo senderInfo = new SenderInfo()
            {
                Cmd = 0x10,
                RegisterStartAddress = 0x800B,
                RegisterNum = 0x01,
                CmdType = EnumObj.CmdType.Manual,
                CmdModeWriteOrRead = EnumObj.WriteOrRead.Write,
                CmdAdr = MainFrm.AddrShow,
                UpdateBytes = SendData.ToArray(),
                CmdName = "update"
            };
            // Uses the shorter 500 timeout when leaving on cancel and 2000 after content was sent.
            return MainFrm.SerialPortPortSend(senderInfo, isExit ? 500 : 2000);
        }


        /// <summary>
        /// Folder of the last chosen file; while it is empty the dialog opens on the desktop.
        /// </summary>
        private string _historyGetFolder = "";

        private void picbxShowDir_Click(object sender, EventArgs e)
        {
            // The progress bar resets on every opening of the picker, even if the dialog is then
            // cancelled.
            PubicMethod.SetUpdateProgressBarValue(pgbUpdate, 0);

            OpenFileDialog fileDialog = new OpenFileDialog()
            {
                Filter = @"*.bin|*.bin",
                RestoreDirectory = true,
                InitialDirectory = string.IsNullOrEmpty(_historyGetFolder) ?
                     Environment.GetFolderPath(Environment.SpecialFolder.Desktop) :
                     _historyGetFolder,
                Multiselect = false
            };

            DialogResult result = fileDialog.ShowDialog(this);
            // Only Cancel returns early; any other result goes on to parse the file name.
            if (result == DialogResult.Cancel) return;

            int lastNameIndex = fileDialog.FileName.LastIndexOf(Path.DirectorySeparatorChar);
            //获取点符号前的字母或数字
            int indexprop = fileDialog.FileName.LastIndexOf('.');
            // This takes the file name between the last directory separator and the last dot, upper-cased. A
            // name with no dot gives a negative length and Substring throws.
            string FileName_0_20 = fileDialog.FileName.Substring(lastNameIndex + 1, indexprop - lastNameIndex - 1).ToUpper();

            // Short names are space-padded and then cut to 20, so "FW" becomes "FW" plus 18
            // spaces; longer names are truncated. ASCII encoding turns non-ASCII characters into
            // '?'.
            if (FileName_0_20.Length < 20)
            { 
                FileName_0_20 = FileName_0_20.PadRight(20, ' ');
            }
            string strStart20 = FileName_0_20.Substring(0, 20);//截取前20字符
            BinFileNameStart20_modbus = System.Text.Encoding.ASCII.GetBytes(strStart20);

            string fileName = fileDialog.FileName;
            lblUpdateFilePath.Text = fileName;


            //防止每次都要定位到工程目录下，所以记录本次文件目录下，作为下一次默认查找目录
            _historyGetFolder = Path.GetDirectoryName(fileName);


            // Length and bytes are loaded now rather than at upgrade time, so the upgrade sends
            // the file as it was when selected.
            ReadFile(fileDialog.FileName);

            // Both rates reset to 9600 on every selection, so a file without a valid suffix does
            // not keep the previous file's rates.
            BR_JumpBefore = 9600;
            BR_JumpAfter = 9600;
            // Checks for a "--a-b" suffix, where a and b are Baudrate_Dic keys, on the untruncated
            // name. For "FW--6-12", the text after "--" is "6-12" plus padding spaces. Split gives
            // "6" and "12 ...", and int.TryParse accepts the trailing spaces, so the rates become
            // 9600 before and 115200 after. If any part fails to parse or is not a key, both stay
            // at 9600.
            if (FileName_0_20.Contains("--"))
            {
                lastNameIndex = FileName_0_20.IndexOf("--");
                var lastNamePart_ST_UPLIFT_DOWN = FileName_0_20.Substring(lastNameIndex + 2);

                var partStr = lastNamePart_ST_UPLIFT_DOWN.Split('-');
                if (partStr.Length == 2)
                {
                    if (int.TryParse(partStr[0], out int indexJumpBefore) &&
                        Baudrate_Dic.ContainsKey(indexJumpBefore) &&
                        int.TryParse(partStr[1], out int indexJumpAfter) &&
                        Baudrate_Dic.ContainsKey(indexJumpAfter))
                    {
                        BR_JumpBefore = Baudrate_Dic[indexJumpBefore];
                        BR_JumpAfter = Baudrate_Dic[indexJumpAfter];
                    }
                }
            }
        }

        /// <summary>
        /// Maps the index used in the file-name suffix to a baud rate; keys run from 0 to 13.
        /// </summary>
        private readonly Dictionary<int, int> Baudrate_Dic = new Dictionary<int, int>()
        {
            {0,110 },
            {1,300 },
            {2,600 },
            {3,1200 },
            {4,2400 },
            {5,4800 },
            {6,9600 },
            {7, 14400},
            {8,19200 },
            {9, 38400},
            {10, 56000},
            {11, 57600},
            {12, 115200},
            {13, 128000}//110 300 600 1200 2400 4800 9600 14400 19200 38400 56000 57600 115200 128000
        };

        /// <summary>
        /// 发送前跳
        /// </summary>
        private int BR_JumpBefore = 9600;

        /// <summary>
        /// 发送后跳
        /// </summary>
        private int BR_JumpAfter = 9600;

        /// <summary>
        /// Loads the whole file in one read. Only IO and access errors are caught: they are shown
        /// in a message box and reset the length and data. Other exceptions reach the caller.
        /// </summary>
        public void ReadFile(string name)
        {
            try
            {
                FileStream fStream = new FileStream(name, FileMode.Open, FileAccess.Read);
                BinaryReader bReader = new BinaryReader(fStream);

                // The cast to int limits files to 2 GB. A failed open or read leaves BinFileData
                // null while the path label still shows the name.
                BinFileLeng = (int)fStream.Length;
                BinFileData = bReader.ReadBytes(BinFileLeng);

                bReader.Close();
                fStream.Close();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                BinFileLeng = 0;
                BinFileData = null;
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// The checks run on the UI thread and return before anything changes. The upgrade itself
        /// goes to the thread pool, so the form keeps handling messages during the blocking serial
        /// exchange.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            PubicMethod.SetUpdateProgressBarValue(pgbUpdate, 0);

            if (!MainFrm.CmmSerialPort.IsOpen)
            {
                PubicMethod.MessageBox(this, LanPg.GetTextById(30, "串口还未打开"));
                return;
            }

            // The path label starts as a single space, so after trimming it is empty until a file
            // is chosen.
            if (string.IsNullOrEmpty(lblUpdateFilePath.Text.Trim()))
            {
                PubicMethod.MessageBox(this, LanPg.GetTextById(666.9, "还未选择BIN文件"));
                return;
            }

            lstMsg.Items.Clear();

            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    // IsUpdating stays true for the whole run and is cleared near the end of the
                    // finally block.
                    MainFrm.IsUpdating = true;
                    MainFrm.MonitorPause();

                    // Disables page buttons 1 to 5, the communication panel and this form's own
                    // button and picker, so no second upgrade or file change can start mid-run.
                    for (int i = 1; i <= 5; i++)
                    {
                        PubicMethod.SetControlEnabled(MainFrm.PagesBtnDic[i], false);
                    }

                    PubicMethod.SetControlEnabled(MainFrm.pnlComm, false);
                    PubicMethod.SetControlEnabled(btnUpdate, false);
                    PubicMethod.SetControlEnabled(picbxShowDir, false);

                    UpdateBms();
                }
                catch (Exception ex)
                {
                    // Any exception thrown by UpdateBms is logged through the main form's log,
                    // added to the list and shown; the finally block still restores everything.
                    MainFrm.Log.WriteErrorLog(ex.Message, ex);
                    string str = LanPg.GetTextById(1.16, "升级失败") + " " + ex.Message;
                    PubicMethod.SetListBoxAdd(lstMsg, str);
                    PubicMethod.MessageBox(this, str);
                }
                finally
                {                    
                    // Cleanup runs on every exit, including the early returns inside UpdateBms and
                    // thrown exceptions.
                    MainFrm.MonitorContinue();

                    for (int i = 1; i <= 5; i++)
                    {
                        PubicMethod.SetControlEnabled(MainFrm.PagesBtnDic[i], true);
                    }
                    PubicMethod.SetControlEnabled(MainFrm.pnlComm, true);
                    PubicMethod.SetControlEnabled(btnUpdate, true);
                    PubicMethod.SetControlEnabled(picbxShowDir, true);

                    try
                    {
                        // Returns the port to the main form's configured rate, undoing the upgrade
                        // rates. An IOException here is only logged, so the flags below are still
                        // reset.
                        MainFrm.CmmSerialPort.BaudRate = MainFrm.Baudrate;
                    }
                    catch (IOException ex)
                    {
                        MainFrm.Log.WriteErrorLog(ex.Message, ex);
                    }
                    MainFrm.IsUpdating = false;
                    MainFrm.HandShakeNum = 0;
                }
            });
        }

    }
}
