/*
 * Runs the main monitoring page of the battery-management form. IndexPageInit sets up the
 * language, the serial port list, the address pickers, one record per address in
 * MonitorInfo_Ui_Dic and the 128 named CellBox controls, so it must run before
 * ShowMonitorDataToUi, which finds those controls and entries by name and key. OpenOrClosePort and
 * the SerialPort helpers open or close CmmSerialPort and reset the handshake state. Permission
 * enables controls by user type after login. The address pickers chain From, then To, then Show,
 * updating AddrFrom and AddrTo. The _tempCount and _voltCount caches hold how many sensor and cell
 * slots are shown, so visibility is only rebuilt when a count changes.
 */
using BMS.Common;
using static BMS.Common.EnumObj;
using BMS.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using BMS.Properties;
using ControlsX;
using System.CodeDom.Compiler;
using System.Reflection.Emit;
using System.Net.Sockets;
using System.Configuration;
using DevComponents.DotNetBar;
using System.Media;
using System.IO;
using NPOI.Util;
using NPOI.SS.Formula.Atp;
using System.Drawing.Text;
using static BMS.Common.PubicMethod;

namespace BMS.WinForm
{
    public partial class FrmIndex : Form
    {
        /// <summary>
        /// Paints the record for one address onto the page. When communication is not Normal, most
        /// fields show "--" and every switch image shows OFF, but cached visibility and cell values
        /// are left as they are.
        /// </summary>
        private void ShowMonitorDataToUi(int address)
        {
            // Nothing is drawn until monitoring is on and FirstTime_monitoring_times has reached
            // 1.
            if (!(IsMonitoring && FirstTime_monitoring_times >= 1))
                return;


            // The data is only shown after the handshake has passed, so stale records are not
            // painted during a new handshake.
            if (MyHandShakeStatus != HandshakeStatus.Pass)
                return;

            // The address must be a key added in IndexPageInit (0 to AddrCount-1). This lookup
            // sits outside the try block below, so a missing key is not caught by its handler.
            MontorRecInfo_Ui monitorInfo_UI = MonitorInfo_Ui_Dic[address];

            // All the display choices below depend on this flag.
            bool isCommSuccess = monitorInfo_UI.CommStatus == CommunicationStatus.Normal;


            try
            {
                PubicMethod.SetControlText(lblVersion, isCommSuccess ? monitorInfo_UI.Ver : "--");
                PubicMethod.SetControlText(lblBarcode, isCommSuccess ? monitorInfo_UI.Sn : "--");
                PubicMethod.SetControlText(lblPackSn, isCommSuccess ? monitorInfo_UI.PackSn : "--");


                // This is a lifted nullable comparison, so a null current counts as not charging.
                IsCharge = monitorInfo_UI.Current > 0;


                // The caption follows the flag alone and picks text id 118.1 or 29.1, while the
                // image next to it also needs a successful communication. The same pattern repeats
                // for each switch below.
                LanPg.GetTextById(monitorInfo_UI.IsLimitCurrOn ? 118.1 : 29.1, "已开/已关", btnLimit);
                PubicMethod.SetBgImg(btnLimit, isCommSuccess && monitorInfo_UI.IsLimitCurrOn ? Resources.ON : Resources.OFF);

                LanPg.GetTextById(monitorInfo_UI.IsBuzzerOn ? 118.1 : 29.1, "已开/已关", btnBuzzer);
                PubicMethod.SetBgImg(btnBuzzer, isCommSuccess && monitorInfo_UI.IsBuzzerOn ? Resources.ON : Resources.OFF);

                LanPg.GetTextById(monitorInfo_UI.IsChargeMosOn ? 118.1 : 29.1, "已开/已关", btnChargeMos);
                PubicMethod.SetBgImg(btnChargeMos, isCommSuccess && monitorInfo_UI.IsChargeMosOn ? Resources.ON : Resources.OFF);

                LanPg.GetTextById(monitorInfo_UI.IsDischargeMosOn ? 118.1 : 29.1, "已开/已关", btnDischargeMos);
                PubicMethod.SetBgImg(btnDischargeMos, isCommSuccess && monitorInfo_UI.IsDischargeMosOn ? Resources.ON : Resources.OFF);

                LanPg.GetTextById(monitorInfo_UI.IsLampOn ? 118.1 : 29.1, "已开/已关", btnLamp);
                PubicMethod.SetBgImg(btnLamp, isCommSuccess && monitorInfo_UI.IsLampOn ? Resources.ON : Resources.OFF);

                LanPg.GetTextById(monitorInfo_UI.IsHeaterOn ? 118.1 : 29.1, "已开/已关", btnHeater);
                PubicMethod.SetBgImg(btnHeater, isCommSuccess && monitorInfo_UI.IsHeaterOn ? Resources.ON : Resources.OFF);

                // Shown with two decimals. Unlike most fields, current and voltage show an empty
                // string rather than "--" when communication fails.
                string txtCurr = isCommSuccess ? (monitorInfo_UI.Current != null ? monitorInfo_UI.Current.Value.ToString("f2") : "") : "";
                string txtVotl = isCommSuccess ? (monitorInfo_UI.Voltage != null ? monitorInfo_UI.Voltage.Value.ToString("f2") : "") : "";

                PubicMethod.SetControlText(label57, txtCurr);
                PubicMethod.SetControlText(label56, txtVotl);

                // With a Soc of 40 this shows "40%". A null Soc shows an empty string, and a
                // failed communication shows "--%".
                PubicMethod.SetControlText(txtSOC, !isCommSuccess ? "--%" : monitorInfo_UI.Soc != null ? (monitorInfo_UI.Soc + "%") : "");
                // The battery picture is chosen by the upper bound of each band. For example, 0 or
                // below gives the empty image, 25 gives the 25 image, 40 gives the 50 image and 76
                // gives the full image. When there is no data, the previous picture stays.
                if (isCommSuccess && monitorInfo_UI.Soc != null)
                {
                    if (monitorInfo_UI.Soc <= 0)
                    {
                        PubicMethod.SetPicImg(pciSOC, Resources.batt_H_00);
                    }
                    else if (monitorInfo_UI.Soc <= 25)
                    {
                        PubicMethod.SetPicImg(pciSOC, Resources.batt_H_25);
                    }
                    else if (monitorInfo_UI.Soc <= 50)
                    {
                        PubicMethod.SetPicImg(pciSOC, Resources.batt_H_50);
                    }
                    else if (monitorInfo_UI.Soc <= 75)
                    {
                        PubicMethod.SetPicImg(pciSOC, Resources.batt_H_75);
                    }
                    else
                    {
                        PubicMethod.SetPicImg(pciSOC, Resources.batt_H_100);
                    }
                }


                // Both capacities are multiplied by 1000 before display, so 12.5 shows as 12500.
                // Null shows an empty string.
                PubicMethod.SetControlText(txtRemaining, !isCommSuccess ? "--" : monitorInfo_UI.RemainingCapacity != null ? ((monitorInfo_UI.RemainingCapacity.Value * 1000).ToString()) : "");
                PubicMethod.SetControlText(txtFull, !isCommSuccess ? "--" : monitorInfo_UI.FullChargedCapacity != null ? ((monitorInfo_UI.FullChargedCapacity.Value * 1000).ToString()) : "");
                PubicMethod.SetControlText(txtCycle, !isCommSuccess ? "--" : monitorInfo_UI.CycleCount.ToString());



                int tCount = monitorInfo_UI.TempCount;
                // Sensor rows are only shown or hidden when the count differs from the cached
                // _tempCount, which avoids 32 control searches on every refresh. The cache is only
                // updated on a successful communication.
                if (isCommSuccess && _tempCount != tCount)
                {
                    // There are up to 32 sensor slots, named lblT1/txtT1 to lblT32/txtT32. A slot
                    // with no text box is skipped, and in that case the label array is not
                    // indexed.
                    for (int i = 1; i <= 32; i++)
                    {
                        Control[] lbls = tbpnlTempList.Controls.Find("lblT" + i, false);
                        Control[] txts = tbpnlTempList.Controls.Find("txtT" + i, false);
                        if (txts.Length < 1)
                            continue;

                        PubicMethod.SetCtrlVisible(lbls[0], i <= tCount);
                        PubicMethod.SetCtrlVisible(txts[0], i <= tCount);
                    }

                    _tempCount = tCount;
                }

                double? maxTemp = null, minTemp = null;
                int? tMaxIndex = null, tMinIndex = null;
                // The loop runs over the reported count even when communication fails, so each
                // shown sensor then gets "--". A sensor missing from TemperaturesDic is treated as
                // null and shows an empty string.
                for (int i = 1; i <= tCount; i++)
                {
                    double? temp;
                    if (!monitorInfo_UI.TemperaturesDic.ContainsKey(i))
                    {
                        temp = null;
                    }
                    else
                    {
                        temp = monitorInfo_UI.TemperaturesDic[i];
                    }

                    // The first sensor seeds the max and min with its value, and a later sensor
                    // seeds them again while they are still null. Otherwise a later sensor replaces
                    // them only when it holds a non-null value.
                    if (maxTemp == null)
                    {
                        maxTemp = temp;
                        tMaxIndex = i;
                    }
                    else
                    {
                        if (temp != null && temp > maxTemp)
                        {
                            maxTemp = temp;
                            tMaxIndex = i;
                        }
                    }

                    if (minTemp == null)
                    {
                        minTemp = temp;
                        tMinIndex = i;
                    }
                    else
                    {
                        if (temp != null && temp < minTemp)
                        {
                            minTemp = temp;
                            tMinIndex = i;
                        }
                    }

                    Control[] txtts = tbpnlTempList.Controls.Find("txtT" + i, false);
                    if (txtts.Length != 0)
                    {
                        PubicMethod.SetControlText(txtts[0], isCommSuccess ? (temp != null ? temp.Value.ToString("f1") : "") : "--");
                    }
                }

                // The value comes from the record's own Tmax field, while the index next to it
                // comes from the scan above. The two are not checked against each other.
                PubicMethod.SetControlText(lblTmax, isCommSuccess ? monitorInfo_UI.Tmax != null ? monitorInfo_UI.Tmax.Value.ToString("f1") : "" : "--");
                PubicMethod.SetControlText(lblTmaxIndex, !isCommSuccess ? "--" : tMaxIndex + "");


                PubicMethod.SetControlText(lblTmin, isCommSuccess ? monitorInfo_UI.Tmin != null ? monitorInfo_UI.Tmin.Value.ToString("f1") : "" : "--");
                PubicMethod.SetControlText(lblTminIndex, !isCommSuccess ? "--" : tMinIndex + "");


                PubicMethod.SetControlText(txtMos, isCommSuccess ? monitorInfo_UI.MosTemperature != null ? monitorInfo_UI.MosTemperature.Value.ToString("f1") : "--" : "--");
                PubicMethod.SetControlText(txtEv, isCommSuccess ? monitorInfo_UI.EnvironmentTemperature != null ? monitorInfo_UI.EnvironmentTemperature.Value.ToString("f1") : "--" : "--");

                // Vmax and Vmin are concatenated with an empty string, so a null value shows as
                // empty.
                PubicMethod.SetControlText(txtVmax, !isCommSuccess ? "--" : monitorInfo_UI.Vmax + "");
                PubicMethod.SetControlText(txtVmin, !isCommSuccess ? "--" : monitorInfo_UI.Vmin + "");

                // Like the sensors, the 128 cell boxes only change visibility when CellCount
                // differs from the cached _voltCount.
                if (isCommSuccess && monitorInfo_UI.CellCount != _voltCount)
                {
                    for (int i = 1; i <= 128; i++)
                    {
                        Control[] btns = tbpnlVoltList.Controls.Find("Batt" + i, false);
                        if (btns.Length < 1)
                            continue;
                        PubicMethod.SetCtrlVisible(btns[0], i <= monitorInfo_UI.CellCount);
                    }
                    _voltCount = monitorInfo_UI.CellCount;
                }

                double? VmaxDbl = null, VminDbl = null;
                int? vMaxIndex = null, vMinIndex = null;
                // The scan is bounded by _voltCount, not the record's CellCount, so it uses the
                // count from the last successful update. Cells missing from VoltsDic are skipped,
                // and their boxes keep their last value.
                for (int i = 1; i <= 128; i++)
                {
                    if (i > _voltCount) continue;

                    if (!monitorInfo_UI.VoltsDic.ContainsKey(i))
                        continue;
                    double? volt = monitorInfo_UI.VoltsDic[i];

                    // Cell 1 seeds both the max and the min. A later cell replaces them only when
                    // it is strictly greater or smaller, so ties keep the lower index.
                    if (i == 1)
                    {
                        VmaxDbl = volt;
                        vMaxIndex = i;
                    }
                    else
                    {
                        if (volt > VmaxDbl)
                        {
                            VmaxDbl = volt;
                            vMaxIndex = i;
                        }
                    }


                    if (i == 1)
                    {
                        VminDbl = volt;
                        vMinIndex = i;
                    }
                    else
                    {
                        if (volt < VminDbl)
                        {
                            VminDbl = volt;
                            vMinIndex = i;
                        }
                    }


                    Control[] btns = tbpnlVoltList.Controls.Find("Batt" + i, false);
                    if (btns.Length != 0)
                    {

                        var cell = (btns[0] as CellBox);

                        // A null voltage is drawn as 0.
                        cell.SetVal(volt ?? 0);
                    }
                }
                PubicMethod.SetControlText(lblVmaxIndex, !isCommSuccess ? "--" : vMaxIndex + "");
                PubicMethod.SetControlText(lblVminIndex, !isCommSuccess ? "--" : vMinIndex + "");


                // Each of the 8 BalanceDic words covers 16 cells. Its low byte holds cells
                // 16*(no-1)+1 to +8, and its high byte holds the next 8. For example, no=2 with
                // bit position 3 maps to cell 20 in the low byte and to cell 28 in the high byte.
                for (int no = 1; no <= 8; no++)
                {
                    for (int i = 0; i <= 7; i++)
                    {
                        int index = 16 * (no - 1) + i + 1;
                        if (index > _voltCount)
                            continue;

                        Control[] btns = tbpnlVoltList.Controls.Find("Batt" + index, false);
                        if (btns.Length < 1)
                            continue;
                        // A cell is marked "BL" when the mask that PubicMethod.BitDic gives for
                        // position i is fully set in the low byte.
                        bool isBalance = isCommSuccess && (monitorInfo_UI.BalanceDic[no] & 0xFF & PubicMethod.BitDic[i]) == (PubicMethod.BitDic[i]);

                        (btns[0] as CellBox).SetBalance(isBalance ? "BL" : "");
                    }
                    for (int i = 0; i <= 7; i++)
                    {
                        int index = 16 * (no - 1) + i + 1 + 8;
                        if (index > _voltCount)
                            continue;
                        Control[] btns = tbpnlVoltList.Controls.Find("Batt" + index, false);
                        if (btns.Length < 1)
                            continue;
                        // This is the same test on the high byte, shifted down by 8.
                        bool isBalance = isCommSuccess && ((monitorInfo_UI.BalanceDic[no] >> 8) & 0xFF & PubicMethod.BitDic[i]) == (PubicMethod.BitDic[i]);

                        (btns[0] as CellBox).SetBalance(isBalance ? "BL" : "");
                    }

                }

                // Warning, protection and fault texts are each prefixed with a localized heading
                // and followed by a blank line. Empty sections are left out, so when none is
                // present the box is blank.
                string alarmCont = "";
                if (!string.IsNullOrEmpty(monitorInfo_UI.WarningMsg))
                {
                    alarmCont += (LanPg.GetTextById(71, "告警")) + monitorInfo_UI.WarningMsg + "\r\n\r\n";
                }

                if (!string.IsNullOrEmpty(monitorInfo_UI.ProtectionMsg))
                {
                    alarmCont += (LanPg.GetTextById(72, "保护")) + monitorInfo_UI.ProtectionMsg + "\r\n\r\n";
                }
                if (!string.IsNullOrEmpty(monitorInfo_UI.FaultMsg))
                {
                    alarmCont += (LanPg.GetTextById(73, "故障")) + monitorInfo_UI.FaultMsg + "\r\n\r\n";
                }
                PubicMethod.SetControlText(txtAlarm, isCommSuccess ? alarmCont : "--");

                // The high and low system status bytes are passed on as received.
                SetSystemStatus_140(monitorInfo_UI.SystemStatusByte_Hi, monitorInfo_UI.SystemStatusByte_Lw);
                bool Is_LockCurr_On = monitorInfo_UI.Is_LockCurr_On;
                // Each indicator pair uses the same style: the symbol label shows "☀" in blue when
                // active and "●" in silver otherwise, and its caption label takes the same color.
                PubicMethod.SetControlText(label48, (Is_LockCurr_On ? "☀" : "●"));
                PubicMethod.SetCtrlColor(label48, Is_LockCurr_On ? Color.FromArgb(33, 67, 179) : Color.Silver);
                PubicMethod.SetCtrlColor(label49, Is_LockCurr_On ? Color.FromArgb(33, 67, 179) : Color.Silver);

                PubicMethod.SetControlText(label50, (monitorInfo_UI.Has_Load ? "☀" : "●"));
                PubicMethod.SetCtrlColor(label50, (monitorInfo_UI.Has_Load ? Color.FromArgb(33, 67, 179) : Color.Silver));
                PubicMethod.SetCtrlColor(label51, (monitorInfo_UI.Has_Load ? Color.FromArgb(33, 67, 179) : Color.Silver));

                // Only the load caption is relabeled. The lock-current and test-mode captions keep
                // their text and change only color.
                if (monitorInfo_UI.Has_Load)
                {
                    LanPg.GetTextById(666.22, "有负载", label51);
                }
                else
                {
                    LanPg.GetTextById(666.23, "无负载", label51);

                }

                PubicMethod.SetControlText(label52, (monitorInfo_UI.Is_TestModel ? "☀" : "●"));
                PubicMethod.SetCtrlColor(label52, (monitorInfo_UI.Is_TestModel ? Color.FromArgb(33, 67, 179) : Color.Silver));
                PubicMethod.SetCtrlColor(label53, (monitorInfo_UI.Is_TestModel ? Color.FromArgb(33, 67, 179) : Color.Silver));
            }
            catch (Exception ex)
            {
                // Any failure while painting is logged and the rest of the refresh is skipped.
                // Controls already updated keep their new values.
                Log.WriteErrorLog(ex.Message, ex);
            }


        }


