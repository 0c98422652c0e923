using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyTool;

namespace CommonLib
{
    /// <summary>
    /// 命令页面的公用数据:刷新时发送的回读命令,保存时发送的命令清单
    /// </summary>
    public class CmdControlData
    {
        /// <summary>
        /// 为true时表格每一行都保存,否则只保存回读后修改过的行
        /// </summary>
        public static bool IsSaveAllCmd = false;

        private readonly UserControl owner;
        private readonly List<string> dumpCmdList;

        /// <summary>
        /// 页面在语言文件中的节名和菜单名
        /// </summary>
        public string Key { get; private set; }

        public Image MenuIcon { get; set; }

        public List<string> SaveCmdList { get; private set; }

        /// <summary>
        /// key为null时用页面的命名空间;页面中Tag为列名数组的表格按列名添加列
        /// </summary>
        /// <param name="extra">这些页面都不用</param>
        public CmdControlData(UserControl owner, string key, List<string> dumpCmdList, object extra = null)
        {
            this.owner = owner;
            this.dumpCmdList = dumpCmdList;
            Key = key ?? owner.GetNamespaceName();
            SaveCmdList = new List<string>();
            foreach (DataGridView dataGridView in owner.Controls.OfType<DataGridView>())
            {
                string[] names = dataGridView.Tag as string[];
                if (names != null)
                    MyCallanixTools.SetDataGridViewTitle(dataGridView, Language.GetMultiValues(Key, names), names);
            }
        }

        /// <summary>
        /// 程序配置文件appSettings中的值
        /// </summary>
        public string GetConfigValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        public void BtnRefresh_Click(object sender, EventArgs e)
        {
            SysData sysData = SysData.Init();
            sysData.refreshPage = this;
            sysData.SendCommandOnBackground(dumpCmdList, RtuCmd.HEAD, RtuCmd.END);
        }

        public void BtnSave_Click(object sender, EventArgs e)
        {
            SysData.Init().SendCommandOnBackground(SaveCmdList, RtuCmd.HEAD, RtuCmd.END);
        }

        /// <summary>
        /// 回读开始时清空页面表格的行
        /// </summary>
        internal void ClearDataGridViews()
        {
            owner.Invoke(new Action(() =>
            {
                foreach (DataGridView dataGridView in owner.Controls.OfType<DataGridView>())
                    dataGridView.Rows.Clear();
            }));
        }

        public void AddSaveCmd(string cmd)
        {
            SaveCmdList.Add(cmd);
        }

        /// <summary>
        /// 命令名后接控件的值:文本框为文字,下拉框为N或序号,勾选框为1/0
        /// </summary>
        public void AddSaveCmdAndValueControl(string cmd, Control view, bool transcode = false)
        {
            string value;
            if (view is ComboBox)
                value = MyCallanixTools.GetItemValue(view.Text, ((ComboBox)view).SelectedIndex);
            else if (view is CheckBox)
                value = ((CheckBox)view).Checked ? "1" : "0";
            else
                value = transcode ? MyTools.TanscodeToUCS2(view.Text) : view.Text;
            AddSaveCmd(cmd + value);
        }

        /// <summary>
        /// cmd + index + separator + 单元格的值
        /// </summary>
        public void AddSaveCmdFromGridView(string cmd, string index, DataGridView dataGridView, int column, int row, string separator, bool transcode)
        {
            AddSaveCmd(cmd + index + separator + MyCallanixTools.GetDataGridViewValue(dataGridView, column, row, transcode));
        }
    }
}
