using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using MyTool;
using CommonLib;

namespace PageLoraLite2
{
    /// <summary>
    /// Exported through MEF as an ICmdControl, so the host can find this page without a direct
    /// reference.
    /// </summary>
    [Export(typeof(ICmdControl))]
    public class LoraLite2 : UserControl, ICmdControl
    {
        private CmdControlData controlData;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelLoraPW;
        private Label labelLoraSF;
        private Label labelLoraBW;
        private Label labelLoraERRC;
        private ComboBox boxLoraPW;
        private ComboBox boxLoraBW;
        private ComboBox boxLoraSF;
        private ComboBox boxLoraERRC;
        private TextBox textFreq;
        private Label labelLoraFREQ;
        private Label labelDataRate;
        private TextBox textChipRate;
        private Label labelLoraTXTO;
        private TextBox textTxTimeout;
        private Label labelDistance;
        private TextBox textDistence;
        private Button btnSave;
        private Button btnRefresh;
        private Label labelModbusAddress;
        private TextBox textModbusAddress;
        private CheckBox cbModbusLoraGateway;
        private string KEY = "PageLora";
        private IContainer components = null;

        public LoraLite2()
        {
            InitializeComponent();
            InitCmdControlData();
        }

        public void InitCmdControlData()
        {
            // These dump commands match the Tag of btnRefresh; keep both lists in step.
            controlData = new CmdControlData(this, KEY, new List<string> { "DUMP_LORA", "DUMP_MODBUS" });
        }
        public CmdControlData GetCmdControlData()
        {
            return controlData;
        }

        #region 公用
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            controlData.BtnRefresh_Click(sender, e);
        }

        private void BtnSave_Click_1(object sender, EventArgs e)
        {
            LoadAllCmdValue();
            controlData.BtnSave_Click(sender, e);
        }
        #endregion
        #region LORA
        private void LoraLite2_Load(object sender, EventArgs e)
        {
            MyTools.AddComboBoxItems(boxLoraPW, Language.GetArraysValue(KEY, "PowerItems"));
            MyTools.AddComboBoxItems(boxLoraBW, Language.GetArraysValue(KEY, "BandwidthItems"));
            MyTools.AddComboBoxItems(boxLoraSF, Language.GetArraysValue(KEY, "SpreadingFactorItems"));
            MyTools.AddComboBoxItems(boxLoraERRC, Language.GetArraysValue(KEY, "CodingRateItems"));

            //添加回读接收初始化
            DumpHelper.AddCommonDumpView("LORA_POWER", boxLoraPW);
            DumpHelper.AddCommonDumpView("LORA_BW", boxLoraBW);
            DumpHelper.AddCommonDumpView("LORA_FACTOR", boxLoraSF);
            DumpHelper.AddCommonDumpView("LORA_CODING", boxLoraERRC);
            DumpHelper.AddCommonDumpView("LORA_FREQ", textFreq);
            DumpHelper.AddCommonDumpView("LORA_TXTO", textTxTimeout);
            DumpHelper.AddCommonDumpView("LORA_MDADDR", textModbusAddress);
            DumpHelper.AddCommonDumpView("LORA_DTU0EN", cbModbusLoraGateway);
        }


        /// <summary>
        /// 加载保存命令清单
        /// </summary>
        public void LoadAllCmdValue()
        {
            // Cleared first so that repeated saves do not queue the same commands twice.
            controlData.SaveCmdList.Clear();

            controlData.AddSaveCmdAndValueControl("LORAPW", boxLoraPW);
            controlData.AddSaveCmdAndValueControl("LORASB", boxLoraBW);
            controlData.AddSaveCmdAndValueControl("LORASF", boxLoraSF);
            controlData.AddSaveCmdAndValueControl("LORAERRC", boxLoraERRC);
            controlData.AddSaveCmdAndValueControl("LORAFREQ", textFreq);
            controlData.AddSaveCmdAndValueControl("LORATXTO", textTxTimeout);
            controlData.AddSaveCmdAndValueControl("MDADDR", textModbusAddress);
            // The address box feeds two commands, and so does the gateway box below; both entries
            // are queued on every save.
            controlData.AddSaveCmdAndValueControl("LORAMDADDR", textModbusAddress);
            controlData.AddSaveCmdAndValueControl("LORADTU0", cbModbusLoraGateway);
            controlData.AddSaveCmdAndValueControl("LORADTUNOHEADER", cbModbusLoraGateway);
        }