        private void ShowTotalVolt(string volt)
        {
            // Returns at once on null or empty input.
            if (string.IsNullOrEmpty(volt) || volt.Length < 1)
                return;

            char[] vArray = volt.ToCharArray();
            Array.Reverse(vArray);
            int index = vArray.Length - 1;
            for (int i = 0; i <= 5; i++)
            {
            }
        }


        private void ShowTotalCurr(string curr)
        {
            // Returns at once on null or empty input.
            if (string.IsNullOrEmpty(curr) || curr.Length < 1)
                return;

            char[] vArray = curr.ToCharArray();
            Array.Reverse(vArray);
            int index = vArray.Length - 1;
            for (int i = 0; i <= 7; i++)
            {
            }
        }

        #region 主洁面
        /// <summary>
        /// Loads the language named by the "langName" app setting and lists all available languages
        /// in the combo box.
        /// </summary>
        private void UiLoadLanguage()
        {
            string cfgLan = System.Configuration.ConfigurationManager.AppSettings["langName"];
            LanPg.LoadLanguageByName(cfgLan);

            // The handler is detached while the items are added, then attached again before
            // SelectedItem is set. This way only the selection of the configured language raises
            // cmbxLanguage_SelectedIndexChanged.
            cmbxLanguage.SelectedIndexChanged -= cmbxLanguage_SelectedIndexChanged; ;
            cmbxLanguage.Items.AddRange(LanPg.NameList.ToArray());
            cmbxLanguage.SelectedIndexChanged += cmbxLanguage_SelectedIndexChanged; ;
            cmbxLanguage.SelectedItem = cfgLan;
        }

