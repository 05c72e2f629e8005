/*
 * Runs the application by showing a FormDatabase as a modal dialog.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication4
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            new FormDatabase().ShowDialog();
        }
    }
}
