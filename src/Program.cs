using System;
using System.Windows.Forms;
using InterProcess;

namespace MelneRel
{
    static class Program
    {
        /// The program takes the whole command line (the exe path at [0]); a second instance hands it to the first and ends.
        [STAThread]
        static void Main()
        {
            string[] lArguments = Environment.GetCommandLineArgs();
            if (InterProcessMessaging.AlreadyExists)
            {
                InterProcessMessaging.NotifyExistingInstance(lArguments);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(lArguments));
        }
    }
}