        /// <summary>
        /// Builds the page once at startup. Later code depends on the names and dictionary keys
        /// created here.
        /// </summary>
        private void IndexPageInit()
        {
            WaitFormInit();

            PubicMethod.ListviewInit(lstVwRealDatas);
            PubicMethod.ListviewInit(lstVwStore);

            // Incoming serial data goes to Received, which is attached once here.
            CmmSerialPort.DataReceived += Received;

            UiLoadLanguage();
            LoadComs();


            cmbxInterval.SelectedIndex = 0;


            // Creates one display record and one temp record per address from 0 to AddrCount-1,
            // and fills the three address combo boxes with the same range, so each item's index
            // equals its address.
            for (int i = 0; i < AddrCount; i++)
            {
                MonitorInfo_Ui_Dic.Add(i, new MontorRecInfo_Ui());
                MonitorInfo_temp_Dic.Add(i, new MontorRecInfo_Ui());

                cmbxAdrShow.Items.Add(i + "");
                cmbxAdrFrom.Items.Add(i + "");
                cmbxAdrTo.Items.Add(i + "");
            }

            // Address 1 is the default start, which needs AddrCount to be at least 2.
            cmbxAdrFrom.SelectedIndex = 1;
            cmbBaudRate.SelectedIndex = 3;

            // A fixed item size of (0, 1) with flat buttons hides the tab headers. Pages are
            // switched instead through tbpnlbtn_Click, which sets tbContent.SelectedIndex.
            tbContent.SizeMode = TabSizeMode.Fixed;
            tbContent.ItemSize = new Size(0, 1);
            tbContent.Appearance = TabAppearance.FlatButtons;

            tbpnlTempList.AutoScroll = false;
            // Creates the 128 cell boxes named Batt1 to Batt128, 16 per row, on every other grid
            // row. For example, cell 20 goes to row (19/16)*2 = 2, column 19%16 = 3. Only the
            // first 8 start visible, until a cell count arrives.
            for (int i = 1; i <= 128; i++)
            {
                CellBox batt = new CellBox();
                batt.SetVal(0);
                batt.SetBalance("");
                batt.Margin = new Padding(0);
                batt.Name = "Batt" + i;
                batt.Index.Text = i + "";
                batt.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | (AnchorStyles.Left | AnchorStyles.Right);
                batt.Size = new Size(35, 99);
                batt.Visible = i <= 8;

                var row = (i - 1) / 16;
                row *= 2;

                var tm = ((i - 1) % 16);

                tbpnlVoltList.Controls.Add(batt, tm, row);
            }
        }

