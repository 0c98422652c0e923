using System.Linq;
using System.Windows.Forms;
using PageComTool;
using Xunit;

namespace ConfigTool.Tests
{
    [Collection("App")]
    public class MainFormTests
    {
        private readonly AppFixture app;

        public MainFormTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void EveryPageGetsATabTitledFromTheLanguageFileTerminalFirst()
        {
            TabPage[] tabs = app.OnUi(() => ((TabControl)app.Form.Controls[0]).TabPages.Cast<TabPage>().ToArray());
            Assert.IsType<ComTool>(tabs[0].Controls[0]);
            Assert.Equal(new[] { "GPRS", "LoRa", "串口调试", "温湿度" }, tabs.Select(t => t.Text).OrderBy(t => t));
            Assert.Equal("GPRS", tabs.Single(t => !string.IsNullOrEmpty(t.ImageKey)).ImageKey);
        }
    }
}
