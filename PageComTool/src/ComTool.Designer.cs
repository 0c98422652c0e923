namespace PageComTool
{
    partial class ComTool
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComTool));
            this.lblQueryCount = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.textQuery = new System.Windows.Forms.TextBox();
            this.cbUartEvent = new System.Windows.Forms.CheckBox();
            this.cbAutoScroll = new System.Windows.Forms.CheckBox();
            this.textReceived = new System.Windows.Forms.RichTextBox();
            this.textRecvMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menu_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_SaveToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_OpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_ChangeReadonly = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_ChangeRecvHex = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClearRecv = new System.Windows.Forms.Button();
            this.cbAddCmdFlag = new System.Windows.Forms.CheckBox();
            this.btnClearSend = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.textSend = new System.Windows.Forms.TextBox();
            this.labelComSend = new System.Windows.Forms.Label();
            this.labelComRecv = new System.Windows.Forms.Label();
            this.cbRecvHex = new System.Windows.Forms.CheckBox();
            this.btnUploadFile = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnSyncTime = new System.Windows.Forms.Button();
            this.textRecvMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblQueryCount
            // 
            this.lblQueryCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQueryCount.AutoSize = true;
            this.lblQueryCount.Location = new System.Drawing.Point(441, 17);
            this.lblQueryCount.Name = "lblQueryCount";
            this.lblQueryCount.Size = new System.Drawing.Size(41, 12);
            this.lblQueryCount.TabIndex = 42;
            this.lblQueryCount.Text = "数量：";
            this.lblQueryCount.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.BackgroundImage")));
            this.btnQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnQuery.Location = new System.Drawing.Point(749, 12);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(23, 23);
            this.btnQuery.TabIndex = 41;
            this.btnQuery.Tag = "";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Visible = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnQuery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnQuery_MouseDown);
            // 
            // textQuery
            // 
            this.textQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textQuery.Location = new System.Drawing.Point(500, 13);
            this.textQuery.Name = "textQuery";
            this.textQuery.Size = new System.Drawing.Size(239, 21);
            this.textQuery.TabIndex = 40;
            this.textQuery.Visible = false;
            this.textQuery.TextChanged += new System.EventHandler(this.TextQuery_TextChanged);
            // 
            // cbUartEvent
            // 
            this.cbUartEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUartEvent.AutoSize = true;
            this.cbUartEvent.Location = new System.Drawing.Point(230, 424);
            this.cbUartEvent.Name = "cbUartEvent";
            this.cbUartEvent.Size = new System.Drawing.Size(72, 16);
            this.cbUartEvent.TabIndex = 39;
            this.cbUartEvent.Text = "串口调试";
            this.cbUartEvent.UseVisualStyleBackColor = true;
            this.cbUartEvent.CheckedChanged += new System.EventHandler(this.CbUartEvent_CheckedChanged);
            // 
            // cbAutoScroll
            // 
            this.cbAutoScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutoScroll.AutoSize = true;
            this.cbAutoScroll.Checked = true;
            this.cbAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoScroll.Location = new System.Drawing.Point(588, 309);
            this.cbAutoScroll.Name = "cbAutoScroll";
            this.cbAutoScroll.Size = new System.Drawing.Size(72, 16);
            this.cbAutoScroll.TabIndex = 37;
            this.cbAutoScroll.Text = "自动滚动";
            this.cbAutoScroll.UseVisualStyleBackColor = true;
            // 
            // textReceived
            // 
            this.textReceived.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textReceived.ContextMenuStrip = this.textRecvMenu;
            this.textReceived.Location = new System.Drawing.Point(26, 37);
            this.textReceived.Name = "textReceived";
            this.textReceived.ReadOnly = true;
            this.textReceived.Size = new System.Drawing.Size(748, 262);
            this.textReceived.TabIndex = 31;
            this.textReceived.Text = "";
            // 
            // textRecvMenu
            // 
            this.textRecvMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Copy,
            this.Menu_SaveToFile,
            this.Menu_OpenFolder,
            this.Menu_ChangeReadonly,
            this.Menu_ChangeRecvHex});
            this.textRecvMenu.Name = "textRecvMenu";
            this.textRecvMenu.Size = new System.Drawing.Size(163, 114);
            // 
            // Menu_Copy
            // 
            this.Menu_Copy.Name = "Menu_Copy";
            this.Menu_Copy.Size = new System.Drawing.Size(162, 22);
            this.Menu_Copy.Text = "复制";
            this.Menu_Copy.Click += new System.EventHandler(this.复制ToolStripMenuItem_Click);
            // 
            // Menu_SaveToFile
            // 
            this.Menu_SaveToFile.Name = "Menu_SaveToFile";
            this.Menu_SaveToFile.Size = new System.Drawing.Size(162, 22);
            this.Menu_SaveToFile.Text = "保存到文件";
            this.Menu_SaveToFile.Click += new System.EventHandler(this.保存到文件ToolStripMenuItem_Click);
            // 
            // Menu_OpenFolder
            // 
            this.Menu_OpenFolder.Name = "Menu_OpenFolder";
            this.Menu_OpenFolder.Size = new System.Drawing.Size(162, 22);
            this.Menu_OpenFolder.Text = "打开文件目录";
            this.Menu_OpenFolder.Click += new System.EventHandler(this.打开文件目录ToolStripMenuItem_Click);
            // 
            // Menu_ChangeReadonly
            // 
            this.Menu_ChangeReadonly.Name = "Menu_ChangeReadonly";
            this.Menu_ChangeReadonly.Size = new System.Drawing.Size(162, 22);
            this.Menu_ChangeReadonly.Text = "切换可编辑状态";
            this.Menu_ChangeReadonly.Click += new System.EventHandler(this.切换可编辑状态ToolStripMenuItem_Click);
            // 
            // Menu_ChangeRecvHex
            // 
            this.Menu_ChangeRecvHex.Name = "Menu_ChangeRecvHex";
            this.Menu_ChangeRecvHex.Size = new System.Drawing.Size(162, 22);
            this.Menu_ChangeRecvHex.Text = "切换16进制接收";
            this.Menu_ChangeRecvHex.Click += new System.EventHandler(this.进制显示ToolStripMenuItem_Click);
            // 
            // btnClearRecv
            // 
            this.btnClearRecv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearRecv.Location = new System.Drawing.Point(696, 305);
            this.btnClearRecv.Name = "btnClearRecv";
            this.btnClearRecv.Size = new System.Drawing.Size(75, 23);
            this.btnClearRecv.TabIndex = 30;
            this.btnClearRecv.Text = "清空接收";
            this.btnClearRecv.UseVisualStyleBackColor = true;
            this.btnClearRecv.Click += new System.EventHandler(this.BtnClearRecv_Click);
            // 
            // cbAddCmdFlag
            // 
            this.cbAddCmdFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAddCmdFlag.AutoSize = true;
            this.cbAddCmdFlag.Checked = true;
            this.cbAddCmdFlag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAddCmdFlag.Location = new System.Drawing.Point(335, 424);
            this.cbAddCmdFlag.Name = "cbAddCmdFlag";
            this.cbAddCmdFlag.Size = new System.Drawing.Size(240, 16);
            this.cbAddCmdFlag.TabIndex = 29;
            this.cbAddCmdFlag.Text = "发送时智能添加指令开始标记和结束标记";
            this.cbAddCmdFlag.UseVisualStyleBackColor = true;
            // 
            // btnClearSend
            // 
            this.btnClearSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearSend.Location = new System.Drawing.Point(588, 420);
            this.btnClearSend.Name = "btnClearSend";
            this.btnClearSend.Size = new System.Drawing.Size(75, 23);
            this.btnClearSend.TabIndex = 28;
            this.btnClearSend.Text = "清空发送";
            this.btnClearSend.UseVisualStyleBackColor = true;
            this.btnClearSend.Click += new System.EventHandler(this.BtnClearSend_Click);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Location = new System.Drawing.Point(696, 420);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 26;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // textSend
            // 
            this.textSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textSend.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textSend.Location = new System.Drawing.Point(26, 337);
            this.textSend.Multiline = true;
            this.textSend.Name = "textSend";
            this.textSend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textSend.Size = new System.Drawing.Size(748, 73);
            this.textSend.TabIndex = 25;
            this.textSend.WordWrap = false;
            // 
            // labelComSend
            // 
            this.labelComSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelComSend.AutoSize = true;
            this.labelComSend.Location = new System.Drawing.Point(29, 316);
            this.labelComSend.Name = "labelComSend";
            this.labelComSend.Size = new System.Drawing.Size(47, 12);
            this.labelComSend.TabIndex = 27;
            this.labelComSend.Text = "发送区:";
            // 
            // labelComRecv
            // 
            this.labelComRecv.AutoSize = true;
            this.labelComRecv.Location = new System.Drawing.Point(29, 17);
            this.labelComRecv.Name = "labelComRecv";
            this.labelComRecv.Size = new System.Drawing.Size(59, 12);
            this.labelComRecv.TabIndex = 24;
            this.labelComRecv.Text = "串口接收:";
            this.labelComRecv.DoubleClick += new System.EventHandler(this.LabelComRecv_DoubleClick);
            // 
            // cbRecvHex
            // 
            this.cbRecvHex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRecvHex.AutoSize = true;
            this.cbRecvHex.Location = new System.Drawing.Point(470, 309);
            this.cbRecvHex.Name = "cbRecvHex";
            this.cbRecvHex.Size = new System.Drawing.Size(84, 16);
            this.cbRecvHex.TabIndex = 43;
            this.cbRecvHex.Text = "接收16进制";
            this.cbRecvHex.UseVisualStyleBackColor = true;
            this.cbRecvHex.Visible = false;
            this.cbRecvHex.CheckedChanged += new System.EventHandler(this.CbRecvHex_CheckedChanged);
            // 
            // btnUploadFile
            // 
            this.btnUploadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUploadFile.Location = new System.Drawing.Point(26, 420);
            this.btnUploadFile.Name = "btnUploadFile";
            this.btnUploadFile.Size = new System.Drawing.Size(87, 23);
            this.btnUploadFile.TabIndex = 44;
            this.btnUploadFile.Text = "Upload File";
            this.btnUploadFile.UseVisualStyleBackColor = true;
            this.btnUploadFile.Visible = false;
            this.btnUploadFile.Click += new System.EventHandler(this.BtnUploadFile_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "All files (*.*)|*.*";
            // 
            // btnSyncTime
            // 
            this.btnSyncTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSyncTime.Location = new System.Drawing.Point(132, 420);
            this.btnSyncTime.Name = "btnSyncTime";
            this.btnSyncTime.Size = new System.Drawing.Size(75, 23);
            this.btnSyncTime.TabIndex = 45;
            this.btnSyncTime.Text = "同步时间";
            this.btnSyncTime.UseVisualStyleBackColor = true;
            this.btnSyncTime.Click += new System.EventHandler(this.btnSyncTime_Click);
            // 
            // ComTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSyncTime);
            this.Controls.Add(this.btnUploadFile);
            this.Controls.Add(this.cbRecvHex);
            this.Controls.Add(this.lblQueryCount);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.textQuery);
            this.Controls.Add(this.cbUartEvent);
            this.Controls.Add(this.cbAutoScroll);
            this.Controls.Add(this.textReceived);
            this.Controls.Add(this.btnClearRecv);
            this.Controls.Add(this.cbAddCmdFlag);
            this.Controls.Add(this.btnClearSend);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.textSend);
            this.Controls.Add(this.labelComSend);
            this.Controls.Add(this.labelComRecv);
            this.Name = "ComTool";
            this.Size = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.ComTool_Load);
            this.textRecvMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblQueryCount;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.TextBox textQuery;
        private System.Windows.Forms.CheckBox cbUartEvent;
        private System.Windows.Forms.CheckBox cbAutoScroll;
        private System.Windows.Forms.RichTextBox textReceived;
        private System.Windows.Forms.Button btnClearRecv;
        private System.Windows.Forms.CheckBox cbAddCmdFlag;
        private System.Windows.Forms.Button btnClearSend;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TextBox textSend;
        private System.Windows.Forms.Label labelComSend;
        private System.Windows.Forms.Label labelComRecv;
        private System.Windows.Forms.ContextMenuStrip textRecvMenu;
        private System.Windows.Forms.ToolStripMenuItem Menu_Copy;
        private System.Windows.Forms.ToolStripMenuItem Menu_SaveToFile;
        private System.Windows.Forms.ToolStripMenuItem Menu_OpenFolder;
        private System.Windows.Forms.ToolStripMenuItem Menu_ChangeReadonly;
        private System.Windows.Forms.ToolStripMenuItem Menu_ChangeRecvHex;
        private System.Windows.Forms.CheckBox cbRecvHex;
        private System.Windows.Forms.Button btnUploadFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnSyncTime;
    }
}
