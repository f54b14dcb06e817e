/*
 * Runs the main form in a Windows Forms message loop.
 */
using System;
using System.Windows.Forms;

namespace MelreFen
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Frm_Main());
        }
    }
}
