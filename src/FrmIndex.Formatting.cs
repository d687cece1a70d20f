/*
 * Turns decoded status and record data into what the main form shows. SetSystemStatus_140 tests
 * single bits of a two-byte status word and, for each flag, sets a legend glyph, a colour and
 * sometimes a localized label on paired controls. StoreFormat flattens one Store record into a
 * dictionary keyed by numeric column ids and hands it over through a queue shared under a lock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using BMS.Entity;
using static BMS.Common.EnumObj;
using System.Drawing;
using System.Media;
using BMS.Common;

namespace BMS.WinForm
{
    public partial class FrmIndex : Form
    {
        #region 格式化数据

        /// <summary>
        /// 系统状态:加热、AC接入、放电MOS、充电MOS、限流、充电、放电、满电
        /// </summary>
        private void SetSystemStatus_140(byte byteHi, byte byteLw)
        {
            // Localized texts 29 and 118 are the hidden and shown words; a label's text shows the
            // shown word only while its flag is set.
            string strHideState = LanPg.GetTextById(29);
            string strShowState = LanPg.GetTextById(118);
            //如果为加热
            bool bl_HeaterTask0 = (byteLw & 0x80) == 0x80;
            // Bit 7 (0x80) of the low byte is the heater flag; when set the legend shows a sun
            // glyph and both controls turn blue (33,67,179), otherwise a dot and silver.
            PubicMethod.SetControlText(lblHeaterLg, bl_HeaterTask0 ? "☀" : "●");
            //选中蓝色，隐藏灰色
            PubicMethod.SetCtrlColor(lblHeaterLg, bl_HeaterTask0 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            //加热显示蓝色
            PubicMethod.SetCtrlColor(lblHeater, bl_HeaterTask0 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            // Starts from the text looked up by form and control name rather than the label's
            // current text, so a word swapped in on an earlier call does not carry over; when the
            // flag is clear the hidden word replaces itself and the text is unchanged.
            string strHeaterState = LanPg.GetTextByCtrlName(this.Name + "." + lblHeater.Name).Replace(strHideState, bl_HeaterTask0 ? strShowState : strHideState);
            PubicMethod.SetControlText(lblHeater, strHeaterState);

            //如果为AC接入
            bool bl_AfciTask1 = (byteLw & 0x20) == 0x20;
            // Bit 5 (0x20) is AC input; only colours and glyph change here, the AC label text is
            // not rewritten. Bits 6, 4 and 3 of the low byte are not read.
            PubicMethod.SetControlText(lblACinLg, bl_AfciTask1 ? "☀" : "●");
            //选中蓝色，隐藏灰色
            PubicMethod.SetCtrlColor(lblACinLg, bl_AfciTask1 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            //ACin显示蓝色
            PubicMethod.SetCtrlColor(lblACin, bl_AfciTask1 ? Color.FromArgb(33, 67, 179) : Color.Silver);

            //如果为DISC_OPEN
            bool bl_DischargeTask2 = (byteLw & 0x4) == 0x4;
            // Bit 2 (0x4) is the discharge MOS flag.
            PubicMethod.SetControlText(lblDisChargeMosLg, bl_DischargeTask2 ? "☀" : "●");
            //选中蓝色，隐藏灰色
            PubicMethod.SetCtrlColor(lblDisChargeMosLg, bl_DischargeTask2 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            //DisChargeMos显示蓝色
            PubicMethod.SetCtrlColor(lblDisChargeMos, bl_DischargeTask2 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            string strDischargeMosState = LanPg.GetTextByCtrlName(this.Name + "." + lblDisChargeMos.Name).Replace(strHideState, bl_DischargeTask2 ? strShowState : strHideState);
            PubicMethod.SetControlText(lblDisChargeMos, strDischargeMosState);

            //如果为CHG_OPEN
            bool bl_ChargeMosTask3 = (byteLw & 0x2) == 0x2;
            // Bit 1 (0x2) is the charge MOS flag.
            PubicMethod.SetControlText(lblChargeMosLg, bl_ChargeMosTask3 ? "☀" : "●");
            //选中蓝色，隐藏灰色
            PubicMethod.SetCtrlColor(lblChargeMosLg, bl_ChargeMosTask3 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            //ChargeMos显示蓝色
            PubicMethod.SetCtrlColor(lblChargeMos, bl_ChargeMosTask3 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            string strChargeMosState = LanPg.GetTextByCtrlName(this.Name + "." + lblChargeMos.Name).Replace(strHideState, bl_ChargeMosTask3 ? strShowState : strHideState);
            PubicMethod.SetControlText(lblChargeMos, strChargeMosState);

            //如果为限流输出
            bool bl_LimitTask4 = (byteLw & 0x1) == 0x1;
            // Bit 0 (0x1) is the current-limit flag.
            PubicMethod.SetControlText(lblLimitLg, bl_LimitTask4 ? "☀" : "●");
            //选中蓝色，隐藏灰色
            PubicMethod.SetCtrlColor(lblLimitLg, bl_LimitTask4 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            //Limit显示蓝色
            PubicMethod.SetCtrlColor(lblLimit, bl_LimitTask4 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            string strLimitState = LanPg.GetTextByCtrlName(this.Name + "." + lblLimit.Name).Replace(strHideState, bl_LimitTask4 ? strShowState : strHideState);
            PubicMethod.SetControlText(lblLimit, strLimitState);

            //如果为充电
            bool bl_ChargeTask16 = (byteHi & 0x1) == 0x1;
            // The high byte carries charging (bit 0), discharging (bit 1) and full (bit 2), e.g.
            // byteHi 0x05 lights charge and full but not discharge; these three change colour and
            // glyph only.
            PubicMethod.SetControlText(lblChargeLg, bl_ChargeTask16 ? "☀" : "●");
            //选中蓝色，隐藏灰色
            PubicMethod.SetCtrlColor(lblChargeLg, bl_ChargeTask16 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            //充电显示蓝色
            PubicMethod.SetCtrlColor(lblCharge, bl_ChargeTask16 ? Color.FromArgb(33, 67, 179) : Color.Silver);

            //如果为放电
            bool bl_DisChargeTask17 = (byteHi & 0x2) == 0x2;
            PubicMethod.SetControlText(lblDisChargeLg, bl_DisChargeTask17 ? "☀" : "●");
            //选中蓝色，隐藏灰色
            PubicMethod.SetCtrlColor(lblDisChargeLg, bl_DisChargeTask17 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            //放电显示蓝色
            PubicMethod.SetCtrlColor(lblDisCharge, bl_DisChargeTask17 ? Color.FromArgb(33, 67, 179) : Color.Silver);

            //如果为满电
            bool bl_FullyTask18 = (byteHi & 0x4) == 0x4;
            PubicMethod.SetControlText(lblFullyLg, bl_FullyTask18 ? "☀" : "●");
            //选中蓝色，隐藏灰色
            PubicMethod.SetCtrlColor(lblFullyLg, bl_FullyTask18 ? Color.FromArgb(33, 67, 179) : Color.Silver);
            //满电显示蓝色
            PubicMethod.SetCtrlColor(lblFully, bl_FullyTask18 ? Color.FromArgb(33, 67, 179) : Color.Silver);
        }

        /// <summary>
        /// Builds one row for the store list view; keys are column ids, values are the display
        /// strings.
        /// </summary>
        private void StoreFormat(Store st)
        {
            // Any exception while building drops the record silently and nothing is enqueued.
            try
            {
                // Keys are doubles so 129.1 and 129.2 (max and min cell voltage) fit beside the
                // integer ids; they start empty and are filled after the cell loop.
                Dictionary<double, string> dataDic = new Dictionary<double, string>
                {
                    { 120, st.Index.ToString() },
                    { 121, st.Date },
                    { 125, st.PackCurrent.ToString("f2") },
                    { 124, st.PackVotage.ToString("f2") },
                    { 126, st.RemainCapacity.ToString("f2") },
                    { 127, st.FullCapacity.ToString("f2") },
                    { 129, st.Cycle.ToString() },
                    { 129.1, "" },
                    { 129.2, "" },
                    { 81, st.WarningStr },
                    { 128, st.ProtectStr },
                    { 130, st.FaultStr }
                };

                // Cell i goes to key 81 + i, so cell 1 is 82 and cell 16 is 97; key 81 itself
                // holds the warning text. A cell absent from CellVoltDic gets an empty string
                // rather than being left out.
                for (int i = 1; i <= st.CellCount; i++)
                {
                    var dicKey = 81 + i;
                    if (!dataDic.ContainsKey(dicKey))
                    {
                        dataDic.Add(dicKey, "");
                    }
                    if (st.CellVoltDic.ContainsKey(i))
                    {
                        dataDic[dicKey] = st.CellVoltDic[i].ToString();
                    }
                    else
                    {
                        dataDic[dicKey] = "";
                    }
                }
                dataDic[129.1] = st.Vmax.ToString();
                dataDic[129.2] = st.Vmin.ToString();
                // Temperature sensor i goes to key 10 + i, so sensors 1 to 8 fill 11 to 18, just
                // below the MOS key 19; values use one decimal.
                for (int i = 1; i <= st.TempCount; i++)
                {
                    var dicKey = 10 + i;
                    if (!dataDic.ContainsKey(dicKey))
                    {
                        dataDic.Add(dicKey, "");
                    }
                    string showTemp = st.CellTempDic.ContainsKey(i) ? st.CellTempDic[i].ToString("f1") : "";
                    dataDic[dicKey] = showTemp;
                }

                //MOS
                if (!dataDic.ContainsKey(19))
                {
                    dataDic.Add(19, "");
                }
                // A missing MOS temperature shows "--"; otherwise one decimal, e.g. 25.46 becomes
                // "25.5".
                if (!st.Mos.HasValue)
                {
                    dataDic[19] = "--";
                }
                else
                {
                    dataDic[19] = st.Mos.Value.ToString("f1");
                }
                //环境
                if (!dataDic.ContainsKey(20))
                {
                    dataDic.Add(20, "");
                }
                // Ambient temperature follows the same rule at key 20.
                if (!st.EnvTemp.HasValue)
                {
                    dataDic[20] = "--";
                }
                else
                {
                    dataDic[20] = st.EnvTemp.Value.ToString("f1");
                }

                // The queue object itself is the lock, so any other code that reads or writes this
                // queue must lock the same object.
                lock (_listViewData[ListViewDataType.Store]._rowsQue)
                {
                    _listViewData[ListViewDataType.Store]._rowsQue.Enqueue(dataDic);
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
