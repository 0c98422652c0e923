/*
 * Binds device dump responses to the settings text boxes and the per-register grid, and builds the
 * command list sent on save; the page is exported through MEF as an ICmdControl. LoraTH_Load
 * registers one handler per response prefix, some feeding a grid column directly and some going
 * through DumpThType or DumpData. Refresh is passed straight to controlData. Save first rebuilds
 * controlData.SaveCmdList from the current control values, then hands off to controlData.
 * thTypeItems stays null until GetInterlockItems runs, and DumpThType passes whatever it holds at
 * that moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonLib;

namespace PageLoraTH
{
    [Export(typeof(CommonLib.ICmdControl))]
    public partial class LoraTH : UserControl, CommonLib.ICmdControl
    {
        /// <summary>
        /// Created in InitCmdControlData with "DUMP_MODBUS" as its command list; every button
        /// handler and GetInterlockItems read through it.
        /// </summary>
        CommonLib.CmdControlData controlData = null;

        #region smsAlarmOtherSetting
        /// <summary>
        /// The captured 1–3 digits select the grid row; the pattern is used both for registering
        /// the handler and for locating the row in DumpThType and DumpData.
        /// </summary>
        System.Text.RegularExpressions.Regex regexSlaveParam = new System.Text.RegularExpressions.Regex(@"^MDMAS([0-9]{1,3}$)");
        System.Text.RegularExpressions.Regex regexPermission = new System.Text.RegularExpressions.Regex(@"^MDMTX([0-9]{1,3}$)");
        /// <summary>
        /// Combo items for the THAddress column; loaded as a side effect of GetInterlockItems.
        /// </summary>
        string[] thTypeItems = null;
        /// <summary>
        /// The two recognised input addresses: on load any other value is shown as "0", and on save
        /// they pick the scale factor (7101 gives 0.01, 8101 gives 0.1, anything else 1.0).
        /// </summary>
        private const string TEMP_ADDR = "7101";
        private const string HUMI_ADDR = "8101";
        #endregion

        public LoraTH()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes dataGridView1.Tag and the grid
            // does not exist before that.
            InitCmdControlData();
        }

        #region Implementation of ICmdControl
        public void InitCmdControlData()
        {
            // Column names in enum order, so a Columns value cast to int and the name at that
            // index refer to the same column.
            dataGridView1.Tag = Enum.GetNames(typeof(Columns));//选项卡排序使用
            controlData = new CommonLib.CmdControlData(this, null, new List<string> { "DUMP_MODBUS" }, null);
        }

        public CommonLib.CmdControlData GetCmdControlData()
        {
            return controlData;
        }
        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            controlData.BtnRefresh_Click(sender, e);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Runs before BtnSave_Click so the save list reflects what is on screen now rather
            // than the previous save.
            LoadAllCmdValue();
            controlData.BtnSave_Click(sender, e);
        }

        private void LoraTH_Load(object sender, EventArgs e)
        {
            // Read prefixes here (MDRSDT, MDFRTO, MDLPTO, MDUPTO) differ from the write prefixes
            // in LoadAllCmdValue (MDRTO, MDFTO, MDLTO, MDUPTIMER), so a change to one side does
            // not change the other.
            CommonLib.DumpHelper.AddCommonDumpView("MDRSDT", textSmsResendTimes);//报警态短信重发频率
            CommonLib.DumpHelper.AddCommonDumpView("MDRAST", textSmsMinInterval);//报警短信最短间隔

            CommonLib.DumpHelper.AddCommonDumpView("MDFRTO", textFrameTimeout);//帧间超时时间
            CommonLib.DumpHelper.AddCommonDumpView("MDLPTO", textReadInterval);//寄存器轮询间隔(秒)
            CommonLib.DumpHelper.AddCommonDumpView("MDUPTO", textUploadTimer);//数据上传周期(秒)
            CommonLib.DumpHelper.AddRegexCmdControl("^MREGV([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, (int)Columns.Value, CommonLib.DumpHelper.DataDealMethod.ParseToIntFormat2, 0));//寄存器值

            //添加寄存器名称的解析
            CommonLib.DumpHelper.AddRegexCmdControl(@"^RNAME([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, (int)Columns.RegName, CommonLib.DumpHelper.IsTextNeedTranscode));//寄存器名称

            // MDMAS is registered twice: this one fills SlaveAddr from field 0, the next passes
            // the same response to DumpThType for the THAddress column.
            CommonLib.DumpHelper.AddRegexCmdControl(regexSlaveParam.ToString(),
                new CommonLib.CmdControl(dataGridView1, new CommonLib.DumpAddtionParameter((int)Columns.SlaveAddr).SetDealMethod(CommonLib.DumpHelper.DataDealMethod.ParseToIntFormat2, 0)));//从站参数——从站地址

            CommonLib.DumpHelper.AddRegexCmdControl(regexSlaveParam.ToString(),
                new CommonLib.CmdControl(dataGridView1, new CommonLib.DumpAddtionParameter(DumpThType)));//从站参数——温湿度类型

            // MREGR is split over two registrations: the trailing 0 feeds NormalHigh and the
            // trailing 1 in the next call feeds NormalLow.
            CommonLib.DumpHelper.AddRegexCmdControl(@"^MREGR([0-9]{1,3}$)",
                new CommonLib.CmdControl(dataGridView1, new CommonLib.DumpAddtionParameter((int)Columns.NormalHigh).SetDealMethod(CommonLib.DumpHelper.DataDealMethod.ParseToIntFormat2, 0)));//超量程上下限参数——正常范围高

            CommonLib.DumpHelper.AddRegexCmdControl(@"^MREGR([0-9]{1,3}$)",
                new CommonLib.CmdControl(dataGridView1, new CommonLib.DumpAddtionParameter((int)Columns.NormalLow).SetDealMethod(CommonLib.DumpHelper.DataDealMethod.ParseToIntFormat2, 1)));//超量程上下限参数——正常范围低

            CommonLib.DumpHelper.AddRegexCmdControl(@"^MDLAG([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, (int)Columns.AlarmLag, null, null));//告警延迟设置
            CommonLib.DumpHelper.AddRegexCmdControl(@"^MDBAS([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, (int)Columns.Adjustments, null, null));//表底值计算系数
            // Both interlock columns take their item list from GetInterlockItems.
            CommonLib.DumpHelper.AddRegexCmdControl(@"^MDLKO([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, (int)Columns.AlarmInterlock, GetInterlockItems, null, null));//联动输出
            CommonLib.DumpHelper.AddRegexCmdControl(@"^MDLKR([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, (int)Columns.RecoverInterlock, GetInterlockItems, null, null));//联动恢复
            // The 6 here and 7 below match the positions at which LoadAllCmdValue writes Sound and
            // RecoverSms into the MDMSF command.
            CommonLib.DumpHelper.AddRegexCmdControl(@"^MDFLG([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, new CommonLib.DumpAddtionParameter((int)Columns.Sound, CommonLib.DumpAddtionParameter.DataGridViewCellType.CheckBox, CommonLib.DumpHelper.DataDealMethod.ParseToIntFormat2, 6)));//开关类数据设置——声
            CommonLib.DumpHelper.AddRegexCmdControl(@"^MDFLG([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, new CommonLib.DumpAddtionParameter((int)Columns.RecoverSms, CommonLib.DumpAddtionParameter.DataGridViewCellType.CheckBox, CommonLib.DumpHelper.DataDealMethod.ParseToIntFormat2, 7)));//开关类数据设置——短信恢复使能

            CommonLib.DumpHelper.AddRegexCmdControl(@"^MDSMSLAG([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, new CommonLib.DumpAddtionParameter((int)Columns.AlarmSmsLag).SetDealMethod(CommonLib.DumpHelper.DataDealMethod.ParseToIntFormat2, 0)));//短信延迟设置
            CommonLib.DumpHelper.AddRegexCmdControl(@"^MDSMSLAG([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, new CommonLib.DumpAddtionParameter((int)Columns.AlarmSmsStep).SetDealMethod(CommonLib.DumpHelper.DataDealMethod.ParseToIntFormat2, 1)));//短信间隔设置

            CommonLib.DumpHelper.AddRegexCmdControl(@"^MDMCG([0-9]{1,3}$)", new CommonLib.CmdControl(dataGridView1, (int)Columns.UploadStep, null, null));//上传间隔

            //控制权限
            CommonLib.DumpHelper.AddRegexCmdControl(regexPermission.ToString(),
                new CommonLib.CmdControl(dataGridView1, new CommonLib.DumpAddtionParameter(DumpData)));

        }

        /// <summary>
        /// 联动输出设置
        /// </summary>
        /// <returns></returns>
        public string[] GetInterlockItems()
        {
            // Builds DO_COUNTS + 17 entries, each "index:label": outputs first, then 8 remote SMS
            // outputs, 8 MQTT commands, and "None" last. With DO_COUNTS = 4 that is 21 entries:
            // 0–3 outputs, 4–11 RemoteSmsDo0–7, 12–19 MQTT0–7, 20 None.
            string pageName = MyTool.MyTools.GetNamespaceName(this);
            int iDoCounts = 0;
            iDoCounts = MyTool.MyTools.GetIntNumber(controlData.GetConfigValue("DO_COUNTS"), 0);
            // Side effect: fills thTypeItems used by DumpThType.
            thTypeItems = MyTool.Language.GetArraysValue(pageName, "THTypeItems");
            string[] ret = new string[iDoCounts + 17];
            ret[ret.Length - 1] = (ret.Length - 1).ToString() + ":" + MyTool.Language.GetValue(pageName, "None");
            for (int i = 0; i < iDoCounts; i++)
            {
                ret[i] = i.ToString() + ":" + MyTool.Language.GetValue(pageName, "Output") + i.ToString();
            }
            for (int i = 0; i < 8; i++)
            {
                ret[i + iDoCounts] = (i + iDoCounts).ToString() + ":" + MyTool.Language.GetValue(pageName, "RemoteSmsDo") + i.ToString();
            }
            for (int i = 0; i < 8; i++)
            {
                ret[i + iDoCounts + 8] = (i + iDoCounts + 8).ToString() + ":" + MyTool.Language.GetValue(pageName, "MQTT") + i.ToString() + MyTool.Language.GetValue(pageName, "Command");
            }
            return ret;
        }

        /// <summary>
        /// 数据反馈控制权限
        /// </summary>
        /// <param name="head"></param>
        /// <param name="data"></param>
        public void DumpData(object cmdControl, string head, string data)
        {
            // A response needs at least two comma-separated fields; shorter ones change nothing.
            // Field 0 goes to SmsPrio and field 1 to RingPrio, each converted from hex to a binary
            // string with 10 and true as arguments.
            string[] datas = data.Split(',');
            // Invoke runs the grid update on the control's UI thread.
            this.Invoke(new Action(() =>
            {
                if (datas.Length > 1)
                {
                    CommonLib.MyCwtTools.SetGridViewValue(dataGridView1, (int)Columns.SmsPrio, regexPermission, head, MyTool.MyTools.HexStringToBinaryString(datas[0], 10, true), 0);//短信集控
                    CommonLib.MyCwtTools.SetGridViewValue(dataGridView1, (int)Columns.RingPrio, regexPermission, head, MyTool.MyTools.HexStringToBinaryString(datas[1], 10, true), 0);//声光集控
                }
            }));
        }


        /// <summary>
        /// 解析从站地址和ModbusType，显示温湿度类型
        /// </summary>
        /// <param name="cmdControl"></param>
        /// <param name="head"></param>
        /// <param name="data"></param>
        private void DumpThType(object cmdControl, string head, string data)
        {
            // Field 1 is the input address; any value other than 7101 or 8101 is replaced by "0"
            // before the combo lookup, and a response with fewer than two fields is ignored.
            string[] datas = data.Split(',');
            if (datas.Length > 1)
            {
                //Modbus类型不为 7101和8101时设置为自定义
                if (TEMP_ADDR != datas[1] && HUMI_ADDR != datas[1])
                    datas[1] = "0";

                CommonLib.MyCwtTools.SetGridViewComboBoxValue(dataGridView1, (int)Columns.THAddress, regexSlaveParam, head, datas[1], thTypeItems);
            }
        }

        public void LoadAllCmdValue()
        {
            // Without clearing, each save would append a second copy of every command.
            controlData.SaveCmdList.Clear();//每次保存之前清空

            controlData.AddSaveCmdAndValueControl("MDRTO", textSmsResendTimes, false);//报警态短信重发频率
            controlData.AddSaveCmdAndValueControl("MDRAST", textSmsMinInterval, false);//报警短信最短间隔
            controlData.AddSaveCmdAndValueControl("MDFTO", textFrameTimeout, false);
            controlData.AddSaveCmdAndValueControl("MDLTO", textReadInterval, false);

            controlData.AddSaveCmdAndValueControl("MDUPTIMER", textUploadTimer, false);

            // Per row, the RegName command and the MDOCRECOVER command (from RecoverInterlock) are
            // added every time. The MDMAS, MDRANGE, MDMSF, MDDRVTYPE and MDRING commands are added
            // only when IsSaveAllCmd is set or the row is marked updated.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                controlData.AddSaveCmdFromGridView("N", MyCwtTools.GetIntTwoBitString(i), dataGridView1, (int)Columns.RegName, i, null, CommonLib.DumpHelper.IsTextNeedTranscode);
                if (CommonLib.CmdControlData.IsSaveAllCmd || CommonLib.MyCwtTools.IsRowUpdated(dataGridView1, i))
                {
                    // The scale goes into MDMAS as text; the Replace turns a culture-specific
                    // "0,01" into "0.01", so the decimal comma cannot be taken for a field
                    // separator.
                    float scale = 1.0f;//比例系数
                    StringBuilder sb = new StringBuilder("MDMAS");
                    // MDMAS fields in order: slave address, input address, fixed 1, fixed 0,
                    // scale, upload step, adjustments, fixed 0, alarm interlock, alarm lag, SMS
                    // permission hex.
                    string inputAddr = MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.THAddress, i, false);
                    sb.Append(MyCwtTools.GetIntTwoBitString(i)); sb.Append('=');
                    sb.Append(MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.SlaveAddr, i, false));
                    sb.Append(',' + inputAddr);//输入类型
                    sb.Append(",1");//modbus命令
                    sb.Append(",0");//数制
                    if (TEMP_ADDR == inputAddr)
                        scale = 0.01f;
                    else if (HUMI_ADDR == inputAddr)
                        scale = 0.1f;
                    //比例系数
                    sb.Append(',' + scale.ToString().Replace(",", "."));
                    sb.Append("," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.UploadStep, i, false));//上传间隔
                    sb.Append("," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.Adjustments, i, false));//表底值系数
                    sb.Append(",0");//断线告警有效标志
                    sb.Append("," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.AlarmInterlock, i, false));//超位联动输出
                    sb.Append("," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.AlarmLag, i, false));//告警延时设置
                    // The cell holds a binary string; it is reversed and then converted to hex
                    // with 8 as the width argument, the opposite direction of DumpData's
                    // hex-to-binary step.
                    string hex = MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.SmsPrio, i, false);
                    hex = MyTool.MyTools.ReverseString(hex);
                    hex = MyTool.MyTools.BinaryStringToHexString(hex, 8);
                    sb.Append("," + hex);//短信通信权限
                    controlData.AddSaveCmd(sb.ToString());

                    // Uses the plain row index and a comma, unlike the two-digit index and '=' in
                    // MDMAS. Row 2 with low 10 and high 30 gives "MDRANGE2,10,30", low before
                    // high.
                    controlData.AddSaveCmd("MDRANGE"+ i.ToString()+"," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.NormalLow, i, false) + "," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.NormalHigh, i, false));//正常范围低和高

                    //防误操作设置
                    StringBuilder sbMsf = new StringBuilder("MDMSF");
                    // Fields 0–5 are always 0; fields 6–9 carry Sound, RecoverSms, AlarmSmsLag and
                    // AlarmSmsStep from the grid.
                    sbMsf.Append(MyCwtTools.GetIntTwoBitString(i)); sbMsf.Append('=');
                    sbMsf.Append("0");//防误操作报警使能
                    sbMsf.Append(",0");//扫描定位标志
                    sbMsf.Append(",0");//进入扫描后自动缩小报警值
                    sbMsf.Append(",0");//手持扫描器定位标志
                    sbMsf.Append(",0");//手持扫描器激活时自动缩小报警值
                    sbMsf.Append(",0");//联动通过下发命令报警
                    sbMsf.Append("," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.Sound, i, false));//声报警
                    sbMsf.Append("," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.RecoverSms, i, false));//短信恢复使能
                    sbMsf.Append("," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.AlarmSmsLag, i, false));//短信延迟
                    sbMsf.Append("," + MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.AlarmSmsStep, i, false));//短信间隔
                    controlData.AddSaveCmd(sbMsf.ToString());

                    // The drive type is always sent as 5, whatever the row holds.
                    controlData.AddSaveCmd("MDDRVTYPE" + i.ToString() + ",5");//驱动类型默认值

                    //语音权限
                    hex = MyCwtTools.GetDataGridViewValue(dataGridView1, (int)Columns.RingPrio, i, false);
                    // Same reverse-then-hex conversion as the SMS permission, sent as its own
                    // MDRING command.
                    hex = MyTool.MyTools.ReverseString(hex);
                    hex = MyTool.MyTools.BinaryStringToHexString(hex, 8);
                    controlData.AddSaveCmd("MDRING" + MyCwtTools.GetIntTwoBitString( i) + "=" + hex);
                }

                //报警恢复设置
                controlData.AddSaveCmdFromGridView("MDOCRECOVER", i.ToString()+",", dataGridView1, (int)Columns.RecoverInterlock, i, null, false);
            }
        }
    }

}
