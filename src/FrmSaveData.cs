/*
 * Dialog that picks one of the stored record tables listed by MonitorRecordHelper.TableNames and
 * writes it to an .xlsx file. The constructor fills the combo and preselects the caller's table.
 * btnExport_Click checks the choice, asks for a path and calls ExportToExcel; it reports success,
 * or logs the failure through the owner FrmIndex's Log and shows its message. ExportToExcel reads
 * the whole table into a DataTable and writes its rows across as many sheets as needed, each with
 * a translated header row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BMS.Common;
using BMS.DataSaveDaL;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace BMS.WinForm
{
    /// <summary>
    /// 保存数据：列出数据库中已保存的实时数据表，把选中的表导出为 Excel 文件
    /// </summary>
    public class FrmSaveData : Form
    {
        private readonly FrmIndex _owner;
        private readonly Label lblTable = new Label { Name = "lblTable", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight };
        private readonly ComboBox cmbxTables = new ComboBox { Name = "cmbxTables", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button btnExport = new Button { Name = "btnExport", Dock = DockStyle.Fill };

        public FrmSaveData(string tableName, FrmIndex owner)
        {
            _owner = owner;
            Name = "FrmSaveData";
            Text = LanPg.GetTextById(1810, "保存数据");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(460, 110);
            lblTable.Text = LanPg.GetTextById(1811, "数据表");
            btnExport.Text = LanPg.GetTextById(1812, "导出Excel");
            btnExport.Click += btnExport_Click;
            var tbpnl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(10) };
            tbpnl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tbpnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbpnl.Controls.Add(lblTable, 0, 0);
            tbpnl.Controls.Add(cmbxTables, 1, 0);
            tbpnl.Controls.Add(btnExport, 1, 1);
            Controls.Add(tbpnl);

            cmbxTables.Items.AddRange(MonitorRecordHelper.TableNames().ToArray());
            // A name that is null or not in the list leaves nothing selected, so a click on export
            // only shows the nothing-to-export message.
            cmbxTables.SelectedItem = tableName;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string tableName = cmbxTables.SelectedItem as string;
            if (string.IsNullOrEmpty(tableName))
            {
                PubicMethod.MessageBox(this, LanPg.GetTextById(1813, "没有可导出的数据"));
                return;
            }
            var sfd = new SaveFileDialog
            {
                Filter = "Excel(*.xlsx)|*.xlsx",
                FileName = tableName.Replace(":", "-") + ".xlsx"
            };
            if (sfd.ShowDialog(this) != DialogResult.OK) return;
            try
            {
                ExportToExcel(tableName, sfd.FileName);
                PubicMethod.MessageBox(this, LanPg.GetTextById(1814, "导出成功"));
            }
            catch (Exception ex)
            {
                // Catches failures from reading the table, parsing the headers or writing the
                // file.
                _owner.Log.WriteErrorLog(ex.Message, ex);
                PubicMethod.MessageBox(this, LanPg.GetTextById(1815, "导出失败") + " " + ex.Message);
            }
        }

        /// <summary>
        /// 表导出为 .xlsx，标题为列编号的语言文字，每个工作表最多 SheetMaxRowCount 行数据
        /// </summary>
        private static void ExportToExcel(string tableName, string path)
        {
            DataTable table = new MonitorRecordHelper(tableName).Read();
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = null;
            int rowIndex = 0;
            // The i == 0 test makes the loop run at least once, so an empty table still gets
            // Sheet1 with its header row before the break below.
            for (int i = 0; i == 0 || i < table.Rows.Count; i++)
            {
                // rowIndex is 1 right after a header and grows by one per data row, so each sheet
                // takes up to SheetMaxRowCount rows. With a limit of 3, rows go to indexes 1, 2
                // and 3; rowIndex then becomes 4, and the next row opens Sheet2.
                if (sheet == null || rowIndex > PubicMethod.SheetMaxRowCount)
                {
                    sheet = workbook.CreateSheet("Sheet" + (workbook.NumberOfSheets + 1));
                    IRow header = sheet.CreateRow(0);
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        // Every column name must be numeric text such as "129.1", read with the
                        // invariant culture; any other name throws here and the export fails.
                        double id = double.Parse(table.Columns[c].ColumnName, CultureInfo.InvariantCulture);
                        header.CreateCell(c).SetCellValue(LanPg.GetTextById(id, table.Columns[c].ColumnName));
                    }
                    rowIndex = 1;
                }
                if (i >= table.Rows.Count) break;
                IRow row = sheet.CreateRow(rowIndex++);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    // Cells that are not strings, DBNull included, are written as empty text.
                    row.CreateCell(c).SetCellValue(table.Rows[i][c] as string ?? "");
                }
            }
            using (var file = File.Create(path))
            {
                workbook.Write(file);
            }
        }
    }
}
