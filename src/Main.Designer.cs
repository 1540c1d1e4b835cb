namespace UrlMgr
{
    partial class Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        /// 
        private System.Windows.Forms.GroupBox gbxLeft;
        private System.Windows.Forms.GroupBox gbxUrl;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabpg01;
        private System.Windows.Forms.TabPage tbpg02;
        private System.Windows.Forms.GroupBox gbxLeft02;
        private System.Windows.Forms.GroupBox gbxLeft01;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ComboBox cbxCatalogType;
        private System.Windows.Forms.Label lblCatalogType;
        private System.Windows.Forms.TreeView tvUrl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.WebBrowser wbsMain;
        private System.Windows.Forms.ContextMenuStrip ctmsUrl;
        private System.Windows.Forms.ToolStripMenuItem item01;
        private System.Windows.Forms.ToolStripMenuItem item02;
        private System.Windows.Forms.TreeView tvHistory;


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
            this.gbxLeft = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabpg01 = new System.Windows.Forms.TabPage();
            this.gbxLeft02 = new System.Windows.Forms.GroupBox();
            this.tvUrl = new System.Windows.Forms.TreeView();
            this.ctmsUrl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.item01 = new System.Windows.Forms.ToolStripMenuItem();
            this.item02 = new System.Windows.Forms.ToolStripMenuItem();
            this.gbxLeft01 = new System.Windows.Forms.GroupBox();
            this.cbxCatalogType = new System.Windows.Forms.ComboBox();
            this.lblCatalogType = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.tbpg02 = new System.Windows.Forms.TabPage();
            this.tvHistory = new System.Windows.Forms.TreeView();
            this.gbxUrl = new System.Windows.Forms.GroupBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.wbsMain = new System.Windows.Forms.WebBrowser();
            this.gbxLeft.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabpg01.SuspendLayout();
            this.gbxLeft02.SuspendLayout();
            this.ctmsUrl.SuspendLayout();
            this.gbxLeft01.SuspendLayout();
            this.tbpg02.SuspendLayout();
            this.gbxUrl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxLeft
            // 
            this.gbxLeft.Controls.Add(this.tabControl1);
            this.gbxLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbxLeft.Location = new System.Drawing.Point(0, 0);
            this.gbxLeft.Name = "gbxLeft";
            this.gbxLeft.Size = new System.Drawing.Size(217, 779);
            this.gbxLeft.TabIndex = 0;
            this.gbxLeft.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabpg01);
            this.tabControl1.Controls.Add(this.tbpg02);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 17);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(211, 759);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabpg01
            // 
            this.tabpg01.Controls.Add(this.gbxLeft02);
            this.tabpg01.Controls.Add(this.gbxLeft01);
            this.tabpg01.Location = new System.Drawing.Point(4, 21);
            this.tabpg01.Name = "tabpg01";
            this.tabpg01.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg01.Size = new System.Drawing.Size(203, 734);
            this.tabpg01.TabIndex = 0;
            this.tabpg01.Text = "资源管理";
            this.tabpg01.UseVisualStyleBackColor = true;
            // 
            // gbxLeft02
            // 
            this.gbxLeft02.Controls.Add(this.tvUrl);
            this.gbxLeft02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxLeft02.Location = new System.Drawing.Point(3, 121);
            this.gbxLeft02.Name = "gbxLeft02";
            this.gbxLeft02.Size = new System.Drawing.Size(197, 610);
            this.gbxLeft02.TabIndex = 1;
            this.gbxLeft02.TabStop = false;
            // 
            // tvUrl
            // 
            this.tvUrl.BackColor = System.Drawing.SystemColors.Control;
            this.tvUrl.ContextMenuStrip = this.ctmsUrl;
            this.tvUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvUrl.Location = new System.Drawing.Point(3, 17);
            this.tvUrl.Name = "tvUrl";
            this.tvUrl.Size = new System.Drawing.Size(191, 590);
            this.tvUrl.TabIndex = 0;
            this.tvUrl.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvUrl_Click);
            // 
            // ctmsUrl
            // 
            this.ctmsUrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.item01,
            this.item02});
            this.ctmsUrl.Name = "ctmsUrl";
            this.ctmsUrl.Size = new System.Drawing.Size(123, 48);
            this.ctmsUrl.MouseLeave += new System.EventHandler(this.ctmsUrl_MouseLeave);
            // 
            // item01
            // 
            this.item01.Name = "item01";
            this.item01.Size = new System.Drawing.Size(122, 22);
            this.item01.Text = "管理数据";
            this.item01.Click += new System.EventHandler(this.AddUrlNode);
            // 
            // item02
            // 
            this.item02.Name = "item02";
            this.item02.Size = new System.Drawing.Size(122, 22);
            this.item02.Text = "刷新数据";
            this.item02.Click += new System.EventHandler(this.BindUrlNodeHandler);
            // 
            // gbxLeft01
            // 
            this.gbxLeft01.BackColor = System.Drawing.SystemColors.Control;
            this.gbxLeft01.Controls.Add(this.cbxCatalogType);
            this.gbxLeft01.Controls.Add(this.lblCatalogType);
            this.gbxLeft01.Controls.Add(this.btnSave);
            this.gbxLeft01.Controls.Add(this.btnNew);
            this.gbxLeft01.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxLeft01.Location = new System.Drawing.Point(3, 3);
            this.gbxLeft01.Name = "gbxLeft01";
            this.gbxLeft01.Size = new System.Drawing.Size(197, 118);
            this.gbxLeft01.TabIndex = 0;
            this.gbxLeft01.TabStop = false;
            // 
            // cbxCatalogType
            // 
            this.cbxCatalogType.FormattingEnabled = true;
            this.cbxCatalogType.Location = new System.Drawing.Point(70, 25);
            this.cbxCatalogType.Name = "cbxCatalogType";
            this.cbxCatalogType.Size = new System.Drawing.Size(121, 20);
            this.cbxCatalogType.TabIndex = 4;
            this.cbxCatalogType.SelectedIndexChanged += new System.EventHandler(this.cbxCatalogType_SelectedIndexChanged);
            // 
            // lblCatalogType
            // 
            this.lblCatalogType.AutoSize = true;
            this.lblCatalogType.Location = new System.Drawing.Point(5, 29);
            this.lblCatalogType.Name = "lblCatalogType";
            this.lblCatalogType.Size = new System.Drawing.Size(53, 12);
            this.lblCatalogType.TabIndex = 3;
            this.lblCatalogType.Text = "分类方式";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(103, 80);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "设为默认";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(22, 80);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "新建分类";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // tbpg02
            // 
            this.tbpg02.Controls.Add(this.tvHistory);
            this.tbpg02.Location = new System.Drawing.Point(4, 21);
            this.tbpg02.Name = "tbpg02";
            this.tbpg02.Padding = new System.Windows.Forms.Padding(3);
            this.tbpg02.Size = new System.Drawing.Size(203, 734);
            this.tbpg02.TabIndex = 1;
            this.tbpg02.Text = "最近历史";
            this.tbpg02.UseVisualStyleBackColor = true;
            // 
            // tvHistory
            // 
            this.tvHistory.BackColor = System.Drawing.SystemColors.Control;
            this.tvHistory.ContextMenuStrip = this.ctmsUrl;
            this.tvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvHistory.Location = new System.Drawing.Point(3, 3);
            this.tvHistory.Name = "tvHistory";
            this.tvHistory.Size = new System.Drawing.Size(197, 728);
            this.tvHistory.TabIndex = 1;
            // 
            // gbxUrl
            // 
            this.gbxUrl.Controls.Add(this.btnGo);
            this.gbxUrl.Controls.Add(this.txtUrl);
            this.gbxUrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxUrl.Location = new System.Drawing.Point(217, 0);
            this.gbxUrl.Name = "gbxUrl";
            this.gbxUrl.Size = new System.Drawing.Size(1011, 52);
            this.gbxUrl.TabIndex = 1;
            this.gbxUrl.TabStop = false;
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(655, 20);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(75, 23);
            this.btnGo.TabIndex = 1;
            this.btnGo.Text = "转到";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(20, 20);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(601, 21);
            this.txtUrl.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.wbsMain);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(217, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1011, 727);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // wbsMain
            // 
            this.wbsMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbsMain.Location = new System.Drawing.Point(3, 17);
            this.wbsMain.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbsMain.Name = "wbsMain";
            this.wbsMain.Size = new System.Drawing.Size(1005, 707);
            this.wbsMain.TabIndex = 0;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1228, 779);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbxUrl);
            this.Controls.Add(this.gbxLeft);
            this.MaximumSize = new System.Drawing.Size(1236, 806);
            this.MinimumSize = new System.Drawing.Size(1226, 798);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Internet View Helper";
            this.gbxLeft.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabpg01.ResumeLayout(false);
            this.gbxLeft02.ResumeLayout(false);
            this.ctmsUrl.ResumeLayout(false);
            this.gbxLeft01.ResumeLayout(false);
            this.gbxLeft01.PerformLayout();
            this.tbpg02.ResumeLayout(false);
            this.gbxUrl.ResumeLayout(false);
            this.gbxUrl.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
