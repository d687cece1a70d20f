// Stand-in for DevComponents DotNetBar's ProgressBarX (a paid control suite that no registry serves):
// only the members the program uses. A plain control that draws its bar and, when TextVisible, its Text.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2000 }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ProgressBarX : Control
    {
        private int _value;

        public ProgressBarX()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>Filled part, 0 to 100.</summary>
        public int Value
        {
            get { return _value; }
            set { _value = value < 0 ? 0 : value > 100 ? 100 : value; Invalidate(); }
        }

        public bool TextVisible { get; set; }

        public Color ChunkColor { get; set; } = Color.LimeGreen;

        public eDotNetBarStyle Style { get; set; }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var r = ClientRectangle;
            e.Graphics.Clear(BackColor);
            using (var b = new SolidBrush(ChunkColor))
                e.Graphics.FillRectangle(b, 0, 0, r.Width * _value / 100, r.Height);
            ControlPaint.DrawBorder(e.Graphics, r, Color.Silver, ButtonBorderStyle.Solid);
            if (TextVisible)
                TextRenderer.DrawText(e.Graphics, Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
