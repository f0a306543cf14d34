/*
 * A serializable record of one field placed on a page layout: its position, type, label text and
 * font settings. The Font itself sits in a private field that XmlSerializer does not write, so
 * only FontName, FontSize and FontStyle are saved. GetFont rebuilds the Font from those values on
 * first use after loading, while SetFont stores a Font and copies its values out.
 */
using SelroFen;
using System.Drawing;

namespace PrintPageDesigner
{
    /// <summary>
    /// An entry for the layout for printing
    /// </summary>
    public class PageFieldDefinition
    {
        public string FontName { get; set; }
        public float FontSize { get; set; }
        public FontStyle FontStyle { get; set; }
        public XmlColor FontColor { get; set; }
        public string ObjectStringValue { get; set; }
        public int MaxStringLength { get; set; }
        public bool RepeatableObject { get; set; }
        public string ObjectName { get; set; }
        public bool AllowDragDropMove { get; set; }
		public int RepeatableObjectRowSpacing { get; set; }
		public int LocationX { get; set; }
		public int LocationY { get; set; }
        public PictureObject.ObjectTypes ObjectType { get; set; }
        public PictureObject.FieldTypes FieldType { get; set; }
        public PictureObject.LabelTypes LabelType { get; set; }
        public string LabelValue = "";
        public int DistanceAfterLastRepeatingObject { get; set; }
        public int ControlYOffset { get; set; }
		public bool FixedLocation { get; set; }
		public int ThisFieldNumber { get; set; }
		public int RelativeToFieldNumber { get; set; }

        /// <summary>
        /// Cached Font; once set, GetFont returns it even if FontName, FontSize or FontStyle change
        /// later, until SetFont or CreateFontFromFontValues replaces it.
        /// </summary>
        private Font TheFont;

        public PageFieldDefinition() 
        {
        }

        public void SetFont(Font theFont)
        {
            TheFont = theFont;
            FontName = TheFont.Name;
            FontSize = TheFont.Size;
            FontStyle = TheFont.Style;
        }

        public Font GetFont()
        {
            if (TheFont == null)
            {
                TheFont = new Font(FontName, FontSize, FontStyle);
            }

            return TheFont;
        }

        /// <summary>
        /// Unlike GetFont, this always builds a new Font from the saved values, replacing any
        /// cached one.
        /// </summary>
        public void CreateFontFromFontValues()
        {
            TheFont = new Font(FontName, FontSize, FontStyle);
        }
    }
}