        /// <summary>
        /// Recomputes the air rate and reference range whenever the power, bandwidth, spreading
        /// factor, coding rate or frequency changes.
        /// </summary>
        private void ChangeChipRate(object sender, EventArgs e)
        {
            try
            {
                /*
                速率 = 扩频因子* (芯片速率/ pow(2,扩频因子)) * 编码效率
                芯片速率 = 带宽（Hz） BW
                编码效率 = 4/编码因子
                 */
                double bandwidth;//带宽(Hz)
                float fcoding;//编码系数

                double d_maxChipRate = 0;//定义
                double experimentalExponentCoefficient = 0;//实验指数系数
                double distanceExponentConstant = 0;//距离指数常数
                double rangeTransmitPower = 0;//发射功率测距范围
                double atmosphericAbsorptionConstant = 40;//大气吸收常数
                double atmosphericRefractionConstantExperimental;//大气折射常数实验用
                string str_fbw = boxLoraBW.Text;
                // The length is the index of "k" minus 2, so the number is read cleanly only when
                // ":" is the second character.
                str_fbw = str_fbw.Substring(str_fbw.IndexOf(":") + 1, str_fbw.ToLower().IndexOf("k") - 2).Trim();

                bandwidth = (float.Parse(str_fbw) * 1000.0f);

                string str_fsf = boxLoraSF.Text;
                // The spreading factor is the text before ":"; with no ":" Substring throws and
                // the catch runs.
                str_fsf = str_fsf.Substring(0, str_fsf.IndexOf(":")).Trim();

                int sf = int.Parse(str_fsf);//扩频因子

                string str_fcoding = boxLoraERRC.Text;
                str_fcoding = str_fcoding.Substring(str_fcoding.IndexOf("/") + 1).Trim();

                // "4/5" gives 4 / 5 = 0.8.
                fcoding = 4.0f / int.Parse(str_fcoding);

                // Example: SF 7, 125 kHz and 4/5 give 7 * 125000 / 128 * 0.8 = 5468.75 bps.
                d_maxChipRate = sf * ((bandwidth) / System.Math.Pow(2, sf)) * fcoding;//芯片速率 * BW * 编码效率 = 速率

                textChipRate.Text = System.Math.Round(d_maxChipRate, 2).ToString() + " bps";

                // Rates of 300 bps or less turn the label red.
                if (d_maxChipRate > 300)
                {
                    labelDataRate.ForeColor = Color.Black;
                }
                else
                {
                    labelDataRate.ForeColor = Color.Red;
                }


                var dbm = int.Parse(boxLoraPW.Text);
                // Integer division truncates to whole MHz, so 433920000 becomes 433; below 1 MHz
                // it becomes 0 and Log10 gives negative infinity.
                var frequency = int.Parse(textFreq.Text) / 1000000;//MHz ,发射频率
                experimentalExponentCoefficient = System.Math.Pow(2.0, float.Parse(str_fsf)) / (float.Parse(str_fbw) * 1000.0f);//指数
                // Example: SF 7 at 125000 Hz gives 3 * log2(0.004) + 118.5 ≈ 94.6.
                rangeTransmitPower = (sf - 7) * 2.5 + System.Math.Log(500.0 / bandwidth, 2) * 3 + 118.5;
                atmosphericAbsorptionConstant = 40;//大气吸收常数
                // These are the frequency terms of free-space path loss in dB, with distance in
                // km; 433 MHz gives about 85.17.
                atmosphericRefractionConstantExperimental = 32.44 + 20 * System.Math.Log10(frequency);//大气折射常数实验用;
                distanceExponentConstant = -1 * rangeTransmitPower;//距离指数常数
                // Solves that loss formula for distance: at 20 dBm, 20 + 94.6 - 40 - 85.17 =
                // -10.57, so 10^(-0.53) ≈ 0.30 km.
                double distanceKM = System.Math.Pow(10.0, (dbm - distanceExponentConstant * 1.0 - atmosphericAbsorptionConstant - atmosphericRefractionConstantExperimental) / 20.0);
                textDistence.Text = System.Math.Round(distanceKM, 2) + " km";
                textDistence.Text = textDistence.Text + " (" + System.Math.Round(distanceExponentConstant, 2) + "dBm)";
            }
            catch
            {
                // Any parse failure lands here; only the rate box is cleared, and the range keeps
                // its last text.
                textChipRate.Text = string.Empty;
            }

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelLoraPW = new Label();
            this.labelLoraSF = new Label();
            this.labelLoraBW = new Label();
            this.labelLoraERRC = new Label();
            this.boxLoraPW = new ComboBox();
            this.boxLoraBW = new ComboBox();
            this.boxLoraSF = new ComboBox();
            this.boxLoraERRC = new ComboBox();
            this.textFreq = new TextBox();
            this.labelLoraFREQ = new Label();
            this.labelDataRate = new Label();
            this.textChipRate = new TextBox();
            this.labelLoraTXTO = new Label();
            this.textTxTimeout = new TextBox();
            this.labelDistance = new Label();
            this.textDistence = new TextBox();
            this.labelModbusAddress = new Label();
            this.textModbusAddress = new TextBox();
            this.btnSave = new Button();
            this.btnRefresh = new Button();
            this.cbModbusLoraGateway = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.None;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 168F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 214F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            this.tableLayoutPanel1.Controls.Add(this.labelLoraPW, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelLoraSF, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelLoraBW, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelLoraERRC, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.boxLoraPW, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.boxLoraBW, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.boxLoraSF, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.boxLoraERRC, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textFreq, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelLoraFREQ, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelDataRate, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textChipRate, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelLoraTXTO, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textTxTimeout, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelDistance, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.textDistence, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelModbusAddress, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.textModbusAddress, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cbModbusLoraGateway, 2, 0);
            this.tableLayoutPanel1.Location = new Point(30, 55);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new Size(682, 270);
            this.tableLayoutPanel1.TabIndex = 33;
            // 
            // labelLoraPW
            // 
            this.labelLoraPW.Anchor = AnchorStyles.Left;
            this.labelLoraPW.AutoSize = true;
            this.labelLoraPW.Location = new Point(3, 9);
            this.labelLoraPW.Name = "labelLoraPW";
            this.labelLoraPW.Size = new Size(71, 12);
            this.labelLoraPW.TabIndex = 25;
            this.labelLoraPW.Text = "功率(dBm)：";
            // 
            // labelLoraSF
            // 
            this.labelLoraSF.Anchor = AnchorStyles.Left;
            this.labelLoraSF.AutoSize = true;
            this.labelLoraSF.Location = new Point(3, 69);
            this.labelLoraSF.Name = "labelLoraSF";
            this.labelLoraSF.Size = new Size(65, 12);
            this.labelLoraSF.TabIndex = 14;
            this.labelLoraSF.Text = "扩频因子：";
            // 
            // labelLoraBW
            // 
            this.labelLoraBW.Anchor = AnchorStyles.Left;
            this.labelLoraBW.AutoSize = true;
            this.labelLoraBW.Location = new Point(3, 39);
            this.labelLoraBW.Name = "labelLoraBW";
            this.labelLoraBW.Size = new Size(41, 12);
            this.labelLoraBW.TabIndex = 34;
            this.labelLoraBW.Text = "带宽：";
            // 
            // labelLoraERRC
            // 
            this.labelLoraERRC.Anchor = AnchorStyles.Left;
            this.labelLoraERRC.AutoSize = true;
            this.labelLoraERRC.Location = new Point(3, 99);
            this.labelLoraERRC.Name = "labelLoraERRC";
            this.labelLoraERRC.Size = new Size(53, 12);
            this.labelLoraERRC.TabIndex = 37;
            this.labelLoraERRC.Text = "编码率：";
            // 
            // boxLoraPW
            // 
            this.boxLoraPW.Anchor = AnchorStyles.Left;
            this.boxLoraPW.DropDownStyle = ComboBoxStyle.DropDownList;
            this.boxLoraPW.FormattingEnabled = true;
            this.boxLoraPW.Location = new Point(171, 5);
            this.boxLoraPW.Name = "boxLoraPW";
            this.boxLoraPW.Size = new Size(131, 20);
            this.boxLoraPW.TabIndex = 61;
            this.boxLoraPW.Tag = "";
            this.boxLoraPW.SelectedIndexChanged += new EventHandler(this.ChangeChipRate);
            // 
            // boxLoraBW
            // 
            this.boxLoraBW.Anchor = AnchorStyles.Left;
            this.boxLoraBW.DropDownStyle = ComboBoxStyle.DropDownList;
            this.boxLoraBW.FormattingEnabled = true;
            this.boxLoraBW.Location = new Point(171, 35);
            this.boxLoraBW.Name = "boxLoraBW";
            this.boxLoraBW.Size = new Size(131, 20);
            this.boxLoraBW.TabIndex = 62;
            this.boxLoraBW.Tag = "";
            this.boxLoraBW.SelectedIndexChanged += new EventHandler(this.ChangeChipRate);
            // 
            // boxLoraSF
            // 
            this.boxLoraSF.Anchor = AnchorStyles.Left;
            this.boxLoraSF.DropDownStyle = ComboBoxStyle.DropDownList;
            this.boxLoraSF.FormattingEnabled = true;
            this.boxLoraSF.Location = new Point(171, 65);
            this.boxLoraSF.Name = "boxLoraSF";
            this.boxLoraSF.Size = new Size(131, 20);
            this.boxLoraSF.TabIndex = 63;
            this.boxLoraSF.Tag = "";
            this.boxLoraSF.SelectedIndexChanged += new EventHandler(this.ChangeChipRate);
            // 
            // boxLoraERRC
            // 
            this.boxLoraERRC.Anchor = AnchorStyles.Left;
            this.boxLoraERRC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.boxLoraERRC.FormattingEnabled = true;
            this.boxLoraERRC.Location = new Point(171, 95);
            this.boxLoraERRC.Name = "boxLoraERRC";
            this.boxLoraERRC.Size = new Size(131, 20);
            this.boxLoraERRC.TabIndex = 64;
            this.boxLoraERRC.Tag = "";
            this.boxLoraERRC.SelectedIndexChanged += new EventHandler(this.ChangeChipRate);
            // 
            // textFreq
            // 
            this.textFreq.Anchor = AnchorStyles.Left;
            this.textFreq.Location = new Point(171, 154);
            this.textFreq.Name = "textFreq";
            this.textFreq.Size = new Size(131, 21);
            this.textFreq.TabIndex = 26;
            this.textFreq.Tag = "";
            this.textFreq.TextChanged += new EventHandler(this.ChangeChipRate);
            // 
            // labelLoraFREQ
            // 
            this.labelLoraFREQ.Anchor = AnchorStyles.Left;
            this.labelLoraFREQ.AutoSize = true;
            this.labelLoraFREQ.Location = new Point(3, 159);
            this.labelLoraFREQ.Name = "labelLoraFREQ";
            this.labelLoraFREQ.Size = new Size(53, 12);
            this.labelLoraFREQ.TabIndex = 39;
            this.labelLoraFREQ.Text = "频率Hz：";
            // 
            // labelDataRate
            // 
            this.labelDataRate.Anchor = AnchorStyles.Left;
            this.labelDataRate.AutoSize = true;
            this.labelDataRate.Location = new Point(3, 129);
            this.labelDataRate.Name = "labelDataRate";
            this.labelDataRate.Size = new Size(65, 12);
            this.labelDataRate.TabIndex = 65;
            this.labelDataRate.Text = "空中速率：";
            // 
            // textChipRate
            // 
            this.textChipRate.Anchor = AnchorStyles.Left;
            this.textChipRate.Enabled = false;
            this.textChipRate.Location = new Point(171, 124);
            this.textChipRate.Name = "textChipRate";
            this.textChipRate.Size = new Size(131, 21);
            this.textChipRate.TabIndex = 66;
            this.textChipRate.Tag = "";
            // 
            // labelLoraTXTO
            // 
            this.labelLoraTXTO.Anchor = AnchorStyles.Left;
            this.labelLoraTXTO.AutoSize = true;
            this.labelLoraTXTO.Location = new Point(3, 189);
            this.labelLoraTXTO.Name = "labelLoraTXTO";
            this.labelLoraTXTO.Size = new Size(89, 12);
            this.labelLoraTXTO.TabIndex = 41;
            this.labelLoraTXTO.Text = "发送超时(ms)：";
            // 
            // textTxTimeout
            // 
            this.textTxTimeout.Anchor = AnchorStyles.Left;
            this.textTxTimeout.Location = new Point(171, 184);
            this.textTxTimeout.Name = "textTxTimeout";
            this.textTxTimeout.Size = new Size(131, 21);
            this.textTxTimeout.TabIndex = 42;
            this.textTxTimeout.Tag = "";
            // 
            // labelDistance
            // 
            this.labelDistance.Anchor = AnchorStyles.Left;
            this.labelDistance.AutoSize = true;
            this.labelDistance.Cursor = Cursors.Hand;
            this.labelDistance.Location = new Point(3, 249);
            this.labelDistance.Name = "labelDistance";
            this.labelDistance.Size = new Size(101, 12);
            this.labelDistance.TabIndex = 67;
            this.labelDistance.Text = "传输距离(参考)：";
            // 
            // textDistence
            // 
            this.textDistence.Anchor = AnchorStyles.Left;
            this.textDistence.Enabled = false;
            this.textDistence.Location = new Point(171, 244);
            this.textDistence.Name = "textDistence";
            this.textDistence.Size = new Size(131, 21);
            this.textDistence.TabIndex = 68;
            this.textDistence.Tag = "";
            // 
            // labelModbusAddress
            // 
            this.labelModbusAddress.Anchor = AnchorStyles.Left;
            this.labelModbusAddress.AutoSize = true;
            this.labelModbusAddress.Cursor = Cursors.Hand;
            this.labelModbusAddress.Location = new Point(3, 219);
            this.labelModbusAddress.Name = "labelModbusAddress";
            this.labelModbusAddress.Size = new Size(71, 12);
            this.labelModbusAddress.TabIndex = 69;
            this.labelModbusAddress.Text = "Modbus地址:";
            // 
            // textModbusAddress
            // 
            this.textModbusAddress.Anchor = AnchorStyles.Left;
            this.textModbusAddress.Location = new Point(171, 214);
            this.textModbusAddress.Name = "textModbusAddress";
            this.textModbusAddress.Size = new Size(131, 21);
            this.textModbusAddress.TabIndex = 70;
            this.textModbusAddress.Tag = "";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(130, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 31;
            this.btnSave.Tag = "buttonLoraRefresh";
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.BtnSave_Click_1);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(30, 20);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 32;
            this.btnRefresh.Tag = "DUMP_LORA,DUMP_MODBUS";
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.BtnRefresh_Click);
            // 
            // cbModbusLoraGateway
            // 
            this.cbModbusLoraGateway.Anchor = AnchorStyles.Left;
            this.cbModbusLoraGateway.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.cbModbusLoraGateway, 2);
            this.cbModbusLoraGateway.Location = new Point(336, 7);
            this.cbModbusLoraGateway.Name = "cbModbusLoraGateway";
            this.cbModbusLoraGateway.Size = new Size(132, 16);
            this.cbModbusLoraGateway.TabIndex = 71;
            this.cbModbusLoraGateway.Text = "Modbus主机Lora网关";
            this.cbModbusLoraGateway.UseVisualStyleBackColor = true;
            // 
            // LoraLite2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRefresh);
            this.Name = "LoraLite2";
            this.Size = new Size(800, 450);
            this.Load += new EventHandler(this.LoraLite2_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
