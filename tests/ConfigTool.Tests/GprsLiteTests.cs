using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConfigTool.Tests
{
    [Collection("App")]
    public class GprsLiteTests
    {
        private readonly AppFixture app;
        private readonly PageGprsLite.PageGprsLite page;
        private readonly DataGridView grid;

        public GprsLiteTests(AppFixture app)
        {
            this.app = app;
            page = app.Page<PageGprsLite.PageGprsLite>();
            grid = app.Find<DataGridView>(page, "dataGridView1");
        }

        private void Refresh()
        {
            int mark = app.Sent.Length;
            app.Click(page, "btnRefresh");
            Assert.Equal("%DUMP_M2M\r\n%DUMP_SYS\r\n", app.WaitSent(mark, "SYS\r\n"));
            app.Device("%DUMPS", "$M2M_EN 1",
                "$M2MD_SVR0 127.0.0.1", "$M2MD_PT0 5000", "$M2MD_PRO0 0", "$M2MD_MODE0 1", "$M2MD_IDLT0 300", "$M2MD_REPT0 10",
                "$M2MD_HRTT0 60", "$M2MD_HTPCK0 HEART", "$M2MD_RGPCK0 REG", "$M2MD_HTFMT0 0", "$M2MD_COMM0 0",
                "$M2MD_DTUPROTOCOL0 1", "$M2MD_MQTTUSR0 u0", "$M2MD_MQTTPWD0 p0", "$M2MD_MQTTPEERID0 id0",
                "$M2MD_SVR1 localhost", "$M2MD_PT1 1883", "$M2MD_PRO1 1", "$M2MD_MODE1 3", "$M2MD_IDLT1 600", "$M2MD_REPT1 20",
                "$M2MD_HRTT1 120", "$M2MD_HTPCK1 H1", "$M2MD_RGPCK1 R1", "$M2MD_HTFMT1 1", "$M2MD_COMM1 1",
                "$M2MD_DTUPROTOCOL1 0", "$M2MD_MQTTUSR1 u1", "$M2MD_MQTTPWD1 p1", "$M2MD_MQTTPEERID1 id1", "CMD OK",
                "%DUMPS", "$M2M_APN cmnet", "$M2M_UID card", "$M2M_PWD pwd", "$M2M_DNS 114.114.114.114", "CMD OK");
        }

        private const string SaveHead = "%M2MEN1\r\n%M2MAPNcmnet\r\n%M2MUIDcard\r\n%M2MPWDpwd\r\n%M2MDNS114.114.114.114\r\n";

        [Fact]
        public void RefreshFillsSettingsAndAChannelPerRow()
        {
            Refresh();
            Assert.True(app.Find<CheckBox>(page, "cbM2MEn").Checked);
            Assert.Equal(new[] { "cmnet", "card", "pwd", "114.114.114.114" },
                new[] { "textApn", "textApnName", "textApnPwd", "textApnDns" }.Select(name => app.Find<TextBox>(page, name).Text));
            DataGridViewColumn[] columns = app.OnUi(() => grid.Columns.Cast<DataGridViewColumn>().ToArray());
            Assert.Equal(16, columns.Length);
            Assert.Equal(new object[] { "服务器地址", 120, DataGridViewColumnSortMode.NotSortable },
                app.OnUi(() => new object[] { columns[1].HeaderText, columns[1].Width, columns[1].SortMode }));
            Assert.Equal(2, app.OnUi(() => grid.RowCount));
            Assert.Equal(new object[] { "0", "127.0.0.1", "5000", "0:TCP", "1:Modbus RTU", "60", "300", "10", "HEART", "REG", true,
                "0:RS485", "1:加设备头", "u0", "p0", "id0" },
                app.OnUi(() => grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()));
            Assert.Equal(new object[] { "1:UDP", "3:MQTT", false, "1:RS232", "0:原始数据" },
                app.OnUi(() => new[] { grid[3, 1].Value, grid[4, 1].Value, grid[10, 1].Value, grid[11, 1].Value, grid[12, 1].Value }));
        }

        [Fact]
        public void SaveSendsTheSettingsAndOnlyTheChangedChannels()
        {
            Refresh();
            app.OnUi(() => grid[2, 0].Value = "6000");
            int mark = app.Sent.Length;
            app.Click(page, "btnSave");
            Assert.Equal(SaveHead + "%M2MDTSIP0=127.0.0.1\r\n%M2MDTSPT0=6000\r\n%M2MDTSPO0=0\r\n%M2MDTSTP0=1\r\n"
                + "%M2MHEART0=HEART\r\n%M2MREGIST0=REG\r\n%M2MDTSCOM0=0\r\n%M2MDTSDTUFORMAT0=1\r\n"
                + "%GMQTT_USR0=u0\r\n%GMQTT_PWD0=p0\r\n%M2MPEERID0=id0\r\n", app.WaitSent(mark, "%M2MPEERID0=id0\r\n"));

            // one changed timer sends all three; a checked heart format sends 0
            app.OnUi(() => grid[5, 1].Value = "90");
            app.OnUi(() => grid[10, 1].Value = true);
            mark = app.Sent.Length;
            app.Click(page, "btnSave");
            string sent = app.WaitSent(mark, "%M2MPEERID1=id1\r\n");
            Assert.Contains("%M2MREGIST1=R1\r\n%M2MHEARTFORMAT1=0\r\n%M2MDTSCOM1=1\r\n", sent);
            Assert.Contains("%M2MDTSTP1=3\r\n%M2MDTSTO1=600,20,90\r\n%M2MHEART1=H1\r\n", sent);
            Assert.DoesNotContain("M2MDTSTO0", sent);
        }

        [Fact]
        public void CloudDefaultButtonFillsOrClearsTheSelectedServer()
        {
            Refresh();
            Button button = app.Find<Button>(page, "btnDefaultSvr");
            Assert.True(app.OnUi(() => button.Visible));
            app.OnUi(() => grid.CurrentCell = grid[3, 1]);
            Assert.False(app.OnUi(() => button.Enabled));
            app.OnUi(() => grid.CurrentCell = grid[2, 1]);
            Assert.True(app.OnUi(() => button.Enabled));
            app.Click(page, "btnDefaultSvr");
            Assert.Equal(new object[] { "127.0.0.1", "5000", false }, app.OnUi(() => new[] { grid[1, 1].Value, grid[2, 1].Value, button.Enabled }));

            app.OnUi(() => grid.CurrentCell = grid[1, 0]);
            app.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Assert.Equal(new object[] { "", "3000", false }, app.OnUi(() => new[] { grid[1, 0].Value, grid[2, 0].Value, button.Enabled }));
        }

        [Fact]
        public void WebButtonOpensTheAddressInTheBrowser()
        {
            Assert.True(app.OnUi(() => app.Find<Button>(page, "btnWeb").Visible));
            app.Click(page, "btnWeb");
            AppFixture.WaitFor(() => File.Exists(app.OpenedFile) && File.ReadAllText(app.OpenedFile).Contains("http://127.0.0.1/\n"));
        }
    }
}
