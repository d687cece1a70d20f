/*
 * Drives a status banner on the main form. WaitingShow sets the message text, icon and color of
 * tableLayoutPanel31, shows it, and disables the "tbpnlCtrlist" control. WaitingClose sleeps, then
 * re-enables that control and hides the banner. WaitingShowThenClose runs both in order on a
 * thread-pool thread. Each WaitingShow needs a later WaitingClose, or the banner stays up and the
 * control stays disabled.
 */
using BMS.Common;
using static BMS.Common.EnumObj;
using BMS.Properties;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BMS.WinForm
{
    /// <summary>
    /// Winform发布控件方法类
    /// </summary>
    public class WinBase : Form
    {
        /// <summary>
        /// Main form whose banner and content controls every method updates; set once in the
        /// constructor.
        /// </summary>
        readonly private FrmIndex MainForm;
        public WinBase(FrmIndex mainform)
        {
            InitializeComponent();
            MainForm = mainform;
        }
        /// <summary>
        /// True while the control is enabled. The first WaitingShow clears it so repeated shows
        /// disable only once, and WaitingClose sets it back.
        /// </summary>
        private bool _isEnable = true;
        /// <summary>
        /// 等待指定时间后左小角提示框与 , 并恢复工作空间的 按钮为可用
        /// </summary>
        /// <param name="waitTime"></param>
        public void WaitingClose(int waitTime = 500)
        {
            // 线程方式控制IU Refresh BUG
            Thread.Sleep(waitTime);
            SetButtunsEnable(true);
            MainForm.tableLayoutPanel31.SetCtrlVisible(false);
            _isEnable = true;
        }
        /// <summary>
        /// 显示warniFish控制对象并  , 等待指定时间后 , 
        /// </summary>
        /// <param name="icon">提示图标</param>
        /// <param name="msg">待显示文本</param>
        /// <param name="waitTime">等待时间</param>
        public void WaitingShowThenClose(ImgType icon, string msg, int waitTime = 500)
        {
            // Queued so the caller is not blocked by the sleep in WaitingClose; WaitingShow moves
            // itself onto the UI thread.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                WaitingShow(icon, msg);
                Application.DoEvents();
                WaitingClose(waitTime);
            });
        }
        /// <summary>
        /// 显示等待框提示(类似MessageBox.Show()), 注: 需要 WaitingClose() 方法才能关闭
        /// </summary>
        /// <param name="text">文本</param>
        public void WaitingShow(ImgType icon, string text)
        {
            // Off the UI thread, it calls itself again through Invoke on the main form's thread
            // and waits, so the else branch runs on the UI thread.
            if (MainForm.InvokeRequired)
            {
                SetTextHandler setWaitingShow = WaitingShow;
                MainForm.Invoke(setWaitingShow, new object[] { icon, text });
            }
            else
            {
                if (_isEnable)
                {
                    SetButtunsEnable(false);
                    _isEnable = false;
                }
                MainForm.lblMsgContent.Text = text;
                // 设置不同提示样式
                if (icon != ImgType.no && (MainForm.pcIcon.Tag?.ToString() ?? "") != icon.ToString())
                {
                    // The icon name kept in Tag means the style is reapplied only when the icon
                    // changes. Two Loading calls in a row update just the text, and ImgType.no
                    // keeps the current style.
                    MainForm.tableLayoutPanel31.Tag = MainForm.pcIcon.Tag = icon.ToString();
                    switch (icon)
                    {
                        case ImgType.Loading:
                            MainForm.pcIcon.Image = Resources.loading;
                            MainForm.tableLayoutPanel31.BackColor = Color.MediumTurquoise;
                            break;
                        case ImgType.Ok:
                            MainForm.tableLayoutPanel31.BackColor = Color.LimeGreen;
                            MainForm.pcIcon.Image = Resources.ok;
                            break;
                        case ImgType.Warning:
                            MainForm.tableLayoutPanel31.BackColor = Color.OrangeRed;
                            MainForm.pcIcon.Image = Resources.warning;
                            break;
                    }
                }
                if (!MainForm.tableLayoutPanel31.Visible)
                {
                    MainForm.tableLayoutPanel31.Visible = true;
                }

            }
        }
        /// <summary>
        /// Matches the WaitingShow signature so the method can be passed to Invoke.
        /// </summary>
        private delegate void SetTextHandler(ImgType icon, string text);  // 通过委托来控制线程调用
                                                                     /// <summary>
                                                                     /// 设置工作区对象等按钮不可类(即 等待)
                                                                     /// </summary>
        private void SetButtunsEnable(bool isEnable)
        {
            // Only this one control name is toggled.
            List<string> ctrls = new List<string>() { "tbpnlCtrlist" };
            foreach (var item in ctrls)
            {
                // The search includes nested children, and a name that is not found is skipped.
                var results = MainForm.tbContent.Controls.Find(item, true);
                if (results.Length > 0)
                {
                    // Only the first match is changed.
                    results[0].SetControlEnabled( isEnable);
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "Form1";
        }

    }
}
