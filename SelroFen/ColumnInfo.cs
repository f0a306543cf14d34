/*
 * Describes a column in one of two unrelated ways, each filled by its own constructor. For
 * spreadsheet import, it holds a header label, its enum type and the sheet column where that label
 * was located. For a data grid, it holds a column name and its parse, format, validate and
 * end-edit handlers. GetColumnNumber turns an enum type into the located column number over a set
 * of import entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelroFen
{
    public class ColumnInfo
    {
        public string ColumnLabel { get; set; }
        public int ColumnNumber { get; set; }
        public bool ColumnFound { get; set; }
        public ColumnTypes ColumnType { get; set; }

        public ColumnInfo(string columnLabel, ColumnTypes colType)
        {
            ColumnLabel = columnLabel;
            // -1 marks a column not yet located; GetColumnNumber hands this value back unchanged
            // for such an entry.
            ColumnNumber = -1;
            ColumnFound = false;
            ColumnType = colType;
        }

        // A grid column's own handlers (bulk edit grid): any of them may be null.
        public string ColName { get; set; }
        public DataGridViewCellParsingEventHandler ParseEvent { get; set; }
        public DataGridViewCellFormattingEventHandler FormattingEvent { get; set; }
        public ValidationEventHandler ValidatingEvent { get; set; }
        public DataGridViewCellEventHandler EndEditEvent { get; set; }

        public ColumnInfo(string colName, DataGridViewCellParsingEventHandler parseEvent,
            DataGridViewCellFormattingEventHandler formattingEvent, ValidationEventHandler validatingEvent,
            DataGridViewCellEventHandler endEditEvent)
        {
            ColName = colName;
            ParseEvent = parseEvent;
            FormattingEvent = formattingEvent;
            ValidatingEvent = validatingEvent;
            EndEditEvent = endEditEvent;
        }

        public static int GetColumnNumber(ColumnTypes colType, IEnumerable<ColumnInfo> allColumns)
        {
            // Only the first entry with a matching type counts; later entries with the same type
            // are ignored.
            ColumnInfo theEntryFound = allColumns.Where((theEntry) => theEntry.ColumnType == colType).FirstOrDefault();

            if (theEntryFound == null)
            {
                // No entry of that type at all also gives -1, the same value as a known but
                // unlocated column, so callers cannot tell the two cases apart.
                return -1;
            }

            return theEntryFound.ColumnNumber;
        }

        public enum ColumnTypes
        {
            IngredientName = 0,
            ManufacturName = 1,
            CategoryName = 2,
            PurcaseDate = 3,
            Vendor = 4,
            Type = 5,
            PGPer = 6,
            VGPer = 7,
            MGperML = 8,
            DropsPerML = 9,
            GramsPerML = 10,
            Cost = 11,
            CostMLs = 12,
            DefaultPer = 13,
            Inventory = 14,
            AlarmThreshold = 15,
            Notes = 16
        }
    }
}
