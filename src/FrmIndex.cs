/*
 * Holds the main window's state as instance and static fields: flags for updating, monitoring,
 * sending, polling display and storage reads; counters for rows, cells and probes; the address
 * range (AddrFrom, AddrTo, AddrShow); several System.Threading.Timer fields with a lock object;
 * and references to the window's controls. No methods are declared here, so every field is shared
 * by all parts of the partial FrmIndex class. Timer callbacks of System.Threading.Timer run on
 * thread-pool threads rather than the UI thread, so state kept here can be reached from more than
 * one thread. The tab pages declared are tbpgIndex, tbpgParams, tbpgMonitor, tbpgSys, tbpgStore,
 * tbpgCmd, tbpgOther, tbpgUpdate and tabPage1.
 */
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using ControlsX;
using NPOI.SS.UserModel;

namespace BMS.WinForm
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FrmIndex : Form
    {
        #region private field

        #region 一级子窗体

        /// <summary>
        /// Public and writable, so any code holding a FrmIndex reference can read or set this flag
        /// directly. It starts false on every new form and has no lock or volatile marker of its
        /// own.
        /// </summary>
        public bool IsUpdating = false;

        /// <summary>
        /// 程序基类
        /// </summary>
        public readonly WinBase winBase;

        /// <summary>
        /// Held as a field rather than a local so the same FrmUpdate instance stays reachable
        /// between calls. As a reference field with no initializer it is null until assigned, so
        /// any use has to handle the not-yet-created case.
        /// </summary>
        private FrmUpdate frmUpdate;//更新窗体

        #endregion 一级子窗体


        #region 定时器


        /// <summary>
        /// 探查站点状态的定时器
        /// </summary>
        System.Threading.Timer _uiShowTimer;

        /// <summary>
        /// 当前探查站点
        /// </summary>
        int _showNum = 0;

        #endregion 定时器


        /// <summary>
        /// 实时数据总行数
        /// </summary>
        private int _totalRecordRowCount = 0;

        /// <summary>
        /// Plain instance counters starting at zero; they are not static, so two FrmIndex instances
        /// would each keep their own values.
        /// </summary>
        private int _tempCount = 0;
        /// <summary>
        /// Kept apart from RecCellCount and RecTempCount declared further down, which are separate
        /// int fields that also start at zero.
        /// </summary>
        private int _voltCount = 0;


        /// <summary>
        /// 是否正在充电（用于一键启动参数界面高度）
        /// </summary>
        bool IsCharge = false;

        #endregion private field

        /// <summary>
        /// 当前能读到的 BMS数量
        /// </summary>
        private const byte AddrCount = 65;

        /// <summary>
        /// These three flags all begin false on construction and change only when code assigns
        /// them; none is static, so they belong to this form instance alone.
        /// </summary>
        private bool IsFrmMax = false;
        private bool IsBntOpened = false;
        private bool IsMonitorStart = false;

        /// <summary>
        /// 用于实时监控
        /// </summary>
        public byte AddrFrom = 0;

        /// <summary>
        /// 用于实时监控
        /// </summary>
        public byte AddrTo = AddrCount - 1;

        /// <summary>
        ///  用于参数设置
        /// </summary>
        public byte AddrShow = 0;

        /// <summary>
        /// Independent of IsMonitorStart: both are plain bools starting false, so a paused value
        /// and a started value can be set in any combination.
        /// </summary>
        bool _isMonitorPause = false;

        /// <summary>
        /// 监控全部探查站点定时器
        /// </summary>
        private System.Threading.Timer _monitorSendTimer;

        /// <summary>
        /// 是否正在发送
        /// </summary>
        private bool IsSending = false;
        /// <summary>
        /// readonly fixes the object used for locking for the form's whole lifetime; if it were
        /// reassigned, two threads could lock different objects and both enter the same section.
        /// Being private, no code outside the class can take this lock.
        /// </summary>
        private readonly object _sendLock = new object();


        /// <summary>
        /// An instance field, so it goes back to zero only when a new FrmIndex is built or code
        /// assigns it.
        /// </summary>
        int FirstTime_monitoring_times = 0; // 第一次查询参数的记时


        /// <summary>
        /// 实时数据采集的电池数量
        /// </summary>
        int RecCellCount = 0;
        /// <summary>
        /// 实时数据采集的温度探头数量
        /// </summary>
        int RecTempCount = 0;


        /// <summary>
        /// Keeping each System.Threading.Timer in a field keeps it referenced; a timer reachable
        /// only from a local can be garbage-collected and stop firing. Its callback runs on a
        /// thread-pool thread, so any change to a WinForms control from it has to go through Invoke
        /// or BeginInvoke.
        /// </summary>
        private System.Threading.Timer _realToGridViewTimer;

        /// <summary>
        /// 是否已经重新保存过实时数据表了，一次连接只需要执行一次
        /// </summary>
        bool _isReSaveRealTable = false;

        /// <summary>
        /// 数据解析的定时器，独立出来不占用CPU多核的开启和关闭时间
        /// </summary>
        private System.Threading.Timer _analysisTimer;

        /// <summary>
        /// 是否需要保存实时监控记录到数据库中（点击“保存”选中，开始采集时选中，点击“开始采集”时执行）
        /// </summary>
        bool IsSaveMonitorData = false;


        /// <summary>
        /// 是否在展示查询数据
        /// </summary>
        bool IsPollingShow = false;


        /// <summary>
        /// 下载时使用到的进度条定时器
        /// </summary>
        private System.Threading.Timer _progressBarTimer;

        /// <summary>
        /// 是否正在读取储存数据
        /// </summary>
        bool IsStoreReading = false;


        /// <summary>
        /// 界面右下角的状态栏
        /// </summary>
        private static ToolTip _toolTip1;
        private static int _x = 1;

        /// <summary>
        /// Instance flag starting false. It differs from the static _toolTip1 declared just above:
        /// each FrmIndex has its own IsShowCmd, while a single ToolTip in _toolTip1 is shared by
        /// every instance.
        /// </summary>
        private bool IsShowCmd = false;

        #region Windows

        /// <summary>
        /// Control references from here onward have no initializer, so each is null until it is
        /// created and assigned; touching one before that throws NullReferenceException.
        /// </summary>
        private TableLayoutPanel tbpnlMain;
        private Label lblComTi;
        private Label lblInterval;
        private ComboBox cmbxCom;
        private ComboBox cmbxInterval;
        private Label lblBaudRate;
        private ComboBox cmbBaudRate;
        private ComboBox cmbxAdrShow;
        private Button btnOpenClose;
        private TableLayoutPanel tableLayoutPanel4;
        private Label lblVer_none;
        private Label lblVersion;
        private Label label8;
        private Label lblBmsSn_none;
        private Label lblBarcode;
        private Label label11;
        private Label lblPackSn;
        private Label lblpksn_none;
        private TabPage tbpgIndex;
        private TabPage tbpgParams;
        private TableLayoutPanel tbpnlTop;
        private PictureBox picLogo;
        private Label lblClose;
        private Label lblNormal;
        private Label label14;
        /// <summary>
        /// Declared internal rather than private, so other types in the same assembly can reach
        /// this progress bar directly. Its type comes from the DevComponents DotNetBar library
        /// rather than System.Windows.Forms.
        /// </summary>
        internal DevComponents.DotNetBar.Controls.ProgressBarX pgbarDoing;
        private TableLayoutPanel tbpnlbtn1;
        private PictureBox picBtn1;
        private Label lblBtn1;
        private TableLayoutPanel tbpnlbtn2;
        private PictureBox picBtn2;
        private Label lblBtn2;
        private TableLayoutPanel tbpnlbtn3;
        private PictureBox picBtn3;
        private Label lblBtn3;
        private TableLayoutPanel tbpnlbtn4;
        private PictureBox picBtn4;
        private Label lblBtn4;
        private TableLayoutPanel tbpnlbtn5;
        private PictureBox picBtn5;
        private Label lblBtn5;
        private TableLayoutPanel tbpnlSysStatusMsg;
        private TableLayoutPanel tbpnlParamsAll;
        private TableLayoutPanel tableLayoutPanel19;
        /// <summary>
        /// Labels and text boxes carry numeric suffixes from 1024 upward. One number appears in
        /// several fields: for 1028 there are lblParam1028, lblPrm1028 and txtParam1028, so the
        /// controls for one number can be matched by that suffix.
        /// </summary>
        private Label lblParam1031;
        private Label lblParam1028;
        private Label lblParam1030;
        private Label lblParam1029;
        private Label lblPrm1028;
        private Label lblPrm1029;
        private Label lblPrm1030;
        private Label lblPrm1031;
        private TableLayoutPanel tableLayoutPanel20;
        private Label lblParam1027;
        private Label lblParam1024;
        private Label lblParam1026;
        private Label lblParam1025;
        private Label lblPrm1024;
        private Label lblPrm1025;
        private Label lblPrm1026;
        private Label lblPrm1027;
        private TableLayoutPanel tableLayoutPanel22;
        private Label lblParam1035;
        private Label lblParam1032;
        private Label lblParam1034;
        private Label lblParam1033;
        private Label lblPrm1035;
        private Label lblPrm1034;
        private Label lblPrm1033;
        private Label lblPrm1032;
        private TableLayoutPanel tableLayoutPanel23;
        private Label lblParam1044;
        private Label lblParam1042;
        private Label lblParam1043;
        private Label lblPrm1042;
        private Label lblPrm1043;
        private Label lblPrm1044;
        private Label lblParam1045;
        private Label lblParam1046;
        private Label lblPrm1045;
        private Label lblPrm1046;
        private TableLayoutPanel tableLayoutPanel25;
        private Label lblParam1053;
        private Label lblParam1047;
        private Label lblParam1051;
        private Label lblParam1048;
        private Label lblPrm1047;
        private Label lblParam1050;
        private Label lblParam1049;
        private Label lblPrm1048;
        private Label lblPrm1049;
        private Label lblPrm1050;
        private Label lblPrm1051;
        private Label lblPrm1052;
        private Label lblParam1052;
        private Label lblPrm1053;
        /// <summary>
        /// Two buttons declared after this panel, btnWriteParams and btnResetParams, sit next to
        /// the numbered parameter controls in declaration order.
        /// </summary>
        private TableLayoutPanel tbpnlParamsButtons;
        private Button btnWriteParams;
        private Button btnResetParams;
        private TableLayoutPanel tableLayoutPanel21;
        private Label lblParam1039;
        private Label lblParam1036;
        private Label lblParam1038;
        private Label lblParam1037;
        private Label lblPrm1036;
        private Label lblPrm1037;
        private Label lblPrm1038;
        private Label lblPrm1039;
        private TableLayoutPanel tableLayoutPanel24;
        private Label lblParam1068;
        private Label lblParam1066;
        private Label lblParam1067;
        private Label lblPrm1068;
        private Label lblPrm1067;
        private Label lblPrm1066;
        private TableLayoutPanel tableLayoutPanel27;
        private Label lblParam1085;
        private Label lblParam1084;
        private Label lblParam1054;
        private Label lblParam1081;
        private Label lblPrm1054;
        private Label lblParam1059;
        private Label lblParam1080;
        private Label lblParam1055;
        private Label lblParam1058;
        private Label lblParam1057;
        private Label lblParam1056;
        private Label lblPrm1055;
        private Label lblPrm1056;
        private Label lblPrm1057;
        private Label lblPrm1058;
        private Label lblPrm1059;
        private Label lblPrm1080;
        private Label lblPrm1081;
        private Label lblPrm1084;
        private Label lblPrm1085;
        private TableLayoutPanel tableLayoutPanel28;
        private Label lblParam1087;
        private Label lblParam1060;
        private Label lblParam1083;
        private Label lblParam1061;
        private Label lblParam1082;
        private Label lblPrm1060;
        private Label lblParam1062;
        private Label lblParam1065;
        private Label lblParam1063;
        private Label lblParam1064;
        private Label lblPrm1061;
        private Label lblPrm1062;
        private Label lblPrm1063;
        private Label lblPrm1064;
        private Label lblPrm1065;
        private Label lblPrm1082;
        private Label lblPrm1083;
        private Label lblPrm1087;
        private Label lblParam1086;
        private Label lblPrm1086;
        private TableLayoutPanel tableLayoutPanel26;
        private Label lblParam1071;
        private Label lblParam1072;
        private Label lblParam1070;
        private Label lblParam1069;
        private Label lblParam1074;
        private Label lblParam1073;
        private Label lblPrm1071;
        private Label lblPrm1070;
        private Label lblPrm1069;
        private Label lblPrm1074;
        private Label lblPrm1073;
        private Label lblPrm1072;
        private Label lblDisplay;
        private Label lblsoc_none;
        private Label lblVminTi;
        private Label txtVmin;
        private Label lblVmaxTi;
        private TableLayoutPanel tbpnlTV;
        private Label lblChargeMos;
        private Label lblLimit;
        private Label lblDisChargeMos;
        private Label lblHeater;
        private Label lblDisCharge;
        private Label lblCharge;
        private Label lblFully;
        private Label lblACin;
        private TableLayoutPanel tableLayoutPanel41;
        private TableLayoutPanel tbpnlCtrlist;
        private Label lblLimitTi;
        private Label lblCharMosTi;
        private Label lblBuzzerTi;
        private Label lblDisCharMosTi;
        private Button btnReadParams;
        private TextBox txtEv;
        private Label lblTempEnvTi;
        private TextBox txtMos;
        private Label lblTempMosTi;
        private Label lblT1;
        private TableLayoutPanel tbpnlTempList;
        private Label lblT5;
        private Label lblT9;
        private Label lblT13;
        private Label lblT17;
        private TextBox txtT5;
        private TextBox txtT9;
        private TextBox txtT13;
        private TextBox txtT17;
        private Label lblT2;
        private Label lblT6;
        private Label lblT10;
        private Label lblT14;
        private Label lblT18;
        private TextBox txtT2;
        private TextBox txtT6;
        private TextBox txtT10;
        private TextBox txtT14;
        private TextBox txtT18;
        private Label lblT3;
        private Label lblT7;
        private Label lblT11;
        private Label lblT15;
        private Label lblT19;
        private TextBox txtT3;
        private TextBox txtT7;
        private TextBox txtT11;
        private TextBox txtT15;
        private TextBox txtT19;
        private Label lblT4;
        private Label lblT8;
        private Label lblT12;
        private Label lblT16;
        private Label lblT20;
        private TextBox txtT4;
        private TextBox txtT8;
        private TextBox txtT12;
        private TextBox txtT16;
        private TextBox txtT20;
        private Label lblT21;
        private Label lblT25;
        private TextBox txtT21;
        private TextBox txtT25;
        private Label lblT22;
        private Label lblT26;
        private Label lblT23;
        private Label lblT27;
        private Label lblT24;
        private Label lblT28;
        private TextBox txtT22;
        private TextBox txtT26;
        private TextBox txtT23;
        private TextBox txtT27;
        private TextBox txtT24;
        private TextBox txtT28;
        /// <summary>
        /// TextBox fields that share the numeric suffixes of the labels above. Their content is a
        /// string, so any numeric use needs parsing that copes with empty or non-numeric text.
        /// </summary>
        private TextBox txtParam1029;
        private TextBox txtParam1030;
        private TextBox txtParam1031;
        private TextBox txtParam1024;
        private TextBox txtParam1025;
        private TextBox txtParam1026;
        private TextBox txtParam1027;
        private TextBox txtParam1036;
        private TextBox txtParam1037;
        private TextBox txtParam1038;
        private TextBox txtParam1039;
        private TextBox txtParam1032;
        private TextBox txtParam1033;
        private TextBox txtParam1034;
        private TextBox txtParam1035;
        private TextBox txtParam1042;
        private TextBox txtParam1043;
        private TextBox txtParam1044;
        private TextBox txtParam1045;
        private TextBox txtParam1046;
        private TextBox txtParam1054;
        private TextBox txtParam1055;
        private TextBox txtParam1056;
        private TextBox txtParam1057;
        private TextBox txtParam1058;
        private TextBox txtParam1059;
        private TextBox txtParam1080;
        private TextBox txtParam1081;
        private TextBox txtParam1084;
        private TextBox txtParam1085;
        private TextBox txtParam1060;
        private TextBox txtParam1061;
        private TextBox txtParam1062;
        private TextBox txtParam1063;
        private TextBox txtParam1064;
        private TextBox txtParam1065;
        private TextBox txtParam1082;
        private TextBox txtParam1083;
        private TextBox txtParam1086;
        private TextBox txtParam1087;
        private TextBox txtParam1047;
        private TextBox txtParam1048;
        private TextBox txtParam1049;
        private TextBox txtParam1050;
        private TextBox txtParam1051;
        private TextBox txtParam1052;
        private TextBox txtParam1053;
        private TextBox txtParam1072;
        private TextBox txtParam1073;
        private TextBox txtParam1074;
        private TextBox txtParam1069;
        private TextBox txtParam1070;
        private TextBox txtParam1071;
        private Label lblTempMinTi;
        /// <summary>
        /// Despite its txt prefix, txtVmax is declared as a Label, as is txtVmin earlier, so the
        /// user cannot type into it; only code can set its Text.
        /// </summary>
        private Label txtVmax;
        private TableLayoutPanel tbpnlTempLeft;
        private TableLayoutPanel tbpnlVoltLeft;
        private Label lblVoltGrpTi;
        private Label lblTempGrpTi;
        private TabPage tbpgMonitor;
        private TabPage tbpgSys;
        private TabPage tbpgStore;
        private PictureBox picLogin;

        private Label lblUpperVer;
        private TextBox txtParam1028;
        private TextBox txtParam1066;
        private TextBox txtParam1067;
        private TextBox txtParam1068;
        /// <summary>
        /// A RichTextBox, unlike the plain TextBox fields, can hold different colours and fonts for
        /// different ranges of its text.
        /// </summary>
        private RichTextBox txtAlarm;
        private Label lblTempMaxTi;
        private Label lblTmin;
        private Label lblLedTi;
        private Label lblACinLg;
        private Label lblFullyLg;
        private Label lblDisChargeLg;
        private Label lblChargeMosLg;
        private Label lblDisChargeMosLg;
        private Label lblLimitLg;
        private Label lblHeaterLg;
        private Label lblChargeLg;
        private Button btnLimit;
        private Button btnBuzzer;
        private Button btnChargeMos;
        private Button btnDischargeMos;
        private Button btnLamp;
        private TableLayoutPanel lbpnlRealData;
        private CheckBox chk_AutoSave;
        private Button btn_ClearRealTimeData;
        private Button btn_SaveRealTimeData;
        private Label lblHasRecordCount;
        /// <summary>
        /// ListViewX comes from the ControlsX namespace imported at the top, not from
        /// System.Windows.Forms; lstVwStore further down is declared with the same type.
        /// </summary>
        private ControlsX.ListViewX lstVwRealDatas;
        private Label lblAddrFrom;
        /// <summary>
        /// These combo boxes share names with AddrFrom and AddrTo, whose defaults are 0 and
        /// AddrCount - 1. With AddrCount at 65 that gives 64, so the default range covers 65
        /// addresses. AddrCount - 1 is a constant int expression, and the compiler converts it to
        /// byte without a cast only because 64 fits in a byte.
        /// </summary>
        private ComboBox cmbxAdrFrom;
        private ComboBox cmbxAdrTo;
        private Label lblAddrTo;
        private CheckBox chkIsPolling;
        private TabPage tbpgCmd;
        private TableLayoutPanel tableLayoutPanel8;
        /// <summary>
        /// These four members are internal, unlike most controls here, so code elsewhere in the
        /// assembly can reach this panel, its icon, its message label and the tab control without
        /// going through the form's own methods.
        /// </summary>
        internal TableLayoutPanel tableLayoutPanel31;
        internal PictureBox pcIcon;
        internal Label lblMsgContent;
        /// <summary>
        /// A TabControl exposed internally; the nine TabPage fields in this class are tbpgIndex,
        /// tbpgParams, tbpgMonitor, tbpgSys, tbpgStore, tbpgCmd, tbpgOther, tbpgUpdate and
        /// tabPage1.
        /// </summary>
        internal TabControl tbContent;
        private TableLayoutPanel tbpnlbtn6;
        private PictureBox picBtn6;
        private Label lblBtn6;
        /// <summary>
        /// Four DataGridViewTextBoxColumn fields follow: colTimeStr, colDir, colDataStr and
        /// Column1. A text-box column shows each cell value through its string form.
        /// </summary>
        private DataGridView gridVwSendAndRec;
        private DataGridViewTextBoxColumn colTimeStr;
        private DataGridViewTextBoxColumn colDir;
        private DataGridViewTextBoxColumn colDataStr;
        private DataGridViewTextBoxColumn Column1;
        private Button btnCmdListClear;
        private TabPage tbpgOther;

        /// <summary>
        /// The numbered pattern continues at 1088 to 1090, each number again having a lblParam, a
        /// lblPrm and a txtParam field.
        /// </summary>
        private Label lblParam1088;
        private TextBox txtParam1088;
        private Label lblParam1089;
        private Label lblParam1090;
        private TextBox txtParam1089;
        private TextBox txtParam1090;
        private Label lblPrm1088;
        private Label lblPrm1089;
        private Label lblPrm1090;
        private TableLayoutPanel tbpnlSysConfigAll;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnIntoTestModel;
        private Button btnTotalVoltCali;
        private Label label126;
        private TextBox txtBaseVoltCali;
        private Button btnBaseVoltCali;
        private TextBox txtTotalVoltCali;
        private Label label20;
        private TableLayoutPanel tableLayoutPanel14;
        private Button btnChgCurr;
        private Label lblChgLimitTi;
        private ComboBox comboBox3;
        private Label lblStartCurrent;
        private Button btnLimitCurrW;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label21;
        private Button btnDischarCurrReset;
        private TextBox txtCharCurrCali;
        private Button button35;
        private Button button36;
        private Label label129;
        private Button btnDischarCurrCali;
        private TextBox txtDischarCurrCali;
        private TableLayoutPanel tableLayoutPanel13;
        private Button btnCellCountSet;
        private Label label123;
        private ComboBox cmbxSlw;
        private TableLayoutPanel tbpnlSysConfigRight;
        private TableLayoutPanel tableLayoutPanel16;
        private Button btn_ReadBatteryCapacity;
        private Label label44;
        private Button btnCapiWrite;
        private TextBox txtDesignCapi;
        private Label label132;
        private TextBox txtRemainCapi;
        private TextBox txtFullCapi;
        private Label lblFullCapi;
        private TableLayoutPanel tableLayoutPanel17;
        private Button btnCycle;
        /// <summary>
        /// Unlike the TextBox inputs, a NumericUpDown keeps its Value between its Minimum and
        /// Maximum, so the control itself refuses an out-of-range number.
        /// </summary>
        private NumericUpDown numericUpDown2;
        private Label lblCycleNumTi;
        private TableLayoutPanel tbpnlSN;
        private TableLayoutPanel tbpnlBarcode;
        private Label lblBmsSnTi;
        private Button btnWriteSn;
        private TextBox txtSN;
        private ComboBox cmbxBmsSn;
        private Button btnBmsSnClear;
        private TableLayoutPanel tbpnlPkSn;
        private Button btnPkSnWrite;
        private Button btnPkSnRead;
        private Label lblPkSn;
        private ComboBox cmbxPksn;
        private Button btnPksnClear;
        private TextBox txtPkSn;
        private TableLayoutPanel tbpnlSysConfigLeft;
        private Label lblGrpV;
        private Label label28;
        private Label label30;
        private Label lblGrpCapi;
        private Label lblGrpLimitTi;
        private Label lblGrpCyclTi;
        private Label lblGrpSnTi;
        private Button btnHeater;
        private Label lblHeaterTi;
        private TabPage tbpgUpdate;
        private TableLayoutPanel tbpnlbtn7;
        private PictureBox picBtn7;
        private Label lblBtn7;
        private Label label42;
        private TextBox txtZeroCurr;
        private Button btnZeroCurrCali;
        private Button btnZeroCurrReset;
        private Button btnBmsSnRead;
        private Label label43;
        private ComboBox cmbxChipCount;
        private Label label45;
        private ComboBox cmbxShi;
        private TableLayoutPanel tbpnlStore;
        private TableLayoutPanel tableLayoutPanel9;
        private Button btnWriteBmsTime;
        private Label lblBmsTime;
        private Button btnReadBmsTime;
        private Button btnReadStore;
        private Button btnReadStorePause;
        private Button btnSaveStore;
        /// <summary>
        /// Same ListViewX type as lstVwRealDatas, so both lists share whatever behaviour that type
        /// adds over the standard ListView.
        /// </summary>
        private ControlsX.ListViewX lstVwStore;

        private Label lblT29;
        private TextBox txtT29;
        private Label lblT30;
        private Label lblT31;
        private Label lblT32;
        private TextBox txtT30;
        private TextBox txtT31;
        private TextBox txtT32;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblCommTeamTi;
        private Label lblSaveTbName;
        private Label lblSaveToTbTi;

        #endregion Windows

        /// <summary>
        /// Public, unlike most control fields, so any code holding a FrmIndex reference can reach
        /// this panel; pnlComm just below is public as well.
        /// </summary>
        public TableLayoutPanel tbpnlBtns;

        public TableLayoutPanel pnlComm;

        private Button btnImport;
        private Button btnExport;
        private ComboBox cmbxLimitCurrStart;
        private Button btnLimitCurrR;
        private Label lblTmaxIndex;
        private Label lblTminIndex;
        private Label lblVminIndex;
        private Label lblVmaxIndex;
        private CheckBox chkIsShowCmd;
        private Button btnStoreRemove;
        private Button btnSleep;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label16;
        /// <summary>
        /// Ten CheckBox fields, chkBit6 to chkBit15, declared in numeric order. Each gives a bool
        /// through Checked, or a CheckState when ThreeState is turned on.
        /// </summary>
        private CheckBox chkBit6;
        private CheckBox chkBit7;
        private CheckBox chkBit8;
        private CheckBox chkBit9;
        private CheckBox chkBit10;
        private CheckBox chkBit11;
        private CheckBox chkBit12;
        private CheckBox chkBit13;
        private CheckBox chkBit14;
        private CheckBox chkBit15;
        private Button btnProtect;
        private Button btnMonitor;
        private TableLayoutPanel tableLayoutPanel5;
        private Label lblSysStatusTi;
        private Label lblWarningMsgTi;
        private Label txtSOC;
        private Label lblCycleTi;
        private Label lblRemainTi;
        private Label lblFullTi;
        private Label txtCycle;
        private Label txtRemaining;
        private Label txtFull;
        private Label lblTmax;
        /// <summary>
        /// The boxes txtT1 to txtT32 and the labels lblT1 to lblT32 are 32 fields of each kind,
        /// declared out of numeric order. Code that needs them in sequence has to go by the number
        /// in the name, not by declaration order.
        /// </summary>
        private TextBox txtT1;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel11;
        private ComboBox cmbxLanguage;
        private TableLayoutPanel tableLayoutPanel15;
        private TableLayoutPanel tableLayoutPanel18;
        private TableLayoutPanel tbpnlbtn8;
        private PictureBox picBtn8;
        private Label lblBtn8;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel29;
        private TableLayoutPanel tbpnlIpLeft;
        private TableLayoutPanel pnlIpSet;
        private Label label6;
        private Label lblIplbl;
        private Label lblNet;
        private Label lblZi;
        /// <summary>
        /// Four text boxes each for the Ip, Net, Zi and DNS groups, numbered 1 to 4 within the
        /// group.
        /// </summary>
        private TextBox txtIp1;
        private Label label12;
        private Button btnIpWrite;
        private TextBox txtIp2;
        private Label label13;
        private TableLayoutPanel tbpnlIpRight;
        private TextBox txtIp3;
        private Label label15;
        private TextBox txtIp4;
        private TextBox txtNet1;
        private TextBox txtNet2;
        private TextBox txtNet3;
        private TextBox txtNet4;
        private TextBox txtZi1;
        private TextBox txtZi2;
        private TextBox txtZi3;
        private TextBox txtZi4;
        private Button btnIpRead;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label9;
        private TextBox txtDNS1;
        private TextBox txtDNS2;
        private TextBox txtDNS3;
        private TextBox txtDNS4;
        private TableLayoutPanel tableLayoutPanel30;
        /// <summary>
        /// txtTfrom, txtTto and txtInterval are each declared next to a read button and a set
        /// button whose names carry the same stem.
        /// </summary>
        private TextBox txtTfrom;
        private Label label10;
        private Button btnTfrom_read;
        private Button btnTfrom_set;
        private Label label17;
        private TextBox txtTto;
        private Button btnTto_read;
        private Button btnTto_set;
        private Label label18;
        private TextBox txtInterval;
        private Label label19;
        private Button btnTintvl_read;
        private Button btnTintvl_set;
        private TableLayoutPanel tableLayoutPanel32;
        private Label label24;
        private Label label25;
        private Label label26;
        private TextBox txtCrashValue;
        private Button BtnCrashValue_Read;
        private Button BtnCrashValue_Write;
        private Button BtnVibrationStart;
        private Button BtnVibrationStop;
        private Button BtnCrashLevelWrite;
        private Label label27;
        private Label label29;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button BtnCrashLevelRead;
        private TableLayoutPanel tableLayoutPanel33;
        private Label label31;
        private Label label32;
        private Label label33;
        /// <summary>
        /// TxtPV0 to TxtPV3 pair with BtnPV0 to BtnPV3 by their trailing digit, four pairs. TxtADC0
        /// to TxtADC4 pair with BtnADC0 to BtnADC4 the same way, five pairs.
        /// </summary>
        private TextBox TxtPV1;
        private Button BtnPV0;
        private Button BtnPV1;
        private TextBox TxtPV0;
        private Label label34;
        private Label label35;
        private TextBox TxtPV2;
        private TextBox TxtPV3;
        private Button BtnPV2;
        private Button BtnPV3;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private TextBox TxtADC0;
        private TextBox TxtADC1;
        private TextBox TxtADC2;
        private TextBox TxtADC3;
        private Button BtnADC0;
        private Button BtnADC1;
        private Button BtnADC2;
        private Button BtnADC3;
        private Label label40;
        private TextBox TxtADC4;
        private Button BtnADC4;
        private Button btnStartWithLockCurr;
        private TableLayoutPanel tableLayoutPanel34;
        private Label label41;
        private Label label46;
        private Button button3;
        private TextBox textBox5;
        private Button button6;
        private Label label47;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label53;
        private TableLayoutPanel tableLayoutPanel35;
        private Label label54;
        private Label label55;
        private Button button1;
        /// <summary>
        /// A TextBox, so its text reaches code as a string and has to be parsed before any use as a
        /// number.
        /// </summary>
        private TextBox txtADRset;
        private Button button2;
        private TableLayoutPanel tableLayoutPanel36;
        private TableLayoutPanel tableLayoutPanel37;
        private TableLayoutPanel tableLayoutPanel38;
        private PictureBox pciSOC;
        private TableLayoutPanel tableLayoutPanel6;
        private PictureBox pictureBox2;
        private Label label56;
        private TableLayoutPanel tableLayoutPanel39;
        private PictureBox pictureBox3;
        private Label label57;
        private TableLayoutPanel tableLayoutPanel40;
        private TableLayoutPanel tableLayoutPanel42;
        /// <summary>
        /// Named in the same pattern as tbpnlTempList, declared earlier; tbpnlTempLeft and
        /// tbpnlVoltLeft follow the same pairing.
        /// </summary>
        private TableLayoutPanel tbpnlVoltList;
        private TableLayoutPanel tbpnlLogin;
        /// <summary>
        /// Last control field; like the others it stays null until assigned and is private to this
        /// class.
        /// </summary>
        private Label label58login;
    }
}
