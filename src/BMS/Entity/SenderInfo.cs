/*
 * Describes one serial request and gathers its reply state. SendDatas builds the Modbus RTU frame
 * from the address, function code, register range and data, and the remaining properties are
 * filled in as the reply is read. ResponseErrorCmd sets the top bit of Cmd, so a 0x03 request
 * expects 0x83 as its error reply.
 */
using System.Collections.Generic;
using BMS.Common;
using static BMS.Common.EnumObj;

namespace BMS.Entity
{
    /// <summary>
    /// 一次串口请求：发送内容及其应答状态
    /// </summary>
    public class SenderInfo
    {
        /// <summary>设备地址</summary>
        public byte CmdAdr { get; set; }
        /// <summary>功能码（0x03 读，0x10 写）</summary>
        public byte Cmd { get; set; }
        public string CmdName { get; set; }
        public CmdType CmdType { get; set; }
        public WriteOrRead CmdModeWriteOrRead { get; set; }
        public string CmdTime { get; set; }
        public ushort RegisterStartAddress { get; set; }
        public ushort RegisterNum { get; set; }
        public MonitorDataType MonitoringDataType { get; set; }
        public bool HasRecFirstByte { get; set; }
        /// <summary>设备返回的错误码</summary>
        public byte? RecCode { get; set; }
        public RequestResult MonitorRequestStatus { get; set; }
        public RequestResult IsManuallyAnalysisFinshed { get; set; }
        public string ResponseMsg { get; set; }
        /// <summary>握手密钥（寄存器100）</summary>
        public ushort RecKey { get; set; }
        /// <summary>握手密文（寄存器101-105）</summary>
        public byte[] RecPwdBytes { get; set; }
        /// <summary>现成的整帧，非空时原样发送</summary>
        public byte[] UpdateBytes { get; set; } = new byte[0];
        /// <summary>写入的数据</summary>
        public byte[] Data { get; set; } = new byte[0];

        /// <summary>异常应答的功能码：请求功能码加最高位</summary>
        public byte ResponseErrorCmd => (byte)(Cmd | 0x80);

        /// <summary>
        /// Modbus RTU 帧：读 [地址,03,起始,数量,CRC]，写 [地址,10,起始,数量,字节数,数据,CRC]，CRC 低字节在前
        /// </summary>
        public byte[] SendDatas
        {
            get
            {
                // Start address and quantity go out high byte first. For example, address 1
                // reading 122 registers from 128 begins 01 03 00 80 00 7A.
                var frame = new List<byte> { CmdAdr, Cmd, (byte)(RegisterStartAddress >> 8), (byte)RegisterStartAddress, (byte)(RegisterNum >> 8), (byte)RegisterNum };
                if (Cmd == 0x10)
                {
                    // Only the 0x10 write adds a byte count and payload. Data defaults to an empty
                    // array, so a write with no data still builds, with byte count 0 and no
                    // payload.
                    frame.Add((byte)Data.Length);
                    frame.AddRange(Data);
                }
                // The checksum is taken over every byte so far and appended low byte first, so a
                // value of 0xABCD goes out as CD AB.
                uint crc = PubicMethod.GetCRC16_Calc(frame.ToArray(), (ushort)frame.Count);
                frame.Add((byte)crc);
                frame.Add((byte)(crc >> 8));
                return frame.ToArray();
            }
        }
    }
}
