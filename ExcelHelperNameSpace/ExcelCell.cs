using System;

namespace ExcelHelperNameSpace
{
   public class ExcelCell
    {
        private int cellRow;
        private int cellCol;
        private string cellName;
        private object CellValue;
        private ExcelRange CellRange;

       public int CellRow
        {
            get { return cellRow; }
        }

        public int CellCol
        {
            get { return cellCol; }
        }

        public string CellName
        {
            get { return cellName; }
        }

        public string TextValue
        {
            get { return GetTextValue(); }
            set { SetValue(value); }
        }

        public string FormulaValue
        {
            get { return GetFormulaValue(); }
            set { SetValue(value); }
        }

        public decimal? DecimalValue
        {
            get { return GetNumericValue(); }
            set { SetValue(value); }
        }

        public int? IntValue
        {
            get { return GetIntValue(); }
            set { SetValue(value); }
        }

        public short? ShortValue
        {
            get { return GetShortValue(); }
            set { SetValue(value); }
        }

        public DateTime? DateTimeValue
        {
            get { return GetCellDateTimeValue(); }
            set { SetValue(value); }
        }

        // Do not use in most cases, as this may return getters like 
        // double, decimal, DateTime 
        // Used there nothing of the above applies or is known in advance.
        public object ObjectValue
        {
            // Returns the value captured when the cell was built, or the last value set through
            // this instance; a setter writes through the range and refreshes this field.
            get { return CellValue; }
            set { SetValue(value); }
        }
        
        // Constructor
        internal ExcelCell(ExcelRange theRange, object theValue, int row, int col)
        {
            CellRange = theRange;
            CellValue = theValue;
            cellRow = row;
            cellCol = col;
            cellName = ExcelHelper.GetCellName(row, col);
        }

        // Constructor
        internal ExcelCell(ExcelRange theRange, object theValue, string theCellName)
        {
            CellRange = theRange;
            CellValue = theValue;
            cellName = theCellName;
            // Row and column are derived from the name, so the name must be one that
            // GetRowAndColumnNumber accepts.
            ExcelHelper.GetRowAndColumnNumber(theCellName, out cellRow, out cellCol);
        }

        private string GetTextValue()
        {
            if (this.CellValue == null)
                return null;

            return this.CellValue.ToString();
        }

        /// <summary>
        /// Forwards to the range and stores the new value in CellValue, so the getters on this
        /// same instance return it after a set.
        /// </summary>
        private void SetValue(object newValue)
        {
            // Use CellRange's SetCellValue method
            CellRange.SetCellValue(cellRow, cellCol, newValue);
            CellValue = newValue;
        }

        private decimal? GetNumericValue()
        {
            if (this.CellValue == null)
                return null;

            decimal d;
            // Parses the value's ToString() with the current culture, so a double that prints in
            // exponent form, or a decimal separator from another culture, returns null instead of
            // a number.
            if (decimal.TryParse(CellValue.ToString(), out d))
            {
                return d;
            }
            return null;
        }

        private int? GetIntValue()
        {
            if (this.CellValue == null)
                return null;

            int d = 0;
            // A fractional value such as 3.5 fails the parse and gives null rather than a
            // truncated 3.
            if (int.TryParse(CellValue.ToString(), out d))
            {
                return d;
            }
            return null;
        }

        private short? GetShortValue()
        {
            if (this.CellValue == null)
                return null;

            // Values outside -32768 to 32767, for example 40000, fail the parse and give null
            // rather than overflowing.
            short d = 0;
            if (short.TryParse(CellValue.ToString(), out d))
            {
                return d;
            }
            return null;
        }

        private DateTime? GetCellDateTimeValue()
        {
            if (this.CellValue == null)
                return null;

            // Use our ConvertExcelDateToNetDate method to convert to DateTime
            if (CellValue is double)
            {
                // Only raw numeric values are treated as dates; a string that looks like a date
                // returns null here.
                return ExcelHelper.ConvertExcelDateToNetDate((double)CellValue);
            }
            if (CellValue is decimal)
            {
                return ExcelHelper.ConvertExcelDateToNetDate((decimal)CellValue);
            }
            return null;
        }


        private string GetFormulaValue()
        {
            // Read from the range on every call, unlike the other getters, which use the stored
            // CellValue.
            return CellRange.GetCellFormulaValue(cellRow, cellCol);
        }
    } // End of Class ExcelCell
}