        /// <summary>
        /// Places tableLayoutPanel31 on the form, fixed at 530x99, centered over tbContent and
        /// shifted right by pnlComm's width plus 50 and down by tbpnlTop's height minus 50, then
        /// brings it to the front. With tbContent at 1000 wide, x is 235 plus pnlComm's width plus
        /// 50.
        /// </summary>
        private void WaitFormInit()
        {
            this.Controls.Add(tableLayoutPanel31);
            tableLayoutPanel31.Size = new Size(530, 99);
            int x = (int)((tbContent.Width - tableLayoutPanel31.Width) * 0.5) + pnlComm.Width + 50;
            int y = (int)((tbContent.Height - tableLayoutPanel31.Height) * 0.5) + tbpnlTop.Height - 50;
            tableLayoutPanel31.Location = new Point(x, y);
            tableLayoutPanel31.BringToFront();
        }

        /// <summary>
        /// Refills the port list and returns how many ports it holds. When called from another
        /// thread, it runs itself again on the UI thread through Invoke and returns that result.
        /// </summary>
        private int LoadComs()
        {
            if (this.cmbxCom.InvokeRequired)
            {
                return (int)(cmbxCom.Invoke(new LoadComsCallBack(LoadComs)));
            }

            cmbxCom.Items.Clear();

            string[] coms = SerialPort.GetPortNames();
            foreach (string com in coms)
            {
                // Duplicate port names are added only once.
                if (cmbxCom.Items.Contains(com))
                {
                    continue;
                }
                cmbxCom.Items.Add(com);
            }

            // The first port is selected only when no selection remains and at least one port
            // exists.
            if (cmbxCom.SelectedIndex < 0 && coms.Length > 0)
            {
                cmbxCom.SelectedIndex = 0;
            }

            return cmbxCom.Items.Count;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// IsFrmMax tracks the toggle. Each click switches between normal and maximized.
        /// </summary>
        private void lblNormal_Click(object sender, EventArgs e)
        {
            if (IsFrmMax)
            {
                WindowState = FormWindowState.Normal;
                IsFrmMax = false;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                IsFrmMax = true;
            }
        }

        #endregion

        private void pnlComm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The click counter decides the state: odd counts collapse the panel to 30 pixels and
            // even counts expand it to 153. For example, the first double-click collapses it.
            pnlCommClickNum++;

            pnlComm.Height = (pnlCommClickNum % 2 == 1) ? 30 : 153;
        }

