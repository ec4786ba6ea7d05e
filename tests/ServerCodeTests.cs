/*
 * Server代码生成 through frmServerCode as the program opens it, against the SQL Server stand-in:
 * connecting, the table list, the columns, the flags set in the grid deciding each generated part,
 * and the settings kept between tables and between runs.
 */
using PRIRATIX.CodeGenerate.Servers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PRIRATIX.CodeGenerate.Tests.FormDriver;

namespace PRIRATIX.CodeGenerate.Tests
{
    public class ServerCodeTests : IDisposable
    {
        /// <summary>
        /// The form keeps its settings in config.json in this folder, as the last test reads back.
        /// </summary>
        static readonly string CacheFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cache");
        readonly frmServerCode form;

        public ServerCodeTests()
        {
            StandIns.Start();
            // Deleting the folder and the kept connection before the form is built makes each test
            // start unconnected, with no saved table settings.
            if (Directory.Exists(CacheFolder)) Directory.Delete(CacheFolder, true);
            ForgetConnection();
            form = new frmServerCode();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Despite its name, txt_DataBase is a ComboBox whose DataSource holds the database list.
        /// </summary>
        ComboBox DataBase => Find<ComboBox>(form, "txt_DataBase");
        DataGridView Tables => Find<DataGridView>(form, "data_TableList");
        DataGridView Columns => Find<DataGridView>(form, "data_Columns");
        /// <summary>
        /// Set writes to grid cells, while the asserts read these bound items, so a cell change is
        /// expected to reach the list.
        /// </summary>
        List<frmServerCode.ColumnItem> ColumnItems => (List<frmServerCode.ColumnItem>)Columns.DataSource;

        void Connect(string password = StandIns.Password)
        {
            Find<TextBox>(form, "txt_Server").Text = StandIns.Server;
            Find<TextBox>(form, "txt_User").Text = StandIns.User;
            Find<TextBox>(form, "txt_Pwd").Text = password;
            // Filling the boxes raises no Validated event, so the handler that connects is called
            // directly.
            Call(form, "txt_Server_Validated", null, EventArgs.Empty);
        }

        void OpenTable(string name)
        {
            // Connects and lists tables only on the first call; later calls reuse the list and
            // just switch the table.
            if (Tables.DataSource == null)
            {
                Connect();
                DataBase.Text = "ShopDB";
                Find<Button>(form, "btn_GetTableList").PerformClick();
            }
            // Single throws when the name is missing or listed twice; cell 1 holds the object
            // name.
            DataGridViewRow row = Tables.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == name);
            Tables.CurrentCell = row.Cells[1];
            // Setting CurrentCell alone does not raise CellClick, which is what loads the table's
            // columns.
            Call(form, "data_TableList_CellClick", Tables, new DataGridViewCellEventArgs(1, row.Index));
        }

        /// <summary>Commits a value into a column's cell as the grid does when the user leaves it.</summary>
        void Set(string column, string gridColumn, object shown)
        {
            // Rows are found by the column name in Column2.
            DataGridViewCell cell = Columns.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Column2"].Value == column).Cells[gridColumn];
            // ParseFormattedValue turns the shown value, such as true or "降序", into the cell's
            // stored value with the cell's style, as an edit commit does.
            cell.Value = cell.ParseFormattedValue(shown, cell.InheritedStyle, null, null);
        }

        [Fact]
        public void ConnectingListsTheUserDatabases()
        {
            Connect();
            // Only HRDB and ShopDB are expected, in that order.
            Assert.Equal(new[] { "HRDB", "ShopDB" }, ((DataTable)DataBase.DataSource).Rows.Cast<DataRow>().Select(r => r["name"]));
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndEmptiesTheList()
        {
            Connect();
            // Connecting once first fills the list, so the later null DataSource shows that a
            // refused login empties it.
            Assert.Equal("账号或密码不正确！", Modal(() => Connect("wrong")));
            Assert.Null(DataBase.DataSource);
        }

        [Fact]
        public void GetTableListAsksForADatabaseThenListsTablesAndViews()
        {
            // Before any connection the button only shows this message.
            Assert.Equal("请选择数据库！", Modal(() => Find<Button>(form, "btn_GetTableList").PerformClick()));

            OpenTable("Product");
            var rows = ((DataTable)Tables.DataSource).Rows.Cast<DataRow>();
            // Tables (U) are expected before the view (V), each group in name order.
            Assert.Equal(new[] { "U Orders", "U Product", "U ProductCategory", "V v_ProductSale" }, rows.Select(r => r["ObjectType"] + " " + r["ObjectName"]));
            Assert.Equal("商品", rows.Single(r => (string)r["ObjectName"] == "Product")["Description"]);
            // The first cell shows the U and V codes as the words for table and view.
            Assert.Equal(new[] { "表", "表", "表", "视图" }, Tables.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue));
        }

