using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonLib;
using PageComTool;
using PageLoraTH;
using Xunit;

namespace ConfigTool.Tests
{
    /// <summary>
    /// The terminal is fed through its GetParameter() handlers from another thread, as SysData
    /// feeds it.
    /// </summary>
    [Collection("App")]
    public class ComToolTests
    {
        private readonly AppFixture app;
        private readonly ComTool tool;
        private readonly DataReceiverHandler data;
        private readonly ReceivedNewLineHandler line;
        private readonly RichTextBox received;

        public ComToolTests(AppFixture app)
        {
            this.app = app;
            tool = app.Page<ComTool>();
            Dictionary<string, object> param = (Dictionary<string, object>)tool.GetParameter();
            data = (DataReceiverHandler)param["DataReceived"];
            line = (ReceivedNewLineHandler)param["ReceivedNewLine"];
            received = app.Find<RichTextBox>(tool, "textReceived");
            app.Click(tool, "btnClearRecv");
        }

        private void Data(string text)
        {
            Task.Run(() => data(Encoding.UTF8.GetBytes(text))).Wait();
        }

        private void Line(string text)
        {
            Task.Run(() => line(text)).Wait();
        }

        private string Received
        {
            get { return app.OnUi(() => received.Text); }
        }

        [Fact]
        public void ReceiveShowsWholeCharactersAndSwitchesToHex()
        {
            byte[] zhong = Encoding.UTF8.GetBytes("中");
            Task.Run(() => data(new byte[] { (byte)'A', zhong[0], zhong[1] })).Wait();
            Assert.Equal("", Received);
            Task.Run(() => data(new byte[] { zhong[2], (byte)'\r', (byte)'\n' })).Wait();
            Assert.Equal("A中", Received.Split('\n')[0].TrimEnd('\r'));
            Data("B\r\n");

            ToolStripItem hexMenu = app.OnUi(() => received.ContextMenuStrip.Items["Menu_ChangeRecvHex"]);
            app.OnUi(() => hexMenu.PerformClick());
            Assert.True(app.Find<CheckBox>(tool, "cbRecvHex").Visible);
            Data("C");
            Assert.Equal(new[] { "41 E4 B8 AD", "42", "43" }, Received.Split('\n').Select(s => s.Trim()).Where(s => s != "").ToArray());
            app.OnUi(() => hexMenu.PerformClick());
            Assert.Equal(new[] { "A中", "B", "C" }, Received.Split('\n').Select(s => s.Trim()).Where(s => s != "").ToArray());
        }

        [Fact]
        public void SendAddsMarkersOnlyWhenTheBoxIsChecked()
        {
            CheckBox markers = app.Find<CheckBox>(tool, "cbAddCmdFlag");
            app.OnUi(() => app.Find<TextBox>(tool, "textSend").Text = "DUMP_LORA\r\n%SETTIME\r\n123");
            int mark = app.Sent.Length;
            app.Click(tool, "btnSend");
            Assert.Equal("%DUMP_LORA\r\n%SETTIME\r\n123", app.WaitSent(mark, "123"));

            app.OnUi(() => markers.Checked = false);
            app.OnUi(() => app.Find<TextBox>(tool, "textSend").Text = "AT+X\r\n");
            mark = app.Sent.Length;
            app.Click(tool, "btnSend");
            Assert.Equal("AT+X\r\n", app.WaitSent(mark, "\n"));
            app.OnUi(() => markers.Checked = true);
        }

        [Fact]
        public void DumpLinesReachTheViewsInEveryForm()
        {
            TextBox a = new TextBox(), b = new TextBox(), offset = new TextBox();
            app.OnUi(() =>
            {
                DumpHelper.AddCommonDumpView("TESTA", a);
                DumpHelper.AddCommonDumpView("TESTB", b);
                DumpHelper.AddCommonDumpView("offset", offset);
            });
            Line("$TESTA 1");
            Line("$TESTB,2");
            Assert.Equal(new[] { "1", "2" }, new[] { a.Text, b.Text });
            Line("$TESTA3");
            Assert.Equal("3", a.Text);
            Line("$TESTA 4\r$TESTB 5\r");
            Line("offset: 12");
            Assert.Equal(new[] { "4", "5", "12" }, new[] { a.Text, b.Text, offset.Text });

            // a piece that cannot be parsed shows a warning, and the rest of the line goes on
            Form[] before = app.Dialogs("警告");
            Task feeding = Task.Run(() => line("$TESTA 6\r*IOIS\r$TESTB 7"));
            app.CloseDialog("警告", before);
            feeding.Wait();
            Assert.Equal(new[] { "6", "7" }, new[] { a.Text, b.Text });
        }

        [Fact]
        public void DumpClearsTheAskingPageOnceAndReportsTheEnd()
        {
            LoraTH page = app.Page<LoraTH>();
            DataGridView grid = app.Find<DataGridView>(page, "dataGridView1");
            Line("$MREGV01 1");
            app.Click(page, "btnRefresh");
            Line("%DUMPS");
            Assert.Equal(0, app.OnUi(() => grid.RowCount));
            Line("$MREGV00 5");
            Line("%DUMPS");
            Assert.Equal("5", app.OnUi(() => grid[1, 0].Value));

            Form[] before = app.Dialogs("提示");
            Line("CMD OK");
            Assert.Equal("刷新完成", app.CloseDialog("提示", before));
            before = app.Dialogs("提示");
            Line("CMD OK");
            Assert.Empty(app.Dialogs("提示").Except(before));
        }

        [Fact]
        public void RefreshCompletedMessageClosesItself()
        {
            Form[] before = app.Dialogs("提示");
            Line("%DUMPS");
            Line("CMD OK");
            Form box = app.NewDialog("提示", before);
            AppFixture.WaitFor(() => app.OnUi(() => box.IsDisposed));
        }

