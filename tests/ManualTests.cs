/*
 * Drives the pages' read and write buttons and checks the exact frame the device receives; where a
 * read exists, it also checks that the answer fills the boxes back. Each test logs in as
 * SuperAdmin. OpenOnPage opens the port or restarts monitoring when needed, Fill sets controls
 * from a "name=value;" string, and Send clicks a button, waits for success message 1821 and
 * returns the last frame that is not a filtered read. Further facts cover the 32-bit capacity
 * form, the parameter table's decimals and range checks, XML export and import, refused input, the
 * unlock text, a home switch, and device errors or silence pausing the monitoring.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BMS.Common;
using BMS.Entity;
using Xunit;
using static BMS.Common.EnumObj;

namespace BMS.Tests
{
    /// <summary>Manual reads and writes from the pages, against the device stand-in.</summary>
    [Collection("App")]
    public class ManualTests
    {
        private readonly AppFixture app;

        public ManualTests(AppFixture app)
        {
            this.app = app;
            app.Login(UserType.SuperAdmin);
        }

        /// <summary>"name=value;…": text boxes take the text, combos the item, check boxes and numbers their value.</summary>
        private void Fill(string assignments)
        {
            // Empty entries are dropped, so an empty string fills nothing, and "name=" gives an
            // empty value that clears a text box.
            foreach (var pair in assignments.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Split('=')))
            {
                app.Ui(() =>
                {
                    var control = app.Get<Control>(pair[0]);
                    // Order matters: combos take the item, check boxes and numbers parse the
                    // value, and anything else takes it as text.
                    if (control is ComboBox combo) combo.SelectedItem = pair[1];
                    else if (control is CheckBox check) check.Checked = bool.Parse(pair[1]);
                    else if (control is NumericUpDown number) number.Value = decimal.Parse(pair[1]);
                    else control.Text = pair[1];
                });
            }
        }

        /// <summary>Clicks the button and returns the frame the device then received (hex, without CRC).</summary>
        private string Send(string button)
        {
            app.ClearLog();
            app.Ui(() => app.Get<Label>("lblMsgContent").Text = "");
            app.Click(button);
            // Any other outcome, such as a refusal or timeout message, fails the wait.
            Assert.Equal(LanPg.GetTextById(1821), app.WaitBox(LanPg.GetTextById(1821)));
            // Each received line holds " RX ", one more token and then the hex bytes, and the
            // token is skipped. Frames starting with the two filtered reads, among them the 01 03
            // 00 80 monitoring poll, are ignored, so the result is the button's own frame, or null
            // if none came.
            return app.Received().Select(l => l.Substring(l.IndexOf(' ', l.IndexOf(" RX ") + 4) + 1)).LastOrDefault(l => !l.StartsWith("01 03 00 80 00 7A") && !l.StartsWith("01 03 00 64 00 06"));
        }

        /// <summary>
        /// Shows the page with the port open; monitoring restarts on the sample state when the last
        /// poll saw 32-bit capacities, which switch the capacity page to its 32-bit form.
        /// </summary>
        private void OpenOnPage(int page)
        {
            // Also restarts after the 32-bit capacity test, so other pages see the default device
            // state again.
            if (!app.Ui(() => app.Form.CmmSerialPort.IsOpen) || app.Get<bool>("IsCap32")) app.StartMonitoring();
            app.Page(page);
        }

        /// <summary>
        /// Values go out as the device expects them, for example 3000 as 0B B8, 52000 as 14 50
        /// (5200) and 10000 as 03 E8 (1000). The reset buttons with no input send 00 00, and
        /// chkBit15 with chkBit6 give 80 40.
        /// </summary>
        [Theory]
        [InlineData(4, "txtBaseVoltCali=3000", "btnBaseVoltCali", "01 10 00 14 00 02 04 AA AA 0B B8")]
        [InlineData(4, "txtTotalVoltCali=52000", "btnTotalVoltCali", "01 10 00 16 00 02 04 AA AA 14 50")]
        [InlineData(4, "txtCharCurrCali=10000", "button35", "01 10 00 18 00 02 04 AA AA 03 E8")]
        [InlineData(4, "", "button36", "01 10 00 18 00 02 04 AA AA 00 00")]
        [InlineData(4, "txtDischarCurrCali=20000", "btnDischarCurrCali", "01 10 00 1A 00 02 04 AA AA 07 D0")]
        [InlineData(4, "", "btnDischarCurrReset", "01 10 00 1A 00 02 04 AA AA 00 00")]
        [InlineData(4, "txtZeroCurr=5", "btnZeroCurrCali", "01 10 00 1C 00 02 04 AA AA 00 05")]
        [InlineData(4, "", "btnZeroCurrReset", "01 10 00 1C 00 02 04 AA AA 00 00")]
        [InlineData(4, "cmbxChipCount=2;cmbxShi=8;cmbxSlw=7", "btnCellCountSet", "01 10 00 22 00 02 04 AA AA 08 07")]
        [InlineData(4, "numericUpDown2=5", "btnCycle", "01 10 00 20 00 02 04 AA AA 00 05")]
        [InlineData(4, "chkBit15=true;chkBit6=true", "btnProtect", "01 10 00 24 00 02 04 AA AA 80 40")]
        [InlineData(4, "", "btnIntoTestModel", "01 10 00 08 00 01 02 AA AA")]
        [InlineData(4, "", "btnSleep", "01 10 00 00 00 01 02 AA AA")]
        [InlineData(8, "textBox1=ABC123", "BtnVibrationStart", "01 10 00 08 00 01 02 4A 4A")]
        [InlineData(8, "textBox1=abc123", "BtnVibrationStop", "01 10 00 08 00 01 02 4B 4B")]
        [InlineData(8, "TxtPV1=200", "BtnPV1", "01 10 00 0B 00 01 02 00 C8")]
        [InlineData(8, "TxtADC2=37", "BtnADC2", "01 10 00 0C 00 01 02 00 25")]
        [InlineData(8, "", "btnStartWithLockCurr", "01 10 00 00 00 01 02 BB BB")]
        [InlineData(3, "", "btnResetParams", "01 10 00 06 00 01 02 AA AA")]
        public void Write_SendsItsRegisters(int page, string fill, string button, string frame)
        {
            OpenOnPage(page);
            Fill(fill);
            // The added space makes the match end on a whole byte, so a frame that merely begins
            // the same way cannot pass.
            Assert.StartsWith(frame + " ", Send(button));
        }

        /// <summary>
        /// Examples of the encoding: 20 goes out as 00 C8 (200), 2024/5/6 7:8:9 as 18 05 06 07 08
        /// 09 with the year as 24, -2 as FF FE, and "SN123" as its ASCII bytes padded with 20.
        /// </summary>
        [Theory]
        [InlineData(4, "cmbxLimitCurrStart=20", "btnLimitCurrW", "01 10 00 1E 00 02 04 AA AA 00 C8", "btnLimitCurrR", "cmbxLimitCurrStart=1")]
        [InlineData(4, "txtRemainCapi=50000;txtFullCapi=100000;txtDesignCapi=100000", "btnCapiWrite", "01 10 00 32 00 03 06 13 88 27 10 27 10", "btn_ReadBatteryCapacity", "txtRemainCapi=;txtFullCapi=;txtDesignCapi=")]
        [InlineData(4, "txtSN=SN123", "btnWriteSn", "01 10 00 E6 00 0A 14 53 4E 31 32 33 20 20", "btnBmsSnRead", "txtSN=")]
        [InlineData(4, "txtPkSn=PK-9", "btnPkSnWrite", "01 10 00 F0 00 0A 14 50 4B 2D 39 20 20", "btnPkSnRead", "txtPkSn=")]
        [InlineData(8, "txtIp1=192;txtIp2=168;txtIp3=1;txtIp4=20;txtNet1=255;txtNet2=255;txtNet3=255;txtNet4=0;txtZi1=192;txtZi2=168;txtZi3=1;txtZi4=1;txtDNS1=8;txtDNS2=8;txtDNS3=4;txtDNS4=4",
            "btnIpWrite", "01 10 00 46 00 08 10 C0 A8 01 14 FF FF FF 00 C0 A8 01 01 08 08 04 04", "btnIpRead", "txtIp1=;txtIp4=;txtNet4=;txtDNS4=")]
        [InlineData(8, "txtTfrom=2024/5/6 7:8:9", "btnTfrom_set", "01 10 00 35 00 03 06 18 05 06 07 08 09", "btnTfrom_read", "txtTfrom=")]
        [InlineData(8, "txtTto=2025/12/31 23:59:58", "btnTto_set", "01 10 00 38 00 03 06 19 0C 1F 17 3B 3A", "btnTto_read", "txtTto=")]
        [InlineData(8, "txtInterval=300", "btnTintvl_set", "01 10 00 3B 00 01 02 01 2C", "btnTintvl_read", "txtInterval=")]
        [InlineData(8, "textBox1=abc123;textBox2=3", "BtnCrashLevelWrite", "01 10 00 50 00 01 02 00 03", "BtnCrashLevelRead", "textBox2=")]
        [InlineData(8, "textBox1=abc123;txtCrashValue=7", "BtnCrashValue_Write", "01 10 00 51 00 01 02 00 07", "BtnCrashValue_Read", "txtCrashValue=")]
        [InlineData(8, "textBox5=-2", "button3", "01 10 04 46 00 01 02 FF FE", "button6", "textBox5=")]
        [InlineData(8, "txtADRset=5", "button1", "01 10 04 47 00 01 02 00 05", "button2", "txtADRset=")]
        public void WriteThenRead_TheDeviceAnswersWhatWasWritten(int page, string fill, string write, string frame, string read, string clear)
        {
            OpenOnPage(page);
            Fill(fill);
            Assert.StartsWith(frame, Send(write));
            Fill(clear);
            Send(read);
            // Only the fields named in clear are compared, so for the IP case only txtIp1, txtIp4,
            // txtNet4 and txtDNS4 are checked after the read.
            foreach (var pair in fill.Split(';').Select(a => a.Split('=')).Where(p => clear.Contains(p[0] + "=")))
            {
                Assert.Equal(pair[1], app.Text(pair[0]));
            }
        }

        [Fact]
        public void Capacity_ThirtyTwoBitForm_WrittenAndReadBack()
        {
            // With remaining_ah at 800.0, the poll switches the app to the 32-bit capacity form,
            // as the next assert checks.
            app.StartMonitoring((state, device) => device["remaining_ah"] = 800.0);
            Assert.True(app.Get<bool>("IsCap32"));
            app.Page(4);
            Fill("txtRemainCapi=7000000;txtFullCapi=9000000;txtDesignCapi=10000000");
            // Each capacity takes two registers and goes out as a tenth: 7000000 becomes 00 0A AE
            // 60 (700000). Six registers start at 00 3F, with byte count 0C (12).
            Assert.StartsWith("01 10 00 3F 00 06 0C 00 0A AE 60 00 0D BB A0 00 0F 42 40", Send("btnCapiWrite"));
            Fill("txtRemainCapi=;txtFullCapi=");
            Send("btn_ReadBatteryCapacity");
            Assert.Equal(new[] { "7000000", "9000000", "10000000" }, new[] { "txtRemainCapi", "txtFullCapi", "txtDesignCapi" }.Select(app.Text));
        }

        [Fact]
        public void Params_ReadFillsTheBoxesWithTheirDecimals_WriteSendsThe67RegistersRead()
        {
            OpenOnPage(3);
            app.ClearLog();
            var boxes = app.Get<Dictionary<string, ParamsControls>>("ParamsControlsDic");
            // Emptying every box first lets the assertions see only what the read filled in.
            app.Ui(() => { foreach (var c in boxes.Values) c.txt.Text = ""; });
            Send("btnReadParams");
            var ranges = app.Get<Dictionary<string, Param>>("ParamRangeDic");
            foreach (var box in boxes)
            {
                string text = app.Ui(() => box.Value.txt.Text);
                int point = ranges[box.Key].point;
                // The decimals shown must equal the range's point; for example "3.65" has 4 − 1 −
                // 1 = 2 digits after the point.
                Assert.Equal(point, text.Contains(".") ? text.Length - text.IndexOf('.') - 1 : 0);
            }
            Assert.Equal("3.65", app.Text("txtParam1024"));
            // The device's reply to the parameter read carries 86 (134) bytes, which are 67
            // registers. The split keeps only the data hex that follows the header.
            string readData = File.ReadAllLines(app.LogPath).Last(l => l.Contains(" TX ") && l.Contains(" 01 03 86 ")).Split(new[] { " 01 03 86 " }, StringSplitOptions.None)[1];

            string written = Send("btnWriteParams");
            Assert.StartsWith("01 10 04 00 00 43 86 ", written);
            // Each byte takes "XX " (three characters), so 134 bytes are 134 × 3 − 1 characters
            // without the last space. The write's header "01 10 04 00 00 43 86 " is 7 × 3 = 21
            // characters, and 43 is 67 registers.
            Assert.Equal(readData.Substring(0, 134 * 3 - 1), written.Substring(21, 134 * 3 - 1));
        }

        [Fact]
        public void Params_OutOfRangeOrTooManyDecimalsMarkedAndNothingSent()
        {
            OpenOnPage(3);
            Send("btnReadParams");
            app.ClearLog();
            // 999 is outside txtParam1024's range and 3.0001 has too many decimals; both boxes get
            // their mark label while untouched txtParam1025 does not.
            Fill("txtParam1024=999;txtParam1028=3.0001");
            app.Click("btnWriteParams");
            Assert.True(app.Ui(() => app.Get<Label>("lblPrm1024").Visible && app.Get<Label>("lblPrm1028").Visible && !app.Get<Label>("lblPrm1025").Visible));
            Assert.Equal(LanPg.GetTextById(666.7) + " (!)", app.WaitBox(LanPg.GetTextById(666.7) + " (!)"));
            Thread.Sleep(500);
            Assert.DoesNotContain(app.Received(), l => l.Contains(" 01 10 04 00 "));
            // Reading again restores the boxes from the device for later tests.
            Send("btnReadParams");
        }

        [Fact]
        public void Params_ExportedToXmlAndImportedBack_RangeTipOnTheBox()
        {
            OpenOnPage(3);
            Send("btnReadParams");
            string path = Path.Combine(Path.GetTempPath(), "bms-params-" + Guid.NewGuid().ToString("N") + ".xml");
            app.UiAsync(() => app.Get<Button>("btnExport").PerformClick());
            app.AnswerFileDialog(path);
            Assert.True(AppFixture.WaitFor(() => File.Exists(path)));
            Assert.Contains("Name=\"txtParam1024\"", File.ReadAllText(path));

            Fill("txtParam1024=1.11");
            app.UiAsync(() => app.Get<Button>("btnImport").PerformClick());
            app.AnswerFileDialog(path);
            Assert.True(AppFixture.WaitFor(() => app.Text("txtParam1024") == "3.65"));

            var box = app.Get<TextBox>("txtParam1024");
            // A move at X 10 makes the handler create _toolTip1 and store 15 in _x; leaving the
            // box sets the tool tip field back to null.
            app.Call("RangeTextBox_MouseMove", box, new MouseEventArgs(MouseButtons.None, 0, 10, 5, 0));
            Assert.NotNull(app.Get<ToolTip>("_toolTip1"));
            Assert.Equal(15, app.Get<int>("_x"));
            app.Call("RangeTextBox_MouseLeave", box, EventArgs.Empty);
            Assert.Null(app.Get<ToolTip>("_toolTip1"));
        }

        /// <summary>
        /// An IP octet of 300, an impossible date, an empty SN and a calibration of 6000 are all
        /// refused; the first two also turn their box red.
        /// </summary>
        [Theory]
        [InlineData(8, "txtIp1=300", "btnIpWrite", "txtIp1")]
        [InlineData(8, "txtTfrom=2024/13/40 1:2:3", "btnTfrom_set", "txtTfrom")]
        [InlineData(4, "txtSN=", "btnWriteSn", null)]
        [InlineData(4, "txtBaseVoltCali=6000", "btnBaseVoltCali", null)]
        public void BadInput_RefusedWithNothingSent(int page, string fill, string button, string redBox)
        {
            OpenOnPage(page);
            Fill(fill);
            app.ClearLog();
            app.Ui(() => app.Get<Label>("lblMsgContent").Text = "");
            app.Click(button);
            // Waits for any message, then a further half second so a stray write would show up in
            // the log.
            Assert.True(AppFixture.WaitFor(() => app.Text("lblMsgContent") != ""));
            Thread.Sleep(500);
            Assert.DoesNotContain(app.Received(), l => l.Contains(" 01 10 "));
            if (redBox != null) Assert.Equal(System.Drawing.Color.Red, app.Ui(() => app.Get<TextBox>(redBox).BackColor));
        }

        [Fact]
        public void SnLengthComboClearAndCut_UnlockTextEnablesCrashWrites_DoubleClickFillsNow()
        {
            OpenOnPage(4);
            // Set asynchronously because typing more than 20 characters opens modal message 505;
            // the text is then cut to 20.
            app.UiAsync(() => app.Get<TextBox>("txtSN").Text = new string('A', 25));
            Assert.Equal(LanPg.GetTextById(505), app.CloseDialog<FrmMsg>().Msg);
            Assert.Equal(20, app.Text("txtSN").Length);
            // The SN length combo sets txtSN.MaxLength to the chosen length.
            Fill("cmbxBmsSn=10");
            Assert.Equal(10, app.Ui(() => app.Get<TextBox>("txtSN").MaxLength));
            app.Click("btnBmsSnClear");
            Assert.Equal("", app.Text("txtSN"));

            app.Page(8);
            // Only the unlock text abc123 in textBox1 enables the vibration and crash write
            // buttons.
            Fill("textBox1=wrong");
            Assert.False(app.Ui(() => app.Get<Button>("BtnVibrationStart").Enabled || app.Get<Button>("BtnCrashValue_Write").Enabled));
            Fill("textBox1=abc123");
            Assert.True(app.Ui(() => app.Get<Button>("BtnVibrationStart").Enabled && app.Get<Button>("BtnCrashValue_Write").Enabled));

            // A double click on txtTfrom fills in the current time.
            app.Call("txtTfrom_MouseDoubleClick", null, null);
            Assert.True(DateTime.TryParse(app.Text("txtTfrom"), out var now) && Math.Abs((DateTime.Now - now).TotalSeconds) < 5);
        }

        [Fact]
        public void HomeSwitch_FlipsItsBitOfRegister141_NextPollShowsIt()
        {
            app.StartMonitoring();
            app.Page(1);
            Assert.Equal(LanPg.GetTextById(118.1), app.Text("btnBuzzer"));
            // The buzzer button writes its bit (00 04) to register 8D (141), and its caption
            // changes only after the next poll reports the bit.
            Assert.StartsWith("01 10 00 8D 00 01 02 00 04", Send("btnBuzzer"));
            Assert.True(AppFixture.WaitFor(() => app.Text("btnBuzzer") == LanPg.GetTextById(29.1)));
            Assert.StartsWith("01 10 00 8D 00 01 02 00 00", Send("btnBuzzer"));
            Assert.True(AppFixture.WaitFor(() => app.Text("btnBuzzer") == LanPg.GetTextById(118.1)));
        }

        [Fact]
        public void Outcome_DeviceErrorTextOrTimeout_MonitoringPausedMeanwhile()
        {
            app.StartMonitoring();
            app.Page(8);
            app.SetState((state, device) => ((Dictionary<string, object>)state["knobs"])["exception"] = 4);
            app.Click("btnIpRead");
            Assert.Equal(PubicMethod.GetMsgByErrorCode(4), app.WaitBox(PubicMethod.GetMsgByErrorCode(4)));

            // A silent device leaves the read unanswered: monitoring is paused while waiting,
            // message 79 reports the timeout, and the pause flag is cleared afterwards.
            app.SetState((state, device) => { var knobs = (Dictionary<string, object>)state["knobs"]; knobs["exception"] = 0; knobs["silent"] = true; });
            app.Click("btnIpRead");
            Assert.True(AppFixture.WaitFor(() => app.Get<bool>("_isMonitorPause")));
            Assert.Equal(LanPg.GetTextById(79), app.WaitBox(LanPg.GetTextById(79)));
            Assert.False(app.Get<bool>("_isMonitorPause"));
            // After the state is reset, the monitoring poll must reach the device again.
            app.ResetState();
            app.ClearLog();
            Assert.True(AppFixture.WaitFor(() => app.Received().Any(l => l.Contains(" 01 03 00 80 "))));
        }
    }
}
