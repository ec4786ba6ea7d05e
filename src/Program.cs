/*
 * Starts the program: registers the stored connections and opens the main window.
 */
using System;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            DatabaseFactory.DBs = new DBConfig();
            Application.Run(new frmMain());
        }
    }
}
