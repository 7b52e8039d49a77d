/*
 * Runs the editor; if it throws, appends the time and message to log.txt beside the executable,
 * shows the fatal-error dialog and starts a new editor.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace RennoRio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new EditingForm());
            }
            catch (Exception e)
            {
                try
                {
                    TextWriter tw = new StreamWriter(Path.Combine(Application.StartupPath, "log.txt"), true);
                    tw.Write(DateTime.Now.ToString() + " - " + e.Message + '\n' + '\r') ;
                    tw.Close();
                }
                catch
                {
                    Application.Exit();
                    return;
                }

                Application.Run(new DialogBox(DialogBox.DialogType.Fatel));
                // This second run is outside the try, so an exception here is not caught in Main.
                Application.Run(new EditingForm());
                
            }
        }
    }
}
