/*
 * Entry point: it starts the Windows Forms application and disposes it after Start returns.
 */
using System;

namespace lit.Win
{
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment for dialogs, the clipboard and
        /// COM-based controls.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (var application = new litWindowsFormsApplication())
            {
                application.Start();
            }
        }
    }
}
