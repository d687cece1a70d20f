/*
 * Tests the firmware upgrade on the upgrade page. Private members of the FrmUpdate instance are
 * reached by reflection: Field reads private fields, and Choose calls the folder-icon click
 * handler and answers its file dialog. ChooseAndUpgrade writes a random image, signs in as super
 * admin, opens page 6, chooses the file, clears the log and clicks upgrade. The tests then answer
 * the dialogs, read the upgrade list box and progress bar, and check the logged frames and the
 * image file the device side writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BMS.Common;
using BMS.WinForm;
using DevComponents.DotNetBar.Controls;
using Xunit;
using static BMS.Common.EnumObj;

namespace BMS.Tests
{
    /// <summary>Firmware upgrade through the device's boot-loader, from the upgrade page.</summary>
    [Collection("App")]
    public class UpgradeTests
    {
        private readonly AppFixture app;
        private readonly FrmUpdate update;
        /// <summary>
        /// The device side stores the image it receives in this file; the constructor deletes it so
        /// a comparison cannot pass with data from an earlier run.
        /// </summary>
        private readonly string image = Path.Combine(Path.GetTempPath(), "bms-test-image.bin");

        public UpgradeTests(AppFixture app)
        {
            this.app = app;
            update = app.Get<FrmUpdate>("frmUpdate");
            File.Delete(image);
        }

        private T Field<T>(string name)
        {
            return (T)typeof(FrmUpdate).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(update);
        }

        /// <summary>Chooses a .bin file of <paramref name="length"/> random bytes with the folder icon and starts the upgrade.</summary>
        private byte[] ChooseAndUpgrade(string name, int length, bool restart = true)
        {
            if (restart) app.StartMonitoring();
            app.Login(UserType.SuperAdmin);
            app.Page(6);
            var bin = new byte[length];
            // Seeding Random with the length makes the bytes repeatable: the same length always
            // gives the same image.
            new Random(length).NextBytes(bin);
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllBytes(path, bin);
            Choose(path);
            // The label check waits until the chosen file is loaded before the upgrade starts;
            // clearing the log afterwards leaves only upgrade frames.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => Field<Label>("lblUpdateFilePath").Text) == path));
            app.ClearLog();
            app.Ui(() => Field<Button>("btnUpdate").PerformClick());
            return bin;
        }

        /// <summary>Picks <paramref name="path"/> with the folder icon.</summary>
        private void Choose(string path)
        {
            var open = typeof(FrmUpdate).GetMethod("picbxShowDir_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            // The handler is called with a null sender and UiAsync, because it opens a modal file
            // dialog that AnswerFileDialog then fills in.
            app.UiAsync(() => open.Invoke(update, new object[] { null, EventArgs.Empty }));
            app.AnswerFileDialog(path);
        }

        private List<string> Log()
        {
            return app.Ui(() => Field<ListBox>("lstMsg").Items.Cast<string>().Select(s => s.Trim()).ToList());
        }

        [Fact]
        public void Upgrade_SendsTheImageAtTheNamedBaudRates_DeviceKeepsIt()
        {
            var bin = ChooseAndUpgrade("fw--6-12.bin", 1000);
            // The question is answered with the default result, which lets the transfer go ahead.
            app.CloseDialog<FrmAsk>();
            Assert.Equal(LanPg.GetTextById(1.15), app.CloseDialog<FrmMsg>().Msg);
            Assert.True(AppFixture.WaitFor(() => !app.Form.IsUpdating));

            Assert.Equal(bin, File.ReadAllBytes(image));
            Assert.Equal(100, app.Ui(() => Field<ProgressBarX>("pgbUpdate").Value));
            Assert.Equal("8/8 100%", app.Ui(() => Field<ProgressBarX>("pgbUpdate").Text));
            var log = Log();
            foreach (var step in new[] { 1.17, 1.18, 1.19, 1.21, 1.15 }) Assert.Contains(LanPg.GetTextById(step), log);

            var frames = app.Received();
            Assert.Contains(" RX 9600 01 10 80 00 00 0B 16 AA 55 46 57 2D 2D 36 2D 31 32 20 ", frames.Single(l => l.Contains(" 01 10 80 00 ")));
            // Only the data frames are sent at 115200; a 1000-byte image takes eight of them,
            // which matches the progress text "8/8 100%".
            Assert.All(frames.Where(l => l.Contains(" 01 10 80 0E ")), l => Assert.Contains(" RX 115200 ", l));
            Assert.Equal(8, frames.Count(l => l.Contains(" 01 10 80 0E ")));
            Assert.Contains(" 01 10 80 0C 00 02 04 00 00 03 E8 ", frames.Single(l => l.Contains(" 01 10 80 0C ")));
            Assert.Contains(" 01 10 80 0E 00 42 84 00 00 03 80 ", frames.Last(l => l.Contains(" 01 10 80 0E ")));
            // The last data frame's payload ends in 24 FF bytes.
            Assert.Contains(string.Join(" ", Enumerable.Repeat("FF", 24)) + " ", frames.Last(l => l.Contains(" 01 10 80 0E ")));

            // Afterwards the port is back at 9600 and polling at that rate starts again.
            Assert.Equal(9600, app.Ui(() => app.Form.CmmSerialPort.BaudRate));
            app.ClearLog();
            Assert.True(AppFixture.WaitFor(() => app.Received().Any(l => l.Contains(" RX 9600 01 03 00 80 "))));
        }

        [Fact]
        public void Upgrade_NoAtTheReadyQuestionSendsTheFinishAndLeaves_WindowStaysOpenMeanwhile()
        {
            ChooseAndUpgrade("fw.bin", 300);
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => Application.OpenForms.OfType<FrmAsk>().Any())));
            // While the ready question is open, monitoring is paused and page button 1 is
            // disabled.
            Assert.True(app.Get<bool>("_isMonitorPause"));
            Assert.False(app.Ui(() => app.Form.PagesBtnDic[1].Enabled));

            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Closing the window during an upgrade is cancelled and shows message 666.11 instead.
            app.Call("FrmIndex_FormClosing", app.Form, closing);
            Assert.True(closing.Cancel);
            Assert.Equal(LanPg.GetTextById(666.11), app.WaitBox(LanPg.GetTextById(666.11)));

            // Answering Cancel sends the finish frame and no data frames, then monitoring resumes
            // and the page buttons are enabled again.
            app.CloseDialog<FrmAsk>(DialogResult.Cancel);
            Assert.Equal(LanPg.GetTextById(1.13), app.CloseDialog<FrmMsg>().Msg);
            Assert.True(AppFixture.WaitFor(() => !app.Form.IsUpdating && !app.Get<bool>("_isMonitorPause")));
            Assert.Contains(app.Received(), l => l.Contains(" 01 10 80 0B 00 01 02 55 AA "));
            Assert.DoesNotContain(app.Received(), l => l.Contains(" 01 10 80 0E "));
            Assert.True(app.Ui(() => app.Form.PagesBtnDic[1].Enabled));
        }

        [Fact]
        public void Upgrade_AdapterGoneEndsAsFailed_ProgramGoesOn()
        {
            app.StartMonitoring();
            // With the device stopped, the upgrade must fail; finally starts it again with the
            // same state, port and log so the later tests still have a device.
            AppFixture.Device("stop");
            try
            {
                ChooseAndUpgrade("fw-gone.bin", 300, false);
                string msg = app.CloseDialog<FrmMsg>().Msg;
                Assert.StartsWith(LanPg.GetTextById(1.16) + " ", msg);
                Assert.True(AppFixture.WaitFor(() => !app.Form.IsUpdating));
                // The failure message also appears as the last line of the upgrade list, and the
                // buttons are enabled again afterwards.
                Assert.Equal(msg, Log().Last());
                Assert.True(app.Ui(() => app.Form.PagesBtnDic[1].Enabled && Field<Button>("btnUpdate").Enabled));
            }
            finally
            {
                AppFixture.Device("start", app.StatePath, AppFixture.Port, app.LogPath);
            }
            app.StartMonitoring();
        }

        [Fact]
        public void Upgrade_LockedFileRefusedWithItsMessage_EarlierImageNotKept()
        {
            app.Login(UserType.SuperAdmin);
            app.Page(6);
            string earlier = Path.Combine(Path.GetTempPath(), "fw.bin");
            File.WriteAllBytes(earlier, new byte[300]);
            Choose(earlier);
            Assert.True(AppFixture.WaitFor(() => Field<int>("BinFileLeng") == 300));
            string locked = Path.Combine(Path.GetTempPath(), "fw-locked.bin");
            File.WriteAllBytes(locked, new byte[200]);
            // FileShare.None keeps the file locked while it is chosen, so reading it fails and a
            // message box appears.
            using (new FileStream(locked, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Choose(locked);
                Form box = null;
                Assert.True(AppFixture.WaitFor(() => (box = app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"))) != null), "no message");
                app.Ui(() => box.Close());
            }
            // The failed choice also clears the image chosen earlier: its length goes from 300 to
            // 0 and its data to null.
            Assert.Equal(0, Field<int>("BinFileLeng"));
            Assert.Null(Field<byte[]>("BinFileData"));
        }

        [Fact]
        public void Upgrade_RefusedWithCodeSevenEndsAsVersionMismatch()
        {
            // With the device refusing the first boot step with code 7, the upgrade ends with the
            // version-mismatch message and sends no finish frame.
            app.StartMonitoring((state, device) => ((Dictionary<string, object>)state["knobs"])["boot_step1_exception"] = 7);
            ChooseAndUpgrade("fw7.bin", 200, false);
            Assert.Equal(LanPg.GetTextById(1.6), app.CloseDialog<FrmMsg>().Msg);
            Assert.Contains(LanPg.GetTextById(1.5), Log());
            Assert.DoesNotContain(app.Received(), l => l.Contains(" 01 10 80 0B "));
        }
    }
}
