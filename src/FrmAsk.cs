/*
 * Modal yes/no prompt: a centred question above two buttons whose DialogResult values close the
 * dialog, so callers read the choice from ShowDialog. Enter triggers OK and Esc triggers Cancel.
 * Closing through the caption box also yields Cancel, as it does for any modal form.
 */
using System.Drawing;
using System.Windows.Forms;
using BMS.Common;

namespace BMS.WinForm
{
    /// <summary>
    /// 询问框：确定返回 DialogResult.OK，取消返回 DialogResult.Cancel
    /// </summary>
    public class FrmAsk : Form
    {
        private readonly Label lblMsg = new Label { Name = "lblMsg", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button btnOk = new Button { Name = "btnOk", DialogResult = DialogResult.OK, Dock = DockStyle.Fill };
        private readonly Button btnCancel = new Button { Name = "btnCancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Fill };

        public FrmAsk()
        {
            Name = "FrmAsk";
            // Caption, OK and Cancel text come from the language pack; the Chinese defaults show
            // when a pack lacks those ids or none is loaded.
            Text = LanPg.GetTextById(1806, "提示");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(400, 170);
            btnOk.Text = LanPg.GetTextById(1802, "确定");
            btnCancel.Text = LanPg.GetTextById(1803, "取消");
            // Two 50% columns keep both buttons the same width however long the translated text
            // is.
            var buttons = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 36, ColumnCount = 2 };
            buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            buttons.Controls.Add(btnOk, 0, 0);
            buttons.Controls.Add(btnCancel, 1, 0);
            Controls.Add(lblMsg);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 询问的内容
        /// </summary>
        public string Msg
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }
    }
}
