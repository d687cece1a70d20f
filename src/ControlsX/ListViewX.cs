/*
 * ListView that paints through an off-screen buffer, so redrawing many rows does not flicker.
 */
using System.Windows.Forms;

namespace ControlsX
{
    /// <summary>
    /// 双缓冲的 ListView，大量行刷新时不闪烁
    /// </summary>
    public class ListViewX : ListView
    {
        public ListViewX()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
