/*
 * Starts the application by running a Form1 window's message loop on the calling thread until that
 * form closes.
 */
using System;
using System.Windows.Forms;

namespace SingleScanMon_managed
{
    static class Program
    {
        #region Methods

        [MTAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }

        #endregion
    }
}
