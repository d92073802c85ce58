using System;
using System.Windows.Forms;

namespace TorteRa
{
    /// <summary>
    /// Runs the monitor form with the command line that the plug-in helper passes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new TorteRa(args));
            }
            catch (ObjectDisposedException)
            {
                // Under Mono the form that Load closed with Application.Exit (a launch without
                // arguments) cannot be shown afterwards: the program has already ended.
            }
        }
    }
}
