namespace PageGprsLite
{
    partial class PageGprsLite
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDefaultSvr = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.textApnDns = new System.Windows.Forms.TextBox();
            this.textApnPwd = new System.Windows.Forms.TextBox();
            this.textApnName = new System.Windows.Forms.TextBox();
            this.textApn = new System.Windows.Forms.TextBox();
            this.lblApn = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblDns = new System.Windows.Forms.Label();
            this.cbM2MEn = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnWeb = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.Location = new System.Drawing.Point(130, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 24;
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
            this.btnRefresh.TabIndex = 23;
            this.btnRefresh.Tag = "";
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDefaultSvr
            // 
            this.btnDefaultSvr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDefaultSvr.Enabled = false;
            this.btnDefaultSvr.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnDefaultSvr.Location = new System.Drawing.Point(544, 192);
            this.btnDefaultSvr.Name = "btnDefaultSvr";
            this.btnDefaultSvr.Size = new System.Drawing.Size(229, 23);
            this.btnDefaultSvr.TabIndex = 27;
            this.btnDefaultSvr.Tag = "";
            this.btnDefaultSvr.Text = "配置选中服务器为云服务器参数";
            this.btnDefaultSvr.UseVisualStyleBackColor = true;
            this.btnDefaultSvr.Click += new System.EventHandler(this.BtnDefaultSvr_Click);
            this.btnDefaultSvr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnDefaultSvr_MouseDown);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(30, 218);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(746, 147);
            this.dataGridView1.TabIndex = 25;
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellEnter);
            // 
            // textApnDns
            // 
            this.textApnDns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textApnDns.Location = new System.Drawing.Point(107, 124);
            this.textApnDns.Name = "textApnDns";
            this.textApnDns.Size = new System.Drawing.Size(151, 21);
            this.textApnDns.TabIndex = 7;
            this.textApnDns.Tag = "FrameTimeout";
            // 
            // textApnPwd
            // 
            this.textApnPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textApnPwd.Location = new System.Drawing.Point(107, 94);
            this.textApnPwd.Name = "textApnPwd";
            this.textApnPwd.Size = new System.Drawing.Size(151, 21);
            this.textApnPwd.TabIndex = 7;
            this.textApnPwd.Tag = "CharTimeout";
            // 
            // textApnName
            // 
            this.textApnName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textApnName.Location = new System.Drawing.Point(107, 64);
            this.textApnName.Name = "textApnName";
            this.textApnName.Size = new System.Drawing.Size(151, 21);
            this.textApnName.TabIndex = 7;
            this.textApnName.Tag = "SmsMinInterval";
            // 
            // textApn
            // 
            this.textApn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textApn.Location = new System.Drawing.Point(107, 34);
            this.textApn.Name = "textApn";
            this.textApn.Size = new System.Drawing.Size(151, 21);
            this.textApn.TabIndex = 7;
            this.textApn.Tag = "SmsResendTimes";
            // 
            // lblApn
            // 
            this.lblApn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblApn.AutoSize = true;
            this.lblApn.Location = new System.Drawing.Point(3, 39);
            this.lblApn.Name = "lblApn";
            this.lblApn.Size = new System.Drawing.Size(23, 12);
            this.lblApn.TabIndex = 1;
            this.lblApn.Text = "APN";
            // 
            // lblUser
            // 
            this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(3, 69);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(41, 12);
            this.lblUser.TabIndex = 2;
            this.lblUser.Text = "用户名";
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 99);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(29, 12);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "密码";
            // 
            // lblDns
            // 
            this.lblDns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDns.AutoSize = true;
            this.lblDns.Location = new System.Drawing.Point(3, 129);
            this.lblDns.Name = "lblDns";
            this.lblDns.Size = new System.Drawing.Size(23, 12);
            this.lblDns.TabIndex = 4;
            this.lblDns.Text = "DNS";
            // 
            // cbM2MEn
            // 
            this.cbM2MEn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbM2MEn.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.cbM2MEn, 2);
            this.cbM2MEn.Location = new System.Drawing.Point(3, 7);
            this.cbM2MEn.Name = "cbM2MEn";
            this.cbM2MEn.Size = new System.Drawing.Size(240, 16);
            this.cbM2MEn.TabIndex = 15;
            this.cbM2MEn.Tag = "AutoReadThrough";
            this.cbM2MEn.Text = "启用数据传输功能(GPRS/以太网/WiFi等)";
            this.cbM2MEn.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 281F));
            this.tableLayoutPanel1.Controls.Add(this.cbM2MEn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textApn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textApnName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textApnPwd, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textApnDns, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblApn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblUser, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblDns, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(30, 55);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(375, 158);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // btnWeb
            // 
            this.btnWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWeb.BackgroundImage = global::PageGprsLite.Properties.Resources.browser36;
            this.btnWeb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWeb.Location = new System.Drawing.Point(515, 192);
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new System.Drawing.Size(23, 23);
            this.btnWeb.TabIndex = 41;
            this.btnWeb.Tag = "GprsWebBtn";
            this.btnWeb.UseVisualStyleBackColor = true;
            this.btnWeb.Click += new System.EventHandler(this.BtnWeb_Click);
            // 
            // PageGprsLite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnWeb);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDefaultSvr);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageGprsLite";
            this.Size = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.PageGprsLite_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnDefaultSvr;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox textApnDns;
        private System.Windows.Forms.TextBox textApnPwd;
        private System.Windows.Forms.TextBox textApnName;
        private System.Windows.Forms.TextBox textApn;
        private System.Windows.Forms.Label lblApn;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblDns;
        private System.Windows.Forms.CheckBox cbM2MEn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnWeb;
    }
}
