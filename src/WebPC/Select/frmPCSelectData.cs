/*
 * Generates a PC page that selects data from one endpoint of an API document server. The host box
 * sets the endpoint combo's host, which loads the server's endpoint list; the generate button
 * fetches the chosen endpoint's structure and runs the PC-Select template over it.
 */
using Newtonsoft.Json.Linq;
using PRIRATIX.CodeGenerate.APIHelper;
using PRIRATIX.CodeGenerate.T4;
using PRIRATIX.CodeGenerate.T4.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate.WebPC.Select
{
    public class frmPCSelectData : Form
    {
        public frmPCSelectData()
        {
            InitializeComponent();
        }

        private void txt_Host_Validated(object sender, EventArgs e)
        {
            try
            {
                cmb_API.Host = txt_Host.Text;
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// An error from the server shows its message instead of code.
        /// </summary>
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            GZAPIResult result;
            try
            {
                result = APIBLL.GetAPIStructure(cmb_API.Host + "/api/APIDocument/GetAPIStructure?url=" + Uri.EscapeDataString(cmb_API.Text));
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            if (result.error != 0)
            {
                MessageBox.Show(result.message);
                return;
            }
            var vm = new EntityPCSelect()
            {
                APIUrl = cmb_API.Text,
                Structer = ((JObject)result.data).ToObject<APIStructer>()
            };
            var tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T4Template\\PC-Select.tt");
            frmCodePriview.ShowCode(T4CodeGenerate.CreateClass(vm, tempPath));
        }

        private IContainer components = null;
        private Label label1;
        private TextBox txt_Host;
        private Label label2;
        private ComboxAPI cmb_API;
        private Button btn_Generate;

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
            this.label1 = new Label();
            this.txt_Host = new TextBox();
            this.label2 = new Label();
            this.cmb_API = new ComboxAPI();
            this.btn_Generate = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "服务地址";
            // 
            // txt_Host
            // 
            this.txt_Host.Location = new Point(72, 11);
            this.txt_Host.Name = "txt_Host";
            this.txt_Host.Size = new Size(220, 21);
            this.txt_Host.Validated += new EventHandler(this.txt_Host_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(308, 15);
            this.label2.Name = "label2";
            this.label2.Text = "接口";
            // 
            // cmb_API
            // 
            this.cmb_API.Location = new Point(344, 11);
            this.cmb_API.Name = "cmb_API";
            this.cmb_API.Size = new Size(360, 20);
            // 
            // btn_Generate
            // 
            this.btn_Generate.Location = new Point(720, 10);
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Size = new Size(75, 23);
            this.btn_Generate.Text = "生成代码";
            this.btn_Generate.Click += new EventHandler(this.btn_Generate_Click);
            // 
            // frmPCSelectData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(820, 60);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_Host);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_API);
            this.Controls.Add(this.btn_Generate);
            this.Name = "frmPCSelectData";
            this.Text = "PC_Select代码生成";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
