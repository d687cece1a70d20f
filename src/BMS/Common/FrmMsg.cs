/*
 * Modal notice dialog that shows a centred message above a full-width OK button. The caption and
 * button text come from the language pack with Chinese fallbacks, so the dialog still reads
 * correctly when no pack has loaded.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BMS.Common
{
    /// <summary>
    /// 提示框：标题、消息和“确定”按钮，模态显示
    /// </summary>
    public class FrmMsg : Form
    {
        private readonly Label lblMsg = new Label { Name = "lblMsg", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        /// <summary>
        /// DialogResult OK lets a click close the modal dialog without any click handler.
        /// </summary>
        private readonly Button btnOk = new Button { Name = "btnOk", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK, Height = 32 };

        public FrmMsg()
        {
            Name = "FrmMsg";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(380, 170);
            btnOk.Text = LanPg.GetTextById(1802, "确定");
            Controls.Add(lblMsg);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            // Goes through the setter so the default caption is applied even when the caller never
            // sets Title.
            Title = null;
        }

        /// <summary>
        /// 标题，为空时显示“提示”
        /// </summary>
        public string Title
        {
            get { return Text; }
            set { Text = string.IsNullOrEmpty(value) ? LanPg.GetTextById(1806, "提示") : value; }
        }

        /// <summary>
        /// 消息
        /// </summary>
        public string Msg
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }
    }
}