        /// <summary>
        /// The page number is taken from the last character of the sender's name, so "picBtn1"
        /// gives page 1. This only works for pages 1 to 9. A name that does not end in a digit
        /// throws from int.Parse.
        /// </summary>
        private void tbpnlbtn_Click(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null)
                return;

            string name = ctrl.Name;

            int index = int.Parse(name.Substring(name.Length - 1));

            SelectedPageIndex = index;

            // The selected button's label turns white and the others turn blue. A button whose
            // panel is missing is skipped, and in that case its label array is not indexed.
            for (int i = 1; i <= 9; i++)
            {
                string pnlName = "tbpnlbtn" + i;
                Control[] pnls = tbpnlBtns.Controls.Find(pnlName, true);

                string lblName = "lblBtn" + i;
                Control[] lbls = tbpnlBtns.Controls.Find(lblName, true);

                if (pnls.Length < 1)
                {
                    continue;
                }

                if (index == i)
                {
                    lbls[0].ForeColor = Color.White;
                }
                else
                {
                    lbls[0].ForeColor = Color.FromArgb(98, 132, 241);
                }
            }


            // Tab pages are zero-based while button numbers start at 1.
            tbContent.SelectedIndex = index - 1;
        }

        /// <summary>
        /// Shows the password dialog modally, then applies the resulting UserType to the login
        /// badge and to control permissions.
        /// </summary>
        private void picLogin_Click(object sender, EventArgs e)
        {
            FrmPwd pwd = new FrmPwd();
            pwd.ShowDialog();

            switch (PubicMethod.UserInfo.UserType)
            {
                case UserType.SuperAdmin:
                    label58login.Text = PubicMethod.UserInfo.UserType + "";
                    tbpnlLogin.BackgroundImage = Resources.adminBg;
                    break;
                case UserType.Customer:
                    label58login.Text = PubicMethod.UserInfo.UserType + "";
                    tbpnlLogin.BackgroundImage = Resources.adminBg;
                    break;
                default:
                    label58login.Text = "";
                    tbpnlLogin.BackgroundImage = Resources.adminBg_none;
                    break;
            }
            Permission(PubicMethod.UserInfo.UserType);

            // After a logout, page 6 is left by going back to page 1 through the same click
            // handler.
            if (PubicMethod.UserInfo.UserType == UserType.None && SelectedPageIndex == 6)
            {
                tbpnlbtn_Click(picBtn1, null);
            }
        }

