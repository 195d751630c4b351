/*
 * Entry point that enables visual styles and GDI text rendering for controls, then runs Form1's
 * message loop until the form closes.
 */
using System;
using System.Windows.Forms;
using Vellelio.Libs;

namespace Vellelio
{
    static class Program
    {
        /// <summary>
        /// Hlavný bod vstupu pre aplikáciu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
           

            Application.Run(new Form1());
        }
        

    }
}
