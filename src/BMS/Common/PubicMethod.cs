/*
 * Builds the display text, byte transforms and UI plumbing used by the battery-management screens.
 * FaultMsg, WarningMsg and ProtectionMsg test status-register bytes bit by bit with the shared
 * BitDic masks and join one LanPg.GetTextById text per set bit into a comma-separated string.
 * JiaMi/JieMi, GetCHKSUM and GetCRC16_Calc work on raw byte arrays. Most control setters check
 * InvokeRequired and, when called off the control's thread, re-invoke themselves synchronously
 * through a private delegate of matching signature before touching the control. The Panel_*
 * handlers draw borders for Paint events, and MessageBox/AskBox show modal dialogs owned by a
 * given form.
 */
using ControlsX;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BMS.Entity;

namespace BMS.Common
{
    /// <summary>
    /// 公共函数类
    /// </summary>
    public static class PubicMethod
    {
        /// <summary>
        /// 数据库使用的锁
        /// </summary>
        public static object DatabaseLock = new object();
        /// <summary>
        /// 当前登录的用户信息
        /// </summary>
        public static User UserInfo = new User();

        /// <summary>
        /// Excel最大行数
        /// </summary>
        public const int SheetMaxRowCount = 100050;

        /// <summary>
        /// 美式英语区域格式
        /// </summary>
        public static System.Globalization.CultureInfo FormatAsUS = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// 使控件双缓冲
        /// </summary>
        /// <param name="pnl"></param>
        public static void PanelSet(TableLayoutPanel pnl)
        {
            //使控件双缓冲           
            pnl.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(pnl, true, null);
        }

        /// <summary>
        /// 获取故障展示信息
        /// </summary>
        /// <param name="Register_139_F_Hig"></param>
        /// <param name="Register_139_F_Low"></param>
        /// <returns></returns>
        public static string FaultMsg(byte Register_139_F_Hig, byte Register_139_F_Low)
        {
            // Each set bit appends its text plus a comma, low byte first, then high byte, in bit
            // order. For example, low 0x03 and high 0x80 give the charge MOS, discharge MOS and
            // heating film texts in that order.
            string faultMsg = "";
            //Bit0 充电MOS故障          
            if ((Register_139_F_Low & BitDic[0]) == BitDic[0])
            {
                faultMsg += LanPg.GetTextById(165, "充电MOS故障", null) + ",";
            }
            //Bit1 放电MOS故障
            if ((Register_139_F_Low & BitDic[1]) == BitDic[1])
            {
                faultMsg += LanPg.GetTextById(166, "放电MOS故障", null) + ",";
            }
            //Bit2 NTC故障
            if ((Register_139_F_Low & BitDic[2]) == BitDic[2])
            {
                faultMsg += LanPg.GetTextById(167, "NTC故障", null) + ",";
            }
            //Bit3 未定义
            if ((Register_139_F_Low & BitDic[3]) == BitDic[3])
            {
            }
            //Bit4 电芯故障1
            if ((Register_139_F_Low & BitDic[4]) == BitDic[4])
            {
                // The empty blocks for low-byte bits 3 and 6 add nothing here. Bit 3 of this same
                // register byte is reported as a protection by ProtectionMsg instead.
                faultMsg += LanPg.GetTextById(167.1, "电芯故障", null) + ",";
            }
            //Bit5 采样故障
            if ((Register_139_F_Low & BitDic[5]) == BitDic[5])
            {
                faultMsg += LanPg.GetTextById(169, "采样故障", null) + ",";
            }
            //Bit6 未定义
            if ((Register_139_F_Low & BitDic[6]) == BitDic[6])
            {
            }
            //Bit7 限流检测故障
            if ((Register_139_F_Low & BitDic[7]) == BitDic[7])
            {
                faultMsg += LanPg.GetTextById(171, "限流故障", null) + ",";
            }
            //Bit0  ……….. BMS 内部 DC 电源故障
            if ((Register_139_F_Hig & BitDic[0]) == BitDic[0])
            {
                // Of the high byte only bits 0 and 7 are tested, so bits 1 to 6 never add text to
                // the fault string.
                faultMsg += LanPg.GetTextById(651, "BMS 内部 DC 电源故障", null) + ",";
            }
            //Bit7  ………… 加热膜故障
            if ((Register_139_F_Hig & BitDic[7]) == BitDic[7])
            {
                faultMsg += LanPg.GetTextById(658, "加热膜故障", null) + ",";
            }
            // A single Replace pass is not enough, because replacement does not overlap: ",,,"
            // becomes ",," after one pass. The loop runs until no doubled comma remains.
            while (faultMsg.Contains(",,"))
            {
                faultMsg = faultMsg.Replace(",,", ",");
            }
            // Drops the comma that follows the last appended entry.
            faultMsg = faultMsg.TrimEnd(',');
            // When no tested bit is set, the result is the text for id 659 rather than an empty
            // string, so callers always get something to display.
            faultMsg = string.IsNullOrEmpty(faultMsg) ? LanPg.GetTextById(659, "无", null) : faultMsg;
            return faultMsg;
        }

