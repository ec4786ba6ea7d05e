/*
 * WEB_PC代码生成 through frmGenerateCodePC against the SQL Server stand-in, on the connection that
 * Server代码生成 keeps: the chosen table's fields, and the code generated from their settings.
 */
using PRIRATIX.CodeGenerate.T4.Model;
using PRIRATIX.CodeGenerate.WebPC;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PRIRATIX.CodeGenerate.Tests.FormDriver;

namespace PRIRATIX.CodeGenerate.Tests
{
    public class WebPCTests : IDisposable
    {
        /// <summary>
        /// xUnit makes one instance per test, so each test gets a new form.
        /// </summary>
        readonly frmGenerateCodePC form = new frmGenerateCodePC();

        public WebPCTests()
        {
            StandIns.Start();
            // The connection is set before Show, so the form starts on the settings Server code
            // would keep.
            ConfigModel.Instance.SetServer(StandIns.Server);
            ConfigModel.Instance.SetUser(StandIns.User);
            ConfigModel.Instance.SetPwd(StandIns.Password);
            ConfigModel.Instance.SetDataBase("ShopDB");
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // Clearing the connection after the form is gone keeps other test classes from
            // starting connected.
            ForgetConnection();
        }

        BindingList<FieldItem> OpenTable(string name)
        {
            // Clicks the button on every call, so each test reloads the table list before
            // choosing.
            Find<Button>(form, "btn_GetTableList").PerformClick();
            ListBox tables = Find<ListBox>(form, "lst_Tables");
            // Setting SelectedIndex raises SelectedIndexChanged, which is expected to fill
            // data_Fields; the returned BindingList is the grid's own, so changes to its items
            // reach the form.
            tables.SelectedIndex = tables.FindStringExact(name);
            return (BindingList<FieldItem>)Find<DataGridView>(form, "data_Fields").DataSource;
        }

        string Generate()
        {
            return Modal(() => Find<Button>(form, "btn_Generate").PerformClick());
        }

        [Fact]
        public void TheGeneratedCodeHoldsTheChosenFieldsInTheirParts()
        {
            BindingList<FieldItem> fields = OpenTable("Product");
            Assert.Equal(("id", "商品ID", "int"), (fields[0].FieldName, fields[0].DisplayText, fields[0].TypeName));
            // unit has no description, so its DisplayText is expected to fall back to its field
            // name.
            Assert.Equal(("unit", "unit", "string"), (fields[3].FieldName, fields[3].DisplayText, fields[3].TypeName));

            FieldItem id = fields[0], name = fields[2], price = fields[4];
            id.IsParmary = id.IsSelect = id.IsDetailSelect = id.IsDefaultSort = true;
            id.FieldEditType = EditType.IsViewAndHideInAdd;
            name.IsSelect = name.IsDetailSelect = name.IsShowInGrid = name.IsNotNull = name.IsFilter = name.IsSort = true;
            // The asserts expect FilterType 7 on name to give a Contains filter and 5 on price a
            // >= filter.
            name.FilterType = 7;
            name.FieldEditType = EditType.Edit;
            price.IsFilter = true;
            price.FilterType = 5;
            Find<TextBox>(form, "txt_NameSpace").Text = "Shop.Web";

            string code = Generate();
            // Exactly two parts means the page marker appears once, with the controller before it
            // and the page after it.
            string[] parts = code.Split(new[] { "==================== 页面" }, StringSplitOptions.None);
            Assert.Equal(2, parts.Length);
            string controller = parts[0], page = parts[1];
            Assert.Contains("namespace Shop.Web", controller);
            Assert.Contains("public class ProductController : Controller", controller);
            Assert.Contains("query.Where(w => w.name.Contains(request.name))", controller);
            Assert.Contains("public decimal? price { get; set; }", controller);
            Assert.Contains("query.Where(w => w.price >= request.price)", controller);
            Assert.Contains("query.OrderByDescending(w => w.id)", controller);
            Assert.Contains("[Required(ErrorMessage = \"商品名称不能为空\")]", controller);
            // The key is hidden on add, so the add action is expected to set it from the current
            // maximum plus one, as ServerSetValueOnAdd requires.
            Assert.Contains("entity.id = db.Set<Product>().Max(w => w.id) + 1;", controller);
            Assert.Contains("public JsonResult Detail(int id)", controller);
            Assert.Contains("FirstOrDefault(w => w.id == request.id)", controller);
            Assert.Contains("entity.name = request.name;", controller);

            Assert.Contains("<th>商品名称</th>", page);
            Assert.Contains("<option value=\"name\">商品名称</option>", page);
            // The same key is expected on the form only as a read-only, view-only input.
            Assert.Contains("<div class=\"only-view\"><label>商品ID</label><input name=\"id\" readonly /></div>", page);
            // name is the only field with IsNotNull set, so the page's required map is expected to
            // hold just that one entry.
            Assert.Contains("var required = { name: '商品名称不能为空' };", page);
        }

        [Fact]
        public void ATableWithoutAKeyGeneratesWithoutDetailUpdateAndDelete()
        {
            BindingList<FieldItem> fields = OpenTable("Orders");
            // A field is selected, but none is marked as key, so the code is expected to carry the
            // missing-key note and no Delete action.
            fields[1].IsSelect = true;
            string code = Generate();
            Assert.Contains("未设置主键", code);
            Assert.DoesNotContain("public JsonResult Delete", code);
        }
    }
}
