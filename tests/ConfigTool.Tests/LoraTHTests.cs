using System.Linq;
using System.Windows.Forms;
using PageLoraTH;
using Xunit;

namespace ConfigTool.Tests
{
    [Collection("App")]
    public class LoraTHTests
    {
        private static readonly string[] Dump =
        {
            "%DUMPS", "$MDRSDT 30", "$MDRAST 10", "$MDFRTO 100", "$MDLPTO 5", "$MDUPTO 60",
            "$MREGV00 2345", "$MREGV01 65.12", "$RNAME00 6E295EA6", "$RNAME01 6E7F5EA6",
            "$MDMAS00 1,7101,1,0,0.01,60,0,0,0,10,5", "$MDMAS01 2,8101,1,0,0.1,120,0,0,20,20,1",
            "$MREGR00 4000,-1000", "$MREGR01 9000,1000", "$MDLAG00 10", "$MDLAG01 20", "$MDBAS00 0", "$MDBAS01 1",
            "$MDLKO00 0", "$MDLKO01 20", "$MDLKR00 20", "$MDLKR01 4",
            "$MDFLG00 0,0,0,0,0,0,1,0,30,60", "$MDFLG01 0,0,0,0,0,0,0,1,15,120",
            "$MDSMSLAG00 30,60", "$MDSMSLAG01 15,120", "$MDMCG00 60", "$MDMCG01 120", "$MDMTX00 5,3", "$MDMTX01 1,2", "CMD OK"
        };

        private readonly AppFixture app;
        private readonly LoraTH page;
        private readonly DataGridView grid;

        public LoraTHTests(AppFixture app)
        {
            this.app = app;
            page = app.Page<LoraTH>();
            grid = app.Find<DataGridView>(page, "dataGridView1");
        }

        private void Refresh()
        {
            int mark = app.Sent.Length;
            app.Click(page, "btnRefresh");
            Assert.Equal("%DUMP_MODBUS\r\n", app.WaitSent(mark, "\n"));
            app.Device(Dump);
        }

        private object[] Row(int row)
        {
            return app.OnUi(() => grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
        }

        [Fact]
        public void RefreshFillsTextBoxesAndOneRowPerRegister()
        {
            Refresh();
            Assert.Equal(new[] { "30", "10", "100", "5", "60" },
                new[] { "textSmsResendTimes", "textSmsMinInterval", "textFrameTimeout", "textReadInterval", "textUploadTimer" }
                    .Select(name => app.Find<TextBox>(page, name).Text));
            Assert.Equal(new[] { "Index", "Value", "RegName", "SlaveAddr", "THAddress", "NormalLow", "NormalHigh", "AlarmLag", "Adjustments",
                    "AlarmInterlock", "RecoverInterlock", "Sound", "RecoverSms", "AlarmSmsLag", "AlarmSmsStep", "UploadStep", "SmsPrio", "RingPrio" },
                app.OnUi(() => grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray()));
            Assert.Equal("寄存器值", app.OnUi(() => grid.Columns[1].HeaderText));
            Assert.Equal(new object[] { "0", "2345", "温度", "1", "7101:温度", "-1000", "4000", "10", "0", "0:输出0", "20:无",
                true, false, "30", "60", "60", "1010000000", "1100000000" }, Row(0));
            Assert.Equal(new object[] { "1", "65", "湿度", "2", "8101:湿度", "1000", "9000", "20", "1", "20:无", "4:远程短信0",
                false, true, "15", "120", "120", "1000000000", "0100000000" }, Row(1));

            Refresh();
            Assert.Equal(2, app.OnUi(() => grid.RowCount));
        }

        [Fact]
        public void ShortRepliesAndOtherTypesKeepTheirRules()
        {
            Refresh();
            app.Device("$MDMTX00 7", "$MDMAS00 3", "$MDMAS01 2,9999");
            object[] row = Row(0);
            Assert.Equal(new object[] { "3", "7101:温度", "1010000000", "1100000000" }, new[] { row[3], row[4], row[16], row[17] });
            Assert.Equal("0:自定义", Row(1)[4]);
            // DO_COUNTS is 4 in the program's settings: 4 outputs, 8 remote SMS, 8 MQTT and None
            string[] items = app.OnUi(() => ((DataGridViewComboBoxCell)grid[9, 0]).Items.Cast<string>().ToArray());
            Assert.Equal(21, items.Length);
            Assert.Equal(new[] { "0:输出0", "4:远程短信0", "12:MQTT0命令", "20:无" }, new[] { items[0], items[4], items[12], items[20] });
        }

        [Fact]
        public void SaveSendsEveryRowsNameAndRecoveryAndTheChangedRowsSettings()
        {
            Refresh();
            app.OnUi(() => grid[3, 0].Value = "3");
            app.OnUi(() => app.Find<TextBox>(page, "textSmsResendTimes").Text = "45");
            app.OnUi(() => app.Find<TextBox>(page, "textSmsMinInterval").Text = "15");
            string first = "%MDRTO45\r\n%MDRAST15\r\n%MDFTO100\r\n%MDLTO5\r\n%MDUPTIMER60\r\n"
                + "%N006E295EA6\r\n%MDMAS00=3,7101,1,0,0.01,60,0,0,0,10,00000005\r\n%MDRANGE0,-1000,4000\r\n"
                + "%MDMSF00=0,0,0,0,0,0,1,0,30,60\r\n%MDDRVTYPE0,5\r\n%MDRING00=00000003\r\n%MDOCRECOVER0,20\r\n"
                + "%N016E7F5EA6\r\n%MDOCRECOVER1,4\r\n";
            int mark = app.Sent.Length;
            app.Click(page, "btnSave");
            Assert.Equal(first, app.WaitSent(mark, "%MDOCRECOVER1,4\r\n"));

            app.OnUi(() => grid[4, 1].Value = "0:自定义");
            mark = app.Sent.Length;
            app.Click(page, "btnSave");
            Assert.Equal(first.Replace("%N016E7F5EA6\r\n", "%N016E7F5EA6\r\n%MDMAS01=2,0,1,0,1,120,1,0,20,20,00000001\r\n"
                + "%MDRANGE1,1000,9000\r\n%MDMSF01=0,0,0,0,0,0,0,1,15,120\r\n%MDDRVTYPE1,5\r\n%MDRING01=00000002\r\n"),
                app.WaitSent(mark, "%MDOCRECOVER1,4\r\n"));
        }
    }
}
