/*
 * Covers the history page, the BMS clock and the command log against the device reached through
 * the fixture. Each test logs in as SuperAdmin. Rows and Headers read lstVwStore on the UI thread,
 * HistoryRequests filters the received frames to the history reads, SetKnobs sets the device's
 * error code and reply delay, and ReadHistory runs a full read and waits until it has completed.
 * The facts check the decoded rows, pause and restart, error codes, .xls export, erase, the clock
 * round trip and the command log grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BMS.Common;
using BMS.WinForm;
using ControlsX;
using NPOI.HSSF.UserModel;
using Xunit;
using static BMS.Common.EnumObj;

namespace BMS.Tests
{
    /// <summary>The device's history log, the BMS clock and the command log.</summary>
    [Collection("App")]
    public class HistoryTests
    {
        private readonly AppFixture app;

        public HistoryTests(AppFixture app)
        {
            this.app = app;
            // xUnit makes a new instance for each test, so every test starts logged in as
            // SuperAdmin.
            app.Login(UserType.SuperAdmin);
        }

        private List<string[]> Rows()
        {
            // Each row is the texts of its subitems in column order.
            return app.Ui(() => app.Get<ListViewX>("lstVwStore").Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList());
        }

        private List<string> Headers()
        {
            return app.Ui(() => app.Get<ListViewX>("lstVwStore").Columns.Cast<ColumnHeader>().Select(c => c.Text).ToList());
        }

        private IEnumerable<string> HistoryRequests()
        {
            // Read requests whose address starts with 07 or 08, the range the history read walks
            // from 07 D1.
            return app.Received().Where(l => l.Contains(" 01 03 07 ") || l.Contains(" 01 03 08 "));
        }

        /// <summary>
        /// Sets the device's exception code and reply delay and gives knob_registers 2001 and 2200;
        /// 2001 is 07 D1, the first history request address.
        /// </summary>
        private void SetKnobs(int exception = 0, int delay = 0)
        {
            app.SetState((state, device) =>
            {
                var knobs = (Dictionary<string, object>)state["knobs"];
                knobs["exception"] = exception;
                knobs["delay_ms"] = delay;
                knobs["knob_registers"] = new object[] { 2001, 2200 };
            });
        }

        /// <summary>Reads the history with the button and waits for the read to end.</summary>
        private string ReadHistory()
        {
            // Clearing the label lets the wait below see the new outcome message, not an older
            // one.
            app.Ui(() => app.Get<Label>("lblMsgContent").Text = "");
            app.Click("btnReadStore");
            // the read's thread enables the history buttons again after IsStoreReading is cleared, btnWriteBmsTime last
            Assert.True(AppFixture.WaitFor(() => !app.Get<bool>("IsStoreReading") && app.Text("lblMsgContent") != "" && app.Ui(() => app.Get<Button>("btnWriteBmsTime").Enabled), 30000));
            return app.Text("lblMsgContent");
        }

        [Fact]
        public void ReadHistory_EveryRowDecodedWithHeaders_CompleteMessageCountsThem()
        {
            app.StartMonitoring();
            app.Page(5);
            app.ClearLog();
            // With the default device state the read completes with five rows, and the count is
            // appended to message 660.1.
            Assert.Equal(LanPg.GetTextById(660.1) + "  (5)", ReadHistory());
            Assert.True(AppFixture.WaitFor(() => Rows().Count == 5));
            // The first 13 headers are these text ids in order, and the headers from index 28 on
            // are those of the following line.
            Assert.Equal(new[] { 120, 121, 125, 124, 126, 127, 129, 129.1, 129.2, 81, 128, 130, 82 }.Select(id => LanPg.GetTextById(id)), Headers().Take(13));
            Assert.Equal(new double[] { 11, 12, 13, 14, 19, 20 }.Select(id => LanPg.GetTextById(id)), Headers().Skip(28));

            var row = Rows()[2];
            // Row 2 is the third record; its first column counts from 1.
            Assert.Equal(new[] { "3", "2024-05-06 07:02:00", "12.54", "52.85", "78.48", "100.60", "123", "3311", "3296" }, row.Take(9));
            Assert.Equal(new[] { LanPg.GetTextById(164.2), LanPg.GetTextById(659), LanPg.GetTextById(659) }, row.Skip(9).Take(3));
            Assert.Equal(new[] { "3302", "3304", "3298" }, row.Skip(12).Take(3));
            Assert.Equal(new[] { "25.5", "26.3", "25.0", "25.8", "31.5", "--" }, row.Skip(28));

            // monitoring paused for the read: no poll between the first and the last history request
            var lines = app.Received();
            int first = lines.FindIndex(l => l.Contains(" 01 03 07 D1 ")), last = lines.FindLastIndex(l => l.Contains(" 01 03 07 D6 "));
            // Between the first history request (07 D1) and the last (07 D6) the 01 03 00 80
            // monitoring poll never appears.
            Assert.DoesNotContain(lines.Skip(first).Take(last - first), l => l.Contains(" 01 03 00 80 "));
            Assert.False(app.Get<bool>("_isMonitorPause"));
        }

        [Fact]
        public void ReadHistory_PauseAndContinue_SecondClickRestartsFromRowZero()
        {
            // Twelve rows with 250 ms per reply keep the read running long enough to pause it
            // partway.
            app.StartMonitoring((state, device) => device["history_rows"] = 12);
            app.Page(5);
            SetKnobs(delay: 250);
            app.ClearLog();
            app.Click("btnReadStore");
            Assert.True(AppFixture.WaitFor(() => HistoryRequests().Count() >= 3));
            // The pause button reads text 596 while reading and 597 once paused.
            Assert.Equal(LanPg.GetTextById(596), app.Text("btnReadStorePause"));
            app.Click("btnReadStorePause");
            Assert.Equal(LanPg.GetTextById(597), app.Text("btnReadStorePause"));
            // The first 800 ms lets a request already in flight finish; after that the count must
            // stay still for 1.5 s.
            Thread.Sleep(800);
            int paused = HistoryRequests().Count();
            Thread.Sleep(1500);
            Assert.Equal(paused, HistoryRequests().Count());
            app.Click("btnReadStorePause");

            Assert.True(AppFixture.WaitFor(() => HistoryRequests().Count() >= paused + 2));
            app.ClearLog();
            // A second btnReadStore click restarts from 07 D1, and the list ends with 12 rows
            // rather than adding to the earlier ones.
            app.Click("btnReadStore");
            Assert.True(AppFixture.WaitFor(() => HistoryRequests().Any(), 10000));
            Assert.Contains(" 01 03 07 D1 ", HistoryRequests().First());
            Assert.True(AppFixture.WaitFor(() => !app.Get<bool>("IsStoreReading"), 30000));
            Assert.Equal(12, Rows().Count);
        }

        [Fact]
        public void ReadHistory_DeviceErrorCodeStopsTheReadWithItsText()
        {
            app.StartMonitoring();
            app.Page(5);
            // Device error code 4 ends the read with PubicMethod.GetMsgByErrorCode(4) and leaves
            // the list empty.
            SetKnobs(exception: 4);
            Assert.Equal(PubicMethod.GetMsgByErrorCode(4), ReadHistory());
            Assert.Empty(Rows());
        }

        [Fact]
        public void SaveHistory_XlsHoldsTheRowsAndHeaders_EmptyListHasNothingToSave()
        {
            app.StartMonitoring();
            app.Page(5);
            // With an empty list, saving only shows message 660.
            app.Ui(() => app.Get<ListViewX>("lstVwStore").ListViewClear());
            app.Click("btnSaveStore");
            Assert.Equal(LanPg.GetTextById(660), app.WaitBox(LanPg.GetTextById(660)));

            ReadHistory();
            // A random name keeps runs apart; the sheet is named after the file name without its
            // extension.
            string path = Path.Combine(Path.GetTempPath(), "bms-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xls");
            app.UiAsync(() => app.Get<Button>("btnSaveStore").PerformClick());
            app.AnswerFileDialog(path);
            Assert.Equal(LanPg.GetTextById(39.1), app.WaitBox(LanPg.GetTextById(39.1)));
            using (var file = File.OpenRead(path))
            {
                var sheet = new HSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal(Path.GetFileNameWithoutExtension(path), sheet.SheetName);
                Assert.Equal(Headers(), sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                var rows = Rows();
                // LastRowNum is zero-based with the header in row 0, so it equals the number of
                // data rows.
                Assert.Equal(rows.Count, sheet.LastRowNum);
                for (int i = 0; i < rows.Count; i++)
                {
                    Assert.Equal(rows[i], sheet.GetRow(i + 1).Cells.Select(c => c.StringCellValue));
                }
            }
        }

        [Fact]
        public void EraseHistory_AfterConfirmation_RefusedWithThePortClosed()
        {
            app.StartMonitoring();
            app.Page(5);
            app.ClearLog();
            app.UiAsync(() => app.Get<Button>("btnStoreRemove").PerformClick());
            // Cancelling the confirmation must send no 01 10 00 07 erase write; the half second
            // gives a stray frame time to arrive.
            app.CloseDialog<FrmAsk>(DialogResult.Cancel);
            Thread.Sleep(500);
            Assert.DoesNotContain(app.Received(), l => l.Contains(" 01 10 00 07 "));

            app.UiAsync(() => app.Get<Button>("btnStoreRemove").PerformClick());
            app.CloseDialog<FrmAsk>();
            // After confirmation the erase goes out as one register, and the next history read
            // completes with zero rows.
            Assert.True(AppFixture.WaitFor(() => app.Received().Any(l => l.Contains(" 01 10 00 07 00 01 02 AA AA "))));
            Assert.Equal(LanPg.GetTextById(660.1) + "  (0)", ReadHistory());

            app.ClosePort();
            // With the port closed the erase is refused with message 30.
            app.Click("btnStoreRemove");
            Assert.Equal(LanPg.GetTextById(30), app.WaitBox(LanPg.GetTextById(30)));
        }

        [Fact]
        public void BmsClock_WrittenFromThePcThenReadBack()
        {
            app.StartMonitoring();
            app.Page(5);
            app.SetState((state, device) => { });
            app.ClearLog();
            app.Click("btnWriteBmsTime");
            // The clock is written as three registers, six bytes, and the write ends with success
            // message 1821.
            Assert.True(AppFixture.WaitFor(() => app.Received().Any(l => l.Contains(" 01 10 00 3C 00 03 06 "))));
            Assert.Equal(LanPg.GetTextById(1821), app.WaitBox(LanPg.GetTextById(1821)));
            app.Ui(() => app.Get<Label>("lblBmsTime").Text = "");
            app.Click("btnReadBmsTime");
            Assert.True(AppFixture.WaitFor(() => app.Text("lblBmsTime") != ""));
            var shown = DateTime.ParseExact(app.Text("lblBmsTime"), "yyyy-MM-dd HH:mm:ss", null);
            // The time read back may be up to 1 s before or 5 s after now, which allows for
            // rounding and the reply's delay.
            Assert.InRange((shown - DateTime.Now).TotalSeconds, -1, 5);
        }

        [Fact]
        public void CommandLog_ShowsFramesBothWaysWhenTicked_ClearEmptiesIt()
        {
            app.StartMonitoring();
            app.Page(7);
            var grid = app.Get<DataGridView>("gridVwSendAndRec");
            app.Click("btnCmdListClear");
            // With chkIsShowCmd unticked, nothing is added to the grid even after 1.5 s of
            // polling.
            Thread.Sleep(1500);
            Assert.Equal(0, app.Ui(() => grid.RowCount));
            app.Ui(() => app.Get<CheckBox>("chkIsShowCmd").Checked = true);
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => grid.RowCount) >= 4));
            var rows = app.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells[0].Value + "", r.Cells[1].Value + "", r.Cells[2].Value + "" }).ToList());
            // ↘ marks the sent poll, which asks for 00 7A (122) registers; ↗ marks its reply,
            // whose byte count F4 is 244, two bytes for each register.
            Assert.Contains(rows, r => r[1] == "↘" && r[2].StartsWith("01 03 00 80 00 7A"));
            Assert.Contains(rows, r => r[1] == "↗" && r[2].StartsWith("01 03 F4"));
            // ParseExact throws on any time cell not in that format, which fails the test.
            Assert.All(rows, r => DateTime.ParseExact(r[0], "yyyy-MM-dd HH:mm:ss", null));
            // Unticking before the clear keeps new rows from arriving before the count is checked.
            app.Ui(() => app.Get<CheckBox>("chkIsShowCmd").Checked = false);
            app.Click("btnCmdListClear");
            Assert.Equal(0, app.Ui(() => grid.RowCount));
        }
    }
}
