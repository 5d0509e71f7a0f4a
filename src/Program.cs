/*
 * Starts the application on an STA thread with regionForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace 分形2005
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new regionForm());
        }
    }
}
