namespace Strartup_Add
{
    partial class FormUI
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUI));
            this.StartupMainMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StartupMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.AddMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StartupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddMenuD = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvStartup = new System.Windows.Forms.DataGridView();
            this.StartupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartupPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dgvService = new System.Windows.Forms.DataGridView();
            this.DisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServiceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServiceMainMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RunMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RebootMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ServiceMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.OpenService = new System.Windows.Forms.ToolStripMenuItem();
            this.StartupMainMenu.SuspendLayout();
            this.StartupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStartup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvService)).BeginInit();
            this.ServiceMainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartupMainMenu
            // 
            this.StartupMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartupMainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StartupMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyMenu,
            this.ModifyMenu,
            this.StartupMenuSeparator,
            this.AddMenu,
            this.DelMenu});
            this.StartupMainMenu.Name = "StartupMainMenu";
            this.StartupMainMenu.Size = new System.Drawing.Size(152, 98);
            // 
            // CopyMenu
            // 
            this.CopyMenu.Name = "CopyMenu";
            this.CopyMenu.Size = new System.Drawing.Size(151, 22);
            this.CopyMenu.Text = "复制路径";
            this.CopyMenu.Click += new System.EventHandler(this.CopyMenu_Click);
            // 
            // ModifyMenu
            // 
            this.ModifyMenu.Name = "ModifyMenu";
            this.ModifyMenu.Size = new System.Drawing.Size(151, 22);
            this.ModifyMenu.Text = "修改路径";
            this.ModifyMenu.Click += new System.EventHandler(this.ModifyMenu_Click);
            // 
            // StartupMenuSeparator
            // 
            this.StartupMenuSeparator.Name = "StartupMenuSeparator";
            this.StartupMenuSeparator.Size = new System.Drawing.Size(148, 6);
            // 
            // AddMenu
            // 
            this.AddMenu.Name = "AddMenu";
            this.AddMenu.Size = new System.Drawing.Size(151, 22);
            this.AddMenu.Text = "添加启动项";
            this.AddMenu.Click += new System.EventHandler(this.AddMenu_Click);
            // 
            // DelMenu
            // 
            this.DelMenu.Name = "DelMenu";
            this.DelMenu.Size = new System.Drawing.Size(151, 22);
            this.DelMenu.Text = "删除启动项";
            this.DelMenu.Click += new System.EventHandler(this.DelMenu_Click);
            // 
            // StartupMenu
            // 
            this.StartupMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartupMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StartupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddMenuD});
            this.StartupMenu.Name = "StartupMenu";
            this.StartupMenu.Size = new System.Drawing.Size(152, 26);
            // 
            // AddMenuD
            // 
            this.AddMenuD.Name = "AddMenuD";
            this.AddMenuD.Size = new System.Drawing.Size(151, 22);
            this.AddMenuD.Text = "添加启动项";
            this.AddMenuD.Click += new System.EventHandler(this.AddMenuD_Click);
            // 
            // dgvStartup
            // 
            this.dgvStartup.AllowUserToAddRows = false;
            this.dgvStartup.AllowUserToDeleteRows = false;
            this.dgvStartup.AllowUserToResizeRows = false;
            this.dgvStartup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStartup.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStartup.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvStartup.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStartup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStartup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStartup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartupName,
            this.StartupPath,
            this.FileName,
            this.FileSize});
            this.dgvStartup.Location = new System.Drawing.Point(0, 0);
            this.dgvStartup.Margin = new System.Windows.Forms.Padding(2);
            this.dgvStartup.MultiSelect = false;
            this.dgvStartup.Name = "dgvStartup";
            this.dgvStartup.ReadOnly = true;
            this.dgvStartup.RowHeadersVisible = false;
            this.dgvStartup.RowTemplate.Height = 27;
            this.dgvStartup.Size = new System.Drawing.Size(784, 201);
            this.dgvStartup.TabIndex = 0;
            this.dgvStartup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStartup_CellClick);
            this.dgvStartup.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStartup_CellMouseDown);
            this.dgvStartup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvStartup_MouseDown);
            // 
            // StartupName
            // 
            this.StartupName.DataPropertyName = "StartupName";
            this.StartupName.HeaderText = "启动项名称";
            this.StartupName.Name = "StartupName";
            this.StartupName.ReadOnly = true;
            // 
            // StartupPath
            // 
            this.StartupPath.DataPropertyName = "StartupPath";
            this.StartupPath.HeaderText = "启动项路径";
            this.StartupPath.Name = "StartupPath";
            this.StartupPath.ReadOnly = true;
            // 
            // FileName
            // 
            this.FileName.DataPropertyName = "FileName";
            this.FileName.HeaderText = "文件名称";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            // 
            // FileSize
            // 
            this.FileSize.DataPropertyName = "FileSize";
            this.FileSize.HeaderText = "文件大小";
            this.FileSize.Name = "FileSize";
            this.FileSize.ReadOnly = true;
            // 
            // dgvService
            // 
            this.dgvService.AllowUserToAddRows = false;
            this.dgvService.AllowUserToDeleteRows = false;
            this.dgvService.AllowUserToResizeRows = false;
            this.dgvService.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvService.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvService.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvService.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvService.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvService.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvService.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DisplayName,
            this.ServiceName,
            this.CurrentState});
            this.dgvService.Location = new System.Drawing.Point(0, 198);
            this.dgvService.Margin = new System.Windows.Forms.Padding(2);
            this.dgvService.MultiSelect = false;
            this.dgvService.Name = "dgvService";
            this.dgvService.ReadOnly = true;
            this.dgvService.RowHeadersVisible = false;
            this.dgvService.RowTemplate.Height = 27;
            this.dgvService.Size = new System.Drawing.Size(784, 264);
            this.dgvService.TabIndex = 2;
            this.dgvService.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvService_CellClick);
            this.dgvService.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvService_CellMouseDown);
            this.dgvService.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvService_MouseDown);
            // 
            // DisplayName
            // 
            this.DisplayName.DataPropertyName = "DisplayName";
            this.DisplayName.HeaderText = "显示名称";
            this.DisplayName.Name = "DisplayName";
            this.DisplayName.ReadOnly = true;
            // 
            // ServiceName
            // 
            this.ServiceName.DataPropertyName = "ServiceName";
            this.ServiceName.HeaderText = "服务名称";
            this.ServiceName.Name = "ServiceName";
            this.ServiceName.ReadOnly = true;
            // 
            // CurrentState
            // 
            this.CurrentState.DataPropertyName = "CurrentState";
            this.CurrentState.HeaderText = "当前状态";
            this.CurrentState.Name = "CurrentState";
            this.CurrentState.ReadOnly = true;
            // 
            // ServiceMainMenu
            // 
            this.ServiceMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ServiceMainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ServiceMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StopMenu,
            this.RunMenu,
            this.RebootMenu,
            this.ServiceMenuSeparator,
            this.OpenService});
            this.ServiceMainMenu.Name = "ServiceMainMenu";
            this.ServiceMainMenu.Size = new System.Drawing.Size(137, 98);
            // 
            // StopMenu
            // 
            this.StopMenu.Name = "StopMenu";
            this.StopMenu.Size = new System.Drawing.Size(136, 22);
            this.StopMenu.Text = "停止运行";
            this.StopMenu.Click += new System.EventHandler(this.StopMenu_Click);
            // 
            // RunMenu
            // 
            this.RunMenu.Name = "RunMenu";
            this.RunMenu.Size = new System.Drawing.Size(136, 22);
            this.RunMenu.Text = "运行服务";
            this.RunMenu.Click += new System.EventHandler(this.RunMenu_Click);
            // 
            // RebootMenu
            // 
            this.RebootMenu.Name = "RebootMenu";
            this.RebootMenu.Size = new System.Drawing.Size(136, 22);
            this.RebootMenu.Text = "重新运行";
            this.RebootMenu.Click += new System.EventHandler(this.RebootMenu_Click);
            // 
            // ServiceMenuSeparator
            // 
            this.ServiceMenuSeparator.Name = "ServiceMenuSeparator";
            this.ServiceMenuSeparator.Size = new System.Drawing.Size(133, 6);
            // 
            // OpenService
            // 
            this.OpenService.Name = "OpenService";
            this.OpenService.Size = new System.Drawing.Size(136, 22);
            this.OpenService.Text = "打开服务";
            this.OpenService.Click += new System.EventHandler(this.OpenService_Click);
            // 
            // FormUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.dgvService);
            this.Controls.Add(this.dgvStartup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tool@Demo";
            this.Load += new System.EventHandler(this.FormUI_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormUI_MouseDown);
            this.StartupMainMenu.ResumeLayout(false);
            this.StartupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvService)).EndInit();
            this.ServiceMainMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ContextMenuStrip StartupMainMenu;
        private System.Windows.Forms.ToolStripMenuItem AddMenu;
        private System.Windows.Forms.ToolStripMenuItem DelMenu;
        private System.Windows.Forms.ToolStripMenuItem CopyMenu;
        private System.Windows.Forms.ToolStripMenuItem ModifyMenu;
        private System.Windows.Forms.ContextMenuStrip StartupMenu;
        private System.Windows.Forms.ToolStripMenuItem AddMenuD;
        private System.Windows.Forms.DataGridView dgvStartup;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartupPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
        private System.Windows.Forms.OpenFileDialog OpenFile;
        private System.Windows.Forms.DataGridView dgvService;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServiceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentState;
        private System.Windows.Forms.ContextMenuStrip ServiceMainMenu;
        private System.Windows.Forms.ToolStripMenuItem StopMenu;
        private System.Windows.Forms.ToolStripSeparator ServiceMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem RunMenu;
        private System.Windows.Forms.ToolStripMenuItem RebootMenu;
        private System.Windows.Forms.ToolStripMenuItem OpenService;
        private System.Windows.Forms.ToolStripSeparator StartupMenuSeparator;
    }
}
