/*
 * Shows the form only when the process runs in the Administrators role; otherwise it relaunches
 * its own executable through the shell and this instance ends without a window.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;

namespace Strartup_Add
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            WindowsIdentity Identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal Principal = new WindowsPrincipal(Identity);
            bool runAsAdmin = Principal.IsInRole(WindowsBuiltInRole.Administrator);
            if (!runAsAdmin)
            {
                ProcessStartInfo processInfo = new ProcessStartInfo();
                processInfo.UseShellExecute = true;
                processInfo.FileName =Application.ExecutablePath;
                // The runas verb asks Windows to start the copy elevated; if that is refused,
                // Process.Start throws and Main returns.
                processInfo.Verb = "runas";
                try
                {
                    Process.Start(processInfo);
                }
                catch
                {
                    Application.Exit();
                }
            }
            else
            {
                Application.Run(new FormUI());
            }
        }
    }
}
