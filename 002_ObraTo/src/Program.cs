/*
 * Starts the main form only if no other process holds a named mutex built from the assembly's
 * GUID; otherwise it shows an error box and exits.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ObraTo
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Reads the assembly's GuidAttribute; indexing [0] throws if the attribute is missing.
            var applicationGuid =
                ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), true)[0])
                .Value;

            // The Global\ prefix shares the name across all sessions on the machine, so the
            // single-instance check applies machine-wide.
            using (var mutex = new Mutex(false, $@"Global\{applicationGuid}"))
            {
                // A zero timeout tests for ownership without waiting. The mutex is held while
                // Run's message loop lasts and is released when the using block disposes it.
                if (!mutex.WaitOne(0, false))
                {
                    _ = MessageBox.Show(
                        "Another instance of this application is already running",
                        "JaldaLin Archive Utility",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return;
                }

                Application.Run(new MainForm());
            }
        }
    }
}
