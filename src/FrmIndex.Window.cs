/*
 * Runs the main window's chrome and startup. A device-change hook reloads the serial port list
 * while no connection is open. Presses on the logo, top panel or button panel drag the window, and
 * a second press within 1.2 seconds toggles it between normal and maximized. Mouse state fields
 * let the right and bottom edges resize the form. On load it gathers page buttons, parameter
 * controls and XML range limits, hooks paint handlers, starts the timers and embeds the update
 * form. A self-rearming threading timer then shows monitor data for one address at a time and
 * flushes queued rows to auto-save.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BMS.Common;
using BMS.Entity;
using static BMS.Common.EnumObj;

namespace BMS.WinForm
{
    /// <summary>
    ///     主体界面
    /// </summary>
    public partial class FrmIndex : Form
    {
        /// <summary>
        /// Hooks the default window procedure so device arrival and removal notifications can be
        /// seen before normal processing.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == 0x219)//WM_DEVICECHANGE
            {
                switch (m.WParam.ToInt32())
                {
                    case 0x8000://设备已插入
                        {
                            // The port list is rebuilt only while IsBntOpened is false, so the
                            // list is not replaced during an active session.
                            if(!IsBntOpened)LoadComs();
                            break;
                        }
                    case 0x8004://设备已移除
                        {
                            if (!IsBntOpened) LoadComs();
                            break;
                        }
                }
            }
            // Every message, including device changes, still goes to the base handler so default
            // processing is kept.
            base.DefWndProc(ref m);
        }
        #region 变量
        /// <summary>
        ///     日志对象
        /// </summary>
        public ILog Log = new LogHelper();

        /// <summary>
        ///     串口
        /// </summary>
        public SerialPort CmmSerialPort = new SerialPort();

        /// <summary>
        /// Time of the last press on a drag area; null means the next press starts a new click
        /// pair.
        /// </summary>
        private DateTime? ClickTime;

        /// <summary>
        /// Set by Main_MouseDown and cleared by Main_MouseUp; while true, mouse moves resize
        /// instead of choosing an edge.
        /// </summary>
        private bool IsMouseDown = false;

        /// <summary>
        /// 鼠标拉动窗体的方向
        /// </summary>
        private MouseDirection MyDirection = MouseDirection.None;

        /// <summary>
        /// Keyed by the Name attribute of each Param element in ParamRange.xml; filled once by
        /// LoadParamsRange.
        /// </summary>
        private readonly Dictionary<string, Param> ParamRangeDic = new Dictionary<string, Param>();

        /// <summary>
        ///     pages buttons
        /// </summary>
        public Dictionary<int, TableLayoutPanel> PagesBtnDic = new Dictionary<int, TableLayoutPanel>();

        /// <summary>
        /// Address the display timer will show next when polling is on; it wraps from AddrTo back
        /// to AddrFrom.
        /// </summary>
        private byte NexShowAddr = 0;

        private int pnlCommClickNum = 0;

        private int SelectedPageIndex = 1;
        #endregion
        #region SerialPortReceive
        public int Baudrate = 9600;
        private byte[] _surplusBytes = new byte[0];

        private byte[] _readData = new byte[4098];

        /// <summary>
        /// 串口接收数据队列
        /// </summary>
        private Queue<ReEntity> _recEntityQue = new Queue<ReEntity>();
        private SenderInfo _serialPortSendInfo = new SenderInfo();

        /// <summary>
        /// 升级信息源
        /// </summary>
        public Queue<STMEntity> UpdateRecQue = new Queue<STMEntity>();
        #endregion
        #region UI show
        private bool IsFirstUiShow = true;
        private ManualResetEvent uiShowPauseEvent = new ManualResetEvent(true);
        private Dictionary<int, MontorRecInfo_Ui> MonitorInfo_Ui_Dic = new Dictionary<int, MontorRecInfo_Ui>();
        private Dictionary<int, MontorRecInfo_Ui> MonitorInfo_temp_Dic = new Dictionary<int, MontorRecInfo_Ui>();

        /// <summary>
        /// Count of names in the MonitorDataType enum.
        /// </summary>
        private readonly int partCount = Enum.GetNames(typeof(MonitorDataType)).GetLength(0);

        public int HandShakeNum = 0;

        private readonly SenderInfo MonitorSenderInfo = new SenderInfo();
        private double Interval = 1000;

        private UInt32 Rcc_u = 0;
        private UInt32 Fcc_u = 0;
        private UInt32 Dcc_u = 0;
        private bool IsCap32 = false;

        /// <summary>
        /// Rows waiting to be auto-saved; UiShowTimerCall drains it under a lock on the queue
        /// itself.
        /// </summary>
        private readonly Queue<Dictionary<double, string>> _toBaseQue = new Queue<Dictionary<double, string>>();
        private readonly Font _listviewContentFont = new Font("宋体", 11, FontStyle.Regular);
        /// <summary>
        /// Formatted from the local time when the form is constructed.
        /// </summary>
        private string _autoSaveTableName = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        private int _autoSaveTableIndex = 2;


        private Dictionary<ListViewDataType, ListViewRows> _listViewData = new Dictionary<ListViewDataType, ListViewRows>
            {
                {ListViewDataType.RealTime, new ListViewRows{DataType = ListViewDataType.RealTime}},
                {ListViewDataType.Store, new ListViewRows{DataType = ListViewDataType.Store}}
            };

        #endregion


        #region 方法

        private int StoreHasReadCount = 0;
        private bool _isFirstMaxValOfCycle = true;
        private HandshakeStatus MyHandShakeStatus = HandshakeStatus.None;
        private readonly string[] chars =
            {
                "A", "B", "2", "1", "C", "D", "E", "3", "F", "G", "H", "4", "I", "J", "5", "K", "L", "M", "8", "N", "6",
                "O", "P", "Q", "7", "R", "S", "T", "U", "9", "V", "W", "X", "Y"
            };

        private int HandShakeFaildTimes = 0;
        private bool IsStoreReRead = false;
        private readonly ManualResetEvent StorePauseEvent = new ManualResetEvent(true);
        private bool IsStoreReadPause = false;

        private Dictionary<string, ParamsControls> ParamsControlsDic = new Dictionary<string, ParamsControls>();

        /// <summary>
        /// Application base directory, used as the prefix for the configured logo path.
        /// </summary>
        private string RootPath = AppDomain.CurrentDomain.BaseDirectory;

        private IContainer components = null;

        /// <summary>
        ///     构造
        /// </summary>
        public FrmIndex()
        {
            InitializeComponent();

            // Created after InitializeComponent so the designer controls already exist when
            // WinBase receives the form.
            winBase = new WinBase(this);

            // The logo, top panel and button panel become drag handles through the shared
            // click-timing handler.
            picLogo.MouseDown += (FrmIndex_MouseDown1);
            tbpnlTop.MouseDown += (FrmIndex_MouseDown1);

            tbpnlBtns.MouseDown += FrmIndex_MouseDown1;

            // The form's own mouse events drive edge hit-testing and resizing; they are separate
            // from the drag handles above.
            MouseDown += Main_MouseDown;
            MouseUp += Main_MouseUp;
            MouseMove += Main_MouseMove;
            MouseLeave += Main_MouseLeave;


            // Caps the size at the primary screen's working area, so a maximized window stays
            // inside that area.
            MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
        }
        
        /// <summary>
        /// Two presses count as a double click when the second comes less than 1.2 seconds after
        /// the first. For example, presses at 0 s and 0.8 s toggle the state and clear ClickTime,
        /// so a third press starts a new pair. A press at 2.0 s after one at 0 s is a single press:
        /// ClickTime moves to 2.0 s and a drag starts.
        /// </summary>
        private void FrmIndex_MouseDown1(object sender, MouseEventArgs e)
        {
            bool IsDoubleClick = false;
            if (!ClickTime.HasValue) { ClickTime = DateTime.Now; }
            else
            {
                IsDoubleClick = (DateTime.Now - ClickTime.Value).TotalSeconds < 1.2;
                ClickTime = DateTime.Now;
            }
            if (IsDoubleClick)
            {
                ClickTime = null;
                WinStateChange();
            }
            else
            {
                // Capture is released first so the system move loop can take the mouse.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x0112, 0xF012, 0); // WM_SYSCOMMAND, SC_MOVE + HTCAPTION
            }
        }

        /// <summary>
        /// Toggles only between Normal and Maximized; a minimized window is left as it is.
        /// </summary>
        private void WinStateChange()
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }
        /// <summary>
        /// Read each time the window handle is created; ORs one extra style bit into the base
        /// creation parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x00020000;
                return cp;
            }
        }
        /// <summary>
        /// 鼠标控制窗体大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_MouseMove(object sender, MouseEventArgs e)
        {
            // While the button is held with an edge chosen, the form resizes. Otherwise w and h
            // are the cursor's distances in pixels from the right and bottom edges. For an 800x600
            // form with the mouse at (796, 300), w is 4 and h is 300, so the horizontal edge is
            // chosen. Because hit-testing runs only when no drag is active, the edge picked before
            // the press stays fixed for the whole drag.
            if (IsMouseDown && (MyDirection != MouseDirection.None)) { ResizeWindow(); }
            else
            {
                var w = this.Width - e.Location.X;
                var h = this.Height - e.Location.Y;
                if (w <= 6 && h <= 6)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    MyDirection = MouseDirection.H_and_V;
                }
                else if (w <= 6)
                {
                    this.Cursor = Cursors.SizeWE;
                    MyDirection = MouseDirection.Herizontal;
                }
                else if (h <= 6)
                {
                    this.Cursor = Cursors.SizeNS;
                    MyDirection = MouseDirection.Vertical;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MyDirection = MouseDirection.None;
                }
            }

        }
        /// <summary>
        /// The direction is kept while the button is down, so a resize continues when the cursor
        /// moves outside the form.
        /// </summary>
        private void Main_MouseLeave(object sender, EventArgs e)
        {
            if (!IsMouseDown)
            {
                this.Cursor = Cursors.Default;
                MyDirection = MouseDirection.None;
            }
        }
        /// <summary>
        /// Only the right and bottom edges move. The new size is the cursor's screen position minus
        /// the form's left or top. For example, with Left at 100 and the mouse at X 900, Width
        /// becomes 800.
        /// </summary>
        private void ResizeWindow()
        {
            if (!IsMouseDown) { return; }

            if (MyDirection == MouseDirection.H_and_V)
            {
                this.Cursor = Cursors.SizeNWSE;
                this.Width = MousePosition.X - this.Left;
                this.Height = MousePosition.Y - this.Top;
            }
            else if (MyDirection == MouseDirection.Herizontal)
            {
                this.Cursor = Cursors.SizeWE;
                this.Width = MousePosition.X - this.Left;
            }
            else if (MyDirection == MouseDirection.Vertical)
            {
                this.Cursor = Cursors.SizeNS;
                this.Height = MousePosition.Y - this.Top;
            }
        }
        private void Main_MouseDown(object sender, MouseEventArgs e)
        {
            IsMouseDown = true;
        }
        private void Main_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the direction makes the next move run edge hit-testing again.
            IsMouseDown = false;
            MyDirection = MouseDirection.None;
        }
        /// <summary>
        /// Starts a window drag on every press, without the double-click check of
        /// FrmIndex_MouseDown1.
        /// </summary>
        private void FrmIndex_MouseDown(object sender, MouseEventArgs e)
        {
            Win32.ReleaseCapture();
            Win32.SendMessage(Handle, 0x0112, 0xF012, 0); // WM_SYSCOMMAND, SC_MOVE + HTCAPTION
        }

        /// <summary>
        ///     加载参数值范围
        /// </summary>
        private void LoadParamsRange()
        {
            // If the file does not exist, nothing is loaded and the dictionary stays empty without
            // any message.
            var filePath = AppDomain.CurrentDomain.BaseDirectory + "File\\XML\\ParamRange.xml";
            if (File.Exists(filePath))
            {
                // With XmlResolver set to null, external resources referenced by the document are
                // not fetched.
                var doc = new XmlDocument { XmlResolver = null };

                doc.Load(filePath);

                var root = doc.DocumentElement;
                if (root != null)
                {
                    // The pattern "//Param" matches Param elements at any depth, not only children
                    // of the root.
                    var nodes = root.SelectNodes("//Param");
                    if (nodes != null)
                    {
                        foreach (XmlNode n in nodes)
                        {
                            if (n.Attributes == null)
                            {
                            }
                            else
                            {
                                // TryParse leaves 0 when an attribute is missing or not numeric.
                                // The raw text is stored alongside, so a blank min keeps minStr as
                                // "" while min is 0.
                                double.TryParse(n.Attributes["min"]?.Value ?? "", out var min);
                                double.TryParse(n.Attributes["max"]?.Value ?? "", out var max);
                                int.TryParse(n.Attributes["point"]?.Value ?? "", out var point);
                                // Name and Text are read without a null check. A Param without
                                // either attribute throws here, which ends the load, and
                                // FrmIndex_Load's handler catches it.
                                var txtName = n.Attributes["Name"].Value;
                                var param = new Param
                                {
                                    TxtName = txtName,
                                    minStr = n.Attributes["min"]?.Value ?? "",
                                    min = min,
                                    maxStr = n.Attributes["max"]?.Value ?? "",
                                    max = max,
                                    point = point,
                                    Text = n.Attributes["Text"].Value,
                                };
                                // When two Params share a name, the first one read is kept.
                                if (!ParamRangeDic.ContainsKey(txtName))
                                {
                                    ParamRangeDic.Add(txtName, param);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmIndex_Load(object sender, EventArgs e)
        {
            // Any exception logs the error and shows a message box, and the remaining setup steps
            // after the failing line are skipped.
            try
            {
                // If the logoPath setting is missing, the path is just RootPath, a directory, so
                // File.Exists is false and no logo is loaded.
                var logoPath = RootPath + ConfigurationManager.AppSettings["logoPath"];
                if (File.Exists(logoPath)) picLogo.Load(logoPath);

                IndexPageInit();

                // Maps page numbers 1 to 7 to their button panels. Add throws if this handler runs
                // a second time.
                PagesBtnDic.Add(1, tbpnlbtn1);
                PagesBtnDic.Add(2, tbpnlbtn2);
                PagesBtnDic.Add(3, tbpnlbtn3);
                PagesBtnDic.Add(4, tbpnlbtn4);
                PagesBtnDic.Add(5, tbpnlbtn5);
                PagesBtnDic.Add(6, tbpnlbtn6);
                PagesBtnDic.Add(7, tbpnlbtn7);

                // Looks up the ids 1024 to 1090 inclusive, 67 in all; an id with no txtParam
                // textbox is skipped.
                for (var i = 1024; i <= 1090; i++)
                {
                    var lblParam = tbpnlParamsAll.Controls.Find("lblParam" + i, true);

                    var lblPrm = tbpnlParamsAll.Controls.Find("lblPrm" + i, true);

                    var txtName = "txtParam" + i;

                    var txt = tbpnlParamsAll.Controls.Find(txtName, true);
                    if (txt.Length < 1) continue;
                    // A textbox is assumed to come with both labels: a missing lblParam or lblPrm
                    // label throws on index 0. A control of the wrong type becomes null through
                    // the as cast.
                    ParamsControlsDic.Add(txtName, new ParamsControls
                    {
                        lbl = lblParam[0] as Label,
                        txt = txt[0] as TextBox,
                        star = lblPrm[0] as Label
                    });
                }

                // Ranges are loaded after the controls are collected; the two dictionaries share
                // the txtParam names as keys.
                LoadParamsRange();

                // The limit-current start combo lists the values 1 to 200 as text.
                for (var i = 1; i <= 200; i++)
                {
                    cmbxLimitCurrStart.Items.Add(i.ToString());
                }
                #region 绘制界面

                tbpnlTempList.Paint += PubicMethod.Panel_Paint_Left;
                tbpnlVoltList.Paint += PubicMethod.Panel_Paint_Left;

                tableLayoutPanel7.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel10.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel19.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel20.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel21.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel22.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel23.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel24.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel25.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel26.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel27.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tableLayoutPanel28.Paint += PubicMethod.Panel_Paint_Dodgerble;
                tbpnlParamsButtons.Paint += PubicMethod.Panel_Paint_Dodgerble;
                #endregion
                // All background timers start here, after the control dictionaries are built.
                AnalysisTimerStart();
                MonitorTimerStart();
                RealToGridViewTimerStart();
                UiShowTimerStart();
                ProgressBarTimerRun();

                // TopLevel must be false before the form can be added as a child control; it then
                // fills the update tab page.
                frmUpdate = new FrmUpdate(this)
                {
                    TopLevel = false,
                    Dock = DockStyle.Fill
                };
                tbpgUpdate.Controls.Clear();
                tbpgUpdate.Controls.Add(frmUpdate);
                frmUpdate.Show();
                // The update tab stays disabled after setup.
                tbpgUpdate.Enabled = false;

                PubicMethod.PanelSet(tableLayoutPanel6);
                PubicMethod.PanelSet(tableLayoutPanel39);
                PubicMethod.PanelSet(tableLayoutPanel38);
                PubicMethod.PanelSet(pnlComm);
                PubicMethod.PanelSet(tableLayoutPanel41);
                PubicMethod.PanelSet(tableLayoutPanel36);
                PubicMethod.PanelSet(tbpnlSysStatusMsg);
                PubicMethod.PanelSet(tbpnlMain);
                PubicMethod.PanelSet(tableLayoutPanel18);
                PubicMethod.PanelSet(tableLayoutPanel37);
                PubicMethod.PanelSet(tableLayoutPanel40);
                PubicMethod.PanelSet(tbpnlTempList);
                PubicMethod.PanelSet(tbpnlTV);
                PubicMethod.PanelSet(tbpnlVoltList);
                PubicMethod.PanelSet(tableLayoutPanel42);
                PubicMethod.PanelSet(tbpnlVoltLeft);
                PubicMethod.PanelSet(tbpnlTempLeft);
                PubicMethod.PanelSet(tableLayoutPanel11);
                PubicMethod.PanelSet(tableLayoutPanel4);
            }
            catch (Exception ex)
            {
                Log.WriteErrorLog(ex.Message, ex);
                PubicMethod.MessageBox(this, ex.Message);
            }
        }
        /// <summary>
        /// 通过定时器刷新显示数据
        /// </summary>
        private void UiShowTimerStart()
        {
            // Created without a due time, then armed once for 2 seconds with a period of -1, so it
            // does not repeat. UiShowTimerCall re-arms it itself, so callbacks never overlap.
            _uiShowTimer = new System.Threading.Timer(UiShowTimerCall);
            _uiShowTimer.Change(2 * 1000, -1);
        }
        private void UiShowTimerCall(object obj)
        {
            try
            {
                // Runs on a thread-pool thread and does nothing for display while IsBntOpened is
                // false.
                if (IsBntOpened)
                {
                    // Blocks this callback while MonitorPauseEvent is reset, which also delays
                    // re-arming.
                    MonitorPauseEvent.WaitOne();
                    #region 轮询读取显示
                    // In polling mode the displayed address follows NexShowAddr. Otherwise
                    // NexShowAddr follows the user's AddrShow, so polling resumes from the current
                    // address.
                    if (IsPollingShow)
                    {
                        if (AddrShow != NexShowAddr)
                        {
                            AddrShow = NexShowAddr;
                        }
                    }
                    else
                    {
                        NexShowAddr = AddrShow;
                    }
                    #endregion
                    PubicMethod.SetComboBox(cmbxAdrShow, AddrShow + "");
                    ShowMonitorDataToUi(AddrShow);
                    // Steps the address with wrap-around. With AddrFrom 1 and AddrTo 3, the
                    // addresses shown are 1, 2, 3, then 1 again, because 3 + 1 is greater than 3.
                    if (IsPollingShow)
                    {
                        if (AddrShow + 1 > AddrTo)
                        {
                            NexShowAddr = AddrFrom;
                        }
                        else { NexShowAddr++; }
                    }
                }

                //在自动保存开启却一会儿没数据的情况下显示不刷新，把暂存中的数据写进表
                if ((_totalRecordRowCount < 5 || _showNum > 1 || _toBaseQue.Count > 10) || IsMonitoring == false)
                {
                    // The count is read before locking, and only that many rows are dequeued; rows
                    // added afterwards wait for the next tick.
                    var count = _toBaseQue.Count;
                    if (count > 0)
                    {
                        var li = new List<Dictionary<double, string>>();
                        lock (_toBaseQue)
                        {
                            for (var n = 0; n < count; n++)
                            {
                                li.Add(_toBaseQue.Dequeue());
                            }
                        }

                        if (li.Count > 0)
                        {
                            // The rows are saved after the lock is released, so producers adding
                            // to the queue are not blocked during the database write.
                            AutoSaveToDatabase(li);

                        }
                    }
                    // _showNum is reset each time this flush branch runs, even when the queue was
                    // empty.
                    _showNum = 0;
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged here, with no message box, because this runs off the UI
                // thread.
                Log.WriteErrorLog(ex.Message, ex);
            }
            finally
            {
                // The timer is re-armed 1.5 seconds later even after an exception, which keeps the
                // refresh loop alive.
                _uiShowTimer.Change(1500, -1);
            }
        }
        #endregion
    }
}
