// Stand-in for the program's download site, which can't be had here: serves the files of one folder
// over HTTP on 127.0.0.1 (GET /<file name>). Point the program at it with the environment variable
// EJUICE_DOWNLOAD_SITE=http://127.0.0.1:<port>/ (read where AutoUpdater forms the site address).
// Run: mono StarterKitSite.exe [folder] [port]   (default: the site folder beside it, port 8765)
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace StarterKitSite
{
    public class Site : IDisposable
    {
        private readonly HttpListener Listener = new HttpListener();
        private readonly string Folder;

        public string Address { get; private set; }

        public Site(string folder, int port)
        {
            Folder = Path.GetFullPath(folder);
            Address = "http://127.0.0.1:" + port + "/";
            Listener.Prefixes.Add(Address);
            Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext theContext;
                try
                {
                    theContext = Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string theFile = Path.Combine(Folder, Path.GetFileName(Uri.UnescapeDataString(theContext.Request.Url.AbsolutePath)));
                using (HttpListenerResponse theResponse = theContext.Response)
                {
                    if (!File.Exists(theFile))
                    {
                        theResponse.StatusCode = 404;
                        continue;
                    }
                    byte[] theBytes = File.ReadAllBytes(theFile);
                    theResponse.ContentType = "application/octet-stream";
                    theResponse.ContentLength64 = theBytes.Length;
                    theResponse.OutputStream.Write(theBytes, 0, theBytes.Length);
                }
            }
        }

        public void Dispose()
        {
            Listener.Close();
        }

        public static void Main(string[] args)
        {
            string theFolder = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
            int thePort = args.Length > 1 ? int.Parse(args[1]) : 8765;
            using (Site theSite = new Site(theFolder, thePort))
            {
                Console.WriteLine("Serving " + theFolder + " at " + theSite.Address + " (Ctrl+C ends)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
