/*
 * Starts the Windows Forms program, setting visual styles and text rendering before showing the
 * Principal form until it closes.
 */
using System;
using System.Windows.Forms;

namespace SyraVik
{
    public class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Principal());
        }
    }
}