        /// <summary>
        /// 报警提示信息
        /// </summary>
        /// <param name="Register_136_Low"></param>
        /// <param name="Register_137_W_Hig"></param>
        /// <param name="Register_137_W_Low"></param>
        /// <returns></returns>
        public static string WarningMsg(byte Register_136_Low, byte Register_137_W_Hig, byte Register_137_W_Low)
        {
            // Bit 1 of the register 136 low byte is checked first, so its text leads the list. Bit
            // 0 of that byte belongs to ProtectionMsg.
            string warningMsg = "";
            if ((Register_136_Low & BitDic[1]) == BitDic[1])
                warningMsg += LanPg.GetTextById(164.4, "灭火器告警", null) + ",";
            //Bit0 单体高压告警
            if ((Register_137_W_Low & BitDic[0]) == BitDic[0])
            {
                // Low-byte bits 0 to 6 each add one warning. Bit 7 has an empty block and adds
                // nothing.
                warningMsg += LanPg.GetTextById(159, "单体高压告警", null) + ",";
            }
            //Bit1 单体低压告警
            if ((Register_137_W_Low & BitDic[1]) == BitDic[1])
            {
                warningMsg += LanPg.GetTextById(160, "单体低压告警", null) + ",";
            }
            //Bit2 总压高压告警
            if ((Register_137_W_Low & BitDic[2]) == BitDic[2])
            {
                warningMsg += LanPg.GetTextById(161, "总压高压告警", null) + ",";
            }
            //Bit3 总压低压告警
            if ((Register_137_W_Low & BitDic[3]) == BitDic[3])
            {
                warningMsg += LanPg.GetTextById(162, "总压低压告警", null) + ",";
            }
            //Bit4 充电过流告警
            if ((Register_137_W_Low & BitDic[4]) == BitDic[4])
            {
                warningMsg += LanPg.GetTextById(164, "充电过流告警", null) + ",";
            }
            //Bit5 放电过流告警
            if ((Register_137_W_Low & BitDic[5]) == BitDic[5])
            {
                warningMsg += LanPg.GetTextById(164.1, "放电过流告警", null) + ",";
            }
            //Bit6 压差告警
            if ((Register_137_W_Low & BitDic[6]) == BitDic[6])
            {
                warningMsg += LanPg.GetTextById(164.2, "压差告警", null) + ",";
            }
            //Bit7 未定义
            if ((Register_137_W_Low & BitDic[7]) == BitDic[7])
            {
            }

            //Bit0 充电高温告警
            if ((Register_137_W_Hig & BitDic[0]) == BitDic[0])
            {
                // All eight high-byte bits carry a warning, appended after the low-byte entries.
                warningMsg += LanPg.GetTextById(164.5, "充电高温告警", null) + ",";
            }
            //Bit1 放电高温告警
            if ((Register_137_W_Hig & BitDic[1]) == BitDic[1])
            {
                warningMsg += LanPg.GetTextById(164.6, "放电高温告警", null) + ",";
            }
            //Bit2 充电低温告警
            if ((Register_137_W_Hig & BitDic[2]) == BitDic[2])
            {
                warningMsg += LanPg.GetTextById(164.7, "充电低温告警", null) + ",";
            }
            //Bit3 放电低温告警
            if ((Register_137_W_Hig & BitDic[3]) == BitDic[3])
            {
                warningMsg += LanPg.GetTextById(164.8, "放电低温告警", null) + ",";
            }
            //Bit4 环境高温告警
            if ((Register_137_W_Hig & BitDic[4]) == BitDic[4])
            {
                warningMsg += LanPg.GetTextById(164.9, "环境高温告警", null) + ",";
            }
            //Bit5 环境低温警告
            if ((Register_137_W_Hig & BitDic[5]) == BitDic[5])
            {
                warningMsg += LanPg.GetTextById(164.11, "环境低温告警", null) + ",";
            }
            //Bit6 MOS高温告警
            if ((Register_137_W_Hig & BitDic[6]) == BitDic[6])
            {
                warningMsg += LanPg.GetTextById(164.12, "MOS高温告警", null) + ",";
            }
            //Bit7 SOC低告警
            if ((Register_137_W_Hig & BitDic[7]) == BitDic[7])
            {
                warningMsg += LanPg.GetTextById(164.13, "SOC低告警", null) + ",";
            }
            // Same normalisation as in FaultMsg: collapse doubled commas, trim the trailing one,
            // and fall back to text id 659 when nothing was added.
            while (warningMsg.Contains(",,"))
            {
                warningMsg = warningMsg.Replace(",,", ",");
            }
            warningMsg = warningMsg.TrimEnd(',');
            warningMsg = string.IsNullOrEmpty(warningMsg) ? LanPg.GetTextById(659, "无", null) : warningMsg;
            return warningMsg;
        }

