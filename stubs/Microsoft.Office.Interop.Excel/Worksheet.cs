// Stand-in for Microsoft Excel's Worksheet (Microsoft.Office.Interop.Excel). The sheet's cells are read
// from the .xlsx with DocumentFormat.OpenXml, worked on in memory and written back when the workbook saves.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    internal class CellModel
    {
        public object Value;      // double, string, bool or CellError
        public string Formula;    // without the leading '='
        public uint Style;
    }

    internal class CellError
    {
        public string Text;
    }

    internal class LineModel
    {
        public uint? Style;
        public bool Hidden;
        public double? Size;      // row height or column width
    }

    public class Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxCols = 16384;

        internal readonly Workbook Owner;
        private readonly WorksheetPart Part;
        internal readonly SortedDictionary<int, SortedDictionary<int, CellModel>> Rows = new SortedDictionary<int, SortedDictionary<int, CellModel>>();
        internal readonly SortedDictionary<int, LineModel> RowLines = new SortedDictionary<int, LineModel>();
        internal readonly SortedDictionary<int, LineModel> ColLines = new SortedDictionary<int, LineModel>();
        internal bool Changed;

        internal Worksheet(Workbook owner, WorksheetPart part, string name)
        {
            Owner = owner;
            Part = part;
            this.name = name;
            Load();
        }

        private string name;

        /// <summary>Excel refuses a name that is empty, longer than 31 characters, holds : \ / ? * [ or ], or another sheet has.</summary>
        public string Name
        {
            get { return name; }
            set
            {
                if (value == name)
                    return;
                // Unlike Excel, this check does not refuse a name that begins or ends with an
                // apostrophe.
                if (string.IsNullOrEmpty(value) || value.Length > 31 || value.IndexOfAny(new[] { ':', '\\', '/', '?', '*', '[', ']' }) >= 0
                    || Owner.Worksheets.Items.Any(s => s != this && string.Equals(s.Name, value, StringComparison.OrdinalIgnoreCase)))
                    throw new System.Runtime.InteropServices.COMException("You typed an invalid name for a sheet or chart.");
                SheetElement.Name = value;
                name = value;
            }
        }

        private X.Sheet SheetElement
        {
            get
            {
                string theId = Owner.Document.WorkbookPart.GetIdOfPart(Part);
                return Owner.Document.WorkbookPart.Workbook.Sheets.Elements<X.Sheet>().First(s => s.Id == theId);
            }
        }

        /// <summary>Puts a copy of this sheet after another sheet, named as Excel does ("Recipe (2)").</summary>
        public void Copy(object After)
        {
            Save();
            WorkbookPart theBook = Owner.Document.WorkbookPart;
            WorksheetPart theCopyPart = theBook.AddNewPart<WorksheetPart>();
            theCopyPart.Worksheet = (X.Worksheet)Part.Worksheet.CloneNode(true);
            string theName = name;
            for (int i = 2; Owner.Worksheets.Items.Any(s => string.Equals(s.Name, theName, StringComparison.OrdinalIgnoreCase)); i++)
                theName = name + " (" + i + ")";
            X.Sheets theSheets = theBook.Workbook.Sheets;
            X.Sheet theSheet = new X.Sheet { Id = theBook.GetIdOfPart(theCopyPart), Name = theName,
                SheetId = theSheets.Elements<X.Sheet>().Max(s => s.SheetId.Value) + 1 };
            // Unlike Excel's Copy, this one takes no Before argument. A null After, or one that is
            // not a Worksheet, throws here, whereas Excel called with no arguments puts the copy
            // into a new workbook.
            Worksheet thePlace = (Worksheet)After;
            theSheets.InsertAfter(theSheet, thePlace.SheetElement);
            Worksheet theCopy = new Worksheet(Owner, theCopyPart, theName);
            Owner.Worksheets.Items.Insert(Owner.Worksheets.Items.IndexOf(thePlace) + 1, theCopy);
        }

        /// <summary>Removes the sheet from its workbook.</summary>
        public void Delete()
        {
            // Only the number of sheets is checked, not whether the other sheets are visible. The
            // sheet is removed without the confirmation Excel asks for when DisplayAlerts is on.
            if (Owner.Worksheets.Items.Count == 1)
                throw new System.Runtime.InteropServices.COMException("A workbook must contain at least one visible worksheet.");
            SheetElement.Remove();
            Owner.Document.WorkbookPart.DeletePart(Part);
            Owner.Worksheets.Items.Remove(this);
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, MaxRows, MaxCols); }
        }

        /// <summary>The whole sheet; its indexer gives Range[cell1, cell2].</summary>
        public Range Range
        {
            get { return Cells; }
        }

        /// <summary>From the first to the last cell that holds a value or a format; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                List<int> theCols = Rows.Values.SelectMany(r => r.Keys).ToList();
                if (theCols.Count == 0)
                    return new Range(this, 1, 1, 1, 1);
                List<int> theRows = Rows.Where(r => r.Value.Count > 0).Select(r => r.Key).ToList();
                return new Range(this, theRows.Min(), theCols.Min(), theRows.Max(), theCols.Max());
            }
        }

        internal CellModel GetCell(int row, int col, bool create)
        {
            SortedDictionary<int, CellModel> theRow;
            CellModel theCell = null;
            if (Rows.TryGetValue(row, out theRow))
                theRow.TryGetValue(col, out theCell);
            if (theCell == null && create)
            {
                if (theRow == null)
                    Rows[row] = theRow = new SortedDictionary<int, CellModel>();
                // A new cell takes the format of its row, else of its column, as in Excel.
                LineModel theLine;
                theCell = new CellModel();
                if (RowLines.TryGetValue(row, out theLine) && theLine.Style.HasValue)
                    theCell.Style = theLine.Style.Value;
                else if (ColLines.TryGetValue(col, out theLine) && theLine.Style.HasValue)
                    theCell.Style = theLine.Style.Value;
                theRow[col] = theCell;
            }
            return theCell;
        }

        internal void RemoveIfEmpty(int row, int col)
        {
            SortedDictionary<int, CellModel> theRow;
            CellModel theCell;
            if (Rows.TryGetValue(row, out theRow) && theRow.TryGetValue(col, out theCell)
                && theCell.Value == null && theCell.Formula == null && theCell.Style == 0)
            {
                theRow.Remove(col);
                if (theRow.Count == 0)
                    Rows.Remove(row);
            }
        }

        internal static LineModel GetLine(SortedDictionary<int, LineModel> lines, int index)
        {
            LineModel theLine;
            if (!lines.TryGetValue(index, out theLine))
                lines[index] = theLine = new LineModel();
            return theLine;
        }

        private void Load()
        {
            X.SheetData theData = Part.Worksheet.GetFirstChild<X.SheetData>();
            int lastRow = 0;
            if (theData != null)
            {
                foreach (X.Row theRow in theData.Elements<X.Row>())
                {
                    int row = theRow.RowIndex != null ? (int)theRow.RowIndex.Value : lastRow + 1;
                    lastRow = row;
                    if ((theRow.Hidden != null && theRow.Hidden.Value) || (theRow.CustomFormat != null && theRow.CustomFormat.Value) || (theRow.CustomHeight != null && theRow.CustomHeight.Value))
                    {
                        LineModel theLine = GetLine(RowLines, row);
                        theLine.Hidden = theRow.Hidden != null && theRow.Hidden.Value;
                        if (theRow.CustomFormat != null && theRow.CustomFormat.Value && theRow.StyleIndex != null)
                            theLine.Style = theRow.StyleIndex.Value;
                        if (theRow.CustomHeight != null && theRow.CustomHeight.Value && theRow.Height != null)
                            theLine.Size = theRow.Height.Value;
                    }
                    int lastCol = 0;
                    foreach (X.Cell theCell in theRow.Elements<X.Cell>())
                    {
                        int col = lastCol + 1;
                        if (theCell.CellReference != null)
                        {
                            int refRow;
                            ParseAddress(theCell.CellReference.Value, out refRow, out col);
                        }
                        lastCol = col;
                        CellModel theModel = new CellModel();
                        theModel.Style = theCell.StyleIndex != null ? theCell.StyleIndex.Value : 0;
                        if (theCell.CellFormula != null && !string.IsNullOrEmpty(theCell.CellFormula.Text))
                            theModel.Formula = theCell.CellFormula.Text;
                        theModel.Value = ReadValue(theCell);
                        if (!Rows.ContainsKey(row))
                            Rows[row] = new SortedDictionary<int, CellModel>();
                        Rows[row][col] = theModel;
                    }
                }
            }

            X.Columns theColumns = Part.Worksheet.GetFirstChild<X.Columns>();
            if (theColumns != null)
            {
                foreach (X.Column theColumn in theColumns.Elements<X.Column>())
                {
                    for (uint col = theColumn.Min.Value; col <= theColumn.Max.Value && col <= MaxCols; col++)
                    {
                        LineModel theLine = GetLine(ColLines, (int)col);
                        theLine.Hidden = theColumn.Hidden != null && theColumn.Hidden.Value;
                        if (theColumn.Style != null)
                            theLine.Style = theColumn.Style.Value;
                        if (theColumn.Width != null && theColumn.CustomWidth != null && theColumn.CustomWidth.Value)
                            theLine.Size = theColumn.Width.Value;
                    }
                }
            }
        }

        private object ReadValue(X.Cell theCell)
        {
            X.CellValues theType = theCell.DataType != null ? theCell.DataType.Value : X.CellValues.Number;
            if (theType == X.CellValues.InlineString)
                return theCell.InlineString != null ? theCell.InlineString.InnerText : null;
            if (theCell.CellValue == null)
                return null;
            string theText = theCell.CellValue.Text;
            switch (theType)
            {
                case X.CellValues.SharedString:
                    return Owner.SharedStrings[int.Parse(theText, CultureInfo.InvariantCulture)];
                case X.CellValues.Boolean:
                    return theText == "1" || theText.ToUpperInvariant() == "TRUE";
                case X.CellValues.String:
                    return theText;
                case X.CellValues.Error:
                    return new CellError { Text = theText };
                case X.CellValues.Date:
                    return DateTime.Parse(theText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToOADate();
                default:
                    return theText == "" ? null : (object)double.Parse(theText, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Writes the cells back into the sheet's part; returns true when a formula was written.</summary>
        internal bool Save()
        {
            bool anyFormula = false;
            X.SheetData theData = new X.SheetData();
            foreach (int row in Rows.Keys.Union(RowLines.Keys).OrderBy(r => r))
            {
                X.Row theRow = new X.Row { RowIndex = (uint)row };
                LineModel theLine;
                if (RowLines.TryGetValue(row, out theLine))
                {
                    if (theLine.Hidden)
                        theRow.Hidden = true;
                    if (theLine.Style.HasValue)
                    {
                        theRow.StyleIndex = theLine.Style.Value;
                        theRow.CustomFormat = true;
                    }
                    if (theLine.Size.HasValue)
                    {
                        theRow.Height = theLine.Size.Value;
                        theRow.CustomHeight = true;
                    }
                }
                SortedDictionary<int, CellModel> theCells;
                if (Rows.TryGetValue(row, out theCells))
                {
                    foreach (KeyValuePair<int, CellModel> theEntry in theCells)
                    {
                        CellModel theModel = theEntry.Value;
                        X.Cell theCell = new X.Cell { CellReference = Range.AddressOf(row, theEntry.Key) };
                        if (theModel.Style != 0)
                            theCell.StyleIndex = theModel.Style;
                        if (theModel.Formula != null)
                        {
                            theCell.CellFormula = new X.CellFormula(theModel.Formula);
                            anyFormula = true;
                        }
                        // A formula keeps the result it was read with; one set here has none yet.
                        if (theModel.Formula != null && theModel.Value is string)
                        {
                            theCell.DataType = X.CellValues.String;
                            theCell.CellValue = new X.CellValue((string)theModel.Value);
                        }
                        else
                            WriteValue(theCell, theModel.Value);
                        theRow.Append(theCell);
                    }
                }
                theData.Append(theRow);
            }

            X.Worksheet theSheet = Part.Worksheet;
            X.SheetData theOld = theSheet.GetFirstChild<X.SheetData>();
            if (theOld != null)
                theSheet.ReplaceChild(theData, theOld);
            else
                theSheet.Append(theData);
            theSheet.RemoveAllChildren<X.SheetDimension>();
            theSheet.RemoveAllChildren<X.Columns>();
            if (ColLines.Count > 0)
            {
                X.Columns theColumns = new X.Columns();
                foreach (KeyValuePair<int, LineModel> theEntry in ColLines)
                {
                    X.Column theColumn = new X.Column { Min = (uint)theEntry.Key, Max = (uint)theEntry.Key };
                    theColumn.Width = theEntry.Value.Size ?? 8.43;
                    if (theEntry.Value.Size.HasValue)
                        theColumn.CustomWidth = true;
                    if (theEntry.Value.Hidden)
                        theColumn.Hidden = true;
                    if (theEntry.Value.Style.HasValue)
                        theColumn.Style = theEntry.Value.Style.Value;
                    theColumns.Append(theColumn);
                }
                theSheet.InsertBefore(theColumns, theData);
            }
            theSheet.Save();
            Changed = false;
            return anyFormula;
        }

        private void WriteValue(X.Cell theCell, object value)
        {
            if (value is double)
                theCell.CellValue = new X.CellValue(((double)value).ToString("R", CultureInfo.InvariantCulture));
            else if (value is bool)
            {
                theCell.DataType = X.CellValues.Boolean;
                theCell.CellValue = new X.CellValue((bool)value ? "1" : "0");
            }
            else if (value is CellError)
            {
                theCell.DataType = X.CellValues.Error;
                theCell.CellValue = new X.CellValue(((CellError)value).Text);
            }
            else if (value is string)
            {
                theCell.DataType = X.CellValues.SharedString;
                theCell.CellValue = new X.CellValue(Owner.AddSharedString((string)value).ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>"B12" or "$B$12" to row 12, column 2.</summary>
        internal static bool ParseAddress(string address, out int row, out int col)
        {
            row = 0;
            col = 0;
            int i = 0;
            string theText = address.Replace("$", "").Trim().ToUpperInvariant();
            while (i < theText.Length && theText[i] >= 'A' && theText[i] <= 'Z')
                col = col * 26 + (theText[i++] - 'A' + 1);
            if (i == 0 || i == theText.Length || col > MaxCols)
                return false;
            if (!int.TryParse(theText.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out row))
                return false;
            return row >= 1 && row <= MaxRows;
        }
    }
}
