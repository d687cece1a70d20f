/*
 * Tests the real-time record page: auto-save writes monitoring rows into a SQLite table, the list
 * view mirrors those rows, and a saved table can be exported to an xlsx file. StartAutoSave clears
 * the list, turns auto-save on and returns the table name the page shows. The tests then read that
 * table straight from the database file at MonitorRecordHelper.DbPath and compare it with the list
 * view, the record-count label, the column headers and the exported sheet. The page's own row
 * counter is changed through app.Set to reach the table rollover without writing 100000 rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BMS.Common;
using BMS.DataSaveDaL;
using BMS.WinForm;
using ControlsX;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BMS.Tests
{
    /// <summary>Real-time records: auto-save into SQLite and the export of a saved table.</summary>
    [Collection("App")]
    public class RecordTests
    {
        private readonly AppFixture app;

        public RecordTests(AppFixture app)
        {
            this.app = app;
        }

        private void AutoSave(bool on)
        {
            app.Ui(() => app.Get<CheckBox>("chk_AutoSave").Checked = on);
        }

        /// <summary>
        /// Opens a new connection for each call and reads every column with GetString, so all
        /// columns are compared as text; the table name is wrapped in double quotes.
        /// </summary>
        private static List<string[]> TableRows(string table)
        {
            var rows = new List<string[]>();
            using (var conn = new SQLiteConnection("Data Source=" + MonitorRecordHelper.DbPath))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand("SELECT * FROM \"" + table + "\"", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.GetString(i)).ToArray());
                }
            }
            return rows;
        }

        private List<string[]> ListRows()
        {
            // Returns the text of every subitem of every list row, in the same shape as TableRows
            // so the two can be compared directly.
            return app.Ui(() => app.Get<ListViewX>("lstVwRealDatas").Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList());
        }

        private string StartAutoSave()
        {
            app.StartMonitoring();
            app.Page(2);
            app.Click("btn_ClearRealTimeData");
            string before = app.Text("lblSaveTbName");
            // The pause of just over a second comes before auto-save is turned on; the helper then
            // waits until the label differs from its earlier text and is not empty, and returns
            // that name.
            Thread.Sleep(1100);
            AutoSave(true);
            Assert.True(AppFixture.WaitFor(() => app.Text("lblSaveTbName") != before && app.Text("lblSaveTbName") != ""));
            return app.Text("lblSaveTbName");
        }

        [Fact]
        public void AutoSave_RowsInTheListAndTheTableCounted_OffRecordsNothingMore()
        {
            string table = StartAutoSave();
            Assert.True(AppFixture.WaitFor(() => TableRows(table).Count >= 3, 20000));
            AutoSave(false);
            // After auto-save is turned off, 2.5 seconds pass before the snapshot, so a row
            // already being written is included.
            Thread.Sleep(2500);
            var saved = TableRows(table);
            // The count label shows the number of saved rows in brackets, as in "(5)" for five
            // rows.
            Assert.Equal("(" + saved.Count + ")", app.Text("lblHasRecordCount"));
            var list = ListRows();
            Assert.Equal(saved.Count, list.Count);
            Assert.Equal(saved.Last(), list.Last());
            Assert.Equal(new double[] { 601, 602, 603, 604, 605, 606, 606.1, 649, 650, 607, 608, 609, 610, 611, 701 }.Select(id => LanPg.GetTextById(id)),
                app.Ui(() => app.Get<ListViewX>("lstVwRealDatas").Columns.Cast<ColumnHeader>().Take(15).Select(c => c.Text).ToList()));
            // The first subitem is skipped; the next ten hold the address and the home-page
            // values, with capacities here in Ah ("78.50") rather than the home page's larger
            // figure.
            Assert.Equal(new[] { "1", "12.34", "52.83", "78.50", "100.60", "123", "78", "97", "3310", "3296" }, list.Last().Skip(1).Take(10));

            Thread.Sleep(3000);
            Assert.Equal(saved.Count, TableRows(table).Count);
            Assert.Equal(saved.Count, ListRows().Count);
            app.Click("btn_ClearRealTimeData");
            Assert.Empty(ListRows());
        }

        [Fact]
        public void AutoSave_NewTableWhenRowsNoLongerFit_ContinuedAsNameTwoAfter100000Rows()
        {
            string table = StartAutoSave();
            Assert.True(AppFixture.WaitFor(() => TableRows(table).Count >= 1, 20000));
            // Twenty cells no longer fit the 16-cell table, so auto-save must start a new table.
            app.SetState((state, device) => device["cells_mv"] = Enumerable.Repeat((object)3300, 20).ToArray());
            Assert.True(AppFixture.WaitFor(() => app.Text("lblSaveTbName") != table, 20000));
            string second = app.Text("lblSaveTbName");
            Assert.True(AppFixture.WaitFor(() => TableRows(second).Count >= 1));
            // Row width is a fixed 14 columns, plus one per cell, plus 4 temperatures, plus 2
            // more, so going from 16 to 20 cells widens each row by four columns.
            Assert.Equal(14 + 20 + 4 + 2, TableRows(second)[0].Length);
            Assert.Equal(14 + 16 + 4 + 2, TableRows(table)[0].Length);

            // Setting the private counter to 99999 means the next saved row reaches 100000 and
            // moves saving to a table with the same name followed by "(2)".
            app.Set("_totalRecordRowCount", 99999);
            Assert.True(AppFixture.WaitFor(() => app.Text("lblSaveTbName") == second + "(2)", 20000));
            AutoSave(false);
        }

        [Fact]
        public void Save_ListsTheTablesWithTheCurrentChosen_ExportsItToExcel()
        {
            string table = StartAutoSave();
            Assert.True(AppFixture.WaitFor(() => TableRows(table).Count >= 2, 20000));
            AutoSave(false);
            Thread.Sleep(2000);

            app.UiAsync(() => app.Get<Button>("btn_SaveRealTimeData").PerformClick());
            FrmSaveData dialog = null;
            // The save dialog is modal and is opened with UiAsync, so it is found by polling the
            // open forms.
            Assert.True(AppFixture.WaitFor(() => (dialog = app.Ui(() => Application.OpenForms.OfType<FrmSaveData>().FirstOrDefault())) != null));
            // The combo box and export button sit inside the dialog's first control, not directly
            // on the form.
            var tables = (ComboBox)dialog.Controls[0].Controls["cmbxTables"];
            Assert.Equal(MonitorRecordHelper.TableNames(), app.Ui(() => tables.Items.Cast<string>().ToList()));
            Assert.Equal(table, app.Ui(() => tables.SelectedItem));

            string path = Path.Combine(Path.GetTempPath(), "bms-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xlsx");
            app.UiAsync(() => ((Button)dialog.Controls[0].Controls["btnExport"]).PerformClick());
            // The file dialog is answered with a fresh temporary path so no earlier export can be
            // read by mistake.
            app.AnswerFileDialog(path);
            Assert.Equal(LanPg.GetTextById(1814), app.CloseDialog<FrmMsg>().Msg);
            app.CloseDialog<FrmSaveData>();

            var rows = TableRows(table);
            using (var file = File.OpenRead(path))
            {
                var sheet = new XSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal(LanPg.GetTextById(601), sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(LanPg.GetTextById(606.1), sheet.GetRow(0).GetCell(6).StringCellValue);
                // LastRowNum counts from zero and row 0 holds the headers, so it equals the number
                // of data rows.
                Assert.Equal(rows.Count, sheet.LastRowNum);
                for (int i = 0; i < rows.Count; i++)
                {
                    Assert.Equal(rows[i], sheet.GetRow(i + 1).Cells.Select(c => c.StringCellValue));
                }
            }
        }
    }
}
