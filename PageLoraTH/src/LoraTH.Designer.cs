namespace PageLoraTH
{
    partial class LoraTH
    {
        enum Columns
        {
            Index,
            Value,
            RegName,
            SlaveAddr,
            THAddress,
            NormalLow,
            NormalHigh,
            AlarmLag,
            Adjustments,
            AlarmInterlock,
            RecoverInterlock,
        
            Sound,
            RecoverSms,
            AlarmSmsLag,
            AlarmSmsStep,
            UploadStep,
            SmsPrio,
            RingPrio,
        };
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textSmsMinInterval = new System.Windows.Forms.TextBox();
            this.textSmsResendTimes = new System.Windows.Forms.TextBox();
            this.labelSmsResendTimes = new System.Windows.Forms.Label();
            this.labelSmsMinInterval = new System.Windows.Forms.Label();
            this.labelFrameTimeout = new System.Windows.Forms.Label();
            this.textFrameTimeout = new System.Windows.Forms.TextBox();
            this.labelReadInterval = new System.Windows.Forms.Label();
            this.textReadInterval = new System.Windows.Forms.TextBox();
            this.labelUploadTimer = new System.Windows.Forms.Label();
            this.textUploadTimer = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(27, 225);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(746, 210);
            this.dataGridView1.TabIndex = 14;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.Location = new System.Drawing.Point(130, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 13;
            this.btnSave.Tag = "";
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRefresh.Location = new System.Drawing.Point(30, 20);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 12;
            this.btnRefresh.Tag = "";
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 171F));
            this.tableLayoutPanel1.Controls.Add(this.textSmsMinInterval, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textSmsResendTimes, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSmsResendTimes, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSmsMinInterval, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelFrameTimeout, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textFrameTimeout, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelReadInterval, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textReadInterval, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelUploadTimer, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textUploadTimer, 1, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(30, 55);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(423, 150);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // textSmsMinInterval
            // 
            this.textSmsMinInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textSmsMinInterval.Location = new System.Drawing.Point(194, 34);
            this.textSmsMinInterval.Name = "textSmsMinInterval";
            this.textSmsMinInterval.Size = new System.Drawing.Size(100, 21);
            this.textSmsMinInterval.TabIndex = 7;
            this.textSmsMinInterval.Tag = "SmsMinInterval";
            // 
            // textSmsResendTimes
            // 
            this.textSmsResendTimes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textSmsResendTimes.Location = new System.Drawing.Point(194, 4);
            this.textSmsResendTimes.Name = "textSmsResendTimes";
            this.textSmsResendTimes.Size = new System.Drawing.Size(100, 21);
            this.textSmsResendTimes.TabIndex = 7;
            this.textSmsResendTimes.Tag = "SmsResendTimes";
            // 
            // labelSmsResendTimes
            // 
            this.labelSmsResendTimes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmsResendTimes.AutoSize = true;
            this.labelSmsResendTimes.Location = new System.Drawing.Point(3, 9);
            this.labelSmsResendTimes.Name = "labelSmsResendTimes";
            this.labelSmsResendTimes.Size = new System.Drawing.Size(137, 12);
            this.labelSmsResendTimes.TabIndex = 1;
            this.labelSmsResendTimes.Text = "报警态短信重发频率(分)";
            // 
            // labelSmsMinInterval
            // 
            this.labelSmsMinInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmsMinInterval.AutoSize = true;
            this.labelSmsMinInterval.Location = new System.Drawing.Point(3, 39);
            this.labelSmsMinInterval.Name = "labelSmsMinInterval";
            this.labelSmsMinInterval.Size = new System.Drawing.Size(125, 12);
            this.labelSmsMinInterval.TabIndex = 2;
            this.labelSmsMinInterval.Text = "报警短信最短间隔(分)";
            // 
            // labelFrameTimeout
            // 
            this.labelFrameTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFrameTimeout.AutoSize = true;
            this.labelFrameTimeout.Location = new System.Drawing.Point(3, 69);
            this.labelFrameTimeout.Name = "labelFrameTimeout";
            this.labelFrameTimeout.Size = new System.Drawing.Size(113, 12);
            this.labelFrameTimeout.TabIndex = 4;
            this.labelFrameTimeout.Text = "Modbus帧超时(毫秒)";
            // 
            // textFrameTimeout
            // 
            this.textFrameTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textFrameTimeout.Location = new System.Drawing.Point(194, 64);
            this.textFrameTimeout.Name = "textFrameTimeout";
            this.textFrameTimeout.Size = new System.Drawing.Size(100, 21);
            this.textFrameTimeout.TabIndex = 7;
            this.textFrameTimeout.Tag = "FrameTimeout";
            // 
            // labelReadInterval
            // 
            this.labelReadInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelReadInterval.AutoSize = true;
            this.labelReadInterval.Location = new System.Drawing.Point(3, 99);
            this.labelReadInterval.Name = "labelReadInterval";
            this.labelReadInterval.Size = new System.Drawing.Size(77, 12);
            this.labelReadInterval.TabIndex = 5;
            this.labelReadInterval.Text = "轮询间隔(秒)";
            // 
            // textReadInterval
            // 
            this.textReadInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textReadInterval.Location = new System.Drawing.Point(194, 94);
            this.textReadInterval.Name = "textReadInterval";
            this.textReadInterval.Size = new System.Drawing.Size(100, 21);
            this.textReadInterval.TabIndex = 7;
            this.textReadInterval.Tag = "ReadInterval";
            // 
            // labelUploadTimer
            // 
            this.labelUploadTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUploadTimer.AutoSize = true;
            this.labelUploadTimer.Location = new System.Drawing.Point(3, 129);
            this.labelUploadTimer.Name = "labelUploadTimer";
            this.labelUploadTimer.Size = new System.Drawing.Size(101, 12);
            this.labelUploadTimer.TabIndex = 13;
            this.labelUploadTimer.Text = "数据上传周期(秒)";
            // 
            // textUploadTimer
            // 
            this.textUploadTimer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textUploadTimer.Location = new System.Drawing.Point(194, 124);
            this.textUploadTimer.Name = "textUploadTimer";
            this.textUploadTimer.Size = new System.Drawing.Size(100, 21);
            this.textUploadTimer.TabIndex = 17;
            this.textUploadTimer.Tag = "UploadTimer";
            // 
            // LoraTH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRefresh);
            this.Name = "LoraTH";
            this.Size = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.LoraTH_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textReadInterval;
        private System.Windows.Forms.TextBox textFrameTimeout;
        private System.Windows.Forms.TextBox textSmsMinInterval;
        private System.Windows.Forms.TextBox textSmsResendTimes;
        private System.Windows.Forms.Label labelSmsResendTimes;
        private System.Windows.Forms.Label labelSmsMinInterval;
        private System.Windows.Forms.Label labelFrameTimeout;
        private System.Windows.Forms.Label labelReadInterval;
        private System.Windows.Forms.TextBox textUploadTimer;
       private System.Windows.Forms.Label labelUploadTimer;
    }
}
