/*
 * Starts the application on an STA thread with visual styles and runs the migration form until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace MigrationUtil
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MigrationUtil());
        }
    }
}
