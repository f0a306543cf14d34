using System;
using System.Drawing;
using System.Drawing.Printing;

namespace SelroFen
{
    /// <summary>
    /// Lets printed text land where the print handlers place it under Mono. There, on a printer
    /// page, text ignores the page unit (one unit is a point, and a font's size is taken at 96 dpi)
    /// while lines and images honour it (1/100 inch). With the page unit set to points and every
    /// coordinate scaled by 0.72, lines, images and text all land where 1/100-inch coordinates
    /// place them, and measuring agrees; text comes out at 96% of its size. Preview pages and other
    /// runtimes are left as they are.
    /// </summary>
    public static class PrinterPage
    {
        private const float PointsPerDisplayUnit = 0.72f;
        internal static readonly bool onMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// For text drawn into a rectangle on a printed page, which is otherwise clipped to it:
        /// under Mono the print handlers' boxes cut off the bottoms of glyphs and the second line
        /// of a wrapped heading.
        /// </summary>
        public static readonly StringFormat NoClip = new StringFormat(StringFormatFlags.NoClip);

        /// <summary>Called first in a PrintPage handler, with the document being printed.</summary>
        public static void Prepare(object document, Graphics g)
        {
            PrintDocument printDocument = document as PrintDocument;
            // Only the standard controller draws on the printer; preview draws on images.
            if (!onMono || printDocument == null || !(printDocument.PrintController is StandardPrintController))
                return;
            // Mono hands every page the same Graphics, so the transform is set, not added to.
            g.PageUnit = GraphicsUnit.Point;
            g.ResetTransform();
            g.ScaleTransform(PointsPerDisplayUnit, PointsPerDisplayUnit);
        }

        /// <summary>Font.GetHeight in 1/100 inch, also on a page that Prepare has set to points.</summary>
        public static float GetHeight(Font font, Graphics g)
        {
            if (onMono && g.PageUnit == GraphicsUnit.Point)
                return font.GetHeight(g) / PointsPerDisplayUnit;
            return font.GetHeight(g);
        }
    }
}
