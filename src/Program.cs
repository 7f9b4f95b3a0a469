/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs the
 * Mif_Maker form until it closes.
 */
using System;
using System.Windows.Forms;
namespace Mif_Maker
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Mif_Maker());
        }
    }
}
