/*
 * Entry point. It sets up WinForms rendering and creates the main FrmIndex; under Mono it starts
 * MonoSerialPump on that form's serial port before the message loop runs.
 */
using System;
using System.Windows.Forms;
using BMS.WinForm;

namespace BMS
{
    internal static class Program
    {
        /// <summary>
        /// 程序入口
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var frmIndex = new FrmIndex();
            // Mono 的 SerialPort 不触发 DataReceived，由替身泵代为触发
            if (Type.GetType("Mono.Runtime") != null)
            {
                Stubs.MonoSerialPump.Start(frmIndex.CmmSerialPort);
            }
            Application.Run(frmIndex);
        }
    }
}
