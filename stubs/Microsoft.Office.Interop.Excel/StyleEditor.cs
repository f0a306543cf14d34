// Part of the stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): cell formats kept in the
// workbook's .xlsx style sheet through DocumentFormat.OpenXml. A changed format is added once and shared.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    internal class StyleEditor
    {
        internal enum Side { Left, Right, Top, Bottom, DiagonalUp, DiagonalDown }

        private static readonly Dictionary<string, uint> BuiltInFormats = new Dictionary<string, uint>
        {
            { "General", 0 }, { "0", 1 }, { "0.00", 2 }, { "#,##0", 3 }, { "#,##0.00", 4 }, { "0%", 9 },
            { "0.00%", 10 }, { "0.00E+00", 11 }, { "# ?/?", 12 }, { "# ??/??", 13 }, { "m/d/yyyy", 14 },
            { "d-mmm-yy", 15 }, { "d-mmm", 16 }, { "mmm-yy", 17 }, { "h:mm AM/PM", 18 }, { "h:mm:ss AM/PM", 19 },
            { "h:mm", 20 }, { "h:mm:ss", 21 }, { "m/d/yyyy h:mm", 22 }, { "@", 49 }
        };

        private readonly WorkbookStylesPart Part;
        private readonly X.Stylesheet Sheet;

        internal StyleEditor(WorkbookPart workbook)
        {
            Part = workbook.WorkbookStylesPart ?? workbook.AddNewPart<WorkbookStylesPart>();
            if (Part.Stylesheet == null)
                Part.Stylesheet = new X.Stylesheet();
            Sheet = Part.Stylesheet;
            // The entries Excel itself writes into a new workbook.
            if (Sheet.Fonts == null)
                Sheet.Fonts = new X.Fonts(new X.Font(new X.FontSize { Val = 11 }, new X.FontName { Val = "Calibri" })) { Count = 1 };
            if (Sheet.Fills == null)
                Sheet.Fills = new X.Fills(new X.Fill(new X.PatternFill { PatternType = X.PatternValues.None }),
                    new X.Fill(new X.PatternFill { PatternType = X.PatternValues.Gray125 })) { Count = 2 };
            if (Sheet.Borders == null)
                Sheet.Borders = new X.Borders(new X.Border(new X.LeftBorder(), new X.RightBorder(), new X.TopBorder(),
                    new X.BottomBorder(), new X.DiagonalBorder())) { Count = 1 };
            if (Sheet.CellStyleFormats == null)
                Sheet.CellStyleFormats = new X.CellStyleFormats(new X.CellFormat { NumberFormatId = 0, FontId = 0, FillId = 0, BorderId = 0 }) { Count = 1 };
            if (Sheet.CellFormats == null)
                Sheet.CellFormats = new X.CellFormats(new X.CellFormat { NumberFormatId = 0, FontId = 0, FillId = 0, BorderId = 0, FormatId = 0 }) { Count = 1 };
        }

        internal void Save()
        {
            Sheet.Save();
        }

        internal uint NumberFormatOf(uint style)
        {
            X.CellFormat theFormat = Sheet.CellFormats.Elements<X.CellFormat>().ElementAt((int)style);
            return theFormat.NumberFormatId != null ? theFormat.NumberFormatId.Value : 0;
        }

        /// <summary>The index of the format that is format number style with edit made to it.</summary>
        internal uint Change(uint style, Action<X.CellFormat> edit)
        {
            X.CellFormat theFormat = (X.CellFormat)Sheet.CellFormats.Elements<X.CellFormat>().ElementAt((int)style).CloneNode(true);
            edit(theFormat);
            return FindOrAdd(Sheet.CellFormats, theFormat);
        }

        internal uint SetNumberFormat(uint style, string code)
        {
            uint theId = NumberFormatId(code);
            return Change(style, f => { f.NumberFormatId = theId; f.ApplyNumberFormat = true; });
        }

        internal uint ChangeAlignment(uint style, Action<X.Alignment> edit)
        {
            return Change(style, f =>
            {
                if (f.Alignment == null)
                    f.Alignment = new X.Alignment();
                edit(f.Alignment);
                f.ApplyAlignment = true;
            });
        }

        internal uint ChangeFont(uint style, Action<X.Font> edit)
        {
            return Change(style, f =>
            {
                X.Font theFont = Clone<X.Font>(Sheet.Fonts, f.FontId);
                edit(theFont);
                f.FontId = FindOrAdd(Sheet.Fonts, theFont);
                f.ApplyFont = true;
            });
        }

        internal uint ChangeFill(uint style, Action<X.PatternFill> edit)
        {
            return Change(style, f =>
            {
                X.Fill theFill = Clone<X.Fill>(Sheet.Fills, f.FillId);
                if (theFill.PatternFill == null)
                {
                    theFill.RemoveAllChildren();
                    theFill.PatternFill = new X.PatternFill();
                }
                edit(theFill.PatternFill);
                f.FillId = FindOrAdd(Sheet.Fills, theFill);
                f.ApplyFill = true;
            });
        }

        /// <summary>Sets one side's line style or weight; the other keeps its value, as in Excel.</summary>
        internal uint ChangeBorder(uint style, Side side, XlLineStyle? lineStyle, XlBorderWeight? weight)
        {
            return Change(style, f =>
            {
                X.Border theBorder = Clone<X.Border>(Sheet.Borders, f.BorderId);
                X.BorderPropertiesType theSide;
                switch (side)
                {
                    case Side.Left: theSide = theBorder.LeftBorder ?? (theBorder.LeftBorder = new X.LeftBorder()); break;
                    case Side.Right: theSide = theBorder.RightBorder ?? (theBorder.RightBorder = new X.RightBorder()); break;
                    case Side.Top: theSide = theBorder.TopBorder ?? (theBorder.TopBorder = new X.TopBorder()); break;
                    case Side.Bottom: theSide = theBorder.BottomBorder ?? (theBorder.BottomBorder = new X.BottomBorder()); break;
                    default: theSide = theBorder.DiagonalBorder ?? (theBorder.DiagonalBorder = new X.DiagonalBorder()); break;
                }
                XlLineStyle theLine;
                XlBorderWeight theWeight;
                Decode(theSide.Style != null ? theSide.Style.Value : X.BorderStyleValues.None, out theLine, out theWeight);
                if (lineStyle.HasValue)
                    theLine = lineStyle.Value;
                if (weight.HasValue)
                {
                    theWeight = weight.Value;
                    if (theLine == XlLineStyle.xlLineStyleNone)
                        theLine = XlLineStyle.xlContinuous;
                }
                X.BorderStyleValues theStyle = Encode(theLine, theWeight);
                theSide.Style = theStyle == X.BorderStyleValues.None ? null : new EnumValue<X.BorderStyleValues>(theStyle);
                if (side == Side.DiagonalUp)
                    theBorder.DiagonalUp = theStyle != X.BorderStyleValues.None;
                if (side == Side.DiagonalDown)
                    theBorder.DiagonalDown = theStyle != X.BorderStyleValues.None;
                f.BorderId = FindOrAdd(Sheet.Borders, theBorder);
                f.ApplyBorder = true;
            });
        }

        private uint NumberFormatId(string code)
        {
            uint theId;
            if (BuiltInFormats.TryGetValue(code, out theId))
                return theId;
            if (Sheet.NumberingFormats == null)
                Sheet.NumberingFormats = new X.NumberingFormats();
            List<X.NumberingFormat> theFormats = Sheet.NumberingFormats.Elements<X.NumberingFormat>().ToList();
            X.NumberingFormat theFound = theFormats.FirstOrDefault(n => n.FormatCode == code);
            if (theFound != null)
                return theFound.NumberFormatId.Value;
            theId = Math.Max(163, theFormats.Select(n => n.NumberFormatId.Value).DefaultIfEmpty(0u).Max()) + 1;
            Sheet.NumberingFormats.Append(new X.NumberingFormat { NumberFormatId = theId, FormatCode = code });
            Sheet.NumberingFormats.Count = (uint)(theFormats.Count + 1);
            return theId;
        }

        private static T Clone<T>(OpenXmlCompositeElement list, UInt32Value index) where T : OpenXmlElement
        {
            return (T)list.Elements<T>().ElementAt(index != null ? (int)index.Value : 0).CloneNode(true);
        }

        private static uint FindOrAdd<T>(OpenXmlCompositeElement list, T item) where T : OpenXmlElement
        {
            string theXml = item.OuterXml;
            List<T> theItems = list.Elements<T>().ToList();
            int theIndex = theItems.FindIndex(i => i.OuterXml == theXml);
            if (theIndex >= 0)
                return (uint)theIndex;
            list.Append(item);
            list.SetAttribute(new OpenXmlAttribute("count", "", (theItems.Count + 1).ToString(CultureInfo.InvariantCulture)));
            return (uint)theItems.Count;
        }

        /// <summary>"FFRRGGBB" for Excel's colour number red + green * 256 + blue * 65536.</summary>
        internal static string Rgb(int excelColor)
        {
            return "FF" + (excelColor & 0xFF).ToString("X2") + ((excelColor >> 8) & 0xFF).ToString("X2") + ((excelColor >> 16) & 0xFF).ToString("X2");
        }

        internal static X.HorizontalAlignmentValues Horizontal(int xlHAlign)
        {
            switch (xlHAlign)
            {
                case -4108: return X.HorizontalAlignmentValues.Center;
                case 7: return X.HorizontalAlignmentValues.CenterContinuous;
                case -4117: return X.HorizontalAlignmentValues.Distributed;
                case 5: return X.HorizontalAlignmentValues.Fill;
                case -4130: return X.HorizontalAlignmentValues.Justify;
                case -4131: return X.HorizontalAlignmentValues.Left;
                case -4152: return X.HorizontalAlignmentValues.Right;
                // Any value not listed, an invalid one included, gives General here, where Excel
                // raises an error on a value that is not an XlHAlign constant.
                default: return X.HorizontalAlignmentValues.General;
            }
        }

        internal static X.VerticalAlignmentValues Vertical(int xlVAlign)
        {
            switch (xlVAlign)
            {
                case -4108: return X.VerticalAlignmentValues.Center;
                case -4117: return X.VerticalAlignmentValues.Distributed;
                case -4130: return X.VerticalAlignmentValues.Justify;
                case -4160: return X.VerticalAlignmentValues.Top;
                // Any value not listed, an invalid one included, gives Bottom here, where Excel
                // raises an error on a value that is not an XlVAlign constant.
                default: return X.VerticalAlignmentValues.Bottom;
            }
        }

        internal static X.PatternValues Pattern(int xlPattern)
        {
            switch ((XlPattern)xlPattern)
            {
                case XlPattern.xlPatternNone: return X.PatternValues.None;
                case XlPattern.xlPatternGray50: return X.PatternValues.MediumGray;
                case XlPattern.xlPatternGray75: return X.PatternValues.DarkGray;
                case XlPattern.xlPatternGray25: return X.PatternValues.LightGray;
                case XlPattern.xlPatternGray16: return X.PatternValues.Gray125;
                case XlPattern.xlPatternGray8: return X.PatternValues.Gray0625;
                case XlPattern.xlPatternHorizontal: return X.PatternValues.DarkHorizontal;
                case XlPattern.xlPatternVertical: return X.PatternValues.DarkVertical;
                case XlPattern.xlPatternDown: return X.PatternValues.DarkDown;
                case XlPattern.xlPatternUp: return X.PatternValues.DarkUp;
                case XlPattern.xlPatternChecker: return X.PatternValues.DarkGrid;
                case XlPattern.xlPatternSemiGray75: return X.PatternValues.DarkTrellis;
                case XlPattern.xlPatternLightHorizontal: return X.PatternValues.LightHorizontal;
                case XlPattern.xlPatternLightVertical: return X.PatternValues.LightVertical;
                case XlPattern.xlPatternLightDown: return X.PatternValues.LightDown;
                case XlPattern.xlPatternLightUp: return X.PatternValues.LightUp;
                case XlPattern.xlPatternGrid: return X.PatternValues.LightGrid;
                case XlPattern.xlPatternCrissCross: return X.PatternValues.LightTrellis;
                default: return X.PatternValues.Solid;   // solid, and the gradients, which a pattern fill can't hold
            }
        }

        private static void Decode(X.BorderStyleValues style, out XlLineStyle line, out XlBorderWeight weight)
        {
            line = XlLineStyle.xlContinuous;
            weight = XlBorderWeight.xlThin;
            switch (style)
            {
                case X.BorderStyleValues.None: line = XlLineStyle.xlLineStyleNone; break;
                case X.BorderStyleValues.Hair: weight = XlBorderWeight.xlHairline; break;
                case X.BorderStyleValues.Medium: weight = XlBorderWeight.xlMedium; break;
                case X.BorderStyleValues.Thick: weight = XlBorderWeight.xlThick; break;
                case X.BorderStyleValues.Dashed: line = XlLineStyle.xlDash; break;
                case X.BorderStyleValues.MediumDashed: line = XlLineStyle.xlDash; weight = XlBorderWeight.xlMedium; break;
                case X.BorderStyleValues.DashDot: line = XlLineStyle.xlDashDot; break;
                case X.BorderStyleValues.MediumDashDot: line = XlLineStyle.xlDashDot; weight = XlBorderWeight.xlMedium; break;
                case X.BorderStyleValues.DashDotDot: line = XlLineStyle.xlDashDotDot; break;
                case X.BorderStyleValues.MediumDashDotDot: line = XlLineStyle.xlDashDotDot; weight = XlBorderWeight.xlMedium; break;
                case X.BorderStyleValues.Dotted: line = XlLineStyle.xlDot; break;
                case X.BorderStyleValues.Double: line = XlLineStyle.xlDouble; weight = XlBorderWeight.xlThick; break;
                case X.BorderStyleValues.SlantDashDot: line = XlLineStyle.xlSlantDashDot; weight = XlBorderWeight.xlMedium; break;
            }
        }

        private static X.BorderStyleValues Encode(XlLineStyle line, XlBorderWeight weight)
        {
            bool heavy = weight == XlBorderWeight.xlMedium || weight == XlBorderWeight.xlThick;
            switch (line)
            {
                case XlLineStyle.xlLineStyleNone: return X.BorderStyleValues.None;
                case XlLineStyle.xlDash: return heavy ? X.BorderStyleValues.MediumDashed : X.BorderStyleValues.Dashed;
                case XlLineStyle.xlDashDot: return heavy ? X.BorderStyleValues.MediumDashDot : X.BorderStyleValues.DashDot;
                case XlLineStyle.xlDashDotDot: return heavy ? X.BorderStyleValues.MediumDashDotDot : X.BorderStyleValues.DashDotDot;
                case XlLineStyle.xlDot: return X.BorderStyleValues.Dotted;
                case XlLineStyle.xlDouble: return X.BorderStyleValues.Double;
                case XlLineStyle.xlSlantDashDot: return X.BorderStyleValues.SlantDashDot;
                default:
                    switch (weight)
                    {
                        case XlBorderWeight.xlHairline: return X.BorderStyleValues.Hair;
                        case XlBorderWeight.xlMedium: return X.BorderStyleValues.Medium;
                        case XlBorderWeight.xlThick: return X.BorderStyleValues.Thick;
                        default: return X.BorderStyleValues.Thin;
                    }
            }
        }
    }
}
