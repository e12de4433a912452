/*
 * Enables visual styles, then runs the main screen's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace EPPgui
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new EPPguiMainScreen());
        }
    }
}
