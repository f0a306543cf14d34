using System;

using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHelperNameSpace
{
    /// <summary>
    /// One workbook open in Excel.
    /// </summary>
    public class ExcelWorkbook : IDisposable
    {
        internal Excel.Workbook excelWorkbook;

        internal ExcelWorkbook(Excel.Workbook theWorkbook)
        {
            excelWorkbook = theWorkbook;
        }

        /// <summary>
        /// Worksheets are numbered from 1; returns null when there is no such worksheet.
        /// </summary>
        public ExcelWorksheet SelectWorksheet(int worksheetNumber)
        {
            if (worksheetNumber < 1 || worksheetNumber > excelWorkbook.Worksheets.Count)
                return null;

            return new ExcelWorksheet((Excel.Worksheet)excelWorkbook.Worksheets[worksheetNumber]);
        }

        // Closes the workbook without saving it
        public void CloseWorkbook()
        {
            excelWorkbook.Close(false);
        }

        public void Dispose()
        {
            excelWorkbook = null;
        }
    }
}
