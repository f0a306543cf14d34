using System;

using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHelperNameSpace
{
    /// <summary>
    /// One worksheet; its cells are read and written through the buffered Cells range.
    /// </summary>
    public class ExcelWorksheet : IDisposable
    {
        internal Excel.Worksheet excelWorksheet;
        private ExcelRange cells;

        internal ExcelWorksheet(Excel.Worksheet theWorksheet)
        {
            excelWorksheet = theWorksheet;
            cells = new ExcelRange(this);
        }

        public ExcelRange Cells
        {
            get { return cells; }
        }

        // Last row of the used range, counted from the top of the sheet
        public int GetLastUsedRow()
        {
            Excel.Range theUsed = excelWorksheet.UsedRange;
            return theUsed.Row + theUsed.Rows.Count - 1;
        }

        // Last column of the used range, counted from the left of the sheet
        public int GetLastUsedCol()
        {
            Excel.Range theUsed = excelWorksheet.UsedRange;
            return theUsed.Column + theUsed.Columns.Count - 1;
        }

        // Writes any buffered edits to the sheet
        public void Dispose()
        {
            cells.Dispose();
        }
    }
}
