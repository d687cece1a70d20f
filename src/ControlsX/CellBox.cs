/*
 * Tile for one battery cell. A value label fills the middle, a balance marker sits on top and a
 * public Index label at the bottom is set by the owner. Text goes through
 * PubicMethod.SetControlText, the same path other UI updates in this program use.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ControlsX
{
    /// <summary>
    /// 一节电芯：电压(mV)、均衡标记和电芯序号
    /// </summary>
    public class CellBox : UserControl
    {
        private readonly Label lblVal = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label lblBalance = new Label { Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.OrangeRed };

        /// <summary>
        /// 电芯序号
        /// </summary>
        public Label Index { get; } = new Label { Dock = DockStyle.Bottom, Height = 18, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White, BackColor = Color.FromArgb(33, 67, 179) };

        public CellBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(lblVal);
            Controls.Add(lblBalance);
            Controls.Add(Index);
            // 在创建它的（界面）线程上建句柄：隐藏的电芯稍后由定时器线程显示时，
            // InvokeRequired 要有句柄才能把调用转回界面线程
            CreateHandle();
        }

        /// <summary>
        /// 显示电压(mV)
        /// </summary>
        public void SetVal(double val)
        {
            // Rounded to whole millivolts, so 3312.6 becomes "3313".
            BMS.Common.PubicMethod.SetControlText(lblVal, val.ToString("0"));
        }

        /// <summary>
        /// 显示均衡标记（"BL" 或空）
        /// </summary>
        public void SetBalance(string text)
        {
            // Pass an empty string to clear the marker.
            BMS.Common.PubicMethod.SetControlText(lblBalance, text);
        }
    }
}
