/*
 * Starts the Windows Forms message loop on an STA thread around the main window, Form1.
 */
using System;
using System.Windows.Forms;

namespace CalviTo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
