/*
 * Drives the running BMS window through AppFixture to check the serial port, the handshake, the
 * monitoring loop and how device replies are shown. Each test first puts the port and the device
 * into a known state (ClosePort, ResetState, SetState or StartMonitoring), then acts on controls
 * on the UI thread and checks the results. Checks use two sources: control texts read through
 * app.Text, and the device's received-frame log read through app.Received. Slow results are polled
 * with AppFixture.WaitFor instead of read once. ClearLog before an action means later log checks
 * see only frames sent after it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BMS.Common;
using BMS.Entity;
using BMS.WinForm;
using ControlsX;
using DevComponents.DotNetBar.Controls;
using Xunit;
using static BMS.Common.EnumObj;

namespace BMS.Tests
{
    /// <summary>The serial link and live monitoring against the device stand-in.</summary>
    [Collection("App")]
    public class MonitoringTests
    {
        private readonly AppFixture app;

        public MonitoringTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Looks up a static non-public property of the application's resources class by name, so
        /// the tests can compare a shown image with it by reference using Assert.Same.
        /// </summary>
        private static object Image(string name)
        {
            return typeof(FrmIndex).Assembly.GetType("BMS.Properties.Resources").GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>
        /// Returns the texts of the labels inside the cell panel named "Batt" plus the cell number,
        /// in control order; for cell 4 on the home page this gives value, mark and index, as in
        /// "3310", "BL", "4".
        /// </summary>
        private List<string> CellTexts(int cell)
        {
            return app.Ui(() => app.Get<TableLayoutPanel>("tbpnlVoltList").Controls["Batt" + cell].Controls.OfType<Label>().Select(l => l.Text).ToList());
        }

        /// <summary>
        /// Trims the control text before comparing and keeps retrying for up to 15 seconds by
        /// default, so it also covers a reply that has not arrived yet.
        /// </summary>
        private bool Shows(string control, string text, int milliseconds = 15000)
        {
            return AppFixture.WaitFor(() => app.Text(control).Trim() == text, milliseconds);
        }

        [Fact]
        public void Port_ListedOpenedAtChosenBaudAndClosed_NoPortChosenSaysSo()
        {
            // The port is closed first so the combo box shows the port list of a closed port and
            // the open below starts fresh.
            app.ClosePort();
            Assert.Contains(AppFixture.Port, app.Ui(() => app.Get<ComboBox>("cmbxCom").Items.Cast<string>().ToList()));

            app.ClearLog();
            app.OpenPort("19200");
            Assert.Equal(LanPg.GetTextById(2), app.Text("btnOpenClose"));
            Assert.True(AppFixture.WaitFor(() => app.Received().Count > 0));
            // Every logged frame must carry the chosen rate of 19200, which shows the open used
            // the selected baud rate for all traffic.
            Assert.All(app.Received(), line => Assert.Contains(" RX 19200 ", line));
            app.ClosePort();
            Assert.False(app.Ui(() => app.Form.CmmSerialPort.IsOpen));
            Assert.Equal(LanPg.GetTextById(1), app.Text("btnOpenClose"));

            app.Ui(() => app.Get<ComboBox>("cmbxCom").SelectedIndex = -1);
            // UiAsync is needed because the click opens a modal FrmMsg; a blocking call would not
            // return until that dialog closed, and CloseDialog closes it and returns it for the
            // message check.
            app.UiAsync(() => app.Get<Button>("btnOpenClose").PerformClick());
            Assert.Equal(LanPg.GetTextById(7), app.CloseDialog<FrmMsg>().Msg);
            Assert.False(app.Ui(() => app.Form.CmmSerialPort.IsOpen));
        }

        [Fact]
        public void Monitoring_StartsWithHandshakeAndProgress_StopsOnClick()
        {
            app.ClosePort();
            app.ResetState();
            app.OpenPort();
            var bar = app.Get<ProgressBarX>("pgbarDoing");
            Assert.Equal(LanPg.GetTextById(666.4), app.Ui(() => bar.Text));
            // The progress bar shows the handshake text at once but reaches 100 only later, so
            // only the value is awaited.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => bar.Value) == 100));
            Assert.Equal(HandshakeStatus.Pass, app.Get<HandshakeStatus>("MyHandShakeStatus"));
            Assert.Equal(LanPg.GetTextById(4), app.Text("btnMonitor"));

            app.Click("btnMonitor");
            Assert.False(app.Get<bool>("IsMonitoring"));
            // The half-second pause lets any frame already on its way before the stop arrive
            // before the log is cleared; the 2.5 seconds after it must then stay silent.
            Thread.Sleep(500);
            app.ClearLog();
            Thread.Sleep(2500);
            Assert.Empty(app.Received());
            app.Click("btnMonitor");
            Assert.True(AppFixture.WaitFor(() => app.Received().Count > 0));
        }

        [Fact]
        public void Handshake_RefusedWhenBytesDoNotDecryptToTheCharacterSet()
        {
            app.ClosePort();
            app.ResetState();
            app.SetState((state, device) => ((Dictionary<string, object>)state["knobs"])["bad_handshake"] = true);
            app.ClearLog();
            // The version label is blanked first so that text left over from an earlier test
            // cannot make the final check pass.
            app.Ui(() => app.Get<Label>("lblVersion").Text = "");
            app.OpenPort();
            // At least two failed handshakes are awaited, after which the status must still be
            // None and no poll frame at 9600 may have been sent.
            Assert.True(AppFixture.WaitFor(() => app.Get<int>("HandShakeFaildTimes") >= 2));
            Assert.Equal(HandshakeStatus.None, app.Get<HandshakeStatus>("MyHandShakeStatus"));
            Assert.DoesNotContain(app.Received(), line => line.Contains(" RX 9600 01 03 00 80 "));
            Assert.Equal("", app.Text("lblVersion"));
            app.ClosePort();
        }

        [Fact]
        public void HomePage_ShowsTheShownAddressBattery()
        {
            app.StartMonitoring();
            app.Page(1);
            // Waiting for the first value gives the reply time to arrive; the later fields are
            // then read once.
            Assert.True(Shows("label56", "52.83"));
            Assert.Equal("12.34", app.Text("label57"));
            Assert.Equal("78%", app.Text("txtSOC"));
            Assert.Same(Image("batt_H_100"), app.Ui(() => app.Get<PictureBox>("pciSOC").Image));
            // Capacities are shown at 1000 times the device value, so 78.5 becomes "78500" and
            // 100.6 becomes "100600".
            Assert.Equal("78500", app.Text("txtRemaining"));
            Assert.Equal("100600", app.Text("txtFull"));
            Assert.Equal("123", app.Text("txtCycle"));
            Assert.Equal("V1.0.3", app.Text("lblVersion").Trim());
            Assert.Equal("BMS2024050600001", app.Text("lblBarcode").Trim());
            Assert.Equal("PACK-16S-0001", app.Text("lblPackSn").Trim());

            Assert.Equal(new[] { "3310", "4", "3296", "10" }, new[] { "txtVmax", "lblVmaxIndex", "txtVmin", "lblVminIndex" }.Select(app.Text));
            // With 16 cells, panels up to Batt16 become visible and Batt17 stays hidden; the
            // visibility change is awaited because it follows the reply.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Get<TableLayoutPanel>("tbpnlVoltList").Controls["Batt16"].Visible)));
            Assert.False(app.Ui(() => app.Get<TableLayoutPanel>("tbpnlVoltList").Controls["Batt17"].Visible));
            Assert.Equal(new[] { "3310", "BL", "4" }, CellTexts(4));
            // Cell 2 is neither the highest nor the lowest cell, so its middle label stays empty,
            // unlike cell 4, which is the highest.
            Assert.Equal(new[] { "3305", "", "2" }, CellTexts(2));

            Assert.Equal(new[] { "25.3", "26.1", "24.8", "25.6" }, new[] { "txtT1", "txtT2", "txtT3", "txtT4" }.Select(app.Text));
            // Only four temperatures are reported, so the fifth temperature box is hidden.
            Assert.False(app.Ui(() => app.Get<TextBox>("txtT5").Visible));
            Assert.Equal(new[] { "26.1", "2", "24.8", "3", "31.5", "--" }, new[] { "lblTmax", "lblTmaxIndex", "lblTmin", "lblTminIndex", "txtMos", "txtEv" }.Select(app.Text));

            // system status 6: charge and discharge MOS on; switches word 0: every switch on
            Assert.Equal("☀", app.Text("lblChargeMosLg"));
            Assert.Equal(LanPg.GetTextByCtrlName("FrmIndex.lblChargeMos").Replace(LanPg.GetTextById(29), LanPg.GetTextById(118)), app.Text("lblChargeMos"));
            Assert.Equal("●", app.Text("lblLimitLg"));
            Assert.Equal(LanPg.GetTextById(118.1), app.Text("btnLimit"));
            Assert.Same(Image("ON"), app.Ui(() => app.Get<Button>("btnLimit").BackgroundImage));
            // warning word 64: cell voltage difference
            Assert.Contains(LanPg.GetTextById(71) + LanPg.GetTextById(164.2), app.Text("txtAlarm"));
            Assert.Contains(LanPg.GetTextById(72) + LanPg.GetTextById(659), app.Text("txtAlarm"));
        }

        [Fact]
        public void HomePage_CurrentAtTenthScale_ThirtyTwoBitCapacities_PartTwoCellsAndTemperatures()
        {
            app.StartMonitoring((state, device) =>
            {
                // A current of -400 A shows as "-400.00", and 800 Ah remaining shows as "800000"
                // at the same factor of 1000 as on the home page.
                device["current_a"] = -400.0;
                device["remaining_ah"] = 800.0;
                device["full_ah"] = 1000.0;
                device["design_ah"] = 1000.0;
                // Forty cells at 3200 + i mV make the last cell the highest: 3200 + 39 = 3239 at
                // index 40.
                device["cells_mv"] = Enumerable.Range(0, 40).Select(i => (object)(3200 + i)).ToArray();
                // Twelve temperatures at 20 + i °C put the maximum of 31.0 at index 12.
                device["temps_c"] = Enumerable.Range(0, 12).Select(i => (object)(20.0 + i)).ToArray();
            });
            Assert.True(Shows("label57", "-400.00"));
            Assert.Equal("800000", app.Text("txtRemaining"));
            Assert.Equal("1000000", app.Text("txtFull"));
            Assert.True(Shows("lblVmaxIndex", "40"));
            Assert.Equal("3239", app.Text("txtVmax"));
            Assert.Equal("3239", CellTexts(40)[0]);
            Assert.Equal("31.0", app.Text("txtT12"));
            Assert.Equal("12", app.Text("lblTmaxIndex"));
        }

        [Fact]
        public void Polling_AddressesFromToAtTheInterval_PollingShowCyclesTheShownAddress()
        {
            app.StartMonitoring((state, device) => { });
            app.AddDevice(2, "SECOND-BMS");
            app.Ui(() =>
            {
                app.Get<ComboBox>("cmbxAdrTo").SelectedItem = "2";
                app.Get<ComboBox>("cmbxInterval").SelectedItem = "2";
            });
            app.ClearLog();
            // With addresses 1 to 2 and an interval of 2 seconds, a 9-second window should hold
            // about four polls alternating between the two addresses.
            Thread.Sleep(9000);
            // Each log line starts with a 23-character timestamp; the address is read as the two
            // characters just before the " 03 00 80" part of the frame.
            var polls = app.Received().Where(l => l.Contains(" 03 00 80 00 7A ")).Select(l => new
            {
                Time = DateTime.ParseExact(l.Substring(0, 23), "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                Address = l.Substring(l.IndexOf(" 03 00 80") - 2, 2)
            }).ToList();
            Assert.Contains(polls, p => p.Address == "01");
            Assert.Contains(polls, p => p.Address == "02");
            for (int i = 1; i < polls.Count; i++)
            {
                Assert.NotEqual(polls[i - 1].Address, polls[i].Address);
                // Neighbouring polls must be spaced between 1.9 and 3.5 seconds, which allows for
                // jitter around the chosen 2-second interval.
                Assert.InRange((polls[i].Time - polls[i - 1].Time).TotalMilliseconds, 1900, 3500);
            }

            // With polling show on, the barcode label switches between the second device's barcode
            // and the first one's, so both texts are awaited in turn.
            app.Ui(() => app.Get<CheckBox>("chkIsPolling").Checked = true);
            Assert.True(AppFixture.WaitFor(() => app.Text("lblBarcode").Trim() == "SECOND-BMS"));
            Assert.True(AppFixture.WaitFor(() => app.Text("lblBarcode").Trim() == "BMS2024050600001"));
        }

        [Fact]
        public void SilentAddress_ShowsDashesAfterTwoMissedPolls()
        {
            app.StartMonitoring();
            app.SetState((state, device) => ((Dictionary<string, object>)state["knobs"])["silent"] = true);
            // After the device stops answering, the SOC shows "--%", and by then address 1 has
            // counted at least two timeouts.
            Assert.True(Shows("txtSOC", "--%"));
            Assert.True(app.Get<Dictionary<int, MontorRecInfo_Ui>>("MonitorInfo_Ui_Dic")[1].TimeOutCount >= 2);
            Assert.Equal("--", app.Text("lblVersion"));
        }

        [Theory]
        [InlineData("split_reply_ms", 30, true)]
        [InlineData("corrupt_crc", true, false)]
        [InlineData("reply_address", 5, false)]
        public void Replies_SplitAcrossReadsAreJoined_BadCrcOrOtherAddressAreRefused(string knob, object value, bool accepted)
        {
            app.StartMonitoring();
            app.SetState((state, device) => ((Dictionary<string, object>)state["knobs"])[knob] = value);
            // The cycle count is changed only after the knob is set, so "321" can appear only if a
            // reply sent under that knob was accepted; refused replies leave "--".
            app.SetState((state, device) => device["cycles"] = 321);
            if (accepted)
            {
                Assert.True(Shows("txtCycle", "321"));
            }
            else
            {
                Assert.True(Shows("txtCycle", "--"));
            }
        }
    }
}