        [Fact]
        public void UartEventFollowsTheDeviceAndSendsItsChanges()
        {
            CheckBox uartEvent = app.Find<CheckBox>(tool, "cbUartEvent");
            app.OnUi(() => uartEvent.Checked = false);
            int mark = app.Sent.Length;
            Line("$UARTEVENT 1");
            Assert.True(app.OnUi(() => uartEvent.Checked));
            Line("$UARTEVENT 1");
            Line("$UARTEVENT 0");
            Assert.Equal("%UARTEVENT1\r\n%UARTEVENT0\r\n", app.WaitSent(mark, "%UARTEVENT0\r\n"));
        }

        [Fact]
        public void SearchColoursCountsAndStepsThroughTheMatches()
        {
            Control label = app.Find<Label>(tool, "labelComRecv");
            Button query = app.Find<Button>(tool, "btnQuery");
            Label count = app.Find<Label>(tool, "lblQueryCount");
            Data("CMD OK\r\nx cmd ok\r\nCMD OK\r\n");
            app.Raise(label, "OnDoubleClick", EventArgs.Empty);
            Assert.True(app.OnUi(() => query.Visible && count.Visible && app.Find<TextBox>(tool, "textQuery").Visible));

            app.OnUi(() => app.Find<TextBox>(tool, "textQuery").Text = "nothing");
            app.Click(tool, "btnQuery");
            Assert.Equal("数量：0", app.OnUi(() => count.Text));

            app.OnUi(() => app.Find<TextBox>(tool, "textQuery").Text = "cmd ok");
            int[] starts = new int[4];
            for (int i = 0; i < 4; i++)
            {
                app.Click(tool, "btnQuery");
                starts[i] = app.OnUi(() => received.SelectionStart);
            }
            Assert.Equal("数量：3", app.OnUi(() => count.Text));
            string text = Received.ToLower();
            int second = text.IndexOf("cmd ok", 1);
            Assert.Equal(new[] { 0, second, text.IndexOf("cmd ok", second + 1), 0 }, starts);
            Assert.Equal(Color.Red, app.OnUi(() => { received.Select(12, 1); return received.SelectionColor; }));

            app.Raise(query, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Assert.Equal("数量：0", app.OnUi(() => count.Text));
            Assert.Equal(Color.Black, app.OnUi(() => { received.Select(12, 1); return received.SelectionColor; }));

            app.OnUi(() => app.Find<TextBox>(tool, "textQuery").Text = "");
            app.Click(tool, "btnQuery");
            Assert.Equal("数量：0", app.OnUi(() => count.Text));
            Assert.Equal(app.OnUi(() => received.ForeColor), app.OnUi(() => { received.Select(12, 1); return received.SelectionColor; }));
            app.Raise(label, "OnDoubleClick", EventArgs.Empty);
            Assert.False(app.OnUi(() => query.Visible));
        }

        [Fact]
        public void ClearButtonsEmptyTheirBoxes()
        {
            Data("abc\r\n");
            app.OnUi(() => app.Find<TextBox>(tool, "textSend").Text = "x");
            app.Click(tool, "btnClearRecv");
            app.Click(tool, "btnClearSend");
            Assert.Equal(new[] { "", "" }, app.OnUi(() => new[] { received.Text, app.Find<TextBox>(tool, "textSend").Text }));
        }

        [Fact]
        public void ReceiveMenuCopiesSavesOpensTheFolderAndSwitchesReadOnly()
        {
            Func<string, ToolStripItem> menu = name => app.OnUi(() => received.ContextMenuStrip.Items[name]);
            string logs = Path.GetFullPath("logs");
            Func<string[]> logFiles = () => Directory.Exists(logs) ? Directory.GetFiles(logs) : new string[0];
            string[] files = logFiles();
            app.OnUi(() => menu("Menu_SaveToFile").PerformClick());
            Assert.Equal(files, logFiles());

            Data("hello\r\n");
            app.OnUi(() => menu("Menu_Copy").PerformClick());
            Assert.Equal(Received, app.OnUi(() => Clipboard.GetText()));

            Form[] before = app.Dialogs("提示");
            Task saving = Task.Run(() => app.OnUi(() => menu("Menu_SaveToFile").PerformClick()));
            app.CloseDialog("提示", before);
            saving.Wait();
            string saved = logFiles().Except(files).Single();
            Assert.Matches(@"^[0-9]{12}\.txt$", Path.GetFileName(saved));
            Assert.Equal(Received, File.ReadAllText(saved));
            File.Delete(saved);

            app.OnUi(() => menu("Menu_OpenFolder").PerformClick());
            AppFixture.WaitFor(() => File.Exists(app.OpenedFile) && File.ReadAllText(app.OpenedFile).Contains(logs + "\n"));

            app.OnUi(() => menu("Menu_ChangeReadonly").PerformClick());
            Assert.False(app.OnUi(() => received.ReadOnly));
            app.OnUi(() => menu("Menu_ChangeReadonly").PerformClick());
            Assert.True(app.OnUi(() => received.ReadOnly));
        }

        [Fact]
        public void SyncTimeSendsTheLocalClock()
        {
            int mark = app.Sent.Length;
            app.Click(tool, "btnSyncTime");
            Match match = Regex.Match(app.WaitSent(mark, "\n"), @"^%SETTIME([0-9]{2}(,[0-9]{2}){5})\r\n$");
            Assert.True(match.Success);
            DateTime sent = DateTime.ParseExact(match.Groups[1].Value, "yy,MM,dd,HH,mm,ss", null);
            Assert.True(Math.Abs((DateTime.Now - sent).TotalHours) < 1);
        }
    }
}
