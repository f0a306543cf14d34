using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace SelroFen
{
    /// <summary>
    /// The text lines of one label, drawn top to bottom inside the label's rectangle, left
    /// aligned or centered.
    /// </summary>
    public class LabelDraw
    {
        private List<string> TextLines = new List<string>();
        private bool CenterText = false;

        public void AddTextLine(string theText)
        {
            TextLines.Add(theText ?? "");
        }

        public void SetTextAlignment(bool centerText)
        {
            CenterText = centerText;
        }

        public void DrawLabel(Graphics g, Font theFont, Brush theBrush, RectangleF labelRectangle)
        {
            float lineHeight = PrinterPage.GetHeight(theFont, g);
            float yPos = labelRectangle.Top;

            using (StringFormat theFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
            {
                theFormat.Alignment = CenterText ? StringAlignment.Center : StringAlignment.Near;
                theFormat.Trimming = StringTrimming.EllipsisCharacter;

                foreach (string theLine in TextLines)
                {
                    // Lines that don't fit in the label's height are left out.
                    if (yPos + lineHeight > labelRectangle.Bottom)
                        break;

                    g.DrawString(theLine, theFont, theBrush, new RectangleF(labelRectangle.Left, yPos, labelRectangle.Width, lineHeight), theFormat);
                    yPos += lineHeight;
                }
            }
        }
    }

    /// <summary>
    /// Page settings of a label sheet, taken from a PrintLabelEntry (hundredths of an inch, as
    /// PageSettings uses).
    /// </summary>
    public class LabelSheetSettings : PageSettings
    {
        public decimal LabelWidth;
        public decimal LabelHeight;
        public int LabelColumns;
        public int LabelRows;
        public decimal LabelColumnSpacing;
        public decimal LabelRowSpacing;
        /// <summary>
        /// Space kept free inside each label.
        /// </summary>
        public Margins LabelMargins = new Margins(0, 0, 0, 0);

        public int LabelsPerSheet { get { return (LabelColumns * LabelRows); } }

        public LabelSheetSettings(PrintLabelEntry theEntry)
        {
            LabelWidth = theEntry.LabelWidth;
            LabelHeight = theEntry.LabelHeight;
            LabelColumns = (int)theEntry.TotalColumns;
            LabelRows = (int)theEntry.TotalRows;
            LabelColumnSpacing = theEntry.ColumnSpacing;
            LabelRowSpacing = theEntry.RowSpacing;
            Margins = new Margins((int)theEntry.SheetLeftMargin, 0, (int)theEntry.SheetTopMargin, 0);
        }
    }
}
