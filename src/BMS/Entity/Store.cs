/*
 * One history record from the device. It keeps raw status bytes, message strings and per-cell
 * readings for the history list. Date is built on every read: month, day, hour, minute and second
 * are zero-padded to two digits, while the year prints as stored, without padding.
 */
using System.Collections.Generic;

namespace BMS.Entity
{
    /// <summary>
    /// 一行历史记录
    /// </summary>
    public class Store
    {
        /// <summary>
        /// Year is an int, while the other date and time parts are single bytes holding 0 to 255.
        /// </summary>
        public int Index { get; set; }
        public int Year { get; set; }
        public byte Month { get; set; }
        public byte Day { get; set; }
        public byte Hour { get; set; }
        public byte Minute { get; set; }
        public byte Second { get; set; }

        /// <summary>记录时间</summary>
        public string Date => $"{Year}-{Month:D2}-{Day:D2} {Hour:D2}:{Minute:D2}:{Second:D2}";

        public double PackCurrent { get; set; }
        public double PackVotage { get; set; }
        public double RemainCapacity { get; set; }
        public double FullCapacity { get; set; }
        public int Cycle { get; set; }
        public byte Warning_H { get; set; }
        public byte Warning_L { get; set; }
        public byte Protect_H { get; set; }
        public byte Protect_L { get; set; }
        public byte Fault_H { get; set; }
        public byte Fault_L { get; set; }
        public byte SystemStatus_Hi { get; set; }
        public byte SystemStatus_Lw { get; set; }
        public byte Function_Hi { get; set; }
        public byte Function_Lw { get; set; }
        public int CellCount { get; set; }
        public int Vmax { get; set; }
        public int Vmin { get; set; }
        public int TempCount { get; set; }
        public double Tmax { get; set; }
        public double Tmin { get; set; }
        /// <summary>
        /// Only the MOS and environment temperatures are nullable; the other readings default to 0
        /// when unset.
        /// </summary>
        public double? Mos { get; set; }
        public double? EnvTemp { get; set; }
        /// <summary>
        /// Decoded message text is stored here beside the raw bytes, unlike MontorRecInfo_Base,
        /// which rebuilds it on each read.
        /// </summary>
        public string WarningStr { get; set; }
        public string ProtectStr { get; set; }
        public string FaultStr { get; set; }

        /// <summary>单体电压(mV)</summary>
        public Dictionary<int, double> CellVoltDic { get; } = new Dictionary<int, double>();
        /// <summary>温度(℃)</summary>
        public Dictionary<int, double> CellTempDic { get; } = new Dictionary<int, double>();
    }
}
