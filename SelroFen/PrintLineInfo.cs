/*
 * Gathers and measures what prints on one line of a recipe label. The constructor checks each
 * configurable item of the LabelEntry (free text, recipe name, PG/VG ratio, nicotine strength,
 * amount, print date and last-made date) against the requested line. Each match becomes a
 * PrintLinePart with its own font and colour. The constructor then sums the part widths and takes
 * the tallest part as the line height. AdjustToFitWidth later shrinks the fonts until the line
 * fits a given width, re-measuring on each round, and PrintLabelInfo treats an empty LineParts
 * list as an unused line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace SelroFen
{
    public class PrintLineInfo
    {
        /// <summary>
        /// Parts in printing order, which follows the order of the checks in the constructor, not
        /// any setting.
        /// </summary>
        public List<PrintLinePart> LineParts = new List<PrintLinePart>();
        public float HeightOfLine { get; set; }
        public float WidthOfLine { get; set; }
        public bool LineIsCentered { get; set; }
        public Graphics GraphicsObject { get; set; }
        /// <summary>
        /// 1 to 5 for the matching LabelEntry line, and -1 for any other value.
        /// </summary>
        public int LineNumber { get; set; } = -1;

        public PrintLineInfo(Graphics g, LabelEntry labelEntry, LabelEntry.LineValues lineValue, DefaultOptions ourDefaultOptions, Recipe rEntry)
        {
            this.GraphicsObject = g;
            switch (lineValue)
            {
                case LabelEntry.LineValues.Line1:
                    this.LineNumber = 1;
                    break;
                case LabelEntry.LineValues.Line2:
                    this.LineNumber = 2;
                    break;
                case LabelEntry.LineValues.Line3:
                    this.LineNumber = 3;
                    break;
                case LabelEntry.LineValues.Line4:
                    this.LineNumber = 4;
                    break;
                case LabelEntry.LineValues.Line5:
                    this.LineNumber = 5;
                    break;
                default:
                    this.LineNumber = -1;
                    break;
            }
            // Several items may share a line; each item whose location equals lineValue adds a
            // part, in the order of these checks.
            if (labelEntry.TextLocation == lineValue)
            {
                PrintLinePart labelPrintData = new PrintLinePart(this.GraphicsObject, labelEntry.TextValue, labelEntry.TextCenterOnLine,
                                                                 labelEntry.TextFontName, labelEntry.TextFontSize,
                                                                 labelEntry.TextFontColor, labelEntry.TextFontBold, 
                                                                 labelEntry.TextFontItalic, labelEntry.TextFontUnderline, 
                                                                 labelEntry.TextFontStrikeout);
                this.LineParts.Add(labelPrintData);
            }
            if (labelEntry.RecipeNameLocation == lineValue)
            {
                PrintLinePart labelPrintData = new PrintLinePart(this.GraphicsObject, rEntry.ToString(), labelEntry.RecipeCenterOnLine, labelEntry.RecipeFontName, labelEntry.RecipeFontSize,
                                                                 labelEntry.RecipeFontColor, labelEntry.RecipeFontBold,
														 		 labelEntry.RecipeFontItalic, labelEntry.RecipeFontUnderline,
														 		 labelEntry.RecipeFontStrikeout);
                this.LineParts.Add(labelPrintData);
            }
            if (labelEntry.PGVGOnlyLocation == lineValue)
            {
                // Each share is multiplied by 100 and rounded to a whole number, so 0.7 and 0.3
                // print as "Pg/Vg = 70/30".
                string thePGVGValue = "Pg/Vg = " + (rEntry.PGEntry.RecipeTotalPercentageInRecipe * 100).ToString("0") + "/" + (rEntry.VGEntry.RecipeTotalPercentageInRecipe * 100).ToString("0");
                PrintLinePart labelPrintData = new PrintLinePart(this.GraphicsObject, thePGVGValue, labelEntry.PGVGOnlyCenterOneLine, labelEntry.PGVGOnlyFontName, labelEntry.PGVGOnlyFontSize,
                                                                 labelEntry.PGVGOnlyFontColor, labelEntry.PGVGOnlyFontBold,
                                                                 labelEntry.PGVGOnlyFontItalic, labelEntry.PGVGOnlyFontUnderline,
                                                                 labelEntry.PGVGOnlyFontStrikeout);
                this.LineParts.Add(labelPrintData);
            }
            if (labelEntry.NicLocation == lineValue)
            {
                // Total nicotine milligrams divided by the amount made, so 180 over 30 prints
                // "6.0mg".
                string theNicValue = (rEntry.CalculatedTotalNicMGs / rEntry.CalculatedAmountToMake).ToString("0.0") + "mg";
                PrintLinePart labelPrintData = new PrintLinePart(this.GraphicsObject, theNicValue, labelEntry.NicCenterOneLine, labelEntry.NicFontName, labelEntry.NicFontSize,
                                                                 labelEntry.NicFontColor, labelEntry.NicFontBold,
                                                                 labelEntry.NicFontItalic, labelEntry.NicFontUnderline,
                                                                 labelEntry.NicFontStrikeout);
                this.LineParts.Add(labelPrintData);
            }
            if (labelEntry.AmountLocation == lineValue)
            {
                // Two decimals and an ml suffix, so 30 prints "30.00ml".
                string theAmtValue = rEntry.CalculatedAmountToMake.ToString("0.00") + "ml";
                PrintLinePart labelPrintData = new PrintLinePart(this.GraphicsObject, theAmtValue, labelEntry.AmountCenterOnLine, labelEntry.AmountFontName, labelEntry.AmountFontSize,
                                                                 labelEntry.AmountFontColor, labelEntry.AmountFontBold,
                                                                 labelEntry.AmountFontItalic, labelEntry.AmountFontUnderline,
                                                                 labelEntry.AmountFontStrikeout);
                this.LineParts.Add(labelPrintData);
            }
            if (labelEntry.DateLocation == lineValue)
            {
                // The print date is the current date at the moment the line is built, not a stored
                // value.
                string theDate = this.DateValueToString(DateTime.Now, ourDefaultOptions);
                PrintLinePart labelPrintData = new PrintLinePart(this.GraphicsObject, theDate, labelEntry.DateCenterOnLine, labelEntry.DateFontName, labelEntry.DateFontSize, labelEntry.DateFontColor,
                                                                labelEntry.DateFontBold, labelEntry.DateFontItalic, labelEntry.DateFontUnderline, labelEntry.DateFontStrikeout);
                this.LineParts.Add(labelPrintData);
            }
            if (labelEntry.LDateLocation == lineValue)
            {
                string theDate = "";
                // Without a last-made date the part is still added with empty text, so the line
                // still counts as used.
                if (rEntry.LastMadeDate.HasValue == true)
                {
                    theDate = this.DateValueToString((DateTime)rEntry.LastMadeDate, ourDefaultOptions);
                }
                PrintLinePart labelPrintData = new PrintLinePart(this.GraphicsObject, theDate, labelEntry.LDateCenterOnLine, labelEntry.LDateFontName, labelEntry.LDateFontSize, labelEntry.LDateFontColor,
                                                                labelEntry.LDateFontBold, labelEntry.LDateFontItalic, labelEntry.LDateFontUnderline, labelEntry.LDateFontStrikeout);
                this.LineParts.Add(labelPrintData);
            }
            // Every part except the last gets a trailing space, which separates items sharing a
            // line and is counted in their measured width.
            for (int i = 0; i < this.LineParts.Count; i++)
            {
                if (i + 1 != this.LineParts.Count)
                {
                    this.LineParts[i].AddTrailingSpace();
                }
            }
            // The line height is that of the tallest part, and FirstOrDefault gives 0 for a line
            // with no parts.
            this.HeightOfLine = this.LineParts
                                    .OrderByDescending(thePart => thePart.TextHeight)
                                    .Select(thePart => thePart.TextHeight)
                                    .FirstOrDefault();

            this.WidthOfLine = this.LineParts.Select(thePart => thePart.TextWidth).Sum();

            // One centered part is enough to mark the whole line as centered.
            if (this.LineParts.Where(thePart => thePart.CenterText == true).FirstOrDefault() != null)
            {
                this.LineIsCentered = true;
            }
        }
        /// <summary>
        /// Returns an empty string for any format this switch does not list.
        /// </summary>
        private string DateValueToString(DateTime dateValue, DefaultOptions ourDefaultOptions)
        {
            string theValue = "";
            switch (ourDefaultOptions.PrintDateFormat)
            {
                // The '/' in these custom format strings is replaced by the current culture's date
                // separator.
                case DefaultOptions.PrintDateFormats.DDMMYY:
                    theValue = dateValue.ToString("dd/MM/yy");
                    break;
                case DefaultOptions.PrintDateFormats.DDMMYYYY:
                    theValue = dateValue.ToString("dd/MM/yyyy");
                    break;
                case DefaultOptions.PrintDateFormats.MMDDYY:
                    theValue = dateValue.ToString("MM/dd/yy");
                    break;
                case DefaultOptions.PrintDateFormats.MMDDYYYY:
                    theValue = dateValue.ToString("MM/dd/yyyy");
                    break;
                case DefaultOptions.PrintDateFormats.YYMMDD:
                    theValue = dateValue.ToString("yy/MM/dd");
                    break;
                case DefaultOptions.PrintDateFormats.YYYYMMDD:
                    theValue = dateValue.ToString("yyyy/MM/dd");
                    break;
            }
            return theValue;
        }
        /// <summary>
        /// Shrinks the fonts one point at a time until the line is narrower than widthAvail, but
        /// never below smallestFontSize.
        /// </summary>
        public void AdjustToFitWidth(float widthAvail, float smallestFontSize)
        {
            // The starting size is the largest FontSize among the parts, read once; after that
            // only this local counter changes.
            float LargestFontSize = this.LineParts
                                        .OrderByDescending(theEntry => theEntry.FontSize)
                                        .Select(theEntry => theEntry.FontSize)
                                        .FirstOrDefault();
            bool didAdjust;

            do
            {
                // Measured at the top of each round, so the values reflect the fonts set in the
                // previous round and are current whenever the method returns.
                this.HeightOfLine = this.LineParts
                                        .OrderByDescending(thePart => thePart.TextHeight)
                                        .Select(thePart => thePart.TextHeight)
                                        .FirstOrDefault();

                this.WidthOfLine = this.LineParts.Select(thePart => thePart.TextWidth).Sum();


                // The test is strict, so a line exactly as wide as widthAvail is still shrunk.
                if (this.WidthOfLine < widthAvail)
                {
                    return;
                }
                LargestFontSize--;
                // Example: with largest 12 and smallest 8 the loop tries 11, 10, 9 and 8; if 8 is
                // still too wide, the step to 7 returns and leaves the parts at 8.
                if (LargestFontSize < smallestFontSize)
                {
                    return;
                }
                // If no part can take the new size, the loop ends with the last measured width.
                didAdjust = false;
                // Every part, including smaller ones, is set to the same size, so after the first
                // round all parts share one size.
                foreach (PrintLinePart labelDataEntry in this.LineParts)
                {
                    if (labelDataEntry.AdjustFont(LargestFontSize) == true)
                    {
                        didAdjust = true;
                    }
                }
            } while (didAdjust == true);
        }
    }
}