        [Fact]
        public void AuditColumnsGetTheirDescriptionsAndOnlyTheFourNamedOnesTheirFlags()
        {
            OpenTable("Product");
            // Each of Product's 16 columns becomes one item.
            Assert.Equal(16, ColumnItems.Count);
            Assert.Equal("商品ID", ColumnItems[0].Description);
            Assert.Equal("int", ColumnItems[0].TypeName);
            frmServerCode.ColumnItem createTime = ColumnItems.Single(c => c.ColumnName == "createTime");
            Assert.Equal(("创建时间", "Y", "Y"), (createTime.Description, createTime.Flag_SelectList, createTime.Flag_Detail));
            // The Y in Flag_SelectList is expected to show as a checked Column13 box.
            Assert.Equal(true, Columns.Rows[ColumnItems.IndexOf(createTime)].Cells["Column13"].FormattedValue);

            OpenTable("Orders");
            frmServerCode.ColumnItem createUser = ColumnItems.Single(c => c.ColumnName == "createUser");
            // createUser gets a description but keeps N, and createUserAccount gets only its
            // description, unlike createTime.
            Assert.Equal(("创建人", "N"), (createUser.Description, createUser.Flag_SelectList));
            Assert.Equal("创建人账号", ColumnItems.Single(c => c.ColumnName == "createUserAccount").Description);
        }

        [Fact]
        public void FlagsSetInTheGridDecideTheFieldsAndKeysOfEachPart()
        {
            OpenTable("Product");
            // Column13 列表查询, Column8 默认排序, Column6/7 新增值字段/校验, Column12/14 明细字段/Key,
            // Column9/11/10 更新值字段/校验/Key, Column15 删除主键.
            Set("price", "Column13", true);
            // With id unflagged for the list, the search code is expected to carry price and the
            // already flagged createTime but not id.
            Set("id", "Column8", "降序");
            Set("id", "Column6", true);
            Set("id", "Column7", "不能为空");
            Set("name", "Column6", true);
            Set("name", "Column12", true);
            Set("id", "Column14", true);
            Set("name", "Column9", true);
            Set("name", "Column11", "不能为空");
            Set("id", "Column10", true);
            Set("id", "Column15", true);

            string search = form.GenerateSearchCode();
            Assert.Contains("public decimal price { get; set; }", search);
            Assert.Contains("public DateTime createTime { get; set; }", search);
            Assert.DoesNotContain("public int id", search);
            Assert.Contains("OrderByDescending(w => w.id)", search);

            string create = form.GenerateCreateCode();
            // Replace swaps in Environment.NewLine, so the expected attribute and property match
            // line endings on any platform.
            Assert.Contains("[Required(ErrorMessage = \"商品ID不能为空\")]\r\n            public int id { get; set; }".Replace("\r\n", Environment.NewLine), create);
            Assert.Contains("public string name { get; set; }", create);
            // name is an add field but has no Column7 rule, so no message for it appears in
            // create.
            Assert.DoesNotContain("商品名称不能为空", create);

            string detail = form.GenerateDetailCode();
            Assert.Contains("GetProductDetail(int id)", detail);
            Assert.Contains("name = w.name,", detail);

            string update = form.GenerateUpdateCode();
            Assert.Contains("FirstOrDefault(w => w.id == request.id)", update);
            Assert.Contains("entity.name = request.name;", update);
            Assert.Contains("商品名称不能为空", update);

            Assert.Contains("DeleteProduct(int id)", form.GenerateDeleteCode());

            OpenTable("Orders");
            Set("rowVersion", "Column13", true);
            // After the switch, rowVersion on Orders is expected to map to byte[].
            Assert.Contains("public byte[] rowVersion { get; set; }", form.GenerateSearchCode());
        }