        /// <summary>
        /// Any logged-in user gets the general write and set controls. Calibration, SN writing,
        /// test mode and tableLayoutPanel3 need SuperAdmin. pnlIpSet is always shown.
        /// </summary>
        private void Permission(UserType userType)
        {
            bool ok = userType != UserType.None;


            btnLimit.Enabled = ok;
            btnBuzzer.Enabled = ok;
            btnLamp.Enabled = ok;
            btnHeater.Enabled = ok;
            btnWriteParams.Enabled = ok;
            btnResetParams.Enabled = ok;
            btnTfrom_set.Enabled = ok;
            btnTto_set.Enabled = ok;
            btnTintvl_set.Enabled = ok;
            btnStoreRemove.Enabled = ok;
            btnIpWrite.Enabled = ok;



            btnBaseVoltCali.Enabled = btnTotalVoltCali.Enabled = (userType == UserType.SuperAdmin);

            button35.Enabled = button36.Enabled = (userType == UserType.SuperAdmin);
            btnDischarCurrCali.Enabled = btnDischarCurrReset.Enabled = (userType == UserType.SuperAdmin);
            btnZeroCurrCali.Enabled = btnZeroCurrReset.Enabled = (userType == UserType.SuperAdmin);
            btnCellCountSet.Enabled = ok;
            btnChgCurr.Enabled = ok;
            btnLimitCurrW.Enabled = ok;
            btnProtect.Enabled = ok;
            btnCapiWrite.Enabled = ok;
            btnCycle.Enabled = ok;
            // The ok part is already implied by the SuperAdmin check, so only SuperAdmin enables
            // this button.
            btnWriteSn.Enabled = ok && (userType == UserType.SuperAdmin);
            btnPkSnWrite.Enabled = ok;

            btnIntoTestModel.Visible = (ok) && (userType == UserType.SuperAdmin);

            tbpgUpdate.Enabled = ok;

            tableLayoutPanel3.Visible = (userType == UserType.SuperAdmin);
            pnlIpSet.Visible = true;

            btnStartWithLockCurr.Enabled = ok;
            button3.Enabled = ok;
        }

