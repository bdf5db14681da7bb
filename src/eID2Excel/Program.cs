/*
 * Starts the program by running mainForm on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace eID2Excel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new mainForm());
        }
    }
}
