/*
 * Plain data holders passed between the serial request code, the parameter page and the list
 * views; none of them carries behaviour of its own.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static BMS.Common.EnumObj;

namespace BMS.Entity
{
    /// <summary>
    /// 参数的取值范围（File\XML\ParamRange.xml）
    /// </summary>
    public class Param
    {
        public string TxtName { get; set; }
        /// <summary>
        /// Each bound is kept twice, as text (minStr, maxStr) and as a double (min, max).
        /// </summary>
        public string minStr { get; set; }
        public double min { get; set; }
        public string maxStr { get; set; }
        public double max { get; set; }
        /// <summary>小数位数</summary>
        public int point { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// 一个参数的标签、输入框和错误标记
    /// </summary>
    public class ParamsControls
    {
        public Label lbl { get; set; }
        public TextBox txt { get; set; }
        public Label star { get; set; }
    }

    /// <summary>
    /// 登录用户
    /// </summary>
    public class User
    {
        public UserType UserType { get; set; } = UserType.None;
    }

    /// <summary>
    /// 命令日志的一行
    /// </summary>
    public class RecAndSendData
    {
        public string TimeStr { get; set; }
        public string Direction { get; set; }
        public string DataStr { get; set; }
    }

    /// <summary>
    /// 升级应答
    /// </summary>
    public class STMEntity
    {
    }

    /// <summary>
    /// 等待显示到列表的行
    /// </summary>
    public class ListViewRows
    {
        public ListViewDataType DataType { get; set; }
        /// <summary>
        /// A public field created with the object, so callers can enqueue rows at once. Each row
        /// maps a numeric id to its text, the same shape that MonitorRecordHelper.SaveData takes.
        /// </summary>
        public Queue<Dictionary<double, string>> _rowsQue = new Queue<Dictionary<double, string>>();
    }

    /// <summary>
    /// 收到的一帧完整应答
    /// </summary>
    public class ReEntity
    {
        public string SendTime { get; set; }
        public byte Cmd { get; set; }
        public byte[] FrameBytes { get; set; }
        /// <summary>
        /// CmdType tells whether the frame answered a monitoring poll or a manual command.
        /// </summary>
        public CmdType CmdType { get; set; }
        /// <summary>
        /// Carries the request's start register so the reply frame can be mapped back to register
        /// addresses.
        /// </summary>
        public ushort RegisterStartAddress { get; set; }
    }

    /// <summary>
    /// 请求结果
    /// </summary>
    public class ResponseInfo
    {
        public RequestResult Result { get; set; }
        public byte? RecCode { get; set; }
        /// <summary>握手密钥</summary>
        public ushort K2 { get; set; }
        /// <summary>握手密文</summary>
        public byte[] s4_Bytes { get; set; }
    }
}
