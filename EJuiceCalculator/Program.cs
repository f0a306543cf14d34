/*
 * Starts the WinForms application on MainForm. If an exception escapes the message loop, it writes
 * the exception text to a time-stamped file in the temp folder, shows the user that path and
 * rethrows.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace EJuiceCalculator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new MainForm());
            }
            catch (Exception e)
            {
                try
                {
                    string theTempFileName = System.IO.Path.GetTempPath() + @"\JuiceCalculatorCrash-" + DateTime.Now.ToString("MMddyyyy_hhmmss") + ".txt";
                    File.WriteAllText(theTempFileName, e.ToString());
                    MessageBox.Show("An exception was thrown and a file capturing some information was created.\nPlease send the file located at '" + theTempFileName + "' to crashreports@support.example");
                }
                catch
                {
                    // If writing the file or showing the message fails, the original exception is
                    // rethrown rather than the logging failure.
                    throw e;
                }
                // After a successful report the original exception is still rethrown, so the
                // process ends on it.
                throw;
            }
        }
    }
}
