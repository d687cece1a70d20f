/*
 * Reads stored history rows from the device over the serial port, exports them to an .xls file,
 * saves and loads parameter values as XML, and sends register reads and writes for device time,
 * network settings, record window, protection mask and collision tests. History reading runs on a
 * worker thread in ReadStore, which asks for one row index at a time through LogRegisters_Read.
 * The reader is steered by the pause button and by a re-read request through StorePauseEvent,
 * IsStoreReadPause and IsStoreReRead. Live monitoring is paused around history reads with
 * MonitorPause and MonitorContinue, and is switched with MonitorOn and MonitorOff. Each write
 * handler packs input into a byte array of two bytes per register and passes it, with a start
 * register, a register count and AddrShow, to ManualRegisters_Write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using BMS.Common;
using static BMS.Common.EnumObj;
using BMS.Entity;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataTable = System.Data.DataTable;
using Thread = System.Threading.Thread;
using System.Xml;
using MessageBox=System.Windows.Forms.MessageBox;
using PubicMethod = BMS.Common.PubicMethod;
using LanPg = BMS.Common.LanPg;

namespace BMS.WinForm
{
    public partial class FrmIndex : Form
    {
         /// <summary>
         /// Acts as start when no history read is running and as restart when one is. A restart
         /// rewinds the running reader to row 0 instead of starting a second thread.
         /// </summary>
         private void btnReadStore_Click(object sender, EventArgs e)
        {
            //读取
            if (IsStoreReading)
            {
                // Runs on a pool thread so the UI thread is not blocked by the 1600 ms wait below.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    // Resetting the event first makes the reader block at its WaitOne before the
                    // queue and list are cleared, so no new rows arrive in between.
                    StorePauseEvent.Reset();
                    IsStoreReadPause = true;
                    PubicMethod.SetControlEnabled(btnReadStore, false);
                    MonitorPause();
                    Thread.Sleep(1600);
                    // The receive queue is shared with the code that fills it, so it is cleared
                    // under the same lock object.
                    lock (_recEntityQue)
                    {
                        _recEntityQue.Clear();
                    }
                    lstVwStore.ListViewClear();
                    LanPg.GetTextById(596, "暂停", btnReadStorePause);
                    // Picked up by ReadStore after StorePauseEvent.Set, which resets its row index
                    // and StoreHasReadCount to 0.
                    IsStoreReRead = true;
                    StorePauseEvent.Set();
                    IsStoreReadPause = false;
                    PubicMethod.SetControlEnabled(btnReadStore, true);
                });
            }
            else
            {
                // Clears rows from any earlier read before the worker starts.
                lstVwStore.ListViewClear();
                // A dedicated thread, because ReadStore blocks on sleeps, serial replies and
                // StorePauseEvent until the read ends.
                var t = new Thread(delegate(object p)
                {
                   
                    try
                    {
                        // Save, remove and BMS-time buttons stay disabled while reading, so they
                        // cannot send commands on the same port mid-read.
                        PubicMethod.SetControlEnabled(btnReadStorePause, true);
                        StoreHasReadCount = 0;
                        PubicMethod.SetControlEnabled(btnSaveStore,false);
                        PubicMethod.SetControlEnabled(btnStoreRemove,false);

                        PubicMethod.SetControlEnabled(btnReadBmsTime, false);
                        PubicMethod.SetControlEnabled(btnWriteBmsTime, false);
                        ReadStore(AddrShow);
                    }
                    finally
                    {
                        StoreHasReadCount = 0;
                        PubicMethod.SetControlEnabled(btnReadStorePause, false);
                        PubicMethod.SetControlEnabled(btnReadStore, true);
                        PubicMethod.SetControlEnabled(btnSaveStore, true);
                        PubicMethod.SetControlEnabled(btnStoreRemove, true);

                        PubicMethod.SetControlEnabled(btnReadBmsTime, true);
                        PubicMethod.SetControlEnabled(btnWriteBmsTime, true);
                    }
                });
                t.Start();
            }
        }

        /// <summary>
        /// 读取历史
        /// </summary>
        private void ReadStore(byte addr)
        {
            try
            {
                IsStoreReading = true;
                string msg = "";
                // Returning here still runs the finally block, which calls MonitorContinue and
                // clears IsStoreReading.
                if (!CmmSerialPort.IsOpen)
                {
                    msg = LanPg.GetTextById(30, "请先打开串口");
                    winBase.WaitingShowThenClose(ImgType.Warning, msg, 500);
                    return;
                }
                // Monitoring is paused first; if it was running, the 800 ms wait lets a poll
                // already in flight finish before history requests start.
                MonitorPause();
                if (IsMonitorStart)
                {
                    Thread.Sleep(800);
                }
                int errorCount = 0;
                int rowdIndex = 0;
                while (true)
                {
                    // Blocks here while the pause button or a restart has reset StorePauseEvent.
                    StorePauseEvent.WaitOne();
                    if (IsStoreReRead)
                    {
                        StoreHasReadCount = 0;
                        rowdIndex = 0;
                        IsStoreReRead = false;
                    }
                    ResponseInfo rec = LogRegisters_Read(addr, rowdIndex);
                    // After a success the row index moves on; errorCount is reset, so only
                    // consecutive failures count toward the timeout.
                    if (rec.Result == RequestResult.Success)
                    {
                        errorCount = 0;
                        rowdIndex++;
                        Thread.Sleep(15);
                    }
                    else
                    {
                        // Result code 6 is treated as the normal end of the history and shows the
                        // read-complete message with the count held in StoreHasReadCount.
                        if (rec.RecCode == 6)
                        {
                            Thread.Sleep(1300);//模拟正常数据响应时间
                            string countText = string.Format("  ({0})", StoreHasReadCount);
                            winBase.WaitingShowThenClose(ImgType.Ok, LanPg.GetTextById(660.1, "读取完成") + countText, 2000);
                            Thread.Sleep(2000);
                            return;
                        }
                        // Any other positive code is an error reported by the device; its text
                        // comes from GetMsgByErrorCode and the read stops.
                        if (rec.RecCode > 0)
                        {
                            Thread.Sleep(1000);//模拟正常数据响应时间
                            winBase.WaitingShowThenClose(ImgType.Warning, rec.RecCode.GetMsgByErrorCode(), 500);
                            return;
                        }
                        // A code of zero or less is retried once; a second consecutive failure
                        // leaves the loop with the timeout message.
                        errorCount++;
                        if (errorCount >= 2)
                        {
                            break;
                        }
                        Thread.Sleep(15);
                    }
                }
                // Reached only through the break above, after two failures in a row.
                Thread.Sleep(1000);//模拟正常数据响应时间
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(79, "通讯超时"), 2000);
            }
            finally
            {
                MonitorContinue();
                winBase.WaitingClose(500);
                IsStoreReading = false;
            }
        }

        /// <summary>
        /// Builds a manual read of 64 registers starting at register 2001 plus the row index. For
        /// example, row 3 reads from 2004 (0x07D4). The call passes 1500 to SerialPortPortSend and
        /// returns its response unchanged.
        /// </summary>
        private ResponseInfo LogRegisters_Read(byte controllerAddress, int rowdIndex)
        {
            SenderInfo sd = new SenderInfo
            {
                Cmd = 0x03,
                RegisterStartAddress = (ushort)(0x07d1 + rowdIndex),//2001
                RegisterNum = 64,
                CmdType = CmdType.Manual,
                CmdAdr=controllerAddress
            };
            return SerialPortPortSend(sd,1500);
        }

        /// <summary>
        /// Reads the 3 registers at 60, which btnWriteBmsTime_Click writes as six time bytes.
        /// </summary>
        private void btnReadBmsTime_Click(object sender, EventArgs e)
        {
            const ushort startAddr = 60;
            ManualRegisters_Read(startAddr, 3,AddrShow);
        }

        private void btnWriteBmsTime_Click(object sender, EventArgs e)
        {
            // The year is sent as one byte of year minus 2000, so only years 2000 to 2099 are
            // accepted.
            if (DateTime.Now.Year < 2000 || DateTime.Now.Year > 2099)
            {
                // The message language is chosen by whether the language name contains the Chinese
                // marker, not through the language pack.
                string msg = LanPg.LanguageName.Contains("中文") ? "操作失败：电脑时间有误" : "Fail：Computer time is inaccurate";
                PubicMethod.MessageBox(this, msg);
            }
            else
            {
                // Sends the PC time plus two seconds as year-2000, month, day, hour, minute and
                // second. For example, 2024-05-06 10:20:30 gives bytes 24, 5, 6, 10, 20, 32.
                var nd = DateTime.Now.AddSeconds(2);
                var t = new[]
                {
                    (byte) (nd.Year - 2000), (byte) nd.Month, (byte) nd.Day, (byte) nd.Hour, (byte) nd.Minute,
                    (byte) nd.Second
                };
                const ushort startAddr = 60;
                ManualRegisters_Write(startAddr, 3, AddrShow, t, "");
            }
        }

        private void btnSaveStore_Click(object sender, EventArgs e)
        {
            // Nothing to export when the list has no columns or no rows; the warning is shown from
            // a pool thread.
            if (lstVwStore.Columns.Count < 1 || lstVwStore.Items.Count < 1)
            {
                ThreadPool.QueueUserWorkItem(delegate { winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(660, "没有可保存的数据。"), 500); });
                Thread.Sleep(1);
                return;
            }
            var sfd = new SaveFileDialog
            {
                Title = LanPg.GetTextById(37, "保存EXECL文件"),
                Filter = string.Format("{0}(*.xls) |*.xls", LanPg.GetTextById(38, "EXECL文件")),
                FilterIndex = 1
            };
            DialogResult result = sfd.ShowDialog();
            if (result != DialogResult.OK) return;
            string savePath = sfd.FileName;
            // File.OpenWrite does not truncate an existing file, so the old file is deleted to
            // keep no leftover bytes past the new workbook.
            if (File.Exists(savePath))
            {
                File.Delete(savePath);
            }
            // Queued to a pool thread; DataToExcel then marshals itself back to the UI thread.
            ThreadPool.QueueUserWorkItem(delegate { DataToExcel(savePath); });
            Thread.Sleep(1);
        }

        /// <summary>
        /// 当 ListView控件与 DataTable一一绑定时的ListView导出为EXCEL方法
        /// </summary>
        /// <param name="savePath">保存路径</param>
        ///<remarks>线程中隐式调用使用Invoke完成线程调度</remarks>
        private void DataToExcel(string savePath)
        {
            // When called off the UI thread, it re-invokes itself on the list's thread and
            // returns, so the rest always runs on the UI thread.
            if (lstVwStore.InvokeRequired)
            {
                DataToExcelCallback callback = new DataToExcelCallback(DataToExcel);
                lstVwStore.Invoke(callback, new object[] { savePath });
                return;
            }

            string msg = LanPg.GetTextById(592, "正在执行中，请稍候...");
            winBase.WaitingShow(ImgType.Loading, msg);
            // Lets the loading message paint before the export blocks the UI thread.
            Application.DoEvents();
            // The sheet is named after the file name with ".xls" removed.
            string sheetName = Path.GetFileName(savePath).Replace(".xls", "");
            NPOI.SS.UserModel.IWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();

            //创建cellStyle样式
            NPOI.SS.UserModel.ICellStyle cellStyle = workbook.CreateCellStyle();
            //样式（水平居左，纵向居中）
            cellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            cellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            //创建字体（加粗）
            NPOI.SS.UserModel.IFont font = workbook.CreateFont();
            font.Boldweight = (short)NPOI.SS.UserModel.FontBoldWeight.Bold;
            cellStyle.SetFont(font);//样式应用字体

            //创建sheet
            NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet(sheetName);

            //根据ListView的列个数设置Excel的列，并且计算出每列单元格中内容的大概宽度用于设置列宽
            for (int i = 0; i < lstVwStore.Columns.Count; i++)
            {
                // Column width is 290 times the header length (at least 5) times a factor of 2 for
                // Chinese or 1.5 otherwise. For example, a 7-character English header gives
                // 290*7*1.5 = 3045. Non-ASCII characters are replaced when encoded as ASCII, so
                // each counts once.
                float px = LanPg.LanguageName.Contains("中文") ? 2f : 1.5f;
                string headStr = lstVwStore.Columns[i].Text ?? "";
                int byteLen1 = Encoding.ASCII.GetBytes(headStr).Length;
                byteLen1 = byteLen1 > 5 ? byteLen1 : 5;
                sheet.SetColumnWidth(i, (int)(290 * byteLen1 * px));
            }

            //创建表的第一行：列标题
            NPOI.SS.UserModel.IRow headerRow = sheet.CreateRow(0);
            for (int i = 0; i < lstVwStore.Columns.Count; i++)
            {
                string columnName = lstVwStore.Columns[i].Text ?? "";
                NPOI.SS.UserModel.ICell cell = headerRow.CreateCell(i);
                cell.SetCellValue(columnName);
                cell.CellStyle = cellStyle;
            }
            // Freezes row 0, so the header stays visible when scrolling.
            sheet.CreateFreezePane(0, 1, 0, 1);//创建冻结首行

            //遍历ListView，自动行为数据源的行数据，添加到对应Sheet下对应的行
            NPOI.SS.UserModel.ICellStyle cellStyle2 = workbook.CreateCellStyle();
            cellStyle2.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            cellStyle2.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            cellStyle2.FillBackgroundColor = NPOI.HSSF.Util.HSSFColor.Red.Index;
            // Every cell is written as a string, with the width grown to fit the longest value
            // seen in each column.
            for (int i = 0; i < lstVwStore.Items.Count; i++)
            {
                //Excel创建一行数据的步骤：
                // 1.先获取Sheet下的最后行号（或者当前要生成的行号）
                var lastRowNum = sheet.LastRowNum;
                //2.根据行号创建行(在递增)
                int curRowNum = lastRowNum + 1;
                // The header occupies row 0, so the first data row becomes row 1 and each later
                // one follows the last.
                NPOI.SS.UserModel.IRow dataRow = sheet.CreateRow(curRowNum);
                for (int j = 0; j < lstVwStore.Columns.Count; j++)
                {
                    string tempValue = lstVwStore.Items[i].SubItems[j].Text ?? "";
                    NPOI.SS.UserModel.ICell cell = dataRow.CreateCell(j);
                    cell.CellStyle = cellStyle2;
                    cell.SetCellType(NPOI.SS.UserModel.CellType.String);

                    // In Chinese, columns 7 to 9 use a 2.5 width factor; all other cells use 1.0.
                    float px = (LanPg.LanguageName.Contains("中文") && j > 6 && j < 10) ? 2.5f : 1.0f;
                    int byteLen1 = Encoding.ASCII.GetBytes(tempValue).Length;
                    byteLen1 = byteLen1 > 5 ? byteLen1 : 5;
                    //字符长度加10,让表格内容前面空出，有个缩进效果
                    if (j == 0)
                    {
                        // Column 0 gets 10 extra characters of width. For example, "12.5" counts
                        // as 5, then 15, so 290*15 = 4350.
                        byteLen1 += 10;
                    }
                    int byteLen = (int)(290 * byteLen1 * px);
                    var oldWidth = sheet.GetColumnWidth(j);
                    // Widths only grow, so the header width set earlier is a minimum.
                    if (byteLen > oldWidth)//超过原宽度时调宽，不可缩小
                    {
                        sheet.SetColumnWidth(j, byteLen);
                    }

                    // Cells[j] is the cell just created for column j, since cells are added in
                    // column order.
                    dataRow.Cells[j].SetCellValue(string.IsNullOrEmpty(tempValue) ? "" : tempValue);
                }
            }
            //写入Excel文件
            try
            {
                // The workbook is written only after every row is built; a write error shows the
                // failure text and skips the success message.
                using (var file = File.OpenWrite(savePath))
                {
                    workbook.Write(file);
                }
            }
            catch (Exception ex)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(139.1, "导出失败") + ex.Message, 1500);
                return;
            }

            winBase.WaitingShowThenClose(ImgType.Ok, LanPg.GetTextById(39.1, "保存EXCEL成功"), 1500);


        }


        private void FrmIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while IsUpdating is set.
            if (IsUpdating)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.11, "操作失败：程序正在升级中，不允许退出"), 3000);
                e.Cancel = true;
                return;
            }

            // Environment.Exit ends the whole process, including worker threads such as a running
            // history read.
            Application.ExitThread();
            Environment.Exit(Environment.ExitCode);
        }

        #region 实时自动保存

        private void btn_SaveRealTimeData_Click(object sender, EventArgs e)
        {
            ExportBtnClick(_autoSaveTableName);
        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        public void ExportBtnClick(string tableName)
        {
            var frm = new FrmSaveData(tableName,this);
            frm.StartPosition = FormStartPosition.CenterScreen;//保存的人窗口位置
            frm.ShowDialog(this);
        }

        #endregion

        /// <summary>
        /// Writes every parameter whose label is visible as a Param element: the dictionary key in
        /// Name, the label caption in Text and the text box value as inner text. The default file
        /// name is taken from lblBtn3.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                var sfd = new SaveFileDialog
                {
                    Title = LanPg.GetTextById(137, "保存xml文件"),
                    Filter = string.Format("{0}(*.xml) |*.xml", LanPg.GetTextById(138, "xml文件")),
                    FilterIndex = 1,
                    FileName = lblBtn3.Text
                };
                if (sfd.ShowDialog() != DialogResult.OK) return;
                winBase.WaitingShow(ImgType.Loading, LanPg.GetTextById(592, "正在执行中..."));
                // Lets the loading message paint before the synchronous XML build and save.
                Application.DoEvents();
                string savePath = sfd.FileName;

                //创建一个xml文件
                XmlDocument xmlDoc = new XmlDocument();
                //文档声明部分
                XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                xmlDoc.AppendChild(xmlDec);
                //创建根节点
                XmlElement root = xmlDoc.CreateElement("", "DocumentElement", "");
                xmlDoc.AppendChild(root);

                foreach (KeyValuePair<string, ParamsControls> kv in ParamsControlsDic)
                {
                    // Hidden parameters are left out, so the export follows the currently visible
                    // parameter set.
                    if (!kv.Value.lbl.Visible)
                    {
                        continue;
                    }
                    XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "Param", "");
                    node.InnerText = kv.Value.txt.Text ?? "";
                    root.AppendChild(node);

                    XmlAttribute nameAttribute = xmlDoc.CreateAttribute("Name");
                    nameAttribute.Value = kv.Key;
                    node.Attributes.Append(nameAttribute);

                    XmlAttribute textAttribute = xmlDoc.CreateAttribute("Text");
                    textAttribute.Value = kv.Value.lbl.Text;
                    node.Attributes.Append(textAttribute);

                }

                xmlDoc.Save(savePath);
                Thread.Sleep(800);
                winBase.WaitingShowThenClose(ImgType.Ok, LanPg.GetTextById(139, "导出成功"), 500);
            }
            catch (Exception ex)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(139.1, "导出失败") + ex.Message, 500);

            }




        }

        /// <summary>
        /// Loads a Param XML file into the parameter text boxes only; nothing is sent to the device
        /// until the user writes the parameters.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                InitialDirectory = Environment.CurrentDirectory,
                Filter = string.Format("{0}(*.xml)|*.xml", LanPg.GetTextById(138, "xml文件")),
                RestoreDirectory = true,
                FilterIndex = 1
            };
            if (ofd.ShowDialog() != DialogResult.OK) return;
            try
            {
                winBase.WaitingShow(ImgType.Loading, LanPg.GetTextById(592, "正在执行中..."));

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ofd.FileName);

                XmlElement docElm = xmlDoc.DocumentElement;

                if (docElm != null)
                {
                    // "//Param" finds Param elements at any depth, not only under the root.
                    XmlNodeList nodes = docElm.SelectNodes("//Param");
                    if (nodes != null)
                        foreach (XmlNode node in nodes)
                        {
                            if (node.Attributes == null) continue;

                            // A Param without a Name attribute throws here and ends the import in
                            // the catch; boxes filled before it keep their new values.
                            string key = node.Attributes["Name"].Value;
                            string value = node.InnerText.Trim();

                            // Keys not in ParamsControlsDic are skipped, so files from another
                            // parameter set load only their matching entries.
                            if (!ParamsControlsDic.ContainsKey(key))
                            {
                                continue;
                            }
                            ParamsControlsDic[key].txt.Text = value;

                        }
                }
                winBase.WaitingShowThenClose(ImgType.Ok, LanPg.GetTextById(139.3, "导入成功\r\n\r\n请确认无误后点击“写入参数”按钮进行写入。"), 2000);
            }
            catch (Exception ex)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(139.2, "导入失败") + ex.Message, 2000);

            }

        }

        private void button21_Click(object sender, EventArgs e)
        {
        }


        #region 数值输入校验

        /// <summary>
        /// Reads the single register at 31.
        /// </summary>
        private void btnLimitCurrR_Click(object sender, EventArgs e)
        {
            const ushort startAddr = 31;
            ManualRegisters_Read(startAddr, 1,AddrShow);
        }

        /// <summary>
        /// Hides and disposes the tooltip and resets _x, so the next MouseMove creates a fresh one.
        /// </summary>
        public void RangeTextBox_MouseLeave(object sender, EventArgs e)
        {
            if (_toolTip1 == null) return;

            _toolTip1.Hide(sender as Control);
            _toolTip1.Dispose();
            _toolTip1 = null;
            _x = 0;
        }

        /// <summary>
        /// Shows the input range (min, max, decimal places) from ParamRangeDic for the control's
        /// name, following the mouse.
        /// </summary>
        public void RangeTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            if (control == null) return;
            string name = control.Name;
            if (!ParamRangeDic.ContainsKey(name)) return;

            string tip = string.Format(LanPg.GetTextById(255.3, "输入范围提示"), ParamRangeDic[name].minStr, ParamRangeDic[name].maxStr, ParamRangeDic[name].point);

            int x = e.X + 5;

            // Only horizontal movement refreshes the tooltip; moving straight up or down keeps it
            // where it was.
            if (_x == x) return;
            _x = x;

            // The tooltip is created lazily and kept until MouseLeave disposes it.
            if (_toolTip1 == null)
            {
                _toolTip1 = new ToolTip();
                _toolTip1.IsBalloon = false;
                _toolTip1.UseFading = true;
            }
            _toolTip1.Show(tip, control, new Point(_x, e.Y + 5));

        }


        #endregion



        private void chkIsShowCmd_CheckedChanged(object sender, EventArgs e)
        {
            IsShowCmd = chkIsShowCmd.Checked;
        }

        /// <summary>
        /// 清除历史数据
        /// </summary>
        private void btnStoreRemove_Click(object sender, EventArgs e)
        {
            // A serial port must be open before a history delete is sent.
            string msg = "";
            if (!CmmSerialPort.IsOpen)
            {
                msg = LanPg.GetTextById(30, "请先打开串口");
                winBase.WaitingShowThenClose(ImgType.Warning, msg, 500);
                return;
            }
            DialogResult result = PubicMethod.AskBox(this, "历史数据删除后将无法恢复，确定要删除吗？");
            if (result != DialogResult.OK)
            {
                return;
            }
            // Writes 0xAA 0xAA to register 0x07 after confirmation.
            ManualRegisters_Write(0x07, 1, AddrShow, new byte[] { 0xaa, 0xaa }, "");

            // The list is cleared right after the write call returns.
            lstVwStore.Items.Clear();

        }

        private void btnSleep_Click(object sender, EventArgs e)
        {
            // Writes 0xAA 0xAA to register 0 with the tag "Sleep".
            ManualRegisters_Write(0x0000, 1, AddrShow, new byte[] { 0xaa, 0xaa }, "Sleep");

        }


        private void btnProtect_Click(object sender, EventArgs e)
        {
            // Each checked box sets its bit, 6 through 15; bits 0 to 5 stay 0. For example, only
            // bits 15 and 6 checked gives 0x8040.
            ushort shieldAll = 0;
            int bit15 = (chkBit15.Checked ? 1 : 0) << 15;
            int bit14 = (chkBit14.Checked ? 1 : 0) << 14;
            int bit13 = (chkBit13.Checked ? 1 : 0) << 13;
            int bit12 = (chkBit12.Checked ? 1 : 0) << 12;
            int bit11 = (chkBit11.Checked ? 1 : 0) << 11;
            int bit10 = (chkBit10.Checked ? 1 : 0) << 10;
            int bit9 = (chkBit9.Checked ? 1 : 0) << 9;
            int bit8 = (chkBit8.Checked ? 1 : 0) << 8;
            int bit7 = (chkBit7.Checked ? 1 : 0) << 7;
            int bit6 = (chkBit6.Checked ? 1 : 0) << 6;
            shieldAll = (ushort)(bit15 + bit14 + bit13 + bit12 + bit11 + bit10 + bit9 + bit8 + bit7 + bit6);
            // Sends 0xAA 0xAA followed by the mask high byte then low byte across 2 registers from
            // 0x0024. For example, 0x8040 is sent as AA AA 80 40.
            ManualRegisters_Write(0x0024, 2, AddrShow, new byte[] { 0xaa, 0xaa, (byte)(shieldAll >> 8), (byte)shieldAll }, "屏蔽保护");
        }

        #region 启动监控

        private void btnMonitor_Click(object sender, EventArgs e)
        {
            if (!IsBntOpened)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(30, "请先打开串口"), 500);
                return;
            }
            // The button caption decides the action: if it holds the localized start text,
            // monitoring starts; otherwise it stops.
            if (btnMonitor.Text.Trim().Contains(LanPg.GetTextById(3, "启动监控")))
            {
                MonitorOn();
            }
            else
            {
                MonitorOff();
            }
        }

        private void MonitorOn()
        {
            // Sets the communication status with 0xFF before monitoring is flagged on and
            // HandShakeNum is reset to 0.
            UpdateCommunicationStatus(0xff, 0);
            IsMonitorStart = true;
            LanPg.GetTextById(4, "停止监控", btnMonitor);
            SetProgressBarValue(0);
            LanPg.GetTextById(666.4, "正在启动监控...", pgbarDoing);

            HandShakeNum = 0;
        }

        private void MonitorOff()
        {
            IsMonitorStart = false;
            LanPg.GetTextById(3, "启动监控", btnMonitor);
            SetProgressBarValue(0);
            LanPg.GetTextById(666.3, "监控已停止", pgbarDoing);

            UpdateCommunicationStatus(255, 0);
            // HandShakeNum is set to -100 when monitoring stops, against 0 in MonitorOn.
            HandShakeNum = -100;
        }

        #endregion


        /// <summary>
        /// The caption shows which state is current: pausing releases monitoring, and resuming
        /// pauses monitoring before the reader is released.
        /// </summary>
        private void btnReadStorePause_Click(object sender, EventArgs e)
        {
            if (btnReadStorePause.Text == LanPg.GetTextById(596, "暂停"))
            {
                // Resetting the event makes ReadStore block at its next WaitOne; a request already
                // in flight still completes.
                StorePauseEvent.Reset();
                IsStoreReadPause = true;
                LanPg.GetTextById(597, "继续", btnReadStorePause);
                MonitorContinue();
            }
            else
            {
                MonitorPause();
                StorePauseEvent.Set();
                IsStoreReadPause = false;
                LanPg.GetTextById(596, "暂停", btnReadStorePause);

            }
        }

        /// <summary>
        /// Loads and saves the language only when it changed, but always re-applies texts to every
        /// control.
        /// </summary>
        private void cmbxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            string temp = cmbxLanguage.SelectedItem?.ToString() ?? "";
            if (LanPg.LanguageName != temp)
            {
                LanPg.LoadLanguageByName(temp);
                PubicMethod.SaveAppSetting("langName", temp);
            }
            LanPg.ShowOnUi(this, this.Controls, true);
            // The state captions are set again, since the pack holds their idle texts.
            LanPg.GetTextById(IsBntOpened ? 2 : 1, null, btnOpenClose);
            LanPg.GetTextById(IsMonitorStart ? 4 : 3, null, btnMonitor);
            // While the port is open, the progress text is 666.3 when monitoring is off, 666.4
            // while the bar is below 100, and 1823 otherwise.
            if (IsBntOpened) LanPg.GetTextById(!IsMonitorStart ? 666.3 : pgbarDoing.Value < 100 ? 666.4 : 1823, null, pgbarDoing);
            txtAlarm.Text = "";
        }

        #region IP设置 测试启停 最大最小设置 手动工作

        /// <summary>
        /// Every TextBox in pnlIpSet must parse as a byte from 0 to 255; bad ones turn red and
        /// nothing is sent until all are valid.
        /// </summary>
        private void btnIpWrite_Click(object sender, EventArgs e)
        {
            bool isFlag = true;
            Dictionary<string, Byte> baseArr = new Dictionary<string, Byte>();
            foreach (object contr in pnlIpSet.Controls)
            {
                if (contr is TextBox)
                {
                    TextBox txt = contr as TextBox;
                    Byte tempVal = 0;
                    if (!Byte.TryParse(txt.Text, out tempVal))
                    {
                        isFlag = false;
                        txt.BackColor = Color.Red;
                        continue;
                    }
                    baseArr.Add(txt.Name, tempVal);
                    txt.BackColor = Color.White;
                }
            }
            if (!isFlag)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "操作失败：存在输入错误项"), 1300);
                return;
            }

            // 16 bytes in order: address, mask (Net), Zi and DNS, four octets each, written as 8
            // registers from 0x0046.
            byte[] sendArr = new byte[16];
            sendArr[0] = baseArr[txtIp1.Name];
            sendArr[1] = baseArr[txtIp2.Name];
            sendArr[2] = baseArr[txtIp3.Name];
            sendArr[3] = baseArr[txtIp4.Name];
            sendArr[4] = baseArr[txtNet1.Name];
            sendArr[5] = baseArr[txtNet2.Name];
            sendArr[6] = baseArr[txtNet3.Name];
            sendArr[7] = baseArr[txtNet4.Name];
            sendArr[8] = baseArr[txtZi1.Name];
            sendArr[9] = baseArr[txtZi2.Name];
            sendArr[10] = baseArr[txtZi3.Name];
            sendArr[11] = baseArr[txtZi4.Name];
            sendArr[12] = baseArr[txtDNS1.Name];
            sendArr[13] = baseArr[txtDNS2.Name];
            sendArr[14] = baseArr[txtDNS3.Name];
            sendArr[15] = baseArr[txtDNS4.Name];
            ManualRegisters_Write(0x0046, 8, AddrShow, sendArr, "IPwrite");


        }

        private void btnIpRead_Click(object sender, EventArgs e)
        {
            // Reads back the same 8 registers that btnIpWrite_Click writes.
            ManualRegisters_Read(0x0046, 8, AddrShow);

        }

        #endregion

        /// <summary>
        /// The start time occupies 3 registers at 0x0035 and the end time 3 at 0x0038.
        /// </summary>
        private void btnTfrom_read_Click(object sender, EventArgs e)
        {
            const ushort startAddr = 0x0035;
            ManualRegisters_Read(startAddr, 3, AddrShow);

        }

        private void btnTfrom_set_Click(object sender, EventArgs e)
        {
            DateTime time;
            // Input is parsed with the current culture's date rules; on failure the box turns red
            // and nothing is sent.
            if (!DateTime.TryParse(txtTfrom.Text, out time))
            {
                txtTfrom.BackColor = Color.Red;
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 2000);
                return;
            }
            txtTfrom.BackColor = Color.White;
            const ushort startAddr = 0x0035;
            // Same six-byte layout as the BMS time: year minus 2000, then month, day, hour, minute
            // and second.
            byte[] sendArr = new byte[6];
            sendArr[0] = (byte)(time.Year - 2000);
            sendArr[1] = (byte)time.Month;
            sendArr[2] = (byte)time.Day;
            sendArr[3] = (byte)time.Hour;
            sendArr[4] = (byte)time.Minute;
            sendArr[5] = (byte)time.Second;
            ManualRegisters_Write(startAddr, 3, AddrShow, sendArr, "起始时间");
        }

        private void btnTto_read_Click(object sender, EventArgs e)
        {
            const ushort startAddr = 0x0038;
            ManualRegisters_Read(startAddr, 3, AddrShow);

        }

        private void btnTto_set_Click(object sender, EventArgs e)
        {
            DateTime time;
            // Parsed and packed the same way as the start time, but written to 0x0038.
            if (!DateTime.TryParse(txtTto.Text, out time))
            {
                txtTto.BackColor = Color.Red;
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 2000);
                return;
            }
            txtTto.BackColor = Color.White;
            const ushort startAddr = 0x0038;
            byte[] sendArr = new byte[6];
            sendArr[0] = (byte)(time.Year - 2000);
            sendArr[1] = (byte)time.Month;
            sendArr[2] = (byte)time.Day;
            sendArr[3] = (byte)time.Hour;
            sendArr[4] = (byte)time.Minute;
            sendArr[5] = (byte)time.Second;
            ManualRegisters_Write(startAddr, 3, AddrShow, sendArr, "结束时间");
        }

        /// <summary>
        /// The record interval is a single register at 0x003B.
        /// </summary>
        private void btnTintvl_read_Click(object sender, EventArgs e)
        {
            const ushort startAddr = 0x003b;
            ManualRegisters_Read(startAddr, 1, AddrShow);
        }

        private void btnTintvl_set_Click(object sender, EventArgs e)
        {
            ushort interval;
            // Accepts 0 to 65535; anything else turns the box red.
            if (!ushort.TryParse(txtInterval.Text, out interval))
            {
                txtInterval.BackColor = Color.Red;
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 2000);
                return;
            }
            txtInterval.BackColor = Color.White;
            const ushort startAddr = 0x003b;
            byte[] sendArr = new byte[2];
            // Sent high byte first. For example, 300 becomes 0x01, 0x2C.
            sendArr[0] = (byte)(interval >> 8);
            sendArr[1] = (byte)(interval & 0xff);
            ManualRegisters_Write(startAddr, 1, AddrShow, sendArr, "记录间隔");

        }

        private void txtTfrom_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-clicking fills the end time with the current time in a format DateTime.TryParse
        /// reads back in btnTto_set_Click.
        /// </summary>
        private void txtTto_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            txtTto.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

        }

        /// <summary>
        /// Fills the start time with the current time in the same format.
        /// </summary>
        private void txtTfrom_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            txtTfrom.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        #region 0909碰撞

        /// <summary>
        /// Writes the byte value as high byte 0, low byte v to register 0x0051.
        /// </summary>
        private void BtnCrashValue_Write_Click(object sender, EventArgs e)
        {
            Byte v;
            if (!Byte.TryParse(txtCrashValue.Text, out v) || v < 0)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
                return;
            }
            // One register holds two bytes; the value goes in the low byte.
            byte[] sendArr = { 0, v };
            ManualRegisters_Write(0x0051, 1, AddrShow, sendArr, "设置碰撞强度值");
        }

        private void BtnCrashValue_Read_Click(object sender, EventArgs e)
        {
            ManualRegisters_Read(0x0051, 1, AddrShow);
        }

        /// <summary>
        /// Same packing as BtnCrashValue_Write_Click, but takes textBox2 and writes register
        /// 0x0050.
        /// </summary>
        private void BtnCrashLevelWrite_Click(object sender, EventArgs e)
        {
            Byte v;
            if (!Byte.TryParse(textBox2.Text, out v) || v < 0)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
                return;
            }
            byte[] sendArr = { 0, v };
            ManualRegisters_Write(0x0050, 1, AddrShow, sendArr, "设置碰撞强度值");
        }

        /// <summary>
        /// Writes 0x4A 0x4A to register 0x0008; the stop button writes 0x4B 0x4B to the same
        /// register.
        /// </summary>
        private void BtnVibrationStart_Click(object sender, EventArgs e)
        {
            byte[] sendArr = { 0x4a, 0x4a };
            ManualRegisters_Write(0x0008, 1, AddrShow, sendArr, "开启振动测试");
        }

        private void BtnVibrationStop_Click(object sender, EventArgs e)
        {
            byte[] sendArr = { 0x4b, 0x4b };
            ManualRegisters_Write(0x0008, 1, AddrShow, sendArr, "关闭振动测试");
        }



        /// <summary>
        /// The crash and vibration write buttons are enabled only while textBox1 matches a fixed
        /// value, compared case-insensitively.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            bool boo = textBox1.Text.ToLower() == "abc123";
            textBox1.BackColor = boo ? Color.Green : Color.White;

            BtnCrashLevelWrite.Enabled = BtnCrashValue_Write.Enabled = BtnVibrationStart.Enabled = BtnVibrationStop.Enabled = boo;
        }

        /// <summary>
        /// Reads back register 0x0050, which BtnCrashLevelWrite_Click writes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ManualRegisters_Read(0x0050, 1, AddrShow);
        }

        #endregion
    }
}
