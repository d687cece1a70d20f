using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using BMS.WinForm;
using Xunit;

namespace BMS.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// The program's main window on a UI thread of its own, joined to the device stand-in
    /// (stubs/device.sh) as Program.Main joins them. Closing the window ends the process, so it stays open.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public const string Port = "/dev/ttyUSB7";
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
        public readonly string StatePath = Path.Combine(Path.GetTempPath(), "bms-test-state.json");
        public readonly string LogPath = Path.Combine(Path.GetTempPath(), "bms-test-device.log");
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();
        private Dictionary<string, object> _state;
        private readonly Thread _ui;
        private int _generation;

        public FrmIndex Form { get; private set; }

        public AppFixture()
        {
            ResetState();
            File.Delete(LogPath);
            Device("start", StatePath, Port, LogPath);

            var shown = new ManualResetEvent(false);
            _ui = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Form = new FrmIndex();
                Stubs.MonoSerialPump.Start(Form.CmmSerialPort);
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            }) { IsBackground = true };
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();
            Assert.True(shown.WaitOne(60000), "the main window did not show");
        }

        /// <summary>
        /// Ends the UI thread without the window's FormClosing handler, which would end the process
        /// before the runner prints its summary.
        /// </summary>
        public void Dispose()
        {
            ClosePort();
            var closing = (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), Form, "FrmIndex_FormClosing");
            Ui(() =>
            {
                Form.FormClosing -= closing;
                Form.Close();
            });
            _ui.Join(10000);
            Device("stop");
        }

        public static void Device(params string[] args)
        {
            var psi = new ProcessStartInfo(Path.Combine(Root, "stubs", "device.sh"), string.Join(" ", args)) { UseShellExecute = false };
            psi.EnvironmentVariables["BMS_DEV_TTY"] = "/tmp/bms-test-dev";
            psi.EnvironmentVariables["BMS_DEV_PIDS"] = "/tmp/bms-test-device.pids";
            Process.Start(psi).WaitForExit();
        }

        #region device state

        /// <summary>Back to the sample state of stubs/device-state.json; the device forgets what was written.</summary>
        public void ResetState()
        {
            _state = (Dictionary<string, object>)_json.DeserializeObject(File.ReadAllText(Path.Combine(Root, "stubs", "device-state.json")));
            _state["image_out"] = Path.Combine(Path.GetTempPath(), "bms-test-image.bin");
            _state["generation"] = ++_generation;
            SaveState();
        }

        /// <summary>Changes the device state (the stand-in re-reads the file when it changes).</summary>
        public void SetState(Action<Dictionary<string, object>, Dictionary<string, object>> change)
        {
            change(_state, (Dictionary<string, object>)((object[])_state["devices"])[0]);
            SaveState();
        }

        /// <summary>Adds a device at another address, a copy of the first one with its own SN.</summary>
        public void AddDevice(int address, string sn)
        {
            var devices = ((object[])_state["devices"]).ToList();
            var device = new Dictionary<string, object>((Dictionary<string, object>)devices[0]) { ["address"] = address, ["sn"] = sn };
            devices.Add(device);
            _state["devices"] = devices.ToArray();
            SaveState();
        }

        private void SaveState()
        {
            File.WriteAllText(StatePath + ".tmp", _json.Serialize(_state));
            File.Copy(StatePath + ".tmp", StatePath, true);
            Thread.Sleep(50);
        }

        /// <summary>Frames the device received (RX) since the log was cleared, as hex strings.</summary>
        public List<string> Received()
        {
            return File.Exists(LogPath) ? File.ReadAllLines(LogPath).Where(l => l.Contains(" RX ")).ToList() : new List<string>();
        }

        public void ClearLog()
        {
            File.WriteAllText(LogPath, "");
        }

        #endregion

        #region the window

        public void Ui(Action action)
        {
            Form.Invoke(action);
        }

        public T Ui<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        /// <summary>Starts an action on the UI thread without waiting (for one that opens a modal dialog).</summary>
        public void UiAsync(Action action)
        {
            Form.BeginInvoke(action);
        }

        public T Get<T>(string name)
        {
            var field = typeof(FrmIndex).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null) return (T)field.GetValue(Form);
            return (T)typeof(FrmIndex).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(FrmIndex).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            var m = typeof(FrmIndex).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return Ui(() => m.Invoke(Form, args));
        }

        public string Text(string control)
        {
            return Ui(() => Get<Control>(control).Text);
        }

        public void Click(string button)
        {
            Ui(() => Get<Button>(button).PerformClick());
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>Waits for a modal dialog of type T, closes it and returns it.</summary>
        public T CloseDialog<T>(DialogResult result = DialogResult.OK) where T : Form
        {
            T dialog = null;
            Assert.True(WaitFor(() => (dialog = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null), typeof(T).Name + " did not open");
            Ui(() => { dialog.DialogResult = result; dialog.Close(); });
            return dialog;
        }

        /// <summary>Shows page <paramref name="page"/> (1-8) as its page button does.</summary>
        public void Page(int page)
        {
            Call("tbpnlbtn_Click", Get<Control>("picBtn" + page), null);
        }

        /// <summary>Logs in as the given user type, as FrmPwd and picLogin_Click do.</summary>
        public void Login(BMS.Common.EnumObj.UserType userType)
        {
            BMS.Common.PubicMethod.UserInfo.UserType = userType;
            Call("Permission", userType);
        }

        /// <summary>Answers the open file dialog (Mono's own) with a path.</summary>
        public void AnswerFileDialog(string path)
        {
            Form dialog = null;
            Assert.True(WaitFor(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm"))) != null), "no file dialog");
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            Ui(() =>
            {
                var owner = dialog.GetType().GetField("owner", flags).GetValue(dialog);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(owner)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(owner)).PerformClick();
            });
        }

        /// <summary>The wait box's text once it shows <paramref name="expected"/> (or its last text).</summary>
        public string WaitBox(string expected, int milliseconds = 15000)
        {
            WaitFor(() => Text("lblMsgContent") == expected, milliseconds);
            return Text("lblMsgContent");
        }

        #endregion

        #region port and monitoring

        /// <summary>Opens the device's port at the given baud rate (closed first if open), polling address 1 every second.</summary>
        public void OpenPort(string baud = "9600")
        {
            ClosePort();
            Ui(() =>
            {
                var com = Get<ComboBox>("cmbxCom");
                Call("LoadComs");
                com.SelectedItem = Port;
                Get<ComboBox>("cmbBaudRate").SelectedItem = baud;
                Get<ComboBox>("cmbxAdrFrom").SelectedIndex = 1;
                Get<ComboBox>("cmbxAdrTo").SelectedIndex = 0;
                Get<ComboBox>("cmbxAdrShow").SelectedIndex = 0;
                Get<ComboBox>("cmbxInterval").SelectedIndex = 0;
                Get<CheckBox>("chkIsPolling").Checked = false;
            });
            Click("btnOpenClose");
            Assert.True(Ui(() => Form.CmmSerialPort.IsOpen), "the port did not open");
        }

        public void ClosePort()
        {
            if (Ui(() => Form.CmmSerialPort.IsOpen)) Click("btnOpenClose");
        }

        /// <summary>
        /// The device in the sample state changed by <paramref name="change"/>, the port opened (monitoring
        /// starts with it) and the shown address's data on the home page.
        /// </summary>
        public void StartMonitoring(Action<Dictionary<string, object>, Dictionary<string, object>> change = null)
        {
            ClosePort();
            ResetState();
            if (change != null) SetState(change);
            Ui(() => Get<Label>("lblVersion").Text = "");
            OpenPort();
            Assert.True(WaitFor(() => Text("lblVersion").StartsWith("V"), 30000), "no monitoring data shown");
        }

        #endregion
    }
}
