/*
 * Shows generated code in a modal window that is filled by a rich text box. The constructor is
 * private, so ShowCode is the only way in: it sets the text and blocks until the window closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate
{
    public class frmCodePriview : Form
    {
        private RichTextBox richTextBox1;
        private IContainer components = null;

        private frmCodePriview()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 代码预览
        /// </summary>
        /// <param name="code">需要显示的代码</param>
        public static void ShowCode(string code)
        {
            frmCodePriview frm = new frmCodePriview();
            frm.richTextBox1.Text = code;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // No designer components are ever added, so components stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Location = new Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(800, 450);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // frmCodePriview
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.richTextBox1);
            this.Name = "frmCodePriview";
            this.Text = "代码预览";
            this.ResumeLayout(false);
        }
    }
}
