using System;
using System.Windows.Forms;

namespace PBQ
{
    static class Program
    {
        /// <summary>
        /// The trial check runs before the form: once it has ended, Run returns at once.
        /// </summary>
        [STAThread]
        static void Main()
        {
            MainForm mainForm = new MainForm();
            mainForm.Trial();
            Application.Run(mainForm);
        }
    }
}
