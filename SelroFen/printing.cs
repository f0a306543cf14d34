using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// this is a simple helper that is used for printing decimal values in a column/decimal
    /// with all the other values. 
    /// For example, the "calculated values" print both a column header and decimal values,
    /// or the inventory list with centered column header and decimal values.
    /// </summary>
    public class PrintDecimalHelper
    {
        // where the decimal point is located
        public float DecimalPointWidth;
        public float DecimalPointXLocation;
        // the column header this is handling
        private string ColumnHeader = "";
        // the width/font of the column header
        private float ColumnHeaderWidth;
        private Font ColumnHeaderFont;

        // widths of the left of the decimal point, etc.
        private float MaxLeftOfDecimalWidth;
        private float MaxRightOfDecimalWidth;

        private float MaxTotalValueWidth;
        public float MaxTotalWidth
        {
            get
            {
                if (MaxTotalValueWidth > ColumnHeaderWidth) return MaxTotalValueWidth;
                return ColumnHeaderWidth;
            }
        }

        // the printer settings for printing
        private Brush TheBrush;
        private Font TheFont;
        private string TheFormat;
        private string TheLabel;
        private Graphics TheGraphics;

        public float StartPosition;
        /// <summary>
        /// initializes the column settings
        /// </summary>
        /// <param name="g">printer's graphic context</param>
        /// <param name="theFont">font to use</param>
        /// <param name="theBrush">the brush to use</param>
        /// <param name="theFormat">format values to use</param>
        /// <param name="theLabel">label to use after the values</param>
        public PrintDecimalHelper(Graphics g, Font theFont, Brush theBrush, string theFormat, string theLabel)
        {
            TheBrush = theBrush;
            TheFont = theFont;
            TheFormat = theFormat;
            TheLabel = theLabel;
            TheGraphics = g;

            // The width of the decimal point is found by difference: "0.0" minus "00". Measuring
            // "." alone would also pick up the padding that MeasureString adds.
            SizeF tStringSize = TheGraphics.MeasureString("0.0", TheFont);
            SizeF tStringSizeWithoutDecimalPoint = TheGraphics.MeasureString("00", TheFont);
            DecimalPointWidth = tStringSize.Width - tStringSizeWithoutDecimalPoint.Width;
        }
        /// <summary>
        /// measures the raw data/size of the decimal value below left, below right, and total width
        /// where the largest below left/below right/total widths are saved, and will be used to
        /// determine the location of the decimal point.
        /// </summary>
        /// <param name="theValue">what we are measuring</param>
        public void MeasureDecimalSizes(decimal theValue)
        {
            MeasureDecimalSizes(theValue, TheFormat, TheLabel);
        }
        /// <summary>
        /// sets the column header we are measuring/reporting on
        /// </summary>
        /// <param name="theHeader">header of the column</param>
        /// <param name="theFont">font to to measure the header</param>
        public void SetColumnHeader(string theHeader, Font theFont)
        {
            ColumnHeader = theHeader.Trim();
            ColumnHeaderWidth = TheGraphics.MeasureString(ColumnHeader, theFont).Width;
            ColumnHeaderFont = theFont;
        }
        /// <summary>
        /// More robust version of measuring the decimal sizes
        /// </summary>
        /// <param name="theValue">the value we are measuring</param>
        /// <param name="tFormat">special format for the decimal, i.e. for percentages:0.##</param>
        /// <param name="tLabel">special label, i.e. for percentages:%</param>
        public void MeasureDecimalSizes(decimal theValue, string tFormat, string tLabel)
        {
            string stringToPrint;
            float strPos = CalculateXPosOfPrint(theValue, tFormat, tLabel, out stringToPrint);
            // This is the width of the text to the left of the decimal point. It relies on
            // DecimalPointXLocation, which CalculateXPosOfPrint also used, so the difference does
            // not depend on where the point currently sits.
            float belowleft = DecimalPointXLocation - strPos;
            float stringWidth = TheGraphics.MeasureString(stringToPrint, TheFont).Width;
            // This is the width to the right of the decimal point, including any label. Example: a
            // string 40 wide starting 10 left of the point, with a point 3 wide, gives 40 - 10 - 3
            // = 27.
            float belowRight = strPos + stringWidth - DecimalPointXLocation - DecimalPointWidth;
            float total = belowleft + belowRight + DecimalPointWidth;
            // Only maximums are kept, so every value has to be measured before the point is
            // placed. The widths only ever grow for the life of the helper.
            if (belowleft > MaxLeftOfDecimalWidth) MaxLeftOfDecimalWidth = belowleft;
            if (belowRight > MaxRightOfDecimalWidth) MaxRightOfDecimalWidth = belowRight;
            if (total > MaxTotalValueWidth) MaxTotalValueWidth = total;
        }

        /// <summary>
        /// this is needed when you know the maximum of all columns and positions that have been measured,
        /// and you need "some other point" to write the interior values
        /// Sample: column widths are 50, 75, 25 => total 150
        /// this takes a decimal/what it fits into (i.e. "100") and returns it's value in the 'next' column 
        /// such that it ends at at "75", but returns a location of 100
        /// </summary>
        /// <param name="endXLocation">point where the MEASURED width of something ends</param>
        public void DetermineDecimalPointLocationBasedOnEndPoint(float endXLocation)
        {
            float bestTotalWidth = MaxTotalValueWidth;
            float adjustmentAmount = 0;
            if(bestTotalWidth < ColumnHeaderWidth)
            {
                // When the header is wider than the values, the values are shifted by half the
                // difference so they sit centred under it. Example: header 60, values 40 gives a
                // shift of 10.
                adjustmentAmount = (ColumnHeaderWidth - bestTotalWidth) / 2;
            }

            // The right side of the widest value lines up with endXLocation, less any centring
            // shift.
            DecimalPointXLocation = endXLocation - MaxRightOfDecimalWidth - DecimalPointWidth - adjustmentAmount;
            // recalcuate start position
            if (bestTotalWidth < ColumnHeaderWidth)
            {
                // With a header wider than the values, the column starts at the header's left
                // edge, so the header ends exactly at endXLocation.
                StartPosition = endXLocation - ColumnHeaderWidth;
            }
            else
            {
                StartPosition = DecimalPointXLocation - MaxLeftOfDecimalWidth;
            }
        }
        /// <summary>
        /// this recalculates the decimal point position base on an exact starting point
        /// 
        /// </summary>
        /// <param name="startXLocation">where printing of values starts</param>
        public void DetermineDecimalPointLocationBasedOnStartPoint(float startXLocation)
        {
            float bestTotalWidth = MaxTotalValueWidth;
            float adjustmentAmount = 0F;
            if (bestTotalWidth < ColumnHeaderWidth)
            {
                adjustmentAmount = (ColumnHeaderWidth - bestTotalWidth) / 2;
            }
            // Left-aligned counterpart of the end-point version: the point sits past the widest
            // left part, plus the same centring shift.
            DecimalPointXLocation = startXLocation + MaxLeftOfDecimalWidth + adjustmentAmount;
            StartPosition = startXLocation;
        }
        /// <summary>
        /// prints the decimal value as a measured column in the sense that all of the values will fit
        /// into a column measured (or should) by MeasureDecimalSizes and the column header has been appropriately
        /// set by DetermineDecimalPointLocation
        /// </summary>
        /// <param name="theValue">value to print</param>
        public void PrintDecimalValue(decimal theValue, float yPos)
        {
            PrintDecimalValue(theValue, yPos, TheFormat, TheLabel);
        }
        /// <summary>
        /// Amount to adjust which will "move" values by a specified amount
        /// </summary>
        /// <param name="amountToAdjust">amount to shift column data over/left</param>
        public void AdjustDecimalPosition(float amountToAdjust)
        {
            // The point and the start move together, so the values and the header keep their
            // alignment.
            DecimalPointXLocation += amountToAdjust;
            StartPosition += amountToAdjust;
        }
        /// <summary>
        /// more robust print system
        /// </summary>
        /// <param name="theValue">the value to be printed</param>
        /// <param name="tFormat">a format string, i.e. "0.##" for percentages</param>
        /// <param name="tLabel">a special label, i.e. "%" for percentages</param>
        public void PrintDecimalValue(decimal theValue, float yPos, string tFormat, string tLabel)
        {
            string stringToPrint;
            float strPos = CalculateXPosOfPrint(theValue, tFormat, tLabel, out stringToPrint);
            TheGraphics.DrawString(stringToPrint, TheFont, TheBrush, strPos, yPos);
        }
        /// <summary>
        /// calculates the value's x position based on the passed value and format
        /// <param name="theValue">value to calculate</param>
        /// <param name="tFormat">format parameters, for example "0.##" for percents</param>
        /// <param name="tLabel">label parameters, for example "%" for percents</param>
        /// <param name="stringToPrint">returned value of string to print</param>
        /// <returns>x position to print the string at</returns>
        /// </summary>
        private float CalculateXPosOfPrint(decimal theValue, string tFormat, string tLabel, out string stringToPrint)
        {
            String convertedString = theValue.ToString(tFormat);
            // The search is only for '.', so a culture whose decimal separator is a comma is
            // treated as if it had no decimal part.
            int decimalPointLocation = convertedString.IndexOf('.');
            string leftString, rightString;
            if (decimalPointLocation < 0)
            {
                leftString = convertedString;
                // Without a fractional part, the label is placed directly to the right of the
                // point position.
                rightString = tLabel;
            }
            else
            {
                leftString = convertedString.Substring(0, decimalPointLocation);
                rightString = convertedString.Substring(decimalPointLocation) + tLabel;
            }

            SizeF leftSize = TheGraphics.MeasureString(leftString, TheFont);
            stringToPrint = leftString + rightString;
            // The string starts far enough left for its decimal point to fall on
            // DecimalPointXLocation, so all values in the column line up on their points.
            return DecimalPointXLocation - leftSize.Width;
        }
        /// <summary>
        /// uses the information gathered previously in CalculateMaxColumnPositions to
        /// print a column header at whatever location was calculated
        /// </summary>
        public void PrintColumnHeader(float yPos)
        {
            float hdrPosition = StartPosition;
            // The header is centred over the values only when the values are wider. Otherwise the
            // values were already centred under the header when the point was placed.
            if (ColumnHeaderWidth < MaxTotalValueWidth)
            {
                hdrPosition = StartPosition + (MaxTotalValueWidth - ColumnHeaderWidth) / 2;
            }
            TheGraphics.DrawString(ColumnHeader, ColumnHeaderFont, TheBrush, hdrPosition, yPos);
        }
    }
    /// <summary>
    /// this will show you the total inventory of the 'active' ingredients
    /// </summary>
    public class PrintIngredientInventory
    {
        // this is default options
        private DefaultOptions OurDefaultOptions;
        // prettier printing
        private PrinterSettings printerSettings;
        private Font theFont;
        private Font theBoldFont;
        private Brush theBrush;
        // our data - we'll show more than we currently need so we can figure out options
        private JuiceData OurJuiceData;
        private List<Ingredient> OurIngredients;

        // some printing bounds
        private float leftMargin;
        private float topMargin;
        private float documentWidth;
        private float documentHeight;
        private float lineHeight;
        /// <summary>
        /// This is the index of the next ingredient to print. It persists across PrintPage calls,
        /// so each page picks up where the last one stopped.
        /// </summary>
        private int iIndex;

        // our column header locations, etc.
        private float XNameLocation = -1F;
        private float XManufacturerLocation;
        private float XInvenLocation;
        private float XSpacing;
        private float XNameWidth;
        private float XManufacturerWidth;
        private float XInvenWidth;
        /// <summary>
        /// constructor
        /// <param name="ourDefaultOptions">default options for printing, etc.</param>
        /// <param name="ourJuiceData">the data</param>
        /// </summary>
        public PrintIngredientInventory(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData)
        {
            OurDefaultOptions = ourDefaultOptions;
            OurJuiceData = ourJuiceData;
            // When the user cancels, the constructor returns early and nothing is printed. The
            // object then stays without ingredients or fonts.
            if (!GetPrinterInformation()) return; // user cancelled
            // sort by:
            //      AmountInInventory descending - then
            //      Name ascending
            OurIngredients = (from theRecord in OurJuiceData.AllAvailableIngredients
                              orderby theRecord.AmountInInventory descending, theRecord.Name
                              select theRecord).ToList();
            PrintDocument printDocument = new PrintDocument();
            printDocument.DefaultPageSettings.Landscape = false;  // the ONLY way we print portrait only
            printDocument.PrinterSettings = printerSettings;
            printDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPageEvent);
            printDocument.Print();
            printDocument.Dispose();
        }
        /// <summary>
        /// constructor when we are printing a limited selection of Ingredients
        /// <param name="ourDefaultOptions">default options for printing, etc.</param>
        /// <param name="ourJuiceData">the data</param>
        /// <param name="sortedIngredients">the ingredients to print</param>
        /// </summary>
        public PrintIngredientInventory(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData, IEnumerable<Ingredient> sortedIngredients)
        {
            OurDefaultOptions = ourDefaultOptions;
            OurJuiceData = ourJuiceData;
            if (!GetPrinterInformation()) return; // user cancelled
            // The caller's order is kept as given, with no re-sorting.
            OurIngredients = sortedIngredients.ToList();
            PrintDocument printDocument = new PrintDocument();
            printDocument.DefaultPageSettings.Landscape = false;  // the ONLY way we print portrait only
            printDocument.PrinterSettings = printerSettings;
            printDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPageEvent);
            printDocument.Print();
            printDocument.Dispose();
        }
        /// <summary>
        /// gets the printer setup data and initializes the fonts and brushes
        /// </summary>
        /// <returns>false if the user cancelled</returns>
        private bool GetPrinterInformation()
        {
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == DialogResult.Cancel)
            {
                printDialog.Dispose();
                return false;
            }
            printerSettings = printDialog.PrinterSettings;
            printerSettings.DefaultPageSettings.Landscape = false;
            printDialog.Dispose();

            // get the brush/font information
            theBrush = new SolidBrush(Color.Black);
            // base our fonts off of the page definition
            float tOurFontSize = 0;
            // A print size that can't be parsed falls back to 12 points.
            if (!Single.TryParse(OurDefaultOptions.DefaultPrintSize, out tOurFontSize))
            {
                tOurFontSize = 12;
            }
            theFont = new Font(OurDefaultOptions.DefaultPrintFont, tOurFontSize);
            theBoldFont = new Font(OurDefaultOptions.DefaultPrintFont, tOurFontSize, FontStyle.Bold);
            return true;
        }
        /// <summary>
        /// handles the printing
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">printer graphics</param>
        void PrintDocument_PrintPageEvent(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            PrinterPage.Prepare(sender, g);

            // we only print portrait right now
            e.PageSettings.Landscape = false;

            // have to set some bounds
            leftMargin = e.PageSettings.Margins.Left;
            topMargin = e.PageSettings.Margins.Top;

            // portrait so no worries on "landscape" and better printers hard margins
            documentWidth = e.PageSettings.PaperSize.Width - e.PageSettings.HardMarginX - leftMargin;
            documentHeight = e.PageSettings.PaperSize.Height - e.PageSettings.HardMarginY - topMargin;
            lineHeight = PrinterPage.GetHeight(theFont, g);

            PrintHeaders(g);

            // The rows start two bold-line heights below the top margin, which leaves room for the
            // header row.
            float yPosition = topMargin + 2 * theBoldFont.Height;
            // string alignment for manufacturer, etc.
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);
            stringFormat.Alignment = StringAlignment.Center;
            while (iIndex < OurIngredients.Count)
            {
                // The height is measured with the name column width, so a name that wraps makes
                // its row taller. It measures ToString() while drawing Name, so the two are
                // expected to match.
                SizeF maxSize = g.MeasureString(OurIngredients[iIndex].ToString(), theFont, (int)XNameWidth);
                // A row that won't fit ends the page without advancing iIndex, so it prints at the
                // top of the next page.
                if (yPosition + maxSize.Height > documentHeight)
                {
                    e.HasMorePages = true;
                    return;
                }
                RectangleF rec1 = new RectangleF(XNameLocation, yPosition, XNameWidth, maxSize.Height);
                g.DrawString(OurIngredients[iIndex].Name, theFont, theBrush, rec1, PrinterPage.NoClip);
                // the manufacturer
                rec1 = new RectangleF(XManufacturerLocation, yPosition, XManufacturerWidth, theFont.Height);
                string manText = "";
                if (OurIngredients[iIndex].ManEntry != null)
                {
                    manText = OurIngredients[iIndex].ManEntry.ToString();
                }
                g.DrawString(manText, theFont, theBrush, rec1, stringFormat);
                // the inventory amount
                string valueString = OurIngredients[iIndex].AmountInInventory.ToString("0.0");
                rec1 = new RectangleF(XInvenLocation, yPosition, XInvenWidth, theFont.Height);
                g.DrawString(valueString, theFont, theBrush, rec1, stringFormat);
                // increment the y position
                float yToAdd = theFont.Height;
                // The row advances by whichever is taller: one line, or the wrapped name.
                if (maxSize.Height > yToAdd)
                {
                    yToAdd = maxSize.Height;
                }
                yPosition += yToAdd;
                // When single spacing is off, a blank line follows each row.
                if (!OurDefaultOptions.PrintSingleSpace) yPosition += theFont.Height;
                iIndex++;
            }
            e.HasMorePages = false;
        }
        /// <summary>
        /// print the header row
        /// </summary>
        private void PrintHeaders(Graphics g)
        {
            CalculateLocations(g);
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);
            stringFormat.Alignment = StringAlignment.Center;
            RectangleF rec1 = new RectangleF(XNameLocation, topMargin, XNameWidth, theBoldFont.Height);
            g.DrawString("Ingredient Name", theBoldFont, theBrush, rec1, PrinterPage.NoClip);
            rec1 = new RectangleF(XManufacturerLocation, topMargin, XManufacturerWidth, theBoldFont.Height);
            g.DrawString("Manufacturer", theBoldFont, theBrush, rec1, stringFormat);
            rec1 = new RectangleF(XInvenLocation, topMargin, XInvenWidth, theBoldFont.Height);
            g.DrawString("Inventory(ML)", theBoldFont, theBrush, rec1, stringFormat);
        }
        /// <summary>
        /// calculates where everything goes
        /// </summary>
        /// <param name="g"></param>
        private void CalculateLocations(Graphics g)
        {
            if (XNameLocation != -1) return; // already calculated everything we need
            foreach (Ingredient rec in OurIngredients)
            {
                // The name column is sized to the widest name in the bold font, even though rows
                // print in the regular font. With no ingredients the width stays zero.
                float curWidth = g.MeasureString(rec.Name, theBoldFont).Width;
                if (curWidth > XNameWidth) XNameWidth = curWidth;
            }
            // only need to measure left/right
            XManufacturerWidth = g.MeasureString("Manufacturer", theBoldFont).Width;
            XInvenWidth = g.MeasureString("Inventory(ML)", theBoldFont).Width;
            // width of 3 spaces in theBoldFont
            XSpacing = g.MeasureString("   ", theBoldFont).Width;
            float totalWidth =
                leftMargin + XNameWidth + XSpacing + XManufacturerWidth + XSpacing + XInvenWidth + XSpacing;
            // The name column absorbs any overflow past the page width. Names longer than that
            // then wrap onto extra lines in the row.
            if (totalWidth > documentWidth)
                XNameWidth -= (totalWidth - documentWidth); // adjust namewidth to fit total
            XNameLocation = leftMargin;
            XManufacturerLocation = XNameLocation + XNameWidth + XSpacing;
            XInvenLocation = XManufacturerLocation + XManufacturerWidth + XSpacing;
        }
    }
}
