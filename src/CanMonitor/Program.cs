/*
 * Runs CanMonitor's Form1 as the main window on a multithreaded-apartment thread.
 */
using System;
using System.Windows.Forms;

namespace CanMonitor
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