        private void btnOpenClose_Click(object sender, EventArgs e)
        {
            OpenOrClosePort(false);
        }

        /// <summary>
        /// Toggles the port. The button's localized caption acts as the state: if it contains the
        /// "close" text, or isToClose is set, the port is closed; otherwise it is opened. When
        /// called from another thread, it runs again on the UI thread.
        /// </summary>
        private void OpenOrClosePort(bool isToClose)
        {
            if (this.btnOpenClose.InvokeRequired)
            {
                btnOpenClose.Invoke(new OpenOrClosePortCallBack(OpenOrClosePort), isToClose);
                return;
            }

            // The handshake count, handshake status and communication status of every address
            // (255) are reset before either branch. This means a reopened port always starts a new
            // handshake.
            HandShakeNum = 0;
            MyHandShakeStatus = BMS.Common.EnumObj.HandshakeStatus.None;
            UpdateCommunicationStatus(255, CommunicationStatus.None);

            if (isToClose || btnOpenClose.Text.Contains(LanPg.GetTextById(2, "关闭")))
            {
                MonitorOff();

                SerialPortClose();

                LanPg.GetTextById(1, "打开", btnOpenClose);

                cmbxCom.Enabled = true;

                cmbBaudRate.Enabled = true;

                Common.PubicMethod.SetControlEnabled(tbContent, true);
                IsBntOpened = false;

                IsCharge = false;
                pgbarDoing.Text = "";
            }
            else
            {
                // If opening fails, the caption and combo boxes stay as they were, so the next
                // click tries to open again.
                if (!SerialPortOpen())
                    return;
                IsBntOpened = true;


                LanPg.GetTextById(2, "关闭", btnOpenClose);

                cmbxCom.Enabled = false;

                cmbBaudRate.Enabled = false;

                MonitorOn();
            }
        }