        [Fact]
        public void GenerateAllJoinsTheFivePartsIntoTheClassAndKeepsTheSettings()
        {
            OpenTable("Product");
            Set("id", "Column15", true);
            Find<TextBox>(form, "txt_NameSpace").Text = "Shop.Api";
            Find<TextBox>(form, "txt_ClassName").Text = "ProductController";
            // One using comes with its keyword and one without; both are expected once each, with
            // one "using" prefix and a semicolon.
            Find<TextBox>(form, "txt_UsingList").Text = "using System.Linq;\r\nSystem.Web.Http";

            string code = Modal(() => Find<Button>(form, "btn_GenerateAll").PerformClick());
            Assert.Contains("using System.Linq;", code);
            Assert.DoesNotContain("using using", code);
            Assert.Contains("using System.Web.Http;", code);
            Assert.Contains("namespace Shop.Api", code);
            Assert.Contains("public class ProductController : ApiController", code);
            int[] parts = new[] { "#region 查询Product列表", "#region 新增Product", "#region 获取Product明细", "#region 更新Product", "#region 删除Product" }.Select(part => code.IndexOf(part)).ToArray();
            // parts[0] > 0 plus strictly rising positions proves all five regions exist in order,
            // since a missing one gives -1 and breaks the rise; code is the failure message.
            Assert.True(parts[0] > 0 && parts.Zip(parts.Skip(1), (a, b) => a < b).All(x => x), code);
            Assert.Contains("DeleteProduct(int id)", code);

            // Another table without settings of its own takes the shared namespace and usings and
            // keeps the class name; the first table gets its flags and class settings back.
            OpenTable("Orders");
            Assert.Equal(("Shop.Api", "ProductController"), (Find<TextBox>(form, "txt_NameSpace").Text, Find<TextBox>(form, "txt_ClassName").Text));
            // Clearing the class name on Orders, then finding ProductController again on Product,
            // shows the class name is kept per table.
            Find<TextBox>(form, "txt_ClassName").Text = "";
            OpenTable("Product");
            Assert.Equal("Y", ColumnItems.Single(c => c.ColumnName == "id").Flag_DeleteKey);
            Assert.Equal("ProductController", Find<TextBox>(form, "txt_ClassName").Text);
        }

        [Fact]
        public void TheMenuSetsAndClearsTheRightClickedCheckBoxColumnOnSelectedRows()
        {
            OpenTable("Product");
            int create = Columns.Columns["Column6"].Index;
            Columns.CurrentCell = Columns.Rows[2].Cells[create];
            foreach (DataGridViewRow row in Columns.Rows) row.Selected = row.Index == 2 || row.Index == 3;
            // Right-clicking Column6 on row 2 with rows 2 and 3 selected picks the column that the
            // menu acts on.
            Call(form, "data_Columns_CellMouseDown", Columns, new DataGridViewCellMouseEventArgs(create, 2, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Columns.ContextMenuStrip.Items[0].PerformClick();
            // The first menu item sets only the selected rows, so rows 0 to 4 read N, N, Y, Y, N.
            Assert.Equal(new[] { "N", "N", "Y", "Y", "N" }, ColumnItems.Take(5).Select(c => c.Flag_Create));
            Columns.ContextMenuStrip.Items[1].PerformClick();
            // The second item clears rows 2 and 3, and the others were already N, so every item
            // ends with N.
            Assert.All(ColumnItems, c => Assert.Equal("N", c.Flag_Create));

            Call(form, "data_Columns_CellMouseDown", Columns, new DataGridViewCellMouseEventArgs(1, 2, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            var opening = new System.ComponentModel.CancelEventArgs();
            // After a right-click on column 1, which is not a checkbox column, the menu is
            // expected to cancel its opening.
            Call(form, "contextMenuStrip1_Opening", null, opening);
            Assert.True(opening.Cancel);
        }

        [Fact]
        public void ConnectionSettingsComeBackWhenTheFormOpensAgain()
        {
            OpenTable("Product");
            // Closing the form is expected to write config.json with the server used.
            form.Close();
            Assert.Contains("\"Server\":\"" + StandIns.Server + "\"", File.ReadAllText(Path.Combine(CacheFolder, "config.json")));
            using (var again = new frmServerCode())
            {
                again.Show();
                // A new form is expected to fill server, user, password and the last database from
                // that file.
                Assert.Equal((StandIns.Server, StandIns.User, StandIns.Password, "ShopDB"),
                    (Find<TextBox>(again, "txt_Server").Text, Find<TextBox>(again, "txt_User").Text, Find<TextBox>(again, "txt_Pwd").Text, Find<ComboBox>(again, "txt_DataBase").Text));
            }
        }
    }
}
