/*
 * Modal login dialog. OK compares the typed password with the superAdminPwd app setting, then the
 * customerPwd one, and writes the matching role into the shared PubicMethod.UserInfo.UserType,
 * which the caller reads after the dialog closes. Captions come from LanPg by text id.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using BMS.Common;
using static BMS.Common.EnumObj;

namespace BMS.WinForm
{
    /// <summary>
    /// 登录：超级管理员或客户密码（App.config 的 superAdminPwd、customerPwd），密码为空即退出登录
    /// </summary>
    public class FrmPwd : Form
    {
        private readonly Label lblPwd = new Label { Name = "lblPwd", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight };
        private readonly TextBox txtPwd = new TextBox { Name = "txtPwd", Dock = DockStyle.Fill, UseSystemPasswordChar = true };
        private readonly Button btnOk = new Button { Name = "btnOk", Dock = DockStyle.Fill };
        private readonly Button btnCancel = new Button { Name = "btnCancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Fill };

        public FrmPwd()
        {
            Name = "FrmPwd";
            Text = LanPg.GetTextById(1800, "登录");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(340, 110);
            lblPwd.Text = LanPg.GetTextById(1801, "密码");
            btnOk.Text = LanPg.GetTextById(1802, "确定");
            btnCancel.Text = LanPg.GetTextById(1803, "取消");
            btnOk.Click += btnOk_Click;
            // The panel is the form's only direct child, so its controls can be reached by name as
            // Controls[0].Controls, which is how the tests find txtPwd and btnOk.
            var tbpnl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(10) };
            tbpnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tbpnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            tbpnl.Controls.Add(lblPwd, 0, 0);
            tbpnl.Controls.Add(txtPwd, 1, 0);
            tbpnl.Controls.Add(btnOk, 0, 1);
            tbpnl.Controls.Add(btnCancel, 1, 1);
            Controls.Add(tbpnl);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string pwd = txtPwd.Text;
            if (pwd.Length == 0)
            {
                PubicMethod.UserInfo.UserType = UserType.None;
            }
            else if (pwd == ConfigurationManager.AppSettings["superAdminPwd"])
            {
                PubicMethod.UserInfo.UserType = UserType.SuperAdmin;
            }
            else if (pwd == ConfigurationManager.AppSettings["customerPwd"])
            {
                PubicMethod.UserInfo.UserType = UserType.Customer;
            }
            else
            {
                // A failed attempt also drops any earlier role. Returning without setting
                // DialogResult keeps the dialog open, and SelectAll makes the next typing replace
                // the wrong text.
                PubicMethod.UserInfo.UserType = UserType.None;
                PubicMethod.MessageBox(this, LanPg.GetTextById(1804, "密码错误"));
                txtPwd.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
