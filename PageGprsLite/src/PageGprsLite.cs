using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Windows.Forms;
using CommonLib;

namespace PageGprsLite
{
    [Export(typeof(ICmdControl))]
    public partial class PageGprsLite : UserControl, ICmdControl
    {
        private CmdControlData controlData;

        string[] columnTitles;

        private const string KEY = "PageGprs";

        string[] transTypeItems;
        string[] protoclTypeItems;
        string[] dtuDataSourceItems;
        string[] dtuProtocolItems;

        /// <summary>
        /// The order must match the grid columns. Values are cast to column indexes, and
        /// Enum.GetNames supplies the title keys.
        /// </summary>
        enum Columns
        {
            Index,
            ServerAddress,
            Port,
            TransType,
            ProtocolType,
            HeartTimer,
            IdleTimeout,
            ResponseTimeout,
            HeartPacket,
            RegistPacket,
            HexFormatHeart,
            DtuSource,
            DtuFormat,
            Username,
            Password,
            MqttPeerId
        };

        public PageGprsLite()
        {
            InitializeComponent();
            InitCmdControlData();
        }

        public void InitCmdControlData()
        {
            // KEY names this page; DUMP_M2M and DUMP_SYS are the dump commands tied to it.
            controlData = new CmdControlData(this, KEY, new List<string>() { "DUMP_M2M", "DUMP_SYS" }, null);

            controlData.MenuIcon = Properties.Resources.icon;
        }

        public CmdControlData GetCmdControlData() { return controlData; }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            controlData.BtnRefresh_Click(sender, e);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The command list must be built before the base save handler runs, because that
            // handler sends whatever is in SaveCmdList.
            LoadAllCmdValue();
            controlData.BtnSave_Click(sender, e);
        }

