/*
 * Checks what each login role may do, that the logo can be replaced only when logged in and only
 * with a small file, and that a language switch relabels the window and is saved. All tests share
 * one running app through the App collection. LoginWith drives the real FrmPwd, AllEnabled and
 * NoneEnabled read button states on the UI thread, and Setting reads a saved key from the config
 * file. The logo test ends logged out, so later tests start with UserType.None.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using BMS.Common;
using BMS.WinForm;
using Xunit;
using static BMS.Common.EnumObj;

namespace BMS.Tests
{
    /// <summary>Login and permissions, the logo, the language.</summary>
    [Collection("App")]
    public class AccessTests
    {
        /// <summary>
        /// Write buttons that both Customer and SuperAdmin may use, and that are disabled with no
        /// login.
        /// </summary>
        private static readonly string[] GeneralWrites = { "btnWriteParams", "btnResetParams", "btnIpWrite", "btnStoreRemove", "btnCapiWrite", "btnPkSnWrite", "btnProtect", "btnTfrom_set" };
        /// <summary>
        /// Buttons only SuperAdmin may use; they stay disabled for a customer.
        /// </summary>
        private static readonly string[] AdminWrites = { "btnBaseVoltCali", "btnTotalVoltCali", "button35", "btnDischarCurrCali", "btnZeroCurrCali", "btnWriteSn" };
        private readonly AppFixture app;

        public AccessTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Logs in with the login picture and FrmPwd and waits for picLogin_Click to return (it applies the
        /// permissions after the dialog closes); a wrong password's message is closed and its text returned.
        /// </summary>
        private string LoginWith(string password)
        {
            var done = new System.Threading.ManualResetEvent(false);
            // picLogin_Click shows FrmPwd modally and blocks until it closes, so it runs
            // asynchronously. The event marks the point where it has returned and applied the
            // rights.
            app.UiAsync(() =>
            {
                app.Call("picLogin_Click", null, null);
                done.Set();
            });
            FrmPwd dialog = null;
            Assert.True(AppFixture.WaitFor(() => (dialog = app.Ui(() => Application.OpenForms.OfType<FrmPwd>().FirstOrDefault())) != null));
            app.Ui(() => dialog.Controls[0].Controls["txtPwd"].Text = password);
            // Clicked asynchronously because a wrong password opens a modal message box from
            // inside the click handler.
            app.UiAsync(() => ((Button)dialog.Controls[0].Controls["btnOk"]).PerformClick());
            string message = null;
            // FrmPwd stays open only when the password was wrong, because the FrmMsg error is then
            // on top. Its text is kept, the message is closed and the login is cancelled so
            // picLogin_Click can return.
            if (!AppFixture.WaitFor(() => !app.Ui(() => Application.OpenForms.OfType<FrmPwd>().Any()), 1500))
            {
                message = app.CloseDialog<FrmMsg>().Msg;
                app.CloseDialog<FrmPwd>(DialogResult.Cancel);
            }
            Assert.True(done.WaitOne(15000), "picLogin_Click did not return");
            return message;
        }

        private bool AllEnabled(params string[] buttons)
        {
            return app.Ui(() => buttons.All(b => app.Get<Control>(b).Enabled));
        }

        private bool NoneEnabled(params string[] buttons)
        {
            return app.Ui(() => buttons.All(b => !app.Get<Control>(b).Enabled));
        }

        private static string Setting(string key)
        {
            // Reads the config file from disk rather than ConfigurationManager, so it shows what
            // the app saved rather than the values loaded at startup. Single throws if the key is
            // missing or repeated.
            return XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Descendants("add").Single(e => (string)e.Attribute("key") == key).Attribute("value").Value;
        }

        [Fact]
        public void Login_SuperAdminEnablesAll_CustomerTheGeneralWrites_WrongNothing_LogoutLeavesPageSix()
        {
            // The test starts on page 4 so the logout at the end can show the jump back from
            // another page.
            app.Page(4);
            Assert.Null(LoginWith(ConfigurationManager.AppSettings["superAdminPwd"]));
            Assert.Equal(UserType.SuperAdmin, PubicMethod.UserInfo.UserType);
            Assert.True(AllEnabled(GeneralWrites) && AllEnabled(AdminWrites));
            Assert.True(app.Ui(() => app.Get<Button>("btnIntoTestModel").Visible && app.Get<TableLayoutPanel>("tableLayoutPanel3").Visible && app.Get<TabPage>("tbpgUpdate").Enabled));
            Assert.Equal("SuperAdmin", app.Text("label58login"));

            Assert.Null(LoginWith(ConfigurationManager.AppSettings["customerPwd"]));
            Assert.True(AllEnabled(GeneralWrites) && NoneEnabled(AdminWrites));
            Assert.False(app.Ui(() => app.Get<Button>("btnIntoTestModel").Visible || app.Get<TableLayoutPanel>("tableLayoutPanel3").Visible));

            // A wrong password returns FrmPwd's text 1804 and clears the role, so both button
            // groups end up disabled.
            Assert.Equal(LanPg.GetTextById(1804), LoginWith("not-the-password"));
            Assert.Equal(UserType.None, PubicMethod.UserInfo.UserType);
            Assert.True(NoneEnabled(GeneralWrites) && NoneEnabled(AdminWrites));

            LoginWith(ConfigurationManager.AppSettings["customerPwd"]);
            app.Page(6);
            // An empty password logs out without a message. While on page 6 it also sends
            // tbContent back to its first tab and clears the role label.
            Assert.Null(LoginWith(""));
            Assert.True(NoneEnabled(GeneralWrites));
            Assert.Equal(0, app.Ui(() => app.Get<TabControl>("tbContent").SelectedIndex));
            Assert.Equal("", app.Text("label58login"));
        }

        [Fact]
        public void Logo_OnlyWhenLoggedIn_CopiedShownSavedOlderRemoved_LargerRefused()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "File", "Logo");
            string old = Path.Combine(folder, "old_logo.png");
            // A file placed beforehand in the logo folder, which a successful change must delete.
            File.WriteAllBytes(old, new byte[] { 1 });
            string small = Path.Combine(Path.GetTempPath(), "bms-logo.png"), large = Path.Combine(Path.GetTempPath(), "bms-large.png");
            using (var bitmap = new Bitmap(40, 20)) bitmap.Save(small, ImageFormat.Png);
            // Random colours from a fixed seed stop PNG compression from shrinking the image, so
            // the file is always above the 20480 bytes checked next, and it is the same on every
            // run.
            using (var bitmap = new Bitmap(120, 120))
            {
                var random = new Random(1);
                for (int x = 0; x < 120; x++) for (int y = 0; y < 120; y++) bitmap.SetPixel(x, y, Color.FromArgb(random.Next()));
                bitmap.Save(large, ImageFormat.Png);
            }
            Assert.True(new FileInfo(large).Length > 20480);

            // With no login a double click opens nothing. With a customer login it asks through
            // FrmAsk and then a file dialog.
            app.Login(UserType.None);
            app.Call("picLogo_DoubleClick", null, null);
            Assert.False(app.Ui(() => Application.OpenForms.OfType<FrmAsk>().Any()));

            app.Login(UserType.Customer);
            app.UiAsync(() => app.Call("picLogo_DoubleClick", null, null));
            app.CloseDialog<FrmAsk>();
            app.AnswerFileDialog(large);
            Assert.Equal(LanPg.GetTextById(666.14), app.CloseDialog<FrmMsg>().Msg);

            app.UiAsync(() => app.Call("picLogo_DoubleClick", null, null));
            app.CloseDialog<FrmAsk>();
            app.AnswerFileDialog(small);
            Assert.Equal(LanPg.GetTextById(666.15), app.CloseDialog<FrmMsg>().Msg);
            // logoPath is stored relative to the program folder and names a byte-for-byte copy of
            // the chosen file.
            string saved = Setting("logoPath");
            Assert.Equal(File.ReadAllBytes(small), File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, saved)));
            // Only the new file remains in the folder, so old_logo.png was removed.
            Assert.Equal(new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, saved) }, Directory.GetFiles(folder));
            Assert.Equal(new Size(40, 20), app.Ui(() => app.Get<PictureBox>("picLogo").Image.Size));
            // Logs out so the next tests start from UserType.None.
            app.Login(UserType.None);
        }

        [Fact]
        public void Language_EnglishRelabelsTheWindowAndMessages_KeepsTheStateCaptions_SavedForTheNextStart_ChineseBack()
        {
            Assert.Equal(LanPg.GetTextByCtrlName("FrmUpdate.label1"), app.Ui(() => app.Get<FrmUpdate>("frmUpdate").Controls[0].Controls["label1"].Text));
            // With the port closed, btnMonitor below answers with the open-the-port message in
            // English.
            app.ClosePort();
            var language = app.Get<ComboBox>("cmbxLanguage");
            app.Ui(() => language.SelectedItem = "English");
            Assert.Equal("English", Setting("langName"));
            var ctrls = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "File", "Language", "English.xml")).Descendants("Ctrl").ToList();
            foreach (var ctrl in ctrls)
            {
                var names = ctrl.Attribute("Name").Value.Split('.');
                // Names read "Form.field". FrmIndex fields come from the main form, all others
                // from its frmUpdate field; names that find no field, or no control, are skipped.
                object form = names[0] == "FrmIndex" ? (object)app.Form : app.Get<FrmUpdate>("frmUpdate");
                var field = form.GetType().GetField(names[1], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (field?.GetValue(form) is Control control)
                {
                    Assert.Equal(ctrl.Value, app.Ui(() => control.Text));
                }
            }
            app.Click("btnMonitor");
            Assert.Equal("Please open the serial port first", app.WaitBox("Please open the serial port first"));

            app.StartMonitoring();
            Assert.True(AppFixture.WaitFor(() => app.Text("pgbarDoing") == "Monitoring..."));
            app.Ui(() => language.SelectedItem = "中文");
            Assert.Equal("中文", Setting("langName"));
            // Captions that reflect state follow the new language and the current state: port
            // open, monitoring running.
            Assert.Equal(new[] { "关闭", "停止监控", "正在监控" }, new[] { "btnOpenClose", "btnMonitor", "pgbarDoing" }.Select(app.Text));
            app.Click("btnOpenClose");
            Assert.False(app.Ui(() => app.Form.CmmSerialPort.IsOpen));
            Assert.Equal("主页", app.Text("lblBtn1"));
        }
    }
}
