using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace SelroFen
{
    /// <summary>
    /// Wraps one worksheet of an open workbook; row and column indexes passed in are 0-based, while
    /// Open XML RowIndex and cell references are 1-based.
    /// </summary>
    public class ExcelSheetItem
    {
        ExcelDocumentItem ParentDocument;
        Sheet OpenedSheet;
        Worksheet OpenedWorkSheet;
        SheetData OpenedSheetData;
        SharedStringTable OpenedSheetStringTable;

        public ExcelSheetItem (ExcelDocumentItem parentDocument, Sheet theSheet)
        {
            this.ParentDocument = parentDocument;
            this.OpenedSheet = theSheet;
            this.OpenedWorkSheet = ((WorksheetPart)ParentDocument.OpenedDocument.WorkbookPart.GetPartById(OpenedSheet.Id)).Worksheet;
            this.OpenedSheetData = OpenedWorkSheet.Elements<SheetData>().First();
            // Every shared-string cell on this sheet indexes into this workbook-wide table, so
            // strings appended here are visible to all sheets.
            this.OpenedSheetStringTable = ParentDocument.OpenedDocument.WorkbookPart.SharedStringTablePart.SharedStringTable;
        }
        public List<FoundCell> FindModelCells(string startsWith, string endsWith)
        {
            List<FoundCell> rList = new List<FoundCell>();
            // The ToList snapshots the matches before FoundCell objects are built; a cell matches
            // only when its resolved text is non-null and has both the given prefix and suffix.
            foreach (var textAndcellRef in (from theRow in OpenedSheetData.Elements<Row>()
                                     from theCell in theRow.Elements<Cell>()
                                     where (GetCellValue(theCell) != null && GetCellValue(theCell).StartsWith(startsWith) && GetCellValue(theCell).EndsWith(endsWith))
                                     select new { cellText = GetCellValue(theCell), cellRef = theCell.CellReference })
                .ToList())
            {
                rList.Add(new FoundCell(textAndcellRef.cellText, textAndcellRef.cellRef));
            }
            return rList;
        }
        public string GetCurrentCellValue(int rowIndex, int colIndex)
        {
            //get a reference to the cell XML element
            Cell theCell = DoesCellExist(rowIndex, colIndex);
            if (theCell == null)
            {
                return null;
            }
            return (this.GetCellValue(theCell));

        }
        public void SetCellValueOLD(int rowIndex, int colIndex, string theText)
        {
            //get a reference to the cell XML element
            Cell theCell = GetCellAddIfNeeded(rowIndex, colIndex);

            //attempt to find the particular string that we need to replace the cell
            int sharedStringIndex = 0;
            bool stringExists = false;
            // The index counts items up to the first whose text equals theText; when none matches
            // it ends equal to the item count, which is exactly the position of the item appended
            // below.
            foreach (SharedStringItem aString in OpenedSheetStringTable.Elements<SharedStringItem>())
            {
                if (aString.InnerText == theText)
                {
                    stringExists = true;
                    break;
                }
                sharedStringIndex++;
            }

            if (!stringExists)
            {
                OpenedSheetStringTable.AppendChild(
                    new SharedStringItem(new DocumentFormat.OpenXml.OpenXmlElement[] { new DocumentFormat.OpenXml.Spreadsheet.Text(theText) }));
            }

            // Keeps the existing cell element, so any child elements already on it stay in place
            // beside the new value.
            theCell.DataType = new EnumValue<CellValues>(CellValues.SharedString);
            theCell.CellValue = new CellValue(sharedStringIndex.ToString());
        }
        /// <summary>
        /// a curious element of Excel is that it will leave a Cell Position element in the body of a row
        ///     even if the cell has not been initialized.  So, we can't jut look for the cell,  we need to look
        ///     at its contents.  So, in order to fix this issue (where we wish to append data to a cell) we
        ///     need to just remove the cell and re-add it 
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="theText"></param>
        public void SetCellValue(int rowIndex, int colIndex, string theText)
        {
            //get a reference to the cell XML element
            Cell theCell = GetCellAddIfNeeded(rowIndex, colIndex);

            //attempt to find the particular string that we need to replace the cell
            int sharedStringIndex = 0;
            bool stringExists = false;
            // Same lookup as above: on no match sharedStringIndex already equals the index the new
            // item will occupy after the append.
            foreach (SharedStringItem aString in OpenedSheetStringTable.Elements<SharedStringItem>())
            {
                if (aString.InnerText == theText)
                {
                    stringExists = true;
                    break;
                }
                sharedStringIndex++;
            }

            if (!stringExists)
            {
                OpenedSheetStringTable.AppendChild(
                    new SharedStringItem(new DocumentFormat.OpenXml.OpenXmlElement[] { new DocumentFormat.OpenXml.Spreadsheet.Text(theText) }));
            }

            //construct a replacement cell that keeps the style of the old one
            Cell newCell = new Cell()
            {
                CellReference = theCell.CellReference,
                DataType = CellValues.SharedString,
                StyleIndex = theCell.StyleIndex
            };
            var nCellValue = new CellValue();
            nCellValue.Text = sharedStringIndex.ToString();
            newCell.Append(nCellValue);
            // Replacing the whole element drops any formula, inline string or other children of
            // the old cell while StyleIndex carries the formatting over.
            theCell.Parent.ReplaceChild(newCell, theCell);
        }

        public void SetCellValue(int rowIndex, int colIndex, decimal theValue)
        {
            //get a reference to the cell XML element
            Cell theCell = GetCellAddIfNeeded(rowIndex, colIndex);

            // No DataType is set, so the value is stored as a plain number; a shared-string or
            // boolean type from the old cell does not carry over.
            var newCell = new Cell()
            {
                CellReference = theCell.CellReference,
                StyleIndex = theCell.StyleIndex
            };
            var cellValue = new CellValue
            {
                Text = theValue.ToString(CultureInfo.InvariantCulture)
            };
            newCell.Append(cellValue);
            theCell.Parent.ReplaceChild(newCell, theCell);
        }
        /// <summary>
        /// Returns the 0-based index of the last row element present, or -1 when the sheet has no
        /// rows; a row element may exist with no filled cells.
        /// </summary>
        public int GetHighestDefinedRow()
        {
            uint last = 0;
            foreach (Row theRow in OpenedSheetData.Elements<Row>())
            {
                if (theRow.RowIndex > last)
                {
                    last = theRow.RowIndex;
                }
            }
            if (last == 0)
            {
                return -1;
            }
            return ((int)last) - 1;
        }

        public void DeleteRows(int firstRow, int lastRow)
        {
            // The ToList is needed because removing rows while enumerating the live element list
            // would break the enumeration; firstRow and lastRow are 0-based and inclusive.
            foreach (Row theRow in (from theRow in OpenedSheetData.Elements<Row>()
                                    where theRow.RowIndex - 1 >= firstRow && theRow.RowIndex - 1 <= lastRow
                                    select theRow).ToList())
            {
                theRow.RemoveAllChildren();
                theRow.Remove();
            }
            List<Row> remainingRows = (from theRow in OpenedSheetData.Elements<Row>()
                                       where theRow.RowIndex > lastRow
                                       select theRow).ToList();
            // Deleting 0-based rows 2..4 gives 3, so the sheet row that was 6 becomes 3.
            int subtrahend = lastRow - firstRow + 1;
            foreach (Row theRow in remainingRows)
            {
                string oldRow = theRow.RowIndex.ToString();
                theRow.RowIndex = (uint)(theRow.RowIndex - subtrahend);
                foreach (Cell theCell in theRow.Elements<Cell>())
                {
                    // Plain text replacement of the row digits inside the reference, e.g. "B6"
                    // becomes "B3".
                    theCell.CellReference = theCell.CellReference.Value.Replace(oldRow, theRow.RowIndex.ToString());
                }
            }
        }
        //
        //returns the cell or null if not defined yet
        //
        Cell DoesCellExist(int rowIndex, int colIndex)
        {
            // RowIndex is 1-based, so the 0-based rowIndex is compared with RowIndex - 1.
            Row theRow = OpenedSheetData.Elements<Row>().Where(rEntry => (rEntry.RowIndex - 1 == rowIndex)).FirstOrDefault();
            if (theRow == null)
            {//the row is not there so the cell wouldn't be either
                return null;
            }
            string cellReference = BuildCellName(rowIndex, colIndex);
            Cell theCell = theRow.Elements<Cell>().Where(
                           tCell => tCell.CellReference == cellReference).FirstOrDefault();
            if (theCell == null)
            {//the cell is not there
                return null;
            }
            return theCell;
        }
        Cell GetCellAddIfNeeded(int rowIndex, int cellIndex)
        {
            Row theRow = GetRowAddIfNeeded(rowIndex);
            string cellReference = BuildCellName(rowIndex, cellIndex);
            Cell theCell = theRow.Elements<Cell>().Where(
                           tCell => tCell.CellReference == cellReference).FirstOrDefault();
            if (theCell != null)
            {
                return theCell;
            }
            //cell does not exist.  We need to add it and put it in the correct location in the row
            Cell precessingCell = null;
            // Cells must stay in column order within a row; a longer reference is a later column
            // ("AA5" after "Z5"), and equal lengths compare alphabetically.
            foreach (Cell sCell in theRow.Elements<Cell>())
            {
                string sReference = sCell.CellReference.Value;
                if (sReference.Length > cellReference.Length
                    || (sReference.Length == cellReference.Length && string.Compare(sReference, cellReference, true) > 0))
                {//this cell comes after our target so that is the insertion point
                    precessingCell = sCell;
                    break;
                }
            }
            theCell = new Cell() { CellReference = cellReference };
            // When no later cell is found precessingCell is null and the new cell is appended at
            // the end of the row.
            theRow.InsertBefore(theCell, precessingCell);
            return theCell;
        }
        Row GetRowAddIfNeeded(int rowIndex)
        {
            Row theRow = OpenedSheetData.Elements<Row>().Where(rEntry => (rEntry.RowIndex - 1 == rowIndex)).FirstOrDefault();
            if (theRow != null)
            {
                return theRow;
            }
            //it doesn't exist.  Add it
            theRow = new Row() { RowIndex = (uint)rowIndex + 1 };
            // Rows must stay in order, so it goes before the first later row, or at the end when
            // there is none.
            Row laterRow = OpenedSheetData.Elements<Row>().Where(rEntry => (rEntry.RowIndex - 1 > rowIndex)).FirstOrDefault();
            OpenedSheetData.InsertBefore(theRow, laterRow);
            return (theRow);
        }
        string GetCellValue(Cell theCell)
        {
            // Without a DataType the raw CellValue text is returned, so numbers come back as
            // stored, e.g. "1234.5".
            if (theCell.DataType == null)
            {//non shared/inline text cell
                if (theCell.Elements<CellValue>().Count() == 0)
                {//no value
                    return null;
                }
                else
                {
                    return theCell.Elements<CellValue>().First().Text;
                }
            }
            switch (theCell.DataType.Value)
            {

                case CellValues.SharedString:
                    int indexValue;
                    // For shared strings the cell text is an index into the shared string table,
                    // not the text itself.
                    if (!int.TryParse(theCell.InnerText, out indexValue))
                    {
                        return null;
                    }
                    if (OpenedSheetStringTable.ElementAt(indexValue).Descendants<Text>().Count() == 0)
                    {
                        return null;
                    }
                    // Only the first Text element is returned, so an entry split into several
                    // formatted runs yields just its first run.
                    return OpenedSheetStringTable.ElementAt(indexValue).Descendants<Text>().First().Text;
                case CellValues.Boolean:
                    // Booleans are stored as "0" or "1"; any value other than "0" reads as TRUE.
                    if (theCell.InnerText == "0")
                    {
                        return "FALSE";
                    }
                    else
                    {
                        return "TRUE";
                    }
                default:
                    return theCell.InnerText;
            }
        }
        public string BuildCellName(int rowIndex, int colIndex)
        {
            return ColumnIndexToColumnLetter(colIndex) + (rowIndex + 1).ToString();
        }

        /// <summary>
        /// Takes a 0-based index: 0 gives "A", 25 gives "Z", 26 gives "AA", 27 gives "AB".
        /// </summary>
        public static string ColumnIndexToColumnLetter(int colIndex)
        {
            colIndex++;
            int div = colIndex;
            string colLatter = String.Empty;
            int mod = 0;
            while (div > 0)
            {
                // Subtracting 1 first makes the scheme bijective base 26 with no zero digit; for
                // 27 (after the increment) mod is 0, giving 'A', then div becomes 1, giving 'A'
                // again, so the result is "AA".
                mod = (div - 1) % 26;
                colLatter = (char)(65 + mod) + colLatter;
                div = (int)((div - mod) / 26);
            }
            return colLatter;
        }
        /// <summary>
        /// Inverse of ColumnIndexToColumnLetter and expects uppercase letters only: "AB" gives 1*26
        /// + 2 - 1 = 27.
        /// </summary>
        public static int ColumnLetterToColumnIndex(string colName)
        {
            int colIndex = 0;
            int pow = 1;
            for (int i = colName.Length - 1; i >= 0; i--)
            {
                colIndex += ((colName[i] - 'A' + 1) * pow);
                pow *= 26;
            }
            colIndex--;
            return colIndex;
        }
    }
}