        /// <summary>
        /// 保护提示信息
        /// </summary>
        /// <param name="SystemStatusByte_Lw"></param>
        /// <param name="Register_136_Low"></param>
        /// <param name="Register_139_F_Low"></param>
        /// <param name="Register_138_P_Hig"></param>
        /// <param name="Register_138_P_Low"></param>
        /// <returns></returns>
        public static string ProtectionMsg(byte SystemStatusByte_Lw, byte Register_136_Low, byte Register_139_F_Low, byte Register_138_P_Hig, byte Register_138_P_Low)
        {
            // Texts are gathered from four inputs in a fixed order: register 136 bit 0, register
            // 139 fault-low bit 3, then register 138 low bits 0 to 7 and high bits 0 to 7.
            string protectionMsg = "";

            if ((Register_136_Low & BitDic[0]) == BitDic[0])
                protectionMsg += LanPg.GetTextById(158.3, "防盗保护", null) + ",";

            // This is the same register byte FaultMsg receives. Bit 3 is left out there and
            // reported here as a protection.
            if ((Register_139_F_Low & BitDic[3]) == BitDic[3])
                protectionMsg += LanPg.GetTextById(168, "压差保护", null) + ",";
            //Bit0 单体过压保护
            if ((Register_138_P_Low & BitDic[0]) == BitDic[0])
            {
                protectionMsg += LanPg.GetTextById(152, "单体过压保护", null) + ",";
            }
            //Bit1 单体过放保护
            if ((Register_138_P_Low & BitDic[1]) == BitDic[1])
            {
                protectionMsg += LanPg.GetTextById(153, "单体过放保护", null) + ",";
            }
            //Bit2 总体过压保护
            if ((Register_138_P_Low & BitDic[2]) == BitDic[2])
            {
                protectionMsg += LanPg.GetTextById(154, "总体过压保护", null) + ",";
            }
            //Bit3 总体过放保护
            if ((Register_138_P_Low & BitDic[3]) == BitDic[3])
            {
                protectionMsg += LanPg.GetTextById(155, "总体过放保护", null) + ",";
            }
            //Bit4 充电过流保护
            if ((Register_138_P_Low & BitDic[4]) == BitDic[4])
            {
                protectionMsg += LanPg.GetTextById(156, "充电过流保护", null) + ",";
            }
            //Bit5 放电过流保护
            if ((Register_138_P_Low & BitDic[5]) == BitDic[5])
            {
                protectionMsg += LanPg.GetTextById(157, "放电过流保护", null) + ",";
            }
            //Bit6 短路保护
            if ((Register_138_P_Low & BitDic[6]) == BitDic[6])
            {
                //Bit4 充电器接入的状态
                if ((SystemStatusByte_Lw & BitDic[4]) == BitDic[4])
                {
                    // Low-byte bit 6 yields one of two texts depending on bit 4 of
                    // SystemStatusByte_Lw. P_Low 0x40 with status 0x10 gives the
                    // reverse-connection text, and with status 0x00 it gives the short-circuit
                    // text.
                    protectionMsg += LanPg.GetTextById(158.2, "充电器反接保护", null) + ",";
                }
                else
                {
                    protectionMsg += LanPg.GetTextById(158, "短路保护", null) + ",";
                }
            }
            //Bit7 充电器高压
            if ((Register_138_P_Low & BitDic[7]) == BitDic[7])
            {
                protectionMsg += LanPg.GetTextById(158.1, "充电器高压", null) + ",";
            }
            //Bit0 充电过温保护
            if ((Register_138_P_Hig & BitDic[0]) == BitDic[0])
            {
                // Each of the eight high-byte bits adds one protection text after all low-byte
                // entries.
                protectionMsg += LanPg.GetTextById(171.5, "充电过温保护", null) + ",";
            }
            //Bit1 放电过温保护
            if ((Register_138_P_Hig & BitDic[1]) == BitDic[1])
            {
                protectionMsg += LanPg.GetTextById(171.4, "放电过温保护", null) + ",";
            }
            //Bit2 充电低温保护
            if ((Register_138_P_Hig & BitDic[2]) == BitDic[2])
            {
                protectionMsg += LanPg.GetTextById(171.3, "充电低温保护", null) + ",";
            }
            //Bit3 放电低温保护
            if ((Register_138_P_Hig & BitDic[3]) == BitDic[3])
            {
                protectionMsg += LanPg.GetTextById(171.2, "放电低温保护", null) + ",";
            }
            //Bit4 环境高温保护
            if ((Register_138_P_Hig & BitDic[4]) == BitDic[4])
            {
                protectionMsg += LanPg.GetTextById(172, "环境高温保护", null) + ",";
            }
            //Bit5 环境低温保护
            if ((Register_138_P_Hig & BitDic[5]) == BitDic[5])
            {
                protectionMsg += LanPg.GetTextById(173, "环境低温保护", null) + ",";
            }
            //Bit6 MOS高温保护
            if ((Register_138_P_Hig & BitDic[6]) == BitDic[6])
            {
                protectionMsg += LanPg.GetTextById(171.1, "MOS高温保护", null) + ",";
            }
            //Bit7 满充保护
            if ((Register_138_P_Hig & BitDic[7]) == BitDic[7])
            {
                protectionMsg += LanPg.GetTextById(171.6, "满充保护", null) + ",";
            }
            // Same normalisation and id 659 fallback as the other two message builders.
            while (protectionMsg.Contains(",,"))
            {
                protectionMsg = protectionMsg.Replace(",,", ",");
            }
            protectionMsg = protectionMsg.TrimEnd(',');
            protectionMsg = string.IsNullOrEmpty(protectionMsg) ? LanPg.GetTextById(659, "无", null) : protectionMsg;
            return protectionMsg;
        }

        /// <summary>
        /// BMS加密
        /// </summary>
        /// <param name="INp"></param>
        /// <param name="u16Skey"></param>
        /// <returns></returns>
        public static List<byte> JiaMi(byte[] INp, ushort u16Skey)
        {
            // Transforms each byte independently into a new list of equal length: XOR with a key
            // byte, swap the two nibbles, then invert all bits. JieMi applies the inverse steps in
            // reverse order.
            List<byte> lst = new List<byte>();
            byte key1, key2, key3, OUTp;

            uint i = 0;

            // Key derivation worked through: key 0x1234 gives key2 = 0x12, key3 = the low byte of
            // ~0x1234 = 0xCB, and key1 = 0x12 ^ 0xCB = 0xD9. Only key1 is used per byte.
            key2 = (byte)(u16Skey >> 8);
            key3 = (byte)(~u16Skey);

            key1 = (byte)(key2 ^ key3);

            for (i = 0; i < INp.Length; i++)
            {
                OUTp = (byte)(INp[i] ^ key1);
                // The shifts are done in int. The right shift holds the high nibble in bits 0-3,
                // and the byte cast keeps only the old low nibble in bits 4-7 of the left shift.
                // Because the parts do not overlap, adding them is a nibble swap: 0xD9 becomes
                // 0x9D.
                OUTp = (byte)((OUTp >> 4) + (OUTp << 4));
                // Continuing the example with key 0x1234, input byte 0x00 becomes 0xD9 after XOR,
                // 0x9D after the swap and 0x62 after inversion.
                lst.Add((byte)(~OUTp));
            }

            return lst;
        }

