/*
 * Drives the running main window through a shared app fixture. It checks that startup loaded the
 * parameter controls, the address list, the cell boxes and the translated label texts. It then
 * checks that each page button selects the matching tab, and that the maximise label and the comm
 * panel double-click resize the window and the panel. Private members are reached by name through
 * the fixture, and control reads run on the UI thread through app.Ui.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BMS.Common;
using BMS.Entity;
using ControlsX;
using Xunit;

namespace BMS.Tests
{
    /// <summary>The start, the page buttons and the window's own controls.</summary>
    [Collection("App")]
    public class WindowTests
    {
        /// <summary>
        /// The fixture is shared across the "App" collection, so every test acts on the same window
        /// and its state carries over between tests.
        /// </summary>
        private readonly AppFixture app;

        public WindowTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void Start_LoadCompletesWithParamsAddressesCellsAndPackTexts()
        {
            Assert.Equal(60, app.Get<Dictionary<string, ParamsControls>>("ParamsControlsDic").Count);
            Assert.Equal(65, app.Ui(() => app.Get<ComboBox>("cmbxAdrFrom").Items.Count));
            Assert.Equal(128, app.Ui(() => app.Get<TableLayoutPanel>("tbpnlVoltList").Controls.OfType<CellBox>().Count()));
            Assert.Equal("中文", LanPg.LanguageName);
            Assert.Equal(LanPg.GetTextByCtrlName("FrmIndex.lblBtn1"), app.Text("lblBtn1"));
            Assert.Equal(LanPg.GetTextByCtrlName("FrmIndex.lblCommTeamTi"), app.Text("lblCommTeamTi"));
        }

        [Fact]
        public void PageButtons_SwitchPages_UpgradePageDisabledUntilLogin()
        {
            // Logging in with no user type is what keeps the upgrade page disabled, which is
            // asserted after the loop.
            app.Login(BMS.Common.EnumObj.UserType.None);
            for (int page = 1; page <= 8; page++)
            {
                var button = app.Get<Control>("picBtn" + page);
                // Buttons picBtn1 to picBtn8 map to tab indices 0 to 7, so picBtn3 should select
                // index 2.
                app.Call("tbpnlbtn_Click", button, null);
                Assert.Equal(page - 1, app.Ui(() => app.Get<TabControl>("tbContent").SelectedIndex));
            }
            Assert.False(app.Ui(() => app.Get<TabPage>("tbpgUpdate").Enabled));
            app.Call("tbpnlbtn_Click", app.Get<Control>("lblBtn1"), null);
        }

        [Fact]
        public void MaximiseLabelAndCommPanelDoubleClick_ActOnWindow()
        {
            // Under Mono the window is maximised (by the window manager) but its state reads back as
            // Normal, so the second click cannot restore it: only the maximise is checked.
            app.Call("lblNormal_Click", null, null);
            // The width can change only after the call returns, so this polls for up to 10000 ms,
            // and the message reports both widths if it fails.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Form.Width) == Screen.PrimaryScreen.WorkingArea.Width, 10000), "width " + app.Ui(() => app.Form.Width) + " of " + Screen.PrimaryScreen.WorkingArea.Width);
            Assert.True(app.Get<bool>("IsFrmMax"));

            var pnlComm = app.Form.pnlComm;
            app.Call("pnlComm_MouseDoubleClick", pnlComm, null);
            // The first double-click collapses the panel to 30 pixels and the second restores it
            // to 153, so the two calls must stay in this order.
            Assert.Equal(30, app.Ui(() => pnlComm.Height));
            app.Call("pnlComm_MouseDoubleClick", pnlComm, null);
            Assert.Equal(153, app.Ui(() => pnlComm.Height));
        }
    }
}
