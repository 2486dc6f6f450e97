/*
 * Runs the Windows Forms message loop with FormMain as main window.
 */
using System;
using System.Windows.Forms;

namespace WhiteNoise
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
