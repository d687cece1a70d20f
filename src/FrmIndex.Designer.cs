using System.Drawing;
using System.Windows.Forms;

namespace BMS.WinForm
{
	partial class FrmIndex
	{
		/// <summary>
		/// Builds the main window: every control field declared in FrmIndex.cs, its place, caption and events.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel31 = new TableLayoutPanel();
			this.pcIcon = new PictureBox();
			this.lblMsgContent = new Label();
			this.tbpnlMain = new TableLayoutPanel();
			this.tbpnlTop = new TableLayoutPanel();
			this.picLogo = new PictureBox();
			this.lblUpperVer = new Label();
			this.tbpnlLogin = new TableLayoutPanel();
			this.picLogin = new PictureBox();
			this.label58login = new Label();
			this.cmbxLanguage = new ComboBox();
			this.label14 = new Label();
			this.lblNormal = new Label();
			this.lblClose = new Label();
			this.tbpnlBtns = new TableLayoutPanel();
			this.tbpnlbtn1 = new TableLayoutPanel();
			this.picBtn1 = new PictureBox();
			this.lblBtn1 = new Label();
			this.tbpnlbtn2 = new TableLayoutPanel();
			this.picBtn2 = new PictureBox();
			this.lblBtn2 = new Label();
			this.tbpnlbtn3 = new TableLayoutPanel();
			this.picBtn3 = new PictureBox();
			this.lblBtn3 = new Label();
			this.tbpnlbtn4 = new TableLayoutPanel();
			this.picBtn4 = new PictureBox();
			this.lblBtn4 = new Label();
			this.tbpnlbtn5 = new TableLayoutPanel();
			this.picBtn5 = new PictureBox();
			this.lblBtn5 = new Label();
			this.tbpnlbtn6 = new TableLayoutPanel();
			this.picBtn6 = new PictureBox();
			this.lblBtn6 = new Label();
			this.tbpnlbtn7 = new TableLayoutPanel();
			this.picBtn7 = new PictureBox();
			this.lblBtn7 = new Label();
			this.tbpnlbtn8 = new TableLayoutPanel();
			this.picBtn8 = new PictureBox();
			this.lblBtn8 = new Label();
			this.pnlComm = new TableLayoutPanel();
			this.lblCommTeamTi = new Label();
			this.lblComTi = new Label();
			this.cmbxCom = new ComboBox();
			this.lblBaudRate = new Label();
			this.cmbBaudRate = new ComboBox();
			this.lblAddrFrom = new Label();
			this.cmbxAdrFrom = new ComboBox();
			this.lblAddrTo = new Label();
			this.cmbxAdrTo = new ComboBox();
			this.lblInterval = new Label();
			this.cmbxInterval = new ComboBox();
			this.lblDisplay = new Label();
			this.cmbxAdrShow = new ComboBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.btnOpenClose = new Button();
			this.btnMonitor = new Button();
			this.chkIsPolling = new CheckBox();
			this.tbContent = new TabControl();
			this.tbpgIndex = new TabPage();
			this.tableLayoutPanel36 = new TableLayoutPanel();
			this.tableLayoutPanel37 = new TableLayoutPanel();
			this.tableLayoutPanel11 = new TableLayoutPanel();
			this.tableLayoutPanel18 = new TableLayoutPanel();
			this.tableLayoutPanel6 = new TableLayoutPanel();
			this.pictureBox2 = new PictureBox();
			this.label56 = new Label();
			this.label8 = new Label();
			this.tableLayoutPanel39 = new TableLayoutPanel();
			this.pictureBox3 = new PictureBox();
			this.label57 = new Label();
			this.label11 = new Label();
			this.tableLayoutPanel38 = new TableLayoutPanel();
			this.pciSOC = new PictureBox();
			this.tableLayoutPanel15 = new TableLayoutPanel();
			this.lblsoc_none = new Label();
			this.txtSOC = new Label();
			this.tableLayoutPanel40 = new TableLayoutPanel();
			this.lblRemainTi = new Label();
			this.txtRemaining = new Label();
			this.lblFullTi = new Label();
			this.txtFull = new Label();
			this.lblCycleTi = new Label();
			this.txtCycle = new Label();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.lblVer_none = new Label();
			this.lblVersion = new Label();
			this.lblBmsSn_none = new Label();
			this.lblBarcode = new Label();
			this.lblpksn_none = new Label();
			this.lblPackSn = new Label();
			this.tableLayoutPanel7 = new TableLayoutPanel();
			this.tbpnlVoltLeft = new TableLayoutPanel();
			this.lblVoltGrpTi = new Label();
			this.lblVmaxTi = new Label();
			this.txtVmax = new Label();
			this.lblVmaxIndex = new Label();
			this.lblVminTi = new Label();
			this.txtVmin = new Label();
			this.lblVminIndex = new Label();
			this.tbpnlVoltList = new TableLayoutPanel();
			this.tableLayoutPanel10 = new TableLayoutPanel();
			this.tbpnlTempLeft = new TableLayoutPanel();
			this.lblTempGrpTi = new Label();
			this.lblTempMaxTi = new Label();
			this.lblTmax = new Label();
			this.lblTmaxIndex = new Label();
			this.lblTempMinTi = new Label();
			this.lblTmin = new Label();
			this.lblTminIndex = new Label();
			this.lblTempMosTi = new Label();
			this.txtMos = new TextBox();
			this.lblTempEnvTi = new Label();
			this.txtEv = new TextBox();
			this.tbpnlTempList = new TableLayoutPanel();
			this.lblT1 = new Label();
			this.txtT1 = new TextBox();
			this.lblT2 = new Label();
			this.txtT2 = new TextBox();
			this.lblT3 = new Label();
			this.txtT3 = new TextBox();
			this.lblT4 = new Label();
			this.txtT4 = new TextBox();
			this.lblT5 = new Label();
			this.txtT5 = new TextBox();
			this.lblT6 = new Label();
			this.txtT6 = new TextBox();
			this.lblT7 = new Label();
			this.txtT7 = new TextBox();
			this.lblT8 = new Label();
			this.txtT8 = new TextBox();
			this.lblT9 = new Label();
			this.txtT9 = new TextBox();
			this.lblT10 = new Label();
			this.txtT10 = new TextBox();
			this.lblT11 = new Label();
			this.txtT11 = new TextBox();
			this.lblT12 = new Label();
			this.txtT12 = new TextBox();
			this.lblT13 = new Label();
			this.txtT13 = new TextBox();
			this.lblT14 = new Label();
			this.txtT14 = new TextBox();
			this.lblT15 = new Label();
			this.txtT15 = new TextBox();
			this.lblT16 = new Label();
			this.txtT16 = new TextBox();
			this.lblT17 = new Label();
			this.txtT17 = new TextBox();
			this.lblT18 = new Label();
			this.txtT18 = new TextBox();
			this.lblT19 = new Label();
			this.txtT19 = new TextBox();
			this.lblT20 = new Label();
			this.txtT20 = new TextBox();
			this.lblT21 = new Label();
			this.txtT21 = new TextBox();
			this.lblT22 = new Label();
			this.txtT22 = new TextBox();
			this.lblT23 = new Label();
			this.txtT23 = new TextBox();
			this.lblT24 = new Label();
			this.txtT24 = new TextBox();
			this.lblT25 = new Label();
			this.txtT25 = new TextBox();
			this.lblT26 = new Label();
			this.txtT26 = new TextBox();
			this.lblT27 = new Label();
			this.txtT27 = new TextBox();
			this.lblT28 = new Label();
			this.txtT28 = new TextBox();
			this.lblT29 = new Label();
			this.txtT29 = new TextBox();
			this.lblT30 = new Label();
			this.txtT30 = new TextBox();
			this.lblT31 = new Label();
			this.txtT31 = new TextBox();
			this.lblT32 = new Label();
			this.txtT32 = new TextBox();
			this.tableLayoutPanel5 = new TableLayoutPanel();
			this.tbpnlSysStatusMsg = new TableLayoutPanel();
			this.lblSysStatusTi = new Label();
			this.tbpnlTV = new TableLayoutPanel();
			this.lblChargeLg = new Label();
			this.lblCharge = new Label();
			this.lblDisChargeLg = new Label();
			this.lblDisCharge = new Label();
			this.lblFullyLg = new Label();
			this.lblFully = new Label();
			this.lblACinLg = new Label();
			this.lblACin = new Label();
			this.lblChargeMosLg = new Label();
			this.lblChargeMos = new Label();
			this.lblDisChargeMosLg = new Label();
			this.lblDisChargeMos = new Label();
			this.lblLimitLg = new Label();
			this.lblLimit = new Label();
			this.lblHeaterLg = new Label();
			this.lblHeater = new Label();
			this.tableLayoutPanel41 = new TableLayoutPanel();
			this.label48 = new Label();
			this.label49 = new Label();
			this.label50 = new Label();
			this.label51 = new Label();
			this.label52 = new Label();
			this.label53 = new Label();
			this.tbpnlCtrlist = new TableLayoutPanel();
			this.lblLimitTi = new Label();
			this.btnLimit = new Button();
			this.lblBuzzerTi = new Label();
			this.btnBuzzer = new Button();
			this.lblCharMosTi = new Label();
			this.btnChargeMos = new Button();
			this.lblDisCharMosTi = new Label();
			this.btnDischargeMos = new Button();
			this.lblLedTi = new Label();
			this.btnLamp = new Button();
			this.lblHeaterTi = new Label();
			this.btnHeater = new Button();
			this.tableLayoutPanel42 = new TableLayoutPanel();
			this.lblWarningMsgTi = new Label();
			this.txtAlarm = new RichTextBox();
			this.tbpgMonitor = new TabPage();
			this.lbpnlRealData = new TableLayoutPanel();
			this.chk_AutoSave = new CheckBox();
			this.btn_ClearRealTimeData = new Button();
			this.btn_SaveRealTimeData = new Button();
			this.lblSaveToTbTi = new Label();
			this.lblSaveTbName = new Label();
			this.lblHasRecordCount = new Label();
			this.lstVwRealDatas = new ControlsX.ListViewX();
			this.tbpgParams = new TabPage();
			this.tbpnlParamsAll = new TableLayoutPanel();
			this.tableLayoutPanel20 = new TableLayoutPanel();
			this.lblParam1024 = new Label();
			this.txtParam1024 = new TextBox();
			this.lblPrm1024 = new Label();
			this.lblParam1025 = new Label();
			this.txtParam1025 = new TextBox();
			this.lblPrm1025 = new Label();
			this.lblParam1026 = new Label();
			this.txtParam1026 = new TextBox();
			this.lblPrm1026 = new Label();
			this.lblParam1027 = new Label();
			this.txtParam1027 = new TextBox();
			this.lblPrm1027 = new Label();
			this.tableLayoutPanel19 = new TableLayoutPanel();
			this.lblParam1028 = new Label();
			this.txtParam1028 = new TextBox();
			this.lblPrm1028 = new Label();
			this.lblParam1029 = new Label();
			this.txtParam1029 = new TextBox();
			this.lblPrm1029 = new Label();
			this.lblParam1030 = new Label();
			this.txtParam1030 = new TextBox();
			this.lblPrm1030 = new Label();
			this.lblParam1031 = new Label();
			this.txtParam1031 = new TextBox();
			this.lblPrm1031 = new Label();
			this.tableLayoutPanel22 = new TableLayoutPanel();
			this.lblParam1032 = new Label();
			this.txtParam1032 = new TextBox();
			this.lblPrm1032 = new Label();
			this.lblParam1033 = new Label();
			this.txtParam1033 = new TextBox();
			this.lblPrm1033 = new Label();
			this.lblParam1034 = new Label();
			this.txtParam1034 = new TextBox();
			this.lblPrm1034 = new Label();
			this.lblParam1035 = new Label();
			this.txtParam1035 = new TextBox();
			this.lblPrm1035 = new Label();
			this.tableLayoutPanel21 = new TableLayoutPanel();
			this.lblParam1036 = new Label();
			this.txtParam1036 = new TextBox();
			this.lblPrm1036 = new Label();
			this.lblParam1037 = new Label();
			this.txtParam1037 = new TextBox();
			this.lblPrm1037 = new Label();
			this.lblParam1038 = new Label();
			this.txtParam1038 = new TextBox();
			this.lblPrm1038 = new Label();
			this.lblParam1039 = new Label();
			this.txtParam1039 = new TextBox();
			this.lblPrm1039 = new Label();
			this.tbpnlParamsButtons = new TableLayoutPanel();
			this.btnReadParams = new Button();
			this.btnWriteParams = new Button();
			this.btnResetParams = new Button();
			this.btnImport = new Button();
			this.btnExport = new Button();
			this.tableLayoutPanel23 = new TableLayoutPanel();
			this.lblParam1042 = new Label();
			this.txtParam1042 = new TextBox();
			this.lblPrm1042 = new Label();
			this.lblParam1043 = new Label();
			this.txtParam1043 = new TextBox();
			this.lblPrm1043 = new Label();
			this.lblParam1044 = new Label();
			this.txtParam1044 = new TextBox();
			this.lblPrm1044 = new Label();
			this.lblParam1045 = new Label();
			this.txtParam1045 = new TextBox();
			this.lblPrm1045 = new Label();
			this.lblParam1046 = new Label();
			this.txtParam1046 = new TextBox();
			this.lblPrm1046 = new Label();
			this.tableLayoutPanel26 = new TableLayoutPanel();
			this.lblParam1069 = new Label();
			this.txtParam1069 = new TextBox();
			this.lblPrm1069 = new Label();
			this.lblParam1070 = new Label();
			this.txtParam1070 = new TextBox();
			this.lblPrm1070 = new Label();
			this.lblParam1071 = new Label();
			this.txtParam1071 = new TextBox();
			this.lblPrm1071 = new Label();
			this.lblParam1072 = new Label();
			this.txtParam1072 = new TextBox();
			this.lblPrm1072 = new Label();
			this.lblParam1073 = new Label();
			this.txtParam1073 = new TextBox();
			this.lblPrm1073 = new Label();
			this.lblParam1074 = new Label();
			this.txtParam1074 = new TextBox();
			this.lblPrm1074 = new Label();
			this.tableLayoutPanel24 = new TableLayoutPanel();
			this.lblParam1066 = new Label();
			this.txtParam1066 = new TextBox();
			this.lblPrm1066 = new Label();
			this.lblParam1067 = new Label();
			this.txtParam1067 = new TextBox();
			this.lblPrm1067 = new Label();
			this.lblParam1068 = new Label();
			this.txtParam1068 = new TextBox();
			this.lblPrm1068 = new Label();
			this.lblParam1088 = new Label();
			this.txtParam1088 = new TextBox();
			this.lblPrm1088 = new Label();
			this.lblParam1089 = new Label();
			this.txtParam1089 = new TextBox();
			this.lblPrm1089 = new Label();
			this.lblParam1090 = new Label();
			this.txtParam1090 = new TextBox();
			this.lblPrm1090 = new Label();
			this.tableLayoutPanel25 = new TableLayoutPanel();
			this.lblParam1047 = new Label();
			this.txtParam1047 = new TextBox();
			this.lblPrm1047 = new Label();
			this.lblParam1048 = new Label();
			this.txtParam1048 = new TextBox();
			this.lblPrm1048 = new Label();
			this.lblParam1049 = new Label();
			this.txtParam1049 = new TextBox();
			this.lblPrm1049 = new Label();
			this.lblParam1050 = new Label();
			this.txtParam1050 = new TextBox();
			this.lblPrm1050 = new Label();
			this.lblParam1051 = new Label();
			this.txtParam1051 = new TextBox();
			this.lblPrm1051 = new Label();
			this.lblParam1052 = new Label();
			this.txtParam1052 = new TextBox();
			this.lblPrm1052 = new Label();
			this.lblParam1053 = new Label();
			this.txtParam1053 = new TextBox();
			this.lblPrm1053 = new Label();
			this.tableLayoutPanel27 = new TableLayoutPanel();
			this.lblParam1054 = new Label();
			this.txtParam1054 = new TextBox();
			this.lblPrm1054 = new Label();
			this.lblParam1055 = new Label();
			this.txtParam1055 = new TextBox();
			this.lblPrm1055 = new Label();
			this.lblParam1056 = new Label();
			this.txtParam1056 = new TextBox();
			this.lblPrm1056 = new Label();
			this.lblParam1057 = new Label();
			this.txtParam1057 = new TextBox();
			this.lblPrm1057 = new Label();
			this.lblParam1058 = new Label();
			this.txtParam1058 = new TextBox();
			this.lblPrm1058 = new Label();
			this.lblParam1059 = new Label();
			this.txtParam1059 = new TextBox();
			this.lblPrm1059 = new Label();
			this.lblParam1080 = new Label();
			this.txtParam1080 = new TextBox();
			this.lblPrm1080 = new Label();
			this.lblParam1081 = new Label();
			this.txtParam1081 = new TextBox();
			this.lblPrm1081 = new Label();
			this.lblParam1084 = new Label();
			this.txtParam1084 = new TextBox();
			this.lblPrm1084 = new Label();
			this.lblParam1085 = new Label();
			this.txtParam1085 = new TextBox();
			this.lblPrm1085 = new Label();
			this.tableLayoutPanel28 = new TableLayoutPanel();
			this.lblParam1060 = new Label();
			this.txtParam1060 = new TextBox();
			this.lblPrm1060 = new Label();
			this.lblParam1061 = new Label();
			this.txtParam1061 = new TextBox();
			this.lblPrm1061 = new Label();
			this.lblParam1062 = new Label();
			this.txtParam1062 = new TextBox();
			this.lblPrm1062 = new Label();
			this.lblParam1063 = new Label();
			this.txtParam1063 = new TextBox();
			this.lblPrm1063 = new Label();
			this.lblParam1064 = new Label();
			this.txtParam1064 = new TextBox();
			this.lblPrm1064 = new Label();
			this.lblParam1065 = new Label();
			this.txtParam1065 = new TextBox();
			this.lblPrm1065 = new Label();
			this.lblParam1082 = new Label();
			this.txtParam1082 = new TextBox();
			this.lblPrm1082 = new Label();
			this.lblParam1083 = new Label();
			this.txtParam1083 = new TextBox();
			this.lblPrm1083 = new Label();
			this.lblParam1086 = new Label();
			this.txtParam1086 = new TextBox();
			this.lblPrm1086 = new Label();
			this.lblParam1087 = new Label();
			this.txtParam1087 = new TextBox();
			this.lblPrm1087 = new Label();
			this.tbpgSys = new TabPage();
			this.tbpnlSysConfigAll = new TableLayoutPanel();
			this.tbpnlSysConfigLeft = new TableLayoutPanel();
			this.lblGrpV = new Label();
			this.tableLayoutPanel12 = new TableLayoutPanel();
			this.label126 = new Label();
			this.txtBaseVoltCali = new TextBox();
			this.btnBaseVoltCali = new Button();
			this.label20 = new Label();
			this.txtTotalVoltCali = new TextBox();
			this.btnTotalVoltCali = new Button();
			this.label28 = new Label();
			this.label21 = new Label();
			this.txtCharCurrCali = new TextBox();
			this.button35 = new Button();
			this.button36 = new Button();
			this.label129 = new Label();
			this.txtDischarCurrCali = new TextBox();
			this.btnDischarCurrCali = new Button();
			this.btnDischarCurrReset = new Button();
			this.label42 = new Label();
			this.txtZeroCurr = new TextBox();
			this.btnZeroCurrCali = new Button();
			this.btnZeroCurrReset = new Button();
			this.tableLayoutPanel14 = new TableLayoutPanel();
			this.lblGrpLimitTi = new Label();
			this.lblStartCurrent = new Label();
			this.cmbxLimitCurrStart = new ComboBox();
			this.btnLimitCurrR = new Button();
			this.btnLimitCurrW = new Button();
			this.lblChgLimitTi = new Label();
			this.comboBox3 = new ComboBox();
			this.btnChgCurr = new Button();
			this.label30 = new Label();
			this.tableLayoutPanel13 = new TableLayoutPanel();
			this.label43 = new Label();
			this.cmbxChipCount = new ComboBox();
			this.label45 = new Label();
			this.cmbxShi = new ComboBox();
			this.label123 = new Label();
			this.cmbxSlw = new ComboBox();
			this.btnCellCountSet = new Button();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.label16 = new Label();
			this.chkBit6 = new CheckBox();
			this.chkBit7 = new CheckBox();
			this.chkBit8 = new CheckBox();
			this.chkBit9 = new CheckBox();
			this.chkBit10 = new CheckBox();
			this.chkBit11 = new CheckBox();
			this.chkBit12 = new CheckBox();
			this.chkBit13 = new CheckBox();
			this.chkBit14 = new CheckBox();
			this.chkBit15 = new CheckBox();
			this.btnProtect = new Button();
			this.tbpnlSysConfigRight = new TableLayoutPanel();
			this.tableLayoutPanel16 = new TableLayoutPanel();
			this.lblGrpCapi = new Label();
			this.label132 = new Label();
			this.txtRemainCapi = new TextBox();
			this.btn_ReadBatteryCapacity = new Button();
			this.lblFullCapi = new Label();
			this.txtFullCapi = new TextBox();
			this.btnCapiWrite = new Button();
			this.label44 = new Label();
			this.txtDesignCapi = new TextBox();
			this.tableLayoutPanel17 = new TableLayoutPanel();
			this.lblGrpCyclTi = new Label();
			this.lblCycleNumTi = new Label();
			this.numericUpDown2 = new NumericUpDown();
			this.btnCycle = new Button();
			this.tbpnlSN = new TableLayoutPanel();
			this.lblGrpSnTi = new Label();
			this.tbpnlBarcode = new TableLayoutPanel();
			this.lblBmsSnTi = new Label();
			this.txtSN = new TextBox();
			this.cmbxBmsSn = new ComboBox();
			this.btnBmsSnRead = new Button();
			this.btnWriteSn = new Button();
			this.btnBmsSnClear = new Button();
			this.tbpnlPkSn = new TableLayoutPanel();
			this.lblPkSn = new Label();
			this.txtPkSn = new TextBox();
			this.cmbxPksn = new ComboBox();
			this.btnPkSnRead = new Button();
			this.btnPkSnWrite = new Button();
			this.btnPksnClear = new Button();
			this.btnIntoTestModel = new Button();
			this.btnSleep = new Button();
			this.tbpgStore = new TabPage();
			this.tbpnlStore = new TableLayoutPanel();
			this.tableLayoutPanel9 = new TableLayoutPanel();
			this.btnReadStore = new Button();
			this.btnReadStorePause = new Button();
			this.btnSaveStore = new Button();
			this.btnStoreRemove = new Button();
			this.btnReadBmsTime = new Button();
			this.lblBmsTime = new Label();
			this.btnWriteBmsTime = new Button();
			this.lstVwStore = new ControlsX.ListViewX();
			this.tbpgUpdate = new TabPage();
			this.tbpgCmd = new TabPage();
			this.tableLayoutPanel8 = new TableLayoutPanel();
			this.chkIsShowCmd = new CheckBox();
			this.btnCmdListClear = new Button();
			this.gridVwSendAndRec = new DataGridView();
			this.colTimeStr = new DataGridViewTextBoxColumn();
			this.colDir = new DataGridViewTextBoxColumn();
			this.colDataStr = new DataGridViewTextBoxColumn();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.tbpgOther = new TabPage();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.tableLayoutPanel30 = new TableLayoutPanel();
			this.label19 = new Label();
			this.label10 = new Label();
			this.txtTfrom = new TextBox();
			this.btnTfrom_read = new Button();
			this.btnTfrom_set = new Button();
			this.label17 = new Label();
			this.txtTto = new TextBox();
			this.btnTto_read = new Button();
			this.btnTto_set = new Button();
			this.label18 = new Label();
			this.txtInterval = new TextBox();
			this.btnTintvl_read = new Button();
			this.btnTintvl_set = new Button();
			this.tableLayoutPanel29 = new TableLayoutPanel();
			this.tbpnlIpLeft = new TableLayoutPanel();
			this.label6 = new Label();
			this.lblIplbl = new Label();
			this.lblNet = new Label();
			this.lblZi = new Label();
			this.label1 = new Label();
			this.pnlIpSet = new TableLayoutPanel();
			this.txtIp1 = new TextBox();
			this.label2 = new Label();
			this.txtIp2 = new TextBox();
			this.label3 = new Label();
			this.txtIp3 = new TextBox();
			this.label4 = new Label();
			this.txtIp4 = new TextBox();
			this.txtNet1 = new TextBox();
			this.label5 = new Label();
			this.txtNet2 = new TextBox();
			this.label7 = new Label();
			this.txtNet3 = new TextBox();
			this.label9 = new Label();
			this.txtNet4 = new TextBox();
			this.txtZi1 = new TextBox();
			this.label12 = new Label();
			this.txtZi2 = new TextBox();
			this.label13 = new Label();
			this.txtZi3 = new TextBox();
			this.label15 = new Label();
			this.txtZi4 = new TextBox();
			this.txtDNS1 = new TextBox();
			this.txtDNS2 = new TextBox();
			this.txtDNS3 = new TextBox();
			this.txtDNS4 = new TextBox();
			this.tbpnlIpRight = new TableLayoutPanel();
			this.btnIpRead = new Button();
			this.btnIpWrite = new Button();
			this.tableLayoutPanel32 = new TableLayoutPanel();
			this.label24 = new Label();
			this.label25 = new Label();
			this.textBox1 = new TextBox();
			this.label26 = new Label();
			this.textBox2 = new TextBox();
			this.BtnCrashLevelRead = new Button();
			this.BtnCrashLevelWrite = new Button();
			this.label27 = new Label();
			this.txtCrashValue = new TextBox();
			this.BtnCrashValue_Read = new Button();
			this.BtnCrashValue_Write = new Button();
			this.label29 = new Label();
			this.BtnVibrationStart = new Button();
			this.BtnVibrationStop = new Button();
			this.tableLayoutPanel33 = new TableLayoutPanel();
			this.label31 = new Label();
			this.label32 = new Label();
			this.TxtPV0 = new TextBox();
			this.BtnPV0 = new Button();
			this.label33 = new Label();
			this.TxtPV1 = new TextBox();
			this.BtnPV1 = new Button();
			this.label34 = new Label();
			this.TxtPV2 = new TextBox();
			this.BtnPV2 = new Button();
			this.label35 = new Label();
			this.TxtPV3 = new TextBox();
			this.BtnPV3 = new Button();
			this.label36 = new Label();
			this.TxtADC0 = new TextBox();
			this.BtnADC0 = new Button();
			this.label37 = new Label();
			this.TxtADC1 = new TextBox();
			this.BtnADC1 = new Button();
			this.label38 = new Label();
			this.TxtADC2 = new TextBox();
			this.BtnADC2 = new Button();
			this.label39 = new Label();
			this.TxtADC3 = new TextBox();
			this.BtnADC3 = new Button();
			this.label40 = new Label();
			this.TxtADC4 = new TextBox();
			this.BtnADC4 = new Button();
			this.tableLayoutPanel34 = new TableLayoutPanel();
			this.label41 = new Label();
			this.label47 = new Label();
			this.btnStartWithLockCurr = new Button();
			this.label46 = new Label();
			this.textBox5 = new TextBox();
			this.button6 = new Button();
			this.button3 = new Button();
			this.tableLayoutPanel35 = new TableLayoutPanel();
			this.label54 = new Label();
			this.label55 = new Label();
			this.txtADRset = new TextBox();
			this.button2 = new Button();
			this.button1 = new Button();
			this.tabPage1 = new TabPage();
			this.pgbarDoing = new DevComponents.DotNetBar.Controls.ProgressBarX();
			this.tbpnlTop.SuspendLayout();
			this.tbpnlBtns.SuspendLayout();
			this.pnlComm.SuspendLayout();
			this.tbContent.SuspendLayout();
			this.tableLayoutPanel40.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tbpnlVoltLeft.SuspendLayout();
			this.tbpnlTempLeft.SuspendLayout();
			this.tbpnlTempList.SuspendLayout();
			this.tbpnlTV.SuspendLayout();
			this.tableLayoutPanel41.SuspendLayout();
			this.tbpnlCtrlist.SuspendLayout();
			this.lbpnlRealData.SuspendLayout();
			this.tbpnlParamsAll.SuspendLayout();
			this.tableLayoutPanel20.SuspendLayout();
			this.tableLayoutPanel19.SuspendLayout();
			this.tableLayoutPanel22.SuspendLayout();
			this.tableLayoutPanel21.SuspendLayout();
			this.tableLayoutPanel23.SuspendLayout();
			this.tableLayoutPanel26.SuspendLayout();
			this.tableLayoutPanel24.SuspendLayout();
			this.tableLayoutPanel25.SuspendLayout();
			this.tableLayoutPanel27.SuspendLayout();
			this.tableLayoutPanel28.SuspendLayout();
			this.tbpnlSysConfigLeft.SuspendLayout();
			this.tableLayoutPanel12.SuspendLayout();
			this.tableLayoutPanel14.SuspendLayout();
			this.tableLayoutPanel13.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel16.SuspendLayout();
			this.tbpnlBarcode.SuspendLayout();
			this.tbpnlPkSn.SuspendLayout();
			this.tableLayoutPanel9.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel30.SuspendLayout();
			this.pnlIpSet.SuspendLayout();
			this.tableLayoutPanel32.SuspendLayout();
			this.tableLayoutPanel33.SuspendLayout();
			this.tableLayoutPanel34.SuspendLayout();
			this.SuspendLayout();
			// tableLayoutPanel31
			this.tableLayoutPanel31.ColumnCount = 2;
			this.tableLayoutPanel31.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			this.tableLayoutPanel31.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel31.Controls.Add(this.pcIcon, 0, 0);
			this.tableLayoutPanel31.Controls.Add(this.lblMsgContent, 1, 0);
			this.tableLayoutPanel31.Name = "tableLayoutPanel31";
			this.tableLayoutPanel31.RowCount = 1;
			this.tableLayoutPanel31.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel31.Size = new Size(530, 99);
			this.tableLayoutPanel31.Visible = false;
			// pcIcon
			this.pcIcon.Dock = DockStyle.Fill;
			this.pcIcon.Name = "pcIcon";
			this.pcIcon.SizeMode = PictureBoxSizeMode.CenterImage;
			// lblMsgContent
			this.lblMsgContent.Dock = DockStyle.Fill;
			this.lblMsgContent.Name = "lblMsgContent";
			this.lblMsgContent.TextAlign = ContentAlignment.MiddleLeft;
			// tbpnlMain
			this.tbpnlMain.ColumnCount = 2;
			this.tbpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
			this.tbpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlMain.Controls.Add(this.tbpnlTop, 0, 0);
			this.tbpnlMain.Controls.Add(this.tbpnlBtns, 0, 1);
			this.tbpnlMain.Controls.Add(this.pnlComm, 0, 2);
			this.tbpnlMain.Controls.Add(this.tbContent, 1, 2);
			this.tbpnlMain.Controls.Add(this.pgbarDoing, 0, 3);
			this.tbpnlMain.Dock = DockStyle.Fill;
			this.tbpnlMain.Name = "tbpnlMain";
			this.tbpnlMain.RowCount = 4;
			this.tbpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
			this.tbpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
			this.tbpnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
			// tbpnlTop
			this.tbpnlTop.ColumnCount = 8;
			this.tbpnlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
			this.tbpnlTop.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
			this.tbpnlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tbpnlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlTop.Controls.Add(this.picLogo, 0, 0);
			this.tbpnlTop.Controls.Add(this.lblUpperVer, 1, 0);
			this.tbpnlTop.Controls.Add(this.tbpnlLogin, 3, 0);
			this.tbpnlTop.Controls.Add(this.cmbxLanguage, 4, 0);
			this.tbpnlTop.Controls.Add(this.label14, 5, 0);
			this.tbpnlTop.Controls.Add(this.lblNormal, 6, 0);
			this.tbpnlTop.Controls.Add(this.lblClose, 7, 0);
			this.tbpnlTop.Dock = DockStyle.Fill;
			this.tbpnlTop.Name = "tbpnlTop";
			this.tbpnlTop.RowCount = 1;
			this.tbpnlTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlMain.SetColumnSpan(this.tbpnlTop, 2);
			// picLogo
			this.picLogo.Dock = DockStyle.Fill;
			this.picLogo.Name = "picLogo";
			this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
			this.picLogo.DoubleClick += this.picLogo_DoubleClick;
			// lblUpperVer
			this.lblUpperVer.Anchor = AnchorStyles.Left;
			this.lblUpperVer.AutoSize = true;
			this.lblUpperVer.Name = "lblUpperVer";
			this.lblUpperVer.Text = "V1.0.0";
			this.lblUpperVer.MouseDown += this.FrmIndex_MouseDown;
			// tbpnlLogin
			this.tbpnlLogin.ColumnCount = 2;
			this.tbpnlLogin.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlLogin.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlLogin.Controls.Add(this.picLogin, 0, 0);
			this.tbpnlLogin.Controls.Add(this.label58login, 1, 0);
			this.tbpnlLogin.BackgroundImageLayout = ImageLayout.Stretch;
			this.tbpnlLogin.Dock = DockStyle.Fill;
			this.tbpnlLogin.Name = "tbpnlLogin";
			this.tbpnlLogin.RowCount = 1;
			this.tbpnlLogin.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// picLogin
			this.picLogin.BorderStyle = BorderStyle.FixedSingle;
			this.picLogin.Cursor = Cursors.Hand;
			this.picLogin.Dock = DockStyle.Fill;
			this.picLogin.Name = "picLogin";
			this.picLogin.Click += this.picLogin_Click;
			// label58login
			this.label58login.Dock = DockStyle.Fill;
			this.label58login.Name = "label58login";
			this.label58login.TextAlign = ContentAlignment.MiddleLeft;
			this.label58login.Click += this.picLogin_Click;
			// cmbxLanguage
			this.cmbxLanguage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.cmbxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxLanguage.Name = "cmbxLanguage";
			// label14
			this.label14.Dock = DockStyle.Fill;
			this.label14.Name = "label14";
			this.label14.Text = "—";
			this.label14.TextAlign = ContentAlignment.MiddleCenter;
			this.label14.Click += this.lblMin_Click;
			// lblNormal
			this.lblNormal.Dock = DockStyle.Fill;
			this.lblNormal.Name = "lblNormal";
			this.lblNormal.Text = "□";
			this.lblNormal.TextAlign = ContentAlignment.MiddleCenter;
			this.lblNormal.Click += this.lblNormal_Click;
			// lblClose
			this.lblClose.Dock = DockStyle.Fill;
			this.lblClose.Name = "lblClose";
			this.lblClose.Text = "×";
			this.lblClose.TextAlign = ContentAlignment.MiddleCenter;
			this.lblClose.Click += this.lblClose_Click;
			// tbpnlBtns
			this.tbpnlBtns.ColumnCount = 9;
			this.tbpnlBtns.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tbpnlBtns.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tbpnlBtns.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tbpnlBtns.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tbpnlBtns.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tbpnlBtns.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tbpnlBtns.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tbpnlBtns.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tbpnlBtns.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlBtns.Controls.Add(this.tbpnlbtn1, 0, 0);
			this.tbpnlBtns.Controls.Add(this.tbpnlbtn2, 1, 0);
			this.tbpnlBtns.Controls.Add(this.tbpnlbtn3, 2, 0);
			this.tbpnlBtns.Controls.Add(this.tbpnlbtn4, 3, 0);
			this.tbpnlBtns.Controls.Add(this.tbpnlbtn5, 4, 0);
			this.tbpnlBtns.Controls.Add(this.tbpnlbtn6, 5, 0);
			this.tbpnlBtns.Controls.Add(this.tbpnlbtn7, 6, 0);
			this.tbpnlBtns.Controls.Add(this.tbpnlbtn8, 7, 0);
			this.tbpnlBtns.BackColor = Color.FromArgb(24, 46, 120);
			this.tbpnlBtns.Dock = DockStyle.Fill;
			this.tbpnlBtns.ForeColor = Color.FromArgb(98, 132, 241);
			this.tbpnlBtns.Name = "tbpnlBtns";
			this.tbpnlBtns.RowCount = 1;
			this.tbpnlBtns.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlMain.SetColumnSpan(this.tbpnlBtns, 2);
			// tbpnlbtn1
			this.tbpnlbtn1.ColumnCount = 2;
			this.tbpnlbtn1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlbtn1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlbtn1.Controls.Add(this.picBtn1, 0, 0);
			this.tbpnlbtn1.Controls.Add(this.lblBtn1, 1, 0);
			this.tbpnlbtn1.Dock = DockStyle.Fill;
			this.tbpnlbtn1.Name = "tbpnlbtn1";
			this.tbpnlbtn1.RowCount = 1;
			this.tbpnlbtn1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlbtn1.Click += this.tbpnlbtn_Click;
			// picBtn1
			this.picBtn1.Dock = DockStyle.Fill;
			this.picBtn1.Name = "picBtn1";
			this.picBtn1.Click += this.tbpnlbtn_Click;
			// lblBtn1
			this.lblBtn1.Dock = DockStyle.Fill;
			this.lblBtn1.ForeColor = Color.White;
			this.lblBtn1.Name = "lblBtn1";
			this.lblBtn1.Text = "主页";
			this.lblBtn1.TextAlign = ContentAlignment.MiddleLeft;
			this.lblBtn1.Click += this.tbpnlbtn_Click;
			// tbpnlbtn2
			this.tbpnlbtn2.ColumnCount = 2;
			this.tbpnlbtn2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlbtn2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlbtn2.Controls.Add(this.picBtn2, 0, 0);
			this.tbpnlbtn2.Controls.Add(this.lblBtn2, 1, 0);
			this.tbpnlbtn2.Dock = DockStyle.Fill;
			this.tbpnlbtn2.Name = "tbpnlbtn2";
			this.tbpnlbtn2.RowCount = 1;
			this.tbpnlbtn2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlbtn2.Click += this.tbpnlbtn_Click;
			// picBtn2
			this.picBtn2.Dock = DockStyle.Fill;
			this.picBtn2.Name = "picBtn2";
			this.picBtn2.Click += this.tbpnlbtn_Click;
			// lblBtn2
			this.lblBtn2.Dock = DockStyle.Fill;
			this.lblBtn2.Name = "lblBtn2";
			this.lblBtn2.Text = "实时数据";
			this.lblBtn2.TextAlign = ContentAlignment.MiddleLeft;
			this.lblBtn2.Click += this.tbpnlbtn_Click;
			// tbpnlbtn3
			this.tbpnlbtn3.ColumnCount = 2;
			this.tbpnlbtn3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlbtn3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlbtn3.Controls.Add(this.picBtn3, 0, 0);
			this.tbpnlbtn3.Controls.Add(this.lblBtn3, 1, 0);
			this.tbpnlbtn3.Dock = DockStyle.Fill;
			this.tbpnlbtn3.Name = "tbpnlbtn3";
			this.tbpnlbtn3.RowCount = 1;
			this.tbpnlbtn3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlbtn3.Click += this.tbpnlbtn_Click;
			// picBtn3
			this.picBtn3.Dock = DockStyle.Fill;
			this.picBtn3.Name = "picBtn3";
			this.picBtn3.Click += this.tbpnlbtn_Click;
			// lblBtn3
			this.lblBtn3.Dock = DockStyle.Fill;
			this.lblBtn3.Name = "lblBtn3";
			this.lblBtn3.Text = "参数设置";
			this.lblBtn3.TextAlign = ContentAlignment.MiddleLeft;
			this.lblBtn3.Click += this.tbpnlbtn_Click;
			// tbpnlbtn4
			this.tbpnlbtn4.ColumnCount = 2;
			this.tbpnlbtn4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlbtn4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlbtn4.Controls.Add(this.picBtn4, 0, 0);
			this.tbpnlbtn4.Controls.Add(this.lblBtn4, 1, 0);
			this.tbpnlbtn4.Dock = DockStyle.Fill;
			this.tbpnlbtn4.Name = "tbpnlbtn4";
			this.tbpnlbtn4.RowCount = 1;
			this.tbpnlbtn4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlbtn4.Click += this.tbpnlbtn_Click;
			// picBtn4
			this.picBtn4.Dock = DockStyle.Fill;
			this.picBtn4.Name = "picBtn4";
			this.picBtn4.Click += this.tbpnlbtn_Click;
			// lblBtn4
			this.lblBtn4.Dock = DockStyle.Fill;
			this.lblBtn4.Name = "lblBtn4";
			this.lblBtn4.Text = "系统设置";
			this.lblBtn4.TextAlign = ContentAlignment.MiddleLeft;
			this.lblBtn4.Click += this.tbpnlbtn_Click;
			// tbpnlbtn5
			this.tbpnlbtn5.ColumnCount = 2;
			this.tbpnlbtn5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlbtn5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlbtn5.Controls.Add(this.picBtn5, 0, 0);
			this.tbpnlbtn5.Controls.Add(this.lblBtn5, 1, 0);
			this.tbpnlbtn5.Dock = DockStyle.Fill;
			this.tbpnlbtn5.Name = "tbpnlbtn5";
			this.tbpnlbtn5.RowCount = 1;
			this.tbpnlbtn5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlbtn5.Click += this.tbpnlbtn_Click;
			// picBtn5
			this.picBtn5.Dock = DockStyle.Fill;
			this.picBtn5.Name = "picBtn5";
			this.picBtn5.Click += this.tbpnlbtn_Click;
			// lblBtn5
			this.lblBtn5.Dock = DockStyle.Fill;
			this.lblBtn5.Name = "lblBtn5";
			this.lblBtn5.Text = "历史记录";
			this.lblBtn5.TextAlign = ContentAlignment.MiddleLeft;
			this.lblBtn5.Click += this.tbpnlbtn_Click;
			// tbpnlbtn6
			this.tbpnlbtn6.ColumnCount = 2;
			this.tbpnlbtn6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlbtn6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlbtn6.Controls.Add(this.picBtn6, 0, 0);
			this.tbpnlbtn6.Controls.Add(this.lblBtn6, 1, 0);
			this.tbpnlbtn6.Dock = DockStyle.Fill;
			this.tbpnlbtn6.Name = "tbpnlbtn6";
			this.tbpnlbtn6.RowCount = 1;
			this.tbpnlbtn6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlbtn6.Click += this.tbpnlbtn_Click;
			// picBtn6
			this.picBtn6.Dock = DockStyle.Fill;
			this.picBtn6.Name = "picBtn6";
			this.picBtn6.Click += this.tbpnlbtn_Click;
			// lblBtn6
			this.lblBtn6.Dock = DockStyle.Fill;
			this.lblBtn6.Name = "lblBtn6";
			this.lblBtn6.Text = "固件升级";
			this.lblBtn6.TextAlign = ContentAlignment.MiddleLeft;
			this.lblBtn6.Click += this.tbpnlbtn_Click;
			// tbpnlbtn7
			this.tbpnlbtn7.ColumnCount = 2;
			this.tbpnlbtn7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlbtn7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlbtn7.Controls.Add(this.picBtn7, 0, 0);
			this.tbpnlbtn7.Controls.Add(this.lblBtn7, 1, 0);
			this.tbpnlbtn7.Dock = DockStyle.Fill;
			this.tbpnlbtn7.Name = "tbpnlbtn7";
			this.tbpnlbtn7.RowCount = 1;
			this.tbpnlbtn7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlbtn7.Click += this.tbpnlbtn_Click;
			// picBtn7
			this.picBtn7.Dock = DockStyle.Fill;
			this.picBtn7.Name = "picBtn7";
			this.picBtn7.Click += this.tbpnlbtn_Click;
			// lblBtn7
			this.lblBtn7.Dock = DockStyle.Fill;
			this.lblBtn7.Name = "lblBtn7";
			this.lblBtn7.Text = "命令日志";
			this.lblBtn7.TextAlign = ContentAlignment.MiddleLeft;
			this.lblBtn7.Click += this.tbpnlbtn_Click;
			// tbpnlbtn8
			this.tbpnlbtn8.ColumnCount = 2;
			this.tbpnlbtn8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tbpnlbtn8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlbtn8.Controls.Add(this.picBtn8, 0, 0);
			this.tbpnlbtn8.Controls.Add(this.lblBtn8, 1, 0);
			this.tbpnlbtn8.Dock = DockStyle.Fill;
			this.tbpnlbtn8.Name = "tbpnlbtn8";
			this.tbpnlbtn8.RowCount = 1;
			this.tbpnlbtn8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tbpnlbtn8.Click += this.tbpnlbtn_Click;
			// picBtn8
			this.picBtn8.Dock = DockStyle.Fill;
			this.picBtn8.Name = "picBtn8";
			this.picBtn8.Click += this.tbpnlbtn_Click;
			// lblBtn8
			this.lblBtn8.Dock = DockStyle.Fill;
			this.lblBtn8.Name = "lblBtn8";
			this.lblBtn8.Text = "其他设置";
			this.lblBtn8.TextAlign = ContentAlignment.MiddleLeft;
			this.lblBtn8.Click += this.tbpnlbtn_Click;
			// pnlComm
			this.pnlComm.ColumnCount = 4;
			this.pnlComm.ColumnStyles.Add(new ColumnStyle());
			this.pnlComm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.pnlComm.ColumnStyles.Add(new ColumnStyle());
			this.pnlComm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.pnlComm.Controls.Add(this.lblCommTeamTi, 0, 0);
			this.pnlComm.Controls.Add(this.lblComTi, 0, 1);
			this.pnlComm.Controls.Add(this.cmbxCom, 1, 1);
			this.pnlComm.Controls.Add(this.lblBaudRate, 2, 1);
			this.pnlComm.Controls.Add(this.cmbBaudRate, 3, 1);
			this.pnlComm.Controls.Add(this.lblAddrFrom, 0, 2);
			this.pnlComm.Controls.Add(this.cmbxAdrFrom, 1, 2);
			this.pnlComm.Controls.Add(this.lblAddrTo, 2, 2);
			this.pnlComm.Controls.Add(this.cmbxAdrTo, 3, 2);
			this.pnlComm.Controls.Add(this.lblInterval, 0, 3);
			this.pnlComm.Controls.Add(this.cmbxInterval, 1, 3);
			this.pnlComm.Controls.Add(this.lblDisplay, 2, 3);
			this.pnlComm.Controls.Add(this.cmbxAdrShow, 3, 3);
			this.pnlComm.Controls.Add(this.tableLayoutPanel1, 0, 4);
			this.pnlComm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlComm.Name = "pnlComm";
			this.pnlComm.RowCount = 5;
			this.pnlComm.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.pnlComm.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.pnlComm.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.pnlComm.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.pnlComm.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
			this.pnlComm.Size = new Size(274, 153);
			this.pnlComm.MouseDoubleClick += this.pnlComm_MouseDoubleClick;
			// lblCommTeamTi
			this.lblCommTeamTi.Dock = DockStyle.Fill;
			this.lblCommTeamTi.Name = "lblCommTeamTi";
			this.pnlComm.SetColumnSpan(this.lblCommTeamTi, 4);
			this.lblCommTeamTi.Text = "通讯设置";
			this.lblCommTeamTi.TextAlign = ContentAlignment.MiddleLeft;
			this.lblCommTeamTi.MouseDoubleClick += this.pnlComm_MouseDoubleClick;
			// lblComTi
			this.lblComTi.Anchor = AnchorStyles.Left;
			this.lblComTi.AutoSize = true;
			this.lblComTi.Name = "lblComTi";
			this.lblComTi.Text = "串口";
			// cmbxCom
			this.cmbxCom.Dock = DockStyle.Fill;
			this.cmbxCom.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxCom.Name = "cmbxCom";
			// lblBaudRate
			this.lblBaudRate.Anchor = AnchorStyles.Left;
			this.lblBaudRate.AutoSize = true;
			this.lblBaudRate.Name = "lblBaudRate";
			this.lblBaudRate.Text = "波特率";
			// cmbBaudRate
			this.cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
			this.cmbBaudRate.Dock = DockStyle.Fill;
			this.cmbBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbBaudRate.Name = "cmbBaudRate";
			// lblAddrFrom
			this.lblAddrFrom.Anchor = AnchorStyles.Left;
			this.lblAddrFrom.AutoSize = true;
			this.lblAddrFrom.Name = "lblAddrFrom";
			this.lblAddrFrom.Text = "起始地址";
			// cmbxAdrFrom
			this.cmbxAdrFrom.Dock = DockStyle.Fill;
			this.cmbxAdrFrom.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxAdrFrom.Name = "cmbxAdrFrom";
			this.cmbxAdrFrom.SelectedIndexChanged += this.cmbxAdrFrom_SelectedIndexChanged;
			// lblAddrTo
			this.lblAddrTo.Anchor = AnchorStyles.Left;
			this.lblAddrTo.AutoSize = true;
			this.lblAddrTo.Name = "lblAddrTo";
			this.lblAddrTo.Text = "结束地址";
			// cmbxAdrTo
			this.cmbxAdrTo.Dock = DockStyle.Fill;
			this.cmbxAdrTo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxAdrTo.Name = "cmbxAdrTo";
			this.cmbxAdrTo.SelectedIndexChanged += this.cmbxAdrTo_SelectedIndexChanged;
			// lblInterval
			this.lblInterval.Anchor = AnchorStyles.Left;
			this.lblInterval.AutoSize = true;
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Text = "间隔(秒)";
			// cmbxInterval
			this.cmbxInterval.Items.AddRange(new object[] { "1", "2", "3", "5", "10" });
			this.cmbxInterval.Dock = DockStyle.Fill;
			this.cmbxInterval.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxInterval.Name = "cmbxInterval";
			this.cmbxInterval.SelectedIndexChanged += this.cmbxInterval_SelectedIndexChanged;
			// lblDisplay
			this.lblDisplay.Anchor = AnchorStyles.Left;
			this.lblDisplay.AutoSize = true;
			this.lblDisplay.Name = "lblDisplay";
			this.lblDisplay.Text = "显示地址";
			// cmbxAdrShow
			this.cmbxAdrShow.Dock = DockStyle.Fill;
			this.cmbxAdrShow.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxAdrShow.Name = "cmbxAdrShow";
			this.cmbxAdrShow.SelectedIndexChanged += this.cmbxAdrShow_SelectedIndexChanged;
			// tableLayoutPanel1
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F));
			this.tableLayoutPanel1.Controls.Add(this.btnOpenClose, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnMonitor, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.chkIsPolling, 2, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.pnlComm.SetColumnSpan(this.tableLayoutPanel1, 4);
			// btnOpenClose
			this.btnOpenClose.Dock = DockStyle.Fill;
			this.btnOpenClose.Name = "btnOpenClose";
			this.btnOpenClose.Text = "打开";
			this.btnOpenClose.Click += this.btnOpenClose_Click;
			// btnMonitor
			this.btnMonitor.Dock = DockStyle.Fill;
			this.btnMonitor.Name = "btnMonitor";
			this.btnMonitor.Text = "启动监控";
			this.btnMonitor.Click += this.btnMonitor_Click;
			// chkIsPolling
			this.chkIsPolling.Dock = DockStyle.Fill;
			this.chkIsPolling.Name = "chkIsPolling";
			this.chkIsPolling.Text = "轮询显示";
			this.chkIsPolling.CheckedChanged += this.chkIsPolling_CheckedChanged;
			// tbContent
			this.tbContent.Controls.Add(this.tbpgIndex);
			this.tbContent.Controls.Add(this.tbpgMonitor);
			this.tbContent.Controls.Add(this.tbpgParams);
			this.tbContent.Controls.Add(this.tbpgSys);
			this.tbContent.Controls.Add(this.tbpgStore);
			this.tbContent.Controls.Add(this.tbpgUpdate);
			this.tbContent.Controls.Add(this.tbpgCmd);
			this.tbContent.Controls.Add(this.tbpgOther);
			this.tbContent.Controls.Add(this.tabPage1);
			this.tbContent.Dock = DockStyle.Fill;
			this.tbContent.Name = "tbContent";
			this.tbContent.SelectedIndexChanged += this.tbContent_TabIndexChanged;
			// tbpgIndex
			this.tbpgIndex.Controls.Add(this.tableLayoutPanel36);
			this.tbpgIndex.Name = "tbpgIndex";
			// tableLayoutPanel36
			this.tableLayoutPanel36.ColumnCount = 2;
			this.tableLayoutPanel36.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel36.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 270F));
			this.tableLayoutPanel36.Controls.Add(this.tableLayoutPanel37, 0, 0);
			this.tableLayoutPanel36.Controls.Add(this.tableLayoutPanel5, 1, 0);
			this.tableLayoutPanel36.Dock = DockStyle.Fill;
			this.tableLayoutPanel36.Name = "tableLayoutPanel36";
			this.tableLayoutPanel36.RowCount = 1;
			this.tableLayoutPanel36.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// tableLayoutPanel37
			this.tableLayoutPanel37.ColumnCount = 1;
			this.tableLayoutPanel37.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel37.Controls.Add(this.tableLayoutPanel11, 0, 0);
			this.tableLayoutPanel37.Controls.Add(this.tableLayoutPanel7, 0, 1);
			this.tableLayoutPanel37.Controls.Add(this.tableLayoutPanel10, 0, 2);
			this.tableLayoutPanel37.Dock = DockStyle.Fill;
			this.tableLayoutPanel37.Name = "tableLayoutPanel37";
			this.tableLayoutPanel37.RowCount = 3;
			this.tableLayoutPanel37.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
			this.tableLayoutPanel37.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
			this.tableLayoutPanel37.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
			// tableLayoutPanel11
			this.tableLayoutPanel11.ColumnCount = 4;
			this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
			this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27F));
			this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
			this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel18, 0, 0);
			this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel38, 1, 0);
			this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel40, 2, 0);
			this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel4, 3, 0);
			this.tableLayoutPanel11.Dock = DockStyle.Fill;
			this.tableLayoutPanel11.Name = "tableLayoutPanel11";
			this.tableLayoutPanel11.RowCount = 1;
			this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// tableLayoutPanel18
			this.tableLayoutPanel18.ColumnCount = 1;
			this.tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel6, 0, 0);
			this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel39, 0, 1);
			this.tableLayoutPanel18.Dock = DockStyle.Fill;
			this.tableLayoutPanel18.Name = "tableLayoutPanel18";
			this.tableLayoutPanel18.RowCount = 2;
			this.tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			// tableLayoutPanel6
			this.tableLayoutPanel6.ColumnCount = 3;
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel6.Controls.Add(this.pictureBox2, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.label56, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.label8, 2, 0);
			this.tableLayoutPanel6.Dock = DockStyle.Fill;
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 1;
			this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// pictureBox2
			this.pictureBox2.Dock = DockStyle.Fill;
			this.pictureBox2.Name = "pictureBox2";
			// label56
			this.label56.Dock = DockStyle.Fill;
			this.label56.Name = "label56";
			this.label56.Text = "--";
			this.label56.TextAlign = ContentAlignment.MiddleRight;
			// label8
			this.label8.Anchor = AnchorStyles.Left;
			this.label8.AutoSize = true;
			this.label8.Name = "label8";
			this.label8.Text = "V";
			// tableLayoutPanel39
			this.tableLayoutPanel39.ColumnCount = 3;
			this.tableLayoutPanel39.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
			this.tableLayoutPanel39.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel39.Controls.Add(this.pictureBox3, 0, 0);
			this.tableLayoutPanel39.Controls.Add(this.label57, 1, 0);
			this.tableLayoutPanel39.Controls.Add(this.label11, 2, 0);
			this.tableLayoutPanel39.Dock = DockStyle.Fill;
			this.tableLayoutPanel39.Name = "tableLayoutPanel39";
			this.tableLayoutPanel39.RowCount = 1;
			this.tableLayoutPanel39.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// pictureBox3
			this.pictureBox3.Dock = DockStyle.Fill;
			this.pictureBox3.Name = "pictureBox3";
			// label57
			this.label57.Dock = DockStyle.Fill;
			this.label57.Name = "label57";
			this.label57.Text = "--";
			this.label57.TextAlign = ContentAlignment.MiddleRight;
			// label11
			this.label11.Anchor = AnchorStyles.Left;
			this.label11.AutoSize = true;
			this.label11.Name = "label11";
			this.label11.Text = "A";
			// tableLayoutPanel38
			this.tableLayoutPanel38.ColumnCount = 2;
			this.tableLayoutPanel38.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
			this.tableLayoutPanel38.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel38.Controls.Add(this.pciSOC, 0, 0);
			this.tableLayoutPanel38.Controls.Add(this.tableLayoutPanel15, 1, 0);
			this.tableLayoutPanel38.Dock = DockStyle.Fill;
			this.tableLayoutPanel38.Name = "tableLayoutPanel38";
			this.tableLayoutPanel38.RowCount = 1;
			this.tableLayoutPanel38.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// pciSOC
			this.pciSOC.Dock = DockStyle.Fill;
			this.pciSOC.Name = "pciSOC";
			this.pciSOC.SizeMode = PictureBoxSizeMode.Zoom;
			// tableLayoutPanel15
			this.tableLayoutPanel15.ColumnCount = 1;
			this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel15.Controls.Add(this.lblsoc_none, 0, 0);
			this.tableLayoutPanel15.Controls.Add(this.txtSOC, 0, 1);
			this.tableLayoutPanel15.Dock = DockStyle.Fill;
			this.tableLayoutPanel15.Name = "tableLayoutPanel15";
			this.tableLayoutPanel15.RowCount = 2;
			this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			// lblsoc_none
			this.lblsoc_none.Dock = DockStyle.Fill;
			this.lblsoc_none.Name = "lblsoc_none";
			this.lblsoc_none.Text = "SOC";
			this.lblsoc_none.TextAlign = ContentAlignment.BottomLeft;
			// txtSOC
			this.txtSOC.Dock = DockStyle.Fill;
			this.txtSOC.Name = "txtSOC";
			this.txtSOC.Text = "--%";
			// tableLayoutPanel40
			this.tableLayoutPanel40.ColumnCount = 2;
			this.tableLayoutPanel40.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel40.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel40.Controls.Add(this.lblRemainTi, 0, 0);
			this.tableLayoutPanel40.Controls.Add(this.txtRemaining, 1, 0);
			this.tableLayoutPanel40.Controls.Add(this.lblFullTi, 0, 1);
			this.tableLayoutPanel40.Controls.Add(this.txtFull, 1, 1);
			this.tableLayoutPanel40.Controls.Add(this.lblCycleTi, 0, 2);
			this.tableLayoutPanel40.Controls.Add(this.txtCycle, 1, 2);
			this.tableLayoutPanel40.Dock = DockStyle.Fill;
			this.tableLayoutPanel40.Name = "tableLayoutPanel40";
			this.tableLayoutPanel40.RowCount = 3;
			this.tableLayoutPanel40.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
			this.tableLayoutPanel40.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
			this.tableLayoutPanel40.RowStyles.Add(new RowStyle(SizeType.Percent, 33.34F));
			// lblRemainTi
			this.lblRemainTi.Anchor = AnchorStyles.Left;
			this.lblRemainTi.AutoSize = true;
			this.lblRemainTi.Name = "lblRemainTi";
			this.lblRemainTi.Text = "剩余容量(mAh)";
			// txtRemaining
			this.txtRemaining.Anchor = AnchorStyles.Left;
			this.txtRemaining.AutoSize = true;
			this.txtRemaining.Name = "txtRemaining";
			// lblFullTi
			this.lblFullTi.Anchor = AnchorStyles.Left;
			this.lblFullTi.AutoSize = true;
			this.lblFullTi.Name = "lblFullTi";
			this.lblFullTi.Text = "满充容量(mAh)";
			// txtFull
			this.txtFull.Anchor = AnchorStyles.Left;
			this.txtFull.AutoSize = true;
			this.txtFull.Name = "txtFull";
			// lblCycleTi
			this.lblCycleTi.Anchor = AnchorStyles.Left;
			this.lblCycleTi.AutoSize = true;
			this.lblCycleTi.Name = "lblCycleTi";
			this.lblCycleTi.Text = "循环次数";
			// txtCycle
			this.txtCycle.Anchor = AnchorStyles.Left;
			this.txtCycle.AutoSize = true;
			this.txtCycle.Name = "txtCycle";
			// tableLayoutPanel4
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel4.Controls.Add(this.lblVer_none, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.lblVersion, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.lblBmsSn_none, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.lblBarcode, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.lblpksn_none, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.lblPackSn, 1, 2);
			this.tableLayoutPanel4.Dock = DockStyle.Fill;
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 3;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.34F));
			// lblVer_none
			this.lblVer_none.Anchor = AnchorStyles.Left;
			this.lblVer_none.AutoSize = true;
			this.lblVer_none.Name = "lblVer_none";
			this.lblVer_none.Text = "版本:";
			// lblVersion
			this.lblVersion.Anchor = AnchorStyles.Left;
			this.lblVersion.AutoSize = true;
			this.lblVersion.Name = "lblVersion";
			// lblBmsSn_none
			this.lblBmsSn_none.Anchor = AnchorStyles.Left;
			this.lblBmsSn_none.AutoSize = true;
			this.lblBmsSn_none.Name = "lblBmsSn_none";
			this.lblBmsSn_none.Text = "BMS SN:";
			// lblBarcode
			this.lblBarcode.Anchor = AnchorStyles.Left;
			this.lblBarcode.AutoSize = true;
			this.lblBarcode.Name = "lblBarcode";
			// lblpksn_none
			this.lblpksn_none.Anchor = AnchorStyles.Left;
			this.lblpksn_none.AutoSize = true;
			this.lblpksn_none.Name = "lblpksn_none";
			this.lblpksn_none.Text = "PACK SN:";
			// lblPackSn
			this.lblPackSn.Anchor = AnchorStyles.Left;
			this.lblPackSn.AutoSize = true;
			this.lblPackSn.Name = "lblPackSn";
			// tableLayoutPanel7
			this.tableLayoutPanel7.ColumnCount = 2;
			this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel7.Controls.Add(this.tbpnlVoltLeft, 0, 0);
			this.tableLayoutPanel7.Controls.Add(this.tbpnlVoltList, 1, 0);
			this.tableLayoutPanel7.Dock = DockStyle.Fill;
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 1;
			this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// tbpnlVoltLeft
			this.tbpnlVoltLeft.ColumnCount = 3;
			this.tbpnlVoltLeft.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlVoltLeft.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlVoltLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlVoltLeft.Controls.Add(this.lblVoltGrpTi, 0, 0);
			this.tbpnlVoltLeft.Controls.Add(this.lblVmaxTi, 0, 1);
			this.tbpnlVoltLeft.Controls.Add(this.txtVmax, 1, 1);
			this.tbpnlVoltLeft.Controls.Add(this.lblVmaxIndex, 2, 1);
			this.tbpnlVoltLeft.Controls.Add(this.lblVminTi, 0, 2);
			this.tbpnlVoltLeft.Controls.Add(this.txtVmin, 1, 2);
			this.tbpnlVoltLeft.Controls.Add(this.lblVminIndex, 2, 2);
			this.tbpnlVoltLeft.Dock = DockStyle.Fill;
			this.tbpnlVoltLeft.Name = "tbpnlVoltLeft";
			this.tbpnlVoltLeft.RowCount = 3;
			// lblVoltGrpTi
			this.lblVoltGrpTi.AutoSize = true;
			this.lblVoltGrpTi.Name = "lblVoltGrpTi";
			this.tbpnlVoltLeft.SetColumnSpan(this.lblVoltGrpTi, 3);
			this.lblVoltGrpTi.Text = "单体电压(mV)";
			// lblVmaxTi
			this.lblVmaxTi.AutoSize = true;
			this.lblVmaxTi.Name = "lblVmaxTi";
			this.lblVmaxTi.Text = "最高:";
			// txtVmax
			this.txtVmax.AutoSize = true;
			this.txtVmax.Name = "txtVmax";
			// lblVmaxIndex
			this.lblVmaxIndex.AutoSize = true;
			this.lblVmaxIndex.Name = "lblVmaxIndex";
			// lblVminTi
			this.lblVminTi.AutoSize = true;
			this.lblVminTi.Name = "lblVminTi";
			this.lblVminTi.Text = "最低:";
			// txtVmin
			this.txtVmin.AutoSize = true;
			this.txtVmin.Name = "txtVmin";
			// lblVminIndex
			this.lblVminIndex.AutoSize = true;
			this.lblVminIndex.Name = "lblVminIndex";
			// tbpnlVoltList
			this.tbpnlVoltList.ColumnCount = 16;
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.25F));
			this.tbpnlVoltList.AutoScroll = true;
			this.tbpnlVoltList.Dock = DockStyle.Fill;
			this.tbpnlVoltList.Name = "tbpnlVoltList";
			this.tbpnlVoltList.RowCount = 16;
			// tableLayoutPanel10
			this.tableLayoutPanel10.ColumnCount = 2;
			this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
			this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel10.Controls.Add(this.tbpnlTempLeft, 0, 0);
			this.tableLayoutPanel10.Controls.Add(this.tbpnlTempList, 1, 0);
			this.tableLayoutPanel10.Dock = DockStyle.Fill;
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			this.tableLayoutPanel10.RowCount = 1;
			this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// tbpnlTempLeft
			this.tbpnlTempLeft.ColumnCount = 3;
			this.tbpnlTempLeft.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempLeft.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlTempLeft.Controls.Add(this.lblTempGrpTi, 0, 0);
			this.tbpnlTempLeft.Controls.Add(this.lblTempMaxTi, 0, 1);
			this.tbpnlTempLeft.Controls.Add(this.lblTmax, 1, 1);
			this.tbpnlTempLeft.Controls.Add(this.lblTmaxIndex, 2, 1);
			this.tbpnlTempLeft.Controls.Add(this.lblTempMinTi, 0, 2);
			this.tbpnlTempLeft.Controls.Add(this.lblTmin, 1, 2);
			this.tbpnlTempLeft.Controls.Add(this.lblTminIndex, 2, 2);
			this.tbpnlTempLeft.Controls.Add(this.lblTempMosTi, 0, 3);
			this.tbpnlTempLeft.Controls.Add(this.txtMos, 1, 3);
			this.tbpnlTempLeft.Controls.Add(this.lblTempEnvTi, 0, 4);
			this.tbpnlTempLeft.Controls.Add(this.txtEv, 1, 4);
			this.tbpnlTempLeft.Dock = DockStyle.Fill;
			this.tbpnlTempLeft.Name = "tbpnlTempLeft";
			this.tbpnlTempLeft.RowCount = 5;
			// lblTempGrpTi
			this.lblTempGrpTi.AutoSize = true;
			this.lblTempGrpTi.Name = "lblTempGrpTi";
			this.tbpnlTempLeft.SetColumnSpan(this.lblTempGrpTi, 3);
			this.lblTempGrpTi.Text = "温度(℃)";
			// lblTempMaxTi
			this.lblTempMaxTi.AutoSize = true;
			this.lblTempMaxTi.Name = "lblTempMaxTi";
			this.lblTempMaxTi.Text = "最高:";
			// lblTmax
			this.lblTmax.AutoSize = true;
			this.lblTmax.Name = "lblTmax";
			// lblTmaxIndex
			this.lblTmaxIndex.AutoSize = true;
			this.lblTmaxIndex.Name = "lblTmaxIndex";
			// lblTempMinTi
			this.lblTempMinTi.AutoSize = true;
			this.lblTempMinTi.Name = "lblTempMinTi";
			this.lblTempMinTi.Text = "最低:";
			// lblTmin
			this.lblTmin.AutoSize = true;
			this.lblTmin.Name = "lblTmin";
			// lblTminIndex
			this.lblTminIndex.AutoSize = true;
			this.lblTminIndex.Name = "lblTminIndex";
			// lblTempMosTi
			this.lblTempMosTi.AutoSize = true;
			this.lblTempMosTi.Name = "lblTempMosTi";
			this.lblTempMosTi.Text = "MOS:";
			// txtMos
			this.txtMos.Name = "txtMos";
			this.tbpnlTempLeft.SetColumnSpan(this.txtMos, 2);
			this.txtMos.Size = new Size(60, 20);
			// lblTempEnvTi
			this.lblTempEnvTi.AutoSize = true;
			this.lblTempEnvTi.Name = "lblTempEnvTi";
			this.lblTempEnvTi.Text = "环境:";
			// txtEv
			this.txtEv.Name = "txtEv";
			this.tbpnlTempLeft.SetColumnSpan(this.txtEv, 2);
			this.txtEv.Size = new Size(60, 20);
			// tbpnlTempList
			this.tbpnlTempList.ColumnCount = 16;
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTempList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
			this.tbpnlTempList.Controls.Add(this.lblT1, 0, 0);
			this.tbpnlTempList.Controls.Add(this.txtT1, 1, 0);
			this.tbpnlTempList.Controls.Add(this.lblT2, 2, 0);
			this.tbpnlTempList.Controls.Add(this.txtT2, 3, 0);
			this.tbpnlTempList.Controls.Add(this.lblT3, 4, 0);
			this.tbpnlTempList.Controls.Add(this.txtT3, 5, 0);
			this.tbpnlTempList.Controls.Add(this.lblT4, 6, 0);
			this.tbpnlTempList.Controls.Add(this.txtT4, 7, 0);
			this.tbpnlTempList.Controls.Add(this.lblT5, 8, 0);
			this.tbpnlTempList.Controls.Add(this.txtT5, 9, 0);
			this.tbpnlTempList.Controls.Add(this.lblT6, 10, 0);
			this.tbpnlTempList.Controls.Add(this.txtT6, 11, 0);
			this.tbpnlTempList.Controls.Add(this.lblT7, 12, 0);
			this.tbpnlTempList.Controls.Add(this.txtT7, 13, 0);
			this.tbpnlTempList.Controls.Add(this.lblT8, 14, 0);
			this.tbpnlTempList.Controls.Add(this.txtT8, 15, 0);
			this.tbpnlTempList.Controls.Add(this.lblT9, 0, 1);
			this.tbpnlTempList.Controls.Add(this.txtT9, 1, 1);
			this.tbpnlTempList.Controls.Add(this.lblT10, 2, 1);
			this.tbpnlTempList.Controls.Add(this.txtT10, 3, 1);
			this.tbpnlTempList.Controls.Add(this.lblT11, 4, 1);
			this.tbpnlTempList.Controls.Add(this.txtT11, 5, 1);
			this.tbpnlTempList.Controls.Add(this.lblT12, 6, 1);
			this.tbpnlTempList.Controls.Add(this.txtT12, 7, 1);
			this.tbpnlTempList.Controls.Add(this.lblT13, 8, 1);
			this.tbpnlTempList.Controls.Add(this.txtT13, 9, 1);
			this.tbpnlTempList.Controls.Add(this.lblT14, 10, 1);
			this.tbpnlTempList.Controls.Add(this.txtT14, 11, 1);
			this.tbpnlTempList.Controls.Add(this.lblT15, 12, 1);
			this.tbpnlTempList.Controls.Add(this.txtT15, 13, 1);
			this.tbpnlTempList.Controls.Add(this.lblT16, 14, 1);
			this.tbpnlTempList.Controls.Add(this.txtT16, 15, 1);
			this.tbpnlTempList.Controls.Add(this.lblT17, 0, 2);
			this.tbpnlTempList.Controls.Add(this.txtT17, 1, 2);
			this.tbpnlTempList.Controls.Add(this.lblT18, 2, 2);
			this.tbpnlTempList.Controls.Add(this.txtT18, 3, 2);
			this.tbpnlTempList.Controls.Add(this.lblT19, 4, 2);
			this.tbpnlTempList.Controls.Add(this.txtT19, 5, 2);
			this.tbpnlTempList.Controls.Add(this.lblT20, 6, 2);
			this.tbpnlTempList.Controls.Add(this.txtT20, 7, 2);
			this.tbpnlTempList.Controls.Add(this.lblT21, 8, 2);
			this.tbpnlTempList.Controls.Add(this.txtT21, 9, 2);
			this.tbpnlTempList.Controls.Add(this.lblT22, 10, 2);
			this.tbpnlTempList.Controls.Add(this.txtT22, 11, 2);
			this.tbpnlTempList.Controls.Add(this.lblT23, 12, 2);
			this.tbpnlTempList.Controls.Add(this.txtT23, 13, 2);
			this.tbpnlTempList.Controls.Add(this.lblT24, 14, 2);
			this.tbpnlTempList.Controls.Add(this.txtT24, 15, 2);
			this.tbpnlTempList.Controls.Add(this.lblT25, 0, 3);
			this.tbpnlTempList.Controls.Add(this.txtT25, 1, 3);
			this.tbpnlTempList.Controls.Add(this.lblT26, 2, 3);
			this.tbpnlTempList.Controls.Add(this.txtT26, 3, 3);
			this.tbpnlTempList.Controls.Add(this.lblT27, 4, 3);
			this.tbpnlTempList.Controls.Add(this.txtT27, 5, 3);
			this.tbpnlTempList.Controls.Add(this.lblT28, 6, 3);
			this.tbpnlTempList.Controls.Add(this.txtT28, 7, 3);
			this.tbpnlTempList.Controls.Add(this.lblT29, 8, 3);
			this.tbpnlTempList.Controls.Add(this.txtT29, 9, 3);
			this.tbpnlTempList.Controls.Add(this.lblT30, 10, 3);
			this.tbpnlTempList.Controls.Add(this.txtT30, 11, 3);
			this.tbpnlTempList.Controls.Add(this.lblT31, 12, 3);
			this.tbpnlTempList.Controls.Add(this.txtT31, 13, 3);
			this.tbpnlTempList.Controls.Add(this.lblT32, 14, 3);
			this.tbpnlTempList.Controls.Add(this.txtT32, 15, 3);
			this.tbpnlTempList.Dock = DockStyle.Fill;
			this.tbpnlTempList.Name = "tbpnlTempList";
			this.tbpnlTempList.RowCount = 4;
			// lblT1
			this.lblT1.AutoSize = true;
			this.lblT1.Name = "lblT1";
			this.lblT1.Text = "T1";
			// txtT1
			this.txtT1.Dock = DockStyle.Fill;
			this.txtT1.Name = "txtT1";
			// lblT2
			this.lblT2.AutoSize = true;
			this.lblT2.Name = "lblT2";
			this.lblT2.Text = "T2";
			// txtT2
			this.txtT2.Dock = DockStyle.Fill;
			this.txtT2.Name = "txtT2";
			// lblT3
			this.lblT3.AutoSize = true;
			this.lblT3.Name = "lblT3";
			this.lblT3.Text = "T3";
			// txtT3
			this.txtT3.Dock = DockStyle.Fill;
			this.txtT3.Name = "txtT3";
			// lblT4
			this.lblT4.AutoSize = true;
			this.lblT4.Name = "lblT4";
			this.lblT4.Text = "T4";
			// txtT4
			this.txtT4.Dock = DockStyle.Fill;
			this.txtT4.Name = "txtT4";
			// lblT5
			this.lblT5.AutoSize = true;
			this.lblT5.Name = "lblT5";
			this.lblT5.Text = "T5";
			// txtT5
			this.txtT5.Dock = DockStyle.Fill;
			this.txtT5.Name = "txtT5";
			// lblT6
			this.lblT6.AutoSize = true;
			this.lblT6.Name = "lblT6";
			this.lblT6.Text = "T6";
			// txtT6
			this.txtT6.Dock = DockStyle.Fill;
			this.txtT6.Name = "txtT6";
			// lblT7
			this.lblT7.AutoSize = true;
			this.lblT7.Name = "lblT7";
			this.lblT7.Text = "T7";
			// txtT7
			this.txtT7.Dock = DockStyle.Fill;
			this.txtT7.Name = "txtT7";
			// lblT8
			this.lblT8.AutoSize = true;
			this.lblT8.Name = "lblT8";
			this.lblT8.Text = "T8";
			// txtT8
			this.txtT8.Dock = DockStyle.Fill;
			this.txtT8.Name = "txtT8";
			// lblT9
			this.lblT9.AutoSize = true;
			this.lblT9.Name = "lblT9";
			this.lblT9.Text = "T9";
			// txtT9
			this.txtT9.Dock = DockStyle.Fill;
			this.txtT9.Name = "txtT9";
			// lblT10
			this.lblT10.AutoSize = true;
			this.lblT10.Name = "lblT10";
			this.lblT10.Text = "T10";
			// txtT10
			this.txtT10.Dock = DockStyle.Fill;
			this.txtT10.Name = "txtT10";
			// lblT11
			this.lblT11.AutoSize = true;
			this.lblT11.Name = "lblT11";
			this.lblT11.Text = "T11";
			// txtT11
			this.txtT11.Dock = DockStyle.Fill;
			this.txtT11.Name = "txtT11";
			// lblT12
			this.lblT12.AutoSize = true;
			this.lblT12.Name = "lblT12";
			this.lblT12.Text = "T12";
			// txtT12
			this.txtT12.Dock = DockStyle.Fill;
			this.txtT12.Name = "txtT12";
			// lblT13
			this.lblT13.AutoSize = true;
			this.lblT13.Name = "lblT13";
			this.lblT13.Text = "T13";
			// txtT13
			this.txtT13.Dock = DockStyle.Fill;
			this.txtT13.Name = "txtT13";
			// lblT14
			this.lblT14.AutoSize = true;
			this.lblT14.Name = "lblT14";
			this.lblT14.Text = "T14";
			// txtT14
			this.txtT14.Dock = DockStyle.Fill;
			this.txtT14.Name = "txtT14";
			// lblT15
			this.lblT15.AutoSize = true;
			this.lblT15.Name = "lblT15";
			this.lblT15.Text = "T15";
			// txtT15
			this.txtT15.Dock = DockStyle.Fill;
			this.txtT15.Name = "txtT15";
			// lblT16
			this.lblT16.AutoSize = true;
			this.lblT16.Name = "lblT16";
			this.lblT16.Text = "T16";
			// txtT16
			this.txtT16.Dock = DockStyle.Fill;
			this.txtT16.Name = "txtT16";
			// lblT17
			this.lblT17.AutoSize = true;
			this.lblT17.Name = "lblT17";
			this.lblT17.Text = "T17";
			// txtT17
			this.txtT17.Dock = DockStyle.Fill;
			this.txtT17.Name = "txtT17";
			// lblT18
			this.lblT18.AutoSize = true;
			this.lblT18.Name = "lblT18";
			this.lblT18.Text = "T18";
			// txtT18
			this.txtT18.Dock = DockStyle.Fill;
			this.txtT18.Name = "txtT18";
			// lblT19
			this.lblT19.AutoSize = true;
			this.lblT19.Name = "lblT19";
			this.lblT19.Text = "T19";
			// txtT19
			this.txtT19.Dock = DockStyle.Fill;
			this.txtT19.Name = "txtT19";
			// lblT20
			this.lblT20.AutoSize = true;
			this.lblT20.Name = "lblT20";
			this.lblT20.Text = "T20";
			// txtT20
			this.txtT20.Dock = DockStyle.Fill;
			this.txtT20.Name = "txtT20";
			// lblT21
			this.lblT21.AutoSize = true;
			this.lblT21.Name = "lblT21";
			this.lblT21.Text = "T21";
			// txtT21
			this.txtT21.Dock = DockStyle.Fill;
			this.txtT21.Name = "txtT21";
			// lblT22
			this.lblT22.AutoSize = true;
			this.lblT22.Name = "lblT22";
			this.lblT22.Text = "T22";
			// txtT22
			this.txtT22.Dock = DockStyle.Fill;
			this.txtT22.Name = "txtT22";
			// lblT23
			this.lblT23.AutoSize = true;
			this.lblT23.Name = "lblT23";
			this.lblT23.Text = "T23";
			// txtT23
			this.txtT23.Dock = DockStyle.Fill;
			this.txtT23.Name = "txtT23";
			// lblT24
			this.lblT24.AutoSize = true;
			this.lblT24.Name = "lblT24";
			this.lblT24.Text = "T24";
			// txtT24
			this.txtT24.Dock = DockStyle.Fill;
			this.txtT24.Name = "txtT24";
			// lblT25
			this.lblT25.AutoSize = true;
			this.lblT25.Name = "lblT25";
			this.lblT25.Text = "T25";
			// txtT25
			this.txtT25.Dock = DockStyle.Fill;
			this.txtT25.Name = "txtT25";
			// lblT26
			this.lblT26.AutoSize = true;
			this.lblT26.Name = "lblT26";
			this.lblT26.Text = "T26";
			// txtT26
			this.txtT26.Dock = DockStyle.Fill;
			this.txtT26.Name = "txtT26";
			// lblT27
			this.lblT27.AutoSize = true;
			this.lblT27.Name = "lblT27";
			this.lblT27.Text = "T27";
			// txtT27
			this.txtT27.Dock = DockStyle.Fill;
			this.txtT27.Name = "txtT27";
			// lblT28
			this.lblT28.AutoSize = true;
			this.lblT28.Name = "lblT28";
			this.lblT28.Text = "T28";
			// txtT28
			this.txtT28.Dock = DockStyle.Fill;
			this.txtT28.Name = "txtT28";
			// lblT29
			this.lblT29.AutoSize = true;
			this.lblT29.Name = "lblT29";
			this.lblT29.Text = "T29";
			// txtT29
			this.txtT29.Dock = DockStyle.Fill;
			this.txtT29.Name = "txtT29";
			// lblT30
			this.lblT30.AutoSize = true;
			this.lblT30.Name = "lblT30";
			this.lblT30.Text = "T30";
			// txtT30
			this.txtT30.Dock = DockStyle.Fill;
			this.txtT30.Name = "txtT30";
			// lblT31
			this.lblT31.AutoSize = true;
			this.lblT31.Name = "lblT31";
			this.lblT31.Text = "T31";
			// txtT31
			this.txtT31.Dock = DockStyle.Fill;
			this.txtT31.Name = "txtT31";
			// lblT32
			this.lblT32.AutoSize = true;
			this.lblT32.Name = "lblT32";
			this.lblT32.Text = "T32";
			// txtT32
			this.txtT32.Dock = DockStyle.Fill;
			this.txtT32.Name = "txtT32";
			// tableLayoutPanel5
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel5.Controls.Add(this.tbpnlSysStatusMsg, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.tbpnlCtrlist, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel42, 0, 2);
			this.tableLayoutPanel5.Dock = DockStyle.Fill;
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 3;
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// tbpnlSysStatusMsg
			this.tbpnlSysStatusMsg.ColumnCount = 1;
			this.tbpnlSysStatusMsg.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlSysStatusMsg.Controls.Add(this.lblSysStatusTi, 0, 0);
			this.tbpnlSysStatusMsg.Controls.Add(this.tbpnlTV, 0, 1);
			this.tbpnlSysStatusMsg.Controls.Add(this.tableLayoutPanel41, 0, 2);
			this.tbpnlSysStatusMsg.AutoSize = true;
			this.tbpnlSysStatusMsg.Dock = DockStyle.Fill;
			this.tbpnlSysStatusMsg.Name = "tbpnlSysStatusMsg";
			this.tbpnlSysStatusMsg.RowCount = 3;
			// lblSysStatusTi
			this.lblSysStatusTi.AutoSize = true;
			this.lblSysStatusTi.Name = "lblSysStatusTi";
			this.lblSysStatusTi.Text = "系统状态";
			// tbpnlTV
			this.tbpnlTV.ColumnCount = 4;
			this.tbpnlTV.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTV.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tbpnlTV.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlTV.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tbpnlTV.Controls.Add(this.lblChargeLg, 0, 0);
			this.tbpnlTV.Controls.Add(this.lblCharge, 1, 0);
			this.tbpnlTV.Controls.Add(this.lblDisChargeLg, 2, 0);
			this.tbpnlTV.Controls.Add(this.lblDisCharge, 3, 0);
			this.tbpnlTV.Controls.Add(this.lblFullyLg, 0, 1);
			this.tbpnlTV.Controls.Add(this.lblFully, 1, 1);
			this.tbpnlTV.Controls.Add(this.lblACinLg, 2, 1);
			this.tbpnlTV.Controls.Add(this.lblACin, 3, 1);
			this.tbpnlTV.Controls.Add(this.lblChargeMosLg, 0, 2);
			this.tbpnlTV.Controls.Add(this.lblChargeMos, 1, 2);
			this.tbpnlTV.Controls.Add(this.lblDisChargeMosLg, 2, 2);
			this.tbpnlTV.Controls.Add(this.lblDisChargeMos, 3, 2);
			this.tbpnlTV.Controls.Add(this.lblLimitLg, 0, 3);
			this.tbpnlTV.Controls.Add(this.lblLimit, 1, 3);
			this.tbpnlTV.Controls.Add(this.lblHeaterLg, 2, 3);
			this.tbpnlTV.Controls.Add(this.lblHeater, 3, 3);
			this.tbpnlTV.AutoSize = true;
			this.tbpnlTV.Dock = DockStyle.Fill;
			this.tbpnlTV.Name = "tbpnlTV";
			this.tbpnlTV.RowCount = 4;
			// lblChargeLg
			this.lblChargeLg.AutoSize = true;
			this.lblChargeLg.ForeColor = Color.Silver;
			this.lblChargeLg.Name = "lblChargeLg";
			this.lblChargeLg.Text = "●";
			// lblCharge
			this.lblCharge.AutoSize = true;
			this.lblCharge.Name = "lblCharge";
			this.lblCharge.Text = "充电";
			// lblDisChargeLg
			this.lblDisChargeLg.AutoSize = true;
			this.lblDisChargeLg.ForeColor = Color.Silver;
			this.lblDisChargeLg.Name = "lblDisChargeLg";
			this.lblDisChargeLg.Text = "●";
			// lblDisCharge
			this.lblDisCharge.AutoSize = true;
			this.lblDisCharge.Name = "lblDisCharge";
			this.lblDisCharge.Text = "放电";
			// lblFullyLg
			this.lblFullyLg.AutoSize = true;
			this.lblFullyLg.ForeColor = Color.Silver;
			this.lblFullyLg.Name = "lblFullyLg";
			this.lblFullyLg.Text = "●";
			// lblFully
			this.lblFully.AutoSize = true;
			this.lblFully.Name = "lblFully";
			this.lblFully.Text = "满电";
			// lblACinLg
			this.lblACinLg.AutoSize = true;
			this.lblACinLg.ForeColor = Color.Silver;
			this.lblACinLg.Name = "lblACinLg";
			this.lblACinLg.Text = "●";
			// lblACin
			this.lblACin.AutoSize = true;
			this.lblACin.Name = "lblACin";
			this.lblACin.Text = "AC接入";
			// lblChargeMosLg
			this.lblChargeMosLg.AutoSize = true;
			this.lblChargeMosLg.ForeColor = Color.Silver;
			this.lblChargeMosLg.Name = "lblChargeMosLg";
			this.lblChargeMosLg.Text = "●";
			// lblChargeMos
			this.lblChargeMos.AutoSize = true;
			this.lblChargeMos.Name = "lblChargeMos";
			this.lblChargeMos.Text = "充电MOS:关";
			// lblDisChargeMosLg
			this.lblDisChargeMosLg.AutoSize = true;
			this.lblDisChargeMosLg.ForeColor = Color.Silver;
			this.lblDisChargeMosLg.Name = "lblDisChargeMosLg";
			this.lblDisChargeMosLg.Text = "●";
			// lblDisChargeMos
			this.lblDisChargeMos.AutoSize = true;
			this.lblDisChargeMos.Name = "lblDisChargeMos";
			this.lblDisChargeMos.Text = "放电MOS:关";
			// lblLimitLg
			this.lblLimitLg.AutoSize = true;
			this.lblLimitLg.ForeColor = Color.Silver;
			this.lblLimitLg.Name = "lblLimitLg";
			this.lblLimitLg.Text = "●";
			// lblLimit
			this.lblLimit.AutoSize = true;
			this.lblLimit.Name = "lblLimit";
			this.lblLimit.Text = "限流:关";
			// lblHeaterLg
			this.lblHeaterLg.AutoSize = true;
			this.lblHeaterLg.ForeColor = Color.Silver;
			this.lblHeaterLg.Name = "lblHeaterLg";
			this.lblHeaterLg.Text = "●";
			// lblHeater
			this.lblHeater.AutoSize = true;
			this.lblHeater.Name = "lblHeater";
			this.lblHeater.Text = "加热:关";
			// tableLayoutPanel41
			this.tableLayoutPanel41.ColumnCount = 6;
			this.tableLayoutPanel41.Controls.Add(this.label48, 0, 0);
			this.tableLayoutPanel41.Controls.Add(this.label49, 1, 0);
			this.tableLayoutPanel41.Controls.Add(this.label50, 2, 0);
			this.tableLayoutPanel41.Controls.Add(this.label51, 3, 0);
			this.tableLayoutPanel41.Controls.Add(this.label52, 4, 0);
			this.tableLayoutPanel41.Controls.Add(this.label53, 5, 0);
			this.tableLayoutPanel41.AutoSize = true;
			this.tableLayoutPanel41.Dock = DockStyle.Fill;
			this.tableLayoutPanel41.Name = "tableLayoutPanel41";
			this.tableLayoutPanel41.RowCount = 1;
			this.tableLayoutPanel41.Paint += this.tableLayoutPanel41_Paint;
			// label48
			this.label48.AutoSize = true;
			this.label48.ForeColor = Color.Silver;
			this.label48.Name = "label48";
			this.label48.Text = "●";
			// label49
			this.label49.AutoSize = true;
			this.label49.Name = "label49";
			this.label49.Text = "锁电";
			this.label49.Click += this.label49_Click;
			// label50
			this.label50.AutoSize = true;
			this.label50.ForeColor = Color.Silver;
			this.label50.Name = "label50";
			this.label50.Text = "●";
			// label51
			this.label51.AutoSize = true;
			this.label51.Name = "label51";
			this.label51.Text = "无负载";
			// label52
			this.label52.AutoSize = true;
			this.label52.ForeColor = Color.Silver;
			this.label52.Name = "label52";
			this.label52.Text = "●";
			// label53
			this.label53.AutoSize = true;
			this.label53.Name = "label53";
			this.label53.Text = "测试模式";
			// tbpnlCtrlist
			this.tbpnlCtrlist.ColumnCount = 4;
			this.tbpnlCtrlist.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlCtrlist.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tbpnlCtrlist.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlCtrlist.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tbpnlCtrlist.Controls.Add(this.lblLimitTi, 0, 0);
			this.tbpnlCtrlist.Controls.Add(this.btnLimit, 1, 0);
			this.tbpnlCtrlist.Controls.Add(this.lblBuzzerTi, 2, 0);
			this.tbpnlCtrlist.Controls.Add(this.btnBuzzer, 3, 0);
			this.tbpnlCtrlist.Controls.Add(this.lblCharMosTi, 0, 1);
			this.tbpnlCtrlist.Controls.Add(this.btnChargeMos, 1, 1);
			this.tbpnlCtrlist.Controls.Add(this.lblDisCharMosTi, 2, 1);
			this.tbpnlCtrlist.Controls.Add(this.btnDischargeMos, 3, 1);
			this.tbpnlCtrlist.Controls.Add(this.lblLedTi, 0, 2);
			this.tbpnlCtrlist.Controls.Add(this.btnLamp, 1, 2);
			this.tbpnlCtrlist.Controls.Add(this.lblHeaterTi, 2, 2);
			this.tbpnlCtrlist.Controls.Add(this.btnHeater, 3, 2);
			this.tbpnlCtrlist.AutoSize = true;
			this.tbpnlCtrlist.Dock = DockStyle.Fill;
			this.tbpnlCtrlist.Name = "tbpnlCtrlist";
			this.tbpnlCtrlist.RowCount = 3;
			// lblLimitTi
			this.lblLimitTi.AutoSize = true;
			this.lblLimitTi.Name = "lblLimitTi";
			this.lblLimitTi.Text = "限流";
			// btnLimit
			this.btnLimit.Dock = DockStyle.Fill;
			this.btnLimit.Enabled = false;
			this.btnLimit.Name = "btnLimit";
			this.btnLimit.Text = "已关";
			this.btnLimit.Click += this.btnLimit_Click;
			// lblBuzzerTi
			this.lblBuzzerTi.AutoSize = true;
			this.lblBuzzerTi.Name = "lblBuzzerTi";
			this.lblBuzzerTi.Text = "蜂鸣器";
			// btnBuzzer
			this.btnBuzzer.Dock = DockStyle.Fill;
			this.btnBuzzer.Enabled = false;
			this.btnBuzzer.Name = "btnBuzzer";
			this.btnBuzzer.Text = "已关";
			this.btnBuzzer.Click += this.btnBuzzer_Click;
			// lblCharMosTi
			this.lblCharMosTi.AutoSize = true;
			this.lblCharMosTi.Name = "lblCharMosTi";
			this.lblCharMosTi.Text = "充电MOS";
			// btnChargeMos
			this.btnChargeMos.Dock = DockStyle.Fill;
			this.btnChargeMos.Name = "btnChargeMos";
			this.btnChargeMos.Text = "已关";
			// lblDisCharMosTi
			this.lblDisCharMosTi.AutoSize = true;
			this.lblDisCharMosTi.Name = "lblDisCharMosTi";
			this.lblDisCharMosTi.Text = "放电MOS";
			// btnDischargeMos
			this.btnDischargeMos.Dock = DockStyle.Fill;
			this.btnDischargeMos.Name = "btnDischargeMos";
			this.btnDischargeMos.Text = "已关";
			// lblLedTi
			this.lblLedTi.AutoSize = true;
			this.lblLedTi.Name = "lblLedTi";
			this.lblLedTi.Text = "指示灯";
			// btnLamp
			this.btnLamp.Dock = DockStyle.Fill;
			this.btnLamp.Enabled = false;
			this.btnLamp.Name = "btnLamp";
			this.btnLamp.Text = "已关";
			this.btnLamp.Click += this.btnLamp_Click;
			// lblHeaterTi
			this.lblHeaterTi.AutoSize = true;
			this.lblHeaterTi.Name = "lblHeaterTi";
			this.lblHeaterTi.Text = "加热";
			// btnHeater
			this.btnHeater.Dock = DockStyle.Fill;
			this.btnHeater.Enabled = false;
			this.btnHeater.Name = "btnHeater";
			this.btnHeater.Text = "已关";
			this.btnHeater.Click += this.btnHeater_Click;
			// tableLayoutPanel42
			this.tableLayoutPanel42.ColumnCount = 1;
			this.tableLayoutPanel42.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel42.Controls.Add(this.lblWarningMsgTi, 0, 0);
			this.tableLayoutPanel42.Controls.Add(this.txtAlarm, 0, 1);
			this.tableLayoutPanel42.Dock = DockStyle.Fill;
			this.tableLayoutPanel42.Name = "tableLayoutPanel42";
			this.tableLayoutPanel42.RowCount = 2;
			this.tableLayoutPanel42.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel42.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// lblWarningMsgTi
			this.lblWarningMsgTi.AutoSize = true;
			this.lblWarningMsgTi.Name = "lblWarningMsgTi";
			this.lblWarningMsgTi.Text = "告警信息";
			// txtAlarm
			this.txtAlarm.Dock = DockStyle.Fill;
			this.txtAlarm.Name = "txtAlarm";
			this.txtAlarm.ReadOnly = true;
			// tbpgMonitor
			this.tbpgMonitor.Controls.Add(this.lbpnlRealData);
			this.tbpgMonitor.Name = "tbpgMonitor";
			// lbpnlRealData
			this.lbpnlRealData.ColumnCount = 6;
			this.lbpnlRealData.Controls.Add(this.chk_AutoSave, 0, 0);
			this.lbpnlRealData.Controls.Add(this.btn_ClearRealTimeData, 1, 0);
			this.lbpnlRealData.Controls.Add(this.btn_SaveRealTimeData, 2, 0);
			this.lbpnlRealData.Controls.Add(this.lblSaveToTbTi, 3, 0);
			this.lbpnlRealData.Controls.Add(this.lblSaveTbName, 4, 0);
			this.lbpnlRealData.Controls.Add(this.lblHasRecordCount, 5, 0);
			this.lbpnlRealData.Controls.Add(this.lstVwRealDatas, 0, 1);
			this.lbpnlRealData.Dock = DockStyle.Fill;
			this.lbpnlRealData.Name = "lbpnlRealData";
			this.lbpnlRealData.RowCount = 2;
			this.lbpnlRealData.RowStyles.Add(new RowStyle());
			this.lbpnlRealData.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// chk_AutoSave
			this.chk_AutoSave.AutoSize = true;
			this.chk_AutoSave.Name = "chk_AutoSave";
			this.chk_AutoSave.Text = "自动保存";
			this.chk_AutoSave.CheckedChanged += this.chk_AutoSave_CheckedChanged;
			// btn_ClearRealTimeData
			this.btn_ClearRealTimeData.Name = "btn_ClearRealTimeData";
			this.btn_ClearRealTimeData.Text = "清除";
			this.btn_ClearRealTimeData.Click += this.btn_ClearRealTimeData_Click;
			// btn_SaveRealTimeData
			this.btn_SaveRealTimeData.Name = "btn_SaveRealTimeData";
			this.btn_SaveRealTimeData.Text = "保存";
			this.btn_SaveRealTimeData.Click += this.btn_SaveRealTimeData_Click;
			// lblSaveToTbTi
			this.lblSaveToTbTi.AutoSize = true;
			this.lblSaveToTbTi.Name = "lblSaveToTbTi";
			this.lblSaveToTbTi.Text = "保存表名:";
			// lblSaveTbName
			this.lblSaveTbName.AutoSize = true;
			this.lblSaveTbName.Name = "lblSaveTbName";
			// lblHasRecordCount
			this.lblHasRecordCount.AutoSize = true;
			this.lblHasRecordCount.Name = "lblHasRecordCount";
			this.lblHasRecordCount.Text = "(0)";
			// lstVwRealDatas
			this.lstVwRealDatas.Dock = DockStyle.Fill;
			this.lstVwRealDatas.Name = "lstVwRealDatas";
			this.lbpnlRealData.SetColumnSpan(this.lstVwRealDatas, 6);
			this.lstVwRealDatas.MouseMove += this.lstVw_MouseMove;
			// tbpgParams
			this.tbpgParams.Controls.Add(this.tbpnlParamsAll);
			this.tbpgParams.Name = "tbpgParams";
			// tbpnlParamsAll
			this.tbpnlParamsAll.ColumnCount = 3;
			this.tbpnlParamsAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
			this.tbpnlParamsAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
			this.tbpnlParamsAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.34F));
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel20, 0, 0);
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel19, 1, 0);
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel22, 2, 0);
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel21, 0, 1);
			this.tbpnlParamsAll.Controls.Add(this.tbpnlParamsButtons, 1, 1);
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel23, 0, 2);
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel26, 1, 2);
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel24, 2, 2);
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel25, 0, 3);
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel27, 1, 3);
			this.tbpnlParamsAll.Controls.Add(this.tableLayoutPanel28, 2, 3);
			this.tbpnlParamsAll.AutoScroll = true;
			this.tbpnlParamsAll.Dock = DockStyle.Fill;
			this.tbpnlParamsAll.Name = "tbpnlParamsAll";
			this.tbpnlParamsAll.RowCount = 4;
			// tableLayoutPanel20
			this.tableLayoutPanel20.ColumnCount = 3;
			this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel20.Controls.Add(this.lblParam1024, 0, 0);
			this.tableLayoutPanel20.Controls.Add(this.txtParam1024, 1, 0);
			this.tableLayoutPanel20.Controls.Add(this.lblPrm1024, 2, 0);
			this.tableLayoutPanel20.Controls.Add(this.lblParam1025, 0, 1);
			this.tableLayoutPanel20.Controls.Add(this.txtParam1025, 1, 1);
			this.tableLayoutPanel20.Controls.Add(this.lblPrm1025, 2, 1);
			this.tableLayoutPanel20.Controls.Add(this.lblParam1026, 0, 2);
			this.tableLayoutPanel20.Controls.Add(this.txtParam1026, 1, 2);
			this.tableLayoutPanel20.Controls.Add(this.lblPrm1026, 2, 2);
			this.tableLayoutPanel20.Controls.Add(this.lblParam1027, 0, 3);
			this.tableLayoutPanel20.Controls.Add(this.txtParam1027, 1, 3);
			this.tableLayoutPanel20.Controls.Add(this.lblPrm1027, 2, 3);
			this.tableLayoutPanel20.AutoSize = true;
			this.tableLayoutPanel20.Dock = DockStyle.Fill;
			this.tableLayoutPanel20.Name = "tableLayoutPanel20";
			this.tableLayoutPanel20.RowCount = 4;
			// lblParam1024
			this.lblParam1024.AutoSize = true;
			this.lblParam1024.Name = "lblParam1024";
			this.lblParam1024.Text = "过压关断值(V)";
			// txtParam1024
			this.txtParam1024.Name = "txtParam1024";
			this.txtParam1024.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1024.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1024
			this.lblPrm1024.AutoSize = true;
			this.lblPrm1024.ForeColor = Color.Red;
			this.lblPrm1024.Name = "lblPrm1024";
			this.lblPrm1024.Text = "*";
			this.lblPrm1024.Visible = false;
			// lblParam1025
			this.lblParam1025.AutoSize = true;
			this.lblParam1025.Name = "lblParam1025";
			this.lblParam1025.Text = "过压告警恢复值(V)";
			// txtParam1025
			this.txtParam1025.Name = "txtParam1025";
			this.txtParam1025.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1025.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1025
			this.lblPrm1025.AutoSize = true;
			this.lblPrm1025.ForeColor = Color.Red;
			this.lblPrm1025.Name = "lblPrm1025";
			this.lblPrm1025.Text = "*";
			this.lblPrm1025.Visible = false;
			// lblParam1026
			this.lblParam1026.AutoSize = true;
			this.lblParam1026.Name = "lblParam1026";
			this.lblParam1026.Text = "低压告警值(V)";
			// txtParam1026
			this.txtParam1026.Name = "txtParam1026";
			this.txtParam1026.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1026.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1026
			this.lblPrm1026.AutoSize = true;
			this.lblPrm1026.ForeColor = Color.Red;
			this.lblPrm1026.Name = "lblPrm1026";
			this.lblPrm1026.Text = "*";
			this.lblPrm1026.Visible = false;
			// lblParam1027
			this.lblParam1027.AutoSize = true;
			this.lblParam1027.Name = "lblParam1027";
			this.lblParam1027.Text = "低压关断值(V)";
			// txtParam1027
			this.txtParam1027.Name = "txtParam1027";
			this.txtParam1027.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1027.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1027
			this.lblPrm1027.AutoSize = true;
			this.lblPrm1027.ForeColor = Color.Red;
			this.lblPrm1027.Name = "lblPrm1027";
			this.lblPrm1027.Text = "*";
			this.lblPrm1027.Visible = false;
			// tableLayoutPanel19
			this.tableLayoutPanel19.ColumnCount = 3;
			this.tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel19.Controls.Add(this.lblParam1028, 0, 0);
			this.tableLayoutPanel19.Controls.Add(this.txtParam1028, 1, 0);
			this.tableLayoutPanel19.Controls.Add(this.lblPrm1028, 2, 0);
			this.tableLayoutPanel19.Controls.Add(this.lblParam1029, 0, 1);
			this.tableLayoutPanel19.Controls.Add(this.txtParam1029, 1, 1);
			this.tableLayoutPanel19.Controls.Add(this.lblPrm1029, 2, 1);
			this.tableLayoutPanel19.Controls.Add(this.lblParam1030, 0, 2);
			this.tableLayoutPanel19.Controls.Add(this.txtParam1030, 1, 2);
			this.tableLayoutPanel19.Controls.Add(this.lblPrm1030, 2, 2);
			this.tableLayoutPanel19.Controls.Add(this.lblParam1031, 0, 3);
			this.tableLayoutPanel19.Controls.Add(this.txtParam1031, 1, 3);
			this.tableLayoutPanel19.Controls.Add(this.lblPrm1031, 2, 3);
			this.tableLayoutPanel19.AutoSize = true;
			this.tableLayoutPanel19.Dock = DockStyle.Fill;
			this.tableLayoutPanel19.Name = "tableLayoutPanel19";
			this.tableLayoutPanel19.RowCount = 4;
			// lblParam1028
			this.lblParam1028.AutoSize = true;
			this.lblParam1028.Name = "lblParam1028";
			this.lblParam1028.Text = "低压告警恢复值(V)";
			// txtParam1028
			this.txtParam1028.Name = "txtParam1028";
			this.txtParam1028.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1028.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1028
			this.lblPrm1028.AutoSize = true;
			this.lblPrm1028.ForeColor = Color.Red;
			this.lblPrm1028.Name = "lblPrm1028";
			this.lblPrm1028.Text = "*";
			this.lblPrm1028.Visible = false;
			// lblParam1029
			this.lblParam1029.AutoSize = true;
			this.lblParam1029.Name = "lblParam1029";
			this.lblParam1029.Text = "最大充电电流(A)";
			// txtParam1029
			this.txtParam1029.Name = "txtParam1029";
			this.txtParam1029.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1029.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1029
			this.lblPrm1029.AutoSize = true;
			this.lblPrm1029.ForeColor = Color.Red;
			this.lblPrm1029.Name = "lblPrm1029";
			this.lblPrm1029.Text = "*";
			this.lblPrm1029.Visible = false;
			// lblParam1030
			this.lblParam1030.AutoSize = true;
			this.lblParam1030.Name = "lblParam1030";
			this.lblParam1030.Text = "最大放电电流(A)";
			// txtParam1030
			this.txtParam1030.Name = "txtParam1030";
			this.txtParam1030.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1030.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1030
			this.lblPrm1030.AutoSize = true;
			this.lblPrm1030.ForeColor = Color.Red;
			this.lblPrm1030.Name = "lblPrm1030";
			this.lblPrm1030.Text = "*";
			this.lblPrm1030.Visible = false;
			// lblParam1031
			this.lblParam1031.AutoSize = true;
			this.lblParam1031.Name = "lblParam1031";
			this.lblParam1031.Text = "过流2告警值(A)";
			// txtParam1031
			this.txtParam1031.Name = "txtParam1031";
			this.txtParam1031.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1031.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1031
			this.lblPrm1031.AutoSize = true;
			this.lblPrm1031.ForeColor = Color.Red;
			this.lblPrm1031.Name = "lblPrm1031";
			this.lblPrm1031.Text = "*";
			this.lblPrm1031.Visible = false;
			// tableLayoutPanel22
			this.tableLayoutPanel22.ColumnCount = 3;
			this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel22.Controls.Add(this.lblParam1032, 0, 0);
			this.tableLayoutPanel22.Controls.Add(this.txtParam1032, 1, 0);
			this.tableLayoutPanel22.Controls.Add(this.lblPrm1032, 2, 0);
			this.tableLayoutPanel22.Controls.Add(this.lblParam1033, 0, 1);
			this.tableLayoutPanel22.Controls.Add(this.txtParam1033, 1, 1);
			this.tableLayoutPanel22.Controls.Add(this.lblPrm1033, 2, 1);
			this.tableLayoutPanel22.Controls.Add(this.lblParam1034, 0, 2);
			this.tableLayoutPanel22.Controls.Add(this.txtParam1034, 1, 2);
			this.tableLayoutPanel22.Controls.Add(this.lblPrm1034, 2, 2);
			this.tableLayoutPanel22.Controls.Add(this.lblParam1035, 0, 3);
			this.tableLayoutPanel22.Controls.Add(this.txtParam1035, 1, 3);
			this.tableLayoutPanel22.Controls.Add(this.lblPrm1035, 2, 3);
			this.tableLayoutPanel22.AutoSize = true;
			this.tableLayoutPanel22.Dock = DockStyle.Fill;
			this.tableLayoutPanel22.Name = "tableLayoutPanel22";
			this.tableLayoutPanel22.RowCount = 4;
			// lblParam1032
			this.lblParam1032.AutoSize = true;
			this.lblParam1032.Name = "lblParam1032";
			this.lblParam1032.Text = "过流2值(A)";
			// txtParam1032
			this.txtParam1032.Name = "txtParam1032";
			this.txtParam1032.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1032.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1032
			this.lblPrm1032.AutoSize = true;
			this.lblPrm1032.ForeColor = Color.Red;
			this.lblPrm1032.Name = "lblPrm1032";
			this.lblPrm1032.Text = "*";
			this.lblPrm1032.Visible = false;
			// lblParam1033
			this.lblParam1033.AutoSize = true;
			this.lblParam1033.Name = "lblParam1033";
			this.lblParam1033.Text = "过流1告警恢复值(A)";
			// txtParam1033
			this.txtParam1033.Name = "txtParam1033";
			this.txtParam1033.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1033.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1033
			this.lblPrm1033.AutoSize = true;
			this.lblPrm1033.ForeColor = Color.Red;
			this.lblPrm1033.Name = "lblPrm1033";
			this.lblPrm1033.Text = "*";
			this.lblPrm1033.Visible = false;
			// lblParam1034
			this.lblParam1034.AutoSize = true;
			this.lblParam1034.Name = "lblParam1034";
			this.lblParam1034.Text = "过流1延时(s)";
			// txtParam1034
			this.txtParam1034.Name = "txtParam1034";
			this.txtParam1034.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1034.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1034
			this.lblPrm1034.AutoSize = true;
			this.lblPrm1034.ForeColor = Color.Red;
			this.lblPrm1034.Name = "lblPrm1034";
			this.lblPrm1034.Text = "*";
			this.lblPrm1034.Visible = false;
			// lblParam1035
			this.lblParam1035.AutoSize = true;
			this.lblParam1035.Name = "lblParam1035";
			this.lblParam1035.Text = "均衡启动值(V)";
			// txtParam1035
			this.txtParam1035.Name = "txtParam1035";
			this.txtParam1035.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1035.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1035
			this.lblPrm1035.AutoSize = true;
			this.lblPrm1035.ForeColor = Color.Red;
			this.lblPrm1035.Name = "lblPrm1035";
			this.lblPrm1035.Text = "*";
			this.lblPrm1035.Visible = false;
			// tableLayoutPanel21
			this.tableLayoutPanel21.ColumnCount = 3;
			this.tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel21.Controls.Add(this.lblParam1036, 0, 0);
			this.tableLayoutPanel21.Controls.Add(this.txtParam1036, 1, 0);
			this.tableLayoutPanel21.Controls.Add(this.lblPrm1036, 2, 0);
			this.tableLayoutPanel21.Controls.Add(this.lblParam1037, 0, 1);
			this.tableLayoutPanel21.Controls.Add(this.txtParam1037, 1, 1);
			this.tableLayoutPanel21.Controls.Add(this.lblPrm1037, 2, 1);
			this.tableLayoutPanel21.Controls.Add(this.lblParam1038, 0, 2);
			this.tableLayoutPanel21.Controls.Add(this.txtParam1038, 1, 2);
			this.tableLayoutPanel21.Controls.Add(this.lblPrm1038, 2, 2);
			this.tableLayoutPanel21.Controls.Add(this.lblParam1039, 0, 3);
			this.tableLayoutPanel21.Controls.Add(this.txtParam1039, 1, 3);
			this.tableLayoutPanel21.Controls.Add(this.lblPrm1039, 2, 3);
			this.tableLayoutPanel21.AutoSize = true;
			this.tableLayoutPanel21.Dock = DockStyle.Fill;
			this.tableLayoutPanel21.Name = "tableLayoutPanel21";
			this.tableLayoutPanel21.RowCount = 4;
			// lblParam1036
			this.lblParam1036.AutoSize = true;
			this.lblParam1036.Name = "lblParam1036";
			this.lblParam1036.Text = "均衡强度";
			// txtParam1036
			this.txtParam1036.Name = "txtParam1036";
			this.txtParam1036.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1036.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1036
			this.lblPrm1036.AutoSize = true;
			this.lblPrm1036.ForeColor = Color.Red;
			this.lblPrm1036.Name = "lblPrm1036";
			this.lblPrm1036.Text = "*";
			this.lblPrm1036.Visible = false;
			// lblParam1037
			this.lblParam1037.AutoSize = true;
			this.lblParam1037.Name = "lblParam1037";
			this.lblParam1037.Text = "压差告警值(V)";
			// txtParam1037
			this.txtParam1037.Name = "txtParam1037";
			this.txtParam1037.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1037.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1037
			this.lblPrm1037.AutoSize = true;
			this.lblPrm1037.ForeColor = Color.Red;
			this.lblPrm1037.Name = "lblPrm1037";
			this.lblPrm1037.Text = "*";
			this.lblPrm1037.Visible = false;
			// lblParam1038
			this.lblParam1038.AutoSize = true;
			this.lblParam1038.Name = "lblParam1038";
			this.lblParam1038.Text = "压差告警值2(V)";
			// txtParam1038
			this.txtParam1038.Name = "txtParam1038";
			this.txtParam1038.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1038.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1038
			this.lblPrm1038.AutoSize = true;
			this.lblPrm1038.ForeColor = Color.Red;
			this.lblPrm1038.Name = "lblPrm1038";
			this.lblPrm1038.Text = "*";
			this.lblPrm1038.Visible = false;
			// lblParam1039
			this.lblParam1039.AutoSize = true;
			this.lblParam1039.Name = "lblParam1039";
			this.lblParam1039.Text = "短路恢复时间(s)";
			// txtParam1039
			this.txtParam1039.Name = "txtParam1039";
			this.txtParam1039.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1039.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1039
			this.lblPrm1039.AutoSize = true;
			this.lblPrm1039.ForeColor = Color.Red;
			this.lblPrm1039.Name = "lblPrm1039";
			this.lblPrm1039.Text = "*";
			this.lblPrm1039.Visible = false;
			// tbpnlParamsButtons
			this.tbpnlParamsButtons.ColumnCount = 5;
			this.tbpnlParamsButtons.Controls.Add(this.btnReadParams, 0, 0);
			this.tbpnlParamsButtons.Controls.Add(this.btnWriteParams, 1, 0);
			this.tbpnlParamsButtons.Controls.Add(this.btnResetParams, 2, 0);
			this.tbpnlParamsButtons.Controls.Add(this.btnImport, 3, 0);
			this.tbpnlParamsButtons.Controls.Add(this.btnExport, 4, 0);
			this.tbpnlParamsButtons.Dock = DockStyle.Fill;
			this.tbpnlParamsButtons.Name = "tbpnlParamsButtons";
			this.tbpnlParamsButtons.RowCount = 1;
			this.tbpnlParamsAll.SetColumnSpan(this.tbpnlParamsButtons, 2);
			// btnReadParams
			this.btnReadParams.AutoSize = true;
			this.btnReadParams.Name = "btnReadParams";
			this.btnReadParams.Text = "读取参数";
			this.btnReadParams.Click += this.btnReadParams_Click;
			// btnWriteParams
			this.btnWriteParams.AutoSize = true;
			this.btnWriteParams.Enabled = false;
			this.btnWriteParams.Name = "btnWriteParams";
			this.btnWriteParams.Text = "写入参数";
			this.btnWriteParams.Click += this.btnWriteParams_Click;
			// btnResetParams
			this.btnResetParams.Enabled = false;
			this.btnResetParams.Name = "btnResetParams";
			this.btnResetParams.Text = "恢复默认";
			this.btnResetParams.Click += this.btnResetParams_Click;
			// btnImport
			this.btnImport.Name = "btnImport";
			this.btnImport.Text = "导入";
			this.btnImport.Click += this.btnImport_Click;
			// btnExport
			this.btnExport.Name = "btnExport";
			this.btnExport.Text = "导出";
			this.btnExport.Click += this.btnExport_Click;
			// tableLayoutPanel23
			this.tableLayoutPanel23.ColumnCount = 3;
			this.tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel23.Controls.Add(this.lblParam1042, 0, 0);
			this.tableLayoutPanel23.Controls.Add(this.txtParam1042, 1, 0);
			this.tableLayoutPanel23.Controls.Add(this.lblPrm1042, 2, 0);
			this.tableLayoutPanel23.Controls.Add(this.lblParam1043, 0, 1);
			this.tableLayoutPanel23.Controls.Add(this.txtParam1043, 1, 1);
			this.tableLayoutPanel23.Controls.Add(this.lblPrm1043, 2, 1);
			this.tableLayoutPanel23.Controls.Add(this.lblParam1044, 0, 2);
			this.tableLayoutPanel23.Controls.Add(this.txtParam1044, 1, 2);
			this.tableLayoutPanel23.Controls.Add(this.lblPrm1044, 2, 2);
			this.tableLayoutPanel23.Controls.Add(this.lblParam1045, 0, 3);
			this.tableLayoutPanel23.Controls.Add(this.txtParam1045, 1, 3);
			this.tableLayoutPanel23.Controls.Add(this.lblPrm1045, 2, 3);
			this.tableLayoutPanel23.Controls.Add(this.lblParam1046, 0, 4);
			this.tableLayoutPanel23.Controls.Add(this.txtParam1046, 1, 4);
			this.tableLayoutPanel23.Controls.Add(this.lblPrm1046, 2, 4);
			this.tableLayoutPanel23.AutoSize = true;
			this.tableLayoutPanel23.Dock = DockStyle.Fill;
			this.tableLayoutPanel23.Name = "tableLayoutPanel23";
			this.tableLayoutPanel23.RowCount = 5;
			// lblParam1042
			this.lblParam1042.AutoSize = true;
			this.lblParam1042.Name = "lblParam1042";
			this.lblParam1042.Text = "放电温度告警值(℃)";
			// txtParam1042
			this.txtParam1042.Name = "txtParam1042";
			this.txtParam1042.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1042.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1042
			this.lblPrm1042.AutoSize = true;
			this.lblPrm1042.ForeColor = Color.Red;
			this.lblPrm1042.Name = "lblPrm1042";
			this.lblPrm1042.Text = "*";
			this.lblPrm1042.Visible = false;
			// lblParam1043
			this.lblParam1043.AutoSize = true;
			this.lblParam1043.Name = "lblParam1043";
			this.lblParam1043.Text = "放电禁止温度值(℃)";
			// txtParam1043
			this.txtParam1043.Name = "txtParam1043";
			this.txtParam1043.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1043.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1043
			this.lblPrm1043.AutoSize = true;
			this.lblPrm1043.ForeColor = Color.Red;
			this.lblPrm1043.Name = "lblPrm1043";
			this.lblPrm1043.Text = "*";
			this.lblPrm1043.Visible = false;
			// lblParam1044
			this.lblParam1044.AutoSize = true;
			this.lblParam1044.Name = "lblParam1044";
			this.lblParam1044.Text = "充放电温度告警恢复值(℃)";
			// txtParam1044
			this.txtParam1044.Name = "txtParam1044";
			this.txtParam1044.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1044.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1044
			this.lblPrm1044.AutoSize = true;
			this.lblPrm1044.ForeColor = Color.Red;
			this.lblPrm1044.Name = "lblPrm1044";
			this.lblPrm1044.Text = "*";
			this.lblPrm1044.Visible = false;
			// lblParam1045
			this.lblParam1045.AutoSize = true;
			this.lblParam1045.Name = "lblParam1045";
			this.lblParam1045.Text = "充电温度告警值(℃)";
			// txtParam1045
			this.txtParam1045.Name = "txtParam1045";
			this.txtParam1045.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1045.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1045
			this.lblPrm1045.AutoSize = true;
			this.lblPrm1045.ForeColor = Color.Red;
			this.lblPrm1045.Name = "lblPrm1045";
			this.lblPrm1045.Text = "*";
			this.lblPrm1045.Visible = false;
			// lblParam1046
			this.lblParam1046.AutoSize = true;
			this.lblParam1046.Name = "lblParam1046";
			this.lblParam1046.Text = "充电禁止温度值(℃)";
			// txtParam1046
			this.txtParam1046.Name = "txtParam1046";
			this.txtParam1046.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1046.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1046
			this.lblPrm1046.AutoSize = true;
			this.lblPrm1046.ForeColor = Color.Red;
			this.lblPrm1046.Name = "lblPrm1046";
			this.lblPrm1046.Text = "*";
			this.lblPrm1046.Visible = false;
			// tableLayoutPanel26
			this.tableLayoutPanel26.ColumnCount = 3;
			this.tableLayoutPanel26.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel26.Controls.Add(this.lblParam1069, 0, 0);
			this.tableLayoutPanel26.Controls.Add(this.txtParam1069, 1, 0);
			this.tableLayoutPanel26.Controls.Add(this.lblPrm1069, 2, 0);
			this.tableLayoutPanel26.Controls.Add(this.lblParam1070, 0, 1);
			this.tableLayoutPanel26.Controls.Add(this.txtParam1070, 1, 1);
			this.tableLayoutPanel26.Controls.Add(this.lblPrm1070, 2, 1);
			this.tableLayoutPanel26.Controls.Add(this.lblParam1071, 0, 2);
			this.tableLayoutPanel26.Controls.Add(this.txtParam1071, 1, 2);
			this.tableLayoutPanel26.Controls.Add(this.lblPrm1071, 2, 2);
			this.tableLayoutPanel26.Controls.Add(this.lblParam1072, 0, 3);
			this.tableLayoutPanel26.Controls.Add(this.txtParam1072, 1, 3);
			this.tableLayoutPanel26.Controls.Add(this.lblPrm1072, 2, 3);
			this.tableLayoutPanel26.Controls.Add(this.lblParam1073, 0, 4);
			this.tableLayoutPanel26.Controls.Add(this.txtParam1073, 1, 4);
			this.tableLayoutPanel26.Controls.Add(this.lblPrm1073, 2, 4);
			this.tableLayoutPanel26.Controls.Add(this.lblParam1074, 0, 5);
			this.tableLayoutPanel26.Controls.Add(this.txtParam1074, 1, 5);
			this.tableLayoutPanel26.Controls.Add(this.lblPrm1074, 2, 5);
			this.tableLayoutPanel26.AutoSize = true;
			this.tableLayoutPanel26.Dock = DockStyle.Fill;
			this.tableLayoutPanel26.Name = "tableLayoutPanel26";
			this.tableLayoutPanel26.RowCount = 6;
			// lblParam1069
			this.lblParam1069.AutoSize = true;
			this.lblParam1069.Name = "lblParam1069";
			this.lblParam1069.Text = "充电保护阈值2(℃)";
			// txtParam1069
			this.txtParam1069.Name = "txtParam1069";
			this.txtParam1069.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1069.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1069
			this.lblPrm1069.AutoSize = true;
			this.lblPrm1069.ForeColor = Color.Red;
			this.lblPrm1069.Name = "lblPrm1069";
			this.lblPrm1069.Text = "*";
			this.lblPrm1069.Visible = false;
			// lblParam1070
			this.lblParam1070.AutoSize = true;
			this.lblParam1070.Name = "lblParam1070";
			this.lblParam1070.Text = "充电保护阈值1(℃)";
			// txtParam1070
			this.txtParam1070.Name = "txtParam1070";
			this.txtParam1070.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1070.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1070
			this.lblPrm1070.AutoSize = true;
			this.lblPrm1070.ForeColor = Color.Red;
			this.lblPrm1070.Name = "lblPrm1070";
			this.lblPrm1070.Text = "*";
			this.lblPrm1070.Visible = false;
			// lblParam1071
			this.lblParam1071.AutoSize = true;
			this.lblParam1071.Name = "lblParam1071";
			this.lblParam1071.Text = "放电保护阈值2(℃)";
			// txtParam1071
			this.txtParam1071.Name = "txtParam1071";
			this.txtParam1071.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1071.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1071
			this.lblPrm1071.AutoSize = true;
			this.lblPrm1071.ForeColor = Color.Red;
			this.lblPrm1071.Name = "lblPrm1071";
			this.lblPrm1071.Text = "*";
			this.lblPrm1071.Visible = false;
			// lblParam1072
			this.lblParam1072.AutoSize = true;
			this.lblParam1072.Name = "lblParam1072";
			this.lblParam1072.Text = "放电保护阈值1(℃)";
			// txtParam1072
			this.txtParam1072.Name = "txtParam1072";
			this.txtParam1072.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1072.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1072
			this.lblPrm1072.AutoSize = true;
			this.lblPrm1072.ForeColor = Color.Red;
			this.lblPrm1072.Name = "lblPrm1072";
			this.lblPrm1072.Text = "*";
			this.lblPrm1072.Visible = false;
			// lblParam1073
			this.lblParam1073.AutoSize = true;
			this.lblParam1073.Name = "lblParam1073";
			this.lblParam1073.Text = "充电温度限流阈值(℃)";
			// txtParam1073
			this.txtParam1073.Name = "txtParam1073";
			this.txtParam1073.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1073.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1073
			this.lblPrm1073.AutoSize = true;
			this.lblPrm1073.ForeColor = Color.Red;
			this.lblPrm1073.Name = "lblPrm1073";
			this.lblPrm1073.Text = "*";
			this.lblPrm1073.Visible = false;
			// lblParam1074
			this.lblParam1074.AutoSize = true;
			this.lblParam1074.Name = "lblParam1074";
			this.lblParam1074.Text = "放电温度限流阈值(℃)";
			// txtParam1074
			this.txtParam1074.Name = "txtParam1074";
			this.txtParam1074.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1074.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1074
			this.lblPrm1074.AutoSize = true;
			this.lblPrm1074.ForeColor = Color.Red;
			this.lblPrm1074.Name = "lblPrm1074";
			this.lblPrm1074.Text = "*";
			this.lblPrm1074.Visible = false;
			// tableLayoutPanel24
			this.tableLayoutPanel24.ColumnCount = 3;
			this.tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel24.Controls.Add(this.lblParam1066, 0, 0);
			this.tableLayoutPanel24.Controls.Add(this.txtParam1066, 1, 0);
			this.tableLayoutPanel24.Controls.Add(this.lblPrm1066, 2, 0);
			this.tableLayoutPanel24.Controls.Add(this.lblParam1067, 0, 1);
			this.tableLayoutPanel24.Controls.Add(this.txtParam1067, 1, 1);
			this.tableLayoutPanel24.Controls.Add(this.lblPrm1067, 2, 1);
			this.tableLayoutPanel24.Controls.Add(this.lblParam1068, 0, 2);
			this.tableLayoutPanel24.Controls.Add(this.txtParam1068, 1, 2);
			this.tableLayoutPanel24.Controls.Add(this.lblPrm1068, 2, 2);
			this.tableLayoutPanel24.Controls.Add(this.lblParam1088, 0, 3);
			this.tableLayoutPanel24.Controls.Add(this.txtParam1088, 1, 3);
			this.tableLayoutPanel24.Controls.Add(this.lblPrm1088, 2, 3);
			this.tableLayoutPanel24.Controls.Add(this.lblParam1089, 0, 4);
			this.tableLayoutPanel24.Controls.Add(this.txtParam1089, 1, 4);
			this.tableLayoutPanel24.Controls.Add(this.lblPrm1089, 2, 4);
			this.tableLayoutPanel24.Controls.Add(this.lblParam1090, 0, 5);
			this.tableLayoutPanel24.Controls.Add(this.txtParam1090, 1, 5);
			this.tableLayoutPanel24.Controls.Add(this.lblPrm1090, 2, 5);
			this.tableLayoutPanel24.AutoSize = true;
			this.tableLayoutPanel24.Dock = DockStyle.Fill;
			this.tableLayoutPanel24.Name = "tableLayoutPanel24";
			this.tableLayoutPanel24.RowCount = 6;
			// lblParam1066
			this.lblParam1066.AutoSize = true;
			this.lblParam1066.Name = "lblParam1066";
			this.lblParam1066.Text = "充电温度告警值1(℃)";
			// txtParam1066
			this.txtParam1066.Name = "txtParam1066";
			this.txtParam1066.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1066.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1066
			this.lblPrm1066.AutoSize = true;
			this.lblPrm1066.ForeColor = Color.Red;
			this.lblPrm1066.Name = "lblPrm1066";
			this.lblPrm1066.Text = "*";
			this.lblPrm1066.Visible = false;
			// lblParam1067
			this.lblParam1067.AutoSize = true;
			this.lblParam1067.Name = "lblParam1067";
			this.lblParam1067.Text = "放电温度告警值2(℃)";
			// txtParam1067
			this.txtParam1067.Name = "txtParam1067";
			this.txtParam1067.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1067.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1067
			this.lblPrm1067.AutoSize = true;
			this.lblPrm1067.ForeColor = Color.Red;
			this.lblPrm1067.Name = "lblPrm1067";
			this.lblPrm1067.Text = "*";
			this.lblPrm1067.Visible = false;
			// lblParam1068
			this.lblParam1068.AutoSize = true;
			this.lblParam1068.Name = "lblParam1068";
			this.lblParam1068.Text = "放电温度告警值1(℃)";
			// txtParam1068
			this.txtParam1068.Name = "txtParam1068";
			this.txtParam1068.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1068.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1068
			this.lblPrm1068.AutoSize = true;
			this.lblPrm1068.ForeColor = Color.Red;
			this.lblPrm1068.Name = "lblPrm1068";
			this.lblPrm1068.Text = "*";
			this.lblPrm1068.Visible = false;
			// lblParam1088
			this.lblParam1088.AutoSize = true;
			this.lblParam1088.Name = "lblParam1088";
			this.lblParam1088.Text = "放电过流2次数恢复时间(s)";
			// txtParam1088
			this.txtParam1088.Name = "txtParam1088";
			this.txtParam1088.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1088.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1088
			this.lblPrm1088.AutoSize = true;
			this.lblPrm1088.ForeColor = Color.Red;
			this.lblPrm1088.Name = "lblPrm1088";
			this.lblPrm1088.Text = "*";
			this.lblPrm1088.Visible = false;
			// lblParam1089
			this.lblParam1089.AutoSize = true;
			this.lblParam1089.Name = "lblParam1089";
			this.lblParam1089.Text = "充电短路2次数恢复时间(s)";
			// txtParam1089
			this.txtParam1089.Name = "txtParam1089";
			this.txtParam1089.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1089.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1089
			this.lblPrm1089.AutoSize = true;
			this.lblPrm1089.ForeColor = Color.Red;
			this.lblPrm1089.Name = "lblPrm1089";
			this.lblPrm1089.Text = "*";
			this.lblPrm1089.Visible = false;
			// lblParam1090
			this.lblParam1090.AutoSize = true;
			this.lblParam1090.Name = "lblParam1090";
			this.lblParam1090.Text = "放电短路2次数恢复时间(s)";
			// txtParam1090
			this.txtParam1090.Name = "txtParam1090";
			this.txtParam1090.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1090.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1090
			this.lblPrm1090.AutoSize = true;
			this.lblPrm1090.ForeColor = Color.Red;
			this.lblPrm1090.Name = "lblPrm1090";
			this.lblPrm1090.Text = "*";
			this.lblPrm1090.Visible = false;
			// tableLayoutPanel25
			this.tableLayoutPanel25.ColumnCount = 3;
			this.tableLayoutPanel25.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel25.Controls.Add(this.lblParam1047, 0, 0);
			this.tableLayoutPanel25.Controls.Add(this.txtParam1047, 1, 0);
			this.tableLayoutPanel25.Controls.Add(this.lblPrm1047, 2, 0);
			this.tableLayoutPanel25.Controls.Add(this.lblParam1048, 0, 1);
			this.tableLayoutPanel25.Controls.Add(this.txtParam1048, 1, 1);
			this.tableLayoutPanel25.Controls.Add(this.lblPrm1048, 2, 1);
			this.tableLayoutPanel25.Controls.Add(this.lblParam1049, 0, 2);
			this.tableLayoutPanel25.Controls.Add(this.txtParam1049, 1, 2);
			this.tableLayoutPanel25.Controls.Add(this.lblPrm1049, 2, 2);
			this.tableLayoutPanel25.Controls.Add(this.lblParam1050, 0, 3);
			this.tableLayoutPanel25.Controls.Add(this.txtParam1050, 1, 3);
			this.tableLayoutPanel25.Controls.Add(this.lblPrm1050, 2, 3);
			this.tableLayoutPanel25.Controls.Add(this.lblParam1051, 0, 4);
			this.tableLayoutPanel25.Controls.Add(this.txtParam1051, 1, 4);
			this.tableLayoutPanel25.Controls.Add(this.lblPrm1051, 2, 4);
			this.tableLayoutPanel25.Controls.Add(this.lblParam1052, 0, 5);
			this.tableLayoutPanel25.Controls.Add(this.txtParam1052, 1, 5);
			this.tableLayoutPanel25.Controls.Add(this.lblPrm1052, 2, 5);
			this.tableLayoutPanel25.Controls.Add(this.lblParam1053, 0, 6);
			this.tableLayoutPanel25.Controls.Add(this.txtParam1053, 1, 6);
			this.tableLayoutPanel25.Controls.Add(this.lblPrm1053, 2, 6);
			this.tableLayoutPanel25.AutoSize = true;
			this.tableLayoutPanel25.Dock = DockStyle.Fill;
			this.tableLayoutPanel25.Name = "tableLayoutPanel25";
			this.tableLayoutPanel25.RowCount = 7;
			// lblParam1047
			this.lblParam1047.AutoSize = true;
			this.lblParam1047.Name = "lblParam1047";
			this.lblParam1047.Text = "SOH=90%放电告警";
			// txtParam1047
			this.txtParam1047.Name = "txtParam1047";
			this.txtParam1047.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1047.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1047
			this.lblPrm1047.AutoSize = true;
			this.lblPrm1047.ForeColor = Color.Red;
			this.lblPrm1047.Name = "lblPrm1047";
			this.lblPrm1047.Text = "*";
			this.lblPrm1047.Visible = false;
			// lblParam1048
			this.lblParam1048.AutoSize = true;
			this.lblParam1048.Name = "lblParam1048";
			this.lblParam1048.Text = "SOC告警延时(s)";
			// txtParam1048
			this.txtParam1048.Name = "txtParam1048";
			this.txtParam1048.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1048.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1048
			this.lblPrm1048.AutoSize = true;
			this.lblPrm1048.ForeColor = Color.Red;
			this.lblPrm1048.Name = "lblPrm1048";
			this.lblPrm1048.Text = "*";
			this.lblPrm1048.Visible = false;
			// lblParam1049
			this.lblParam1049.AutoSize = true;
			this.lblParam1049.Name = "lblParam1049";
			this.lblParam1049.Text = "SOH=85%充放电告警";
			// txtParam1049
			this.txtParam1049.Name = "txtParam1049";
			this.txtParam1049.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1049.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1049
			this.lblPrm1049.AutoSize = true;
			this.lblPrm1049.ForeColor = Color.Red;
			this.lblPrm1049.Name = "lblPrm1049";
			this.lblPrm1049.Text = "*";
			this.lblPrm1049.Visible = false;
			// lblParam1050
			this.lblParam1050.AutoSize = true;
			this.lblParam1050.Name = "lblParam1050";
			this.lblParam1050.Text = "SOC保护倍率";
			// txtParam1050
			this.txtParam1050.Name = "txtParam1050";
			this.txtParam1050.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1050.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1050
			this.lblPrm1050.AutoSize = true;
			this.lblPrm1050.ForeColor = Color.Red;
			this.lblPrm1050.Name = "lblPrm1050";
			this.lblPrm1050.Text = "*";
			this.lblPrm1050.Visible = false;
			// lblParam1051
			this.lblParam1051.AutoSize = true;
			this.lblParam1051.Name = "lblParam1051";
			this.lblParam1051.Text = "SOH=80%充放电告警";
			// txtParam1051
			this.txtParam1051.Name = "txtParam1051";
			this.txtParam1051.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1051.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1051
			this.lblPrm1051.AutoSize = true;
			this.lblPrm1051.ForeColor = Color.Red;
			this.lblPrm1051.Name = "lblPrm1051";
			this.lblPrm1051.Text = "*";
			this.lblPrm1051.Visible = false;
			// lblParam1052
			this.lblParam1052.AutoSize = true;
			this.lblParam1052.Name = "lblParam1052";
			this.lblParam1052.Text = "SOH保护倍率";
			// txtParam1052
			this.txtParam1052.Name = "txtParam1052";
			this.txtParam1052.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1052.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1052
			this.lblPrm1052.AutoSize = true;
			this.lblPrm1052.ForeColor = Color.Red;
			this.lblPrm1052.Name = "lblPrm1052";
			this.lblPrm1052.Text = "*";
			this.lblPrm1052.Visible = false;
			// lblParam1053
			this.lblParam1053.AutoSize = true;
			this.lblParam1053.Name = "lblParam1053";
			this.lblParam1053.Text = "SOH=75%充放电告警";
			// txtParam1053
			this.txtParam1053.Name = "txtParam1053";
			this.txtParam1053.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1053.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1053
			this.lblPrm1053.AutoSize = true;
			this.lblPrm1053.ForeColor = Color.Red;
			this.lblPrm1053.Name = "lblPrm1053";
			this.lblPrm1053.Text = "*";
			this.lblPrm1053.Visible = false;
			// tableLayoutPanel27
			this.tableLayoutPanel27.ColumnCount = 3;
			this.tableLayoutPanel27.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel27.Controls.Add(this.lblParam1054, 0, 0);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1054, 1, 0);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1054, 2, 0);
			this.tableLayoutPanel27.Controls.Add(this.lblParam1055, 0, 1);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1055, 1, 1);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1055, 2, 1);
			this.tableLayoutPanel27.Controls.Add(this.lblParam1056, 0, 2);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1056, 1, 2);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1056, 2, 2);
			this.tableLayoutPanel27.Controls.Add(this.lblParam1057, 0, 3);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1057, 1, 3);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1057, 2, 3);
			this.tableLayoutPanel27.Controls.Add(this.lblParam1058, 0, 4);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1058, 1, 4);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1058, 2, 4);
			this.tableLayoutPanel27.Controls.Add(this.lblParam1059, 0, 5);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1059, 1, 5);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1059, 2, 5);
			this.tableLayoutPanel27.Controls.Add(this.lblParam1080, 0, 6);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1080, 1, 6);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1080, 2, 6);
			this.tableLayoutPanel27.Controls.Add(this.lblParam1081, 0, 7);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1081, 1, 7);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1081, 2, 7);
			this.tableLayoutPanel27.Controls.Add(this.lblParam1084, 0, 8);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1084, 1, 8);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1084, 2, 8);
			this.tableLayoutPanel27.Controls.Add(this.lblParam1085, 0, 9);
			this.tableLayoutPanel27.Controls.Add(this.txtParam1085, 1, 9);
			this.tableLayoutPanel27.Controls.Add(this.lblPrm1085, 2, 9);
			this.tableLayoutPanel27.AutoSize = true;
			this.tableLayoutPanel27.Dock = DockStyle.Fill;
			this.tableLayoutPanel27.Name = "tableLayoutPanel27";
			this.tableLayoutPanel27.RowCount = 10;
			// lblParam1054
			this.lblParam1054.AutoSize = true;
			this.lblParam1054.Name = "lblParam1054";
			this.lblParam1054.Text = "SOC告警阈值(%)";
			// txtParam1054
			this.txtParam1054.Name = "txtParam1054";
			this.txtParam1054.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1054.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1054
			this.lblPrm1054.AutoSize = true;
			this.lblPrm1054.ForeColor = Color.Red;
			this.lblPrm1054.Name = "lblPrm1054";
			this.lblPrm1054.Text = "*";
			this.lblPrm1054.Visible = false;
			// lblParam1055
			this.lblParam1055.AutoSize = true;
			this.lblParam1055.Name = "lblParam1055";
			this.lblParam1055.Text = "SOC保护阈值2(%)";
			// txtParam1055
			this.txtParam1055.Name = "txtParam1055";
			this.txtParam1055.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1055.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1055
			this.lblPrm1055.AutoSize = true;
			this.lblPrm1055.ForeColor = Color.Red;
			this.lblPrm1055.Name = "lblPrm1055";
			this.lblPrm1055.Text = "*";
			this.lblPrm1055.Visible = false;
			// lblParam1056
			this.lblParam1056.AutoSize = true;
			this.lblParam1056.Name = "lblParam1056";
			this.lblParam1056.Text = "SOC保护阈值1(%)";
			// txtParam1056
			this.txtParam1056.Name = "txtParam1056";
			this.txtParam1056.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1056.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1056
			this.lblPrm1056.AutoSize = true;
			this.lblPrm1056.ForeColor = Color.Red;
			this.lblPrm1056.Name = "lblPrm1056";
			this.lblPrm1056.Text = "*";
			this.lblPrm1056.Visible = false;
			// lblParam1057
			this.lblParam1057.AutoSize = true;
			this.lblParam1057.Name = "lblParam1057";
			this.lblParam1057.Text = "SOH保护阈值(%)";
			// txtParam1057
			this.txtParam1057.Name = "txtParam1057";
			this.txtParam1057.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1057.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1057
			this.lblPrm1057.AutoSize = true;
			this.lblPrm1057.ForeColor = Color.Red;
			this.lblPrm1057.Name = "lblPrm1057";
			this.lblPrm1057.Text = "*";
			this.lblPrm1057.Visible = false;
			// lblParam1058
			this.lblParam1058.AutoSize = true;
			this.lblParam1058.Name = "lblParam1058";
			this.lblParam1058.Text = "SOH保护阈值2(%)";
			// txtParam1058
			this.txtParam1058.Name = "txtParam1058";
			this.txtParam1058.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1058.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1058
			this.lblPrm1058.AutoSize = true;
			this.lblPrm1058.ForeColor = Color.Red;
			this.lblPrm1058.Name = "lblPrm1058";
			this.lblPrm1058.Text = "*";
			this.lblPrm1058.Visible = false;
			// lblParam1059
			this.lblParam1059.AutoSize = true;
			this.lblParam1059.Name = "lblParam1059";
			this.lblParam1059.Text = "SOH保护阈值1(%)";
			// txtParam1059
			this.txtParam1059.Name = "txtParam1059";
			this.txtParam1059.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1059.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1059
			this.lblPrm1059.AutoSize = true;
			this.lblPrm1059.ForeColor = Color.Red;
			this.lblPrm1059.Name = "lblPrm1059";
			this.lblPrm1059.Text = "*";
			this.lblPrm1059.Visible = false;
			// lblParam1080
			this.lblParam1080.AutoSize = true;
			this.lblParam1080.Name = "lblParam1080";
			this.lblParam1080.Text = "过压2延时(s)";
			// txtParam1080
			this.txtParam1080.Name = "txtParam1080";
			this.txtParam1080.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1080.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1080
			this.lblPrm1080.AutoSize = true;
			this.lblPrm1080.ForeColor = Color.Red;
			this.lblPrm1080.Name = "lblPrm1080";
			this.lblPrm1080.Text = "*";
			this.lblPrm1080.Visible = false;
			// lblParam1081
			this.lblParam1081.AutoSize = true;
			this.lblParam1081.Name = "lblParam1081";
			this.lblParam1081.Text = "过压2恢复时间(s)";
			// txtParam1081
			this.txtParam1081.Name = "txtParam1081";
			this.txtParam1081.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1081.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1081
			this.lblPrm1081.AutoSize = true;
			this.lblPrm1081.ForeColor = Color.Red;
			this.lblPrm1081.Name = "lblPrm1081";
			this.lblPrm1081.Text = "*";
			this.lblPrm1081.Visible = false;
			// lblParam1084
			this.lblParam1084.AutoSize = true;
			this.lblParam1084.Name = "lblParam1084";
			this.lblParam1084.Text = "过压2次数限制";
			// txtParam1084
			this.txtParam1084.Name = "txtParam1084";
			this.txtParam1084.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1084.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1084
			this.lblPrm1084.AutoSize = true;
			this.lblPrm1084.ForeColor = Color.Red;
			this.lblPrm1084.Name = "lblPrm1084";
			this.lblPrm1084.Text = "*";
			this.lblPrm1084.Visible = false;
			// lblParam1085
			this.lblParam1085.AutoSize = true;
			this.lblParam1085.Name = "lblParam1085";
			this.lblParam1085.Text = "过放2次数限制";
			// txtParam1085
			this.txtParam1085.Name = "txtParam1085";
			this.txtParam1085.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1085.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1085
			this.lblPrm1085.AutoSize = true;
			this.lblPrm1085.ForeColor = Color.Red;
			this.lblPrm1085.Name = "lblPrm1085";
			this.lblPrm1085.Text = "*";
			this.lblPrm1085.Visible = false;
			// tableLayoutPanel28
			this.tableLayoutPanel28.ColumnCount = 3;
			this.tableLayoutPanel28.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel28.Controls.Add(this.lblParam1060, 0, 0);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1060, 1, 0);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1060, 2, 0);
			this.tableLayoutPanel28.Controls.Add(this.lblParam1061, 0, 1);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1061, 1, 1);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1061, 2, 1);
			this.tableLayoutPanel28.Controls.Add(this.lblParam1062, 0, 2);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1062, 1, 2);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1062, 2, 2);
			this.tableLayoutPanel28.Controls.Add(this.lblParam1063, 0, 3);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1063, 1, 3);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1063, 2, 3);
			this.tableLayoutPanel28.Controls.Add(this.lblParam1064, 0, 4);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1064, 1, 4);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1064, 2, 4);
			this.tableLayoutPanel28.Controls.Add(this.lblParam1065, 0, 5);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1065, 1, 5);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1065, 2, 5);
			this.tableLayoutPanel28.Controls.Add(this.lblParam1082, 0, 6);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1082, 1, 6);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1082, 2, 6);
			this.tableLayoutPanel28.Controls.Add(this.lblParam1083, 0, 7);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1083, 1, 7);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1083, 2, 7);
			this.tableLayoutPanel28.Controls.Add(this.lblParam1086, 0, 8);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1086, 1, 8);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1086, 2, 8);
			this.tableLayoutPanel28.Controls.Add(this.lblParam1087, 0, 9);
			this.tableLayoutPanel28.Controls.Add(this.txtParam1087, 1, 9);
			this.tableLayoutPanel28.Controls.Add(this.lblPrm1087, 2, 9);
			this.tableLayoutPanel28.AutoSize = true;
			this.tableLayoutPanel28.Dock = DockStyle.Fill;
			this.tableLayoutPanel28.Name = "tableLayoutPanel28";
			this.tableLayoutPanel28.RowCount = 10;
			// lblParam1060
			this.lblParam1060.AutoSize = true;
			this.lblParam1060.Name = "lblParam1060";
			this.lblParam1060.Text = "充电限流阈值1(A)";
			// txtParam1060
			this.txtParam1060.Name = "txtParam1060";
			this.txtParam1060.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1060.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1060
			this.lblPrm1060.AutoSize = true;
			this.lblPrm1060.ForeColor = Color.Red;
			this.lblPrm1060.Name = "lblPrm1060";
			this.lblPrm1060.Text = "*";
			this.lblPrm1060.Visible = false;
			// lblParam1061
			this.lblParam1061.AutoSize = true;
			this.lblParam1061.Name = "lblParam1061";
			this.lblParam1061.Text = "充电限流阈值(A)";
			// txtParam1061
			this.txtParam1061.Name = "txtParam1061";
			this.txtParam1061.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1061.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1061
			this.lblPrm1061.AutoSize = true;
			this.lblPrm1061.ForeColor = Color.Red;
			this.lblPrm1061.Name = "lblPrm1061";
			this.lblPrm1061.Text = "*";
			this.lblPrm1061.Visible = false;
			// lblParam1062
			this.lblParam1062.AutoSize = true;
			this.lblParam1062.Name = "lblParam1062";
			this.lblParam1062.Text = "放电限流阈值(A)";
			// txtParam1062
			this.txtParam1062.Name = "txtParam1062";
			this.txtParam1062.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1062.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1062
			this.lblPrm1062.AutoSize = true;
			this.lblPrm1062.ForeColor = Color.Red;
			this.lblPrm1062.Name = "lblPrm1062";
			this.lblPrm1062.Text = "*";
			this.lblPrm1062.Visible = false;
			// lblParam1063
			this.lblParam1063.AutoSize = true;
			this.lblParam1063.Name = "lblParam1063";
			this.lblParam1063.Text = "放电限流阈值2(A)";
			// txtParam1063
			this.txtParam1063.Name = "txtParam1063";
			this.txtParam1063.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1063.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1063
			this.lblPrm1063.AutoSize = true;
			this.lblPrm1063.ForeColor = Color.Red;
			this.lblPrm1063.Name = "lblPrm1063";
			this.lblPrm1063.Text = "*";
			this.lblPrm1063.Visible = false;
			// lblParam1064
			this.lblParam1064.AutoSize = true;
			this.lblParam1064.Name = "lblParam1064";
			this.lblParam1064.Text = "放电限流阈值1(A)";
			// txtParam1064
			this.txtParam1064.Name = "txtParam1064";
			this.txtParam1064.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1064.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1064
			this.lblPrm1064.AutoSize = true;
			this.lblPrm1064.ForeColor = Color.Red;
			this.lblPrm1064.Name = "lblPrm1064";
			this.lblPrm1064.Text = "*";
			this.lblPrm1064.Visible = false;
			// lblParam1065
			this.lblParam1065.AutoSize = true;
			this.lblParam1065.Name = "lblParam1065";
			this.lblParam1065.Text = "充电温度告警值2(℃)";
			// txtParam1065
			this.txtParam1065.Name = "txtParam1065";
			this.txtParam1065.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1065.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1065
			this.lblPrm1065.AutoSize = true;
			this.lblPrm1065.ForeColor = Color.Red;
			this.lblPrm1065.Name = "lblPrm1065";
			this.lblPrm1065.Text = "*";
			this.lblPrm1065.Visible = false;
			// lblParam1082
			this.lblParam1082.AutoSize = true;
			this.lblParam1082.Name = "lblParam1082";
			this.lblParam1082.Text = "充电高压2值(V)";
			// txtParam1082
			this.txtParam1082.Name = "txtParam1082";
			this.txtParam1082.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1082.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1082
			this.lblPrm1082.AutoSize = true;
			this.lblPrm1082.ForeColor = Color.Red;
			this.lblPrm1082.Name = "lblPrm1082";
			this.lblPrm1082.Text = "*";
			this.lblPrm1082.Visible = false;
			// lblParam1083
			this.lblParam1083.AutoSize = true;
			this.lblParam1083.Name = "lblParam1083";
			this.lblParam1083.Text = "充电高压2延时(s)";
			// txtParam1083
			this.txtParam1083.Name = "txtParam1083";
			this.txtParam1083.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1083.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1083
			this.lblPrm1083.AutoSize = true;
			this.lblPrm1083.ForeColor = Color.Red;
			this.lblPrm1083.Name = "lblPrm1083";
			this.lblPrm1083.Text = "*";
			this.lblPrm1083.Visible = false;
			// lblParam1086
			this.lblParam1086.AutoSize = true;
			this.lblParam1086.Name = "lblParam1086";
			this.lblParam1086.Text = "过流2延时(s)";
			// txtParam1086
			this.txtParam1086.Name = "txtParam1086";
			this.txtParam1086.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1086.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1086
			this.lblPrm1086.AutoSize = true;
			this.lblPrm1086.ForeColor = Color.Red;
			this.lblPrm1086.Name = "lblPrm1086";
			this.lblPrm1086.Text = "*";
			this.lblPrm1086.Visible = false;
			// lblParam1087
			this.lblParam1087.AutoSize = true;
			this.lblParam1087.Name = "lblParam1087";
			this.lblParam1087.Text = "充电过流2次数恢复时间(s)";
			// txtParam1087
			this.txtParam1087.Name = "txtParam1087";
			this.txtParam1087.MouseLeave += this.RangeTextBox_MouseLeave;
			this.txtParam1087.MouseMove += this.RangeTextBox_MouseMove;
			// lblPrm1087
			this.lblPrm1087.AutoSize = true;
			this.lblPrm1087.ForeColor = Color.Red;
			this.lblPrm1087.Name = "lblPrm1087";
			this.lblPrm1087.Text = "*";
			this.lblPrm1087.Visible = false;
			// tbpgSys
			this.tbpgSys.Controls.Add(this.tbpnlSysConfigAll);
			this.tbpgSys.Name = "tbpgSys";
			// tbpnlSysConfigAll
			this.tbpnlSysConfigAll.ColumnCount = 2;
			this.tbpnlSysConfigAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tbpnlSysConfigAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tbpnlSysConfigAll.Controls.Add(this.tbpnlSysConfigLeft, 0, 0);
			this.tbpnlSysConfigAll.Controls.Add(this.tbpnlSysConfigRight, 1, 0);
			this.tbpnlSysConfigAll.Controls.Add(this.btnIntoTestModel, 0, 1);
			this.tbpnlSysConfigAll.Controls.Add(this.btnSleep, 1, 1);
			this.tbpnlSysConfigAll.AutoScroll = true;
			this.tbpnlSysConfigAll.Dock = DockStyle.Fill;
			this.tbpnlSysConfigAll.Name = "tbpnlSysConfigAll";
			this.tbpnlSysConfigAll.RowCount = 2;
			this.tbpnlSysConfigAll.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// tbpnlSysConfigLeft
			this.tbpnlSysConfigLeft.ColumnCount = 1;
			this.tbpnlSysConfigLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlSysConfigLeft.Controls.Add(this.lblGrpV, 0, 0);
			this.tbpnlSysConfigLeft.Controls.Add(this.tableLayoutPanel12, 0, 1);
			this.tbpnlSysConfigLeft.Controls.Add(this.tableLayoutPanel14, 0, 2);
			this.tbpnlSysConfigLeft.Controls.Add(this.label30, 0, 3);
			this.tbpnlSysConfigLeft.Controls.Add(this.tableLayoutPanel13, 0, 4);
			this.tbpnlSysConfigLeft.Controls.Add(this.tableLayoutPanel3, 0, 5);
			this.tbpnlSysConfigLeft.Dock = DockStyle.Fill;
			this.tbpnlSysConfigLeft.Name = "tbpnlSysConfigLeft";
			this.tbpnlSysConfigLeft.RowCount = 6;
			// lblGrpV
			this.lblGrpV.AutoSize = true;
			this.lblGrpV.Name = "lblGrpV";
			this.lblGrpV.Text = "电压校准";
			// tableLayoutPanel12
			this.tableLayoutPanel12.ColumnCount = 4;
			this.tableLayoutPanel12.Controls.Add(this.label126, 0, 0);
			this.tableLayoutPanel12.Controls.Add(this.txtBaseVoltCali, 1, 0);
			this.tableLayoutPanel12.Controls.Add(this.btnBaseVoltCali, 2, 0);
			this.tableLayoutPanel12.Controls.Add(this.label20, 0, 1);
			this.tableLayoutPanel12.Controls.Add(this.txtTotalVoltCali, 1, 1);
			this.tableLayoutPanel12.Controls.Add(this.btnTotalVoltCali, 2, 1);
			this.tableLayoutPanel12.Controls.Add(this.label28, 0, 2);
			this.tableLayoutPanel12.Controls.Add(this.label21, 0, 3);
			this.tableLayoutPanel12.Controls.Add(this.txtCharCurrCali, 1, 3);
			this.tableLayoutPanel12.Controls.Add(this.button35, 2, 3);
			this.tableLayoutPanel12.Controls.Add(this.button36, 3, 3);
			this.tableLayoutPanel12.Controls.Add(this.label129, 0, 4);
			this.tableLayoutPanel12.Controls.Add(this.txtDischarCurrCali, 1, 4);
			this.tableLayoutPanel12.Controls.Add(this.btnDischarCurrCali, 2, 4);
			this.tableLayoutPanel12.Controls.Add(this.btnDischarCurrReset, 3, 4);
			this.tableLayoutPanel12.Controls.Add(this.label42, 0, 5);
			this.tableLayoutPanel12.Controls.Add(this.txtZeroCurr, 1, 5);
			this.tableLayoutPanel12.Controls.Add(this.btnZeroCurrCali, 2, 5);
			this.tableLayoutPanel12.Controls.Add(this.btnZeroCurrReset, 3, 5);
			this.tableLayoutPanel12.AutoSize = true;
			this.tableLayoutPanel12.Dock = DockStyle.Fill;
			this.tableLayoutPanel12.Name = "tableLayoutPanel12";
			this.tableLayoutPanel12.RowCount = 6;
			// label126
			this.label126.AutoSize = true;
			this.label126.Name = "label126";
			this.label126.Text = "基准电压校准(mV)";
			// txtBaseVoltCali
			this.txtBaseVoltCali.Name = "txtBaseVoltCali";
			// btnBaseVoltCali
			this.btnBaseVoltCali.Enabled = false;
			this.btnBaseVoltCali.Name = "btnBaseVoltCali";
			this.btnBaseVoltCali.Text = "校准";
			this.btnBaseVoltCali.Click += this.btnBaseVoltCali_Click;
			// label20
			this.label20.AutoSize = true;
			this.label20.Name = "label20";
			this.label20.Text = "总压校准(mV)";
			// txtTotalVoltCali
			this.txtTotalVoltCali.Name = "txtTotalVoltCali";
			// btnTotalVoltCali
			this.btnTotalVoltCali.Enabled = false;
			this.btnTotalVoltCali.Name = "btnTotalVoltCali";
			this.btnTotalVoltCali.Text = "校准";
			this.btnTotalVoltCali.Click += this.btnTotalVoltCali_Click;
			// label28
			this.label28.AutoSize = true;
			this.label28.Name = "label28";
			this.tableLayoutPanel12.SetColumnSpan(this.label28, 4);
			this.label28.Text = "电流校准";
			// label21
			this.label21.AutoSize = true;
			this.label21.Name = "label21";
			this.label21.Text = "充电电流校准(mA)";
			// txtCharCurrCali
			this.txtCharCurrCali.Name = "txtCharCurrCali";
			// button35
			this.button35.Enabled = false;
			this.button35.Name = "button35";
			this.button35.Text = "校准";
			this.button35.Click += this.button35_Click;
			// button36
			this.button36.Enabled = false;
			this.button36.Name = "button36";
			this.button36.Text = "复位";
			this.button36.Click += this.button36_Click;
			// label129
			this.label129.AutoSize = true;
			this.label129.Name = "label129";
			this.label129.Text = "放电电流校准(mA)";
			// txtDischarCurrCali
			this.txtDischarCurrCali.Name = "txtDischarCurrCali";
			// btnDischarCurrCali
			this.btnDischarCurrCali.Enabled = false;
			this.btnDischarCurrCali.Name = "btnDischarCurrCali";
			this.btnDischarCurrCali.Text = "校准";
			this.btnDischarCurrCali.Click += this.btnDischarCurrCali_Click;
			// btnDischarCurrReset
			this.btnDischarCurrReset.Enabled = false;
			this.btnDischarCurrReset.Name = "btnDischarCurrReset";
			this.btnDischarCurrReset.Text = "复位";
			this.btnDischarCurrReset.Click += this.btnDischarCurrReset_Click;
			// label42
			this.label42.AutoSize = true;
			this.label42.Name = "label42";
			this.label42.Text = "零点电流校准";
			// txtZeroCurr
			this.txtZeroCurr.Name = "txtZeroCurr";
			// btnZeroCurrCali
			this.btnZeroCurrCali.Enabled = false;
			this.btnZeroCurrCali.Name = "btnZeroCurrCali";
			this.btnZeroCurrCali.Text = "校准";
			this.btnZeroCurrCali.Click += this.btnZeroCurrCali_Click;
			// btnZeroCurrReset
			this.btnZeroCurrReset.Enabled = false;
			this.btnZeroCurrReset.Name = "btnZeroCurrReset";
			this.btnZeroCurrReset.Text = "复位";
			this.btnZeroCurrReset.Click += this.btnZeroCurrReset_Click;
			// tableLayoutPanel14
			this.tableLayoutPanel14.ColumnCount = 4;
			this.tableLayoutPanel14.Controls.Add(this.lblGrpLimitTi, 0, 0);
			this.tableLayoutPanel14.Controls.Add(this.lblStartCurrent, 0, 1);
			this.tableLayoutPanel14.Controls.Add(this.cmbxLimitCurrStart, 1, 1);
			this.tableLayoutPanel14.Controls.Add(this.btnLimitCurrR, 2, 1);
			this.tableLayoutPanel14.Controls.Add(this.btnLimitCurrW, 3, 1);
			this.tableLayoutPanel14.Controls.Add(this.lblChgLimitTi, 0, 2);
			this.tableLayoutPanel14.Controls.Add(this.comboBox3, 1, 2);
			this.tableLayoutPanel14.Controls.Add(this.btnChgCurr, 2, 2);
			this.tableLayoutPanel14.AutoSize = true;
			this.tableLayoutPanel14.Dock = DockStyle.Fill;
			this.tableLayoutPanel14.Name = "tableLayoutPanel14";
			this.tableLayoutPanel14.RowCount = 3;
			// lblGrpLimitTi
			this.lblGrpLimitTi.AutoSize = true;
			this.lblGrpLimitTi.Name = "lblGrpLimitTi";
			this.tableLayoutPanel14.SetColumnSpan(this.lblGrpLimitTi, 4);
			this.lblGrpLimitTi.Text = "限流设置";
			// lblStartCurrent
			this.lblStartCurrent.AutoSize = true;
			this.lblStartCurrent.Name = "lblStartCurrent";
			this.lblStartCurrent.Text = "限流启动电流(A)";
			// cmbxLimitCurrStart
			this.cmbxLimitCurrStart.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxLimitCurrStart.Name = "cmbxLimitCurrStart";
			// btnLimitCurrR
			this.btnLimitCurrR.Name = "btnLimitCurrR";
			this.btnLimitCurrR.Text = "读取";
			this.btnLimitCurrR.Click += this.btnLimitCurrR_Click;
			// btnLimitCurrW
			this.btnLimitCurrW.Enabled = false;
			this.btnLimitCurrW.Name = "btnLimitCurrW";
			this.btnLimitCurrW.Text = "设置";
			this.btnLimitCurrW.Click += this.btnStartCurrentSet_Click;
			// lblChgLimitTi
			this.lblChgLimitTi.AutoSize = true;
			this.lblChgLimitTi.Name = "lblChgLimitTi";
			this.lblChgLimitTi.Text = "充电限流(A)";
			// comboBox3
			this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox3.Name = "comboBox3";
			// btnChgCurr
			this.btnChgCurr.Enabled = false;
			this.btnChgCurr.Name = "btnChgCurr";
			this.btnChgCurr.Text = "设置";
			// label30
			this.label30.AutoSize = true;
			this.label30.Name = "label30";
			this.label30.Text = "串数设置";
			// tableLayoutPanel13
			this.tableLayoutPanel13.ColumnCount = 8;
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel13.Controls.Add(this.label43, 0, 0);
			this.tableLayoutPanel13.Controls.Add(this.cmbxChipCount, 1, 0);
			this.tableLayoutPanel13.Controls.Add(this.label45, 2, 0);
			this.tableLayoutPanel13.Controls.Add(this.cmbxShi, 3, 0);
			this.tableLayoutPanel13.Controls.Add(this.label123, 4, 0);
			this.tableLayoutPanel13.Controls.Add(this.cmbxSlw, 5, 0);
			this.tableLayoutPanel13.Controls.Add(this.btnCellCountSet, 6, 0);
			this.tableLayoutPanel13.AutoSize = true;
			this.tableLayoutPanel13.Dock = DockStyle.Fill;
			this.tableLayoutPanel13.Name = "tableLayoutPanel13";
			this.tableLayoutPanel13.RowCount = 1;
			// label43
			this.label43.AutoSize = true;
			this.label43.Name = "label43";
			this.label43.Text = "芯片数量";
			// cmbxChipCount
			this.cmbxChipCount.Items.AddRange(new object[] { "1", "2" });
			this.cmbxChipCount.Dock = DockStyle.Fill;
			this.cmbxChipCount.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxChipCount.Name = "cmbxChipCount";
			this.cmbxChipCount.SelectedIndexChanged += this.cmbxChipCount_SelectedIndexChanged;
			// label45
			this.label45.AutoSize = true;
			this.label45.Name = "label45";
			this.label45.Text = "高串数";
			// cmbxShi
			this.cmbxShi.Dock = DockStyle.Fill;
			this.cmbxShi.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxShi.Name = "cmbxShi";
			// label123
			this.label123.AutoSize = true;
			this.label123.Name = "label123";
			this.label123.Text = "低串数";
			// cmbxSlw
			this.cmbxSlw.Items.AddRange(new object[] { "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16" });
			this.cmbxSlw.Dock = DockStyle.Fill;
			this.cmbxSlw.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxSlw.Name = "cmbxSlw";
			// btnCellCountSet
			this.btnCellCountSet.Enabled = false;
			this.btnCellCountSet.Name = "btnCellCountSet";
			this.btnCellCountSet.Text = "设置";
			this.btnCellCountSet.Click += this.btnCellCount_Click;
			// tableLayoutPanel3
			this.tableLayoutPanel3.ColumnCount = 4;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel3.Controls.Add(this.label16, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.chkBit6, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.chkBit7, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.chkBit8, 2, 1);
			this.tableLayoutPanel3.Controls.Add(this.chkBit9, 3, 1);
			this.tableLayoutPanel3.Controls.Add(this.chkBit10, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.chkBit11, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.chkBit12, 2, 2);
			this.tableLayoutPanel3.Controls.Add(this.chkBit13, 3, 2);
			this.tableLayoutPanel3.Controls.Add(this.chkBit14, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.chkBit15, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.btnProtect, 3, 3);
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.Dock = DockStyle.Fill;
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 4;
			this.tableLayoutPanel3.Visible = false;
			// label16
			this.label16.AutoSize = true;
			this.label16.Name = "label16";
			this.tableLayoutPanel3.SetColumnSpan(this.label16, 4);
			this.label16.Text = "保护屏蔽";
			// chkBit6
			this.chkBit6.Dock = DockStyle.Fill;
			this.chkBit6.Name = "chkBit6";
			this.chkBit6.Text = "Bit6 短路保护";
			// chkBit7
			this.chkBit7.Dock = DockStyle.Fill;
			this.chkBit7.Name = "chkBit7";
			this.chkBit7.Text = "Bit7 充电器高压";
			// chkBit8
			this.chkBit8.Dock = DockStyle.Fill;
			this.chkBit8.Name = "chkBit8";
			this.chkBit8.Text = "Bit8 充电过温";
			// chkBit9
			this.chkBit9.Dock = DockStyle.Fill;
			this.chkBit9.Name = "chkBit9";
			this.chkBit9.Text = "Bit9 放电过温";
			// chkBit10
			this.chkBit10.Dock = DockStyle.Fill;
			this.chkBit10.Name = "chkBit10";
			this.chkBit10.Text = "Bit10 充电低温";
			// chkBit11
			this.chkBit11.Dock = DockStyle.Fill;
			this.chkBit11.Name = "chkBit11";
			this.chkBit11.Text = "Bit11 放电低温";
			// chkBit12
			this.chkBit12.Dock = DockStyle.Fill;
			this.chkBit12.Name = "chkBit12";
			this.chkBit12.Text = "Bit12 环境高温";
			// chkBit13
			this.chkBit13.Dock = DockStyle.Fill;
			this.chkBit13.Name = "chkBit13";
			this.chkBit13.Text = "Bit13 环境低温";
			// chkBit14
			this.chkBit14.Dock = DockStyle.Fill;
			this.chkBit14.Name = "chkBit14";
			this.chkBit14.Text = "Bit14 MOS高温";
			// chkBit15
			this.chkBit15.Dock = DockStyle.Fill;
			this.chkBit15.Name = "chkBit15";
			this.chkBit15.Text = "Bit15 满充保护";
			// btnProtect
			this.btnProtect.Enabled = false;
			this.btnProtect.Name = "btnProtect";
			this.btnProtect.Text = "设置";
			this.btnProtect.Click += this.btnProtect_Click;
			// tbpnlSysConfigRight
			this.tbpnlSysConfigRight.ColumnCount = 1;
			this.tbpnlSysConfigRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlSysConfigRight.Controls.Add(this.tableLayoutPanel16, 0, 0);
			this.tbpnlSysConfigRight.Controls.Add(this.tableLayoutPanel17, 0, 1);
			this.tbpnlSysConfigRight.Controls.Add(this.tbpnlSN, 0, 2);
			this.tbpnlSysConfigRight.Dock = DockStyle.Fill;
			this.tbpnlSysConfigRight.Name = "tbpnlSysConfigRight";
			this.tbpnlSysConfigRight.RowCount = 3;
			// tableLayoutPanel16
			this.tableLayoutPanel16.ColumnCount = 3;
			this.tableLayoutPanel16.Controls.Add(this.lblGrpCapi, 0, 0);
			this.tableLayoutPanel16.Controls.Add(this.label132, 0, 1);
			this.tableLayoutPanel16.Controls.Add(this.txtRemainCapi, 1, 1);
			this.tableLayoutPanel16.Controls.Add(this.btn_ReadBatteryCapacity, 2, 1);
			this.tableLayoutPanel16.Controls.Add(this.lblFullCapi, 0, 2);
			this.tableLayoutPanel16.Controls.Add(this.txtFullCapi, 1, 2);
			this.tableLayoutPanel16.Controls.Add(this.btnCapiWrite, 2, 2);
			this.tableLayoutPanel16.Controls.Add(this.label44, 0, 3);
			this.tableLayoutPanel16.Controls.Add(this.txtDesignCapi, 1, 3);
			this.tableLayoutPanel16.AutoSize = true;
			this.tableLayoutPanel16.Dock = DockStyle.Fill;
			this.tableLayoutPanel16.Name = "tableLayoutPanel16";
			this.tableLayoutPanel16.RowCount = 4;
			// lblGrpCapi
			this.lblGrpCapi.AutoSize = true;
			this.lblGrpCapi.Name = "lblGrpCapi";
			this.tableLayoutPanel16.SetColumnSpan(this.lblGrpCapi, 3);
			this.lblGrpCapi.Text = "容量设置";
			// label132
			this.label132.AutoSize = true;
			this.label132.Name = "label132";
			this.label132.Text = "剩余容量(mAh)";
			// txtRemainCapi
			this.txtRemainCapi.Name = "txtRemainCapi";
			// btn_ReadBatteryCapacity
			this.btn_ReadBatteryCapacity.Name = "btn_ReadBatteryCapacity";
			this.btn_ReadBatteryCapacity.Text = "读取";
			this.btn_ReadBatteryCapacity.Click += this.btn_ReadBatteryCapacity_Click;
			// lblFullCapi
			this.lblFullCapi.AutoSize = true;
			this.lblFullCapi.Name = "lblFullCapi";
			this.lblFullCapi.Text = "满充容量(mAh)";
			// txtFullCapi
			this.txtFullCapi.Name = "txtFullCapi";
			// btnCapiWrite
			this.btnCapiWrite.Enabled = false;
			this.btnCapiWrite.Name = "btnCapiWrite";
			this.btnCapiWrite.Text = "写入";
			this.btnCapiWrite.Click += this.button41_Click;
			// label44
			this.label44.AutoSize = true;
			this.label44.Name = "label44";
			this.label44.Text = "设计容量(mAh)";
			// txtDesignCapi
			this.txtDesignCapi.Name = "txtDesignCapi";
			// tableLayoutPanel17
			this.tableLayoutPanel17.ColumnCount = 3;
			this.tableLayoutPanel17.Controls.Add(this.lblGrpCyclTi, 0, 0);
			this.tableLayoutPanel17.Controls.Add(this.lblCycleNumTi, 0, 1);
			this.tableLayoutPanel17.Controls.Add(this.numericUpDown2, 1, 1);
			this.tableLayoutPanel17.Controls.Add(this.btnCycle, 2, 1);
			this.tableLayoutPanel17.AutoSize = true;
			this.tableLayoutPanel17.Dock = DockStyle.Fill;
			this.tableLayoutPanel17.Name = "tableLayoutPanel17";
			this.tableLayoutPanel17.RowCount = 2;
			// lblGrpCyclTi
			this.lblGrpCyclTi.AutoSize = true;
			this.lblGrpCyclTi.Name = "lblGrpCyclTi";
			this.tableLayoutPanel17.SetColumnSpan(this.lblGrpCyclTi, 3);
			this.lblGrpCyclTi.Text = "循环次数设置";
			// lblCycleNumTi
			this.lblCycleNumTi.AutoSize = true;
			this.lblCycleNumTi.Name = "lblCycleNumTi";
			this.lblCycleNumTi.Text = "循环次数";
			// numericUpDown2
			this.numericUpDown2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numericUpDown2.Name = "numericUpDown2";
			// btnCycle
			this.btnCycle.Enabled = false;
			this.btnCycle.Name = "btnCycle";
			this.btnCycle.Text = "设置";
			this.btnCycle.Click += this.btnCycle_Click;
			// tbpnlSN
			this.tbpnlSN.ColumnCount = 1;
			this.tbpnlSN.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlSN.Controls.Add(this.lblGrpSnTi, 0, 0);
			this.tbpnlSN.Controls.Add(this.tbpnlBarcode, 0, 1);
			this.tbpnlSN.Controls.Add(this.tbpnlPkSn, 0, 2);
			this.tbpnlSN.AutoSize = true;
			this.tbpnlSN.Dock = DockStyle.Fill;
			this.tbpnlSN.Name = "tbpnlSN";
			this.tbpnlSN.RowCount = 3;
			// lblGrpSnTi
			this.lblGrpSnTi.AutoSize = true;
			this.lblGrpSnTi.Name = "lblGrpSnTi";
			this.lblGrpSnTi.Text = "序列号设置";
			// tbpnlBarcode
			this.tbpnlBarcode.ColumnCount = 5;
			this.tbpnlBarcode.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlBarcode.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlBarcode.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
			this.tbpnlBarcode.Controls.Add(this.lblBmsSnTi, 0, 0);
			this.tbpnlBarcode.Controls.Add(this.txtSN, 1, 0);
			this.tbpnlBarcode.Controls.Add(this.cmbxBmsSn, 4, 0);
			this.tbpnlBarcode.Controls.Add(this.btnBmsSnRead, 1, 1);
			this.tbpnlBarcode.Controls.Add(this.btnWriteSn, 2, 1);
			this.tbpnlBarcode.Controls.Add(this.btnBmsSnClear, 3, 1);
			this.tbpnlBarcode.AutoSize = true;
			this.tbpnlBarcode.Dock = DockStyle.Fill;
			this.tbpnlBarcode.Name = "tbpnlBarcode";
			this.tbpnlBarcode.RowCount = 2;
			// lblBmsSnTi
			this.lblBmsSnTi.AutoSize = true;
			this.lblBmsSnTi.Name = "lblBmsSnTi";
			this.lblBmsSnTi.Text = "BMS序列号";
			// txtSN
			this.txtSN.Dock = DockStyle.Fill;
			this.txtSN.Name = "txtSN";
			this.tbpnlBarcode.SetColumnSpan(this.txtSN, 3);
			this.txtSN.TextChanged += this.txtSN_TextChanged;
			// cmbxBmsSn
			this.cmbxBmsSn.Items.AddRange(new object[] { "20", "16", "12", "10" });
			this.cmbxBmsSn.Dock = DockStyle.Fill;
			this.cmbxBmsSn.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxBmsSn.Name = "cmbxBmsSn";
			this.cmbxBmsSn.SelectedIndexChanged += this.cmbxBmsSn_SelectedIndexChanged;
			// btnBmsSnRead
			this.btnBmsSnRead.Name = "btnBmsSnRead";
			this.btnBmsSnRead.Text = "读取";
			this.btnBmsSnRead.Click += this.btnBmsSnRead_Click;
			// btnWriteSn
			this.btnWriteSn.Enabled = false;
			this.btnWriteSn.Name = "btnWriteSn";
			this.btnWriteSn.Text = "写入";
			this.btnWriteSn.Click += this.btnWriteSn_Click;
			// btnBmsSnClear
			this.btnBmsSnClear.Name = "btnBmsSnClear";
			this.btnBmsSnClear.Text = "清除";
			this.btnBmsSnClear.Click += this.btnBmsSnClear_Click;
			// tbpnlPkSn
			this.tbpnlPkSn.ColumnCount = 5;
			this.tbpnlPkSn.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlPkSn.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlPkSn.ColumnStyles.Add(new ColumnStyle());
			this.tbpnlPkSn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlPkSn.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
			this.tbpnlPkSn.Controls.Add(this.lblPkSn, 0, 0);
			this.tbpnlPkSn.Controls.Add(this.txtPkSn, 1, 0);
			this.tbpnlPkSn.Controls.Add(this.cmbxPksn, 4, 0);
			this.tbpnlPkSn.Controls.Add(this.btnPkSnRead, 1, 1);
			this.tbpnlPkSn.Controls.Add(this.btnPkSnWrite, 2, 1);
			this.tbpnlPkSn.Controls.Add(this.btnPksnClear, 3, 1);
			this.tbpnlPkSn.AutoSize = true;
			this.tbpnlPkSn.Dock = DockStyle.Fill;
			this.tbpnlPkSn.Name = "tbpnlPkSn";
			this.tbpnlPkSn.RowCount = 2;
			// lblPkSn
			this.lblPkSn.AutoSize = true;
			this.lblPkSn.Name = "lblPkSn";
			this.lblPkSn.Text = "PACK序列号";
			// txtPkSn
			this.txtPkSn.Dock = DockStyle.Fill;
			this.txtPkSn.Name = "txtPkSn";
			this.tbpnlPkSn.SetColumnSpan(this.txtPkSn, 3);
			this.txtPkSn.TextChanged += this.txtPkSn_TextChanged;
			// cmbxPksn
			this.cmbxPksn.Items.AddRange(new object[] { "20", "16", "12", "10" });
			this.cmbxPksn.Dock = DockStyle.Fill;
			this.cmbxPksn.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbxPksn.Name = "cmbxPksn";
			this.cmbxPksn.SelectedIndexChanged += this.cmbxPksn_SelectedIndexChanged;
			// btnPkSnRead
			this.btnPkSnRead.Name = "btnPkSnRead";
			this.btnPkSnRead.Text = "读取";
			this.btnPkSnRead.Click += this.btnPkSnRead_Click;
			// btnPkSnWrite
			this.btnPkSnWrite.Enabled = false;
			this.btnPkSnWrite.Name = "btnPkSnWrite";
			this.btnPkSnWrite.Text = "写入";
			this.btnPkSnWrite.Click += this.btnPkSnWrite_Click;
			// btnPksnClear
			this.btnPksnClear.Name = "btnPksnClear";
			this.btnPksnClear.Text = "清除";
			this.btnPksnClear.Click += this.btnPksnClear_Click;
			// btnIntoTestModel
			this.btnIntoTestModel.AutoSize = true;
			this.btnIntoTestModel.Name = "btnIntoTestModel";
			this.btnIntoTestModel.Text = "进入测试模式";
			this.btnIntoTestModel.Visible = false;
			this.btnIntoTestModel.Click += this.btnIntoTestModel_Click;
			// btnSleep
			this.btnSleep.Name = "btnSleep";
			this.btnSleep.Text = "休眠";
			this.btnSleep.Click += this.btnSleep_Click;
			// tbpgStore
			this.tbpgStore.Controls.Add(this.tbpnlStore);
			this.tbpgStore.Name = "tbpgStore";
			// tbpnlStore
			this.tbpnlStore.ColumnCount = 1;
			this.tbpnlStore.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tbpnlStore.Controls.Add(this.tableLayoutPanel9, 0, 0);
			this.tbpnlStore.Controls.Add(this.lstVwStore, 0, 1);
			this.tbpnlStore.Dock = DockStyle.Fill;
			this.tbpnlStore.Name = "tbpnlStore";
			this.tbpnlStore.RowCount = 2;
			this.tbpnlStore.RowStyles.Add(new RowStyle());
			this.tbpnlStore.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// tableLayoutPanel9
			this.tableLayoutPanel9.ColumnCount = 8;
			this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel9.Controls.Add(this.btnReadStore, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.btnReadStorePause, 1, 0);
			this.tableLayoutPanel9.Controls.Add(this.btnSaveStore, 2, 0);
			this.tableLayoutPanel9.Controls.Add(this.btnStoreRemove, 3, 0);
			this.tableLayoutPanel9.Controls.Add(this.btnReadBmsTime, 5, 0);
			this.tableLayoutPanel9.Controls.Add(this.lblBmsTime, 6, 0);
			this.tableLayoutPanel9.Controls.Add(this.btnWriteBmsTime, 7, 0);
			this.tableLayoutPanel9.AutoSize = true;
			this.tableLayoutPanel9.Dock = DockStyle.Fill;
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 1;
			// btnReadStore
			this.btnReadStore.AutoSize = true;
			this.btnReadStore.Name = "btnReadStore";
			this.btnReadStore.Text = "读取记录";
			this.btnReadStore.Click += this.btnReadStore_Click;
			// btnReadStorePause
			this.btnReadStorePause.Enabled = false;
			this.btnReadStorePause.Name = "btnReadStorePause";
			this.btnReadStorePause.Text = "暂停";
			this.btnReadStorePause.Click += this.btnReadStorePause_Click;
			// btnSaveStore
			this.btnSaveStore.Name = "btnSaveStore";
			this.btnSaveStore.Text = "保存";
			this.btnSaveStore.Click += this.btnSaveStore_Click;
			// btnStoreRemove
			this.btnStoreRemove.AutoSize = true;
			this.btnStoreRemove.Enabled = false;
			this.btnStoreRemove.Name = "btnStoreRemove";
			this.btnStoreRemove.Text = "清除记录";
			this.btnStoreRemove.Click += this.btnStoreRemove_Click;
			// btnReadBmsTime
			this.btnReadBmsTime.AutoSize = true;
			this.btnReadBmsTime.Name = "btnReadBmsTime";
			this.btnReadBmsTime.Text = "读取BMS时间";
			this.btnReadBmsTime.Click += this.btnReadBmsTime_Click;
			// lblBmsTime
			this.lblBmsTime.AutoSize = true;
			this.lblBmsTime.Name = "lblBmsTime";
			// btnWriteBmsTime
			this.btnWriteBmsTime.Name = "btnWriteBmsTime";
			this.btnWriteBmsTime.Text = "同步时间";
			this.btnWriteBmsTime.Click += this.btnWriteBmsTime_Click;
			// lstVwStore
			this.lstVwStore.Dock = DockStyle.Fill;
			this.lstVwStore.Name = "lstVwStore";
			this.lstVwStore.MouseMove += this.lstVw_MouseMove;
			// tbpgUpdate
			this.tbpgUpdate.Name = "tbpgUpdate";
			// tbpgCmd
			this.tbpgCmd.Controls.Add(this.tableLayoutPanel8);
			this.tbpgCmd.Name = "tbpgCmd";
			// tableLayoutPanel8
			this.tableLayoutPanel8.ColumnCount = 2;
			this.tableLayoutPanel8.Controls.Add(this.chkIsShowCmd, 0, 0);
			this.tableLayoutPanel8.Controls.Add(this.btnCmdListClear, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.gridVwSendAndRec, 0, 1);
			this.tableLayoutPanel8.Dock = DockStyle.Fill;
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 2;
			this.tableLayoutPanel8.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// chkIsShowCmd
			this.chkIsShowCmd.AutoSize = true;
			this.chkIsShowCmd.Name = "chkIsShowCmd";
			this.chkIsShowCmd.Text = "显示命令";
			this.chkIsShowCmd.CheckedChanged += this.chkIsShowCmd_CheckedChanged;
			// btnCmdListClear
			this.btnCmdListClear.Name = "btnCmdListClear";
			this.btnCmdListClear.Text = "清除";
			this.btnCmdListClear.Click += this.btnCmdListClear_Click;
			// gridVwSendAndRec
			this.gridVwSendAndRec.Columns.AddRange(new DataGridViewColumn[] { this.colTimeStr, this.colDir, this.colDataStr, this.Column1 });
			this.gridVwSendAndRec.AllowUserToAddRows = false;
			this.gridVwSendAndRec.Dock = DockStyle.Fill;
			this.gridVwSendAndRec.Name = "gridVwSendAndRec";
			this.gridVwSendAndRec.ReadOnly = true;
			this.tableLayoutPanel8.SetColumnSpan(this.gridVwSendAndRec, 2);
			// colTimeStr
			this.colTimeStr.HeaderText = "时间";
			this.colTimeStr.Name = "colTimeStr";
			this.colTimeStr.Width = 160;
			// colDir
			this.colDir.HeaderText = "方向";
			this.colDir.Name = "colDir";
			// colDataStr
			this.colDataStr.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colDataStr.HeaderText = "数据";
			this.colDataStr.Name = "colDataStr";
			// Column1
			this.Column1.HeaderText = "";
			this.Column1.Name = "Column1";
			this.Column1.Visible = false;
			// tbpgOther
			this.tbpgOther.Controls.Add(this.tableLayoutPanel2);
			this.tbpgOther.Name = "tbpgOther";
			// tableLayoutPanel2
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel30, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel29, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel32, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel33, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel34, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel35, 0, 3);
			this.tableLayoutPanel2.AutoScroll = true;
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			// tableLayoutPanel30
			this.tableLayoutPanel30.ColumnCount = 5;
			this.tableLayoutPanel30.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel30.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
			this.tableLayoutPanel30.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel30.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel30.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel30.Controls.Add(this.label19, 0, 0);
			this.tableLayoutPanel30.Controls.Add(this.label10, 0, 1);
			this.tableLayoutPanel30.Controls.Add(this.txtTfrom, 1, 1);
			this.tableLayoutPanel30.Controls.Add(this.btnTfrom_read, 2, 1);
			this.tableLayoutPanel30.Controls.Add(this.btnTfrom_set, 3, 1);
			this.tableLayoutPanel30.Controls.Add(this.label17, 0, 2);
			this.tableLayoutPanel30.Controls.Add(this.txtTto, 1, 2);
			this.tableLayoutPanel30.Controls.Add(this.btnTto_read, 2, 2);
			this.tableLayoutPanel30.Controls.Add(this.btnTto_set, 3, 2);
			this.tableLayoutPanel30.Controls.Add(this.label18, 0, 3);
			this.tableLayoutPanel30.Controls.Add(this.txtInterval, 1, 3);
			this.tableLayoutPanel30.Controls.Add(this.btnTintvl_read, 2, 3);
			this.tableLayoutPanel30.Controls.Add(this.btnTintvl_set, 3, 3);
			this.tableLayoutPanel30.AutoSize = true;
			this.tableLayoutPanel30.Dock = DockStyle.Fill;
			this.tableLayoutPanel30.Name = "tableLayoutPanel30";
			this.tableLayoutPanel30.RowCount = 4;
			// label19
			this.label19.AutoSize = true;
			this.label19.Name = "label19";
			this.tableLayoutPanel30.SetColumnSpan(this.label19, 5);
			this.label19.Text = "历史记录设置";
			// label10
			this.label10.AutoSize = true;
			this.label10.Name = "label10";
			this.label10.Text = "起始时间";
			// txtTfrom
			this.txtTfrom.Dock = DockStyle.Fill;
			this.txtTfrom.Name = "txtTfrom";
			this.txtTfrom.DoubleClick += this.txtTfrom_DoubleClick;
			this.txtTfrom.MouseDoubleClick += this.txtTfrom_MouseDoubleClick;
			// btnTfrom_read
			this.btnTfrom_read.Name = "btnTfrom_read";
			this.btnTfrom_read.Text = "读取";
			this.btnTfrom_read.Click += this.btnTfrom_read_Click;
			// btnTfrom_set
			this.btnTfrom_set.Enabled = false;
			this.btnTfrom_set.Name = "btnTfrom_set";
			this.btnTfrom_set.Text = "设置";
			this.btnTfrom_set.Click += this.btnTfrom_set_Click;
			// label17
			this.label17.AutoSize = true;
			this.label17.Name = "label17";
			this.label17.Text = "结束时间";
			// txtTto
			this.txtTto.Dock = DockStyle.Fill;
			this.txtTto.Name = "txtTto";
			this.txtTto.MouseDoubleClick += this.txtTto_MouseDoubleClick;
			// btnTto_read
			this.btnTto_read.Name = "btnTto_read";
			this.btnTto_read.Text = "读取";
			this.btnTto_read.Click += this.btnTto_read_Click;
			// btnTto_set
			this.btnTto_set.Enabled = false;
			this.btnTto_set.Name = "btnTto_set";
			this.btnTto_set.Text = "设置";
			this.btnTto_set.Click += this.btnTto_set_Click;
			// label18
			this.label18.AutoSize = true;
			this.label18.Name = "label18";
			this.label18.Text = "记录间隔";
			// txtInterval
			this.txtInterval.Dock = DockStyle.Fill;
			this.txtInterval.Name = "txtInterval";
			// btnTintvl_read
			this.btnTintvl_read.Name = "btnTintvl_read";
			this.btnTintvl_read.Text = "读取";
			this.btnTintvl_read.Click += this.btnTintvl_read_Click;
			// btnTintvl_set
			this.btnTintvl_set.Enabled = false;
			this.btnTintvl_set.Name = "btnTintvl_set";
			this.btnTintvl_set.Text = "设置";
			this.btnTintvl_set.Click += this.btnTintvl_set_Click;
			// tableLayoutPanel29
			this.tableLayoutPanel29.ColumnCount = 3;
			this.tableLayoutPanel29.Controls.Add(this.tbpnlIpLeft, 0, 0);
			this.tableLayoutPanel29.Controls.Add(this.pnlIpSet, 1, 0);
			this.tableLayoutPanel29.Controls.Add(this.tbpnlIpRight, 2, 0);
			this.tableLayoutPanel29.AutoSize = true;
			this.tableLayoutPanel29.Dock = DockStyle.Fill;
			this.tableLayoutPanel29.Name = "tableLayoutPanel29";
			this.tableLayoutPanel29.RowCount = 1;
			// tbpnlIpLeft
			this.tbpnlIpLeft.ColumnCount = 1;
			this.tbpnlIpLeft.Controls.Add(this.label6, 0, 0);
			this.tbpnlIpLeft.Controls.Add(this.lblIplbl, 0, 1);
			this.tbpnlIpLeft.Controls.Add(this.lblNet, 0, 2);
			this.tbpnlIpLeft.Controls.Add(this.lblZi, 0, 3);
			this.tbpnlIpLeft.Controls.Add(this.label1, 0, 4);
			this.tbpnlIpLeft.AutoSize = true;
			this.tbpnlIpLeft.Name = "tbpnlIpLeft";
			this.tbpnlIpLeft.RowCount = 5;
			this.tbpnlIpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.tbpnlIpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.tbpnlIpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.tbpnlIpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.tbpnlIpLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			// label6
			this.label6.Anchor = AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Name = "label6";
			this.label6.Text = "网络设置";
			// lblIplbl
			this.lblIplbl.Anchor = AnchorStyles.Left;
			this.lblIplbl.AutoSize = true;
			this.lblIplbl.Name = "lblIplbl";
			this.lblIplbl.Text = "IP地址";
			// lblNet
			this.lblNet.Anchor = AnchorStyles.Left;
			this.lblNet.AutoSize = true;
			this.lblNet.Name = "lblNet";
			this.lblNet.Text = "子网掩码";
			// lblZi
			this.lblZi.Anchor = AnchorStyles.Left;
			this.lblZi.AutoSize = true;
			this.lblZi.Name = "lblZi";
			this.lblZi.Text = "网关";
			// label1
			this.label1.Anchor = AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Name = "label1";
			this.label1.Text = "DNS";
			// pnlIpSet
			this.pnlIpSet.ColumnCount = 7;
			this.pnlIpSet.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
			this.pnlIpSet.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			this.pnlIpSet.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
			this.pnlIpSet.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			this.pnlIpSet.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
			this.pnlIpSet.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			this.pnlIpSet.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
			this.pnlIpSet.Controls.Add(this.txtIp1, 0, 1);
			this.pnlIpSet.Controls.Add(this.label2, 1, 1);
			this.pnlIpSet.Controls.Add(this.txtIp2, 2, 1);
			this.pnlIpSet.Controls.Add(this.label3, 3, 1);
			this.pnlIpSet.Controls.Add(this.txtIp3, 4, 1);
			this.pnlIpSet.Controls.Add(this.label4, 5, 1);
			this.pnlIpSet.Controls.Add(this.txtIp4, 6, 1);
			this.pnlIpSet.Controls.Add(this.txtNet1, 0, 2);
			this.pnlIpSet.Controls.Add(this.label5, 1, 2);
			this.pnlIpSet.Controls.Add(this.txtNet2, 2, 2);
			this.pnlIpSet.Controls.Add(this.label7, 3, 2);
			this.pnlIpSet.Controls.Add(this.txtNet3, 4, 2);
			this.pnlIpSet.Controls.Add(this.label9, 5, 2);
			this.pnlIpSet.Controls.Add(this.txtNet4, 6, 2);
			this.pnlIpSet.Controls.Add(this.txtZi1, 0, 3);
			this.pnlIpSet.Controls.Add(this.label12, 1, 3);
			this.pnlIpSet.Controls.Add(this.txtZi2, 2, 3);
			this.pnlIpSet.Controls.Add(this.label13, 3, 3);
			this.pnlIpSet.Controls.Add(this.txtZi3, 4, 3);
			this.pnlIpSet.Controls.Add(this.label15, 5, 3);
			this.pnlIpSet.Controls.Add(this.txtZi4, 6, 3);
			this.pnlIpSet.Controls.Add(this.txtDNS1, 0, 4);
			this.pnlIpSet.Controls.Add(this.txtDNS2, 2, 4);
			this.pnlIpSet.Controls.Add(this.txtDNS3, 4, 4);
			this.pnlIpSet.Controls.Add(this.txtDNS4, 6, 4);
			this.pnlIpSet.AutoSize = true;
			this.pnlIpSet.Name = "pnlIpSet";
			this.pnlIpSet.RowCount = 5;
			this.pnlIpSet.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.pnlIpSet.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.pnlIpSet.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.pnlIpSet.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.pnlIpSet.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			// txtIp1
			this.txtIp1.Dock = DockStyle.Fill;
			this.txtIp1.Name = "txtIp1";
			// label2
			this.label2.Dock = DockStyle.Fill;
			this.label2.Name = "label2";
			this.label2.Text = ".";
			this.label2.TextAlign = ContentAlignment.BottomCenter;
			// txtIp2
			this.txtIp2.Dock = DockStyle.Fill;
			this.txtIp2.Name = "txtIp2";
			// label3
			this.label3.Dock = DockStyle.Fill;
			this.label3.Name = "label3";
			this.label3.Text = ".";
			this.label3.TextAlign = ContentAlignment.BottomCenter;
			// txtIp3
			this.txtIp3.Dock = DockStyle.Fill;
			this.txtIp3.Name = "txtIp3";
			// label4
			this.label4.Dock = DockStyle.Fill;
			this.label4.Name = "label4";
			this.label4.Text = ".";
			this.label4.TextAlign = ContentAlignment.BottomCenter;
			// txtIp4
			this.txtIp4.Dock = DockStyle.Fill;
			this.txtIp4.Name = "txtIp4";
			// txtNet1
			this.txtNet1.Dock = DockStyle.Fill;
			this.txtNet1.Name = "txtNet1";
			// label5
			this.label5.Dock = DockStyle.Fill;
			this.label5.Name = "label5";
			this.label5.Text = ".";
			this.label5.TextAlign = ContentAlignment.BottomCenter;
			// txtNet2
			this.txtNet2.Dock = DockStyle.Fill;
			this.txtNet2.Name = "txtNet2";
			// label7
			this.label7.Dock = DockStyle.Fill;
			this.label7.Name = "label7";
			this.label7.Text = ".";
			this.label7.TextAlign = ContentAlignment.BottomCenter;
			// txtNet3
			this.txtNet3.Dock = DockStyle.Fill;
			this.txtNet3.Name = "txtNet3";
			// label9
			this.label9.Dock = DockStyle.Fill;
			this.label9.Name = "label9";
			this.label9.Text = ".";
			this.label9.TextAlign = ContentAlignment.BottomCenter;
			// txtNet4
			this.txtNet4.Dock = DockStyle.Fill;
			this.txtNet4.Name = "txtNet4";
			// txtZi1
			this.txtZi1.Dock = DockStyle.Fill;
			this.txtZi1.Name = "txtZi1";
			// label12
			this.label12.Dock = DockStyle.Fill;
			this.label12.Name = "label12";
			this.label12.Text = ".";
			this.label12.TextAlign = ContentAlignment.BottomCenter;
			// txtZi2
			this.txtZi2.Dock = DockStyle.Fill;
			this.txtZi2.Name = "txtZi2";
			// label13
			this.label13.Dock = DockStyle.Fill;
			this.label13.Name = "label13";
			this.label13.Text = ".";
			this.label13.TextAlign = ContentAlignment.BottomCenter;
			// txtZi3
			this.txtZi3.Dock = DockStyle.Fill;
			this.txtZi3.Name = "txtZi3";
			// label15
			this.label15.Dock = DockStyle.Fill;
			this.label15.Name = "label15";
			this.label15.Text = ".";
			this.label15.TextAlign = ContentAlignment.BottomCenter;
			// txtZi4
			this.txtZi4.Dock = DockStyle.Fill;
			this.txtZi4.Name = "txtZi4";
			// txtDNS1
			this.txtDNS1.Dock = DockStyle.Fill;
			this.txtDNS1.Name = "txtDNS1";
			// txtDNS2
			this.txtDNS2.Dock = DockStyle.Fill;
			this.txtDNS2.Name = "txtDNS2";
			// txtDNS3
			this.txtDNS3.Dock = DockStyle.Fill;
			this.txtDNS3.Name = "txtDNS3";
			// txtDNS4
			this.txtDNS4.Dock = DockStyle.Fill;
			this.txtDNS4.Name = "txtDNS4";
			// tbpnlIpRight
			this.tbpnlIpRight.ColumnCount = 1;
			this.tbpnlIpRight.Controls.Add(this.btnIpRead, 0, 1);
			this.tbpnlIpRight.Controls.Add(this.btnIpWrite, 0, 2);
			this.tbpnlIpRight.AutoSize = true;
			this.tbpnlIpRight.Name = "tbpnlIpRight";
			this.tbpnlIpRight.RowCount = 5;
			this.tbpnlIpRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.tbpnlIpRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.tbpnlIpRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.tbpnlIpRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			this.tbpnlIpRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			// btnIpRead
			this.btnIpRead.Name = "btnIpRead";
			this.btnIpRead.Text = "读取";
			this.btnIpRead.Click += this.btnIpRead_Click;
			// btnIpWrite
			this.btnIpWrite.Enabled = false;
			this.btnIpWrite.Name = "btnIpWrite";
			this.btnIpWrite.Text = "写入";
			this.btnIpWrite.Click += this.btnIpWrite_Click;
			// tableLayoutPanel32
			this.tableLayoutPanel32.ColumnCount = 4;
			this.tableLayoutPanel32.Controls.Add(this.label24, 0, 0);
			this.tableLayoutPanel32.Controls.Add(this.label25, 0, 1);
			this.tableLayoutPanel32.Controls.Add(this.textBox1, 1, 1);
			this.tableLayoutPanel32.Controls.Add(this.label26, 0, 2);
			this.tableLayoutPanel32.Controls.Add(this.textBox2, 1, 2);
			this.tableLayoutPanel32.Controls.Add(this.BtnCrashLevelRead, 2, 2);
			this.tableLayoutPanel32.Controls.Add(this.BtnCrashLevelWrite, 3, 2);
			this.tableLayoutPanel32.Controls.Add(this.label27, 0, 3);
			this.tableLayoutPanel32.Controls.Add(this.txtCrashValue, 1, 3);
			this.tableLayoutPanel32.Controls.Add(this.BtnCrashValue_Read, 2, 3);
			this.tableLayoutPanel32.Controls.Add(this.BtnCrashValue_Write, 3, 3);
			this.tableLayoutPanel32.Controls.Add(this.label29, 0, 4);
			this.tableLayoutPanel32.Controls.Add(this.BtnVibrationStart, 2, 4);
			this.tableLayoutPanel32.Controls.Add(this.BtnVibrationStop, 3, 4);
			this.tableLayoutPanel32.AutoSize = true;
			this.tableLayoutPanel32.Dock = DockStyle.Fill;
			this.tableLayoutPanel32.Name = "tableLayoutPanel32";
			this.tableLayoutPanel32.RowCount = 5;
			// label24
			this.label24.AutoSize = true;
			this.label24.Name = "label24";
			this.tableLayoutPanel32.SetColumnSpan(this.label24, 4);
			this.label24.Text = "碰撞测试";
			// label25
			this.label25.AutoSize = true;
			this.label25.Name = "label25";
			this.label25.Text = "解锁码";
			// textBox1
			this.textBox1.Name = "textBox1";
			this.textBox1.TextChanged += this.textBox1_TextChanged;
			// label26
			this.label26.AutoSize = true;
			this.label26.Name = "label26";
			this.label26.Text = "碰撞等级";
			// textBox2
			this.textBox2.Name = "textBox2";
			// BtnCrashLevelRead
			this.BtnCrashLevelRead.Name = "BtnCrashLevelRead";
			this.BtnCrashLevelRead.Text = "读取";
			this.BtnCrashLevelRead.Click += this.button1_Click;
			// BtnCrashLevelWrite
			this.BtnCrashLevelWrite.Enabled = false;
			this.BtnCrashLevelWrite.Name = "BtnCrashLevelWrite";
			this.BtnCrashLevelWrite.Text = "写入";
			this.BtnCrashLevelWrite.Click += this.BtnCrashLevelWrite_Click;
			// label27
			this.label27.AutoSize = true;
			this.label27.Name = "label27";
			this.label27.Text = "碰撞强度值";
			// txtCrashValue
			this.txtCrashValue.Name = "txtCrashValue";
			// BtnCrashValue_Read
			this.BtnCrashValue_Read.Name = "BtnCrashValue_Read";
			this.BtnCrashValue_Read.Text = "读取";
			this.BtnCrashValue_Read.Click += this.BtnCrashValue_Read_Click;
			// BtnCrashValue_Write
			this.BtnCrashValue_Write.Enabled = false;
			this.BtnCrashValue_Write.Name = "BtnCrashValue_Write";
			this.BtnCrashValue_Write.Text = "写入";
			this.BtnCrashValue_Write.Click += this.BtnCrashValue_Write_Click;
			// label29
			this.label29.AutoSize = true;
			this.label29.Name = "label29";
			this.label29.Text = "振动测试";
			// BtnVibrationStart
			this.BtnVibrationStart.Enabled = false;
			this.BtnVibrationStart.Name = "BtnVibrationStart";
			this.BtnVibrationStart.Text = "开始";
			this.BtnVibrationStart.Click += this.BtnVibrationStart_Click;
			// BtnVibrationStop
			this.BtnVibrationStop.Enabled = false;
			this.BtnVibrationStop.Name = "BtnVibrationStop";
			this.BtnVibrationStop.Text = "停止";
			this.BtnVibrationStop.Click += this.BtnVibrationStop_Click;
			// tableLayoutPanel33
			this.tableLayoutPanel33.ColumnCount = 3;
			this.tableLayoutPanel33.Controls.Add(this.label31, 0, 0);
			this.tableLayoutPanel33.Controls.Add(this.label32, 0, 1);
			this.tableLayoutPanel33.Controls.Add(this.TxtPV0, 1, 1);
			this.tableLayoutPanel33.Controls.Add(this.BtnPV0, 2, 1);
			this.tableLayoutPanel33.Controls.Add(this.label33, 0, 2);
			this.tableLayoutPanel33.Controls.Add(this.TxtPV1, 1, 2);
			this.tableLayoutPanel33.Controls.Add(this.BtnPV1, 2, 2);
			this.tableLayoutPanel33.Controls.Add(this.label34, 0, 3);
			this.tableLayoutPanel33.Controls.Add(this.TxtPV2, 1, 3);
			this.tableLayoutPanel33.Controls.Add(this.BtnPV2, 2, 3);
			this.tableLayoutPanel33.Controls.Add(this.label35, 0, 4);
			this.tableLayoutPanel33.Controls.Add(this.TxtPV3, 1, 4);
			this.tableLayoutPanel33.Controls.Add(this.BtnPV3, 2, 4);
			this.tableLayoutPanel33.Controls.Add(this.label36, 0, 5);
			this.tableLayoutPanel33.Controls.Add(this.TxtADC0, 1, 5);
			this.tableLayoutPanel33.Controls.Add(this.BtnADC0, 2, 5);
			this.tableLayoutPanel33.Controls.Add(this.label37, 0, 6);
			this.tableLayoutPanel33.Controls.Add(this.TxtADC1, 1, 6);
			this.tableLayoutPanel33.Controls.Add(this.BtnADC1, 2, 6);
			this.tableLayoutPanel33.Controls.Add(this.label38, 0, 7);
			this.tableLayoutPanel33.Controls.Add(this.TxtADC2, 1, 7);
			this.tableLayoutPanel33.Controls.Add(this.BtnADC2, 2, 7);
			this.tableLayoutPanel33.Controls.Add(this.label39, 0, 8);
			this.tableLayoutPanel33.Controls.Add(this.TxtADC3, 1, 8);
			this.tableLayoutPanel33.Controls.Add(this.BtnADC3, 2, 8);
			this.tableLayoutPanel33.Controls.Add(this.label40, 0, 9);
			this.tableLayoutPanel33.Controls.Add(this.TxtADC4, 1, 9);
			this.tableLayoutPanel33.Controls.Add(this.BtnADC4, 2, 9);
			this.tableLayoutPanel33.AutoSize = true;
			this.tableLayoutPanel33.Dock = DockStyle.Fill;
			this.tableLayoutPanel33.Name = "tableLayoutPanel33";
			this.tableLayoutPanel33.RowCount = 10;
			this.tableLayoutPanel2.SetRowSpan(this.tableLayoutPanel33, 3);
			// label31
			this.label31.AutoSize = true;
			this.label31.Name = "label31";
			this.tableLayoutPanel33.SetColumnSpan(this.label31, 3);
			this.label31.Text = "PV/ADC校准";
			// label32
			this.label32.AutoSize = true;
			this.label32.Name = "label32";
			this.label32.Text = "PV0";
			// TxtPV0
			this.TxtPV0.Name = "TxtPV0";
			// BtnPV0
			this.BtnPV0.Name = "BtnPV0";
			this.BtnPV0.Text = "写入";
			this.BtnPV0.Click += this.BtnPV_Click;
			// label33
			this.label33.AutoSize = true;
			this.label33.Name = "label33";
			this.label33.Text = "PV1";
			// TxtPV1
			this.TxtPV1.Name = "TxtPV1";
			// BtnPV1
			this.BtnPV1.Name = "BtnPV1";
			this.BtnPV1.Text = "写入";
			this.BtnPV1.Click += this.BtnPV_Click;
			// label34
			this.label34.AutoSize = true;
			this.label34.Name = "label34";
			this.label34.Text = "PV2";
			// TxtPV2
			this.TxtPV2.Name = "TxtPV2";
			// BtnPV2
			this.BtnPV2.Name = "BtnPV2";
			this.BtnPV2.Text = "写入";
			this.BtnPV2.Click += this.BtnPV_Click;
			// label35
			this.label35.AutoSize = true;
			this.label35.Name = "label35";
			this.label35.Text = "PV3";
			// TxtPV3
			this.TxtPV3.Name = "TxtPV3";
			// BtnPV3
			this.BtnPV3.Name = "BtnPV3";
			this.BtnPV3.Text = "写入";
			this.BtnPV3.Click += this.BtnPV_Click;
			// label36
			this.label36.AutoSize = true;
			this.label36.Name = "label36";
			this.label36.Text = "ADC0";
			// TxtADC0
			this.TxtADC0.Name = "TxtADC0";
			// BtnADC0
			this.BtnADC0.Name = "BtnADC0";
			this.BtnADC0.Text = "写入";
			this.BtnADC0.Click += this.BtnADC_Click;
			// label37
			this.label37.AutoSize = true;
			this.label37.Name = "label37";
			this.label37.Text = "ADC1";
			// TxtADC1
			this.TxtADC1.Name = "TxtADC1";
			// BtnADC1
			this.BtnADC1.Name = "BtnADC1";
			this.BtnADC1.Text = "写入";
			this.BtnADC1.Click += this.BtnADC_Click;
			// label38
			this.label38.AutoSize = true;
			this.label38.Name = "label38";
			this.label38.Text = "ADC2";
			// TxtADC2
			this.TxtADC2.Name = "TxtADC2";
			// BtnADC2
			this.BtnADC2.Name = "BtnADC2";
			this.BtnADC2.Text = "写入";
			this.BtnADC2.Click += this.BtnADC_Click;
			// label39
			this.label39.AutoSize = true;
			this.label39.Name = "label39";
			this.label39.Text = "ADC3";
			// TxtADC3
			this.TxtADC3.Name = "TxtADC3";
			// BtnADC3
			this.BtnADC3.Name = "BtnADC3";
			this.BtnADC3.Text = "写入";
			this.BtnADC3.Click += this.BtnADC_Click;
			// label40
			this.label40.AutoSize = true;
			this.label40.Name = "label40";
			this.label40.Text = "ADC4";
			// TxtADC4
			this.TxtADC4.Name = "TxtADC4";
			// BtnADC4
			this.BtnADC4.Name = "BtnADC4";
			this.BtnADC4.Text = "写入";
			this.BtnADC4.Click += this.BtnADC_Click;
			// tableLayoutPanel34
			this.tableLayoutPanel34.ColumnCount = 4;
			this.tableLayoutPanel34.Controls.Add(this.label41, 0, 0);
			this.tableLayoutPanel34.Controls.Add(this.label47, 0, 1);
			this.tableLayoutPanel34.Controls.Add(this.btnStartWithLockCurr, 1, 1);
			this.tableLayoutPanel34.Controls.Add(this.label46, 0, 2);
			this.tableLayoutPanel34.Controls.Add(this.textBox5, 1, 2);
			this.tableLayoutPanel34.Controls.Add(this.button6, 2, 2);
			this.tableLayoutPanel34.Controls.Add(this.button3, 3, 2);
			this.tableLayoutPanel34.AutoSize = true;
			this.tableLayoutPanel34.Dock = DockStyle.Fill;
			this.tableLayoutPanel34.Name = "tableLayoutPanel34";
			this.tableLayoutPanel34.RowCount = 3;
			// label41
			this.label41.AutoSize = true;
			this.label41.Name = "label41";
			this.tableLayoutPanel34.SetColumnSpan(this.label41, 4);
			this.label41.Text = "锁电流";
			// label47
			this.label47.AutoSize = true;
			this.label47.Name = "label47";
			this.label47.Text = "带锁电流启动";
			// btnStartWithLockCurr
			this.btnStartWithLockCurr.Enabled = false;
			this.btnStartWithLockCurr.Name = "btnStartWithLockCurr";
			this.btnStartWithLockCurr.Text = "启动";
			this.btnStartWithLockCurr.Click += this.btnStartWithLockCurr_Click;
			// label46
			this.label46.AutoSize = true;
			this.label46.Name = "label46";
			this.label46.Text = "锁电值";
			// textBox5
			this.textBox5.Name = "textBox5";
			// button6
			this.button6.Name = "button6";
			this.button6.Text = "读取";
			this.button6.Click += this.button6_Click;
			// button3
			this.button3.Enabled = false;
			this.button3.Name = "button3";
			this.button3.Text = "设置";
			this.button3.Click += this.button3_Click;
			// tableLayoutPanel35
			this.tableLayoutPanel35.ColumnCount = 4;
			this.tableLayoutPanel35.Controls.Add(this.label54, 0, 0);
			this.tableLayoutPanel35.Controls.Add(this.label55, 0, 1);
			this.tableLayoutPanel35.Controls.Add(this.txtADRset, 1, 1);
			this.tableLayoutPanel35.Controls.Add(this.button2, 2, 1);
			this.tableLayoutPanel35.Controls.Add(this.button1, 3, 1);
			this.tableLayoutPanel35.AutoSize = true;
			this.tableLayoutPanel35.Dock = DockStyle.Fill;
			this.tableLayoutPanel35.Name = "tableLayoutPanel35";
			this.tableLayoutPanel35.RowCount = 2;
			// label54
			this.label54.AutoSize = true;
			this.label54.Name = "label54";
			this.tableLayoutPanel35.SetColumnSpan(this.label54, 4);
			this.label54.Text = "地址设置";
			// label55
			this.label55.AutoSize = true;
			this.label55.Name = "label55";
			this.label55.Text = "设备地址";
			// txtADRset
			this.txtADRset.Name = "txtADRset";
			// button2
			this.button2.Name = "button2";
			this.button2.Text = "读取";
			this.button2.Click += this.button2_Click;
			// button1
			this.button1.Name = "button1";
			this.button1.Text = "设置";
			this.button1.Click += this.button1_Click_1;
			// tabPage1
			this.tabPage1.Name = "tabPage1";
			// pgbarDoing
			this.pgbarDoing.Dock = DockStyle.Fill;
			this.pgbarDoing.Name = "pgbarDoing";
			this.tbpnlMain.SetColumnSpan(this.pgbarDoing, 2);
			this.pgbarDoing.TextVisible = true;
			// FrmIndex
			this.ClientSize = new Size(1280, 800);
			this.Controls.Add(this.tableLayoutPanel31);
			this.Controls.Add(this.tbpnlMain);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FrmIndex";
			this.Padding = new Padding(2, 2, 6, 6);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "BMS";
			this.FormClosing += this.FrmIndex_FormClosing;
			this.Load += this.FrmIndex_Load;
			this.tbpnlTop.ResumeLayout(false);
			this.tbpnlTop.PerformLayout();
			this.tbpnlBtns.ResumeLayout(false);
			this.tbpnlBtns.PerformLayout();
			this.pnlComm.ResumeLayout(false);
			this.pnlComm.PerformLayout();
			this.tbContent.ResumeLayout(false);
			this.tableLayoutPanel40.ResumeLayout(false);
			this.tableLayoutPanel40.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tbpnlVoltLeft.ResumeLayout(false);
			this.tbpnlVoltLeft.PerformLayout();
			this.tbpnlTempLeft.ResumeLayout(false);
			this.tbpnlTempLeft.PerformLayout();
			this.tbpnlTempList.ResumeLayout(false);
			this.tbpnlTempList.PerformLayout();
			this.tbpnlTV.ResumeLayout(false);
			this.tbpnlTV.PerformLayout();
			this.tableLayoutPanel41.ResumeLayout(false);
			this.tableLayoutPanel41.PerformLayout();
			this.tbpnlCtrlist.ResumeLayout(false);
			this.tbpnlCtrlist.PerformLayout();
			this.lbpnlRealData.ResumeLayout(false);
			this.lbpnlRealData.PerformLayout();
			this.tbpnlParamsAll.ResumeLayout(false);
			this.tbpnlParamsAll.PerformLayout();
			this.tableLayoutPanel20.ResumeLayout(false);
			this.tableLayoutPanel20.PerformLayout();
			this.tableLayoutPanel19.ResumeLayout(false);
			this.tableLayoutPanel19.PerformLayout();
			this.tableLayoutPanel22.ResumeLayout(false);
			this.tableLayoutPanel22.PerformLayout();
			this.tableLayoutPanel21.ResumeLayout(false);
			this.tableLayoutPanel21.PerformLayout();
			this.tableLayoutPanel23.ResumeLayout(false);
			this.tableLayoutPanel23.PerformLayout();
			this.tableLayoutPanel26.ResumeLayout(false);
			this.tableLayoutPanel26.PerformLayout();
			this.tableLayoutPanel24.ResumeLayout(false);
			this.tableLayoutPanel24.PerformLayout();
			this.tableLayoutPanel25.ResumeLayout(false);
			this.tableLayoutPanel25.PerformLayout();
			this.tableLayoutPanel27.ResumeLayout(false);
			this.tableLayoutPanel27.PerformLayout();
			this.tableLayoutPanel28.ResumeLayout(false);
			this.tableLayoutPanel28.PerformLayout();
			this.tbpnlSysConfigLeft.ResumeLayout(false);
			this.tbpnlSysConfigLeft.PerformLayout();
			this.tableLayoutPanel12.ResumeLayout(false);
			this.tableLayoutPanel12.PerformLayout();
			this.tableLayoutPanel14.ResumeLayout(false);
			this.tableLayoutPanel14.PerformLayout();
			this.tableLayoutPanel13.ResumeLayout(false);
			this.tableLayoutPanel13.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tableLayoutPanel16.ResumeLayout(false);
			this.tableLayoutPanel16.PerformLayout();
			this.tbpnlBarcode.ResumeLayout(false);
			this.tbpnlBarcode.PerformLayout();
			this.tbpnlPkSn.ResumeLayout(false);
			this.tbpnlPkSn.PerformLayout();
			this.tableLayoutPanel9.ResumeLayout(false);
			this.tableLayoutPanel9.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel30.ResumeLayout(false);
			this.tableLayoutPanel30.PerformLayout();
			this.pnlIpSet.ResumeLayout(false);
			this.pnlIpSet.PerformLayout();
			this.tableLayoutPanel32.ResumeLayout(false);
			this.tableLayoutPanel32.PerformLayout();
			this.tableLayoutPanel33.ResumeLayout(false);
			this.tableLayoutPanel33.PerformLayout();
			this.tableLayoutPanel34.ResumeLayout(false);
			this.tableLayoutPanel34.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
