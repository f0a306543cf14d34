// Stand-in for the program's installer (Setup.exe / PortableSetup.exe), which can't be had here. The
// download-site stand-in serves it gzip-compressed (Setup.gz, PortableSetup.gz in
// stubs/StarterKitSite/site); AutoUpdater unpacks it into the temp folder and starts it when the
// calculator closes, with /v"INSTALLDIR=\"<program folder>\"". It installs nothing: it writes
// the folder it was asked to install into to Setup.log in that temp folder (JuiceCalculator).
using System;
using System.IO;

namespace UpdateSetup
{
    public static class Setup
    {
        public static void Main(string[] args)
        {
            string installDir = "";
            string allArgs = string.Join(" ", args);
            int start = allArgs.IndexOf("INSTALLDIR=", StringComparison.OrdinalIgnoreCase);
            if (start >= 0)
                installDir = allArgs.Substring(start + "INSTALLDIR=".Length).Trim('"', '\\', ' ');

            string logFile = Path.Combine(Path.GetTempPath(), "JuiceCalculator", "Setup.log");
            File.AppendAllText(logFile, DateTime.Now + " setup stand-in started, install folder: " + installDir + Environment.NewLine);
            Console.WriteLine("Setup stand-in: would install into " + installDir);
        }
    }
}