        private void PageGprsLite_Load(object sender, EventArgs e)
        {
            // These buttons are shown only when the language resource has a non-empty value for
            // the key.
            btnWeb.Visible = !string.IsNullOrEmpty(MyTool.Language.GetValue(KEY, "OpenWebUrl"));
            btnDefaultSvr.Visible = !string.IsNullOrEmpty(MyTool.Language.GetValue(KEY, "CloudDefaultAddress"));

            transTypeItems = MyTool.Language.GetArraysValue(KEY, "TransTypeItems");
            protoclTypeItems = MyTool.Language.GetArraysValue(KEY, "ProtoclTypeItems");
            dtuDataSourceItems = MyTool.Language.GetArraysValue(KEY, "DtuDataSourceItems");
            dtuProtocolItems = MyTool.Language.GetArraysValue(KEY, "DtuProtocolItems");
            columnTitles = MyTool.Language.GetMultiValues(KEY, Enum.GetNames(typeof(Columns)));
            MyCallanixTools.SetDataGridViewTitle(dataGridView1, columnTitles, Enum.GetNames(typeof(Columns)));
            // This assumes the grid has at least as many columns as there are titles.
            for (int j = 0; j < columnTitles.Length; j++)
            {
                dataGridView1.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            int[] columnsLen = MyTool.Language.GetArraysIntValue("PageGprsLite", "ColumnsLen");
            MyCallanixTools.SetDataGridViewWidth(dataGridView1, columnsLen);

            DumpHelper.AddCommonDumpView("M2M_EN", cbM2MEn);
            DumpHelper.AddCommonDumpView("M2M_APN", textApn);
            DumpHelper.AddCommonDumpView("M2M_UID", textApnName);
            DumpHelper.AddCommonDumpView("M2M_PWD", textApnPwd);
            DumpHelper.AddCommonDumpView("M2M_DNS", textApnDns);
            // Each pattern accepts a one- or two-digit suffix after the read command name.
            DumpHelper.AddRegexCmdControl("^M2MD_SVR([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.ServerAddress));
            DumpHelper.AddRegexCmdControl("^M2MD_PT([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.Port));
            DumpHelper.AddRegexCmdControl("^M2MD_PRO([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.TransType, transTypeItems));
            DumpHelper.AddRegexCmdControl("^M2MD_MODE([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.ProtocolType, protoclTypeItems));
            DumpHelper.AddRegexCmdControl("^M2MD_IDLT([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.IdleTimeout));
            DumpHelper.AddRegexCmdControl("^M2MD_REPT([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.ResponseTimeout));
            DumpHelper.AddRegexCmdControl("^M2MD_HRTT([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.HeartTimer));
            DumpHelper.AddRegexCmdControl("^M2MD_HTPCK([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.HeartPacket));
            DumpHelper.AddRegexCmdControl("^M2MD_RGPCK([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.RegistPacket));
            // The heart format column is bound as a checkbox cell, not as text.
            DumpAddtionParameter heartFormatParameter = new DumpAddtionParameter((int)Columns.HexFormatHeart, DumpAddtionParameter.DataGridViewCellType.CheckBox);
            heartFormatParameter.DataDealMethod = DumpHelper.DataDealMethod.GprsHeartFormat;
            DumpHelper.AddRegexCmdControl("^M2MD_HTFMT([0-9]{1,2})$", new CmdControl(dataGridView1, heartFormatParameter));
            DumpHelper.AddRegexCmdControl("^M2MD_COMM([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.DtuSource, dtuDataSourceItems));
            DumpHelper.AddRegexCmdControl("^M2MD_DTUPROTOCOL([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.DtuFormat, dtuProtocolItems));
            DumpHelper.AddRegexCmdControl("^M2MD_MQTTUSR([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.Username));
            DumpHelper.AddRegexCmdControl("^M2MD_MQTTPWD([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.Password));
            DumpHelper.AddRegexCmdControl("^M2MD_MQTTPEERID([0-9]{1,2})$", new CmdControl(dataGridView1, (int)Columns.MqttPeerId));
        }

        public void LoadAllCmdValue()
        {
            // Cleared so each save starts from an empty list and does not resend commands queued
            // by an earlier save.
            controlData.SaveCmdList.Clear();

            controlData.AddSaveCmdAndValueControl("M2MEN", cbM2MEn, false);
            controlData.AddSaveCmdAndValueControl("M2MAPN", textApn, false);
            controlData.AddSaveCmdAndValueControl("M2MUID", textApnName, false);
            controlData.AddSaveCmdAndValueControl("M2MPWD", textApnPwd, false);
            controlData.AddSaveCmdAndValueControl("M2MDNS", textApnDns, false);


            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // Unless save-all is set, rows with no edits queue nothing.
                if (!CmdControlData.IsSaveAllCmd)
                {
                    if (!MyCallanixTools.IsRowUpdated(dataGridView1, i))
                        continue;
                }
                // The row index is the command suffix, so row 0 writes "M2MDTSIP0=...". Writes use
                // these names, while reads match the M2MD_* patterns registered on load.
                controlData.AddSaveCmdFromGridView("M2MDTSIP", i.ToString(), dataGridView1, (int)Columns.ServerAddress, i, "=", false);
                controlData.AddSaveCmdFromGridView("M2MDTSPT", i.ToString(), dataGridView1, (int)Columns.Port, i, "=", false);

                controlData.AddSaveCmdFromGridView("M2MDTSPO", i.ToString(), dataGridView1, (int)Columns.TransType, i, "=", false);

                controlData.AddSaveCmdFromGridView("M2MDTSTP", i.ToString(), dataGridView1, (int)Columns.ProtocolType, i, "=", false);

                if (CmdControlData.IsSaveAllCmd || MyCallanixTools.IsDataGridViewCellUpdated(dataGridView1, (int)Columns.IdleTimeout, i)
                    || MyCallanixTools.IsDataGridViewCellUpdated(dataGridView1, (int)Columns.ResponseTimeout, i)
                    || MyCallanixTools.IsDataGridViewCellUpdated(dataGridView1, (int)Columns.HeartTimer, i))
                {
                    // Idle, response and heartbeat timers go out as one command, in that order,
                    // which is not the grid's column order. If any one of them changes, all three
                    // are sent. Example: row 2 with idle 60, response 30 and heart 120 gives
                    // "M2MDTSTO2=60,30,120".
                    controlData.AddSaveCmd("M2MDTSTO" + i.ToString() + "=" +
                        MyCallanixTools.GetDataGridViewValue(dataGridView1, (int)Columns.IdleTimeout, i, false) + "," +
                        MyCallanixTools.GetDataGridViewValue(dataGridView1, (int)Columns.ResponseTimeout, i, false) + "," +
                        MyCallanixTools.GetDataGridViewValue(dataGridView1, (int)Columns.HeartTimer, i, false)
                    );
                }

                controlData.AddSaveCmdFromGridView("M2MHEART", i.ToString(), dataGridView1, (int)Columns.HeartPacket, i, "=", false);
                controlData.AddSaveCmdFromGridView("M2MREGIST", i.ToString(), dataGridView1, (int)Columns.RegistPacket, i, "=", false);

                if (CmdControlData.IsSaveAllCmd || MyCallanixTools.IsDataGridViewCellUpdated(dataGridView1, (int)Columns.HexFormatHeart, i))
                {
                    // The checkbox is written inverted: a cell value of "1" sends 0 and anything
                    // else sends 1. Reading goes through DataDealMethod.GprsHeartFormat, so change
                    // both sides together.
                    controlData.AddSaveCmd("M2MHEARTFORMAT" + i.ToString() + "=" + ("1".Equals(MyCallanixTools.GetDataGridViewValue(dataGridView1, (int)Columns.HexFormatHeart, i, false)) ? "0" : "1"));
                }

                controlData.AddSaveCmdFromGridView("M2MDTSCOM", i.ToString(), dataGridView1, (int)Columns.DtuSource, i, "=", false);
                controlData.AddSaveCmdFromGridView("M2MDTSDTUFORMAT", i.ToString(), dataGridView1, (int)Columns.DtuFormat, i, "=", false);

                controlData.AddSaveCmdFromGridView("GMQTT_USR", i.ToString(), dataGridView1, (int)Columns.Username, i, "=", false);
                controlData.AddSaveCmdFromGridView("GMQTT_PWD", i.ToString(), dataGridView1, (int)Columns.Password, i, "=", false);
                controlData.AddSaveCmdFromGridView("M2MPEERID", i.ToString(), dataGridView1, (int)Columns.MqttPeerId, i, "=", false);

            }
        }

        private void BtnDefaultSvr_Click(object sender, EventArgs e)
        {
            int row = dataGridView1.CurrentRow.Index;
            dataGridView1[(int)Columns.ServerAddress, row].Value = MyTool.Language.GetValue(KEY, "CloudDefaultAddress");
            dataGridView1[(int)Columns.Port, row].Value = MyTool.Language.GetValue(KEY, "CloudDefaultPort");
            // The button stays disabled until the user enters the address or port cell again.
            btnDefaultSvr.Enabled = false;
        }

        private void DataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.SelectedCells.Count > 0)
            {
                int row = dataGridView1.CurrentRow.Index;
                if (row >= 0)
                {
                    // The cloud-default button is enabled only while the current row's address or
                    // port cell is entered (Mono selects the cell only after CellEnter).
                    btnDefaultSvr.Enabled = e.ColumnIndex == (int)Columns.ServerAddress || e.ColumnIndex == (int)Columns.Port;
                }
            }
        }

        /// <summary>
        /// A right click clears the address and sets port 3000. Click does not fire for the right
        /// button, so MouseDown handles it, and a disabled button gets neither event.
        /// </summary>
        private void BtnDefaultSvr_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int row = dataGridView1.CurrentRow.Index;
                dataGridView1[(int)Columns.ServerAddress, row].Value = "";
                dataGridView1[(int)Columns.Port, row].Value = "3000";
                btnDefaultSvr.Enabled = false;
            }
        }

        private void BtnWeb_Click(object sender, EventArgs e)
        {
            try
            {
                MyTool.MyTools.OpenWeb(MyTool.Language.GetValue(KEY, "OpenWebUrl"));
            }
            catch (Exception ex)
            {
                MyTool.MyTools.ShowMsgBox(ex.Message, "");
            }


        }
    }
}
