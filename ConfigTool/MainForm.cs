using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;
using MyTool;

namespace ConfigTool
{
    /// <summary>
    /// 主窗体:加载程序目录下的页面插件,每个页面一个选项卡
    /// </summary>
    public class MainForm : Form
    {
        [ImportMany]
        private IEnumerable<ICmdControl> cmdControls = null;

        [ImportMany]
        private IEnumerable<IUserControl> userControls = null;

        private readonly TabControl tabControl = new TabControl();

        public MainForm()
        {
            Text = "RTU配置工具";
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            tabControl.Dock = DockStyle.Fill;
            tabControl.ImageList = new ImageList();
            Controls.Add(tabControl);

            new CompositionContainer(new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory)).ComposeParts(this);

            SysData sysData = SysData.Init();
            foreach (IUserControl userControl in userControls)
            {
                Dictionary<string, object> param = (Dictionary<string, object>)userControl.GetParameter();
                sysData.DataReceived += (DataReceiverHandler)param["DataReceived"];
                sysData.ReceivedNewLine += (ReceivedNewLineHandler)param["ReceivedNewLine"];
                TabPage tabPage = AddPage((string)param["Menu"], userControl.GetUserControl(), null);
                if (true.Equals(param["DefaultOpen"]))
                    tabControl.SelectedTab = tabPage;
            }
            foreach (ICmdControl cmdControl in cmdControls)
            {
                CmdControlData controlData = cmdControl.GetCmdControlData();
                AddPage(Language.GetValue("Menu", controlData.Key), (Control)cmdControl, controlData.MenuIcon);
            }
        }

        /// <summary>
        /// 窗口大小刚好放下最大的页面,页面不用再改变大小
        /// (Mono按大小的变化量移动锚定的控件,隐藏的控件不移动,变小到0时会丢掉差值)
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Size largest = Size.Empty;
            foreach (TabPage tabPage in tabControl.TabPages)
                largest = new Size(Math.Max(largest.Width, tabPage.Controls[0].Width), Math.Max(largest.Height, tabPage.Controls[0].Height));
            ClientSize += largest - tabControl.SelectedTab.ClientSize;
            base.OnLoad(e);
        }

        private TabPage AddPage(string title, Control page, Image icon)
        {
            TabPage tabPage = new TabPage(title);
            tabPage.Size = page.Size;
            if (icon != null)
            {
                tabControl.ImageList.Images.Add(title, icon);
                tabPage.ImageKey = title;
            }
            tabPage.Controls.Add(page);
            tabControl.TabPages.Add(tabPage);
            return tabPage;
        }
    }
}
