/*
 * Holds the decoded state of one device address. MontorRecInfo_Base keeps the measurements and the
 * raw status register bytes, and MontorRecInfo_Ui adds switch flags and link bookkeeping for the
 * screen. Warning, protection and fault text is not stored: PubicMethod rebuilds it from the raw
 * bytes on every read, so setting the bytes is all a decoder must do.
 */
using System.Collections.Generic;
using BMS.Common;
using static BMS.Common.EnumObj;

namespace BMS.Entity
{
    /// <summary>
    /// 一个地址一次完整监控的数据
    /// </summary>
    public class MontorRecInfo_Base
    {
        public int Address { get; set; }
        public string RecTimeStr { get; set; }
        public string Ver { get; set; }
        public string Sn { get; set; }
        public string PackSn { get; set; }

        /// <summary>
        /// Nullable measurements stay null until they are assigned, so an unread value is distinct
        /// from a real zero.
        /// </summary>
        public double? Current { get; set; }
        public double? Voltage { get; set; }
        public int? Soc { get; set; }
        public int? Soh { get; set; }
        public double? RemainingCapacity { get; set; }
        public double? FullChargedCapacity { get; set; }
        public double? DesignCapacity { get; set; }
        /// <summary>
        /// CycleCount, CellCount and TempCount are not nullable and read 0 before any data arrives.
        /// </summary>
        public int CycleCount { get; set; }

        public int CellCount { get; set; }
        public int? Vmax { get; set; }
        public int? Vmin { get; set; }
        public int TempCount { get; set; }
        public double? Tmax { get; set; }
        public double? Tmin { get; set; }
        public double? MosTemperature { get; set; }
        public double? EnvironmentTemperature { get; set; }

        /// <summary>单体电压(mV)，键为电芯序号</summary>
        public Dictionary<int, double?> VoltsDic { get; } = new Dictionary<int, double?>();
        /// <summary>温度(℃)，键为探头序号</summary>
        public Dictionary<int, double?> TemperaturesDic { get; } = new Dictionary<int, double?>();
        /// <summary>均衡状态字（寄存器200-207），键 1-8</summary>
        public Dictionary<int, ushort> BalanceDic { get; } = new Dictionary<int, ushort> { { 1, 0 }, { 2, 0 }, { 3, 0 }, { 4, 0 }, { 5, 0 }, { 6, 0 }, { 7, 0 }, { 8, 0 } };

        /// <summary>
        /// The dictionaries above are created with the object. BalanceDic comes pre-filled with
        /// keys 1 to 8 at 0, so reading those keys never throws. The byte pairs that follow are raw
        /// register halves that feed the message properties.
        /// </summary>
        public byte Register_128_Hig { get; set; }
        public byte Register_128_Low { get; set; }
        public byte Register_136_Hig { get; set; }
        public byte Register_136_Low { get; set; }
        public byte Register_137_W_Hig { get; set; }
        public byte Register_137_W_Low { get; set; }
        public byte Register_138_P_Hig { get; set; }
        public byte Register_138_P_Low { get; set; }
        public byte Register_139_F_Hig { get; set; }
        public byte Register_139_F_Low { get; set; }
        public byte SystemStatusByte_Hi { get; set; }
        public byte SystemStatusByte_Lw { get; set; }
        public byte FunctionalSwitch_Hi { get; set; }
        public byte FunctionalSwitch_Lw { get; set; }

        /// <summary>
        /// Each message is recomputed on every access; Register_136_Low feeds both the warning text
        /// and the protection text.
        /// </summary>
        public string WarningMsg => PubicMethod.WarningMsg(Register_136_Low, Register_137_W_Hig, Register_137_W_Low);
        public string ProtectionMsg => PubicMethod.ProtectionMsg(SystemStatusByte_Lw, Register_136_Low, Register_139_F_Low, Register_138_P_Hig, Register_138_P_Low);
        public string FaultMsg => PubicMethod.FaultMsg(Register_139_F_Hig, Register_139_F_Low);
    }

    /// <summary>
    /// 界面显示用：开关、状态和通讯情况
    /// </summary>
    public class MontorRecInfo_Ui : MontorRecInfo_Base
    {
        /// <summary>
        /// Starts at CommunicationStatus.None (-2), which differs from Init, Normal and Timeout.
        /// </summary>
        public int CommStatus { get; set; } = CommunicationStatus.None;
        public int TimeOutCount { get; set; }
        /// <summary>
        /// One finished flag for each MonitorDataType part, Part1 to Part3.
        /// </summary>
        public bool IsFinished_Part1 { get; set; }
        public bool IsFinished_Part2 { get; set; }
        public bool IsFinished_Part3 { get; set; }

        public bool IsLimitCurrOn { get; set; }
        public bool IsBuzzerOn { get; set; }
        public bool IsLampOn { get; set; }
        public bool IsHeaterOn { get; set; }
        public bool IsChargeMosOn { get; set; }
        public bool IsDischargeMosOn { get; set; }
        public bool Has_Load { get; set; }
        public bool Is_LockCurr_On { get; set; }
        public bool Is_TestModel { get; set; }
    }
}
