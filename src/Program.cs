/*
 * Starts the Windows Forms application on an STA thread, with the viewer form as its main window.
 */
using System;
using System.Windows.Forms;
using BingDesktopChanger.Forms;

namespace BingDesktopChanger
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmViewer());
        }
    }
}
