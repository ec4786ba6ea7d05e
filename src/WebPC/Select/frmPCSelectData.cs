using System.Windows.Forms;
namespace PRIRATIX.CodeGenerate.WebPC.Select
{
    public class frmPCSelectData : Form { }
}
