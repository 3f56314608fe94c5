/*
 * Starts the Windows Forms application with visual styles enabled and runs the main form, passing
 * it the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace SeleniumForm
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm.MainForm(args));
        }
    }
}
