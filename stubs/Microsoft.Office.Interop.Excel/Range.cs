// Stand-in for Microsoft Excel's Range, Borders, Border, Font and Interior (Microsoft.Office.Interop.Excel).
// Values and formats go to the worksheet held in memory and reach the .xlsx file when the workbook saves.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int Row1, Col1, Row2, Col2;
        private readonly int CountBy;   // 0 cells, 1 rows, 2 columns

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2, int countBy = 0)
        {
            Sheet = sheet;
            Row1 = row1;
            Col1 = col1;
            Row2 = row2;
            Col2 = col2;
            CountBy = countBy;
        }

        /// <summary>
        /// Range[cell1, cell2]: the block from one cell to the other. Cells[row, col]: the cell at that
        /// place, counted from this range's first cell.
        /// </summary>
        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                Range theFirst = RowIndex as Range;
                if (theFirst != null)
                {
                    Range theLast = (ColumnIndex as Range) ?? theFirst;
                    return new Range(Sheet, Math.Min(theFirst.Row1, theLast.Row1), Math.Min(theFirst.Col1, theLast.Col1),
                        Math.Max(theFirst.Row2, theLast.Row2), Math.Max(theFirst.Col2, theLast.Col2));
                }
                // An address string such as "A1:B2" fails in Convert.ToInt32 here, whereas Excel's
                // Range accepts it.
                int row = Row1 + Convert.ToInt32(RowIndex) - 1;
                // With only one index, this counts down the rows of the first column. Excel's Item
                // numbers the cells left to right across each row, so in a two-column range
                // Cells[3] is row 2, column 1 in Excel but row 3 here.
                int col = Col1 + (ColumnIndex == null || ColumnIndex is Missing ? 1 : Convert.ToInt32(ColumnIndex)) - 1;
                if (row < 1 || row > Worksheet.MaxRows || col < 1 || col > Worksheet.MaxCols)
                    throw new COMException("Exception from HRESULT: 0x800A03EC");
                return new Range(Sheet, row, col, row, col);
            }
        }

        public int Row { get { return Row1; } }
        public int Column { get { return Col1; } }
        public Range Rows { get { return new Range(Sheet, Row1, Col1, Row2, Col2, 1); } }
        public Range Columns { get { return new Range(Sheet, Row1, Col1, Row2, Col2, 2); } }

        public int Count
        {
            get
            {
                if (CountBy == 1) return Row2 - Row1 + 1;
                if (CountBy == 2) return Col2 - Col1 + 1;
                return (Row2 - Row1 + 1) * (Col2 - Col1 + 1);
            }
        }

        public Range EntireRow { get { return new Range(Sheet, Row1, 1, Row2, Worksheet.MaxCols); } }
        public Range EntireColumn { get { return new Range(Sheet, 1, Col1, Worksheet.MaxRows, Col2); } }

        private bool IsEntireRows { get { return Col1 == 1 && Col2 == Worksheet.MaxCols; } }
        private bool IsEntireColumns { get { return Row1 == 1 && Row2 == Worksheet.MaxRows; } }

        /// <summary>Values as stored: numbers (dates too) as double, text, bool; a 1-based array for a block.</summary>
        public object Value2
        {
            get { return Read(GetValue2); }
            set { Write(value); }
        }

        /// <summary>Value[RangeValueDataType] = ...: one value for every cell, or an array laid over the block.</summary>
        public RangeValue Value
        {
            get { return new RangeValue(this); }
        }

        /// <summary>"=..." for a formula, else the constant as text ("" for an empty cell).</summary>
        public object Formula
        {
            get { return Read(GetFormula); }
        }

        /// <summary>
        /// Like WrapText and the other format properties below, this has only a setter; in Excel
        /// they can be read as well.
        /// </summary>
        public object NumberFormat
        {
            set { string theCode = (string)value; ChangeStyle(s => Sheet.Owner.Styles.SetNumberFormat(s, theCode)); }
        }

        public object WrapText
        {
            set { bool wrap = Convert.ToBoolean(value); ChangeStyle(s => Sheet.Owner.Styles.ChangeAlignment(s, a => a.WrapText = wrap)); }
        }

        public object HorizontalAlignment
        {
            set
            {
                X.HorizontalAlignmentValues theAlign = StyleEditor.Horizontal(Convert.ToInt32(value));
                ChangeStyle(s => Sheet.Owner.Styles.ChangeAlignment(s, a => a.Horizontal = theAlign));
            }
        }

        public object VerticalAlignment
        {
            set
            {
                X.VerticalAlignmentValues theAlign = StyleEditor.Vertical(Convert.ToInt32(value));
                ChangeStyle(s => Sheet.Owner.Styles.ChangeAlignment(s, a => a.Vertical = theAlign));
            }
        }

        public object IndentLevel
        {
            set { uint theIndent = Convert.ToUInt32(value); ChangeStyle(s => Sheet.Owner.Styles.ChangeAlignment(s, a => a.Indent = theIndent)); }
        }

        public object ColumnWidth
        {
            set
            {
                for (int col = Col1; col <= Col2; col++)
                    Worksheet.GetLine(Sheet.ColLines, col).Size = Convert.ToDouble(value);
                Sheet.Changed = true;
            }
        }

        /// <summary>Hides or shows whole rows or whole columns.</summary>
        public object Hidden
        {
            set
            {
                bool hide = Convert.ToBoolean(value);
                if (IsEntireRows)
                    for (int row = Row1; row <= Row2; row++)
                        Worksheet.GetLine(Sheet.RowLines, row).Hidden = hide;
                else if (IsEntireColumns)
                    for (int col = Col1; col <= Col2; col++)
                        Worksheet.GetLine(Sheet.ColLines, col).Hidden = hide;
                else
                    throw new COMException("Unable to set the Hidden property of the Range class");
                Sheet.Changed = true;
            }
        }

        public Borders Borders { get { return new Borders(this); } }
        public Font Font { get { return new Font(this); } }
        public Interior Interior { get { return new Interior(this); } }

        /// <summary>Columns get the width of their longest text; rows lose any set height.</summary>
        public object AutoFit()
        {
            if (IsEntireColumns)
            {
                for (int col = Col1; col <= Col2; col++)
                {
                    int longest = 0;
                    foreach (SortedDictionary<int, CellModel> theRow in Sheet.Rows.Values)
                    {
                        CellModel theCell;
                        if (theRow.TryGetValue(col, out theCell))
                            longest = Math.Max(longest, GetText(theCell).Length);
                    }
                    // Width is guessed from each cell's character count, not measured with its
                    // font as in Excel. A longest text of 10 characters gives 10 * 1.1 + 1 = 12,
                    // and a column with no text loses its set width.
                    Worksheet.GetLine(Sheet.ColLines, col).Size = longest == 0 ? (double?)null : Math.Round(longest * 1.1 + 1, 2);
                }
            }
            else if (IsEntireRows)
            {
                for (int row = Row1; row <= Row2; row++)
                    Worksheet.GetLine(Sheet.RowLines, row).Size = null;
            }
            else
                throw new COMException("AutoFit method of Range class failed");
            Sheet.Changed = true;
            return true;
        }

        /// <summary>
        /// Removes whole rows (the rows below move up) or whole columns (the columns to the right move
        /// left), the deletes the program makes. Formulas that refer to moved cells are not rewritten.
        /// </summary>
        public object Delete(object Shift = null)
        {
            // Shift is ignored. A block that is not whole rows or whole columns throws here,
            // whereas Excel deletes it and moves the neighbouring cells up or left.
            if (IsEntireRows)
            {
                ShiftKeys(Sheet.Rows, Row1, Row2);
                ShiftKeys(Sheet.RowLines, Row1, Row2);
            }
            else if (IsEntireColumns)
            {
                foreach (SortedDictionary<int, CellModel> theRow in Sheet.Rows.Values)
                    ShiftKeys(theRow, Col1, Col2);
                ShiftKeys(Sheet.ColLines, Col1, Col2);
            }
            else
                throw new COMException("Delete method of Range class failed");
            foreach (int row in Sheet.Rows.Where(r => r.Value.Count == 0).Select(r => r.Key).ToList())
                Sheet.Rows.Remove(row);
            Sheet.Changed = true;
            return true;
        }

        internal static string AddressOf(int row, int col)
        {
            string theLetters = "";
            for (int n = col; n > 0; n = (n - 1) / 26)
                theLetters = (char)('A' + (n - 1) % 26) + theLetters;
            return theLetters + row.ToString(CultureInfo.InvariantCulture);
        }

        private static void ShiftKeys<T>(SortedDictionary<int, T> items, int first, int last)
        {
            int count = last - first + 1;
            List<KeyValuePair<int, T>> theLater = items.Where(i => i.Key >= first).ToList();
            foreach (KeyValuePair<int, T> theItem in theLater)
                items.Remove(theItem.Key);
            foreach (KeyValuePair<int, T> theItem in theLater.Where(i => i.Key > last))
                items[theItem.Key - count] = theItem.Value;
        }

        private object Read(Func<CellModel, object> getter)
        {
            if (Row1 == Row2 && Col1 == Col2)
                return getter(Sheet.GetCell(Row1, Col1, false));
            // As Excel hands it over: an array counted from 1 in both directions.
            object[,] theValues = (object[,])Array.CreateInstance(typeof(object), new[] { Row2 - Row1 + 1, Col2 - Col1 + 1 }, new[] { 1, 1 });
            if (getter == GetFormula)
                for (int i = 1; i <= Row2 - Row1 + 1; i++)
                    for (int j = 1; j <= Col2 - Col1 + 1; j++)
                        theValues[i, j] = "";
            foreach (KeyValuePair<int, SortedDictionary<int, CellModel>> theRow in Sheet.Rows)
            {
                if (theRow.Key < Row1 || theRow.Key > Row2)
                    continue;
                foreach (KeyValuePair<int, CellModel> theCell in theRow.Value)
                    if (theCell.Key >= Col1 && theCell.Key <= Col2)
                        theValues[theRow.Key - Row1 + 1, theCell.Key - Col1 + 1] = getter(theCell.Value);
            }
            return theValues;
        }

        private static object GetValue2(CellModel cell)
        {
            if (cell == null)
                return null;
            CellError theError = cell.Value as CellError;
            if (theError != null)
                return ErrorCode(theError.Text);
            return cell.Value;
        }

        private static object GetFormula(CellModel cell)
        {
            if (cell != null && cell.Formula != null)
                return "=" + cell.Formula;
            return GetText(cell);
        }

        private static string GetText(CellModel cell)
        {
            if (cell == null || cell.Value == null)
                return "";
            if (cell.Value is double)
                return ((double)cell.Value).ToString("R", CultureInfo.InvariantCulture);
            if (cell.Value is bool)
                return (bool)cell.Value ? "TRUE" : "FALSE";
            if (cell.Value is CellError)
                return ((CellError)cell.Value).Text;
            return (string)cell.Value;
        }

        /// <summary>Excel's numbers for its error values, as Value2 hands them over.</summary>
        private static int ErrorCode(string text)
        {
            switch (text)
            {
                case "#NULL!": return -2146826288;
                case "#DIV/0!": return -2146826281;
                case "#VALUE!": return -2146826273;
                case "#REF!": return -2146826265;
                case "#NAME?": return -2146826259;
                case "#NUM!": return -2146826252;
                default: return -2146826246;   // #N/A
            }
        }

        /// <summary>One value for every cell, or a 2-dimensional array laid over the block.</summary>
        internal void Write(object value)
        {
            Array theArray = value as Array;
            for (int row = Row1; row <= Row2; row++)
            {
                for (int col = Col1; col <= Col2; col++)
                {
                    object theValue = value;
                    // A one-dimensional array is not laid out here. It goes to WriteCell whole and
                    // is stored as its ToString text, whereas Excel spreads it across the cells of
                    // a row.
                    if (theArray != null && theArray.Rank == 2)
                    {
                        int i = row - Row1, j = col - Col1;
                        if (i < theArray.GetLength(0) && j < theArray.GetLength(1))
                            theValue = theArray.GetValue(theArray.GetLowerBound(0) + i, theArray.GetLowerBound(1) + j);
                        else
                            theValue = new CellError { Text = "#N/A" };
                    }
                    WriteCell(row, col, theValue);
                }
            }
            Sheet.Changed = true;
        }

        /// <summary>Stores a value as Excel takes one that is typed in: "=..." is a formula, number text a number.</summary>
        private void WriteCell(int row, int col, object value)
        {
            string theText = value as string;
            if (value == null || value is DBNull || value is Missing || theText == "")
            {
                CellModel theOld = Sheet.GetCell(row, col, false);
                if (theOld != null)
                {
                    theOld.Value = null;
                    theOld.Formula = null;
                    Sheet.RemoveIfEmpty(row, col);
                }
                return;
            }

            CellModel theCell = Sheet.GetCell(row, col, true);
            theCell.Formula = null;
            double theNumber;
            if (theText != null)
            {
                if (theText.Length > 1 && theText[0] == '=')
                {
                    theCell.Formula = theText.Substring(1);
                    theCell.Value = null;
                }
                else if (theText[0] == '\'')
                    theCell.Value = theText.Substring(1);
                else if (double.TryParse(theText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out theNumber))
                    theCell.Value = theNumber;
                else if (theText.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || theText.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                    theCell.Value = theText.Equals("TRUE", StringComparison.OrdinalIgnoreCase);
                else
                    theCell.Value = theText;
            }
            else if (value is bool || value is CellError)
                theCell.Value = value;
            else if (value is DateTime)
            {
                DateTime theDate = (DateTime)value;
                theCell.Value = theDate.ToOADate();
                // A date put in a General cell gets a date format, as in Excel.
                if (Sheet.Owner.Styles.NumberFormatOf(theCell.Style) == 0)
                    theCell.Style = Sheet.Owner.Styles.SetNumberFormat(theCell.Style, theDate.TimeOfDay == TimeSpan.Zero ? "m/d/yyyy" : "m/d/yyyy h:mm");
            }
            else if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal)
                theCell.Value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            else
                theCell.Value = value.ToString();
        }

        internal void ChangeStyle(Func<uint, uint> change)
        {
            ChangeStyle(Row1, Col1, Row2, Col2, change);
        }

        /// <summary>
        /// Gives each cell of the block the format change makes of its own. Whole rows or columns keep
        /// it as their format too, for the cells they get later.
        /// </summary>
        internal void ChangeStyle(int row1, int col1, int row2, int col2, Func<uint, uint> change)
        {
            Dictionary<uint, uint> theDone = new Dictionary<uint, uint>();
            Func<uint, uint> apply = s =>
            {
                uint theNew;
                if (!theDone.TryGetValue(s, out theNew))
                    theDone[s] = theNew = change(s);
                return theNew;
            };
            bool allCols = col1 == 1 && col2 == Worksheet.MaxCols;
            bool allRows = row1 == 1 && row2 == Worksheet.MaxRows;
            if (allCols || allRows)
            {
                if (!allRows)
                    for (int row = row1; row <= row2; row++)
                    {
                        LineModel theLine = Worksheet.GetLine(Sheet.RowLines, row);
                        theLine.Style = apply(theLine.Style ?? 0);
                    }
                else if (!allCols)
                    for (int col = col1; col <= col2; col++)
                    {
                        LineModel theLine = Worksheet.GetLine(Sheet.ColLines, col);
                        theLine.Style = apply(theLine.Style ?? 0);
                    }
                foreach (KeyValuePair<int, SortedDictionary<int, CellModel>> theRow in Sheet.Rows)
                    if (theRow.Key >= row1 && theRow.Key <= row2)
                        foreach (KeyValuePair<int, CellModel> theCell in theRow.Value)
                            if (theCell.Key >= col1 && theCell.Key <= col2)
                                theCell.Value.Style = apply(theCell.Value.Style);
            }
            else
            {
                for (int row = row1; row <= row2; row++)
                    for (int col = col1; col <= col2; col++)
                    {
                        CellModel theCell = Sheet.GetCell(row, col, true);
                        theCell.Style = apply(theCell.Style);
                    }
            }
            Sheet.Changed = true;
        }
    }

    /// <summary>The Range.Value[RangeValueDataType] property.</summary>
    public class RangeValue
    {
        private readonly Range Owner;

        internal RangeValue(Range owner)
        {
            Owner = owner;
        }

        public object this[object RangeValueDataType]
        {
            // The data type argument is ignored, so every value is written as Value2 takes it.
            // Excel can instead read the value as XML spreadsheet data for
            // xlRangeValueXMLSpreadsheet.
            set { Owner.Write(value); }
        }
    }

    public class Borders
    {
        private readonly Range Owner;

        internal Borders(Range owner)
        {
            Owner = owner;
        }

        public Border this[XlBordersIndex Index]
        {
            get { return new Border(Owner, Index); }
        }
    }

    public class Border
    {
        private readonly Range Owner;
        private readonly XlBordersIndex Index;

        internal Border(Range owner, XlBordersIndex index)
        {
            Owner = owner;
            Index = index;
        }

        public object LineStyle
        {
            set { Change((XlLineStyle)Convert.ToInt32(value), null); }
        }

        public object Weight
        {
            set { Change(null, (XlBorderWeight)Convert.ToInt32(value)); }
        }

        private void Change(XlLineStyle? lineStyle, XlBorderWeight? weight)
        {
            int r1 = Owner.Row1, c1 = Owner.Col1, r2 = Owner.Row2, c2 = Owner.Col2;
            StyleEditor theStyles = Owner.Sheet.Owner.Styles;
            Action<int, int, int, int, StyleEditor.Side> set = (a, b, c, d, side) =>
                Owner.ChangeStyle(a, b, c, d, s => theStyles.ChangeBorder(s, side, lineStyle, weight));
            switch (Index)
            {
                case XlBordersIndex.xlEdgeLeft: set(r1, c1, r2, c1, StyleEditor.Side.Left); break;
                case XlBordersIndex.xlEdgeRight: set(r1, c2, r2, c2, StyleEditor.Side.Right); break;
                case XlBordersIndex.xlEdgeTop: set(r1, c1, r1, c2, StyleEditor.Side.Top); break;
                case XlBordersIndex.xlEdgeBottom: set(r2, c1, r2, c2, StyleEditor.Side.Bottom); break;
                case XlBordersIndex.xlInsideVertical:
                    if (c2 > c1)
                    {
                        set(r1, c1, r2, c2 - 1, StyleEditor.Side.Right);
                        set(r1, c1 + 1, r2, c2, StyleEditor.Side.Left);
                    }
                    break;
                case XlBordersIndex.xlInsideHorizontal:
                    if (r2 > r1)
                    {
                        set(r1, c1, r2 - 1, c2, StyleEditor.Side.Bottom);
                        set(r1 + 1, c1, r2, c2, StyleEditor.Side.Top);
                    }
                    break;
                case XlBordersIndex.xlDiagonalUp: set(r1, c1, r2, c2, StyleEditor.Side.DiagonalUp); break;
                case XlBordersIndex.xlDiagonalDown: set(r1, c1, r2, c2, StyleEditor.Side.DiagonalDown); break;
            }
        }
    }

    public class Font
    {
        private readonly Range Owner;

        internal Font(Range owner)
        {
            Owner = owner;
        }

        /// <summary>Excel's colour number: red + green * 256 + blue * 65536.</summary>
        public object Color
        {
            set
            {
                string theRgb = StyleEditor.Rgb(Convert.ToInt32(value));
                Owner.ChangeStyle(s => Owner.Sheet.Owner.Styles.ChangeFont(s, f => f.Color = new X.Color { Rgb = theRgb }));
            }
        }

        public object Bold
        {
            set
            {
                bool bold = Convert.ToBoolean(value);
                Owner.ChangeStyle(s => Owner.Sheet.Owner.Styles.ChangeFont(s, f => f.Bold = bold ? new X.Bold() : null));
            }
        }
    }

    public class Interior
    {
        private readonly Range Owner;

        internal Interior(Range owner)
        {
            Owner = owner;
        }

        /// <summary>Excel's colour number: red + green * 256 + blue * 65536.</summary>
        public object Color
        {
            set
            {
                string theRgb = StyleEditor.Rgb(Convert.ToInt32(value));
                Owner.ChangeStyle(s => Owner.Sheet.Owner.Styles.ChangeFill(s, p =>
                {
                    if (p.PatternType == null || p.PatternType.Value == X.PatternValues.None)
                        p.PatternType = X.PatternValues.Solid;
                    p.ForegroundColor = new X.ForegroundColor { Rgb = theRgb };
                    if (p.BackgroundColor == null)
                        p.BackgroundColor = new X.BackgroundColor { Indexed = 64 };
                }));
            }
        }

        public object Pattern
        {
            set
            {
                X.PatternValues thePattern = StyleEditor.Pattern(Convert.ToInt32(value));
                Owner.ChangeStyle(s => Owner.Sheet.Owner.Styles.ChangeFill(s, p =>
                {
                    p.PatternType = thePattern;
                    if (thePattern == X.PatternValues.None)
                    {
                        p.ForegroundColor = null;
                        p.BackgroundColor = null;
                    }
                }));
            }
        }
    }
}
