/*
 * Turns operator input on the main form into register reads and writes on a serial-connected
 * device, through ManualRegisters_Write and ManualRegisters_Read with the device address in
 * AddrShow. Most single-value commands send two registers: the key word 0xAAAA, then the value
 * split into a high byte and a low byte. The bulk parameter write first checks every field against
 * ParamRangeDic. It then packs registers 1024 to 1090 in address order into one 134-byte block.
 * Input errors are shown briefly through winBase.WaitingShowThenClose, with text from LanPg looked
 * up by numeric id, and nothing is sent.
 */
using BMS.Common;
using static BMS.Common.EnumObj;
using ControlsX;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BMS.WinForm
{
    /// <summary>
    /// 页面事件
    /// </summary>
    public partial class FrmIndex : Form
    {
        #region 写参数
        /// <summary>
        /// Validates every parameter text box, then writes 67 consecutive registers starting at
        /// 1024 in a single call. Validation must finish for all fields before any packing happens,
        /// so a single bad field blocks the whole write.
        /// </summary>
        private void btnWriteParams_Click(object sender, EventArgs e)
        {
            // No serial traffic is attempted on a closed port. The warning closes after 500 ms and
            // nothing else runs.
            if (!CmmSerialPort.IsOpen)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(30, "请先打开串口"), 500);
                return;
            }
            bool paramValidSuccess = true;
            // The loop covers addresses 1024 through 1090, which is 67 addresses, matching the
            // register count passed to ManualRegisters_Write at the end. The loop does not stop at
            // the first error, so every invalid field gets its marker label shown in one pass.
            for (int iAddr = 1024; iAddr <= 1090; iAddr++)
            {
                // Each address N pairs an error label lblPrmN with a text box txtParamN. The
                // search is recursive, so the controls may sit in nested panels of tbpnlParamsAll.
                var lblsConAry = tbpnlParamsAll.Controls.Find("lblPrm" + iAddr, true);
                var tbxConName = "txtParam" + iAddr;
                var tbxConAry = tbpnlParamsAll.Controls.Find(tbxConName, true);
                // Addresses with no matching text box are skipped here. The packing code below
                // still fills their slots with fixed bytes.
                if (tbxConAry.Length < 1)
                {
                    continue;
                }
                //检查参数范围
                double checkParam = 0;
                string tmpCheckVal = tbxConAry[0].Text ?? "";

                // A field is rejected when it is empty, not a number, or outside its min..max
                // entry in ParamRangeDic. Because of short-circuiting, the range lookup runs only
                // after a successful parse.
                if (string.IsNullOrEmpty(tmpCheckVal) || !double.TryParse(tmpCheckVal, out checkParam) || checkParam < ParamRangeDic[tbxConName].min || checkParam > ParamRangeDic[tbxConName].max)
                {
                    lblsConAry[0].Visible = true;
                    paramValidSuccess = false;
                }
                else
                {
                    bool pointValidSuccess = true;
                    // Text that passes the range check is also limited in decimal places. For
                    // example, with point = 1, "3.65" yields the digits "65", whose length 2
                    // exceeds 1, so the field is rejected.
                    if (tmpCheckVal.Contains("."))
                    {
                        int dotIndex = tmpCheckVal.LastIndexOf(".");
                        string tmpDotVal = tmpCheckVal.Substring(dotIndex + 1, tmpCheckVal.Length - dotIndex - 1);
                        double numVal;
                        // The fraction digits are parsed as "0.<digits>" only to see whether they
                        // are all zero. Trailing zeros such as "3.00" give numVal 0, so they pass
                        // whatever the digit count.
                        double.TryParse("0." + tmpDotVal, out numVal);
                        //校验小数位数
                        if (numVal > 0 && tmpDotVal.Length > ParamRangeDic[tbxConName].point)
                        {
                            pointValidSuccess = false;
                        }
                    }
                    if (pointValidSuccess)
                    {
                        // Hiding the label on success clears a marker left over from an earlier
                        // failed attempt.
                        lblsConAry[0].Visible = false;
                    }
                    else
                    {
                        lblsConAry[0].Visible = true;
                        paramValidSuccess = false;
                    }
                }
            }
            //校验不成功，则退出
            if (!paramValidSuccess)
            {
                // Any invalid field ends the click here without sending anything. The operator
                // sees the marked fields.
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "操作失败：存在输入错误项") + " (!)", 1300);
                return;
            }


            // The payload holds two bytes per register, high byte first, strictly in address order
            // from 1024 upward. Every step below appends exactly two bytes, so inserting or
            // dropping one shifts all later registers onto the wrong addresses.
            List<byte> dataAry = new List<byte>();
            //过压关断值
            double addrVal = 0;
            // TryParse sets the result to 0 when parsing fails, so an unparsable box encodes as 0.
            // Here the value is scaled by 100 before truncation, for example 42 becomes 4200,
            // which is 0x1068.
            double.TryParse(txtParam1024.Text, out addrVal);
            addrVal *= 100;
            // Shifting right by 8 gives the high byte, and the plain byte cast keeps the low byte.
            // For 4200 these are 0x10 and 0x68.
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //过压告警恢复值
            addrVal = 0;
            double.TryParse(txtParam1025.Text, out addrVal);
            addrVal *= 100;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //低压告警值
            addrVal = 0;
            double.TryParse(txtParam1026.Text, out addrVal);
            addrVal *= 100;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //低压关断值
            addrVal = 0;
            double.TryParse(txtParam1027.Text, out addrVal);
            addrVal *= 0.01;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //低压告警恢复值
            addrVal = 0;
            double.TryParse(txtParam1028.Text, out addrVal);
            // A factor of 1000 is used here. For example, 2 becomes 2000, which is 0x07D0 and is
            // sent as 0x07, 0xD0.
            addrVal *= 1000;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //最大充电电流
            addrVal = 0;
            double.TryParse(txtParam1029.Text, out addrVal);
            addrVal *= 1000; dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //最大放电电流
            addrVal = 0;
            double.TryParse(txtParam1030.Text, out addrVal);
            addrVal *= 1000;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //过流2告警值
            addrVal = 0;
            double.TryParse(txtParam1031.Text, out addrVal);
            addrVal *= 0.01;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //过流2值
            addrVal = 0;
            double.TryParse(txtParam1032.Text, out addrVal);
            addrVal *= 100;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //过流1告警恢复值
            addrVal = 0;
            double.TryParse(txtParam1033.Text, out addrVal);
            addrVal *= 100;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //过流1延时
            addrVal = 0;
            double.TryParse(txtParam1034.Text, out addrVal);
            addrVal *= 100;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //均衡启动值
            addrVal = 0;
            double.TryParse(txtParam1035.Text, out addrVal);
            addrVal *= 0.01; dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //均衡强度
            addrVal = 0;
            double.TryParse(txtParam1036.Text, out addrVal);
            addrVal *= 1000;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //压差告警值
            addrVal = 0;
            double.TryParse(txtParam1037.Text, out addrVal);
            addrVal *= 1000;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //压差告警值
            addrVal = 0;
            double.TryParse(txtParam1038.Text, out addrVal);
            addrVal *= 1000;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //短路恢复时间
            addrVal = 0;
            double.TryParse(txtParam1039.Text, out addrVal);
            addrVal *= 0.01;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //手动低压保护
            dataAry.Add(0xff);
            dataAry.Add(0xff);

            //预留
            dataAry.Add(0xff);
            dataAry.Add(0xff);

            //放电温度告警值
            addrVal = 0;
            // With no multiplier, the double is truncated toward zero by the ushort cast, so 55.9
            // is sent as 55, which is 0x0037.
            double.TryParse(txtParam1042.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //放电禁止温度值
            addrVal = 0;
            double.TryParse(txtParam1043.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //充放电温度告警恢复值
            addrVal = 0;
            double.TryParse(txtParam1044.Text, out addrVal);
            addrVal *= 0.01;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //充电温度告警值
            addrVal = 0;
            double.TryParse(txtParam1045.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //充电禁止温度值
            addrVal = 0;
            double.TryParse(txtParam1046.Text, out addrVal);
            addrVal *= 0.1;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //SOH=90%放电报警状态，SOC告警延时
            //SOH=90% 放电告警
            addrVal = 0;
            double.TryParse(txtParam1047.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //SOC告警延时（单位）
            addrVal = 0;
            double.TryParse(txtParam1048.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //SOH<=85%充放电报警状态，SOC保护倍率
            //SOH=85%充放电告警
            addrVal = 0;
            double.TryParse(txtParam1049.Text, out addrVal);
            addrVal *= 0.01;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //SOC保护倍率
            addrVal = 0;
            double.TryParse(txtParam1050.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //SOH<=80%充放电报警状态，SOH保护倍率
            //SOH=80%充放电告警
            addrVal = 0;
            double.TryParse(txtParam1051.Text, out addrVal);
            addrVal *= 0.1;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //SOH保护倍率
            addrVal = 0;
            double.TryParse(txtParam1052.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //SOH=75%充放电报警状态，SOC告警阈值
            //SOH=75%充放电告警
            addrVal = 0;
            double.TryParse(txtParam1053.Text, out addrVal);
            addrVal *= 0.1;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //SOC告警阈值
            short addrVal0;
            addrVal = 0;
            double.TryParse(txtParam1054.Text, out addrVal);
            // The cast truncates toward zero. For example, -2.5 times 10 is -25, which becomes
            // 0xFFE7, and 12.34 times 10 is 123.4, which becomes 123.
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //SOC保护阈值2
            addrVal0 = 0;
            // addrVal is not reset before this parse, but TryParse writes 0 to it on failure. A
            // previous field's value therefore never carries over.
            double.TryParse(txtParam1055.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //SOC保护阈值1
            addrVal0 = 0;
            double.TryParse(txtParam1056.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //SOH保护阈值
            addrVal0 = 0;
            double.TryParse(txtParam1057.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //SOH保护阈值2
            addrVal0 = 0;
            double.TryParse(txtParam1058.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //SOH保护阈值1
            addrVal0 = 0;
            double.TryParse(txtParam1059.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //充电限流阈值1
            addrVal0 = 0;
            double.TryParse(txtParam1060.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //充电限流阈值
            addrVal0 = 0;
            double.TryParse(txtParam1061.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //放电限流阈值
            addrVal0 = 0;
            double.TryParse(txtParam1062.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //放电限流阈值2
            addrVal0 = 0;
            double.TryParse(txtParam1063.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //放电限流阈值1
            addrVal0 = 0;
            double.TryParse(txtParam1064.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //充电温度告警值2
            addrVal0 = 0;
            double.TryParse(txtParam1065.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //充电温度告警值1
            addrVal0 = 0;
            double.TryParse(txtParam1066.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //放电温度告警值2
            addrVal0 = 0;
            double.TryParse(txtParam1067.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //放电温度告警值1
            addrVal0 = 0;
            double.TryParse(txtParam1068.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //充电保护阈值2
            addrVal0 = 0;
            double.TryParse(txtParam1069.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //充电保护阈值1
            addrVal0 = 0;
            double.TryParse(txtParam1070.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //放电保护阈值2
            addrVal0 = 0;
            double.TryParse(txtParam1071.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //放电保护阈值1
            addrVal0 = 0;
            double.TryParse(txtParam1072.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //充电温度限流阈值
            addrVal0 = 0;
            double.TryParse(txtParam1073.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //放电温度限流阈值
            addrVal0 = 0;
            double.TryParse(txtParam1074.Text, out addrVal);
            addrVal0 = (short)(addrVal * 10);
            dataAry.Add((byte)((addrVal0) >> 8));
            dataAry.Add((byte)((addrVal0)));

            //5*2=10个 预留
            dataAry.Add(0xff);
            dataAry.Add(0xff);
            dataAry.Add(0xff);
            dataAry.Add(0xff);
            dataAry.Add(0xff);
            dataAry.Add(0xff);
            dataAry.Add(0xff);
            dataAry.Add(0xff);
            dataAry.Add(0xff);
            dataAry.Add(0xff);

            //过压2延时
            addrVal = 0;
            // The delay, time and count fields from here on are sent unscaled, apart from the ×10
            // fields. Fractions are dropped by truncation.
            double.TryParse(txtParam1080.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //过压2恢复时间
            addrVal = 0;
            double.TryParse(txtParam1081.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //充电高压2值
            addrVal = 0;
            double.TryParse(txtParam1082.Text, out addrVal);
            addrVal *= 100;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //充电高压2延时
            addrVal = 0;
            double.TryParse(txtParam1083.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //过压2次数限制
            addrVal = 0;
            double.TryParse(txtParam1084.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //过放2次数限制
            addrVal = 0;
            double.TryParse(txtParam1085.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //过流2延时
            addrVal = 0;
            double.TryParse(txtParam1086.Text, out addrVal);
            // A factor of 10 is applied, so 1.5 becomes 15, which is 0x000F.
            addrVal *= 10;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //充电过流2次数恢复时间
            addrVal = 0;
            double.TryParse(txtParam1087.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //放电过流2次数恢复时间
            addrVal = 0;
            double.TryParse(txtParam1088.Text, out addrVal);
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //充电短路2次数恢复时间
            addrVal = 0;
            double.TryParse(txtParam1089.Text, out addrVal);
            addrVal *= 10;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            //放电短路2次数恢复时间
            addrVal = 0;
            double.TryParse(txtParam1090.Text, out addrVal);
            addrVal *= 10;
            dataAry.Add((byte)((ushort)(addrVal) >> 8));
            dataAry.Add((byte)((ushort)(addrVal)));

            // The byte counts add up as follows: 16 fields for 1024–1039, 2 fixed registers, 33
            // fields for 1042–1074, 5 reserved registers and 11 fields for 1080–1090. That is 67
            // registers, or 134 bytes, which must agree with the count argument.
            ManualRegisters_Write(1024, 67, AddrShow, dataAry.ToArray());
        }

        /// <summary>
        /// Writes the single word 0xAAAA to register 6. Unlike the parameter write, it does not
        /// check first that the serial port is open.
        /// </summary>
        private void btnResetParams_Click(object sender, EventArgs e)
        {
            ManualRegisters_Write(6, 1, AddrShow, new byte[] { 0xaa, 0xaa });
        }
        #endregion

        #region SN写入
        /// <summary>
        /// Sends the BMS serial number as exactly 20 ASCII bytes into the 10 registers starting at
        /// 230 (0xE6). Empty input and input longer than 20 characters are refused.
        /// </summary>
        private void btnWriteSn_Click(object sender, EventArgs e)
        {
            string StrTemp = txtSN.Text;
            if (string.IsNullOrEmpty(StrTemp))
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(504), 500);
                return;
            }
            else if (StrTemp.Length > 20)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(505), 500);
                txtSN.Focus();
                return;
            }
            // Short serial numbers are padded with trailing spaces so the payload always fills all
            // 10 registers. For example, "ABC" is sent as "ABC" followed by 17 spaces.
            if (StrTemp.Length < 20)
            {
                StrTemp = StrTemp.PadRight(20, ' ');
            }
            // ASCII encoding produces one byte per character and replaces any non-ASCII character
            // with '?'. The length is therefore still exactly 20 bytes.
            byte[] dataAry = Encoding.ASCII.GetBytes(StrTemp);
            ManualRegisters_Write(230, 10, AddrShow, dataAry);
        }

        private void btnPkSnWrite_Click(object sender, EventArgs e)
        {
            // Same flow as the BMS serial number, but it targets the 10 registers at 240 (0xF0).
            // It also returns focus to the box when the input is empty.
            var Strpk = txtPkSn.Text;
            if (string.IsNullOrEmpty(Strpk))
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(504, "信息不能为空"), 500);
                txtPkSn.Focus();
                return;
            }
            else if (Strpk.Length > 20)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(505, "不能大于20个字符"), 500);
                txtPkSn.Focus();
                return;
            }

            if (Strpk.Length < 20)
            {
                Strpk = Strpk.PadRight(20, ' ');
            }
            byte[] dataAry = Encoding.ASCII.GetBytes(Strpk);
            ManualRegisters_Write(240, 10, AddrShow, dataAry);
        }

        private void btnPkSnRead_Click(object sender, EventArgs e)
        {
            // Requests the 10 pack serial number registers at 240, the same block that
            // btnPkSnWrite_Click writes.
            ManualRegisters_Read(240, 10, AddrShow);
        }
        #endregion

        #region 电压校准
        //基准电压校准
        //0x0014 2Bytes [2,2]   基准电压校准值
        //寄存器为电压电压伏值
        //范围：0~5000，精度1mV
        private void btnBaseVoltCali_Click(object sender, EventArgs e)
        {
            // Accepts 0 to 5000 as a whole number. Anything that is not a ushort, including
            // negatives and decimals, fails TryParse and gets the range warning.
            ushort baseVoltVal;
            ushort baseVoltMin = 0;
            ushort baseVoltMax = 5000;
            if (!ushort.TryParse(txtBaseVoltCali.Text, out baseVoltVal) || baseVoltVal < baseVoltMin || baseVoltVal > baseVoltMax)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, string.Format(LanPg.GetTextById(666.8, "输入有误,范围a~bmV"), baseVoltMin, baseVoltMax), 500);
            }
            else
            {
                // Two registers are sent: first the key word 0xAAAA, then the value big-endian.
                // For example, 3300 is sent as AA AA 0C E4.
                byte[] dataAry = new byte[4];
                dataAry[0] = 0xAA;
                dataAry[1] = 0xAA;
                dataAry[2] = (byte)(baseVoltVal >> 8);
                dataAry[3] = (byte)baseVoltVal;
                ManualRegisters_Write(0x14, 2, AddrShow, dataAry, "基准电压校准");
            }
        }

        //总压校准
        //0x0016 2Bytes [2,2]   总压校准值
        //范围：10000~655350mV
        private void btnTotalVoltCali_Click(object sender, EventArgs e)
        {
            // The input is an integer in the range 10000 to 655350.
            int totalVoltVal;
            int totalVoltMin = 10000;
            int totalVoltMax = 655350;
            if (!int.TryParse(txtTotalVoltCali.Text, out totalVoltVal) || totalVoltVal < totalVoltMin || totalVoltVal > totalVoltMax)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, string.Format(LanPg.GetTextById(666.8, "输入有误,范围A~BmV"), totalVoltMin, totalVoltMax), 500);
            }
            else
            {
                // Dividing by ten makes the range fit 16 bits, because 655350 becomes 65535. For
                // example, 52000 gives 5200 (0x1450), and the cast drops any last digit, so 52005
                // also gives 5200.
                double tmpVal = totalVoltVal * 0.1;
                if (tmpVal > 65535)
                {
                    winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
                    return;
                }
                ushort addrVal = (ushort)(tmpVal);
                byte[] dataAry = new byte[4];
                dataAry[0] = 0xAA;
                dataAry[1] = 0xAA;
                dataAry[2] = (byte)(addrVal >> 8);
                dataAry[3] = (byte)addrVal;
                ManualRegisters_Write(0x16, 2, AddrShow, dataAry, "总压校准");
            }
        }
        #endregion

        #region 电流校准
        //0x0018 2Bytes [2,2]   充电电流校准
        private void button35_Click(object sender, EventArgs e)
        {
            // Charge current calibration. It accepts integers from 500 to 655350 and writes one
            // tenth of the value, truncated, after the 0xAAAA key to register 0x18.
            int val;
            int valMin = 500;
            int valMax = 655350;
            if (!int.TryParse(txtCharCurrCali.Text, out val) || val < valMin || val > valMax)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, string.Format(LanPg.GetTextById(666.8, "输入有误,范围A~BmA"), valMin, valMax), 1000);
            }
            else
            {
                // For example, 10000 becomes 1000, which is 0x03E8. The largest accepted input,
                // 655350, becomes exactly 65535.
                double tmpVal = val * 0.1;
                ushort addrVal = (ushort)(tmpVal);
                byte[] dataAry = new byte[4];
                dataAry[0] = 0xAA;
                dataAry[1] = 0xAA;
                dataAry[2] = (byte)(addrVal >> 8);
                dataAry[3] = (byte)addrVal;
                ManualRegisters_Write(0x18, 2, AddrShow, dataAry, "充电校准");
            }
        }

        //0x001A 2Bytes [2,2]   放电电流校准
        private void btnDischarCurrCali_Click(object sender, EventArgs e)
        {
            // Same encoding as charge calibration, but it targets register 0x1A.
            int val;
            int valMin = 500;
            int valMax = 655350;
            if (!int.TryParse(txtDischarCurrCali.Text, out val) || val < valMin || val > valMax)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, string.Format(LanPg.GetTextById(666.8, "输入有误,范围A~BmA"), valMin, valMax), 1000);
            }
            else
            {
                double tmpVal = val * 0.1;
                // This re-checks the scaled value before the cast. After the range check above, it
                // lies between 50 and 65535.
                if (tmpVal <= 0 || tmpVal > 65535)
                {
                    winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
                    return;
                }
                ushort addrVal = (ushort)(tmpVal);
                byte[] dataAry = new byte[4];
                dataAry[0] = 0xAA;
                dataAry[1] = 0xAA;
                dataAry[2] = (byte)(addrVal >> 8);
                dataAry[3] = (byte)addrVal;
                ManualRegisters_Write(0x1A, 2, AddrShow, dataAry, "放电校准");
            }
        }

        #endregion

        #region 容量参数
        //0x003F 6个寄存器 容量设置 Byte0-3：剩余容量 Byte4-7：满充容量 Byte8-11：设计容量
        //0x0032 3个寄存器 容量设置 Byte0-1：剩余容量 Byte2-3：满充容量 Byte4-5：设计容量
        private void button41_Click(object sender, EventArgs e)
        {
            // IsCap32 selects between two register layouts. The 32-bit layout is six registers at
            // 0x3F with four bytes per capacity. The 16-bit layout is three registers at 0x32 with
            // two bytes per capacity.
            if (IsCap32)
            {
                uint ulmin = 1000;
                uint ulMax = 4294967295;

                // The fields are validated in this order: design capacity, remaining capacity,
                // then full capacity. Design and full capacity must be at least 1000, while
                // remaining capacity may be 0.
                uint desUlVal = 0;
                if (!uint.TryParse((txtDesignCapi.Text ?? ""), out desUlVal) || desUlVal < ulmin || desUlVal > ulMax)
                {
                    winBase.WaitingShowThenClose(ImgType.Warning, label44.Text + " " + string.Format(LanPg.GetTextById(666.8, "输入有误,范围A~BmAH"), ulmin, ulMax), 1000);
                    return;
                }
                else
                {
                    // Each capacity is divided by ten before encoding. For example, a design
                    // capacity of 100000 becomes 10000, sent as 00 00 27 10.
                    double desDbVal = desUlVal * 0.1;
                    ulmin = 0;
                    ulMax = 4294967295;

                    uint reUlVal = 0;
                    if (!uint.TryParse(txtRemainCapi.Text ?? "", out reUlVal) || reUlVal < ulmin || reUlVal > ulMax)
                    {
                        // Invalid remaining capacity shows the warning, and the else branch is
                        // skipped, so nothing is written.
                        winBase.WaitingShowThenClose(ImgType.Warning, label132.Text + " " + string.Format(LanPg.GetTextById(666.8, "输入有误,范围A~BmAH"), ulmin, ulMax), 1000);
                    }
                    else
                    {
                        double reDbVal = reUlVal * 0.1;
                        ulmin = 1000;
                        ulMax = 4294967295;

                        uint fullUlVal = 0;
                        if (!uint.TryParse(txtFullCapi.Text ?? "", out fullUlVal) || fullUlVal < ulmin || fullUlVal > ulMax)
                        {
                            winBase.WaitingShowThenClose(ImgType.Warning, lblFullCapi.Text + " " + string.Format(LanPg.GetTextById(666.8, "输入有误,范围A~BmAH"), ulmin, ulMax), 1000);
                            return;
                        }
                        else
                        {
                            double fullDbVal = fullUlVal * 0.1;
                            uint reData = (uint)(reDbVal);
                            uint fullData = (uint)(fullDbVal);
                            uint desData = (uint)(desDbVal);
                            // The 12 bytes hold remaining, full and design capacity in that order,
                            // each big-endian. This order differs from the order in which they
                            // were validated.
                            byte[] dataAry = new byte[6 * 2];
                            dataAry[0] = (byte)(reData >> 24);
                            dataAry[1] = (byte)(reData >> 16);
                            dataAry[2] = (byte)(reData >> 8);
                            dataAry[3] = (byte)reData;
                            dataAry[4] = (byte)(fullData >> 24);
                            dataAry[5] = (byte)(fullData >> 16);
                            dataAry[6] = (byte)(fullData >> 8);
                            dataAry[7] = (byte)fullData;

                            dataAry[8] = (byte)(desData >> 24);
                            dataAry[9] = (byte)(desData >> 16);
                            dataAry[10] = (byte)(desData >> 8);
                            dataAry[11] = (byte)desData;
                            ManualRegisters_Write(0x003F, 6, AddrShow, dataAry, "容量设置");
                        }
                    }
                }
            }
            else
            {
                // In the 16-bit layout the upper limit is 655350, so each value divided by ten
                // fits in a ushort.
                int ulmin = 1000;
                int ulMax = 655350;

                int desUlVal = 0;
                if (!int.TryParse((txtDesignCapi.Text ?? ""), out desUlVal) || desUlVal < ulmin || desUlVal > ulMax)
                {
                    winBase.WaitingShowThenClose(ImgType.Warning, label44.Text + " " + string.Format(LanPg.GetTextById(666.8, "输入有误,范围A~BmAH"), ulmin, ulMax), 1000);
                    return;
                }
                else
                {
                    double desDbVal = desUlVal * 0.1;

                    ulmin = 0;
                    ulMax = 655350;

                    int reUlVal = 0;
                    if (!int.TryParse(txtRemainCapi.Text ?? "", out reUlVal) || reUlVal < ulmin || reUlVal > ulMax)
                    {
                        winBase.WaitingShowThenClose(ImgType.Warning, label132.Text + " " + string.Format(LanPg.GetTextById(666.8, "输入有误,范围A~BmAH"), ulmin, ulMax), 1000);
                    }
                    else
                    {
                        double reDbVal = reUlVal * 0.1;

                        ulmin = 1000;
                        ulMax = 655350;

                        int fullUlVal = 0;
                        if (!int.TryParse(txtFullCapi.Text ?? "", out fullUlVal) || fullUlVal < ulmin || fullUlVal > ulMax)
                        {
                            winBase.WaitingShowThenClose(ImgType.Warning, lblFullCapi.Text + " " + string.Format(LanPg.GetTextById(666.8, "输入有误,范围A~BmAH"), ulmin, ulMax), 1000);
                            return;
                        }
                        else
                        {
                            double fullDbVal = fullUlVal * 0.1;
                            ushort reData = (ushort)(reDbVal);
                            ushort fullData = (ushort)(fullDbVal);
                            ushort desData = (ushort)(desDbVal);
                            // The 6 bytes hold remaining, full and design capacity, in that order,
                            // as 16-bit big-endian words.
                            byte[] dataAry = new byte[6];
                            dataAry[0] = (byte)(reData >> 8);
                            dataAry[1] = (byte)reData;
                            dataAry[2] = (byte)(fullData >> 8);
                            dataAry[3] = (byte)fullData;
                            dataAry[4] = (byte)(desData >> 8);
                            dataAry[5] = (byte)desData;
                            ManualRegisters_Write(0x32, 3, AddrShow, dataAry, "容量设置");
                        }
                    }
                }
            }
        }

        private void btn_ReadBatteryCapacity_Click(object sender, EventArgs e)
        {
            // Reads six registers at 250 when IsCap32 is set, otherwise three registers at 132.
            if (IsCap32)
            {
                ManualRegisters_Read(250, 6, AddrShow);
            }
            else
            {
                ManualRegisters_Read(132, 3, AddrShow);
            }
        }

        private void btnStartCurrentSet_Click(object sender, EventArgs e)
        {
            // A selection is required, and the selected item's text must parse as a number.
            if (cmbxLimitCurrStart.SelectedIndex < 0)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(140, "请选择一个值"), 1000);
                return;
            }

            double tmpVal;
            if (!double.TryParse(cmbxLimitCurrStart.SelectedItem?.ToString() ?? "", out tmpVal))
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
                return;
            }
            // Scaled by ten and truncated, so "5" is sent as 50 (0x0032) after the 0xAAAA key to
            // register 0x1E.
            tmpVal *= 10;
            ushort addrVal = (ushort)(tmpVal);
            byte[] dataAry = new byte[4];
            dataAry[0] = 0xAA;
            dataAry[1] = 0xAA;
            dataAry[2] = (byte)(addrVal >> 8);
            dataAry[3] = (byte)addrVal;
            ManualRegisters_Write(0x1E, 2, AddrShow, dataAry, "限流启动电流");
        }

        //0x0018
        private void button36_Click(object sender, EventArgs e)
        {
            // Sends the key 0xAAAA with a zero value to register 0x18, the same register that
            // charge calibration writes.
            byte[] dataAry = new byte[4];
            dataAry[0] = 0xAA;
            dataAry[1] = 0xAA;
            dataAry[2] = 0x00;
            dataAry[3] = 0x00;
            ManualRegisters_Write(0x18, 2, AddrShow, dataAry, "充电校准复位");
        }

        //0x001A
        private void btnDischarCurrReset_Click(object sender, EventArgs e)
        {
            // Zero-value write after the key, to the discharge calibration register 0x1A.
            byte[] dataAry = new byte[4];
            dataAry[0] = 0xAA;
            dataAry[1] = 0xAA;
            dataAry[2] = 0x00;
            dataAry[3] = 0x00;
            ManualRegisters_Write(0x1A, 2, AddrShow, dataAry, "放电校准复位");
        }

        //0x001C
        private void btnZeroCurrReset_Click(object sender, EventArgs e)
        {
            // Zero-value write after the key, to the zero-current register 0x1C.
            byte[] dataAry = new byte[4];
            dataAry[0] = 0xAA;
            dataAry[1] = 0xAA;
            dataAry[2] = 0x00;
            dataAry[3] = 0x00;
            ManualRegisters_Write(0x1C, 2, AddrShow, dataAry, "零点电流复位");
        }

        private void btnZeroCurrCali_Click(object sender, EventArgs e)
        {
            // The zero-current value is sent raw, with no scaling. Any whole number from 0 to
            // 65535 is accepted.
            ushort val;
            if (!ushort.TryParse(txtZeroCurr.Text, out val))
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
            }
            else
            {
                byte[] dataAry = new byte[4];
                dataAry[0] = 0xAA;
                dataAry[1] = 0xAA;
                dataAry[2] = (byte)(val >> 8);
                dataAry[3] = (byte)val;
                ManualRegisters_Write(0x1C, 2, AddrShow, dataAry, "零点电流校准");
            }
        }

        //0x20
        private void btnCycle_Click(object sender, EventArgs e)
        {
            ushort val;
            // The control's decimal value goes through its text form. A fractional, negative or
            // over-65535 value fails the ushort parse and shows the input error.
            if (!ushort.TryParse(numericUpDown2.Value.ToString(), out val))
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
            }
            else
            {
                byte[] dataAry = new byte[4];
                dataAry[0] = 0xAA;
                dataAry[1] = 0xAA;
                dataAry[2] = (byte)(val >> 8);
                dataAry[3] = (byte)val;
                ManualRegisters_Write(0x20, 2, AddrShow, dataAry, "循环次数");
            }
        }

        #endregion

        #region 串数
        //0x0008 2Bytes   测试模式 0xAAAA 为进入测试模式
        //0x22 2Bytes [2,2] 串数 Byte 0：高串数 Byte 1：低串数
        //0xE6 10Bytes [10,10]   BMS序列号
        //0xF0 10Bytes [10,10]   PACK序列号
        #endregion

        private void btnIntoTestModel_Click(object sender, EventArgs e)
        {
            // A single register holding 0xAAAA is written to address 8, with no separate value
            // word.
            byte[] dataAry = new byte[] { 0xAA, 0xAA };
            ManualRegisters_Write(8, 1, AddrShow, dataAry, "进入测试模式");
        }

        private void btnBmsSnRead_Click(object sender, EventArgs e)
        {
            // Reads back the 10 BMS serial number registers at 230, the same block that
            // btnWriteSn_Click writes.
            ManualRegisters_Read(230, 10, AddrShow);
        }

        private void btnBmsSnClear_Click(object sender, EventArgs e)
        {
            // Clears only the box. Nothing is sent to the device.
            txtSN.Text = "";
            txtSN.Focus();
        }

        private void btnPksnClear_Click(object sender, EventArgs e)
        {
            txtPkSn.Text = "";
            txtPkSn.Focus();
        }

        private void cmbxBmsSn_SelectedIndexChanged(object sender, EventArgs e)
        {
            int snCount;
            // If the selected item is missing or not numeric, TryParse leaves snCount at 0, and
            // that 0 is what MaxLength is set to.
            int.TryParse(cmbxBmsSn.SelectedItem?.ToString() ?? "", out snCount);
            txtSN.MaxLength = snCount;
        }

        private void cmbxPksn_SelectedIndexChanged(object sender, EventArgs e)
        {
            int snCount;
            int.TryParse(cmbxPksn.SelectedItem?.ToString() ?? "", out snCount);
            txtPkSn.MaxLength = snCount;
        }

        private void txtSN_TextChanged(object sender, EventArgs e)
        {
            // Cuts pasted or typed text back to 20 characters. Assigning Text raises this handler
            // again, but the length is then 20, so it does not loop.
            if (txtSN.Text.Length > 20)
            {
                txtSN.Text = txtSN.Text.Substring(0, 20);
                PubicMethod.MessageBox(this, LanPg.GetTextById(505));
            }
        }

        private void txtPkSn_TextChanged(object sender, EventArgs e)
        {
            // Same 20-character cap for the pack serial number box, again safe from re-entry after
            // the cut.
            if (txtPkSn.Text.Length > 20)
            {
                txtPkSn.Text = txtPkSn.Text.Substring(0, 20);
                PubicMethod.MessageBox(this, LanPg.GetTextById(505));
            }
        }

        private void btnCellCount_Click(object sender, EventArgs e)
        {
            // Both cell-count boxes need a selection before parsing. Their items are only the
            // numbers added in cmbxChipCount_SelectedIndexChanged.
            if (cmbxShi.SelectedItem == null)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, label45.Text + "  " + LanPg.GetTextById(140, "高串数 请选择一个值"), 1000);
                return;
            }
            if (cmbxSlw.SelectedItem == null)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, label123.Text + "  " + LanPg.GetTextById(140, "低串数 请选择一个值"), 1000);
                return;
            }
            byte shi, slw;
            // The high count goes in the first data byte after the key and the low count in the
            // second. For example, 8 and 16 are sent as AA AA 08 10.
            shi = byte.Parse(cmbxShi.SelectedItem?.ToString() ?? "");
            slw = byte.Parse(cmbxSlw.SelectedItem?.ToString() ?? "");
            byte[] data = new byte[4];
            data[0] = 0xAA;
            data[1] = 0xAA;
            data[2] = shi;
            data[3] = slw;
            ManualRegisters_Write(0x22, 2, AddrShow, data, "串数设置");
        }

        private void cmbxChipCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means one chip. In that case the high count is fixed at "0" and the box is
            // locked, so btnCellCount_Click always finds a selection.
            int bmsCount = cmbxChipCount.SelectedIndex + 1;
            if (bmsCount == 1)
            {
                cmbxShi.Items.Clear();
                cmbxShi.Items.Add("0");
                cmbxShi.SelectedIndex = 0;
                cmbxShi.Enabled = false;
                return;
            }
            else
            {
                cmbxShi.Items.Clear();
                // With more than one chip, the high count may be 5 to 16.
                for (int i = 5; i <= 16; i++)
                {
                    cmbxShi.Items.Add(i.ToString());
                }
                // The selection is cleared, so btnCellCount_Click refuses to write until the
                // operator picks a new high count.
                cmbxShi.SelectedIndex = -1;
                cmbxShi.Enabled = true;
            }
        }
    }
}
