/*
 * PC_Select代码生成 against the API document stand-in: ComboxAPI's endpoint list and filter, and
 * frmPCSelectData generating a select page for one endpoint.
 */
using PRIRATIX.CodeGenerate.WebPC.Select;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PRIRATIX.CodeGenerate.Tests.FormDriver;

namespace PRIRATIX.CodeGenerate.Tests
{
    public class PCSelectTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets a fresh form,
        /// and Dispose releases it.
        /// </summary>
        readonly frmPCSelectData form = new frmPCSelectData();

        public PCSelectTests()
        {
            // Start runs the servers only on its first call, and the host entered below must
            // answer before the form asks it.
            StandIns.Start();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Looks the combo up again on each use instead of caching it.
        /// </summary>
        ComboxAPI Endpoints => Find<ComboxAPI>(form, "cmb_API");

        void EnterHost(string host)
        {
            Find<TextBox>(form, "txt_Host").Text = host;
            // Setting Text raises no Validated event without a focus change, so the handler is
            // called directly with a null sender.
            Call(form, "txt_Host_Validated", null, EventArgs.Empty);
        }

        [Fact]
        public void TheHostLoadsTheEndpointsAndTypedTextNarrowsThem()
        {
            EnterHost(StandIns.ApiHost);
            Assert.Equal(4, Endpoints.APIDatas.Count);
            Assert.Contains("/api/Product/GetProductList", Endpoints.APIDatas);

            Endpoints.Text = "Product";
            // TextUpdate fires only on typing, so the protected OnTextUpdate is called by
            // reflection; "Product" is expected to leave the two Product endpoints in their listed
            // order.
            Call(Endpoints, "OnTextUpdate", EventArgs.Empty);
            Assert.Equal(new[] { "/api/Product/GetProductList", "/api/Product/GetProductDetail" }, Endpoints.Items.Cast<string>());

            // An empty host is expected to clear the endpoint list, not keep the last one loaded.
            Endpoints.Host = "";
            Assert.Empty(Endpoints.APIDatas);
        }

        [Fact]
        public void GeneratingMakesASelectPageOfTheEndpointOrShowsTheServersMessage()
        {
            EnterHost(StandIns.ApiHost);
            Endpoints.Text = "/api/Product/GetProductList";
            // Modal returns the preview's text and closes it, so the asserts below read the
            // generated page.
            string page = Modal(() => Find<Button>(form, "btn_Generate").PerformClick());
            Assert.Contains("<label>关键字</label><input name=\"keyword\" />", page);
            Assert.Contains("var columns = ['id', 'name', 'price', 'category.id', 'category.name'];", page);
            Assert.Contains("<th>分类名称</th>", page);
            Assert.Contains("fetch('/api/Product/GetProductList?' + query)", page);
            Assert.Contains("rows = result.data.rows || [];", page);

            Endpoints.Text = "/api/Product/GetProductDetail";
            // A detail endpoint is expected to wrap its single data object as the only row.
            Assert.Contains("rows = [result.data];", Modal(() => Find<Button>(form, "btn_Generate").PerformClick()));

            Endpoints.Text = "/api/Nope";
            // An unknown endpoint opens a message box instead, and Modal then returns that box's
            // text.
            Assert.Equal("未找到接口：/api/Nope", Modal(() => Find<Button>(form, "btn_Generate").PerformClick()));
        }
    }
}
