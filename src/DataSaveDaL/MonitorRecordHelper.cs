/*
 * Stores rows of live readings in a SQLite file beside the program, one table per helper instance,
 * named at construction. Each row maps a numeric id to text, and the ids become TEXT column names.
 * SaveData creates the table from the first row it sees and afterwards accepts only rows with the
 * same ids in the same order. Every method opens its own connection and holds the shared
 * DatabaseLock while using it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using BMS.Common;

namespace BMS.DataSaveDaL
{
    /// <summary>
    /// 实时数据保存到程序目录下的 SQLite 文件：一个表一次采集，每个列为一个语言编号
    /// </summary>
    public class MonitorRecordHelper
    {
        /// <summary>
        /// 数据库文件
        /// </summary>
        public static string DbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RealTimeData.db");

        private readonly string _tableName;

        public MonitorRecordHelper(string tableName)
        {
            _tableName = tableName;
        }

        private static SQLiteConnection Open()
        {
            var conn = new SQLiteConnection("Data Source=" + DbPath);
            conn.Open();
            return conn;
        }

        private static string Quote(string name)
        {
            // Doubles embedded quotes, so a name like a"b becomes "a""b" and cannot end the
            // identifier early.
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static string ColumnName(double id)
        {
            // Invariant formatting keeps column names the same in every locale: id 1001.5 becomes
            // "1001.5", never "1001,5".
            return id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 写入行；表不存在时按第一行的键建表。返回写入的行数，行与表的列不符时返回 -1（调用方另建新表）
        /// </summary>
        public int SaveData(List<Dictionary<double, string>> rows)
        {
            // An empty list writes nothing and creates no table.
            if (rows.Count < 1) return 0;
            lock (PubicMethod.DatabaseLock)
            {
                using (var conn = Open())
                {
                    var columns = new List<string>();
                    using (var cmd = new SQLiteCommand("PRAGMA table_info(" + Quote(_tableName) + ")", conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read()) columns.Add(reader.GetString(1));
                    }
                    if (columns.Count == 0)
                    {
                        columns = rows[0].Keys.Select(ColumnName).ToList();
                        string create = "CREATE TABLE " + Quote(_tableName) + " (" + string.Join(", ", columns.Select(c => Quote(c) + " TEXT")) + ")";
                        using (var cmd = new SQLiteCommand(create, conn)) cmd.ExecuteNonQuery();
                    }
                    // Keys must match the columns in order, not just as a set, because values are
                    // bound by position below. A mismatch returns -1 before anything is inserted.
                    if (rows.Any(r => !r.Keys.Select(ColumnName).SequenceEqual(columns))) return -1;

                    string insert = "INSERT INTO " + Quote(_tableName) + " VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                    // All rows go in one transaction. If an insert throws, the transaction is
                    // disposed without a commit and none of the batch is kept.
                    using (var tran = conn.BeginTransaction())
                    using (var cmd = new SQLiteCommand(insert, conn, tran))
                    {
                        foreach (var row in rows)
                        {
                            cmd.Parameters.Clear();
                            int i = 0;
                            foreach (var value in row.Values) cmd.Parameters.AddWithValue("@p" + i++, value);
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                    return rows.Count;
                }
            }
        }

        /// <summary>
        /// 已保存的表名
        /// </summary>
        public static List<string> TableNames()
        {
            var names = new List<string>();
            // Checked first because opening a missing file would create an empty database.
            if (!File.Exists(DbPath)) return names;
            lock (PubicMethod.DatabaseLock)
            {
                using (var conn = Open())
                using (var cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name", conn))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) names.Add(reader.GetString(0));
                }
            }
            return names;
        }

        /// <summary>
        /// 读出整个表，列名为语言编号
        /// </summary>
        public DataTable Read()
        {
            var table = new DataTable();
            lock (PubicMethod.DatabaseLock)
            {
                using (var conn = Open())
                using (var adapter = new SQLiteDataAdapter("SELECT * FROM " + Quote(_tableName), conn))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }
    }
}
