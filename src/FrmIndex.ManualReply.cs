/*
 * Decodes one reply frame and pushes its values into the form and into the request state in
 * _serialPortSendInfo. For function 3, the loop walks every register in the reply. Single
 * registers are shown at once. Multi-register fields are gathered either in a shared buffer, which
 * is flushed at the field's last register, or in the blockData dictionary, which is decoded once
 * after the loop. The loop takes its start register from the entity rather than from the frame, so
 * the caller must give the start address of the request this frame answers. Decoding always runs
 * first. The pending manual request is then settled as success or failure, but only while it is
 * still waiting.
 */
using BMS.Common;
using BMS.Entity;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BMS.WinForm
{
	public partial class FrmIndex : Form
	{
		/// <summary>
		/// Decodes one reply frame for a manual request and updates the form. The frame starts with
		/// the device address, then the command code, and for function 3 a byte count followed by
		/// big-endian register pairs. Only function 3 touches the form controls; functions 16, 131
		/// and 144 only settle the pending manual request.
		/// </summary>
		private void AnalysisManual(ReEntity entity)
		{
			// offset is the read position in FrameBytes. It starts at the address byte and is
			// shared by the whole register loop, which moves it forward for each register.
			int offset = 0;
			// The first two bytes are always consumed. This leaves offset on the byte count for
			// function 3, which is index 2.
			byte address = entity.FrameBytes[offset++];
			// The command code selects one of the four branches below. For 131 and 144, the single
			// byte after it is the exception code.
			byte commandCode = entity.FrameBytes[offset++];
			// These three are assigned only inside their 32-bit cases in the switch, and each is
			// used right there.
			uint remainCapacity;
			uint fullCapacity;
			uint designCapacity;
			if (commandCode == 3)
			{
				// For function 3, the third byte gives the number of data bytes that follow, so
				// the first register's high byte is at index 3.
				byte byteCount = entity.FrameBytes[offset++];
				// Integer division turns bytes into registers. For example, a byteCount of 122
				// gives 61 registers, which is enough for one history record.
				byte registerCount = (byte)(byteCount / 2);
				// Both indexes are set again at the top of each iteration from the current offset,
				// so their starting values here are never read.
				int highIndex = 0;
				int lowIndex = 0;
				// blockData holds multi-register fields that are decoded only after the loop. Each
				// field is keyed by a block name, and its key is created on the first register of
				// its range that appears.
				Dictionary<string, List<byte>> blockData = new Dictionary<string, List<byte>>();
				// buffer is shared by the two date ranges, the key range, the SN range and the
				// PKSN range. Each range clears it at its own first register. This keeps bytes
				// from an earlier range in the same reply out of the next field.
				List<byte> buffer = new List<byte>();
				// logIndex stays -1 until the first log register is seen. From then on it holds
				// that register's distance from 2000 for the rest of the frame.
				int logIndex = -1;
				// Walks one register per iteration from RegisterStartAddress, using byteCount / 2
				// as the register count. For example, a start of 1024 with byteCount 8 visits 1024
				// through 1027. An odd byteCount drops its last byte. If byteCount is zero, the
				// loop body never runs but the manual-request status below is still set.
				for (ushort register = entity.RegisterStartAddress; register <= entity.RegisterStartAddress + registerCount - 1; register = (ushort)(register + 1))
				{
					// Each register is two bytes, high byte first. The offset moves by 2 at the
					// bottom of every iteration, and the 32-bit cases below move it by 2 more.
					highIndex = offset;
					lowIndex = offset + 1;
					// Registers 53 to 55 hold six bytes: year offset, month, day, hour, minute and
					// second. The text is written only when register 55 arrives. A reply that
					// starts in the middle of this range leaves fewer than six bytes in the buffer
					// and would index past its end.
					if (register >= 53 && register <= 55)
					{
						if (register == 53)
						{
							buffer.Clear();
						}
						buffer.Add(entity.FrameBytes[highIndex]);
						buffer.Add(entity.FrameBytes[lowIndex]);
						if (register == 55)
						{
							// The year is stored as an offset from 2000. For example, a byte of 24
							// shows as 2024. The fields are shown without zero padding, unlike the
							// device clock below.
							int year = buffer[0] + 2000;
							byte month = buffer[1];
							byte day = buffer[2];
							byte hour = buffer[3];
							byte minute = buffer[4];
							byte second = buffer[5];
							// Because no padding is applied, March 5 at 09:07:00 in year byte 24
							// shows as 2024/3/5 9:7:0.
							PubicMethod.SetControlText(txtTfrom, $"{year}/{month}/{day} {hour}:{minute}:{second}");
							buffer.Clear();
						}
					}
					else if (register >= 56 && register <= 58)
					{
						// Registers 56 to 58 use the same six-byte layout and the same clear,
						// append and flush order as 53 to 55. The only difference is that they
						// fill txtTto.
						if (register == 56)
						{
							buffer.Clear();
						}
						buffer.Add(entity.FrameBytes[highIndex]);
						buffer.Add(entity.FrameBytes[lowIndex]);
						if (register == 58)
						{
							int year = buffer[0] + 2000;
							byte month = buffer[1];
							byte day = buffer[2];
							byte hour = buffer[3];
							byte minute = buffer[4];
							byte second = buffer[5];
							PubicMethod.SetControlText(txtTto, $"{year}/{month}/{day} {hour}:{minute}:{second}");
							buffer.Clear();
						}
					}
					else if (register >= 60 && register <= 62)
					{
						// The device clock is only collected here. It is decoded into lblBmsTime
						// after the loop, so registers 60 to 62 must all be in this one reply to
						// give the six bytes the decoder reads.
						if (!blockData.ContainsKey("BmsTime"))
						{
							blockData.Add("BmsTime", new List<byte>());
						}
						// Bytes are appended in register order. With a start of 60, the list holds
						// year offset, month, day, hour, minute and second, high byte first within
						// each register.
						blockData["BmsTime"].Add(entity.FrameBytes[highIndex]);
						blockData["BmsTime"].Add(entity.FrameBytes[lowIndex]);
					}
					else if (register >= 100 && register <= 105)
					{
						if (register == 100)
						{
							// Register 100 is one big-endian 16-bit value. For example, the bytes
							// 12 34 give 0x1234, which is 4660, and that value is stored in
							// RecKey.
							_serialPortSendInfo.RecKey = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
						}
						// Register 100's own bytes are also added to the buffer below. They are
						// dropped here when 101 arrives, so RecPwdBytes holds only registers 101
						// to 105, which is ten bytes.
						if (register == 101)
						{
							buffer.Clear();
						}
						buffer.Add(entity.FrameBytes[highIndex]);
						buffer.Add(entity.FrameBytes[lowIndex]);
						if (register == 105)
						{
							// RecPwdBytes is set only when register 105 is in the reply. A partial
							// read leaves the earlier value in place. The buffer is not cleared
							// here, unlike in the other ranges.
							_serialPortSendInfo.RecPwdBytes = buffer.ToArray();
						}
					}
					else if (register >= 230 && register <= 239)
					{
						// Registers 230 to 239 make up a 20-byte text field. The buffer is cleared
						// at 230, and the text is shown once 239 has been appended.
						if (register == 230)
						{
							buffer.Clear();
						}
						buffer.Add(entity.FrameBytes[highIndex]);
						buffer.Add(entity.FrameBytes[lowIndex]);
						if (register == 239)
						{
							// The 20 bytes are decoded as ASCII. Trim then removes leading and
							// trailing white space, but it keeps zero bytes, because Trim does not
							// treat them as white space.
							string snText = Encoding.ASCII.GetString(buffer.ToArray());
							PubicMethod.SetControlText(txtSN, snText.Trim());
							buffer.Clear();
						}
					}
					else if (register >= 240 && register <= 249)
					{
						// Registers 240 to 249 repeat the 230 to 239 flow, which is 20 ASCII bytes
						// trimmed and shown when the last register arrives, but they fill txtPkSn.
						if (register == 240)
						{
							buffer.Clear();
						}
						buffer.Add(entity.FrameBytes[highIndex]);
						buffer.Add(entity.FrameBytes[lowIndex]);
						if (register == 249)
						{
							string pkSnText = Encoding.ASCII.GetString(buffer.ToArray());
							PubicMethod.SetControlText(txtPkSn, pkSnText.Trim());
							buffer.Clear();
						}
					}
					else if (register >= 2001 && register <= 52064)
					{
						// Only the first log register sets logIndex. For a reply that starts at
						// 2065, the index is 65, and StoreHasReadCount is given the same 65.
						if (logIndex < 0)
						{
							logIndex = register - 2000;
							StoreHasReadCount = logIndex;
						}
						if (!blockData.ContainsKey("LOG"))
						{
							blockData.Add("LOG", new List<byte>());
						}
						// Every register in the log range adds two bytes to one list, so a read of
						// 61 registers yields the 122 bytes that the record decoder after the loop
						// consumes.
						blockData["LOG"].Add(entity.FrameBytes[highIndex]);
						blockData["LOG"].Add(entity.FrameBytes[lowIndex]);
					}
					else
					{
						// Registers outside the ranges above are decoded one at a time here. A
						// register with no case is passed over, and its two bytes are still
						// skipped by the offset step at the bottom of the loop.
						switch (register)
						{
						case 59:
						{
							// The value is read big-endian, so the bytes 00 3C give 60, which is
							// shown unscaled in txtInterval.
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtInterval, (value).ToString());
							break;
						}
						case 70:
							// Registers 70 to 77 each carry two one-byte numbers, shown in pairs
							// of boxes with the high byte first. For example, register 70 with the
							// bytes C0 A8 fills txtIp1 with 192 and txtIp2 with 168.
							PubicMethod.SetControlText(txtIp1, (entity.FrameBytes[highIndex]).ToString());
							PubicMethod.SetControlText(txtIp2, (entity.FrameBytes[lowIndex]).ToString());
							break;
						case 71:
							PubicMethod.SetControlText(txtIp3, (entity.FrameBytes[highIndex]).ToString());
							PubicMethod.SetControlText(txtIp4, (entity.FrameBytes[lowIndex]).ToString());
							break;
						case 72:
							// Registers 72 to 77 repeat the one-byte-per-box layout of 70 and 71
							// for the Net, Zi and DNS box groups, two boxes per register.
							PubicMethod.SetControlText(txtNet1, (entity.FrameBytes[highIndex]).ToString());
							PubicMethod.SetControlText(txtNet2, (entity.FrameBytes[lowIndex]).ToString());
							break;
						case 73:
							PubicMethod.SetControlText(txtNet3, (entity.FrameBytes[highIndex]).ToString());
							PubicMethod.SetControlText(txtNet4, (entity.FrameBytes[lowIndex]).ToString());
							break;
						case 74:
							PubicMethod.SetControlText(txtZi1, (entity.FrameBytes[highIndex]).ToString());
							PubicMethod.SetControlText(txtZi2, (entity.FrameBytes[lowIndex]).ToString());
							break;
						case 75:
							PubicMethod.SetControlText(txtZi3, (entity.FrameBytes[highIndex]).ToString());
							PubicMethod.SetControlText(txtZi4, (entity.FrameBytes[lowIndex]).ToString());
							break;
						case 76:
							PubicMethod.SetControlText(txtDNS1, (entity.FrameBytes[highIndex]).ToString());
							PubicMethod.SetControlText(txtDNS2, (entity.FrameBytes[lowIndex]).ToString());
							break;
						case 77:
							PubicMethod.SetControlText(txtDNS3, (entity.FrameBytes[highIndex]).ToString());
							PubicMethod.SetControlText(txtDNS4, (entity.FrameBytes[lowIndex]).ToString());
							break;
						case 80:
						{
							// Registers 80 and 81 are plain unsigned 16-bit values. They are shown
							// unscaled and without ParamRangeDic formatting.
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(textBox2, (value).ToString());
							break;
						}
						case 81:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtCrashValue, (value).ToString());
							break;
						}
						// Registers 132 to 134 are 16-bit capacities that are multiplied by 10 for
						// display. Registers 250 to 255 write the same three boxes from 32-bit
						// values. Whichever one appears later in the reply is the one left
						// showing.
						case 132:
						{
							// The product value * 10 is computed as an int, so even the largest
							// raw value, 65535, shows as 655350 without wrapping.
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtRemainCapi, (value * 10).ToString());
							break;
						}
						case 133:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtFullCapi, (value * 10).ToString());
							break;
						}
						case 134:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtDesignCapi, (value * 10).ToString());
							break;
						}
						// This is a 32-bit big-endian value across registers 250 and 251. The
						// extra offset += 2 and register + 1 make the loop skip the low word. For
						// example, the bytes 00 00 01 F4 give 500, which is shown as 5000. The
						// multiplication by 10 is done in uint, so it wraps for values above about
						// 429 million.
						case 250:
							// The shifts produce ints and are cast to uint afterwards. In the
							// default unchecked context, a high byte above 127 shifted by 24 is a
							// negative int, and the cast turns it back into the right unsigned
							// value. The bytes at offset + 2 and offset + 3 belong to the next
							// register.
							remainCapacity = ((uint)(entity.FrameBytes[highIndex] << 24) + (uint)(entity.FrameBytes[lowIndex] << 16) + (uint)(entity.FrameBytes[offset + 2] << 8) + entity.FrameBytes[offset + 3]);
							PubicMethod.SetControlText(txtRemainCapi, (remainCapacity * 10).ToString());
							// The offset and register changes here, together with the step at the
							// bottom and the loop's own increment, move past both words. For a
							// start of 250, the next case reached is 252.
							offset += 2;
							register = (ushort)(register + 1);
							break;
						// Registers 252 to 253 and 254 to 255 use the same 32-bit read and double
						// step as 250. They fill txtFullCapi and txtDesignCapi with the value
						// times 10.
						case 252:
							fullCapacity = ((uint)(entity.FrameBytes[highIndex] << 24) + (uint)(entity.FrameBytes[lowIndex] << 16) + (uint)(entity.FrameBytes[offset + 2] << 8) + entity.FrameBytes[offset + 3]);
							PubicMethod.SetControlText(txtFullCapi, (fullCapacity * 10).ToString());
							offset += 2;
							register = (ushort)(register + 1);
							break;
						case 254:
							designCapacity = ((uint)(entity.FrameBytes[highIndex] << 24) + (uint)(entity.FrameBytes[lowIndex] << 16) + (uint)(entity.FrameBytes[offset + 2] << 8) + entity.FrameBytes[offset + 3]);
							PubicMethod.SetControlText(txtDesignCapi, (designCapacity * 10).ToString());
							offset += 2;
							register = (ushort)(register + 1);
							break;
						// Parameters from 1024 onward are scaled by a fixed factor and formatted
						// with the decimal places in ParamRangeDic for that box. For example, a
						// raw value of 3650 with a factor of 0.001 and point 3 shows as "3.650".
						// Every key used here must be present in ParamRangeDic, or the indexer
						// throws.
						case 1024:
						{
							// With a factor of 0.01, a raw 1234 becomes 12.34 before formatting.
							// The double result is then rounded to the decimal count given for
							// this box.
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							// The format string is "f" followed by the point value. With point 1,
							// 12.34 would show as "12.3", and with point 0 it would show as "12".
							PubicMethod.SetControlText(txtParam1024, (value * 0.01).ToString("f" + ParamRangeDic["txtParam1024"].point.ToString()));
							break;
						}
						case 1025:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1025, (value * 0.01).ToString("f" + ParamRangeDic["txtParam1025"].point.ToString()));
							break;
						}
						case 1026:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1026, (value * 0.01).ToString("f" + ParamRangeDic["txtParam1026"].point.ToString()));
							break;
						}
						case 1027:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							// Some registers, such as 1027, 1031, 1035, 1039, 1044 and 1049, are
							// multiplied by 100 instead. For example, a raw 5 shows as 500 before
							// the decimal format is applied.
							PubicMethod.SetControlText(txtParam1027, (value * 100).ToString("f" + ParamRangeDic["txtParam1027"].point.ToString()));
							break;
						}
						case 1028:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1028, (value * 0.001).ToString("f" + ParamRangeDic["txtParam1028"].point.ToString()));
							break;
						}
						case 1029:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1029, (value * 0.001).ToString("f" + ParamRangeDic["txtParam1029"].point.ToString()));
							break;
						}
						case 1030:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1030, (value * 0.001).ToString("f" + ParamRangeDic["txtParam1030"].point.ToString()));
							break;
						}
						case 1031:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1031, (value * 100).ToString("f" + ParamRangeDic["txtParam1031"].point.ToString()));
							break;
						}
						case 1032:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1032, (value * 0.01).ToString("f" + ParamRangeDic["txtParam1032"].point.ToString()));
							break;
						}
						case 1033:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1033, (value * 0.01).ToString("f" + ParamRangeDic["txtParam1033"].point.ToString()));
							break;
						}
						case 1034:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1034, (value * 0.01).ToString("f" + ParamRangeDic["txtParam1034"].point.ToString()));
							break;
						}
						case 1035:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1035, (value * 100).ToString("f" + ParamRangeDic["txtParam1035"].point.ToString()));
							break;
						}
						case 1036:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1036, (value * 0.001).ToString("f" + ParamRangeDic["txtParam1036"].point.ToString()));
							break;
						}
						case 1037:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1037, (value * 0.001).ToString("f" + ParamRangeDic["txtParam1037"].point.ToString()));
							break;
						}
						case 1038:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1038, (value * 0.001).ToString("f" + ParamRangeDic["txtParam1038"].point.ToString()));
							break;
						}
						case 1039:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1039, (value * 100).ToString("f" + ParamRangeDic["txtParam1039"].point.ToString()));
							break;
						}
						case 1042:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							// Registers without a factor, such as 1042, show the raw value with
							// the given number of decimals. A raw 7 with point 2 shows as "7.00".
							PubicMethod.SetControlText(txtParam1042, (value).ToString("f" + ParamRangeDic["txtParam1042"].point.ToString()));
							break;
						}
						case 1043:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1043, (value).ToString("f" + ParamRangeDic["txtParam1043"].point.ToString()));
							break;
						}
						case 1044:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1044, (value * 100).ToString("f" + ParamRangeDic["txtParam1044"].point.ToString()));
							break;
						}
						case 1045:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1045, (value).ToString("f" + ParamRangeDic["txtParam1045"].point.ToString()));
							break;
						}
						case 1046:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							// With a factor of 10, a raw 25 shows as 250. The same rule holds for
							// 1051 and 1053.
							PubicMethod.SetControlText(txtParam1046, (value * 10).ToString("f" + ParamRangeDic["txtParam1046"].point.ToString()));
							break;
						}
						case 1047:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1047, (value).ToString("f" + ParamRangeDic["txtParam1047"].point.ToString()));
							break;
						}
						case 1048:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1048, (value).ToString("f" + ParamRangeDic["txtParam1048"].point.ToString()));
							break;
						}
						case 1049:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1049, (value * 100).ToString("f" + ParamRangeDic["txtParam1049"].point.ToString()));
							break;
						}
						case 1050:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1050, (value).ToString("f" + ParamRangeDic["txtParam1050"].point.ToString()));
							break;
						}
						case 1051:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1051, (value * 10).ToString("f" + ParamRangeDic["txtParam1051"].point.ToString()));
							break;
						}
						case 1052:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1052, (value).ToString("f" + ParamRangeDic["txtParam1052"].point.ToString()));
							break;
						}
						case 1053:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1053, (value * 10).ToString("f" + ParamRangeDic["txtParam1053"].point.ToString()));
							break;
						}
						// Registers 1054 to 1074 and 1089 to 1090 are read as signed 16-bit
						// values. For example, 0xFF9C is -100, which shows as -10.0 with the 0.1
						// factor.
						case 1054:
						{
							// The shift-and-add gives an int from 0 to 65535. The cast to short
							// reads values above 32767 as negative in the default unchecked
							// context.
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1054, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1054"].point.ToString()));
							break;
						}
						case 1055:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1055, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1055"].point.ToString()));
							break;
						}
						case 1056:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1056, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1056"].point.ToString()));
							break;
						}
						case 1057:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1057, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1057"].point.ToString()));
							break;
						}
						case 1058:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1058, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1058"].point.ToString()));
							break;
						}
						case 1059:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1059, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1059"].point.ToString()));
							break;
						}
						case 1060:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1060, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1060"].point.ToString()));
							break;
						}
						case 1061:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1061, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1061"].point.ToString()));
							break;
						}
						case 1062:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1062, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1062"].point.ToString()));
							break;
						}
						case 1063:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1063, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1063"].point.ToString()));
							break;
						}
						case 1064:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1064, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1064"].point.ToString()));
							break;
						}
						case 1065:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1065, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1065"].point.ToString()));
							break;
						}
						case 1066:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1066, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1066"].point.ToString()));
							break;
						}
						case 1067:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1067, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1067"].point.ToString()));
							break;
						}
						case 1068:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1068, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1068"].point.ToString()));
							break;
						}
						case 1069:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1069, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1069"].point.ToString()));
							break;
						}
						case 1070:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1070, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1070"].point.ToString()));
							break;
						}
						case 1071:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1071, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1071"].point.ToString()));
							break;
						}
						case 1072:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1072, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1072"].point.ToString()));
							break;
						}
						case 1073:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1073, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1073"].point.ToString()));
							break;
						}
						case 1074:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1074, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1074"].point.ToString()));
							break;
						}
						case 1080:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							// Registers 1080, 1081 and 1083 to 1085 are unsigned and unscaled, and
							// only the decimal count from ParamRangeDic applies to them.
							PubicMethod.SetControlText(txtParam1080, (value).ToString("f" + ParamRangeDic["txtParam1080"].point.ToString()));
							break;
						}
						case 1081:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1081, (value).ToString("f" + ParamRangeDic["txtParam1081"].point.ToString()));
							break;
						}
						case 1082:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							// Register 1082 is unsigned with a 0.01 factor, so a raw 350 shows as
							// 3.50 when point is 2.
							PubicMethod.SetControlText(txtParam1082, (value * 0.01).ToString("f" + ParamRangeDic["txtParam1082"].point.ToString()));
							break;
						}
						case 1083:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1083, (value).ToString("f" + ParamRangeDic["txtParam1083"].point.ToString()));
							break;
						}
						case 1084:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1084, (value).ToString("f" + ParamRangeDic["txtParam1084"].point.ToString()));
							break;
						}
						case 1085:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1085, (value).ToString("f" + ParamRangeDic["txtParam1085"].point.ToString()));
							break;
						}
						// Register 31 is scaled by 0.1 and then truncated to an int. The result is
						// chosen in the combo box by its text, so a raw value of 305 selects "30".
						case 31:
						{
							int limitCurrent = (int)((ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]) * 0.1);
							PubicMethod.SetComboBox(cmbxLimitCurrStart, limitCurrent.ToString());
							break;
						}
						case 1086:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							// Register 1086 is unsigned, unlike the signed 0.1 registers around
							// it. Because of that, 0xFF9C here shows as 6550.0, not -10.0.
							PubicMethod.SetControlText(txtParam1086, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1086"].point.ToString()));
							break;
						}
						case 1087:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1087, (value).ToString("f" + ParamRangeDic["txtParam1087"].point.ToString()));
							break;
						}
						case 1088:
						{
							ushort value = (ushort)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1088, (value).ToString("f" + ParamRangeDic["txtParam1088"].point.ToString()));
							break;
						}
						case 1089:
						{
							// Registers 1089 and 1090 go back to the signed 0.1 rule used for 1054
							// to 1074.
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1089, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1089"].point.ToString()));
							break;
						}
						case 1090:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtParam1090, (value * 0.1).ToString("f" + ParamRangeDic["txtParam1090"].point.ToString()));
							break;
						}
						case 1094:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							// Registers 1094 and 1095 are signed and shown with no scaling and no
							// ParamRangeDic lookup, so they need no entry in that dictionary.
							PubicMethod.SetControlText(textBox5, (value).ToString());
							break;
						}
						case 1095:
						{
							short value = (short)((entity.FrameBytes[highIndex] << 8) + entity.FrameBytes[lowIndex]);
							PubicMethod.SetControlText(txtADRset, (value).ToString());
							break;
						}
						}
					}
					// This step runs for every register, including those that match no case or
					// range, so offset stays in step with register. Without it, every following
					// register would read the same two bytes.
					offset += 2;
				}
				// Only one block is decoded per frame, in this priority order: clock, then SN,
				// then PKSN, then LOG. Nothing in the loop fills the SN or PKSN keys.
				if (blockData.Count > 0)
				{
					// With a start of 60 and three registers, timeBytes holds six bytes. They are
					// read in the same field order as the two date ranges in the loop.
					if (blockData.ContainsKey("BmsTime"))
					{
						int pos = 0;
						// pos counts through the six clock bytes in order, one field per byte.
						List<byte> timeBytes = blockData["BmsTime"];
						int year = timeBytes[pos++] + 2000;
						byte month = timeBytes[pos++];
						byte day = timeBytes[pos++];
						byte hour = timeBytes[pos++];
						byte minute = timeBytes[pos++];
						byte second = timeBytes[pos++];
						// Each field is zero-padded to two digits, so month 3 shows as "03".
						string timeText = $"{year}-{((month > 9) ? month.ToString() : ("0" + month))}-{((day > 9) ? day.ToString() : ("0" + day))} {((hour > 9) ? hour.ToString() : ("0" + hour))}:{((minute > 9) ? minute.ToString() : ("0" + minute))}:{((second > 9) ? second.ToString() : ("0" + second))}";
						PubicMethod.SetControlText(lblBmsTime, timeText);
					}
					else if (blockData.ContainsKey("SN"))
					{
						string snText = Encoding.ASCII.GetString(blockData["SN"].ToArray());
						PubicMethod.SetControlText(txtSN, snText);
					}
					else if (blockData.ContainsKey("PKSN"))
					{
						string pkSnText = Encoding.ASCII.GetString(blockData["PKSN"].ToArray());
						PubicMethod.SetControlText(txtPkSn, pkSnText);
					}
					else if (blockData.ContainsKey("LOG"))
					{
						// A history record is decoded in a fixed byte order. It takes 6 bytes of
						// date and time, then 5 two-byte values for current, voltage, capacities
						// and cycle, then 10 single status bytes, then four two-byte counts and
						// extremes, then MOS and ambient temperature, then 32 cell voltages and 8
						// temperatures. That totals 128 bytes, or 64 registers. A shorter LOG
						// block throws when it runs past the end.
						List<byte> logBytes = blockData["LOG"];
						// pos walks logBytes in order. C# evaluates the initializer assignments
						// and each expression's operands from left to right, so every pair is read
						// as high byte, then low byte.
						int pos = 0;
						// Index ties the record to the first log register read, so a reply
						// starting at 2001 gives 1. PackCurrent is signed, so FF 38 gives -200,
						// which is -2.00 amps after scaling. Voltage and the capacities are
						// unsigned with the same 0.01 factor, Cycle is unscaled, and Tmax and Tmin
						// are signed tenths.
						Store store = new Store
						{
							Index = logIndex,
							Year = logBytes[pos++] + 2000,
							Month = logBytes[pos++],
							Day = logBytes[pos++],
							Hour = logBytes[pos++],
							Minute = logBytes[pos++],
							Second = logBytes[pos++],
							PackCurrent = (short)((logBytes[pos++] << 8) + logBytes[pos++]) * 0.01,
							PackVotage = (ushort)((logBytes[pos++] << 8) + logBytes[pos++]) * 0.01,
							RemainCapacity = (ushort)((logBytes[pos++] << 8) + logBytes[pos++]) * 0.01,
							FullCapacity = (ushort)((logBytes[pos++] << 8) + logBytes[pos++]) * 0.01,
							Cycle = (ushort)((logBytes[pos++] << 8) + logBytes[pos++]),
							Warning_H = logBytes[pos++],
							Warning_L = logBytes[pos++],
							Protect_H = logBytes[pos++],
							Protect_L = logBytes[pos++],
							Fault_H = logBytes[pos++],
							Fault_L = logBytes[pos++],
							SystemStatus_Hi = logBytes[pos++],
							SystemStatus_Lw = logBytes[pos++],
							Function_Hi = logBytes[pos++],
							Function_Lw = logBytes[pos++],
							CellCount = (ushort)((logBytes[pos++] << 8) + logBytes[pos++]),
							Vmax = (ushort)((logBytes[pos++] << 8) + logBytes[pos++]),
							Vmin = (ushort)((logBytes[pos++] << 8) + logBytes[pos++]),
							TempCount = (ushort)((logBytes[pos++] << 8) + logBytes[pos++]),
							Tmax = (short)((logBytes[pos++] << 8) + logBytes[pos++]) * 0.1,
							Tmin = (short)((logBytes[pos++] << 8) + logBytes[pos++]) * 0.1
						};
						// Each warning, protection and fault description is built from the raw
						// status bytes decoded above.
						store.WarningStr = PubicMethod.WarningMsg(0, store.Warning_H, store.Warning_L);
						// Each text is built only after the initializer has filled the status
						// bytes, which is why these calls come after the object is created.
						store.ProtectStr = PubicMethod.ProtectionMsg(0, 0, store.Fault_L, store.Protect_H, store.Protect_L);
						store.FaultStr = PubicMethod.FaultMsg(store.Fault_H, store.Fault_L);
						// The initializer consumes 38 bytes, so the MOS pair sits at positions 38
						// and 39 and the ambient pair at 40 and 41.
						byte mosHigh = logBytes[pos++];
						byte mosLow = logBytes[pos++];
						// The pair 0x80 0x00 marks a missing temperature and becomes null. Any
						// other value is a signed tenth of a degree, so 0x00FA gives 25.0.
						store.Mos = ((mosHigh == 128 && mosLow == 0) ? ((double?)null) : new double?((short)((mosHigh << 8) + mosLow) * 0.1));
						byte envHigh = logBytes[pos++];
						byte envLow = logBytes[pos++];
						// The ambient temperature follows the same rule as MOS. The pair 0x80 0x00
						// gives null, and any other pair is a signed tenth of a degree.
						store.EnvTemp = ((envHigh == 128 && envLow == 0) ? ((double?)null) : new double?((short)((envHigh << 8) + envLow) * 0.1));
						// All 32 voltage slots and all 8 temperature slots are always read, so the
						// position stays aligned. Only the first CellCount and TempCount entries
						// are stored. Voltages are stored unscaled, while temperatures are scaled
						// by 0.1.
						for (int i = 1; i <= 32; i++)
						{
							// The cell loop reads positions 42 to 105 and the temperature loop
							// reads 106 to 121, so the decoder uses 122 bytes in all. Any bytes in
							// the LOG list beyond that are left unread.
							ushort cellVolt = (ushort)((logBytes[pos++] << 8) + logBytes[pos++]);
							// A CellCount of 20 stores cells 1 to 20 and discards the other 12
							// readings. A count of 0 stores none, and a count above 32 stores all
							// 32.
							if (i <= store.CellCount)
							{
								// A missing key is added with 0.0 and then overwritten, so the
								// dictionary ends up holding the new reading whether or not the
								// key was already there.
								if (!store.CellVoltDic.ContainsKey(i))
								{
									store.CellVoltDic.Add(i, 0.0);
								}
								store.CellVoltDic[i] = cellVolt;
							}
						}
						for (int j = 1; j <= 8; j++)
						{
							short cellTemp = (short)((logBytes[pos++] << 8) + logBytes[pos++]);
							if (j <= store.TempCount)
							{
								if (!store.CellTempDic.ContainsKey(j))
								{
									store.CellTempDic.Add(j, 0.0);
								}
								// The signed raw value is scaled by 0.1, so 250 becomes 25.0 and
								// 0xFF9C becomes -10.0.
								store.CellTempDic[j] = cellTemp * 0.1;
							}
						}
						// The finished record is passed to StoreFormat before the request state
						// below is settled.
						StoreFormat(store);
					}
				}
				// Status fields are touched only while a manual request is still waiting. A reply
				// to an automatic poll, or one that arrives after the request has ended, updates
				// the form but not the request state.
				if (_serialPortSendInfo.CmdType != EnumObj.CmdType.Manual || _serialPortSendInfo.IsManuallyAnalysisFinshed != EnumObj.RequestResult.Reqesting)
				{
					return;
				}
				// RecCode is null after a success. On failure it holds the exception byte, as set
				// by the 131 and 144 branches.
				_serialPortSendInfo.RecCode = null;
				// Success is set last, after all the decoding above. By the time the state reads
				// Success, the decoded values have already been handed to the form and to
				// StoreFormat.
				_serialPortSendInfo.IsManuallyAnalysisFinshed = EnumObj.RequestResult.Success;
			}
			else if (commandCode == 131)
			{
				// Byte 2 of an exception reply is the exception code. It is kept in RecCode so the
				// waiting request can see why it failed.
				byte recCode = entity.FrameBytes[2];
				if (_serialPortSendInfo.CmdType != EnumObj.CmdType.Manual || _serialPortSendInfo.IsManuallyAnalysisFinshed != EnumObj.RequestResult.Reqesting)
				{
					return;
				}
				_serialPortSendInfo.RecCode = recCode;
				// The Fail result, together with the code above, settles the manual request.
				// Nothing on the form is changed for an exception reply.
				_serialPortSendInfo.IsManuallyAnalysisFinshed = EnumObj.RequestResult.Fail;
			}
			else if (commandCode == 16)
			{
				// A function 16 reply carries no values that this method decodes. It only settles
				// a waiting manual request as success, with no code.
				if (_serialPortSendInfo.CmdType != EnumObj.CmdType.Manual || _serialPortSendInfo.IsManuallyAnalysisFinshed != EnumObj.RequestResult.Reqesting)
				{
					return;
				}
				_serialPortSendInfo.RecCode = null;
				_serialPortSendInfo.IsManuallyAnalysisFinshed = EnumObj.RequestResult.Success;
			}
			else
			{
				// Function 144 is the exception reply to a write and is handled like 131. Any
				// other function code is ignored.
				if (commandCode != 144)
				{
					return;
				}
				// Byte 2 is the exception code here too, read at the same position as in the 131
				// branch.
				byte recCode2 = entity.FrameBytes[2];
				if (_serialPortSendInfo.CmdType != EnumObj.CmdType.Manual || _serialPortSendInfo.IsManuallyAnalysisFinshed != EnumObj.RequestResult.Reqesting)
				{
					return;
				}
				// As with 131, the code is stored and the request is marked Fail only while a
				// manual request is still waiting.
				_serialPortSendInfo.RecCode = recCode2;
				_serialPortSendInfo.IsManuallyAnalysisFinshed = EnumObj.RequestResult.Fail;
			}
		}
	}
}
