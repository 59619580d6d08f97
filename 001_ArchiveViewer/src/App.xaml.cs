/*
 * Registers a handler at startup so that the full text of any unhandled exception appears in a
 * message box.
 */
using System;
using System.Windows;

namespace ArchiveViewer
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // This is registered before base startup, so it is in place before the main window is
            // built.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            base.OnStartup(e);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show(e.ExceptionObject.ToString(), "Error Occured");
        }
    }
}
