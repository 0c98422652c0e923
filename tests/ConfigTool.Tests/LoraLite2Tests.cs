using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PageLoraLite2;
using Xunit;

namespace ConfigTool.Tests
{
    [Collection("App")]
    public class LoraLite2Tests
    {
        private readonly AppFixture app;
        private readonly LoraLite2 page;

        public LoraLite2Tests(AppFixture app)
        {
            this.app = app;
            page = app.Page<LoraLite2>();
        }

        private void Refresh()
        {
            int mark = app.Sent.Length;
            app.Click(page, "btnRefresh");
            Assert.Equal("%DUMP_LORA\r\n%DUMP_MODBUS\r\n", app.WaitSent(mark, "MODBUS\r\n"));
            app.Device("%DUMPS", "$LORA_POWER 3", "$LORA_BW 7", "$LORA_FACTOR 7", "$LORA_CODING 1", "$LORA_FREQ 433920000",
                "$LORA_TXTO 3000", "$LORA_MDADDR 1", "$LORA_DTU0EN 1", "CMD OK", "%DUMPS", "CMD OK");
        }

        private string[] Texts(params string[] names)
        {
            return names.Select(name => app.Find<Control>(page, name).Text).ToArray();
        }

        [Fact]
        public void RefreshSelectsTheItemsAndFillsTheBoxes()
        {
            app.OnUi(() => app.Find<TextBox>(page, "textFreq").Text = "");
            Refresh();
            Assert.Equal(new[] { "20", "7:125kHz", "7:SF7", "1:4/5", "433920000", "3000", "1" },
                Texts("boxLoraPW", "boxLoraBW", "boxLoraSF", "boxLoraERRC", "textFreq", "textTxTimeout", "textModbusAddress"));
            Assert.True(app.Find<CheckBox>(page, "cbModbusLoraGateway").Checked);
        }

        [Fact]
        public void SaveSendsEachSettingAsItsWireValue()
        {
            Refresh();
            int mark = app.Sent.Length;
            app.Click(page, "btnSave");
            Assert.Equal("%LORAPW3\r\n%LORASB7\r\n%LORASF7\r\n%LORAERRC1\r\n%LORAFREQ433920000\r\n%LORATXTO3000\r\n"
                + "%MDADDR1\r\n%LORAMDADDR1\r\n%LORADTU01\r\n%LORADTUNOHEADER1\r\n", app.WaitSent(mark, "NOHEADER1\r\n"));
        }

        [Fact]
        public void AirRateAndRangeFollowTheSettings()
        {
            Refresh();
            Label label = app.Find<Label>(page, "labelDataRate");
            Assert.Equal(new[] { "5468.75 bps", "0.3 km (-94.6dBm)" }, Texts("textChipRate", "textDistence"));
            Assert.Equal(Color.Black, app.OnUi(() => label.ForeColor));

            app.OnUi(() => app.Find<ComboBox>(page, "boxLoraSF").SelectedIndex = 6);
            app.OnUi(() => app.Find<ComboBox>(page, "boxLoraBW").SelectedIndex = 0);
            Assert.Equal("18.28 bps", Texts("textChipRate")[0]);
            Assert.Equal(Color.Red, app.OnUi(() => label.ForeColor));

            app.OnUi(() => app.Find<TextBox>(page, "textFreq").Text = "433.92M");
            Assert.Equal("", Texts("textChipRate")[0]);
        }
    }
}
