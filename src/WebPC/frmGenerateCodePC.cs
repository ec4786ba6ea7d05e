using System.Windows.Forms;
namespace PRIRATIX.CodeGenerate.WebPC
{
    public class frmGenerateCodePC : Form { }
}
