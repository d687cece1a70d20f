/*
 * Event handlers for part of the main form: device calibration, the lock value, the current
 * address, list focus and the logo picture. Each register handler reads a text box, turns the
 * number into a two-byte big-endian buffer and passes it to ManualRegisters_Write with AddrShow
 * and a label naming the operation. The matching read buttons call ManualRegisters_Read for the
 * same register. Bad input shows a warning that closes itself after 1000 ms, and nothing is
 * written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using BMS.Common;
using static BMS.Common.EnumObj;
using System.Data.SQLite;
using ControlsX;

namespace BMS.WinForm
{
    /// <summary>
    /// 主框架
    /// </summary>
    public partial class FrmIndex : Form
    {
        #region 设备校准及设置
        /// <summary>
        /// The button name carries the channel number: BtnPV3 gives suffix "3", which selects
        /// TxtPV3 and register 13. A suffix that is not a number makes Int32.Parse throw.
        /// </summary>
        private void BtnPV_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            string sIndex = btn.Name.Replace("BtnPV", "");

            int iIndex = Int32.Parse(sIndex);

            // Find with false searches only the direct children of tableLayoutPanel33. Indexing
            // [0] needs a matching text box to exist.
            Control ctlTxt = tableLayoutPanel33.Controls.Find("TxtPV" + sIndex, false)[0];
            byte bValue;
            if (!byte.TryParse(ctlTxt.Text, out bValue) || bValue < 0)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
                return;
            }

            // The parsed value is a byte (0–255), so the first element is always zero and the
            // second holds the value. For example, 200 gives {0, 200}.
            byte[] bRegVs = new byte[2];
            bRegVs[0] = (byte)((bValue >> 8) & 0xff);
            bRegVs[1] = (byte)((bValue) & 0xff);

            // PV and ADC buttons with the same suffix target the same register, 10 + index. Only
            // the label passed along differs.
            ManualRegisters_Write((ushort)(10 + iIndex), 1, AddrShow, bRegVs, "PV校准");
        }

        /// <summary>
        /// Works the same way as BtnPV_Click, but reads the TxtADC box that has the button's
        /// suffix.
        /// </summary>
        private void BtnADC_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            string sIndex = btn.Name.Replace("BtnADC", "");

            int iIndex = Int32.Parse(sIndex);

            Control ctlTxt = tableLayoutPanel33.Controls.Find("TxtADC" + sIndex, false)[0];
            byte bValue;
            if (!byte.TryParse(ctlTxt.Text, out bValue) || bValue < 0)
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
                return;
            }

            byte[] bRegVs = new byte[2];
            bRegVs[0] = (byte)((bValue >> 8) & 0xff);
            bRegVs[1] = (byte)((bValue) & 0xff);

            ManualRegisters_Write((ushort)(10 + iIndex), 1, AddrShow, bRegVs, "ADC校准");
        }

        private void btnLockCurr_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes the fixed pair 0xBB, 0xBB to register 0.
        /// </summary>
        private void btnStartWithLockCurr_Click(object sender, EventArgs e)
        {
            byte[] bVaule = new byte[2];

            bVaule[0] = 0xBB;
            bVaule[1] = 0xBB;

            ManualRegisters_Write(0, 1, AddrShow, bVaule, "StartWithLockCurr");
        }
        #endregion

        #region 锁电值设置
        /// <summary>
        /// Accepts any Int16 (−32768 to 32767) from textBox5 and writes it to register 1094.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            short value;

            if (!short.TryParse(textBox5.Text, out value))
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
                return;
            }
            // The high byte goes first. For example, 300 gives {0x01, 0x2C}, and −1 gives {0xFF,
            // 0xFF}.
            byte[] buffer = new byte[2];
            buffer[0] = (byte)(value >> 8);
            buffer[1] = (byte)(value);

            ManualRegisters_Write(1094, 1, AddrShow, buffer, "设置锁电值");
        }

        /// <summary>
        /// Requests register 1094, the same register that button3_Click writes.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            ManualRegisters_Read(1094, 1, AddrShow);
        }

        private void label49_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Paint
        private void tableLayoutPanel41_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion

        #region 当前地址设置

        /// <summary>
        /// Writes an Int16 from txtADRset to register 1095, with the same byte order as the lock
        /// value.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            short value;

            if (!short.TryParse(txtADRset.Text, out value))
            {
                winBase.WaitingShowThenClose(ImgType.Warning, LanPg.GetTextById(666.7, "输入有误"), 1000);
                return;
            }
            byte[] buffer = new byte[2];
            buffer[0] = (byte)(value >> 8);
            buffer[1] = (byte)(value);

            ManualRegisters_Write(1095, 1, AddrShow, buffer, "设置当前地址");
        }

        /// <summary>
        /// Requests register 1095, the same register that button1_Click_1 writes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            ManualRegisters_Read(1095, 1, AddrShow);
        }

        #endregion


        /// <summary>
        /// Gives keyboard focus to the ListViewX the pointer moves over. The sender must be a
        /// ListViewX.
        /// </summary>
        private void lstVw_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as ListViewX).Focus();
        }

        /// <summary>
        /// Focuses the list on the newly selected tab, so it takes keyboard input. Other tabs leave
        /// focus unchanged.
        /// </summary>
        private void tbContent_TabIndexChanged(object sender, EventArgs e)
        {
            if (tbContent.SelectedTab == tbpgStore)
            {
                lstVwStore.Focus();
            }
            else if (tbContent.SelectedTab == tbpgMonitor)
            {
                lstVwRealDatas.Focus();
            }
        }

        /// <summary>
        /// Users with UserType.None get no response. Other users must confirm and pick a PNG file
        /// before the logo is replaced.
        /// </summary>
        private void picLogo_DoubleClick(object sender, EventArgs e)
        {
            //权限判断
            if (PubicMethod.UserInfo.UserType == UserType.None) return;

            //提示消息
            DialogResult dr = PubicMethod.AskBox(this, LanPg.GetTextById(666.13, "上传新LOGO会覆盖原来的LOGO,确定要修改吗？"));
            if (dr != DialogResult.OK) return;

            //打开文件
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.InitialDirectory = @".";
            openfile.Filter = @"image(*.png)|*.png";
            DialogResult result = openfile.ShowDialog();
            if (result != DialogResult.OK) return;

            //上传新LOGO
            if (!string.IsNullOrEmpty(openfile.FileName))
            {
                FileInfo fi = new FileInfo(openfile.FileName);
                // The limit is 20480 bytes, that is, 20 KB.
                if (fi.Length > 20480)
                {
                    PubicMethod.MessageBox(this, LanPg.GetTextById(666.14, "上传的图片不能大于20K"));
                    return;
                }

                //保存源文件
                string newfilepath = Path.Combine("File", "Logo", string.Format("{0}_logo.png", DateTime.Now.ToString("yyyyMMddHHmmss")));
                // The relative path is named with a timestamp, for example
                // File\Logo\20240101120000_logo.png. The full path prefixes RootPath, but the
                // setting stores only the relative part.
                string rootpath = RootPath + newfilepath;
                // The copy happens before the try block, so an exception here is not caught by the
                // handler below.
                fi.CopyTo(rootpath, true);

                try
                {
                    picLogo.Image = null;//先释放，再赋值，否则会出现来回切换图片时，后面的图片显示不出来的问题
                    picLogo.Load(rootpath); //Loading
                    picLogo.Refresh(); //Refresh

                    //保存文件路径
                    PubicMethod.SaveAppSetting("logoPath", newfilepath);

                    //删除老的图片
                    string[] files = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "File", "Logo"));
                    // Every file in the folder whose full path string differs from rootpath is
                    // deleted. The new logo is kept only if GetFiles returns its path in exactly
                    // the same form.
                    if (files.Length != 0)
                    {
                        foreach (string file in files)
                        {
                            if (file != rootpath)
                            {
                                File.Delete(file);
                            }
                        }
                    }

                    PubicMethod.MessageBox(this, LanPg.GetTextById(666.15, "修改成功"));
                }
                catch (Exception ex)
                {
                    // Any failure while loading, saving the setting or deleting files is shown as
                    // the raw exception message.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only when disposing is true. The base Form
            // then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
