/*
 * Turns on visual styles and default text rendering, then runs frmMain as the main window until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Product_Info_Checker {
    static class Program {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
