using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EJuiceCalculator
{
    /// <summary>
    /// Base form of the program's windows. When SaveRestoreLocation is set (the Designer files do
    /// it), the window opens where the user last closed it, at that size.
    /// </summary>
    public class MyFormClass : Form
    {
        /// <summary>
        /// Remember the place and size of this window between runs
        /// </summary>
        public bool SaveRestoreLocation { get; set; }

        /// <summary>
        /// The per-user file holding the last place and size of each window, by form class name
        /// </summary>
        public static string LocationsFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "JuiceCalculator", "WindowLocations.xml");

        protected override void OnLoad(EventArgs e)
        {
            if (SaveRestoreLocation && !DesignMode)
            {
                WindowLocation saved = LoadLocations().FirstOrDefault(loopEntry => loopEntry.FormName == GetType().FullName);
                Rectangle savedBounds = saved == null ? Rectangle.Empty : new Rectangle(saved.X, saved.Y, saved.Width, saved.Height);
                // A place on a screen that is no longer attached is not used
                if (saved != null && Screen.AllScreens.Any(loopScreen => loopScreen.WorkingArea.IntersectsWith(savedBounds)))
                {
                    StartPosition = FormStartPosition.Manual;
                    Location = savedBounds.Location;
                    if (FormBorderStyle == FormBorderStyle.Sizable || FormBorderStyle == FormBorderStyle.SizableToolWindow)
                    {
                        Size = savedBounds.Size;
                    }
                    if (saved.Maximized)
                    {
                        WindowState = FormWindowState.Maximized;
                    }
                }
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (SaveRestoreLocation && !DesignMode)
            {
                Rectangle theBounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
                List<WindowLocation> allLocations = LoadLocations();
                allLocations.RemoveAll(loopEntry => loopEntry.FormName == GetType().FullName);
                allLocations.Add(new WindowLocation
                {
                    FormName = GetType().FullName,
                    X = theBounds.X,
                    Y = theBounds.Y,
                    Width = theBounds.Width,
                    Height = theBounds.Height,
                    Maximized = WindowState == FormWindowState.Maximized
                });
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LocationsFileName));
                    using (Stream theStream = File.Create(LocationsFileName))
                    {
                        new XmlSerializer(typeof(List<WindowLocation>)).Serialize(theStream, allLocations);
                    }
                }
                catch (Exception)
                {
                    // Not being able to remember the window place is no reason to stop closing it
                }
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Reads the stored places; an empty list when there is no file or it cannot be read
        /// </summary>
        private static List<WindowLocation> LoadLocations()
        {
            try
            {
                if (File.Exists(LocationsFileName))
                {
                    using (Stream theStream = File.OpenRead(LocationsFileName))
                    {
                        return (List<WindowLocation>)new XmlSerializer(typeof(List<WindowLocation>)).Deserialize(theStream);
                    }
                }
            }
            catch (Exception)
            {
            }
            return new List<WindowLocation>();
        }
    }

    /// <summary>
    /// One window's stored place and size
    /// </summary>
    public class WindowLocation
    {
        public string FormName { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Maximized { get; set; }
    }
}
