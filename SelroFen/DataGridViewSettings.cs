using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

namespace SelroFen
{
    /// <summary>
    /// Class used by SelroFen to maintain the order, size, visiblity, and sort programatically
    /// </summary>
    public class DataGridViewSettings
    {
        /// <summary>
        /// The Column settings for the Grid
        /// </summary>
        public List<DataGridViewSetting> ColumnSettings { get; set; }
        
        /// <summary>
        /// Name of the Sorted Column
        /// </summary>
        public string SortedColumnName { get; set; }

        /// <summary>
        /// Is it ascending or descending
        /// </summary>
        public bool AscendingSort { get; set; }

        /// <summary>
        /// We need to remember the form and grid so we can save setttings when the form closes
        /// </summary>
        [XmlIgnore]
        private Form ParentForm = null;

        /// <summary>
        /// Neither the grid nor the form is part of the stored settings. Only the public properties
        /// are saved.
        /// </summary>
        [XmlIgnore]
        private DataGridView TheGrid = null;

        /// <summary>
        /// Normal blank
        /// </summary>
        public DataGridViewSettings()
        {

        }
        
        /// <summary>
        /// Call to init
        /// </summary>
        /// <param name="theGrid"></param>
        public DataGridViewSettings(DataGridView theGrid)
        {
            // The grid must already be placed on a form. FindForm returns null otherwise, and the
            // next line would throw.
            TheGrid = theGrid;

            // Now get and save the form, since the grid won't exist when it is closing
            ParentForm = TheGrid.FindForm();
            // Settings are captured when the form starts to close, while the grid's columns still
            // exist.
            ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_Closing);

            // Now restore any stored settings for the grid
            LoadSettings();
        }

        /// <summary>
        /// Call to init
        /// </summary>
        /// <param name="theGrid"></param>
        public void InitializeGridSettings(DataGridView theGrid)
        {
            // This is the path for an instance filled from stored data: ColumnSettings and the
            // sort fields must already be set before this call. Each call adds another FormClosing
            // handler.
            TheGrid = theGrid;

            // Now get and save the form, since the grid won't exist when it is closing
            ParentForm = TheGrid.FindForm();
            ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_Closing);

            // Now restore any stored settings for the grid
            LoadSettings();
        }

        /// <summary>
        /// Load the settings
        /// </summary>
        private void LoadSettings()
        {
            // If we have not stored the settings, just exit
            if (ColumnSettings == null)
            {
                // Nothing has been stored yet, so the grid keeps its designer layout and sort.
                return;
            }
           
            // Have settings so go through and set the colum order and ordering
            foreach (DataGridViewColumn theColumn in TheGrid.Columns.Cast<DataGridViewColumn>().OrderBy(theCol => ColumnSettings.Where(theRecord => theRecord.ColumnName == theCol.Name).Select(theRecord => theRecord.DisplayIndex).DefaultIfEmpty(int.MaxValue).First()))
            {
                // Find the associated record that has the column name
                DataGridViewSetting theSetting = ColumnSettings.Where(theRecord => theRecord.ColumnName == theColumn.Name).FirstOrDefault();

                // If found, restore the column setting
                if (theSetting != null)
                {
                    // Columns are matched by Name. A grid column with no stored entry keeps its
                    // current values, and a stored entry whose column no longer exists is ignored.
                    theColumn.Visible = theSetting.Visible;
                    theColumn.Width = theSetting.Width;
                    theColumn.DisplayIndex = theSetting.DisplayIndex;
                }
            }

            // Set Sort setting, if any
            if (SortedColumnName == null)
            {
                return;
            }
            // Sorting happens after the layout is restored. If no column has the stored name, the
            // grid is left unsorted.
            foreach (DataGridViewColumn theColumn in TheGrid.Columns)
            {
                if (theColumn.Name == SortedColumnName)
                {
                    if (AscendingSort)
                    {
                        TheGrid.Sort(theColumn, ListSortDirection.Ascending);
                    }
                    else
                    {
                        TheGrid.Sort(theColumn, ListSortDirection.Descending);
                    }                                
                }
            }
        }

        /// <summary>
        /// Save the settings
        /// </summary>
        public void SaveSettings()
        {
            // Go through all the columns and save them
            ColumnSettings = new List<DataGridViewSetting>();
            // The list is rebuilt from scratch, so entries for removed columns are dropped on each
            // save.
            foreach (DataGridViewColumn theColumn in TheGrid.Columns)
            {
                 ColumnSettings.Add(new DataGridViewSetting(theColumn));
            }
            
            // The sort order
            if (TheGrid.SortedColumn == null)
            {
                // AscendingSort is left as it was, but it has no effect while SortedColumnName is
                // null.
                SortedColumnName = null;
                return;
            }
            else
            {
                SortedColumnName = TheGrid.SortedColumn.Name;
                // Any SortOrder other than Descending, None included, is saved as ascending.
                AscendingSort = true;

                if (TheGrid.SortOrder == SortOrder.Descending)
                {
                    AscendingSort = false;
                }
            }
        }

        /// <summary>
        /// The Form is closing so save the settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParentForm_Closing(object sender, EventArgs e)
        {
            // This overwrites only this object's properties. Writing them anywhere is left to the
            // code that owns this object.
            SaveSettings(); 
        }
    }

    /// <summary>
    /// Class used by SelroFen to maintain the order, size, visiblity, and sort programatically
    /// </summary>
    public class DataGridViewSetting
    {
        /// <summary>
        /// The size
        /// </summary>
        public int Width { get; set; }
        
        /// <summary>
        /// Visible or not
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Index
        /// </summary>
        public int DisplayIndex { get; set; }

        /// <summary>
        /// Name for findig later
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// Initialize it
        /// </summary>
        public DataGridViewSetting()
        {
            
        }

        /// <summary>
        /// Captures the initial settings of the DataGridView
        /// </summary>
        /// <param name="theColumn">A Datagridview column to save settings</param>
        public DataGridViewSetting(DataGridViewColumn theColumn)
        {
            // This takes a snapshot of the column when it is created. Later changes to the column
            // are not reflected here.
            Width = theColumn.Width;
            Visible = theColumn.Visible;
            DisplayIndex = theColumn.DisplayIndex;
            ColumnName = theColumn.Name;
        }
    }
}
