/*
 * Reads and writes the cells of one Excel worksheet through a cached rectangular block, and
 * formats, sizes, hides and deletes rows, columns and cells through Excel interop. A cell given by
 * row and column, or by a name that ExcelHelper.GetRowAndColumnNumber turns into those numbers,
 * goes through SetupBuffer. SetupBuffer reloads the block from the sheet whenever the cell lies
 * outside the cached bounds, and the value or formula is then read from the arrays that LoadBuffer
 * filled. Edits change both arrays and mark the block as changed. FlushBuffer writes them back
 * when the cursor leaves the block, when the size changes, before deletions and on Dispose. The
 * formatting methods build a new Range on every call through GetRange and never read or change the
 * cache.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Reflection;

using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHelperNameSpace
{
    /// <summary>
    /// Wraps one worksheet with a cached block of cells. Reads and writes of values go through that
    /// cache and reach the sheet only on a flush. The formatting, sizing and hiding methods act
    /// on the sheet directly and neither flush nor reload the cache; row and column deletion
    /// flushes first.
    /// </summary>
    public class ExcelRange : IDisposable
    {
        //constructors
        internal ExcelRange(ExcelWorksheet theWorksheet, int initialRowsToBuffer = 500, int initialColsToBuffer = 100)
        {
            // Keep the wrapper worksheet; its inner interop sheet (excelWorksheet.excelWorksheet)
            // is what LoadBuffer and GetRange address.
            excelWorksheet = theWorksheet;
            // Nothing is read yet; with the defaults 500 and 100, the first access loads 501 rows
            // by 101 columns starting at the requested cell.
            SetBufferSize(initialRowsToBuffer, initialColsToBuffer);
        }
        /// <summary>
        /// The finalizer goes through Dispose, so edits still pending in the block are written
        /// through FlushBuffer when the object is collected.
        /// </summary>
        ~ExcelRange()
        {
            Dispose();
        }
        //properties
        internal ExcelWorksheet excelWorksheet = null;
        internal Microsoft.Office.Interop.Excel.Range excelRange;
        /// <summary>
        /// Row and column are 1-based sheet coordinates, and the ExcelCell is built from the value
        /// cached at that moment.
        /// </summary>
        public ExcelCell this[int row, int col]
        {
            get
            {
                // Reading through this indexer may flush and reload the block if the cell lies
                // outside the current bounds.
                return new ExcelCell(this, GetCellObjectValue(row, col), row, col);
            }
        }
        /// <summary>
        /// Cell-name access, for example "B3", is turned into row 3 and column 2 by ExcelHelper and
        /// then goes through the same block as numeric access.
        /// </summary>
        public object this[string cellName]
        {
            get
            {
                return GetCellObjectValue(cellName);
            }
            set
            {
                // Setting only changes the cached arrays; the sheet sees the value after the next
                // flush.
                SetCellValue(cellName,value);
            }
        }
        //functions
        public void Dispose()
        {
            //cleanup
            FlushBuffer();
            // FlushBuffer runs outside the try, so an error while writing pending edits leaves
            // Dispose through the exception.
            try
            {
                // Releasing the COM range is wrapped in an empty catch, so a failed release does
                // not stop disposal.
                if (BufferedRange != null)
                {
                    Marshal.ReleaseComObject(BufferedRange);
                }
            }
            catch { }
            BufferedRange = null;
        }
        //buffer handling
        private int NumberOfRowsToBuffer = 1;
        /// <summary>
        /// The two sizes are added to the start cell to get the end cell, so the loaded block is
        /// one row and one column larger than these numbers.
        /// </summary>
        private int NumberOfColsToBuffer = 1;
        /// <summary>
        /// The bounds below are inclusive sheet coordinates. After a flush they are all zero, and
        /// any cell at row or column 1 or beyond then falls outside them and forces a load.
        /// </summary>
        private int FirstBufferedRow = 0;
        private int LastBufferedRow = 0;
        private int FirstBufferedCol = 0;
        private int LastBufferedCol = 0;
        private Microsoft.Office.Interop.Excel.Range BufferedRange = null;
        /// <summary>
        /// 1-based array from Range.Value2: numbers and dates come back as doubles, and empty cells
        /// come back as null.
        /// </summary>
        private object[,] BufferedValues = null;
        /// <summary>
        /// 1-based array from Range.Formula: formula text for formula cells and the constant for
        /// other cells. It is the array that FlushBuffer writes back.
        /// </summary>
        private object[,] BufferedFormulas = null;
        /// <summary>
        /// Set by SetCellValue and cleared by FlushBuffer; it decides whether a flush writes
        /// anything to the sheet.
        /// </summary>
        private bool BufferUpdated = false;
        /// <summary>
        /// Changing the size only affects the next load. The flush clears the bounds, so the next
        /// access reloads at the new size from the requested cell.
        /// </summary>
        public void SetBufferSize(int numberOfRows, int numberOfCols)
        {
            //makes sure all data is saved
            FlushBuffer();
            //then just updates the reading sizes
            NumberOfRowsToBuffer = numberOfRows;
            // No load happens here. A zero size still loads one row or one column, because the end
            // is start plus size.
            NumberOfColsToBuffer = numberOfCols;
        }
        /// <summary>
        /// The arguments alternate size and start: row count, first row, column count, first
        /// column. For example (20, 5, 3, 2) loads rows 5 to 25 and columns 2 to 5 at once.
        /// </summary>
        public void SetBufferSizeAndLoadBuffer(int numberOfRows, int firstRowToBuffer, int numberOfColumns, int firstColToBuffer)
        {
            //makes sure all data is saved
            FlushBuffer();
            //then just updates the reading sizes
            NumberOfRowsToBuffer = numberOfRows;
            NumberOfColsToBuffer = numberOfColumns;
            //then reads the data we need
            LoadBuffer(firstRowToBuffer, firstColToBuffer);
        }
        /// <summary>
        /// Safe to call repeatedly; a second call finds BufferUpdated false and writes nothing.
        /// </summary>
        public void FlushBuffer()
        {
            //first saves the worksheet if any data has changed
            try
            {
                // This only writes when a setter has marked the buffer as changed. An error from
                // the write reaches the caller; the state below is reset anyway, so those edits
                // are not written by a later flush.
                if (BufferUpdated)
                {
                    // The whole formula array is written back in one call, so untouched formula
                    // cells keep their formulas. A string beginning with "=" placed by
                    // SetCellValue becomes a formula on the sheet.
                    BufferedRange.Value[System.Reflection.Missing.Value] = BufferedFormulas;
                }
            }
            finally
            {
                //then clear bufferedrange, number of rows and cols, buffered value and buffer updated            
                BufferedRange = null;
                // Zeroing the bounds makes the next access reload from the sheet. The old arrays
                // stay in memory but are not read before LoadBuffer replaces them.
                FirstBufferedCol = 0;
                LastBufferedCol = 0;
                FirstBufferedRow = 0;
                LastBufferedRow = 0;
                BufferUpdated = false;
            }
        }
        /// <summary>
        /// Checks the cell against the inclusive bounds. For example, with rows 10 to 510 loaded,
        /// row 510 is a hit and row 511 flushes and reloads starting at row 511.
        /// </summary>
        private void SetupBuffer(int row, int col)
        {
             //this will check if the cell we want to look for is not currently in our buffer area. if it isnt it will flush the buffer and reload it so that it is there
            if ((row < FirstBufferedRow) || (row > LastBufferedRow) || (col < FirstBufferedCol) || (col > LastBufferedCol))
            {
                //flush the buffer to save previous data changes, then reload the buffer based on the new row and col values
                FlushBuffer();
                // The flush must come first, because LoadBuffer overwrites the arrays that hold
                // the pending edits.
                LoadBuffer(row, col);
            }
        }
        /// <summary>
        /// The requested cell becomes the top-left corner of the new block, so cells above or to
        /// the left of it always cause another reload.
        /// </summary>
        private void LoadBuffer(int row, int col)
        {
            //set the buffered row and col markers first
            FirstBufferedRow = row;
            FirstBufferedCol = col;
            // For example, row 10 with a row size of 500 gives LastBufferedRow 510, which is 501
            // rows.
            LastBufferedRow = row + NumberOfRowsToBuffer;
            LastBufferedCol = col + NumberOfColsToBuffer;
            //then load the data
            BufferedRange = excelWorksheet.excelWorksheet.Range[excelWorksheet.excelWorksheet.Cells[FirstBufferedRow, FirstBufferedCol], excelWorksheet.excelWorksheet.Cells[LastBufferedRow, LastBufferedCol]];
            //just read the range values into the arrays
            BufferedValues = (object[,])BufferedRange.Value2;
            // Both arrays come from the same range in two COM calls. Value2 and Formula of a
            // multi-cell range give 1-based arrays, which is why the index helpers add 1.
            BufferedFormulas = (object[,])BufferedRange.Formula;
        }
        private int GetBufferRowIndex(int row)
        {
            // Maps a sheet row to the 1-based array row; for example, row 12 with FirstBufferedRow
            // 10 gives index 3.
            return row - FirstBufferedRow + 1;
        }
        private int GetBufferColIndex(int col)
        {
            return col - FirstBufferedCol + 1;
       }
        /// <summary>
        /// Shared by all typed getters; it reads Value2 data, so dates arrive as doubles and not as
        /// DateTime.
        /// </summary>
        private object GetBufferValue(int row, int col)
        {
            //setup the buffer first
            SetupBuffer(row, col);
            //get row and cols indexes
            int MyRow = GetBufferRowIndex(row);
            int MyCol = GetBufferColIndex(col);
            return BufferedValues[MyRow, MyCol];
        }
        //get info
        public string GetCellTextValue(int row, int col)
        {
            //this function just returns the value of the cell as a string
            object theCell = GetBufferValue(row, col);
            // An empty cell gives null here rather than an empty string. Other values are turned
            // into text with ToString, so the double 42 gives "42" and formatting follows the
            // current culture.
            if (theCell == null)
            {
                return null;
            }
            else
            {
                return theCell.ToString();
            }
        }
        public string GetCellTextValue(string cellName)
        {
            int theRow;
            int theCol;
            // Cell-name overloads in this class all parse the name with ExcelHelper and then call
            // the row and column overload.
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            return GetCellTextValue(theRow, theCol);
        }
        /// <summary>
        /// Returns the raw cached value, which may be a double, a string, a bool or null, with
        /// nothing converted.
        /// </summary>
        public object GetCellObjectValue(int row, int col)
        {
            //this function just returns the value of the cell as an object
            return GetBufferValue(row, col);
        }
        public object GetCellObjectValue(string cellName)
        {
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            return GetBufferValue(theRow, theCol);
        }
        public decimal? GetCellNumericValue(int row, int col)
        {
            // Null for an empty cell; anything else is parsed from its text, so a numeric string
            // such as "12.5" also gives a number.
            object theCell = GetBufferValue(row, col);
            if (theCell == null)
            {
                return null;
            }
            else
            {
                Decimal myDecimal = new Decimal();
                // Decimal.TryParse uses the current culture and does not accept exponents. Text
                // like "abc", the text "True", or a double printed as "1E-07" all give null
                // instead of an exception.
                if (Decimal.TryParse(theCell.ToString(), out myDecimal))
                {
                    return myDecimal;
                }
                else
                {
                    return null;
                }
            }            
        }
        public decimal? GetCellNumericValue(string cellName)
        {
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            return GetCellNumericValue(theRow, theCol);
        }
        /// <summary>
        /// Reads the Formula array rather than the values, so "=A1+1" comes back as that text.
        /// Cells without a formula give their constant.
        /// </summary>
        public string GetCellFormulaValue(int row, int col)
        {
            //this function just returns the formula of the cell as a string
            SetupBuffer(row, col);
            int MyRow = GetBufferRowIndex(row);
            int MyCol = GetBufferColIndex(col);
            // The same bounds and indexes apply as for values, because both arrays were loaded
            // from the same range.
            object theCell = (object)BufferedFormulas[MyRow, MyCol];
            if (theCell == null)
            {
                return null;
            }
            else
            {
                return theCell.ToString();
            }
        }
        public string GetCellFormulaValue(string cellName)
        {
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            return GetCellFormulaValue(theRow, theCol);
        }
        /// <summary>
        /// Only numbers are treated as dates; ExcelHelper.ConvertExcelDateToNetDate turns the
        /// serial number into a DateTime.
        /// </summary>
        public DateTime? GetCellDateTimeValue(int row, int col)
        {
            object theCell = GetBufferValue(row, col);
            if (theCell == null)
            {
                return null;
            }
            else
            {
                // Value2 gives date cells as double serial numbers, so this is the branch taken
                // for date-formatted cells.
                if (theCell is double)
                {
                    //give it the excel date so it knows how to convert this to a datetime object
                    return ExcelHelper.ConvertExcelDateToNetDate((double)theCell);
                }
                else
                {
                    if (theCell is Decimal)
                    {
                        return ExcelHelper.ConvertExcelDateToNetDate(((Decimal)theCell));
                    }
                    else
                    {
                        // Strings and other types, including dates typed as text, give null rather
                        // than being parsed.
                        return null;
                    }
                }
            }
        }
        public DateTime? GetCellDateTimeValue(string cellName)
        {
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            return GetCellDateTimeValue(theRow, theCol);
        }
        //setting functions
        public void SetCellValue(int row, int col, object theValue)
        {
            // The write may first flush and reload if the cell is outside the block. Pending edits
            // elsewhere are written to the sheet at that moment.
            SetupBuffer(row, col);
            int MyRow = GetBufferRowIndex(row);
            int MyCol = GetBufferColIndex(col);
            BufferedValues[MyRow, MyCol] = theValue;
            // Both arrays get the value. Reads before a flush see the new value, and the flush
            // writes the formula array. A value such as "=A1" reads back as that text until the
            // sheet computes it.
            BufferedFormulas[MyRow, MyCol] = theValue;
            // Marks the block as changed so the next flush writes it. Without this, the edit is
            // discarded when the block is reloaded.
            BufferUpdated = true;
        }
        public void SetCellValue(string cellName, object theValue)
        {
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            SetCellValue(theRow, theCol, theValue);
        }
        //common function
        private Microsoft.Office.Interop.Excel.Range GetRange(int fromRow, int fromCol, int toRow, int toCol)
        {
            // Goes straight to the sheet and bypasses the cache. The casts to object match the
            // Range indexer's parameters. The two cells are opposite corners, so equal corners
            // give a single cell.
            return excelWorksheet.excelWorksheet.Range[(object)excelWorksheet.excelWorksheet.Cells[fromRow, fromCol], (object)excelWorksheet.excelWorksheet.Cells[toRow, toCol]];
        }
        private Microsoft.Office.Interop.Excel.Range GetRange(string fromCell, string toCell)
        {
            int fromRow;
            int fromCol;
            ExcelHelper.GetRowAndColumnNumber(fromCell, out fromRow, out fromCol);
            int toRow;
            int toCol;
            ExcelHelper.GetRowAndColumnNumber(toCell, out toRow, out toCol);
            return GetRange(fromRow, fromCol, toRow, toCol);
        }
        //number formatting functions
        public void SetCellFormat(int row, int col, string theFormat, bool entireRow = false, bool entireColumn = false)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange=GetRange(row, col, row, col);
            // entireRow is tested first, so when both flags are true only the row is formatted.
            if (entireRow == true)
            {
                theRange.EntireRow.NumberFormat = theFormat;
            }
            else
            {
                if (entireColumn == true)
                {
                    theRange.EntireColumn.NumberFormat = theFormat;
                }
                else
                {
                    // With neither flag set, only the one cell gets the number format.
                    theRange.NumberFormat = theFormat;
                }
            }
        }
        public void SetCellFormat(string cellName, string theFormat, bool entireRow = false, bool entireColumn = false)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetCellFormat(theRow, theCol, theFormat, entireRow, entireColumn);
        }
        //word wrap function
        public void SetCellWrapText(int row, int col, bool wrapText = true, bool entireRow = false, bool entireColumn = false)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange = GetRange(row, col, row, col);
            // Same precedence as the number format: the row wins over the column, and otherwise
            // only the cell is changed.
            if (entireRow == true)
            {
                theRange.EntireRow.WrapText = wrapText;
            }
            else
            {
                if (entireColumn == true)
                {
                    theRange.EntireColumn.WrapText = wrapText;
                }
                else
                {
                    theRange.WrapText = wrapText;
                }
            }
        }
        public void SetCellWrapText(string cellName, bool wrapText = true, bool entireRow = false, bool entireColumn = false)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetCellWrapText(theRow, theCol, wrapText, entireRow, entireColumn);
        }
        //column widths function
        public void SetColumnWidthAutoFit(int row, int col)
        {
            // The row only picks a cell in the column; AutoFit sizes the whole column to its
            // contents.
            GetRange(row, col, row, col).EntireColumn.AutoFit();
        }
        public void SetColumnWidthAutoFit(string cellName)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetColumnWidthAutoFit(theRow, theCol);
        }
        public void SetColumnWidth(int row, int col,int width)
        {
            // ColumnWidth is measured in Excel character widths, not pixels. The row argument only
            // picks a cell in the column.
            GetRange(row, col, row, col).EntireColumn.ColumnWidth=width;
        }
        public void SetColumnWidth(string cellName,int width)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetColumnWidth(theRow, theCol,width);
        }
        //delete/hide columns and rows
        public void DeleteEntireColumn(int row, int col)
        {
            // Deleting shifts the later columns on the sheet, so pending edits are written and the
            // buffer is cleared first; the next access reloads from the shifted sheet.
            FlushBuffer();
            // The row argument only picks a cell in the column to delete; the columns to its right
            // move left.
            GetRange(row, col, row, col).EntireColumn.Delete(System.Type.Missing);
        }
        public void DeleteEntireColumn(string cellName)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            DeleteEntireColumn(theRow, theCol);
        }
        public void DeleteEntireRow(int row, int col)
        {
            // As with column deletion, the buffer is flushed and cleared before the rows move up.
            FlushBuffer();
            // The column argument only picks a cell in the row; the rows below move up after the
            // delete.
            GetRange(row, col, row, col).EntireRow.Delete(System.Type.Missing);
        }
        public void DeleteAllRows(int startRow, int endRow)
        {
            FlushBuffer();
            // Column 1 only serves to build a range spanning the rows, and EntireRow widens it.
            // For example (5, 7) deletes rows 5, 6 and 7.
            GetRange(startRow, 1, endRow,1).EntireRow.Delete(System.Type.Missing);
        }
        public void DeleteEntireRow(string cellName)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            DeleteEntireRow(theRow, theCol);
        }
        public void HideEntireColumn(int row, int col, bool hide=true)
        {
            // Hiding moves no cells, so there is no flush. Passing false shows a hidden column
            // again.
            GetRange(row, col, row, col).EntireColumn.Hidden = hide;
        }
        public void HideEntireColumn(string cellName, bool hide = true)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            HideEntireColumn(theRow, theCol, hide);
        }
        public void HideEntireRow(int row, int col, bool hide = true)
        {
            // Shows or hides the whole row of the given cell without touching the cache; the
            // column argument only picks a cell.
            GetRange(row, col, row, col).EntireRow.Hidden = hide;
        }
        public void HideEntireRow(string cellName, bool hide = true)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            HideEntireRow(theRow, theCol, hide);
        }
        //cell text formatting
        public enum ExcelHorizontalAlignment{
            /// <summary>
            /// Each member takes its number from XlHAlign, so the value given to
            /// HorizontalAlignment is the interop constant.
            /// </summary>
            AlignCenter = (int)XlHAlign.xlHAlignCenter,
            AlignCenterAcrossSelection = (int)XlHAlign.xlHAlignCenterAcrossSelection,
            AlignDistributed=(int)XlHAlign.xlHAlignDistributed,
            AlignFill=(int)XlHAlign.xlHAlignFill,
            AlignGeneral=(int)XlHAlign.xlHAlignGeneral,
            AlignJustify=(int)XlHAlign.xlHAlignJustify,
            AlignLeft=(int)XlHAlign.xlHAlignLeft,
            AlignRight=(int)XlHAlign.xlHAlignRight
        }
        /// <summary>
        /// Row precedence applies as in the other formatting methods: entireRow is checked before
        /// entireCol.
        /// </summary>
        public void SetCellHorizontalAlignment(int row, int col, ExcelHorizontalAlignment hAlign, bool entireRow = false, bool entireCol = false)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange = GetRange(row, col, row, col);
            if (entireRow == true)
            {
                theRange.EntireRow.HorizontalAlignment = hAlign;
            }
            else
            {
                if(entireCol==true)
                {
                    theRange.EntireColumn.HorizontalAlignment = hAlign;
                }
                else
                {
                    theRange.HorizontalAlignment = hAlign;
                }
            }
        }
        public void SetCellHorizontalAlignment(string cellName, ExcelHorizontalAlignment hAlign, bool entireRow = false, bool entireCol = false)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetCellHorizontalAlignment(theRow, theCol, hAlign, entireRow, entireCol);
        }
        public enum ExcelVerticalAlignment
        {
            /// <summary>
            /// Center, distributed and justify take their numbers from XlHAlign, while top and
            /// bottom take theirs from XlVAlign.
            /// </summary>
            AlignCenter = (int)XlHAlign.xlHAlignCenter,
            AlignDistributed = (int)XlHAlign.xlHAlignDistributed,
            AlignJustify = (int)XlHAlign.xlHAlignJustify,
            AlignTop = (int)XlVAlign.xlVAlignTop,
            AlignBottom = (int)XlVAlign.xlVAlignBottom,

        }
        /// <summary>
        /// Assigns the enum member to VerticalAlignment, either on the cell, its whole row or its
        /// whole column, with the row taking precedence.
        /// </summary>
        public void SetCellVerticalAlignment(int row, int col, ExcelVerticalAlignment vAlign, bool entireRow = false, bool entireCol = false)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange = GetRange(row, col, row, col);
            if (entireRow == true)
            {
                theRange.EntireRow.VerticalAlignment = vAlign;
            }
            else
            {
                if (entireCol == true)
                {
                    theRange.EntireColumn.VerticalAlignment = vAlign;
                }
                else
                {
                    theRange.VerticalAlignment = vAlign;
                }
            }
        }
        public void SetCellVerticalAlignment(string cellName, ExcelVerticalAlignment vAlign, bool entireRow = false, bool entireCol = false)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetCellVerticalAlignment(theRow, theCol, vAlign, entireRow, entireCol);
        }
        /// <summary>
        /// indentLevel is passed to Excel's IndentLevel unchanged, so any range checking is left to
        /// Excel.
        /// </summary>
        public void SetCellIndentation(int row, int col, int indentLevel, bool entireRow = false, bool entireCol = false)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange = GetRange(row, col, row, col);
            if (entireRow == true)
            {
                theRange.EntireRow.IndentLevel = indentLevel;
            }
            else
            {
                if (entireCol == true)
                {
                    theRange.EntireColumn.IndentLevel = indentLevel;
                }
                else
                {
                    theRange.IndentLevel = indentLevel;
                }
            }
        }
        public void SetCellIndentation(string cellName, int indentLevel, bool entireRow = false, bool entireCol = false)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetCellIndentation(theRow, theCol, indentLevel, entireRow, entireCol);
        }
        //borders
        public enum ExcelBordersIndex
        {
            /// <summary>
            /// Values copied from XlBordersIndex, so SetCellBorders can cast each member straight
            /// back to the interop type.
            /// </summary>
            DiagonalDown = (int)XlBordersIndex.xlDiagonalDown,
            DiagonalUp = (int)XlBordersIndex.xlDiagonalUp,
            EdgeBottom = (int)XlBordersIndex.xlEdgeBottom,
            EdgeLeft = (int)XlBordersIndex.xlEdgeLeft,
            EdgeRight = (int)XlBordersIndex.xlEdgeRight,
            EdgeTop = (int)XlBordersIndex.xlEdgeTop,
            InsideHorizontal = (int)XlBordersIndex.xlInsideHorizontal,
            InsideVertical = (int)XlBordersIndex.xlInsideVertical
        }
        /// <summary>
        /// Values copied from XlLineStyle; LineStyleNone is the member that removes a border line.
        /// </summary>
        public enum ExcelLineStyle
        {
            Continuous = (int)XlLineStyle.xlContinuous,
            Dash = (int)XlLineStyle.xlDash,
            DashDot = (int)XlLineStyle.xlDashDot,
            DashDotDot = (int)XlLineStyle.xlDashDotDot,
            Dot= (int)XlLineStyle.xlDot,
            Double = (int)XlLineStyle.xlDouble,
            LineStyleNone = (int)XlLineStyle.xlLineStyleNone,
            SlantDashDot = (int)XlLineStyle.xlSlantDashDot
        }
        /// <summary>
        /// Values copied from XlBorderWeight, to be set on a border's Weight.
        /// </summary>
        public enum ExcelBordersWeight
        {
            Hairline = (int)XlBorderWeight.xlHairline,
            Medium = (int)XlBorderWeight.xlMedium,
            Thick = (int)XlBorderWeight.xlThick,
            Thin = (int)XlBorderWeight.xlThin
        }
        /// <summary>
        /// Unlike the single-cell methods, this one acts on a rectangle given by two corner cells.
        /// </summary>
        public void SetCellBorders(int fromRow, int fromCol, int toRow, int toCol, ExcelBordersIndex[] borders, ExcelLineStyle[] linestyles, ExcelBordersWeight[] borderWeight)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange = GetRange(fromRow, fromCol, toRow, toCol);
            // The three arrays are parallel, so they must have equal lengths. Empty arrays pass
            // the check and change nothing.
            if ((borders.Length != linestyles.Length) || (borders.Length != borderWeight.Length))
            {
                throw new ArgumentException("Number of occurances of borders, linestyles and borderweight items must be the same");
            }
            for (var i = 0; i < borders.Length; i++)
            {
                // Entry i of each array describes one border. For example, borders {EdgeTop,
                // EdgeBottom}, styles {Continuous, Double} and weights {Thin, Thick} give a thin
                // continuous top line and a thick double bottom line.
                theRange.Borders[(XlBordersIndex)borders[i]].LineStyle = linestyles[i];
                theRange.Borders[(XlBordersIndex)borders[i]].Weight = borderWeight[i];
            }
        }
        public void SetCellBorders(string fromCellName, string toCellName, ExcelBordersIndex[] borders, ExcelLineStyle[] lineStyles, ExcelBordersWeight[] borderWeight)
        {
            //get the row/col values first
            int fromRow;
            int fromCol;
            ExcelHelper.GetRowAndColumnNumber(fromCellName, out fromRow, out fromCol);
            int toRow;
            int toCol;
            ExcelHelper.GetRowAndColumnNumber(toCellName, out toRow, out toCol);
            //call the appropriate overload
            SetCellBorders(fromRow, fromCol, toRow, toCol, borders, lineStyles, borderWeight);
        }
        //highlighting
        public void SetCellBackColor(int row, int col, Color theColor, bool entireRow=false, bool entireCol=false)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange = GetRange(row, col, row, col);
            // The System.Drawing color is converted by ExcelHelper.DrawingColorToExcelColor before
            // it is set on Interior.Color.
            if (entireRow == true)
            {
                theRange.EntireRow.Interior.Color = ExcelHelper.DrawingColorToExcelColor(theColor);
            }
            else
            {
                if (entireCol == true)
                {
                    theRange.EntireColumn.Interior.Color = ExcelHelper.DrawingColorToExcelColor(theColor);
                }
                else
                {
                    theRange.Interior.Color = ExcelHelper.DrawingColorToExcelColor(theColor);
                }
            }
        }
        public void SetCellBackColor(string cellName, Color theColor, bool entireRow = false, bool entireCol = false)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetCellBackColor(theRow, theCol, theColor, entireRow, entireCol);
        }
        /// <summary>
        /// Same pattern as the back colour, but it sets Font.Color; entireRow wins over entireCol.
        /// </summary>
        public void SetCellFontColor(int row, int col, Color theColor, bool entireRow = false, bool entireCol = false)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange = GetRange(row, col, row, col);
            if (entireRow == true)
            {
                theRange.EntireRow.Font.Color = ExcelHelper.DrawingColorToExcelColor(theColor);
            }
            else
            {
                if (entireCol == true)
                {
                    theRange.EntireColumn.Font.Color = ExcelHelper.DrawingColorToExcelColor(theColor);
                }
                else
                {
                    theRange.Font.Color = ExcelHelper.DrawingColorToExcelColor(theColor);
                }
            }
        }
        /// <summary>
        /// This overload has no default flags, so callers must pass both entireRow and entireCol.
        /// </summary>
        public void SetCellFontColor(string cellName, Color theColor, bool entireRow, bool entireCol)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetCellFontColor(theRow,theCol,theColor,entireRow,entireCol);
        }
        /// <summary>
        /// Passing false clears bold on the chosen cell, row or column.
        /// </summary>
        public void SetCellFontBold(int row, int col, bool bold = true, bool entireRow = false, bool entireCol = false)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange = GetRange(row, col, row, col);
            if (entireRow == true)
            {
                theRange.EntireRow.Font.Bold = bold;
            }
            else
            {
                if (entireCol == true)
                {
                    theRange.EntireColumn.Font.Bold = bold;
                }
                else
                {
                    theRange.Font.Bold = bold;
                }
            }
        }
        public void SetCellFontBold(string cellName, bool bold=true, bool entireRow = false, bool entireCol = false)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetCellFontBold(theRow, theCol, bold, entireRow, entireCol);
        }
        /// <summary>
        /// Values copied from XlPattern for Interior.Pattern; None removes the pattern.
        /// </summary>
        public enum ExcelPatterns
        {
            Checker = (int)XlPattern.xlPatternChecker,
            CrissCross = (int)XlPattern.xlPatternCrissCross,
            Down = (int)XlPattern.xlPatternDown,
            Gray16 = (int)XlPattern.xlPatternGray16,
            Gray25 = (int)XlPattern.xlPatternGray25,
            Gray50 = (int)XlPattern.xlPatternGray50,
            Gray75 = (int)XlPattern.xlPatternGray75,
            Gray8 = (int)XlPattern.xlPatternGray8,
            Grid = (int)XlPattern.xlPatternGrid,
            Horizontal = (int)XlPattern.xlPatternHorizontal,
            LightDown = (int)XlPattern.xlPatternLightDown,
            LightHorizontal = (int)XlPattern.xlPatternLightHorizontal,
            LightUp = (int)XlPattern.xlPatternLightUp,
            LightVertical = (int)XlPattern.xlPatternLightVertical,
            LinearGradient = (int)XlPattern.xlPatternLinearGradient,
            RectangularGradient = (int)XlPattern.xlPatternRectangularGradient,
            SemiGray75 = (int)XlPattern.xlPatternSemiGray75,
            Solid = (int)XlPattern.xlPatternSolid,
            Up = (int)XlPattern.xlPatternUp,
            Vertical = (int)XlPattern.xlPatternVertical,
            None = (int)XlPattern.xlPatternNone
        }
        /// <summary>
        /// Sets only the fill pattern. The colour set by SetCellBackColor stays, and the row wins
        /// over the column when both flags are true.
        /// </summary>
        public void SetCellBackgroundColorPattern(int row, int col, ExcelPatterns thePattern, bool entireRow=false, bool entireCol=false)
        {
            //get the range
            Microsoft.Office.Interop.Excel.Range theRange = GetRange(row, col, row, col);
            if (entireRow == true)
            {
                theRange.EntireRow.Interior.Pattern = thePattern;
            }
            else
            {
                if (entireCol == true)
                {
                    theRange.EntireColumn.Interior.Pattern = thePattern;
                }
                else
                {
                    theRange.Interior.Pattern = thePattern;
                }
            }
        }
        public void SetCellBackgroundColorPattern(string cellName, ExcelPatterns thePattern, bool entireRow = false, bool entireCol = false)
        {
            //get the row/col values first
            int theRow;
            int theCol;
            ExcelHelper.GetRowAndColumnNumber(cellName, out theRow, out theCol);
            //call the appropriate overload
            SetCellBackgroundColorPattern(theRow,theCol,thePattern,entireRow,entireCol);
        }
    }
}
