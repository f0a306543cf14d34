using System;
using System.Collections.Generic;

namespace PrintPageDesigner
{
    /// <summary>
    /// A single page definition with the grid text information
    /// </summary>
    public class PageLayout
    {
        public string Name { get; set; }        // The name of the print definition
        public float Height { get; set; }
        public float Width { get; set; }
        public float ColumnGridLineSpacing { get; set; }
        public float RowGridLineSpacing { get; set; }
        public List<PageFieldDefinition> FieldEntries; // The list of print field definitions

        /// <summary>
        /// Basic constructor
        /// </summary>
        public PageLayout() 
        {
            FieldEntries = new List<PageFieldDefinition>();
        }

        /// <summary>
        /// Normal, default constructor with name
        /// </summary>
        public PageLayout(string name)
        {
            FieldEntries = new List<PageFieldDefinition>();
            Name = name;
            // Page size and grid spacing default to 8.5 by 11 with a 0.25 grid, in whatever unit
            // the designer uses for these values.
            Height = (float)11;
            Width = (float)8.5;
            ColumnGridLineSpacing = (float).25;
            RowGridLineSpacing = (float).25;
        }

        public void ClearAllFieldEntries()
        {
            FieldEntries = new List<PageFieldDefinition>();
        }

        /// <summary>
        /// FieldEntries is a public field that deserialisation or callers may leave null, so it is
        /// created on demand.
        /// </summary>
        public void AddFieldEntry(PageFieldDefinition newEntry)
        {
            if (FieldEntries == null)
            {
                FieldEntries = new List<PageFieldDefinition>();
            }

            FieldEntries.Add(newEntry);
        }

        public override String ToString()
        {
            // List boxes show the layout by its name.
            return Name;
        }
    }
}
