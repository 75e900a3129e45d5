/*
 * Starts the application by running form fName on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace testmultitermitf
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new fName());
        }
    }
}
