/*
 * Decodes queued battery-monitor reply frames into per-address readings, then passes finished
 * readings to a real-time list view and a database table. A one-shot System.Threading.Timer drains
 * _recEntityQue and hands each frame to AnalysisAll. AnalysisMonitor fills the
 * MonitorInfo_temp_Dic entry for the frame's address register by register. Once the required parts
 * are complete, FormatToSave turns the record into a row dictionary keyed by numeric text ids and
 * queues it for both the list view and _toBaseQue. A second timer drains the list-view queues onto
 * the UI thread, and AutoSaveToDatabase writes batches, with CreateRealTable choosing the table
 * name. Queues are locked on themselves; Rcc_u, Fcc_u, Dcc_u, RecCellCount and RecTempCount are
 * form-level fields shared by every address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BMS.Common;
using BMS.Entity;

namespace BMS.WinForm
{
    public partial class FrmIndex : Form
    {
        #region 开启解析超时定时器，

        private void AnalysisTimerStart()
        {
            // The timer is built without a period and armed through Change with Timeout.Infinite,
            // so it fires once per arming; the callback re-arms it, and passes therefore never
            // overlap.
            _analysisTimer = new System.Threading.Timer(AnalysisTimerCall);
            _analysisTimer.Change(100, Timeout.Infinite);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The queue count is read before taking the lock, and
        /// exactly that many items are dequeued, so frames added during the pass wait for the next
        /// one.
        /// </summary>
        private void AnalysisTimerCall(object obj)
        {
            try
            {
                int queCount = _recEntityQue.Count;
                if (queCount > 0)
                {
                    // Frames are copied out under the lock and parsed after it is released, so
                    // producers are blocked only while items are dequeued.
                    List<ReEntity> recEntityList = new List<ReEntity>();
                    lock (_recEntityQue)
                    {
                        for (int i = 1; i <= queCount; i++)
                        {
                            var item = _recEntityQue.Dequeue();
                            // Find with == drops an item only when its FrameBytes is the same
                            // object as one already kept; for a byte array that is reference
                            // identity, so two separate arrays with equal content are both parsed.
                            if (recEntityList.Find(t => t.FrameBytes == item.FrameBytes) == null)
                            {
                                recEntityList.Add(item);
                            }
                        }
                    }
                    foreach (ReEntity re in recEntityList)
                    {
                        AnalysisAll(re);
                    }
                }
            }
            finally
            {
                // Re-arms the next pass 1 ms after this one ends, whether or not the parsing above
                // threw.
                _analysisTimer.Change(1, Timeout.Infinite);
            }
        }

        #endregion

        /// <summary>
        /// Frames follow the Modbus read-holding-registers reply layout: address, function code,
        /// byte count, then one big-endian 16-bit word per register. i is the byte cursor and ii is
        /// the register number it points at; each loop pass moves i by 2, except that 32-bit
        /// capacity values consume two registers.
        /// </summary>
        private void AnalysisMonitor(ReEntity entity)
        {
            int i = 0;
            byte address = entity.FrameBytes[i++];
            byte funcCode = entity.FrameBytes[i++];

            if (funcCode == 0x03)
            {
                byte byteCount = entity.FrameBytes[i++];
                // Example: RegisterStartAddress 128 with byteCount 20 gives 10 registers, 128 to
                // 137, read from byte offsets 3 to 22.
                byte registerCount = (byte)(byteCount / 2);
                int recps1 = 0, recps2 = 0;
                List<byte> snByteList = new List<byte>();
                for (ushort ii = entity.RegisterStartAddress; ii <= entity.RegisterStartAddress + registerCount - 1; ii++)
                {
                    #region 当为128寄存器时 初始化数据传入解析实体
                    // Register 128 starts a new record for this address, which discards the
                    // previous record's values and completion flags. Every other register writes
                    // into the existing entry, so one must already exist for the address, created
                    // by an earlier register 128.
                    if (ii == 128)
                    {
                        MonitorInfo_temp_Dic[address] = new MontorRecInfo_Ui() { RecTimeStr = entity.SendTime };
                    }
                    #endregion
                    recps1 = i;
                    recps2 = i + 1;
                    // Cell voltages 1 to 32: register 155 is cell 1 and 186 is cell 32. A raw
                    // 0xFFFF is stored as null.
                    if (ii >= 155 && ii <= 186)
                    {
                        int cellno1 = ii - 154;
                        if (!MonitorInfo_temp_Dic[address].VoltsDic.ContainsKey(cellno1))
                        {
                            MonitorInfo_temp_Dic[address].VoltsDic.Add(cellno1, null);
                        }
                        ushort cv = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                        MonitorInfo_temp_Dic[address].VoltsDic[cellno1] = cv >= 0xffff ? null : (double?)cv;
                    }
                    else if (ii >= 187 && ii <= 194)
                    {
                        // Temperatures 1 to 8, read as signed tenths: raw 0xFF38 is -200, stored
                        // as -20.0.
                        int tIndex = ii - 186;
                        if (!MonitorInfo_temp_Dic[address].TemperaturesDic.ContainsKey(tIndex))
                        {
                            MonitorInfo_temp_Dic[address].TemperaturesDic.Add(tIndex, null);
                        }
                        short ctp = (short)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                        MonitorInfo_temp_Dic[address].TemperaturesDic[tIndex] = ctp * 0.1;
                    }
                    else if (ii >= 208 && ii <= 219)
                    {
                    }
                    else if (ii >= 195 && ii <= 199)
                    {
                    }
                    else if (ii >= 220 && ii <= 229)
                    {
                        // Registers 220 to 229 carry 20 ASCII bytes. The buffer is cleared only at
                        // the first register, so a frame starting inside the block adds to
                        // whatever is already in snByteList.
                        if (ii == 220)
                        {
                            snByteList.Clear();
                        }
                        snByteList.Add(entity.FrameBytes[recps1]);
                        snByteList.Add(entity.FrameBytes[recps2]);
                        if (ii == 229)
                        {
                            string sn = Encoding.ASCII.GetString(snByteList.ToArray());
                            MonitorInfo_temp_Dic[address].Ver = sn;
                        }
                    }
                    else if (ii >= 230 && ii <= 239)
                    {
                        if (ii == 230)
                        {
                            snByteList.Clear();
                        }
                        snByteList.Add(entity.FrameBytes[recps1]);
                        snByteList.Add(entity.FrameBytes[recps2]);
                        if (ii == 239)
                        {
                            string sn = Encoding.ASCII.GetString(snByteList.ToArray());
                            MonitorInfo_temp_Dic[address].Sn = sn;
                            snByteList.Clear();
                        }
                    }
                    else if (ii >= 240 && ii <= 249)
                    {
                        // Reaching register 249 completes part 1 and also stamps the record with
                        // this frame's send time.
                        if (ii == 240)
                        {
                            snByteList.Clear();
                        }
                        snByteList.Add(entity.FrameBytes[recps1]);
                        snByteList.Add(entity.FrameBytes[recps2]);
                        if (ii == 249)
                        {
                            string sn = Encoding.ASCII.GetString(snByteList.ToArray());
                            MonitorInfo_temp_Dic[address].PackSn = sn;

                            MonitorInfo_temp_Dic[address].RecTimeStr = entity.SendTime;

                            snByteList.Clear();

                            MonitorInfo_temp_Dic[address].IsFinished_Part1 = true;
                        }
                    }
                    else if (ii >= 256 && ii <= 351)
                    {
                        // Cells 33 to 128 continue the first voltage block: register 256 is cell
                        // 33 and 351 is cell 128.
                        int cellno = ii - 255 + 32;
                        if (!MonitorInfo_temp_Dic[address].VoltsDic.ContainsKey(cellno))
                        {
                            MonitorInfo_temp_Dic[address].VoltsDic.Add(cellno, null);
                        }
                        ushort cv = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                        MonitorInfo_temp_Dic[address].VoltsDic[cellno] = cv >= 0xffff ? null : (double?)cv;
                    }
                    else if (ii >= 352 && ii <= 375)
                    {
                        // Temperatures 9 to 32: register 352 is index 9 and 375 is index 32. The
                        // last one marks part 2 complete.
                        int tIndex = ii - 351 + 8;
                        if (!MonitorInfo_temp_Dic[address].TemperaturesDic.ContainsKey(tIndex))
                        {
                            MonitorInfo_temp_Dic[address].TemperaturesDic.Add(tIndex, null);
                        }
                        short ctp = (short)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                        MonitorInfo_temp_Dic[address].TemperaturesDic[tIndex] = ctp * 0.1;
                        if (ii == 375)
                        {
                            MonitorInfo_temp_Dic[address].IsFinished_Part2 = true;
                        }
                    }
                    //part 3
                    else
                    {
                        switch (ii)
                        {
                            case 128:
                                // Both bytes are kept raw because the current is only scaled at
                                // register 136, when the scale flag is known; a frame that ends
                                // between 128 and 136 leaves Current unchanged.
                                MonitorInfo_temp_Dic[address].Register_128_Hig = entity.FrameBytes[recps1];
                                MonitorInfo_temp_Dic[address].Register_128_Low = entity.FrameBytes[recps2];
                                break;
                            case 129:
                                ushort cv = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                // Hundredths of a volt: raw 0x1482 = 5250 gives 52.50.
                                MonitorInfo_temp_Dic[address].Voltage = cv * 0.01;
                                break;
                            case 130:
                                ushort cs = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                MonitorInfo_temp_Dic[address].Soc = cs;
                                break;
                            case 131:
                                ushort soh = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                MonitorInfo_temp_Dic[address].Soh = soh;
                                break;
                            case 132:
                                // Rcc_u, Fcc_u and Dcc_u are form fields, not per-address values.
                                // Registers 250, 252 and 254 later look at them to decide whether
                                // to read a 32-bit value.
                                Rcc_u = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                break;
                            case 133:
                                Fcc_u = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                break;
                            case 134:
                                Dcc_u = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                // All three words equal to 0xFFFF is the only case that sets
                                // IsCap32.
                                if (Rcc_u == 0xffff && Fcc_u == 0xffff && Dcc_u == 0xffff)
                                {
                                    IsCap32 = true;
                                }
                                else
                                {
                                    IsCap32 = false;
                                }
                                break;
                            case 135:
                                ushort cc_lv = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                MonitorInfo_temp_Dic[address].CycleCount = cc_lv;
                                break;
                            case 136:
                                MonitorInfo_temp_Dic[address].Register_136_Hig = entity.FrameBytes[recps1];
                                MonitorInfo_temp_Dic[address].Register_136_Low = entity.FrameBytes[recps2];
                                // Register 128 is read as signed, so a negative current keeps its
                                // sign. Example: 0xFF9C is -100, giving -10.0 A when the BitDic[2]
                                // bit of register 136's low byte is set, and -1.00 otherwise.
                                short cp = (short)((MonitorInfo_temp_Dic[address].Register_128_Hig << 8) + MonitorInfo_temp_Dic[address].Register_128_Low);
                                if ((MonitorInfo_temp_Dic[address].Register_136_Low & PubicMethod.BitDic[2]) == PubicMethod.BitDic[2])
                                {
                                    MonitorInfo_temp_Dic[address].Current = cp * 0.1;
                                }
                                else
                                {
                                    MonitorInfo_temp_Dic[address].Current = cp * 0.01;
                                }
                                break;
                            case 137:
                                MonitorInfo_temp_Dic[address].Register_137_W_Hig = entity.FrameBytes[recps1];
                                MonitorInfo_temp_Dic[address].Register_137_W_Low = entity.FrameBytes[recps2];
                                break;
                            case 138:
                                MonitorInfo_temp_Dic[address].Register_138_P_Hig = entity.FrameBytes[recps1];
                                MonitorInfo_temp_Dic[address].Register_138_P_Low = entity.FrameBytes[recps2];
                                break;
                            case 139:
                                MonitorInfo_temp_Dic[address].Register_139_F_Hig = entity.FrameBytes[recps1];
                                MonitorInfo_temp_Dic[address].Register_139_F_Low = entity.FrameBytes[recps2];
                                break;
                            case 140:
                                MonitorInfo_temp_Dic[address].SystemStatusByte_Lw = entity.FrameBytes[recps2];
                                MonitorInfo_temp_Dic[address].SystemStatusByte_Hi = entity.FrameBytes[recps1];
                                // Low byte bit 1 (0x02) is the charge MOS and bit 2 (0x04) is the
                                // discharge MOS; Has_Load comes from the high byte through the
                                // mask PubicMethod.BitDic[4].
                                MonitorInfo_temp_Dic[address].IsChargeMosOn = (entity.FrameBytes[recps2] & 0x02) == 0x02;
                                MonitorInfo_temp_Dic[address].IsDischargeMosOn = (entity.FrameBytes[recps2] & 0x04) == 0x04;
                                MonitorInfo_temp_Dic[address].Has_Load = (entity.FrameBytes[recps1] & PubicMethod.BitDic[4]) == PubicMethod.BitDic[4];
                                break;
                            case 141:
                                MonitorInfo_temp_Dic[address].FunctionalSwitch_Lw = entity.FrameBytes[recps2];
                                MonitorInfo_temp_Dic[address].FunctionalSwitch_Hi = entity.FrameBytes[recps1];
                                // These switch flags are inverted: a clear bit means the function
                                // is on.
                                MonitorInfo_temp_Dic[address].IsLimitCurrOn = !((entity.FrameBytes[recps2] & 0x01) == 0x01);
                                MonitorInfo_temp_Dic[address].IsBuzzerOn = !((entity.FrameBytes[recps2] & 0x04) == 0x04);
                                MonitorInfo_temp_Dic[address].IsLampOn = !((entity.FrameBytes[recps2] & 0x08) == 0x08);
                                MonitorInfo_temp_Dic[address].IsHeaterOn = !((entity.FrameBytes[recps2] & 0x10) == 0x10);
                                break;
                            case 142:
                                break;
                            case 143:
                                break;
                            case 144:
                                break;
                            case 145:
                                // The count is kept both in the form-level RecCellCount and on the
                                // record; FormatToSave uses the record's CellCount to decide how
                                // many voltage columns to emit.
                                RecCellCount = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                MonitorInfo_temp_Dic[address].CellCount = RecCellCount;
                                break;
                            case 146:
                                MonitorInfo_temp_Dic[address].Vmax = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                break;
                            case 147:
                                MonitorInfo_temp_Dic[address].Vmin = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                break;
                            case 148:
                                RecTempCount = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                MonitorInfo_temp_Dic[address].TempCount = RecTempCount;
                                break;
                            case 149:
                                MonitorInfo_temp_Dic[address].Tmax = (short)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]) * 0.1;
                                break;
                            case 150:
                                MonitorInfo_temp_Dic[address].Tmin = (short)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]) * 0.1;
                                break;
                            case 151:
                                // 0x8000, the most negative 16-bit value, means no reading and
                                // becomes null; any other value is signed tenths of a degree.
                                if (entity.FrameBytes[recps1] == 0x80 && entity.FrameBytes[recps2] == 0x00)
                                {
                                    MonitorInfo_temp_Dic[address].MosTemperature = null;
                                }
                                else
                                {
                                    short mosTemp = (short)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                    MonitorInfo_temp_Dic[address].MosTemperature = mosTemp * 0.1;
                                }
                                break;
                            case 152:
                                if (entity.FrameBytes[recps1] == 0x80 && entity.FrameBytes[recps2] == 0x00)
                                {
                                    MonitorInfo_temp_Dic[address].EnvironmentTemperature = null;
                                }
                                else
                                {
                                    short envTemp = (short)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                    MonitorInfo_temp_Dic[address].EnvironmentTemperature = envTemp * 0.1;
                                }
                                break;
                            case 200:
                            case 201:
                            case 202:
                            case 203:
                            case 204:
                            case 205:
                            case 206:
                            case 207:
                                #region 5.8	单体电池均衡状态
                                // Balance words for registers 200 to 207 are stored under keys 1
                                // to 8; the indexer adds a missing key or overwrites an existing
                                // one.
                                MonitorInfo_temp_Dic[address].BalanceDic[ii - 199] = (ushort)((entity.FrameBytes[recps1] << 8) + entity.FrameBytes[recps2]);
                                #endregion
                                break;
                            case 250:
                                #region 当容量为32 位
                                // A 32-bit value is read from the next four bytes only when
                                // register 132 last gave 0xFFFF. Example: bytes 00 01 86 A0 give
                                // 100000, which becomes 1000.00. Once replaced, Rcc_u is no longer
                                // 0xFFFF until register 132 is read again.
                                if (Rcc_u == 0xffff)
                                {
                                    int recps3 = i + 2;
                                    int recps4 = i + 3;
                                    Rcc_u = (uint)entity.FrameBytes[recps1] << 24 | (uint)entity.FrameBytes[recps2] << 16 | (uint)entity.FrameBytes[recps3] << 8 | (uint)entity.FrameBytes[recps4];
                                }
                                #endregion
                                // The extra step over register 251 happens whether or not the
                                // 32-bit read was made; with the loop's own increment, i moves 4
                                // bytes and ii moves 2 registers.
                                i += 2;
                                ii++;
                                MonitorInfo_temp_Dic[address].RemainingCapacity = Rcc_u * 0.01;
                                break;
                            case 252:
                                #region 当容量为32 位
                                if (Fcc_u == 0xffff)
                                {
                                    int recps3 = i + 2;
                                    int recps4 = i + 3;
                                    Fcc_u = (uint)entity.FrameBytes[recps1] << 24 | (uint)entity.FrameBytes[recps2] << 16 | (uint)entity.FrameBytes[recps3] << 8 | (uint)entity.FrameBytes[recps4];
                                }
                                #endregion
                                i += 2;
                                ii++;
                                MonitorInfo_temp_Dic[address].FullChargedCapacity = Fcc_u * 0.01;
                                break;
                            case 254:
                                #region 当容量为32 位
                                if (Dcc_u == 0xffff)
                                {
                                    int recps3 = i + 2;
                                    int recps4 = i + 3;
                                    Dcc_u = (uint)entity.FrameBytes[recps1] << 24 | (uint)entity.FrameBytes[recps2] << 16 | (uint)entity.FrameBytes[recps3] << 8 | (uint)entity.FrameBytes[recps4];
                                }
                                #endregion
                                i += 2;
                                ii++;
                                MonitorInfo_temp_Dic[address].DesignCapacity = Dcc_u * 0.01;
                                // Register 254 completes part 3; as in the other capacity cases,
                                // register 255 is skipped.
                                MonitorInfo_temp_Dic[address].IsFinished_Part3 = true;
                                break;

                            default:
                                break;
                        }
                    }
                    i += 2;
                }
                // Parts 1 and 3 are always required, and part 2 only when IsNeed_GetPart2 is set.
                // The flags stay set until the next register 128, so every frame for this address
                // before then passes this check again and queues another row.
                var IsFinished = MonitorInfo_temp_Dic[address].IsFinished_Part1 && MonitorInfo_temp_Dic[address].IsFinished_Part3;
                if (IsNeed_GetPart2)
                {
                    IsFinished = IsFinished && MonitorInfo_temp_Dic[address].IsFinished_Part2;
                }
                if (IsFinished)
                {
                    // The UI entry and the temp entry now refer to the same object until the next
                    // register 128 puts a new one into the temp dictionary.
                    var current = MonitorInfo_temp_Dic[address];
                    current.Address = address;
                    // FormatToSave runs before the UI dictionary is updated, so the saved row and
                    // the displayed record come from the same object.
                    FormatToSave(current);
                    MonitorInfo_Ui_Dic[address] = current;
                    // Resetting the timeout count and marking the link Normal happens only when a
                    // record completes, not for partial frames.
                    MonitorInfo_Ui_Dic[address].TimeOutCount = 0;
                    MonitorInfo_Ui_Dic[address].CommStatus = CommunicationStatus.Normal;
                }
            }
            else if (funcCode == 0x83)
            {
                // Function code 0x83 is the Modbus exception reply to 0x03, and byte 2 holds the
                // exception code.
                byte errCode = entity.FrameBytes[2];
            }
        }

        #region 监控数据出队列  后保存数据库


        /// <summary>
        /// 格式化为保存数据
        /// </summary>
        /// <param name="ci"></param>
        public void FormatToSave(MontorRecInfo_Base ci)
        {
            // When saving is off, no row is queued for either the list view or the database.
            if (!IsSaveMonitorData) { return; }
            // Keys are text ids that later become the column headers, and the first row's key
            // order becomes the column order. Keys are doubles so that 606.1 can identify the
            // cycle-count column. Null numeric values become empty strings.
            Dictionary<double, string> dic = new Dictionary<double, string>()
            {
                { 601, ci.RecTimeStr },
                { 602, ci.Address+""},
                { 603, (ci.Current == null ? "" : ((double)ci.Current).ToString("f2")) },
                { 604, (ci.Voltage == null ? "" : ((double)ci.Voltage).ToString("f2")) },
                { 605, (ci.RemainingCapacity == null ? "" : ((double)ci.RemainingCapacity).ToString("f2")) },
                { 606, (ci.FullChargedCapacity == null ? "" : ((double)ci.FullChargedCapacity).ToString("f2")) },
                { 606.1, ci.CycleCount +"" },
                { 649, ci.Soc+"" },
                { 650, ci.Soh+"" },
                { 607, ci.Vmax+"" },
                { 608, ci.Vmin+"" },
                { 609, ci.WarningMsg },
                { 610, ci.ProtectionMsg },
                { 611, ci.FaultMsg },
            };
            // Cell voltages go under keys 701 and up (cell 1 is 701), one per CellCount. A missing
            // or null voltage gives an empty string, because null concatenated with "" is "".
            for (int j = 1; j <= ci.CellCount; j++)
            {
                var keyNo = 700 + j;
                if (!dic.ContainsKey(keyNo))
                {
                    dic.Add(keyNo, "");
                }
                dic[keyNo] = ci.VoltsDic.ContainsKey(j) ? ci.VoltsDic[j] + "" : "";
            }
            // Temperatures go under keys 901 and up, formatted to one decimal place; missing or
            // null entries are empty.
            for (int j = 1; j <= ci.TempCount; j++)
            {
                var keyNo = 900 + j;
                if (!dic.ContainsKey(keyNo))
                {
                    dic.Add(keyNo, "");
                }
                double? t = ci.TemperaturesDic.ContainsKey(j) ? ci.TemperaturesDic[j] : null;
                string les = (t == null ? "" : ((double)t).ToString("f1"));
                dic[keyNo] = ci.TemperaturesDic.ContainsKey(j) ? les : "";
            }
            if (!dic.ContainsKey(646))
            {
                dic.Add(646, "");
            }
            // MOS and environment temperatures use "--" rather than an empty string when there is
            // no reading.
            dic[646] = ci.MosTemperature == null ? "--" : ((double)ci.MosTemperature).ToString("f1");
            if (!dic.ContainsKey(647))
            {
                dic.Add(647, "");
            }
            dic[647] = ci.EnvironmentTemperature == null ? "--" : ((double)ci.EnvironmentTemperature).ToString("f1");
            // The same dictionary instance is queued for the list view and for the database, so
            // neither consumer may change it.
            lock (_listViewData[EnumObj.ListViewDataType.RealTime]._rowsQue)
            {
                _listViewData[EnumObj.ListViewDataType.RealTime]._rowsQue.Enqueue(dic);
            }
            lock (_toBaseQue)
            {
                _toBaseQue.Enqueue(dic);
            }
        }

        #endregion

        #region 开启数据列表定时器
        private void RealToGridViewTimerStart()
        {
            // Like the analysis timer, this one fires once per arming and re-arms itself, so the
            // UI refresh runs every 100 ms without overlapping.
            _realToGridViewTimer = new System.Threading.Timer(RealToGridViewTimerCall);
            _realToGridViewTimer.Change(1, Timeout.Infinite);
        }

        private void RealToGridViewTimerCall(object obj)
        {
            try
            {
                DataToListView();
            }
            finally
            {
                _realToGridViewTimer.Change(100, Timeout.Infinite);
            }
        }
        private void DataToListView()
        {
            // Each ListViewRows queue is drained by snapshotting its count under its own lock, as
            // in AnalysisTimerCall.
            foreach (ListViewRows lvr in _listViewData.Values)
            {
                if (lvr._rowsQue.Count > 0)
                {
                    List<Dictionary<double, string>> mi_list = new List<Dictionary<double, string>>();
                    lock (lvr._rowsQue)
                    {
                        for (int i = lvr._rowsQue.Count, j = 0; j < i; j++)
                        {
                            mi_list.Add(lvr._rowsQue.Dequeue());
                        }
                    }
                    List<ListViewItem> lviList = new List<ListViewItem>();
                    List<double> cLgIdList = new List<double>();
                    foreach (Dictionary<double, string> dtc in mi_list)
                    {
                        // Column ids come from the first row in the batch only; rows with more or
                        // fewer keys still become items with their own number of values.
                        if (cLgIdList.Count < 1)
                        {
                            cLgIdList.AddRange(dtc.Keys);
                        }
                        List<string> valueStr = new List<string>();

                        // Dictionary.Values enumerates in the same order as Keys, so each value
                        // lines up with its column id.
                        valueStr.AddRange(dtc.Values);
                        ListViewItem li = new ListViewItem(valueStr.ToArray());
                        lviList.Add(li);
                    }
                    if (cLgIdList.Count > 0)
                    {
                        switch (lvr.DataType)
                        {
                            case EnumObj.ListViewDataType.RealTime:
                                // Real-time rows are shown only while saving is on; when saving is
                                // off they are dequeued and dropped.
                                if (IsSaveMonitorData)
                                {
                                    DataToListView(lstVwRealDatas, cLgIdList, lviList);
                                }
                                break;
                            case EnumObj.ListViewDataType.Store:
                                DataToListView(lstVwStore, cLgIdList, lviList);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs itself again on the UI thread through Invoke, which waits for the update to finish
        /// before the timer thread continues.
        /// </summary>
        private void DataToListView(ControlsX.ListViewX listViewNf, List<double> columnsLanguageIdList, List<ListViewItem> lviLst)
        {
            if (lviLst.Count < 1) { return; }
            try
            {
                if (listViewNf.InvokeRequired)
                {
                    DgvRealTimeDataCallBack d = new DgvRealTimeDataCallBack(DataToListView);
                    listViewNf.Invoke(d, new object[] { listViewNf, columnsLanguageIdList, lviLst });
                }
                else
                {
                    // Columns are created only while the control has none, so the first batch
                    // fixes the column set and later id lists are ignored.
                    if (listViewNf.Columns.Count <= 0)
                    {
                        foreach (double col in columnsLanguageIdList)
                        {
                            string txt = LanPg.GetTextById(col, null, null);
                            ColumnHeader ch = new ColumnHeader() { Text = txt, Name = col + "", Tag = col };

                            // The starting width fits the header text; the cell loop below only
                            // ever widens columns.
                            int colWidth = PubicMethod.GetWordWidth(txt, listViewNf.Font);
                            listViewNf.Columns.Add(ch);
                            ch.Width = colWidth;
                            Application.DoEvents();
                        }
                    }
                    //设置项
                    listViewNf.Items.AddRange(lviLst.ToArray());
                    //调整列宽
                    if (lviLst.Count > 0)
                    {
                        for (int i = 0; i < lviLst.Count; i++)
                        {
                            for (int j = 0; j < listViewNf.Columns.Count && j < lviLst[i].SubItems.Count; j++)
                            {
                                int ncw1 = PubicMethod.GetWordWidth(lviLst[i].SubItems[j].Text, listViewNf.Font);
                                if (listViewNf.Columns[j].Width < ncw1)
                                {
                                    listViewNf.Columns[j].Width = ncw1;
                                }
                            }
                        }
                    }
                    //修改显示字体
                    for (int i = 0; i < lviLst.Count; i++)
                    {
                        // The new items are the last lviLst.Count entries, so only those get the
                        // content font.
                        listViewNf.Items[listViewNf.Items.Count - 1 - i].Font = _listviewContentFont;
                    }
                    int count = listViewNf.Items.Count;
                    // At most 2000 rows are kept; the oldest are removed from the top. Example:
                    // 2005 rows remove 5 items at index 0.
                    if (listViewNf.Items.Count > 2000)
                    {
                        int removeNum = count - 2000;
                        for (int ri = 0; ri < removeNum; ri++)
                        {
                            listViewNf.Items.RemoveAt(0);
                        }
                    }
                    //默认选中最后行并确保可见
                    listViewNf.Items[listViewNf.Items.Count - 1].Selected = true;
                    listViewNf.Items[listViewNf.Items.Count - 1].EnsureVisible();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 数据保存到数据库

        public void AutoSaveToDatabase(List<Dictionary<double, string>> rows)
        {
            try
            {
                // rows comes from the _toBaseQue side of FormatToSave.
                if (!IsSaveMonitorData || rows.Count < 1) { return; }
                if (_isReSaveRealTable)
                {
                    // A pending re-save request is cleared before the table is renamed, so it
                    // takes effect only once.
                    _isReSaveRealTable = false;
                    CreateRealTable(false);
                }
                DataSaveDaL.MonitorRecordHelper db = new DataSaveDaL.MonitorRecordHelper(_autoSaveTableName);
                int count = db.SaveData(rows);
                // Saving can be turned off while the write is running; in that case the counters
                // and labels are left alone.
                if (!IsSaveMonitorData) { return; }
                if (count > 0)
                {
                    _totalRecordRowCount += count;
                    PubicMethod.SetControlText(lblHasRecordCount, string.Format("({0})", _totalRecordRowCount));
                    PubicMethod.SetControlText(lblSaveTbName, _autoSaveTableName);
                }
                // A result of -1 moves on to a new timestamp-named table and resets the count.
                if (count == -1)
                {
                    CreateRealTable(false);
                }
                else if (_totalRecordRowCount >= 100000)
                {
                    //超过十万条，则新创建表
                    CreateRealTable(true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteErrorLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// 创建 监控数据 表
        /// </summary>
        /// <param name="isAdd"></param>
        private void CreateRealTable(bool isAdd)
        {
            // Every call starts the row count for the new table at zero.
            _totalRecordRowCount = 0;
            if (isAdd)
            {
                // A name with a parenthesised suffix has the text after its last "(" replaced by
                // the next index: with index 3, "T(2)" becomes "T(3)". A name without one starts
                // at "(2)" and leaves the index at 3.
                if (_autoSaveTableName.Contains("("))
                {
                    string l = _autoSaveTableName.Substring(0, _autoSaveTableName.LastIndexOf("("));
                    _autoSaveTableName = l + string.Format("({0})", _autoSaveTableIndex++);
                }
                else
                {
                    _autoSaveTableIndex = 2;
                    _autoSaveTableName += string.Format("({0})", _autoSaveTableIndex++);
                }
            }
            else
            {
                // A new base name is the current time to the second; the index is not reset here,
                // but the branch above resets it the first time this name rolls over.
                _autoSaveTableName = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        #endregion

        #region 解析 A5、A6的状态

        /// <summary>
        /// 获取系统状态5A H
        /// </summary>
        /// <param name="byteHi"></param>
        /// <param name="byteLw"></param>
        /// <returns></returns>
        private static string GetSystemStatusStr_140(byte byteHi, byte byteLw)
        {
            // Only bit 4 (value 16) of the low byte is examined; when it is set, the result is the
            // localized text with id 158.2, or its fallback.
            string res = "";
            if ((byteLw & 16) == 16)
            {
                res = LanPg.GetTextById(158.2, "充电器反接", null) + ",";
            }
            if (!string.IsNullOrEmpty(res))
            {
                // Stray commas are stripped so a single status is returned without a trailing
                // separator, and an unset status gives an empty string.
                res = res.Replace(",,", "");
                res = res.TrimEnd(',').TrimStart(',');
            }
            res = string.IsNullOrEmpty(res) ? "" : res;
            return res.TrimEnd(',');
        }
        #endregion
    }
}
