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
            Application.Run(new TorteRa(args));
        }
    }
}
