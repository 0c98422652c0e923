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
            ClientSize = new Size(820, 500);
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

        private TabPage AddPage(string title, Control page, Image icon)
        {
            TabPage tabPage = new TabPage(title);
            tabPage.AutoScroll = true;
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
