/*
 * One measured piece of text on a label line: its text, font, colour brush and centering flag,
 * plus the width and height it takes when drawn with the given Graphics. It is measured on
 * creation and again whenever the font or the text changes.
 */
using System;
using System.Drawing;

namespace SelroFen
{
    public class PrintLinePart
    {
        public string TheText { get; set; }
        public Font TextFont { get; set; }
        public SolidBrush TheBrush { get; set; }
        public bool CenterText { get; set; }
        public Graphics GraphicsObject;
        public float TextWidth { get; set; }
        public float TextHeight { get; set; }
        public float FontSize;
        public PrintLinePart(Graphics g, string lineValue, bool center, string fontName, float fontSize, 
                             XmlColor fontColor, bool fontBold, bool fontItalic, bool fontUnderline, bool fontStrikeout)
        {
            this.GraphicsObject = g;
            this.CenterText = center;

            this.TheText = lineValue;
            // Null text becomes empty and other text is trimmed, so the spacing between parts
            // comes only from AddTrailingSpace.
            if (this.TheText == null)
            {
                this.TheText = "";
            }
            else
            {
                this.TheText = this.TheText.Trim();
            }

            // Keeps the constructor's size; AdjustFont does not update it.
            this.FontSize = fontSize;
            FontStyle fs = FontStyle.Regular;
            // Each style flag is OR-ed in, so any mix of bold, italic, underline and strikeout is
            // possible.
            if (fontBold == true)
            {
                fs |= FontStyle.Bold;
            }
            if (fontItalic == true)
            {
                fs |= FontStyle.Italic;
            }
            if (fontUnderline == true)
            {
                fs |= FontStyle.Underline;
            }
            if (fontStrikeout == true)
            {
                fs |= FontStyle.Strikeout;
            }
            this.TextFont = new Font(fontName, fontSize, fs);
            this.TheBrush = new SolidBrush((Color)fontColor);
            this.MeasureText();
        }
        public bool AdjustFont(float newSize)
        {
            Font newFont = null;
            try
            {
                // Keeps the current name and style; only the size changes.
                newFont = new Font(this.TextFont.Name, newSize, this.TextFont.Style);
            }
            catch
            {
                newFont = null;
            }
            // When the font cannot be created, the old font and measurements stay, and false tells
            // the caller nothing changed.
            if (newFont == null)
            {
                return false;
            }
            // The old font is disposed only after the new one exists.
            this.TextFont.Dispose();
            this.TextFont = newFont;
            this.MeasureText();
            return true;
        }

        public void AddTrailingSpace()
        {
            // Appended after the constructor's trim, so the space survives; each call adds one
            // more space.
            this.TheText += " ";
            this.MeasureText();
        }

        // MeasureString leaves trailing spaces out unless told to count them, and the space that
        // AddTrailingSpace adds must count toward the width, also after AdjustFont.
        private void MeasureText()
        {
            // A copy of the generic default format, disposed once the text is measured.
            using (StringFormat withSpaces = new StringFormat(StringFormat.GenericDefault))
            {
                withSpaces.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                SizeF sizeValue = this.GraphicsObject.MeasureString(this.TheText, this.TextFont, new PointF(0, 0), withSpaces);
                this.TextHeight = sizeValue.Height;
                this.TextWidth = sizeValue.Width;
            }
        }
    }
}
