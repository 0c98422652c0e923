using System.Collections.Generic;
using System.Windows.Forms;
using CommonLib;
using MyTool;
using Xunit;

namespace ConfigTool.Tests
{
    [Collection("App")]
    public class SharedRulesTests
    {
        private readonly AppFixture app;

        public SharedRulesTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void ComboValuesAreTheItemNumberOrElseTheIndex()
        {
            ComboBox labelled = new ComboBox(), plain = new ComboBox();
            labelled.Items.AddRange(new object[] { "0:a", "5:b" });
            plain.Items.AddRange(new object[] { "x", "y", "z" });
            CmdControlData controlData = new CmdControlData(new UserControl(), "Test", new List<string>());
            app.OnUi(() =>
            {
                DumpHelper.AddCommonDumpView("TESTLABELLED", labelled);
                DumpHelper.AddCommonDumpView("TESTPLAIN", plain);
                DumpHelper.DumpData("TESTLABELLED", "5");
                DumpHelper.DumpData("TESTPLAIN", "2");
                controlData.AddSaveCmdAndValueControl("L", labelled);
                controlData.AddSaveCmdAndValueControl("P", plain);
                // no such item: the first one; an index past the items: unchanged
                DumpHelper.DumpData("TESTLABELLED", "7");
                DumpHelper.DumpData("TESTPLAIN", "9");
            });
            Assert.Equal(new[] { "L5", "P2" }, controlData.SaveCmdList);
            Assert.Equal(new[] { "0:a", "z" }, new[] { labelled.Text, plain.Text });
        }

        [Fact]
        public void MissingLanguageEntriesAndSettingsFallBack()
        {
            Assert.Equal("", Language.GetValue("PageGprs", "NoSuchKey"));
            Assert.Empty(Language.GetArraysValue("NoSuchSection", "TransTypeItems"));
            Assert.Equal(new[] { "0:TCP", "1:UDP" }, Language.GetArraysValue("PageGprs", "TransTypeItems"));
            Assert.Equal(0, MyTools.GetIntNumber(new CmdControlData(new UserControl(), "Test", null).GetConfigValue("NO_SUCH_SETTING"), 0));
        }
    }
}
