/*
 * Drives a Windows Forms tool that reads table and view metadata from a SQL Server database and
 * turns per-column choices into API code through T4 templates. Server, user and password are
 * checked against master, which fills the database list. Loading tables binds sys.objects rows to
 * the left grid, and clicking one pulls its columns from sys.columns into ColumnItem rows in the
 * right grid. Per-column flags, plus the namespace, class name and using list, are saved as JSON
 * under a cache folder keyed by server, database and table, and are read back on each table click.
 * Every generate button first saves the cache, then builds a view model from the flagged columns,
 * renders a template from the T4Template folder and shows the result in a preview window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using PRIRATIX.CodeGenerate.DBCore;


namespace PRIRATIX.CodeGenerate.Servers
{
    /// <summary>
    /// Holds the selected table name and its column list as shared state. The generate methods read
    /// CurrentTableInfo, which stays null until a row of the table grid is clicked, so they return
    /// an empty string before that.
    /// </summary>
    public class frmServerCode : Form
    {


        /// <summary>
        /// Column targeted by the bulk select menu. It starts at -1, which keeps the menu shut, and is
        /// replaced on each right click on a cell of the column grid.
        /// </summary>
        private int ColumnIndex = -1;

        /// <summary>
        /// Composite format taking server, database, user and password in that order. It always
        /// uses a SQL Server login because Trusted_Connection is False. ValidateConection fills the
        /// database slot with master, and btn_GetTableList_Click fills it with the chosen database.
        /// </summary>
        internal const string ConnectionStrFormat = "Server = {0};Database = {1};User ID = {2};Password = {3};Trusted_Connection = False";
        protected Button btn_PreviewSearch;
        /// <summary>
        /// Set only by btn_GetTableList_Click and used by GetTableColumns, so column loading
        /// depends on the table list having been fetched first.
        /// </summary>
        private IDatabase Currentdb;

        protected Button btn_GenerateDeleteCode;
        protected Button btn_GenerateUpdateCode;
        protected Button btn_GenerateDetailCode;
        protected Button btn_CodeAdd;
        protected Button btn_GenerateAll;
        #region 构造函数

        public frmServerCode()
        {
            InitializeComponent();
            // frmModel_Load is attached after InitializeComponent, which has already attached
            // frmServerCode_Load. On Load, the check box and combo setup in frmServerCode_Load
            // therefore runs before the connection restore in frmModel_Load.
            this.Load += frmModel_Load;
        }
        #endregion
        #region 自定义属性

        /// <summary>
        /// 当前表名
        /// </summary>
        private string CurrentTableName { get; set; }

        /// <summary>
        /// 当前数据结构
        /// </summary>
        private List<ColumnItem> CurrentTableInfo { get; set; }

        #endregion
        #region 事件处理

        private void frmModel_Load(object sender, EventArgs e)
        {
            // Both grids enter edit mode on cell entry, so a single click toggles a check box or
            // opens a combo. This replaces the designer's EditProgrammatically on the table list,
            // whose columns are read-only.
            this.data_Columns.EditMode = this.data_TableList.EditMode = DataGridViewEditMode.EditOnEnter;
            // Only designer columns are shown. Without this, the bound DataTable and ColumnItem
            // list would add a grid column for every extra field, such as ObjectID or CreateDate.
            data_TableList.AutoGenerateColumns = data_Columns.AutoGenerateColumns = false;
            txt_Server.Text = ConfigModel.Instance.GetServer();
            txt_User.Text = ConfigModel.Instance.GetUser();
            txt_Pwd.Text = ConfigModel.Instance.GetPwd();
            // The saved database name is applied only after the connection check has bound the
            // database list, because the combo is a DropDownList and can only show a name present
            // in its items.
            if (ValidateConection())
                txt_DataBase.Text = ConfigModel.Instance.GetDataBase();
            // Lookup table for the type column of the table grid: sys.objects type U is shown as 表
            // and V as 视图.
            DataTable tbl = new DataTable();
            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("Text", typeof(string));
            tbl.Rows.Add("U", "表");
            tbl.Rows.Add("V", "视图");
            dataGridViewComboBoxColumn1.CellTemplate = new ValueMemberComboBoxCell();
            dataGridViewComboBoxColumn1.ValueMember = "Name";
            dataGridViewComboBoxColumn1.DisplayMember = "Text";
            dataGridViewComboBoxColumn1.DataSource = tbl;

            // Clicking any cell of a data row loads that table's columns into the right grid.
            this.data_TableList.CellClick += data_TableList_CellClick;
        }

        #region 连接数据服务器处理

        /// <summary>
        /// Shared Validated handler of the server, user and password boxes, so leaving any of them
        /// rechecks the login and reloads the database list.
        /// </summary>
        private void txt_Server_Validated(object sender, EventArgs e)
        {
            ValidateConection();
        }

        private bool ValidateConection()
        {
            // All three fields must be non-empty before any connection is tried. If one is
            // missing, flag stays false and the database list is cleared below without a message.
            bool flag = !string.IsNullOrEmpty(txt_Server.Text) && !string.IsNullOrEmpty(this.txt_User.Text) && !string.IsNullOrEmpty(this.txt_Pwd.Text);
            if (flag)
            {
                // Checks the login against master, so it can succeed before any database has been
                // chosen.
                string connstr = string.Format(ConnectionStrFormat, txt_Server.Text, "master", txt_User.Text, txt_Pwd.Text);
                flag = DatabaseFactoryEx.Validate_SQL(connstr);
                if (!flag)
                {
                    MessageBox.Show("账号或密码不正确！");
                }
                else
                {
                    // Lists databases whose id is above 4, ordered by name, as the choices of the
                    // database combo.
                    string sql = @"SELECT name,database_id FROM sys.databases  WHERE database_id>4 ORDER BY name";
                    IDatabase db = DatabaseFactoryEx.CreateDatabase_SQL(connstr);
                    DataTable tblDataBase = db.GetTable(sql, "database");
                    txt_DataBase.DisplayMember = txt_DataBase.ValueMember = "name";

                    // Setting DataSource resets the combo's selection, so the current name is kept
                    // here and reapplied after the list is rebound.
                    var dataBaseName = txt_DataBase.Text;
                    txt_DataBase.DataSource = tblDataBase;
                    txt_DataBase.Text = dataBaseName;
                }
            }
            // On any failure the database list is emptied, leaving no database to choose until a
            // valid login is entered.
            if (!flag)
                txt_DataBase.DataSource = null;
            return flag;
        }
        #endregion
        #region 获取TableList

        private void btn_GetTableList_Click(object sender, EventArgs e)
        {
            // Requires a database name; with an empty one the method stops with a message before
            // connecting.
            if (string.IsNullOrEmpty(txt_DataBase.Text))
            {
                MessageBox.Show("请选择数据库！");
                return;
            }
            string connstr = string.Format(ConnectionStrFormat, this.txt_Server.Text, this.txt_DataBase.Text, this.txt_User.Text, this.txt_Pwd.Text);
            bool ok = DatabaseFactoryEx.Validate_SQL(connstr);
            if (!ok)
            {
                MessageBox.Show("数据库连接失败！");
                return;
            }
            // Lists user tables (U) and views (V), joined to the object-level MS_Description
            // property (minor_id 0) for the description column. The left join keeps objects
            // without a description, whose Description is then null.
            string sqlTables = @"
                    SELECT a.object_id as ObjectID,a.name as ObjectName,a.type as ObjectType,a.create_date as CreateDate,a.modify_date as ModifyDate,b.value as Description
                    FROM  sys.objects  AS a LEFT JOIN  (SELECT * FROM sys.extended_properties  WHERE name='MS_Description') AS b ON a.object_id=b.major_id AND b.minor_id=0
                    WHERE  a.type IN ('U','V')
                    ORDER BY a.type,a.name";

            // Replaces the shared connection that GetTableColumns uses afterwards.
            Currentdb = DatabaseFactoryEx.CreateDatabase_SQL(connstr);
            DataTable dtTables = Currentdb.GetTable(sqlTables, "TableList");
            dtTables.Columns.Add("Flag", typeof(string));
            data_TableList.DataSource = dtTables;


            // Connection settings are persisted only after the database connection succeeded and
            // the table list was loaded.
            ConfigModel.Instance.SetServer(this.txt_Server.Text);
            ConfigModel.Instance.SetUser(this.txt_User.Text);
            ConfigModel.Instance.SetPwd(this.txt_Pwd.Text);
            ConfigModel.Instance.SetDataBase(this.txt_DataBase.Text);
        }
        #endregion
        #region 获取表结构处理

        private void data_TableList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = data_TableList.CurrentRow;
            if (row == null)
                return;
            // ObjectID comes from sys.objects.object_id, an int column, so the unboxing cast
            // matches the value stored in the DataTable.
            int tableId = (int)(row.DataBoundItem as DataRowView).Row["ObjectID"];
            CurrentTableName = (string)(row.DataBoundItem as DataRowView).Row["ObjectName"];
            // The order matters. Fresh columns come from the database, GetChache merges the cached
            // flags into them, and only then is the list bound, so the grid shows the merged
            // values. GetOther then loads the class-level settings for this table.
            CurrentTableInfo = GetTableColumns(tableId, CurrentTableName);
            GetChache();//从缓存读取信息
            data_Columns.DataSource = CurrentTableInfo;
            GetOther();
        }

        /// <summary>
        /// Reads the table's columns in column_id order into ColumnItem objects, then applies fixed
        /// descriptions and flags to the audit-style column names listed below.
        /// </summary>
        private List<ColumnItem> GetTableColumns(int TableID, string TableName)
        {
            List<ColumnItem> results = new List<ColumnItem>();
            // Descriptions come from the MS_Description extended property matched on both object
            // id and column id. TypeName comes from sys.types by user_type_id, so a user-defined
            // type shows its own name rather than its base type.
            string sql = @"
                    SELECT  a.object_id AS ObjectID,
                         OBJECT_NAME(a.object_id) AS ObjectName,
                         a.system_type_id AS TypeID,
                         a.name AS ColumnName,
                         c.name AS TypeName,
                         a.max_length AS [MaxLength],
                         a.[precision] AS [Precision],
                         a.scale AS Scale,
                         b.value AS [Description]

                     FROM sys.columns a LEFT JOIN sys.extended_properties b ON b.major_id = a.object_id AND b.minor_id = a.column_id AND b.name = 'MS_Description'
                         LEFT JOIN sys.types AS c ON c.user_type_id = a.user_type_id
                     WHERE a.object_id = " + TableID.ToString() + @"
                     ORDER BY OBJECT_NAME(a.object_id), a.column_id";

            // The reader is mapped row by row through ToObject<ColumnItem>, and the result
            // replaces the empty list created above.
            this.Currentdb.ExecuteTransaction(db =>
            {
                results = db.ExecuteDataReader(sql, null, reader =>
                {
                    return reader.ToObject<ColumnItem>();
                }).ToList();
            });
            // Keys are lower-cased so the lookups below ignore case. For example, a column named
            // CreateTime becomes createtime, gets the description 创建时间 and, being in autoColumns,
            // is marked Y for the list and detail flags.
            List<string> autoColumns = new List<string> { "createUserName".ToLower(), "createTime".ToLower(), "updateUserName".ToLower(), "updateTime".ToLower() };
            Dictionary<string, string> autoColumnDescs = new Dictionary<string, string>();
            autoColumnDescs.Add("createUser".ToLower(), "创建人");
            autoColumnDescs.Add("createUserAccount".ToLower(), "创建人账号");
            autoColumnDescs.Add("createUserName".ToLower(), "创建人姓名");
            autoColumnDescs.Add("createTime".ToLower(), "创建时间");
            autoColumnDescs.Add("updateUser".ToLower(), "修改人");
            autoColumnDescs.Add("updateUserAccount".ToLower(), "修改人账号");
            autoColumnDescs.Add("updateUserName".ToLower(), "修改人姓名");
            autoColumnDescs.Add("updateTime".ToLower(), "修改时间");
            foreach (var item in results)
            {
                var column = item.ColumnName;
                // For these eight names the fixed description replaces any description read from
                // the database.
                if (autoColumnDescs.ContainsKey(column.ToLower()))
                {
                    item.Description = autoColumnDescs[column.ToLower()];
                }
                // Only these four of the eight names are pre-selected. createUser,
                // createUserAccount, updateUser and updateUserAccount get a description but keep
                // the N defaults. Cached flags merged afterwards by GetChache override these
                // values.
                if (autoColumns.Contains(column.ToLower()))
                {
                    item.Flag_SelectList = "Y";
                    item.Flag_Detail = "Y";
                }
            }
            return results;
        }

        /// <summary>
        /// Maps a SQL Server type name to the C# type name written into generated code, ignoring
        /// case: NVARCHAR gives string, smallint gives Int16 and timestamp gives byte[]. Any name
        /// not listed, such as date, datetime2, time or xml, returns an empty string. dataType must
        /// not be null, since ToLower is called on it first.
        /// </summary>
        public static string DataTypeToCType(string dataType)
        {
            dataType = dataType.ToLower();
            string cType = "";
            switch (dataType)
            {
                case "text":
                case "varchar":
                case "char":
                case "nvarchar":
                case "nchar":
                    cType = "string";
                    break;
                case "int":
                    cType = "int";
                    break;
                case "smallint":
                    cType = "Int16";
                    break;
                case "tinyint":
                    cType = "byte";
                    break;
                case "bigint":
                    cType = "long";
                    break;
                case "bit":
                    cType = "bool";
                    break;
                case "decimal":
                case "money":
                case "smallmoney":
                case "numeric":
                    cType = "decimal";
                    break;
                case "datetime":
                case "smalldatetime":
                    cType = "DateTime";
                    break;
                case "real":
                    cType = "Single";
                    break;
                case "float":
                    cType = "double";
                    break;
                case "image":
                case "binary":
                case "varbinary":
                case "timestamp":
                    cType = "byte[]";
                    break;
                case "uniqueidentifier":
                    cType = "Guid";
                    break;
                default:
                    //无法识别该类型，略过
                    return "";

            }

            return cType;
        }
        #endregion
        #region 关闭窗体保存参数
        /// <summary>
        /// Saves the connection settings on every close, whether or not they were validated.
        /// </summary>
        private void frmModel_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfigModel.Instance.SetServer(this.txt_Server.Text);
            ConfigModel.Instance.SetUser(this.txt_User.Text);
            ConfigModel.Instance.SetPwd(this.txt_Pwd.Text);
            ConfigModel.Instance.SetDataBase(this.txt_DataBase.Text);
        }
        #endregion

        #endregion

        #region 实体数据获取


        /// <summary>
        /// 选择设置目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Path_DoubleClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {

            }
        }

        /// <summary>
        /// 生成代码测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 生成查询列表
        /// </summary>
        public string GenerateSearchCode()
        {
            // No table has been clicked yet, so there is nothing to generate.
            if (CurrentTableInfo == null)
                return "";
            var vm = new PRIRATIX.CodeGenerate.T4.Model.EntityAPISearchList();

            vm.EntityType = CurrentTableName;
            vm.SearchItemModel = new List<PRIRATIX.CodeGenerate.T4.Model.EntityAPISearchList.FieldItem>();
            // Each column flagged Y in Flag_SelectList becomes a result field. Its description
            // falls back to the column name when empty.
            foreach (ColumnItem item in CurrentTableInfo)
            {
                var Description = item.Description;
                if (string.IsNullOrEmpty(Description))
                {
                    Description = item.ColumnName;
                }
                var Flag_SelectList = item.Flag_SelectList;
                if (Flag_SelectList == "Y")
                {
                    vm.SearchItemModel.Add(new PRIRATIX.CodeGenerate.T4.Model.EntityAPISearchList.FieldItem()
                    {
                        FieldName = item.ColumnName,
                        TypeName = DataTypeToCType(item.TypeName),
                        Description = Description
                    });
                }

                var Flag_SearchListDefaultSort = item.Flag_SearchListDefaultSort;
                // The default sort comes from the last column whose sort combo is non-empty, since
                // each match overwrites the previous one. The combo offers the empty string, 降序
                // and 升序, and the chosen text is passed to the template unchanged.
                if (!string.IsNullOrEmpty(Flag_SearchListDefaultSort))
                {
                    vm.DefaultSortFieldName = item.ColumnName;
                    vm.DefaultSortType = Flag_SearchListDefaultSort;
                }
            }

            // Templates are looked up in a T4Template folder beside the application, not in the
            // working directory.
            var tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T4Template\\API-SearchList.tt");

            var code = PRIRATIX.CodeGenerate.T4.T4CodeGenerate.CreateClass(vm, tempPath);
            return code;
        }

        private void btn_PreviewSearch_Click(object sender, EventArgs e)
        {
            // The grid edits are written to the cache before generating, so the flags chosen here
            // are restored the next time this table is clicked.
            this.SetCache();
            var code = GenerateSearchCode();
            frmCodePriview.ShowCode(code);
        }
        #endregion
        #region 用户信息缓存处理

        /// <summary>
        /// The cache path has the form base\cache\server\database\table.cache. For server srv01,
        /// database Shop and table Order it ends in cache\srv01\Shop\Order.cache. The server text
        /// is used as typed, so a name holding a backslash adds a folder level.
        /// </summary>
        private string GetFileName()
        {
            string fileName = Path.Combine(new string[] { AppDomain.CurrentDomain.BaseDirectory, "cache", txt_Server.Text, txt_DataBase.Text, CurrentTableName + ".cache" });
            return fileName;
        }

        private void SetCache()
        {
            // Stores the whole column list as JSON, including descriptions typed into the grid.
            string data = JsonConvert.SerializeObject(CurrentTableInfo);
            var fileName = GetFileName();
            var dir = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            if (File.Exists(fileName))
                File.Delete(fileName);
            File.WriteAllText(fileName, data, Encoding.UTF8);
        }

        private string GetAttrFileName()
        {
            // Per-table class settings live beside the .cache file, with the .cfg extension.
            string fileName = Path.Combine(new string[] { AppDomain.CurrentDomain.BaseDirectory, "cache", txt_Server.Text, txt_DataBase.Text, CurrentTableName + ".cfg" });
            return fileName;
        }

        private string GetAttrCommonFileName()
        {
            // One _Common.cfg per server and database, shared by all tables as the fallback read
            // by GetOther.
            string fileName = Path.Combine(new string[] { AppDomain.CurrentDomain.BaseDirectory, "cache", txt_Server.Text, txt_DataBase.Text, "_Common.cfg" });
            return fileName;
        }
        /// <summary>
        /// Writes the namespace, class name and using list both to the table's .cfg file and to the
        /// shared _Common.cfg. The last table saved therefore sets the defaults for tables that
        /// have no file of their own. The directory created for the table file is the same one that
        /// holds _Common.cfg.
        /// </summary>
        private void SetOther()
        {
            var fileName = GetAttrFileName();
            var setting = new GenerateAttr()
            {
                ClassName = this.txt_ClassName.Text,
                NameSpace = this.txt_NameSpace.Text,
                UsingList = this.txt_UsingList.Text,
            };
            string data = JsonConvert.SerializeObject(setting);
            var dir = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            if (File.Exists(fileName))
                File.Delete(fileName);
            File.WriteAllText(fileName, data, Encoding.UTF8);

            var fileCommonName = GetAttrCommonFileName();
            File.WriteAllText(fileCommonName, data, Encoding.UTF8);
        }
        private void GetOther()
        {
            var fileName = GetAttrFileName();
            if (File.Exists(fileName))
            {
                string data = File.ReadAllText(fileName);
                GenerateAttr setting = JsonConvert.DeserializeObject<GenerateAttr>(data);
                this.txt_ClassName.Text = setting.ClassName;
                this.txt_NameSpace.Text = setting.NameSpace;
                this.txt_UsingList.Text = setting.UsingList;
            }
            else
            {
                // Without a table-specific file, the shared file supplies only the namespace and
                // using list. The class name box keeps whatever it held for the previously clicked
                // table.
                var fileCommonName = GetAttrCommonFileName();
                if (File.Exists(fileCommonName))
                {
                    string data = File.ReadAllText(fileCommonName);
                    GenerateAttr setting = JsonConvert.DeserializeObject<GenerateAttr>(data);
                    this.txt_NameSpace.Text = setting.NameSpace;
                    this.txt_UsingList.Text = setting.UsingList;
                }
            }
        }

        /// <summary>
        /// Merges saved settings into the columns just read from the database, matching by exact,
        /// case-sensitive column name. Columns missing from the cache keep their defaults, and
        /// cached columns no longer in the table are skipped.
        /// </summary>
        private void GetChache()
        {
            var fileName = GetFileName();
            if (File.Exists(fileName))
            {
                string data = File.ReadAllText(fileName);
                List<ColumnItem> dataFromFile = JsonConvert.DeserializeObject<List<ColumnItem>>(data);
                foreach (ColumnItem item in CurrentTableInfo)
                {
                    var itemFromFile = dataFromFile.Where(w => w.ColumnName == item.ColumnName).FirstOrDefault();
                    if (itemFromFile != null)
                    {
                        // A description from the database wins. The cached one, which may have
                        // been typed into the grid, is used only when the database has none.
                        if (string.IsNullOrEmpty(item.Description) && !string.IsNullOrEmpty(itemFromFile.Description))
                            item.Description = itemFromFile.Description;
                        // Every flag is taken from the cache, overriding the audit-column defaults
                        // set in GetTableColumns.
                        item.Flag_SelectList = itemFromFile.Flag_SelectList;
                        item.Flag_SearchListDefaultSort = itemFromFile.Flag_SearchListDefaultSort;
                        item.Flag_Create = itemFromFile.Flag_Create;
                        item.Flag_CreateValidate = itemFromFile.Flag_CreateValidate;
                        item.Flag_Detail = itemFromFile.Flag_Detail;
                        item.Flag_DetailKey = itemFromFile.Flag_DetailKey;
                        item.Flag_Update = itemFromFile.Flag_Update;
                        item.Flag_UpdateValidate = itemFromFile.Flag_UpdateValidate;
                        item.Flag_UpdateKey = itemFromFile.Flag_UpdateKey;
                        item.Flag_DeleteKey = itemFromFile.Flag_DeleteKey;

                    }
                }
            }
        }
        #endregion

        private Button btn_GetTableList;

        #region 新增代码生成

        /// <summary>
        /// Builds the create model from columns with Flag_Create Y, each carrying its
        /// Flag_CreateValidate value, then renders API-Create.tt. That value is 0 for no check or 1
        /// for 不能为空, as offered by BindFieldValidate.
        /// </summary>
        public string GenerateCreateCode()
        {
            if (CurrentTableInfo == null)
                return "";
            var vm = new PRIRATIX.CodeGenerate.T4.Model.EntityAPICreate();

            vm.EntityType = CurrentTableName;
            vm.CreateItemModel = new List<PRIRATIX.CodeGenerate.T4.Model.EntityAPICreate.FieldItem>();
            foreach (ColumnItem item in CurrentTableInfo)
            {
                var Description = item.Description;
                if (string.IsNullOrEmpty(Description))
                {
                    Description = item.ColumnName;
                }
                var Flag_Create = item.Flag_Create;
                if (Flag_Create == "Y")
                {
                    var Validate = item.Flag_CreateValidate;
                    vm.CreateItemModel.Add(new PRIRATIX.CodeGenerate.T4.Model.EntityAPICreate.FieldItem()
                    {
                        FieldName = item.ColumnName,
                        TypeName = DataTypeToCType(item.TypeName),
                        Description = Description,
                        Validate = Validate
                    });
                }

            }
            var tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T4Template\\API-Create.tt");
            var code = PRIRATIX.CodeGenerate.T4.T4CodeGenerate.CreateClass(vm, tempPath);
            return code;
        }

        #endregion

        /// <summary>
        /// Same save-then-preview sequence as the search button, for the create template.
        /// </summary>
        private void btn_CodeAdd_Click(object sender, EventArgs e)
        {
            this.SetCache();
            var code = GenerateCreateCode();
            frmCodePriview.ShowCode(code);
        }
        #region 更新代码生成

        /// <summary>
        /// Update fields come from Flag_Update, each with its Flag_UpdateValidate value. The key is
        /// the last column with Flag_UpdateKey Y and stays unset if no column has it.
        /// </summary>
        public string GenerateUpdateCode()
        {
            if (CurrentTableInfo == null)
                return "";
            var vm = new PRIRATIX.CodeGenerate.T4.Model.EntityAPIUpdate();

            vm.EntityType = CurrentTableName;
            vm.UpdateItemModel = new List<PRIRATIX.CodeGenerate.T4.Model.EntityAPIUpdate.FieldItem>();
            foreach (ColumnItem item in CurrentTableInfo)
            {
                var Description = item.Description;
                if (string.IsNullOrEmpty(Description))
                {
                    Description = item.ColumnName;
                }
                var Flag_Update = item.Flag_Update;
                if (Flag_Update == "Y")
                {
                    var Validate = item.Flag_UpdateValidate;
                    vm.UpdateItemModel.Add(new PRIRATIX.CodeGenerate.T4.Model.EntityAPIUpdate.FieldItem()
                    {
                        FieldName = item.ColumnName,
                        TypeName = DataTypeToCType(item.TypeName),
                        Description = Description,
                        Validate = Validate
                    });

                }
                // The key check is independent of Flag_Update, so a column can be both an updated
                // field and the key.
                var Flag_UpdateKey = item.Flag_UpdateKey;
                if (Flag_UpdateKey == "Y")
                {
                    vm.UpdateKey = new PRIRATIX.CodeGenerate.T4.Model.EntityAPIUpdate.FieldItem()
                    {
                        FieldName = item.ColumnName,
                        TypeName = DataTypeToCType(item.TypeName),
                        Description = Description,
                    };
                }

            }
            var tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T4Template\\API-Update.tt");
            var code = PRIRATIX.CodeGenerate.T4.T4CodeGenerate.CreateClass(vm, tempPath);
            return code;
        }

        #endregion
        private void btn_GenerateUpdateCode_Click(object sender, EventArgs e)
        {
            this.SetCache();
            var code = GenerateUpdateCode();
            frmCodePriview.ShowCode(code);
        }

        #region 获取明细代码生成

        /// <summary>
        /// Detail fields come from Flag_Detail, and the key is the last column with Flag_DetailKey
        /// Y.
        /// </summary>
        public string GenerateDetailCode()
        {
            if (CurrentTableInfo == null)
                return "";
            var vm = new PRIRATIX.CodeGenerate.T4.Model.EntityAPIGetDetail();

            vm.EntityType = CurrentTableName;
            vm.DetailItemModel = new List<PRIRATIX.CodeGenerate.T4.Model.EntityAPIGetDetail.FieldItem>();
            foreach (ColumnItem item in CurrentTableInfo)
            {
                var Description = item.Description;
                if (string.IsNullOrEmpty(Description))
                {
                    Description = item.ColumnName;
                }
                var Flag_Detail = item.Flag_Detail;
                if (Flag_Detail == "Y")
                {
                    vm.DetailItemModel.Add(new PRIRATIX.CodeGenerate.T4.Model.EntityAPIGetDetail.FieldItem()
                    {
                        FieldName = item.ColumnName,
                        TypeName = DataTypeToCType(item.TypeName),
                        Description = Description,
                    });

                }
                var Flag_DetailKey = item.Flag_DetailKey;
                if (Flag_DetailKey == "Y")
                {
                    vm.DetailKey = new PRIRATIX.CodeGenerate.T4.Model.EntityAPIGetDetail.FieldItem()
                    {
                        FieldName = item.ColumnName,
                        TypeName = DataTypeToCType(item.TypeName),
                        Description = Description,
                    };
                }

            }
            var tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T4Template\\API-GetDetail.tt");
            var code = PRIRATIX.CodeGenerate.T4.T4CodeGenerate.CreateClass(vm, tempPath);
            return code;
        }

        #endregion
        private void btn_GenerateDetailCode_Click(object sender, EventArgs e)
        {
            this.SetCache();
            var code = GenerateDetailCode();
            frmCodePriview.ShowCode(code);
        }
        #region 删除代码生成

        /// <summary>
        /// Only the key matters for delete: the last column with Flag_DeleteKey Y becomes
        /// DeleteKey, and if none is flagged it is left unset. The description computed for every
        /// column is used only for that key.
        /// </summary>
        public string GenerateDeleteCode()
        {
            if (CurrentTableInfo == null)
                return "";
            var vm = new PRIRATIX.CodeGenerate.T4.Model.EntityAPIDelete();

            vm.EntityType = CurrentTableName;
            foreach (ColumnItem item in CurrentTableInfo)
            {
                var Description = item.Description;
                if (string.IsNullOrEmpty(Description))
                {
                    Description = item.ColumnName;
                }
                var Flag_DeleteKey = item.Flag_DeleteKey;
                if (Flag_DeleteKey == "Y")
                {
                    vm.DeleteKey = new PRIRATIX.CodeGenerate.T4.Model.EntityAPIDelete.FieldItem()
                    {
                        FieldName = item.ColumnName,
                        TypeName = DataTypeToCType(item.TypeName),
                        Description = Description,
                    };
                }

            }
            var tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T4Template\\API-Delete.tt");
            var code = PRIRATIX.CodeGenerate.T4.T4CodeGenerate.CreateClass(vm, tempPath);
            return code;
        }

        #endregion
        private void btn_GenerateDeleteCode_Click(object sender, EventArgs e)
        {
            this.SetCache();
            var code = GenerateDeleteCode();
            frmCodePriview.ShowCode(code);
        }
        #region 全部生成

        /// <summary>
        /// Saves both caches, then renders the five operation templates in the order search,
        /// create, detail, update, delete, each followed by a blank line. The joined text becomes
        /// Body in API-Class.tt, along with the namespace, class name and using list from the text
        /// boxes. With no table selected each part is an empty string, so the body holds only blank
        /// lines.
        /// </summary>
        private void btn_GenerateAll_Click(object sender, EventArgs e)
        {
            SetCache();
            SetOther();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GenerateSearchCode()).AppendLine();
            sb.AppendLine(GenerateCreateCode()).AppendLine();
            sb.AppendLine(GenerateDetailCode()).AppendLine();
            sb.AppendLine(GenerateUpdateCode()).AppendLine();
            sb.AppendLine(GenerateDeleteCode()).AppendLine();
            var vm = new PRIRATIX.CodeGenerate.T4.Model.EntityAPIClass()
            {
                NameSpace = this.txt_NameSpace.Text,
                ClassName = this.txt_ClassName.Text,
                 UsingList=this.txt_UsingList.Text,
                Body = sb.ToString()
            };
            var tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T4Template\\API-Class.tt");
            var code = PRIRATIX.CodeGenerate.T4.T4CodeGenerate.CreateClass(vm, tempPath);
            frmCodePriview.ShowCode(code);
        }
        #endregion


        #region 下拉框设置

        /// <summary>
        /// Every check box column of the column grid gets the YesNoCheckBoxCell template and maps
        /// checked to Y and unchecked to N, matching the string flags of ColumnItem. This also
        /// covers Column12, Column14 and Column15, which the designer left without true and false
        /// values.
        /// </summary>
        private void frmServerCode_Load(object sender, EventArgs e)
        {
            foreach (var item in this.data_Columns.Columns)
            {
                if (item is DataGridViewCheckBoxColumn)
                {
                    var column = item as DataGridViewCheckBoxColumn;
                    column.CellTemplate = new YesNoCheckBoxCell();
                    column.TrueValue = "Y";
                    column.FalseValue = "N";
                }
            }
            // An empty DataError handler keeps the grid from showing its default error dialog when
            // a cell value cannot be displayed or parsed.
            this.data_Columns.DataError += Data_Columns_DataError;
            // The two validation combos get the 0/1 item list so they bind to the int properties
            // Flag_CreateValidate and Flag_UpdateValidate.
            BindFieldValidate(this.Column7, this.Column11);
        }

        private void Data_Columns_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Binds each given combo column to the same two items, 0 with an empty label and 1 with
        /// 不能为空, showing Description and storing Value.
        /// </summary>
        private void BindFieldValidate(params DataGridViewComboBoxColumn[] arr)
        {
            List<ComboBoxItemModel> listItem = new List<ComboBoxItemModel>();
            listItem.Add(new ComboBoxItemModel() { Value = 0, Description = "" });
            listItem.Add(new ComboBoxItemModel() { Value = 1, Description = "不能为空" });

            foreach (var item in arr)
            {
                item.CellTemplate = new ValueMemberComboBoxCell();
                item.DataSource = listItem;
                item.DisplayMember = "Description";
                item.ValueMember = "Value";
            }
        }

        /// <summary>
        /// Item shape for the validation combos; Value is an int so it matches the int validate
        /// properties of ColumnItem.
        /// </summary>
        public class ComboBoxItemModel
        {
            public int Value { get; set; }
            public string Description { get; set; }
        }
        #endregion
        /// <summary>
        /// Sets Y in the column chosen by the last right click, for every selected row. RefreshEdit
        /// redraws a cell that is in edit mode so it shows the new value.
        /// </summary>
        private void 选择ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in data_Columns.SelectedRows)
            {
                row.Cells[ColumnIndex].Value = "Y";
            }
            data_Columns.RefreshEdit();
        }

        /// <summary>
        /// Counterpart of the 选择 item, writing N into the same column of every selected row.
        /// </summary>
        private void 取消选择ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in data_Columns.SelectedRows)
            {
                row.Cells[ColumnIndex].Value = "N";
            }
            data_Columns.RefreshEdit();
        }

        /// <summary>
        /// Remembers the clicked column only on a right click, and only when it is a check box
        /// column. Any other column sets -1, so contextMenuStrip1_Opening cancels the menu. Left
        /// clicks leave the value unchanged.
        /// </summary>
        private void data_Columns_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (data_Columns.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    ColumnIndex = e.ColumnIndex;
                else
                    ColumnIndex = -1;
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Keeps the menu from opening when the last right click was not on a check box column,
            // so the menu items never write Y or N into a text or combo column.
            if (ColumnIndex < 0) e.Cancel = true;
        }

        #region 用户界面
        /// <summary>
        /// One row of the column grid and the unit stored in the .cache JSON. Flag properties hold
        /// Y or N strings to match the check box columns, and the validate properties hold the int
        /// value of the validation combo. Flag_SearchListDefaultSort holds the sort combo's text.
        /// </summary>
        public class ColumnItem
        {
            /// <summary>
            /// 所属表的ID
            /// </summary>
            public string ObjectID { get; set; }
            /// <summary>
            /// 所属表名
            /// </summary>
            public string ObjectName { get; set; }
            /// <summary>
            /// 类型ID
            /// </summary>
            public string TypeID { get; set; }
            /// <summary>
            /// 列名
            /// </summary>
            public string ColumnName { get; set; }
            /// <summary>
            /// 类型名
            /// </summary>
            public string TypeName { get; set; }
            /// <summary>
            /// 最大长度
            /// </summary>
            public int MaxLength { get; set; }
            /// <summary>
            /// 精度
            /// </summary>
            public int Precision { get; set; }
            /// <summary>
            /// 小数位
            /// </summary>
            public int Scale { get; set; }
            /// <summary>
            /// 描述
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// The N and 0 defaults apply to columns that have no cached settings and no audit-name
            /// preset.
            /// </summary>
            public string Flag_SelectList { get; set; } = "N";
            //Flag_SearchListDefaultSort  升降
            public string Flag_SearchListDefaultSort { get; set; } = "";
            public string Flag_Create { get; set; } = "N";
            //Flag_CreateValidate 非空
            public int Flag_CreateValidate { get; set; } = 0;

            public string Flag_Detail { get; set; } = "N";
            public string Flag_DetailKey { get; set; } = "N";


            public string Flag_Update { get; set; } = "N";
            //Flag_UpdateValidate 非空
            public int Flag_UpdateValidate { get; set; } = 0;
            public string Flag_UpdateKey { get; set; } = "N";
            public string Flag_DeleteKey { get; set; } = "N";
        }

        /// <summary>
        /// Class-level settings saved to .cfg files by SetOther and read back by GetOther.
        /// </summary>
        public class GenerateAttr
        {
            public string NameSpace { get; set; }
            public string ClassName { get; set; }

            public string UsingList { get; set; }
        }

        #endregion

        private Label label1;
        private TextBox txt_Server;
        private Label label3;
        private TextBox txt_User;
        private Label label4;
        private TextBox txt_Pwd;
        private Label label5;
        private ComboBox txt_DataBase;

        private Panel panel1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Splitter splitter1;
        private DataGridView data_TableList;
        private DataGridView data_Columns;
        protected Panel panel2;
        protected ProgressBar progressBar1;
        protected ErrorProvider errorProvider1;
        /// <summary>
        /// Type column of the table grid; frmModel_Load binds it to the U/V lookup so codes show as
        /// 表 or 视图.
        /// </summary>
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private TextBox txt_UsingList;
        private Label label7;
        private TextBox txt_ClassName;
        private Label label6;
        private TextBox txt_NameSpace;
        private Label label2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewCheckBoxColumn Column13;
        private DataGridViewComboBoxColumn Column8;
        private DataGridViewCheckBoxColumn Column6;
        /// <summary>
        /// Bound to Flag_CreateValidate; its items come from BindFieldValidate at load.
        /// </summary>
        private DataGridViewComboBoxColumn Column7;
        private DataGridViewCheckBoxColumn Column12;
        private DataGridViewCheckBoxColumn Column14;
        private DataGridViewCheckBoxColumn Column9;
        private DataGridViewComboBoxColumn Column11;
        private DataGridViewCheckBoxColumn Column10;
        private DataGridViewCheckBoxColumn Column15;
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Bulk Y/N menu of the column grid, gated by ColumnIndex in its Opening handler.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 选择ToolStripMenuItem;
        private ToolStripMenuItem 取消选择ToolStripMenuItem;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the error provider and the context menu.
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
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Server = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_User = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Pwd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_DataBase = new System.Windows.Forms.ComboBox();
            this.btn_GetTableList = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_GenerateAll = new System.Windows.Forms.Button();
            this.btn_GenerateDeleteCode = new System.Windows.Forms.Button();
            this.btn_GenerateUpdateCode = new System.Windows.Forms.Button();
            this.btn_GenerateDetailCode = new System.Windows.Forms.Button();
            this.btn_CodeAdd = new System.Windows.Forms.Button();
            this.btn_PreviewSearch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.data_TableList = new System.Windows.Forms.DataGridView();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.data_Columns = new ContextMenuDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_NameSpace = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_ClassName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_UsingList = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.选择ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消选择ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data_TableList)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data_Columns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "服务器";
            // 
            // txt_Server
            // 
            this.txt_Server.Location = new System.Drawing.Point(60, 7);
            this.txt_Server.Name = "txt_Server";
            this.txt_Server.Size = new System.Drawing.Size(171, 21);
            this.txt_Server.TabIndex = 1;
            this.txt_Server.Validated += new System.EventHandler(this.txt_Server_Validated);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(239, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "用户名";
            // 
            // txt_User
            // 
            this.txt_User.Location = new System.Drawing.Point(283, 7);
            this.txt_User.Name = "txt_User";
            this.txt_User.Size = new System.Drawing.Size(113, 21);
            this.txt_User.TabIndex = 2;
            this.txt_User.Validated += new System.EventHandler(this.txt_Server_Validated);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(412, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "密码";
            // 
            // txt_Pwd
            // 
            this.txt_Pwd.Location = new System.Drawing.Point(444, 7);
            this.txt_Pwd.Name = "txt_Pwd";
            this.txt_Pwd.PasswordChar = '*';
            this.txt_Pwd.Size = new System.Drawing.Size(125, 21);
            this.txt_Pwd.TabIndex = 3;
            this.txt_Pwd.Validated += new System.EventHandler(this.txt_Server_Validated);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "数据库";
            // 
            // txt_DataBase
            // 
            this.txt_DataBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txt_DataBase.FormattingEnabled = true;
            this.txt_DataBase.Location = new System.Drawing.Point(60, 34);
            this.txt_DataBase.Name = "txt_DataBase";
            this.txt_DataBase.Size = new System.Drawing.Size(171, 20);
            this.txt_DataBase.TabIndex = 4;
            // 
            // btn_GetTableList
            // 
            this.btn_GetTableList.Location = new System.Drawing.Point(241, 33);
            this.btn_GetTableList.Name = "btn_GetTableList";
            this.btn_GetTableList.Size = new System.Drawing.Size(62, 23);
            this.btn_GetTableList.TabIndex = 5;
            this.btn_GetTableList.Text = "获取表";
            this.btn_GetTableList.UseVisualStyleBackColor = true;
            this.btn_GetTableList.Click += new System.EventHandler(this.btn_GetTableList_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txt_Server);
            this.panel1.Controls.Add(this.btn_GetTableList);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_DataBase);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txt_Pwd);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txt_User);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1371, 61);
            this.panel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txt_UsingList);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txt_ClassName);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txt_NameSpace);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btn_GenerateAll);
            this.panel2.Controls.Add(this.btn_GenerateDeleteCode);
            this.panel2.Controls.Add(this.btn_GenerateUpdateCode);
            this.panel2.Controls.Add(this.btn_GenerateDetailCode);
            this.panel2.Controls.Add(this.btn_CodeAdd);
            this.panel2.Controls.Add(this.btn_PreviewSearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 442);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1050, 74);
            this.panel2.TabIndex = 7;
            // 
            // btn_GenerateAll
            // 
            this.btn_GenerateAll.Location = new System.Drawing.Point(861, 6);
            this.btn_GenerateAll.Name = "btn_GenerateAll";
            this.btn_GenerateAll.Size = new System.Drawing.Size(93, 52);
            this.btn_GenerateAll.TabIndex = 19;
            this.btn_GenerateAll.Text = "生成全部代码";
            this.btn_GenerateAll.UseVisualStyleBackColor = true;
            this.btn_GenerateAll.Click += new System.EventHandler(this.btn_GenerateAll_Click);
            // 
            // btn_GenerateDeleteCode
            // 
            this.btn_GenerateDeleteCode.Location = new System.Drawing.Point(218, 6);
            this.btn_GenerateDeleteCode.Name = "btn_GenerateDeleteCode";
            this.btn_GenerateDeleteCode.Size = new System.Drawing.Size(93, 52);
            this.btn_GenerateDeleteCode.TabIndex = 18;
            this.btn_GenerateDeleteCode.Text = "生成删除";
            this.btn_GenerateDeleteCode.UseVisualStyleBackColor = true;
            this.btn_GenerateDeleteCode.Click += new System.EventHandler(this.btn_GenerateDeleteCode_Click);
            // 
            // btn_GenerateUpdateCode
            // 
            this.btn_GenerateUpdateCode.Location = new System.Drawing.Point(416, 6);
            this.btn_GenerateUpdateCode.Name = "btn_GenerateUpdateCode";
            this.btn_GenerateUpdateCode.Size = new System.Drawing.Size(93, 52);
            this.btn_GenerateUpdateCode.TabIndex = 17;
            this.btn_GenerateUpdateCode.Text = "生成更新";
            this.btn_GenerateUpdateCode.UseVisualStyleBackColor = true;
            this.btn_GenerateUpdateCode.Click += new System.EventHandler(this.btn_GenerateUpdateCode_Click);
            // 
            // btn_GenerateDetailCode
            // 
            this.btn_GenerateDetailCode.Location = new System.Drawing.Point(317, 6);
            this.btn_GenerateDetailCode.Name = "btn_GenerateDetailCode";
            this.btn_GenerateDetailCode.Size = new System.Drawing.Size(93, 52);
            this.btn_GenerateDetailCode.TabIndex = 16;
            this.btn_GenerateDetailCode.Text = "生成获得明细";
            this.btn_GenerateDetailCode.UseVisualStyleBackColor = true;
            this.btn_GenerateDetailCode.Click += new System.EventHandler(this.btn_GenerateDetailCode_Click);
            // 
            // btn_CodeAdd
            // 
            this.btn_CodeAdd.Location = new System.Drawing.Point(105, 6);
            this.btn_CodeAdd.Name = "btn_CodeAdd";
            this.btn_CodeAdd.Size = new System.Drawing.Size(93, 52);
            this.btn_CodeAdd.TabIndex = 15;
            this.btn_CodeAdd.Text = "生成新增";
            this.btn_CodeAdd.UseVisualStyleBackColor = true;
            this.btn_CodeAdd.Click += new System.EventHandler(this.btn_CodeAdd_Click);
            // 
            // btn_PreviewSearch
            // 
            this.btn_PreviewSearch.Location = new System.Drawing.Point(6, 6);
            this.btn_PreviewSearch.Name = "btn_PreviewSearch";
            this.btn_PreviewSearch.Size = new System.Drawing.Size(93, 52);
            this.btn_PreviewSearch.TabIndex = 15;
            this.btn_PreviewSearch.Text = "生成查询";
            this.btn_PreviewSearch.UseVisualStyleBackColor = true;
            this.btn_PreviewSearch.Click += new System.EventHandler(this.btn_PreviewSearch_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.data_TableList);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 61);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(315, 519);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择表";
            // 
            // data_TableList
            // 
            this.data_TableList.AllowUserToAddRows = false;
            this.data_TableList.AllowUserToDeleteRows = false;
            this.data_TableList.AllowUserToResizeRows = false;
            this.data_TableList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.data_TableList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewComboBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.data_TableList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.data_TableList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.data_TableList.Location = new System.Drawing.Point(3, 17);
            this.data_TableList.Name = "data_TableList";
            this.data_TableList.RowHeadersVisible = false;
            this.data_TableList.RowTemplate.Height = 23;
            this.data_TableList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.data_TableList.Size = new System.Drawing.Size(309, 499);
            this.data_TableList.TabIndex = 10;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.DataPropertyName = "ObjectType";
            this.dataGridViewComboBoxColumn1.HeaderText = "类型";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.ReadOnly = true;
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxColumn1.Width = 55;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ObjectName";
            this.dataGridViewTextBoxColumn1.HeaderText = "名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn2.HeaderText = "描述";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.data_Columns);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(315, 61);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1056, 519);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "表字段设置";
            // 
            // data_Columns
            // 
            this.data_Columns.AllowUserToAddRows = false;
            this.data_Columns.AllowUserToDeleteRows = false;
            this.data_Columns.AllowUserToResizeRows = false;
            this.data_Columns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.data_Columns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column13,
            this.Column8,
            this.Column6,
            this.Column7,
            this.Column12,
            this.Column14,
            this.Column9,
            this.Column11,
            this.Column10,
            this.Column15});
            this.data_Columns.ContextMenuStrip = this.contextMenuStrip1;
            this.data_Columns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.data_Columns.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.data_Columns.Location = new System.Drawing.Point(3, 17);
            this.data_Columns.Name = "data_Columns";
            this.data_Columns.RowHeadersVisible = false;
            this.data_Columns.RowTemplate.Height = 23;
            this.data_Columns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.data_Columns.Size = new System.Drawing.Size(1050, 425);
            this.data_Columns.TabIndex = 0;
            this.data_Columns.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.data_Columns_CellMouseDown);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ObjectName";
            this.Column1.HeaderText = "名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ColumnName";
            this.Column2.HeaderText = "列名";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "TypeName";
            this.Column3.HeaderText = "类型";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 60;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "MaxLength";
            this.Column4.HeaderText = "长度";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 55;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Description";
            this.Column5.HeaderText = "描述";
            this.Column5.Name = "Column5";
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "Flag_SelectList";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.NullValue = false;
            this.Column13.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column13.FalseValue = "N";
            this.Column13.HeaderText = "列表查询";
            this.Column13.Name = "Column13";
            this.Column13.TrueValue = "Y";
            this.Column13.Width = 60;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Flag_SearchListDefaultSort";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Column8.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Column8.HeaderText = "默认排序";
            this.Column8.Items.AddRange(new object[] {
            "",
            "降序",
            "升序"});
            this.Column8.Name = "Column8";
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column8.Width = 60;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "Flag_Create";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.NullValue = false;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column6.FalseValue = "N";
            this.Column6.HeaderText = "新增值字段";
            this.Column6.Name = "Column6";
            this.Column6.TrueValue = "Y";
            this.Column6.Width = 75;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "Flag_CreateValidate";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Column7.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column7.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Column7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Column7.HeaderText = "新增校验";
            this.Column7.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Column7.Name = "Column7";
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "Flag_Detail";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.NullValue = false;
            this.Column12.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column12.HeaderText = "获取明细字段";
            this.Column12.Name = "Column12";
            this.Column12.Width = 85;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "Flag_DetailKey";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle6.NullValue = false;
            this.Column14.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column14.HeaderText = "获取明细字段Key";
            this.Column14.Name = "Column14";
            this.Column14.Width = 110;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "Flag_Update";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.NullValue = false;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column9.FalseValue = "N";
            this.Column9.HeaderText = "更新值字段";
            this.Column9.Name = "Column9";
            this.Column9.TrueValue = "Y";
            this.Column9.Width = 85;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "Flag_UpdateValidate";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Column11.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column11.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Column11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Column11.HeaderText = "更新值校验";
            this.Column11.Name = "Column11";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "Flag_UpdateKey";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.NullValue = false;
            this.Column10.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column10.FalseValue = "N";
            this.Column10.HeaderText = "更新字段kEY";
            this.Column10.Name = "Column10";
            this.Column10.TrueValue = "Y";
            this.Column10.Width = 80;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "Flag_DeleteKey";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle10.NullValue = false;
            this.Column15.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column15.HeaderText = "删除主键";
            this.Column15.Name = "Column15";
            this.Column15.Width = 60;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(315, 61);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 519);
            this.splitter1.TabIndex = 12;
            this.splitter1.TabStop = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 580);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1371, 23);
            this.progressBar1.Step = 100;
            this.progressBar1.TabIndex = 5;
            this.progressBar1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(518, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "命名空间";
            // 
            // txt_NameSpace
            // 
            this.txt_NameSpace.Location = new System.Drawing.Point(577, 6);
            this.txt_NameSpace.Name = "txt_NameSpace";
            this.txt_NameSpace.Size = new System.Drawing.Size(130, 21);
            this.txt_NameSpace.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(542, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "类名";
            // 
            // txt_ClassName
            // 
            this.txt_ClassName.Location = new System.Drawing.Point(577, 33);
            this.txt_ClassName.Name = "txt_ClassName";
            this.txt_ClassName.Size = new System.Drawing.Size(130, 21);
            this.txt_ClassName.TabIndex = 23;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(711, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 24;
            this.label7.Text = "引用";
            // 
            // txt_UsingList
            // 
            this.txt_UsingList.Location = new System.Drawing.Point(746, 6);
            this.txt_UsingList.Multiline = true;
            this.txt_UsingList.Name = "txt_UsingList";
            this.txt_UsingList.Size = new System.Drawing.Size(109, 52);
            this.txt_UsingList.TabIndex = 25;
            this.txt_UsingList.WordWrap = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.选择ToolStripMenuItem,
            this.取消选择ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 选择ToolStripMenuItem
            // 
            this.选择ToolStripMenuItem.Name = "选择ToolStripMenuItem";
            this.选择ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.选择ToolStripMenuItem.Text = "选择";
            this.选择ToolStripMenuItem.Click += new System.EventHandler(this.选择ToolStripMenuItem_Click);
            // 
            // 取消选择ToolStripMenuItem
            // 
            this.取消选择ToolStripMenuItem.Name = "取消选择ToolStripMenuItem";
            this.取消选择ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.取消选择ToolStripMenuItem.Text = "取消选择";
            this.取消选择ToolStripMenuItem.Click += new System.EventHandler(this.取消选择ToolStripMenuItem_Click);
            // 
            // frmServerCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1371, 603);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressBar1);
            this.Name = "frmServerCode";
            this.Text = "Serer代码生成器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmModel_FormClosing);
            this.Load += new System.EventHandler(this.frmServerCode_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.data_TableList)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.data_Columns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
