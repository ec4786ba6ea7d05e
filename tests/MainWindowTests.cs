/*
 * The main window: each button opens its tool as one maximised MDI child, a second click brings
 * the open one forward, and after it closes the next click builds a new one.
 */
using PRIRATIX.CodeGenerate.Servers;
using PRIRATIX.CodeGenerate.WebPC;
using PRIRATIX.CodeGenerate.WebPC.Select;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRIRATIX.CodeGenerate.Tests
{
    public class MainWindowTests
    {
        [Theory]
        [InlineData("btn_Server", typeof(frmServerCode))]
        [InlineData("btn_WebPC", typeof(frmGenerateCodePC))]
        [InlineData("btn_PCSelectData", typeof(frmPCSelectData))]
        public void EachButtonOpensItsToolOnce(string button, Type tool)
        {
            FormDriver.ForgetConnection();
            using (var main = new frmMain())
            {
                main.Show();
                var click = (Button)main.Controls.Find(button, true).Single();
                click.PerformClick();
                Form first = main.MdiChildren.Single();
                Assert.IsType(tool, first);
                Assert.Equal(FormWindowState.Maximized, first.WindowState);

                click.PerformClick();
                Assert.Same(first, main.MdiChildren.Single());

                first.Close();
                click.PerformClick();
                Form second = main.MdiChildren.Single();
                Assert.IsType(tool, second);
                Assert.NotSame(first, second);
            }
        }
    }
}
