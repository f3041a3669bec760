/*
 * Starts the Windows Forms app: it routes unhandled UI-thread exceptions to a
 * ThreadExceptionHandler, sets up visual styles and text rendering, then runs Form1 as the main
 * window.
 */
using System;
using System.Windows.Forms;

namespace FrontEndV1_4
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ThreadExceptionHandler handler = new ThreadExceptionHandler();
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(handler.Application_ThreadException);
            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes before Form1 is
            // constructed.
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 frm = new Form1();
                      
            Application.Run(frm);
        }
    }
}
