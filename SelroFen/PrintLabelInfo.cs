/*
 * Builds the printable lines for one recipe label: it makes a PrintLineInfo for each of the five
 * label lines, measured with the given Graphics, drops the unused lines at the end, and totals
 * their height for layout.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace SelroFen
{
    public class PrintLabelInfo
    {
        public List<PrintLineInfo> OurLines = new List<PrintLineInfo>();
        LabelEntry OurLabelEntry;
        DefaultOptions OurDefaultOptions;
        Recipe OurRecipe;
        public float HeightOfAllLines;
        public float DefaultLineHeight;

        public PrintLabelInfo(Graphics g, LabelEntry labelEntry, DefaultOptions ourDefaultOptions, Recipe rEntry)
        {
            this.OurRecipe = rEntry;
            // Calculated before the lines are built, because the lines read computed values such
            // as the nicotine total and the amount.
            this.OurRecipe.CalculateRecipe();

            this.OurLabelEntry = labelEntry;
            this.OurDefaultOptions = ourDefaultOptions;

            PrintLineInfo line1Entry = new PrintLineInfo(g, labelEntry, LabelEntry.LineValues.Line1, ourDefaultOptions, rEntry);
            this.OurLines.Add(line1Entry);

            PrintLineInfo line2Entry = new PrintLineInfo(g, labelEntry, LabelEntry.LineValues.Line2, ourDefaultOptions, rEntry);
            this.OurLines.Add(line2Entry);

            PrintLineInfo line3Entry = new PrintLineInfo(g, labelEntry, LabelEntry.LineValues.Line3, ourDefaultOptions, rEntry);
            this.OurLines.Add(line3Entry);

            PrintLineInfo line4Entry = new PrintLineInfo(g, labelEntry, LabelEntry.LineValues.Line4, ourDefaultOptions, rEntry);
            this.OurLines.Add(line4Entry);

            PrintLineInfo line5Entry = new PrintLineInfo(g, labelEntry, LabelEntry.LineValues.Line5, ourDefaultOptions, rEntry);
            this.OurLines.Add(line5Entry);

            // Only trailing lines with no parts are removed; an empty line between filled lines
            // stays as a gap.
            for (int i=this.OurLines.Count - 1;i > -1;i--)
            {
                if (this.OurLines[i].LineParts.Count == 0)
                {
                    this.OurLines.RemoveAt(i);
                    continue;
                }
                break;
            }


            // Find Default Height - the smallest non-zero height of a line
            this.DefaultLineHeight = this.OurLines
                                            .Where(theLine => theLine.HeightOfLine != 0) // Just filtering the list
                                            .OrderBy(theLine => theLine.HeightOfLine)
                                            .Select(theLine => theLine.HeightOfLine )
                                            .FirstOrDefault();

            // Zero-height lines count as DefaultLineHeight, the smallest non-zero height, which is
            // 0 when no line has height; for example heights 20, 0 and 15 give a default of 15 and
            // a total of 50.
            this.HeightOfAllLines = this.OurLines.Select(theLine => new { theLine, theHeight = theLine.HeightOfLine == 0 ? this.DefaultLineHeight : theLine.HeightOfLine }).Select(c => c.theHeight).Sum();
        }

    }
}
