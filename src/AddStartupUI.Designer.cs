namespace Strartup_Add
{
    partial class AddStartupUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddStartupUI));
            this.labname = new System.Windows.Forms.Label();
            this.txbname = new System.Windows.Forms.TextBox();
            this.butadd = new System.Windows.Forms.Button();
            this.txbpath = new System.Windows.Forms.TextBox();
            this.OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.labpath = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labname
            // 
            this.labname.AutoSize = true;
            this.labname.BackColor = System.Drawing.Color.Transparent;
            this.labname.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labname.Location = new System.Drawing.Point(7, 35);
            this.labname.Name = "labname";
            this.labname.Size = new System.Drawing.Size(96, 16);
            this.labname.TabIndex = 3;
            this.labname.Text = "启动项名称:";
            // 
            // txbname
            // 
            this.txbname.Location = new System.Drawing.Point(107, 35);
            this.txbname.MaxLength = 15;
            this.txbname.Name = "txbname";
            this.txbname.Size = new System.Drawing.Size(219, 21);
            this.txbname.TabIndex = 0;
            // 
            // butadd
            // 
            this.butadd.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.butadd.Location = new System.Drawing.Point(333, 33);
            this.butadd.Name = "butadd";
            this.butadd.Size = new System.Drawing.Size(60, 25);
            this.butadd.TabIndex = 2;
            this.butadd.Text = "添加";
            this.butadd.UseVisualStyleBackColor = true;
            this.butadd.Click += new System.EventHandler(this.butadd_Click);
            // 
            // txbpath
            // 
            this.txbpath.Location = new System.Drawing.Point(107, 67);
            this.txbpath.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txbpath.Name = "txbpath";
            this.txbpath.Size = new System.Drawing.Size(286, 21);
            this.txbpath.TabIndex = 1;
            // 
            // labpath
            // 
            this.labpath.AutoSize = true;
            this.labpath.BackColor = System.Drawing.Color.Transparent;
            this.labpath.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labpath.Location = new System.Drawing.Point(7, 67);
            this.labpath.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labpath.Name = "labpath";
            this.labpath.Size = new System.Drawing.Size(96, 16);
            this.labpath.TabIndex = 4;
            this.labpath.Text = "启动项路径:";
            // 
            // AddStartupUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 122);
            this.Controls.Add(this.labpath);
            this.Controls.Add(this.txbpath);
            this.Controls.Add(this.butadd);
            this.Controls.Add(this.txbname);
            this.Controls.Add(this.labname);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 160);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 160);
            this.Name = "AddStartupUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Startup Add";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labname;
        private System.Windows.Forms.TextBox txbname;
        private System.Windows.Forms.Button butadd;
        private System.Windows.Forms.TextBox txbpath;
        private System.Windows.Forms.OpenFileDialog OpenFile;
        private System.Windows.Forms.Label labpath;
    }
}
