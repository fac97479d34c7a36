using System;
using System.Windows.Forms;
using QPVpLib;

namespace ITA
{
    internal static class Program
    {
        /// <summary>
        /// The ITA application's main entry point.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The form is built before Run so its VP_Status can be inspected first.
            FrmMain main = new FrmMain();
            // If VP frame work is successfully loaded
            if (main.VP_Status == QPSdk.VP_STATUS.VP_NO_ERR) {
                Application.Run(main);
            }
            else { // VP Framework failed to load
                // Only the framework load status is checked here; on failure the form is never
                // shown and Main returns, ending the process.
                MessageBox.Show(
                    "Application unable to continue and will exit",
                    "VersaPHY Framework Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
    }
}
