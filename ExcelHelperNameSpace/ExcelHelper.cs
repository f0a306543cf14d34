using System;
using System.Drawing;
using System.Globalization;

using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHelperNameSpace
{
    /// <summary>
    /// Starts Excel and opens workbooks in it; also holds the cell-name, colour and date
    /// conversions the range and cell classes share.
    /// </summary>
    public class ExcelHelper
    {
        internal Excel.Application excelApp;

        // Constructor; starts Excel, shown or hidden
        public ExcelHelper(bool visible)
        {
            excelApp = new Excel.Application();
            excelApp.Visible = visible;
        }

        /// <summary>
        /// Returns null when the file can't be opened.
        /// </summary>
        public ExcelWorkbook OpenExcelWorkbook(string fileName)
        {
            try
            {
                return new ExcelWorkbook(excelApp.Workbooks.Open(fileName));
            }
            catch
            {
                return null;
            }
        }

        public void Quit()
        {
            excelApp.Quit();
            excelApp = null;
        }

        // Excel keeps dates as the number of days since 30 Dec 1899
        public static DateTime ConvertExcelDateToNetDate(double excelDate)
        {
            return DateTime.FromOADate(excelDate);
        }

        public static DateTime ConvertExcelDateToNetDate(decimal excelDate)
        {
            return DateTime.FromOADate((double)excelDate);
        }

        // Excel colours are red + green * 256 + blue * 65536
        public static int DrawingColorToExcelColor(Color theColor)
        {
            return theColor.R + theColor.G * 256 + theColor.B * 65536;
        }

        // Row 3, column 28 gives "AB3"
        public static string GetCellName(int row, int col)
        {
            string theLetters = "";
            for (int n = col; n > 0; n = (n - 1) / 26)
            {
                theLetters = (char)('A' + (n - 1) % 26) + theLetters;
            }
            return theLetters + row.ToString(CultureInfo.InvariantCulture);
        }

        // "AB3" (or "$AB$3") gives row 3, column 28; any other text throws
        public static void GetRowAndColumnNumber(string cellName, out int row, out int col)
        {
            string theName = (cellName ?? "").Replace("$", "").Trim().ToUpperInvariant();
            int i = 0;
            col = 0;
            while (i < theName.Length && theName[i] >= 'A' && theName[i] <= 'Z')
            {
                col = col * 26 + (theName[i] - 'A' + 1);
                i++;
            }
            if (i == 0 || !int.TryParse(theName.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out row) || row < 1)
            {
                throw new ArgumentException("Invalid cell name: " + cellName, "cellName");
            }
        }
    }
}
