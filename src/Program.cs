/*
 * The start: loads the phrases of the system language, checks the current user's rights and runs
 * the installer window. Given a folder as its first argument, the window installs there from the
 * command line as soon as it is shown, and the program ends when Install closes it.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;

namespace setup
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            MainForm form = new MainForm();
            form._lang = new Lang(true);
            form._hasAdministrativeRight = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            if (args.Length > 0)
                form.Shown += delegate { form.Install(args[0], true); };

            Application.Run(form);
        }
    }
}
