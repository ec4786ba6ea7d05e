using System.ComponentModel;
using System.Windows.Forms;


namespace PRIRATIX.CodeGenerate
{
    partial class frmMain
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_WebPC;
        private System.Windows.Forms.Button btn_Server;
        private Button btn_PCSelectData;

        private IContainer components = null;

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
            this.panel1 = new System.Windows.Forms.Panel();
            btn_PCSelectData = new System.Windows.Forms.Button();
            this.btn_WebPC = new System.Windows.Forms.Button();
            this.btn_Server = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btn_PCSelectData);
            panel1.Controls.Add(this.btn_WebPC);
            panel1.Controls.Add(this.btn_Server);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new Padding(4, 4, 4, 4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(208, 562);
            panel1.TabIndex = 0;
            // 
            // btn_WebPC
            // 
            this.btn_WebPC.Location = new System.Drawing.Point(4, 84);
            this.btn_WebPC.Margin = new Padding(4, 4, 4, 4);
            this.btn_WebPC.Name = "btn_WebPC";
            this.btn_WebPC.Size = new System.Drawing.Size(196, 72);
            this.btn_WebPC.TabIndex = 1;
            this.btn_WebPC.Text = "WEB_PC代码生成";
            this.btn_WebPC.UseVisualStyleBackColor = true;
            this.btn_WebPC.Click += new System.EventHandler(this.btn_WebPC_Click);
            // 
            // btn_Server
            // 
            this.btn_Server.Location = new System.Drawing.Point(4, 4);
            this.btn_Server.Margin = new Padding(4, 4, 4, 4);
            this.btn_Server.Name = "btn_Server";
            this.btn_Server.Size = new System.Drawing.Size(196, 72);
            this.btn_Server.TabIndex = 0;
            this.btn_Server.Text = "Server代码生成";
            this.btn_Server.UseVisualStyleBackColor = true;
            this.btn_Server.Click += new System.EventHandler(this.btn_Server_Click);
            // 
            // btn_PCSelectData
            // 
            btn_PCSelectData.Location = new System.Drawing.Point(4, 164);
            btn_PCSelectData.Margin = new Padding(4, 4, 4, 4);
            btn_PCSelectData.Name = "btn_PCSelectData";
            btn_PCSelectData.Size = new System.Drawing.Size(196, 72);
            btn_PCSelectData.TabIndex = 2;
            btn_PCSelectData.Text = "PC_Select代码生成";
            btn_PCSelectData.UseVisualStyleBackColor = true;
            btn_PCSelectData.Click += btn_PCSelectData_Click;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 562);
            this.Controls.Add(panel1);
            this.IsMdiContainer = true;
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "frmMain";
            this.Text = "代码生成器";
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