        /// <summary>
        /// BMS解密
        /// </summary>
        /// <param name="INp"></param>
        /// <param name="u16Skey"></param>
        /// <returns></returns>
        public static List<byte> JieMi(byte[] INp, ushort u16Skey)
        {
            // Reverses JiaMi with the same key1 derivation. Inversion, the nibble swap and XOR are
            // each their own inverse, so undoing them in reverse order restores the input.
            List<byte> lst = new List<byte>();
            byte key1, key2, key3, OUTp;

            uint i = 0;

            key2 = (byte)(u16Skey >> 8);
            key3 = (byte)(~u16Skey);

            key1 = (byte)(key2 ^ key3);

            for (i = 0; i < INp.Length; i++)
            {
                // Worked example with key 0x1234 (key1 = 0xD9): 0x62 inverts to 0x9D, swaps to
                // 0xD9 and XORs to 0x00, the byte JiaMi started from.
                OUTp = (byte)~INp[i];
                OUTp = (byte)((OUTp >> 4) + (OUTp << 4));
                lst.Add((byte)(OUTp ^ key1));
            }

            return lst;
        }

        /// <summary>
        /// 保存App的配置信息
        /// </summary>
        /// <param name="appSettingsKey"></param>
        /// <param name="val"></param>
        public static void SaveAppSetting(string appSettingsKey, string val)
        {
            try
            {
                // Opens the configuration file that belongs to the running executable, not a
                // per-user file.
                string exePath = Application.ExecutablePath;
                Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
                // The key must already exist in appSettings. A missing key yields null here, and
                // the resulting exception is swallowed below, so nothing is saved and the caller
                // is not told.
                config.AppSettings.Settings[appSettingsKey].Value = val;
                config.Save(ConfigurationSaveMode.Modified);
                // Without this refresh, later ConfigurationManager.AppSettings reads in this
                // process would keep returning the cached old value.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 对象之间的拷贝
        /// </summary>
        /// <param name="fromObj"></param>
        /// <param name="toObj"></param>
        /// <returns></returns>
        public static object Copy(object fromObj, object toObj)
        {
            // Copies by property name from one object to another, which may be of a different
            // type. Reflection exceptions, such as a mismatched property type or a destination
            // property without a setter, propagate to the caller.
            Type type = fromObj.GetType();
            //得到对象fromObj的所有属性   
            PropertyInfo[] proInfo = type.GetProperties();
            Type typeTo = toObj.GetType();
            PropertyInfo[] proInfoTo = typeTo.GetProperties();
            foreach (PropertyInfo p in proInfo)
            {
                //不可写的属性不复制     
                if (!p.CanWrite)
                {
                    // Source properties without a setter are skipped even if they are readable, so
                    // computed or read-only values are never copied.
                    continue;
                }
                //获取对象fromObj某一属性的值      
                object value = p.GetValue(fromObj, null);
                foreach (PropertyInfo pTo in proInfoTo)
                {
                    // Matching is by exact, case-sensitive name only. No type check is done before
                    // SetValue.
                    if (pTo.Name == p.Name)
                    {
                        pTo.SetValue(toObj, value, null);//为某一属性赋值
                    }
                }
            }
            // Returns the same toObj instance that was passed in, now modified, not a new object.
            return toObj;
        }


        /// <summary>
        /// 计算校验和
        /// </summary>
        /// <param name="buff"></param>
        /// <returns></returns>
        public static byte GetCHKSUM(byte[] buff)
        {
            // XOR of every byte except the last, which is the position the checksum itself is
            // expected to occupy. For example, {0x01, 0x02, 0x04, x} gives 0x07.
            byte sum = 0;
            // With an empty or one-byte buffer the loop never runs and the result is 0.
            for (int i = 0; i < (buff.Length - 1); i++)
            {
                sum ^= buff[i];
            }
            return sum;
        }

        /// <summary>
        /// ListView初始化
        /// </summary>
        /// <param name="lvw"></param>
        public static void ListviewInit(ListViewX lvw)
        {
            // Sets the list to a fixed, single-selection details view with grid lines and
            // non-clickable headers. Columns are not added here.
            lvw.Dock = DockStyle.Fill;
            lvw.AutoArrange = false;
            lvw.AllowColumnReorder = false;
            lvw.FullRowSelect = true;
            lvw.GridLines = true;
            lvw.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvw.MultiSelect = false;
            lvw.TabIndex = 0;
            lvw.UseCompatibleStateImageBehavior = false;
            lvw.View = View.Details;
            lvw.HideSelection = false;
        }

        /// <summary>
        /// 根据错误码获取错误信息
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static string GetMsgByErrorCode(this byte? errorCode)
        {
            string msg = "";

            // null and 0x00 both yield an empty string. 0x06 and 0x07 share one text.
            switch (errorCode)
            {
                case null:
                case 0x00:
                    break;
                case 0x01:
                    msg = LanPg.GetTextById(661.1, "功能码错误", null);
                    break;
                case 0x02:
                    msg = LanPg.GetTextById(661.2, "寄存器地址错误", null);
                    break;
                case 0x03:
                    msg = LanPg.GetTextById(661.3, "无效数据", null);
                    break;
                case 0x04:
                    msg = LanPg.GetTextById(661.4, "校验码错误", null);
                    break;
                case 0x05:
                    msg = LanPg.GetTextById(661.5, "写入命令无效", null);
                    break;
                case 0x06:
                case 0x07:
                    msg = LanPg.GetTextById(661.6, "无效记录序号", null);
                    break;
                default:
                    // Any other code is placed in the format text as a decimal number, so 0x1A
                    // appears as 26.
                    msg = string.Format(LanPg.GetTextById(661.7, "操作失败，返回码{0}", null),errorCode);
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Each private delegate mirrors its public method so the method can pass itself to Invoke.
        /// Invoke blocks the calling thread until the UI thread has run the call.
        /// </summary>
        private delegate void SetBattPercentCallBack(TableLayoutPanel tbpnl,double val);
        /// <summary>
        /// 设置电量百分比
        /// </summary>
        /// <param name="tbpnl"></param>
        /// <param name="val"></param>
        public static void SetBattPercent(TableLayoutPanel tbpnl,double val)
        {
            if (tbpnl.InvokeRequired)
            {
                SetBattPercentCallBack cb = new SetBattPercentCallBack(SetBattPercent);
                tbpnl.Invoke(cb, tbpnl, val);
            }
            else
            {
                // The value is truncated toward zero and then clamped to 0..100. For example, 87.9
                // gives columns 1 and 2 the widths 87% and 13%, and -5 gives 0% and 100%.
                int iVal = (int)val;
                if (iVal > 100)
                {
                    iVal = 100;
                }
                if (iVal < 0)
                {
                    iVal = 0;
                }
                int Spare = 100 - iVal;
                // The panel needs at least three column styles. Column 0 is left untouched, and
                // columns 1 and 2 together always total 100 percent.
                tbpnl.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(SizeType.Percent, iVal);
                tbpnl.ColumnStyles[2] = new System.Windows.Forms.ColumnStyle(SizeType.Percent, Spare);
            }
        }

        private delegate void SetLedNumBack(PictureBox pic,string number);
        /// <summary>
        /// 设置ledNum的值
        /// </summary>
        /// <param name="pic"></param>
        public static void SetLedNum(PictureBox pic,string number)
        {
            if (pic.InvokeRequired)
            {
                SetLedNumBack cb = new SetLedNumBack(SetLedNum);
                pic.Invoke(cb, pic, number);
            }
            else
            {
                // Only "-" and the single characters "0" to "9" change the image. Any other string
                // leaves the current image in place.
                switch (number)
                {
                    case "-":
                        pic.Image = Properties.Resources.fu;
                        break;
                    case "0":
                        pic.Image = Properties.Resources._0;
                        break;
                    case "1":
                        pic.Image = Properties.Resources._1;
                        break;
                    case "2":
                        pic.Image = Properties.Resources._2;
                        break;
                    case "3":
                        pic.Image = Properties.Resources._3;
                        break;
                    case "4":
                        pic.Image = Properties.Resources._4;
                        break;
                    case "5":
                        pic.Image = Properties.Resources._5;
                        break;
                    case "6":
                        pic.Image = Properties.Resources._6;
                        break;
                    case "7":
                        pic.Image = Properties.Resources._7;
                        break;
                    case "8":
                        pic.Image = Properties.Resources._8;
                        break;
                    case "9":
                        pic.Image = Properties.Resources._9;
                        break;
                    default:
                        break;
                }
                // The box is made visible in every case, including strings that matched no image.
                pic.Visible = true;
            }
        }


        private delegate void ListViewClearBack(ListViewX listViewNf);
        /// <summary>
        /// 清除ListView的行
        /// </summary>
        /// <param name="listViewNf"></param>
        public static void ListViewClear(this ListViewX listViewNf)
        {
            if (listViewNf.InvokeRequired)
            {
                ListViewClearBack cb = new ListViewClearBack(ListViewClear);
                listViewNf.Invoke(cb, listViewNf);
            }
            else
            {
                // Columns are removed as well as rows, so callers must add columns again before
                // adding rows.
                listViewNf.Items.Clear();
                listViewNf.Columns.Clear();
            }
        }

        private delegate void SetCtrlVisibleCallBack(Control ctrl, bool isVisible);
        /// <summary>
        /// 设置控件的是否隐藏
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="isVisible"></param>
        public static void SetCtrlVisible(this Control ctrl, bool isVisible)
        {
            if (ctrl.InvokeRequired)
            {
                SetCtrlVisibleCallBack cb = new SetCtrlVisibleCallBack(SetCtrlVisible);
                ctrl.Invoke(cb, ctrl, isVisible);
            }
            else
            {
                // Same marshal-then-set pattern as the other setters. This one is also callable as
                // an extension method on any Control.
                ctrl.Visible = isVisible;
            }
        }

        private delegate void SetControlEnabledCallback(Control ctrl, bool bl);
        /// <summary>
        /// 设置控件的是否可用
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="bl"></param>
        public static void SetControlEnabled(this Control ctrl, bool bl)
        {
            if (ctrl.InvokeRequired)
            {
                SetControlEnabledCallback cb = new SetControlEnabledCallback(SetControlEnabled);
                ctrl.Invoke(cb, ctrl, bl);
            }
            else
            {
                try
                {
                    // Any exception thrown while setting Enabled is discarded, so the call never
                    // fails on the UI thread.
                    ctrl.Enabled = bl;
                }
                catch
                {
                }
            }
        }
        private delegate void SetCtrlColorCallback(Control ctrl, Color color);
        /// <summary>
        /// 设置控件前景色,只有开和关的按钮才能使用
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="color"></param>
        public static void SetCtrlColor(Control ctrl, Color color)
        {
            if (ctrl.InvokeRequired)
            {
                SetCtrlColorCallback cb = new SetCtrlColorCallback(SetCtrlColor);
                ctrl.Invoke(cb, ctrl, color);
            }
            else
            {
                // The foreground colour is always applied. The text swap below happens only for
                // the two system colours.
                ctrl.ForeColor = color;
                try
                {
                    // Color equality also compares known-colour identity, so the caller must pass
                    // SystemColors.ControlDarkDark or SystemColors.Highlight themselves. An equal
                    // ARGB value built by hand takes neither branch. Every occurrence of the text
                    // for id 118 is replaced by the text for id 29, and the reverse applies for
                    // Highlight.
                    if (color == SystemColors.ControlDarkDark)
                    {
                        ctrl.Text = ctrl.Text.Replace(LanPg.GetTextById(118, "开", null), LanPg.GetTextById(29, "关", null));
                    }
                    else if (color == SystemColors.Highlight)
                    {
                        ctrl.Text = ctrl.Text.Replace(LanPg.GetTextById(29, "关", null), LanPg.GetTextById(118, "开", null));
                    }
                }
                finally
                {
                }
            }
        }
        private delegate void ComboBoxCallback(ComboBox comboBox, string value);
        /// <summary>
        /// 设置ComboBox的值
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="value"></param>
        public static void SetComboBox(ComboBox comboBox, string value)
        {
            if (comboBox.InvokeRequired)
            {
                ComboBoxCallback cb = new ComboBoxCallback(SetComboBox);
                comboBox.Invoke(cb, comboBox, value);
            }
            else
            {
                // The string is matched against the entries in the combo box's item list.
                comboBox.SelectedItem = value;
            }
        }
        private delegate void SetPicImgCallback(PictureBox pic, Image img);
        /// <summary>
        /// 设置PictureBox的图片
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="img"></param>
        public static void SetPicImg(PictureBox pic, Image img)
        {
            if (pic.InvokeRequired)
            {
                SetPicImgCallback cb = new SetPicImgCallback(SetPicImg);
                pic.Invoke(cb, pic, img);
            }
            else
            {
                pic.Image = img;
            }
        }

        private delegate void SetBgImgCallback(Control ctrl, Image img);
        /// <summary>
        /// 设置Control(Panel,ImageBox等)的背景图片
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="img"></param>
        public static void SetBgImg(Control ctrl, Image img)
        {
            if (ctrl.InvokeRequired)
            {
                SetBgImgCallback cb = new SetBgImgCallback(SetBgImg);
                ctrl.Invoke(cb, ctrl, img);
            }
            else
            {
                ctrl.BackgroundImage = img;
            }
        }
        /// <summary>
        /// 用于测量字符宽度的窗体
        /// </summary>
        private static readonly Form fm = new Form();

        private delegate void SetControlTextCallBack(Control ctrl,string txt);
        /// <summary>
        /// 设置控件的文字
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="txt"></param>
        public static void SetControlText(Control ctrl,string txt)
        {
            try
            {
                if (ctrl.InvokeRequired)
                {
                    SetControlTextCallBack cb = new SetControlTextCallBack(SetControlText);
                    ctrl.Invoke(cb, ctrl, txt);
                }
                else
                {
                    ctrl.Text = txt;
                }
            }
            finally
            {
            }
        }


        private delegate void SetListBoxAddCallBack(ListBox ctrl, string txt);
        /// <summary>
        /// 向ListBox控件添加一行文字
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="txt"></param>
        public static void SetListBoxAdd(ListBox ctrl, string txt)
        {
            try
            {
                if (ctrl.InvokeRequired)
                {
                    SetListBoxAddCallBack cb = new SetListBoxAddCallBack(SetListBoxAdd);
                    ctrl.Invoke(cb, ctrl, txt);
                }
                else
                {
                    // Lines that do not start with the 【 bracket are indented by six spaces, so
                    // bracketed lines stand out as headings.
                    if (!txt.StartsWith("【"))
                    {
                        txt = txt.Insert(0, "      ");
                    }
                    ctrl.Items.Add(txt);
                    // Caps the list at 2000 entries. Adding the 2001st removes the oldest.
                    if (ctrl.Items.Count > 2000)
                    {
                        ctrl.Items.RemoveAt(0);
                    }
                    // Selecting the last entry keeps the newest line scrolled into view.
                    // Exceptions from this method, including a null txt, are discarded.
                    ctrl.SelectedIndex = ctrl.Items.Count - 1;
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Shared monitor object for log writing. Every writer has to lock this same instance for
        /// the lock to order their writes.
        /// </summary>
        public static object WriteLogLock = new object();
        private delegate void RecAndSendViewRowAddCallBack(DataGridView gv, RecAndSendData ras, bool isShow);
        /// <summary>
        /// 添加接受发送到视图
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="ras"></param>
        /// <param name="isShow"></param>
        public static void RecAndSendViewRowAdd(DataGridView gv, RecAndSendData ras, bool isShow)
        {
            // Returns before any cross-thread call when display is off, so a hidden log costs no
            // UI-thread work.
            if (!isShow) return;
            if (gv.InvokeRequired)
            {
                RecAndSendViewRowAddCallBack cb = new RecAndSendViewRowAddCallBack(RecAndSendViewRowAdd);
                gv.Invoke(cb, gv, ras, isShow);
            }
            else
            {
                gv.Rows.Add(ras.TimeStr, ras.Direction, ras.DataStr);
                // Keeps at most 200 rows by dropping the oldest after each add.
                if (gv.RowCount > 200)
                {
                    gv.Rows.RemoveAt(0);
                }
                // Scrolls to and selects the newest row so the view follows incoming data.
                gv.FirstDisplayedScrollingRowIndex = gv.RowCount - 1;
                gv.Rows[gv.RowCount - 1].Selected = true;
            }
        }
        private delegate void SetUpdateProgressBarValueCallback(ProgressBarX pbx, int val);
        /// <summary>
        /// 设置进度条的值
        /// </summary>
        /// <param name="pbx"></param>
        /// <param name="val"></param>
        public static void SetUpdateProgressBarValue(ProgressBarX pbx, int val)
        {
            if (pbx.InvokeRequired)
            {
                SetUpdateProgressBarValueCallback cb = new SetUpdateProgressBarValueCallback(SetUpdateProgressBarValue);
                pbx.Invoke(cb, pbx, val);
            }
            else
            {
                pbx.Value = val;
            }
        }
        /// <summary>
        /// 获取字符宽度的

        /// </summary>
        /// <param name="str"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static int GetWordWidth(string str,Font ft)
        {
            try
            {
                // fm is a hidden form that is never shown. It exists only to supply a Graphics
                // object for measuring text.
                Graphics grap = fm.CreateGraphics();
                SizeF siz = grap.MeasureString(str, ft);
                // The measured width is widened by half and truncated. A string measuring 40.2
                // pixels returns 60.
                int width = (int)(siz.Width * 1.5);
                grap.Dispose();
                return width;
            }
            catch (Exception)
            {
                // Any failure while measuring returns a fixed width of 150.
                return 150;
            }
        }

        public static void TempList_Paint(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            // Signature matches PaintEventHandler so it can be attached to a Paint event.
            // DrawBorder takes sides in the order left, top, right, bottom, so here the left edge
            // is SlateGray and the other three are Aqua, all one pixel.
            if (ctrl != null) ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle, Color.SlateGray, 1, ButtonBorderStyle.Solid, Color.Aqua, 1, ButtonBorderStyle.Solid, Color.Aqua, 1, ButtonBorderStyle.Solid, Color.Aqua, 1, ButtonBorderStyle.Solid);
        }
        public static void Panel_Paint(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null) return;
            int width = 0;
            //类型使用了Tag属性
            if (ctrl.Tag!=null && ctrl.Tag?.ToString() == "2")
            {
                // Only a Tag whose text is exactly "2" gives a two-pixel border. Any other Tag, or
                // none, gives one pixel.
                width = 2;
            }
            else
            {
                width = 1;
            }
            // All four sides are drawn in Aqua with the same width.
            ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle, Color.Aqua, width, ButtonBorderStyle.Solid, Color.Aqua, width, ButtonBorderStyle.Solid, Color.Aqua, width, ButtonBorderStyle.Solid, Color.Aqua, width, ButtonBorderStyle.Solid);
        }
        public static void Panel_Paint_Left(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null) return;
            // Only the left edge has width 1. The top, right and bottom widths are 0, so only a
            // silver left line appears.
            ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle, Color.Silver, 1, ButtonBorderStyle.Solid, Color.DodgerBlue, 0, ButtonBorderStyle.Solid, Color.DodgerBlue, 0, ButtonBorderStyle.Solid, Color.DodgerBlue, 0, ButtonBorderStyle.Solid);
        }
        public static void Panel_Paint_blu(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null) return;
            // Four one-pixel sides in the RGB colour (33, 67, 179).
            ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle, Color.FromArgb(33, 67, 179), 1, ButtonBorderStyle.Solid, Color.FromArgb(33, 67, 179), 1, ButtonBorderStyle.Solid, Color.FromArgb(33, 67, 179), 1, ButtonBorderStyle.Solid, Color.FromArgb(33, 67, 179), 1, ButtonBorderStyle.Solid);
        }
        public static void Panel_Paint_Silver(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null) return;
            // Four one-pixel silver sides.
            ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle, Color.Silver, 1, ButtonBorderStyle.Solid, Color.Silver, 1, ButtonBorderStyle.Solid, Color.Silver, 1, ButtonBorderStyle.Solid, Color.Silver, 1, ButtonBorderStyle.Solid);
        }
        public static void Panel_Paint_Dodgerble(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null) return;
            // Four one-pixel DodgerBlue sides.
            ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle, Color.DodgerBlue, 1, ButtonBorderStyle.Solid, Color.DodgerBlue, 1, ButtonBorderStyle.Solid, Color.DodgerBlue, 1, ButtonBorderStyle.Solid, Color.DodgerBlue, 1, ButtonBorderStyle.Solid);
        }
        public static void Panel_orangeRed(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                int width = 0;
                //类型使用了Tag属性
                if (ctrl.Tag != null && ctrl.Tag?.ToString() == "2")
                {
                    width = 2;
                }
                else
                {
                    width = 1;
                }
                // Same Tag-driven width rule as Panel_Paint, drawn in RGB (234, 68, 68) on all
                // four sides.
                ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle, Color.FromArgb(234, 68, 68), width, ButtonBorderStyle.Solid, Color.FromArgb(234, 68, 68), width, ButtonBorderStyle.Solid, Color.FromArgb(234, 68, 68), width, ButtonBorderStyle.Solid, Color.FromArgb(234, 68, 68), width, ButtonBorderStyle.Solid);
            }
        }
        public static void Panel_Paint_Nobuttom(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            // The bottom side uses ButtonBorderStyle.None, so only left, top and right are drawn
            // in one-pixel silver.
            if (ctrl != null) ControlPaint.DrawBorder(e.Graphics, ctrl.ClientRectangle, Color.Silver, 1, ButtonBorderStyle.Solid, Color.Silver, 1, ButtonBorderStyle.Solid, Color.Silver, 1, ButtonBorderStyle.Solid, Color.Silver, 1, ButtonBorderStyle.None);
        }

        /*************************************************************
        *
        *      Function Name : GetCRC16_Calc
        *   函数名       : GetCRC16_Calc
        *       Description   : 参数校验，CRC校验计算代码
        *   描述       : 参数校验，CRC校验计算代码

        *      Parameters    : ptr- 数据起点指针，count- 校验的数据长度
        *   参数       : ptr- 数据起点指针，count- 校验的数据长度
        *      Returns       : crc_return
        *     
        **************************************************************/
        public static uint GetCRC16_Calc(byte[] ptr, ushort count)
        {
            int i;
            byte tmp;
            // The register starts at 0xFFFF, so a count of 0 returns 0xFFFF.
            uint CRC_Value = 0xFFFF;

            ushort[] CRC_Value_Table = new ushort[] { 0x0000, 0xCC01, 0xD801, 0x1400,
                                                        0xF001, 0x3C00, 0x2800, 0xE401,
                                                        0xA001, 0x6C00, 0x7800, 0xB401,
                                                        0x5000, 0x9C01, 0x8801, 0x4400};
            // Only the first count bytes are read. A count larger than ptr.Length throws
            // IndexOutOfRangeException.
            for (i = 0; i < count; i++)
            {
                tmp = ptr[i];
                // Each byte is processed four bits at a time, low nibble first: the low four bits
                // of (byte XOR register) pick a table entry, which is XORed with the register
                // shifted right by four.
                CRC_Value = CRC_Value_Table[(tmp ^ (CRC_Value)) & 0x0F] ^ (CRC_Value >> 4);
                tmp >>= 4;
                // After the shift, tmp holds the byte's high nibble, which goes through the same
                // lookup step.
                CRC_Value = CRC_Value_Table[(tmp ^ (CRC_Value)) & 0x0F] ^ (CRC_Value >> 4);
            }
            // Every table entry is at most 0xFFFF and the shifted register at most 0x0FFF, so the
            // result always fits in 16 bits despite the uint return type.
            return (CRC_Value);
        }

        /// <summary>
        /// Maps bit index 0..7 to its single-bit mask, 1 &lt;&lt; index, for example 4 to 0x10. Any
        /// other key throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, byte> BitDic = new Dictionary<int, byte>
        {
            {0,0x01},{1,0x02},{2,0x04},{3,0x08},{4,0x10},{5,0x20},{6,0x40},{7,0x80},
        };

        /// <summary>
        /// 自定义弹出框
        /// </summary>
        /// <param name="parentFrm"></param>
        /// <param name="msg"></param>
        /// <param name="title"></param>
        /// <returns></returns>

        private delegate Form MessageBoxCallBack(Form parentFrm, string msg, string title = null);
        /// <summary>
        /// When called off the owner's thread, the call is re-run on that thread through Invoke and
        /// the caller blocks until the dialog closes. The returned form has already been closed.
        /// </summary>
        public static Form MessageBox(Form parentFrm, string msg, string title = null)
        {
            try
            {
                if (parentFrm.InvokeRequired)
                {
                    MessageBoxCallBack cb = new MessageBoxCallBack(MessageBox);
                    return (Form)parentFrm.Invoke(cb, parentFrm, msg, title);
                }
                else
                {
                    // The message form is owned by parentFrm, so it stays above it. The title may
                    // be null.
                    FrmMsg frm = new FrmMsg();
                    frm.Owner = parentFrm;
                    frm.Title = title;
                    frm.Msg = msg;
                    // The owner is activated first so the modal dialog opens over the current
                    // window.
                    parentFrm.Activate();
                    frm.ShowDialog();
                    // A form shown with ShowDialog is hidden, not disposed, when closed, so
                    // callers can still read its state from the returned reference.
                    return frm;
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// 自定义询问窗体
        /// </summary>
        /// <param name="parentFrm"></param>
        /// <param name="msg"></param>
        /// <returns></returns>

        private delegate DialogResult AskBoxCallBack(Form parentFrm, string msg);
        public static DialogResult AskBox(Form parentFrm, string msg)
        {
            if (parentFrm.InvokeRequired)
            {
                AskBoxCallBack cb = new AskBoxCallBack(AskBox);
                // The DialogResult comes back through Invoke's object return value and is cast
                // back to DialogResult.
                return (DialogResult)parentFrm.Invoke(cb, parentFrm, msg);
            }
            else
            {
                WinForm.FrmAsk frm = new WinForm.FrmAsk();
                frm.Owner = parentFrm;
                frm.Msg = msg;
                // Returns whatever result FrmAsk closes with. The caller blocks until the user
                // answers.
                return frm.ShowDialog();
            }
        }


    }
}
