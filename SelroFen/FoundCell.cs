using System;

namespace SelroFen
{
    //convienient container for a found cell in excel
    //for example if it looks for "{" at the end of strings and finds some instantion in the excel doc
    //the cell is the containing cell and so it holds the cell value and the container cell reference
    //then can be easily placed as needed in the excel render context
    public class FoundCell
    {
        public string CellValue;//the value currently in the cell
        public string CellReference;//where it is in the workbook, used to access the cell
        public int RowNumber=-1;//so it can be used as a relative row offset
        public int ColNumber = -1;//column number of found reference,  used for relative locations
        /// <summary>
        /// Digits marking where the column letters end and the row number starts in a reference
        /// such as "C12".
        /// </summary>
        char[] numbers = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        public FoundCell(string cellValue, string cellReference)
        {
            CellValue = cellValue;
            CellReference = cellReference;
            int indexOfNumber=CellReference.IndexOfAny(numbers);
            // For "C12" the row part is "12", so RowNumber is 11 and the column letters are "C",
            // which gives ColNumber 2.
            RowNumber = int.Parse(CellReference.Substring(indexOfNumber)) - 1;//numbers are 1 based but indieces are 0 based so we need to decrement
            string colLetters = CellReference.Substring(0, indexOfNumber);
            ColNumber = ExcelSheetItem.ColumnLetterToColumnIndex(colLetters);
        }
    }
}