        //API:串口打开
        private bool SerialPortOpen()
        {
            try
            {
                // With no port selected, the user gets a message and false is returned without
                // touching the port.
                string com = ((cmbxCom.SelectedItem != null) ? cmbxCom.SelectedItem.ToString() : "");
                if (string.IsNullOrEmpty(com))
                {
                    PubicMethod.MessageBox(this, LanPg.GetTextById(7, "没有串口..."));
                    return false;
                }
                CmmSerialPort.PortName = com;
                // The baud rate is parsed from the combo box text. A parse failure falls into the
                // general catch and is shown as a message. The port name and baud rate are set
                // before Open because they are applied when it is called.
                Baudrate = int.Parse(cmbBaudRate.Text);
                CmmSerialPort.BaudRate = Baudrate;
                CmmSerialPort.Open();


                return true;
            }
            catch (System.IO.IOException ex)
            {
                PubicMethod.MessageBox(this, ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                PubicMethod.MessageBox(this, ex.Message);
                return false;
            }
        }

        //API:串口关闭
        private bool SerialPortClose()
        {
            // Errors from Close are swallowed and reported only as false.
            try
            {
                CmmSerialPort.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The index equals the address because the list is 0 to AddrCount-1 in order. The To list
        /// is rebuilt to start at this address, so with from=3 and AddrCount=8 it holds 3 to 7.
        /// </summary>
        private void cmbxAdrFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbxAdrFrom.SelectedIndex < 0)
                return;

            byte from = (byte)(cmbxAdrFrom.SelectedIndex);

            // The selection is cleared before the list is cleared.
            cmbxAdrTo.SelectedIndex = -1;
            cmbxAdrTo.Items.Clear();
            for (int i = from; i < AddrCount; i++)
            {
                cmbxAdrTo.Items.Add(i + "");
            }

            // AddrFrom is set before the To list is selected, so the To handler builds the Show
            // list from the new start.
            AddrFrom = from;

            cmbxAdrTo.SelectedIndex = 0;
        }


        private void cmbxAdrTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbxAdrTo.SelectedIndex < 0)
                return;

            // The item text is parsed rather than the index, because the To list starts at
            // AddrFrom and its indexes are not addresses.
            byte to = byte.Parse(cmbxAdrTo.SelectedItem?.ToString() ?? "");

            cmbxAdrShow.SelectedIndex = -1;
            cmbxAdrShow.Items.Clear();
            // The Show list covers AddrFrom to the chosen end, inclusive. For example, with from 3
            // and to 5 it holds 3, 4 and 5.
            for (int i = AddrFrom; i <= to; i++)
            {
                cmbxAdrShow.Items.Add(i + "");
            }

            AddrTo = to;

            cmbxAdrShow.SelectedIndex = 0;

            // Changing the address range resets the handshake count.
            HandShakeNum = 0;
        }



    }

}
