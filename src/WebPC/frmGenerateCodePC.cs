/*
 * Generates the server code and PC web pages of one table from its field settings. Tables and
 * columns come from the SQL Server connection that Server代码生成 keeps (ConfigModel). Choosing a
 * table loads its columns as EntityServerPage fields, the grid sets each field's flags, and the
 * generate button runs the PC-ServerPage template over them and shows the code.
 */
using PRIRATIX.CodeGenerate.Servers;
using PRIRATIX.CodeGenerate.T4;
using PRIRATIX.CodeGenerate.T4.Model;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate.WebPC
{
    public class frmGenerateCodePC : Form
    {
        /// <summary>
        /// 当前表的字段设置
        /// </summary>
        private EntityServerPage CurrentPage;
        /// <summary>
        /// 获取表时的数据库，选择表时读取其字段
        /// </summary>
        private IDatabase Currentdb;

        public frmGenerateCodePC()
        {
            InitializeComponent();
        }

        private void btn_GetTableList_Click(object sender, EventArgs e)
        {
            string connstr = string.Format(frmServerCode.ConnectionStrFormat, ConfigModel.Instance.GetServer(), ConfigModel.Instance.GetDataBase(), ConfigModel.Instance.GetUser(), ConfigModel.Instance.GetPwd());
            if (!DatabaseFactoryEx.Validate_SQL(connstr))
            {
                MessageBox.Show("数据库连接失败！");
                return;
            }
            string sql = "SELECT object_id AS ObjectID, name AS ObjectName FROM sys.objects WHERE type IN ('U','V') ORDER BY type, name";
            Currentdb = DatabaseFactoryEx.CreateDatabase_SQL(connstr);
            lst_Tables.DataSource = Currentdb.GetTable(sql, "TableList");
        }

        /// <summary>
        /// Loads the chosen table's columns as fields: the description, else the column name, as
        /// the display text, and the C# type of the SQL type.
        /// </summary>
        private void lst_Tables_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView table = lst_Tables.SelectedItem as DataRowView;
            if (table == null)
                return;
            string sql = @"
                    SELECT a.name AS FieldName, c.name AS TypeName, b.value AS Description
                    FROM sys.columns a LEFT JOIN sys.extended_properties b ON b.major_id = a.object_id AND b.minor_id = a.column_id AND b.name = 'MS_Description'
                        LEFT JOIN sys.types AS c ON c.user_type_id = a.user_type_id
                    WHERE a.object_id = @ObjectID
                    ORDER BY a.column_id";
            ParametersProvide parameters = ParametersProvide.New();
            parameters.AddParameter("@ObjectID", table["ObjectID"]);
            var fields = Currentdb.ExecuteDataReader(sql, parameters, reader =>
            {
                string description = reader["Description"] as string;
                return new FieldItem()
                {
                    FieldName = (string)reader["FieldName"],
                    DisplayText = string.IsNullOrEmpty(description) ? (string)reader["FieldName"] : description,
                    TypeName = frmServerCode.DataTypeToCType((string)reader["TypeName"]),
                };
            }).ToList();
            CurrentPage = new EntityServerPage() { TableName = (string)table["ObjectName"], FieldAll = fields };
            data_Fields.DataSource = new BindingList<FieldItem>(fields);
            txt_ClassName.Text = CurrentPage.TableName;
        }

        private void btn_Generate_Click(object sender, EventArgs e)
        {
            if (CurrentPage == null)
                return;
            CurrentPage.NameSpace = txt_NameSpace.Text;
            CurrentPage.ClassName = txt_ClassName.Text;
            var tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T4Template\\PC-ServerPage.tt");
            frmCodePriview.ShowCode(T4CodeGenerate.CreateClass(CurrentPage, tempPath));
        }

        private IContainer components = null;
        private Panel panel1;
        private Button btn_GetTableList;
        private Label label1;
        private TextBox txt_NameSpace;
        private Label label2;
        private TextBox txt_ClassName;
        private Button btn_Generate;
        private ListBox lst_Tables;
        private DataGridView data_Fields;
        private DataGridViewComboBoxColumn col_FieldEditType;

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
            this.panel1 = new Panel();
            this.btn_GetTableList = new Button();
            this.label1 = new Label();
            this.txt_NameSpace = new TextBox();
            this.label2 = new Label();
            this.txt_ClassName = new TextBox();
            this.btn_Generate = new Button();
            this.lst_Tables = new ListBox();
            this.data_Fields = new DataGridView();
            this.col_FieldEditType = new DataGridViewComboBoxColumn();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.data_Fields)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_GetTableList);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_NameSpace);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txt_ClassName);
            this.panel1.Controls.Add(this.btn_Generate);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1000, 40);
            // 
            // btn_GetTableList
            // 
            this.btn_GetTableList.Location = new Point(12, 8);
            this.btn_GetTableList.Name = "btn_GetTableList";
            this.btn_GetTableList.Size = new Size(75, 23);
            this.btn_GetTableList.Text = "获取表";
            this.btn_GetTableList.Click += new EventHandler(this.btn_GetTableList_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(100, 13);
            this.label1.Name = "label1";
            this.label1.Text = "命名空间";
            // 
            // txt_NameSpace
            // 
            this.txt_NameSpace.Location = new Point(160, 9);
            this.txt_NameSpace.Name = "txt_NameSpace";
            this.txt_NameSpace.Size = new Size(160, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(335, 13);
            this.label2.Name = "label2";
            this.label2.Text = "类名";
            // 
            // txt_ClassName
            // 
            this.txt_ClassName.Location = new Point(370, 9);
            this.txt_ClassName.Name = "txt_ClassName";
            this.txt_ClassName.Size = new Size(140, 21);
            // 
            // btn_Generate
            // 
            this.btn_Generate.Location = new Point(525, 8);
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Size = new Size(75, 23);
            this.btn_Generate.Text = "生成代码";
            this.btn_Generate.Click += new EventHandler(this.btn_Generate_Click);
            // 
            // lst_Tables
            // 
            this.lst_Tables.DisplayMember = "ObjectName";
            this.lst_Tables.Dock = DockStyle.Left;
            this.lst_Tables.Name = "lst_Tables";
            this.lst_Tables.Size = new Size(200, 560);
            this.lst_Tables.SelectedIndexChanged += new EventHandler(this.lst_Tables_SelectedIndexChanged);
            // 
            // data_Fields
            // 
            this.data_Fields.AllowUserToAddRows = false;
            this.data_Fields.AllowUserToDeleteRows = false;
            this.data_Fields.Columns.Add(this.col_FieldEditType);
            this.data_Fields.Dock = DockStyle.Fill;
            this.data_Fields.Name = "data_Fields";
            this.data_Fields.RowHeadersVisible = false;
            // 
            // col_FieldEditType
            // 
            this.col_FieldEditType.DataPropertyName = "FieldEditType";
            this.col_FieldEditType.DataSource = Enum.GetValues(typeof(EditType));
            this.col_FieldEditType.HeaderText = "FieldEditType";
            this.col_FieldEditType.Name = "col_FieldEditType";
            // 
            // frmGenerateCodePC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.data_Fields);
            this.Controls.Add(this.lst_Tables);
            this.Controls.Add(this.panel1);
            this.Name = "frmGenerateCodePC";
            this.Text = "WEB_PC代码生成";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.data_Fields)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
