using System;
using System.Drawing;
using System.IO;

namespace SelroFen
{
	/// <summary>
	/// One printable label layout: a line slot, font and colour for each text part, plus an
	/// optional image. It is stored through XmlSerializer, which needs the public settable
	/// properties and the parameterless constructor.
	/// </summary>
	public class LabelEntry
	{
		/// <summary>
		/// Captured from each PrintLabel call.
		/// </summary>
		private DefaultOptions OurDefaultOptions;

		public string Name
		{
			get;
			set;
		}

		//Recipe
		public LineValues RecipeNameLocation			{																							// Which line on the page to put the recipe name
			get { return recipeNameLocation; }
			set { recipeNameLocation = value; }
		}
		public bool RecipeCenterOnLine { get; set; }				// if true, center the text on the label
		public string RecipeFontName { get; set; }					// font for this part
		public float RecipeFontSize { get; set; }						// Size for this part
		public XmlColor RecipeFontColor { get; set; }					// Font color
		public bool RecipeFontBold { get; set; }						// Font Bold check box
		public bool RecipeFontItalic { get; set; }					// Font Italic check box
		public bool RecipeFontUnderline { get; set; }					// Font Underline check box
		public bool RecipeFontStrikeout { get; set; }					// Font Strike out check box

		//PG/VG
		public LineValues PGVGLocation
		{																						// Which line on the page to put the PG/VG
			get { return pgvgLocation; }
			set { pgvgLocation = value; }
		}

		public bool PGVGCenterOneLine { get; set; }				// if true, center the text on the label
		public string PGVGFontName { get; set; }				// font for this part
		public float PGVGFontSize { get; set; }				// Size for this part
		public XmlColor PGVGFontColor { get; set; }				// Font color
		public bool PGVGFontBold { get; set; }					// Font Bold check box
		public bool PGVGFontItalic { get; set; }				// Font Italic check box
		public bool PGVGFontUnderline { get; set; }				// Font Underline check box
		public bool PGVGFontStrikeout { get; set; }				// Font Strike out check box
		/// <summary>
		/// Entries built by a constructor, or read from XML without this element, start false;
		/// ConvertPGVGValues then copies the PG/VG style over the PG/VG-only and nicotine parts.
		/// </summary>
		public bool PGVGConverted { get; set; }

		public LineValues PGVGOnlyLocation
		{																							// Which line on the page to put the PG/VG only part
			get { return pgvgOnlyLocation; }
			set { pgvgOnlyLocation = value; }
		}

		public bool PGVGOnlyCenterOneLine { get; set; }				// if true, center the text on the label
		public string PGVGOnlyFontName { get; set; }					// font for this part
		public float PGVGOnlyFontSize { get; set; }					// Size for this part
		public XmlColor PGVGOnlyFontColor { get; set; }				// Font color
		public bool PGVGOnlyFontBold { get; set; }					// Font Bold check box
		public bool PGVGOnlyFontItalic { get; set; }					// Font Italic check box
		public bool PGVGOnlyFontUnderline { get; set; }				// Font Underline check box
		public bool PGVGOnlyFontStrikeout { get; set; }				// Font Strike out check box


		public LineValues NicLocation
		{																						// Which line on the page to put the nicotine part
			get { return nicLocation; }
			set { nicLocation = value; }
		}

		public bool NicCenterOneLine { get; set; }					// if true, center the text on the label
		public string NicFontName { get; set; }						// font for this part
		public float NicFontSize { get; set; }							// Size for this part
		public XmlColor NicFontColor { get; set; }					// Font color
		public bool NicFontBold { get; set; }						// Font Bold check box
		public bool NicFontItalic { get; set; }						// Font Italic check box
		public bool NicFontUnderline { get; set; }					// Font Underline check box
		public bool NicFontStrikeout { get; set; }					// Font Strike out check box


		//Date
		public LineValues DateLocation
		{																						// Which line on the page to put the date
			get { return dateLocation; }
			set { dateLocation = value; }
		}

		public bool DateCenterOnLine { get; set; }					// if true, center the text on the label
		public string DateFontName { get; set; }						// font for this part
		public float DateFontSize { get; set; }						// Size for this part
		public XmlColor DateFontColor { get; set; }					// Font color
		public bool DateFontBold { get; set; }						// Font Bold check box
		public bool DateFontItalic { get; set; }						// Font Italic check box
		public bool DateFontUnderline { get; set; }					// Font Underline check box
		public bool DateFontStrikeout { get; set; }					// Font Strike out check box


		//Last Date
		public LineValues LDateLocation
		{																						// Which line on the page to put the last date
			get { return lDateLocation; }
			set { lDateLocation = value; }
		}


		public bool LDateCenterOnLine { get; set; }					// if true, center the text on the label
		public string LDateFontName { get; set; }						// font for this part
		public float LDateFontSize { get; set; }						// Size for this part
		public XmlColor LDateFontColor { get; set; }					// Font color
		public bool LDateFontBold { get; set; }						// Font Bold check box
		public bool LDateFontItalic { get; set; }						// Font Italic check box
		public bool LDateFontUnderline { get; set; }					// Font Underline check box
		public bool LDateFontStrikeout { get; set; }					// Font Strike out check box


		//Amount
		public LineValues AmountLocation
		{																						// Which line on the page to put the amount
			get { return amountLocation; }
			set { amountLocation = value; }
		}


		public bool AmountCenterOnLine { get; set; }					// if true, center the text on the label
		public string AmountFontName { get; set; }					// font for this part
		public float AmountFontSize { get; set; }						// Size for this part
		public XmlColor AmountFontColor { get; set; }					// Font color
		public bool AmountFontBold { get; set; }						// Font Bold check box
		public bool AmountFontItalic { get; set; }					// Font Italic check box
		public bool AmountFontUnderline { get; set; }					// Font Underline check box
		public bool AmountFontStrikeout { get; set; }					// Font Strike out check box



		public LineValues TextLocation
		{																						// Which line on the page to put the text
			get { return textLocation; }
			set { textLocation = value; }
		}

		public bool TextCenterOnLine { get; set; }					// if true, center the text on the label
		public string TextFontName { get; set; }						// font for this part
		public float TextFontSize { get; set; }						// Size for this part
		public XmlColor TextFontColor { get; set; }					// Font color
		public bool TextFontBold { get; set; }						// Font Bold check box
		public bool TextFontItalic { get; set; }						// Font Italic check box
		public bool TextFontUnderline { get; set; }					// Font Underline check box
		public bool TextFontStrikeout { get; set; }					// Font Strike out check box

		public string TextValue { get; set; }						//This part contains text

		public string ImagePathName { get; set; }					// Pathname of image on disk
		public bool ImageShow { get; set; }							// Show the image
		public ImageValues ImageLocation { get; set; }				// Where the image is to go

		public float ImageWidth { get; set; }						// In Inches How wide a shape to make for the image
		public float ImageHeight { get; set; }						// in inches, How high
		/// <summary>
		/// The initializer runs before deserialization, so XML lacking this element still yields
		/// true.
		/// </summary>
		public bool AutoFitFont { get; set; } = true;

		/// <summary>
		/// Both constructors overwrite these through InitEntry, and XmlSerializer then replaces
		/// them with any stored values.
		/// </summary>
		private LineValues recipeNameLocation = LineValues.None;
		private LineValues pgvgLocation = LineValues.None;
		private LineValues pgvgOnlyLocation = LineValues.None;
		private LineValues nicLocation = LineValues.None;
		private LineValues dateLocation = LineValues.None;
		private LineValues lDateLocation = LineValues.None;
		private LineValues amountLocation = LineValues.None;
		private LineValues textLocation = LineValues.None;

		/******************
		 * This is used on printing only to store the loaded image along with its pathname.
		 * Do not count on it being valid or available at all times
		 * Reason for this is printing from recipe page will cause the loaded image to be a defauly blank no data exists image.
		 * that then causes the printed label to not have an image!
		*******************/
		private string loadedImagePathname = "";
		/// <summary>
		/// Private, so it is never serialized. It is disposed and reloaded whenever ImagePathName
		/// no longer matches loadedImagePathname.
		/// </summary>
		private Image loadedImage = null;

		//enumeration with possible values
		public enum LineValues
		{
			Line1,
			Line2,
			Line3,
			Line4,
			Line5,
			None
		}

		//enumeration with possible values
		public enum ImageValues
		{
			Left,
			Right,
			Top,
			Bottom
		}

		/// <summary>
		/// Needed by XmlSerializer; the defaults set here hold for any element the file omits.
		/// </summary>
		public LabelEntry()
		{
			InitEntry("");
		}

		public LabelEntry(string theName)
		{
			InitEntry(theName);
		}

		/// <summary>
		/// Runs at most once per entry. It copies every PG/VG style setting, including the line,
		/// into the PG/VG-only and nicotine parts, overwriting whatever they held. Line values are
		/// written through the backing fields.
		/// </summary>
		public void ConvertPGVGValues()
		{
			if (PGVGConverted == true)
			{
				return;
			}
			PGVGConverted = true;
			PGVGOnlyCenterOneLine = PGVGCenterOneLine;
			PGVGOnlyFontBold = PGVGFontBold;
			PGVGOnlyFontColor = PGVGFontColor;
			PGVGOnlyFontItalic = PGVGFontItalic;
			PGVGOnlyFontName = PGVGFontName;
			PGVGOnlyFontSize = PGVGFontSize;
			PGVGOnlyFontStrikeout = PGVGFontStrikeout;
			PGVGOnlyFontUnderline = PGVGFontUnderline;
			pgvgOnlyLocation = pgvgLocation;

			NicCenterOneLine = PGVGCenterOneLine;
			NicFontBold = PGVGFontBold;
			NicFontColor = PGVGFontColor;
			NicFontItalic = PGVGFontItalic;
			NicFontName = PGVGFontName;
			NicFontSize = PGVGFontSize;
			NicFontStrikeout = PGVGFontStrikeout;
			NicFontUnderline = PGVGFontUnderline;
			nicLocation = pgvgLocation;
		}

		/// <summary>
		/// Defaults: recipe name on Line1 in 14pt bold red; PG/VG, PG/VG-only and nicotine on
		/// Line2; text on Line3; date on Line4; last date and amount on None. The image is off with
		/// zero size.
		/// </summary>
		private void InitEntry(string theName)
		{
			Name = theName;

			RecipeNameLocation = LineValues.Line1;
			RecipeCenterOnLine = true;
			RecipeFontName = "Arial";
			RecipeFontSize = (float)14.0;
			RecipeFontColor = Color.Red;	// Red
			RecipeFontBold = true;
			RecipeFontItalic = false;
			RecipeFontStrikeout = false;
			RecipeFontUnderline = false;

			PGVGLocation = LineValues.Line2;
			PGVGCenterOneLine = true;
			PGVGFontName = "Arial";
			PGVGFontSize = (float)9.75;
			PGVGFontColor = Color.Black;
			PGVGFontBold = false;
			PGVGFontItalic = false;
			PGVGFontStrikeout = false;
			PGVGFontUnderline = false;

			PGVGOnlyLocation = LineValues.Line2;
			PGVGOnlyCenterOneLine = true;
			PGVGOnlyFontName = "Arial";
			PGVGOnlyFontSize = (float)9.75;
			PGVGOnlyFontColor = Color.Black;
			PGVGOnlyFontBold = false;
			PGVGOnlyFontItalic = false;
			PGVGOnlyFontStrikeout = false;
			PGVGOnlyFontUnderline = false;

			NicLocation = LineValues.Line2;
			NicCenterOneLine = true;
			NicFontName = "Arial";
			NicFontSize = (float)9.75;
			NicFontColor = Color.Black;
			NicFontBold = false;
			NicFontItalic = false;
			NicFontStrikeout = false;
			NicFontUnderline = false;


			DateLocation = LineValues.Line4;				// different interpretation
			DateCenterOnLine = true;
			DateFontName = "Arial";
			DateFontSize = (float)9.75;
			DateFontColor = Color.Black;
			DateFontBold = false;
			DateFontItalic = false;
			DateFontStrikeout = false;
			DateFontUnderline = false;

			LDateLocation = LineValues.None;				// different interpretation
			LDateCenterOnLine = true;
			LDateFontName = "Arial";
			LDateFontSize = (float)9.75;
			LDateFontColor = Color.Black;
			LDateFontBold = false;
			LDateFontItalic = false;
			LDateFontStrikeout = false;
			LDateFontUnderline = false;

			AmountLocation = LineValues.None;				// different interpretation
			AmountCenterOnLine = true;
			AmountFontName = "Arial";
			AmountFontSize = (float)9.75;
			AmountFontColor = Color.Black;
			AmountFontBold = false;
			AmountFontItalic = false;
			AmountFontStrikeout = false;
			AmountFontUnderline = false;

			TextLocation = LineValues.Line3;
			TextCenterOnLine = true;
			TextFontName = "Arial";
			TextFontSize = (float)9.75;
			TextFontColor = Color.Black;
			TextFontBold = false;
			TextFontItalic = false;
			TextFontStrikeout = false;
			TextFontUnderline = false;
			TextValue = "";

			ImagePathName = "";
			ImageShow = false;
			ImageWidth = 0;
			ImageHeight = 0;
		}

		/// <summary>
		/// Produces, for the defaults, "Font=Arial Bold Size=14 Color = " followed by
		/// RecipeFontColor.Web. Flags always appear in the order Bold, Italic, Strikeout,
		/// Underline. float.ToString uses the current culture, so 9.75 can show as "9,75".
		/// </summary>
		public string RecipeFontToString()
		{
			string theString = "Font=" + RecipeFontName;
			if (RecipeFontBold == true)
			{
				theString += " Bold";
			}
			if (RecipeFontItalic == true)
			{
				theString += " Italic";
			}
			if (RecipeFontStrikeout == true)
			{
				theString += " Strikeout";
			}
			if (RecipeFontUnderline == true)
			{
				theString += " Underline";
			}
			theString += (" Size=" + RecipeFontSize.ToString() + " Color = " + RecipeFontColor.Web);
			return theString;
		}

		/// <summary>
		/// Same format as RecipeFontToString, using the PG/VG settings.
		/// </summary>
		public string PGVGFontToString()
		{
			string theString = "Font=" + PGVGFontName;
			if (PGVGFontBold == true)
			{
				theString += " Bold";
			}
			if (PGVGFontItalic == true)
			{
				theString += " Italic";
			}
			if (PGVGFontStrikeout == true)
			{
				theString += " Strikeout";
			}
			if (PGVGFontUnderline == true)
			{
				theString += " Underline";
			}
			theString += (" Size=" + PGVGFontSize.ToString() + " Color = " + PGVGFontColor.Web);
			return theString;
		}

		/// <summary>
		/// Same format as RecipeFontToString, using the PG/VG-only settings.
		/// </summary>
		public string PGVGOnlyFontToString()
		{
			string theString = "Font=" + PGVGOnlyFontName;
			if (PGVGOnlyFontBold == true)
			{
				theString += " Bold";
			}
			if (PGVGOnlyFontItalic == true)
			{
				theString += " Italic";
			}
			if (PGVGOnlyFontStrikeout == true)
			{
				theString += " Strikeout";
			}
			if (PGVGOnlyFontUnderline == true)
			{
				theString += " Underline";
			}
			theString += (" Size=" + PGVGOnlyFontSize.ToString() + " Color = " + PGVGOnlyFontColor.Web);
			return theString;
		}

		/// <summary>
		/// Same format as RecipeFontToString, using the nicotine settings.
		/// </summary>
		public string NicFontToString()
		{
			string theString = "Font=" + NicFontName;
			if (NicFontBold == true)
			{
				theString += " Bold";
			}
			if (NicFontItalic == true)
			{
				theString += " Italic";
			}
			if (NicFontStrikeout == true)
			{
				theString += " Strikeout";
			}
			if (NicFontUnderline == true)
			{
				theString += " Underline";
			}
			theString += (" Size=" + NicFontSize.ToString() + " Color = " + NicFontColor.Web);
			return theString;
		}

		/// <summary>
		/// Same format as RecipeFontToString, using the amount settings.
		/// </summary>
		public string AmountFontToString()
		{
			string theString = "Font=" + AmountFontName;
			if (AmountFontBold == true)
			{
				theString += " Bold";
			}
			if (AmountFontItalic == true)
			{
				theString += " Italic";
			}
			if (AmountFontStrikeout == true)
			{
				theString += " Strikeout";
			}
			if (AmountFontUnderline == true)
			{
				theString += " Underline";
			}
			theString += (" Size=" + AmountFontSize.ToString() + " Color = " + AmountFontColor.Web);
			return theString;
		}

		/// <summary>
		/// Same format as RecipeFontToString, using the date settings.
		/// </summary>
		public string DateFontToString()
		{
			string theString = "Font=" + DateFontName;
			if (DateFontBold == true)
			{
				theString += " Bold";
			}
			if (DateFontItalic == true)
			{
				theString += " Italic";
			}
			if (DateFontStrikeout == true)
			{
				theString += " Strikeout";
			}
			if (DateFontUnderline == true)
			{
				theString += " Underline";
			}
			theString += (" Size=" + DateFontSize.ToString() + " Color = " + DateFontColor.Web);
			return theString;
		}

		/// <summary>
		/// Same format as RecipeFontToString, using the last-date settings.
		/// </summary>
		public string LDateFontToString()
		{
			string theString = "Font=" + LDateFontName;
			if (LDateFontBold == true)
			{
				theString += " Bold";
			}
			if (LDateFontItalic == true)
			{
				theString += " Italic";
			}
			if (LDateFontStrikeout == true)
			{
				theString += " Strikeout";
			}
			if (LDateFontUnderline == true)
			{
				theString += " Underline";
			}
			theString += (" Size=" + LDateFontSize.ToString() + " Color = " + LDateFontColor.Web);
			return theString;
		}

		/// <summary>
		/// Same format as RecipeFontToString, using the text settings.
		/// </summary>
		public string TextFontToString()
		{
			string theString = "Font=" + TextFontName;
			if (TextFontBold == true)
			{
				theString += " Bold";
			}
			if (TextFontItalic == true)
			{
				theString += " Italic";
			}
			if (TextFontStrikeout == true)
			{
				theString += " Strikeout";
			}
			if (TextFontUnderline == true)
			{
				theString += " Underline";
			}
			theString += (" Size=" + TextFontSize.ToString() + " Color = " + TextFontColor.Web);
			return theString;
		}

		/// <summary>
		/// Lists and combo boxes display items through ToString, so they show the label name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}


		/********************************
		 * 
		 * Given a label entry and a recipe, print the entry using the rect as the bounding rectangle of the printer label
		 * we expect the graphics to already be set the proper scale as we will be in inches and not my normal mm that PRM uses
		 * 
		********************************/
		public void PrintLabel(Recipe rEntry, System.Drawing.Graphics g, RectangleF rect, DefaultOptions ourDefaultOptions, float hardMarginX, float hardMarginY, bool adjustToFit)
		{
			OurDefaultOptions = ourDefaultOptions;

			//Fill the background of the label with white
			g.FillRectangle(System.Drawing.Brushes.White, rect);

			//Before we do anything we have to also calculate the maximum AutoFit text sizes.  because all items need to be the same we take the smallest size we can across all parts
			RectangleF rect2 = rect;
			// This must run before layout because the lines are centered in the rectangle that
			// ProcessImage returns, not in the whole label.
			rect = ProcessImage(g, rect, hardMarginX, hardMarginY);			//This handles any images

			//See if the image affected our rectangle first.  If it did, then ignore margins because we dont want to move the printing by the image inset!
			if (rect2.X != rect.X)
			{
				// Right and Bottom images return the original origin, so their margins still
				// apply; Left and Top normally shift it.
				hardMarginX = 0;
			}
			if (rect2.Y != rect.Y)
			{
				hardMarginY = 0;
			}

			//Now do the normal code with the remaining rect
			rEntry.CalculateRecipe();			// calculate the recipe values including pg and vg with this flavor percent applied

			PrintLabelInfo printInfo = new PrintLabelInfo(g, this, ourDefaultOptions, rEntry);
			if (adjustToFit == true)
			{
				foreach (PrintLineInfo theLine in printInfo.OurLines)
				{
					// Zero-height lines are skipped here and again when drawing.
					if (theLine.HeightOfLine != 0)
					{
						theLine.AdjustToFitWidth(rect.Width, (float)3.0);			//reduce by no more than 3 points
					}
				}
			}


			//With the font set determined we can now figure out where to start
			//we know the width of a line (taking no width into account
			//and we know the height.
			float cornerY;
			// With a rect 1.0 tall, lines totalling 0.6 and hardMarginY 0.05, this gives 0.2 -
			// 0.05 = 0.15 below rect.Y. When the lines are taller than rect, the clamp pins them
			// to the top and the overflow is cut by the height check below.
			float spaceHeight = (rect.Height - printInfo.HeightOfAllLines) / 2;
			spaceHeight -= hardMarginY;
			cornerY = rect.Y + spaceHeight;
			if (cornerY < rect.Y)
			{
				cornerY = rect.Y;
			}

			//Now print the lines
			StringFormat stringFormat = new StringFormat();
			// NoWrap keeps each part on one line; LineLimit drops any line that would only partly
			// fit the layout rectangle.
			stringFormat.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			foreach (PrintLineInfo theLine in printInfo.OurLines)
			{
				//get left x position
				float cornerX = rect.X;
				if (theLine.LineIsCentered == true)
				{
					// With a rect 2.0 wide, a line 1.2 wide and hardMarginX 0.1, the line starts
					// 0.3 in from rect.X; the clamp keeps wide lines from starting left of rect.X.
					float spaceWidth = (rect.Width - theLine.WidthOfLine) / 2;
					spaceWidth -= hardMarginX;
					cornerX += spaceWidth;
					if (cornerX < rect.X)
					{
						cornerX = rect.X;
					}
				}

				if (theLine.HeightOfLine != 0)
				{
					foreach (PrintLinePart theLinePart in theLine.LineParts)
					{
						//limit the height and width from going outside this label rectangle
						float oWidth = rect.Width - hardMarginX - (cornerX - rect.X);
						if (oWidth < 0)
						{
							oWidth = 0;
						}
						float oHeight = rect.Height - (cornerY - rect.Y);
						if (oHeight < 0)
						{
							oHeight = 0;
						}

						RectangleF rectangle = new RectangleF(cornerX, cornerY, oWidth, oHeight);
						// break ends only this line's remaining parts; later lines are still
						// visited and each gets the same check.
						if (rectangle.Height <= 0)	// put no more than the limit, but do stop all parts if too wide
						{
							break;
						}
						if (rectangle.Width <= 0)	// put no more than the limit, but do stop all parts if too wide
						{
							break;
						}
						g.DrawString(theLinePart.TheText, theLinePart.TextFont, theLinePart.TheBrush, rectangle, stringFormat);
						cornerX += theLinePart.TextWidth;
						// The font and brush are disposed right after drawing, so a
						// PrintLabelInfo's parts can be drawn only once; a fresh one is built on
						// every call.
						theLinePart.TextFont.Dispose();
						theLinePart.TheBrush.Dispose();
					}
				}

				if (theLine.HeightOfLine == 0)
				{
					// Blank lines still take DefaultLineHeight, which keeps later lines in their
					// slots.
					cornerY += printInfo.DefaultLineHeight;				//blank line
				}
				else
				{
					cornerY += theLine.HeightOfLine;
				}
			}
		}

		/// <summary>
		/// Draws the image on the chosen side and returns the part of rect left for text. rect
		/// comes back unchanged when the image is off, the file is missing, or loading fails.
		/// </summary>
		private RectangleF ProcessImage(System.Drawing.Graphics g, RectangleF rect, float hardMarginX, float hardMarginY)
		{
			//If no image found, just return same rectangle
			if (ImageShow == false)
			{
				return rect;
			}
			if (File.Exists(ImagePathName) == false)
			{
				return rect;         // file does not exist
			}

			//Try to load the image
			Image theImage = null;
			if ((loadedImage != null) && (loadedImagePathname == ImagePathName))			//Two conditions, image must exist and pathname must be same
			{
				theImage = loadedImage;
			}
			else
			{
				// Disposed before the reload. If the new file then fails to load, loadedImage
				// stays null.
				if (loadedImage != null)
				{
					//Dispose of the old one and load a new one
					loadedImage.Dispose();
					loadedImage = null;
				}
			}

			//If we dont have the image from memory, then read it from disk
			if (theImage == null)
			{
				try
				{
					// Image.FromFile keeps the file locked while the image is alive, which here
					// lasts until the path changes.
					theImage = Image.FromFile(ImagePathName);
				}
				catch (Exception)
				{
					return rect;				//We failed to load the image, dont try to print it!
				}
			}

			//We have a valid image to print it.
			loadedImage = theImage;
			loadedImagePathname = ImagePathName;

			// Positions are clamped to 0 (the page origin), not to rect.X or rect.Y.
			float posX = 0;						//position to place the image
			float posY = 0;
			float retCornerX = 0;              //rectangle we pass back to the caller telling it what they can still use to print!
			float retCornerY = 0;
			float retHeight = 0;
			float retWidth = 0;
			switch (ImageLocation)
			{
				// The text area ends at posY, the image's top edge. With a rect at Y 0 and 1.0
				// tall, an image 0.25 tall and a margin of 0.05, posY is 0.70 and the text area is
				// 0.70 tall.
				case ImageValues.Bottom:
					posX = rect.X + (rect.Width - ImageWidth) / 2;			//Center image on rectangle
					posY = rect.Y + rect.Height - ImageHeight;				// Place at Bottom

					posX -= hardMarginX;
					if (posX < 0)
					{
						posX = 0;
					}
					posY -= hardMarginY;
					if (posY < 0)
					{
						posY = 0;
					}

					retCornerX = rect.X;
					retCornerY = rect.Y;
					retHeight = posY - rect.Y;
					if (retHeight < 0)
					{
						retHeight = 0;
					}
					retWidth = rect.Width;
					break;
				// Text starts at the image's bottom edge and ends at the bottom of rect. With
				// a rect at Y 0, a margin of 0.05 and an image 0.25 tall, posY clamps to 0 and
				// text starts at 0.25.
				case ImageValues.Top:
					posX = rect.X + (rect.Width - ImageWidth) / 2;			//Center image on rectangle
					posY = rect.Y;											// Place at Top

					posX -= hardMarginX;
					if (posX < 0)
					{
						posX = 0;
					}
					posY -= hardMarginY;
					if (posY < 0)
					{
						posY = 0;
					}

					retCornerY = posY + ImageHeight;
					retCornerX = rect.X;
					retHeight = rect.Height - (retCornerY - rect.Y);
					if (retHeight < 0)
					{
						retHeight = 0;
					}
					retWidth = rect.Width;
					break;
				// With a rect at X 0 and 2.0 wide, an image 0.5 wide and a margin of 0.1, posX
				// clamps to 0, text starts at 0.5, and the width is 2.0 - 0.5 - 0.1 = 1.4.
				case ImageValues.Left:
					posX = rect.X;											//Place at Left
					posY = rect.Y + (rect.Height - ImageHeight) / 2;		// Center image on rectangle

					posX -= hardMarginX;
					if (posX < 0)
					{
						posX = 0;
					}

					retCornerX = posX + ImageWidth;
					posY -= hardMarginY;
					if (posY < 0)
					{
						posY = 0;
					}

					retCornerY = rect.Y;
					retHeight = rect.Height;
					retWidth = rect.Width - (retCornerX - posX) - hardMarginX;

					break;
				// With a rect at X 0 and 2.0 wide, an image 0.5 wide and a margin of 0.1, posX is
				// 1.4 and the text width is 1.4 + 0.1 = 1.5.
				case ImageValues.Right:
					posX = rect.X + (rect.Width - ImageWidth);				//Place at Right
					posY = rect.Y + (rect.Height - ImageHeight) / 2;		// Center image on rectangle

					posX -= hardMarginX;
					if (posX < 0)
					{
						posX = 0;
					}
					posY -= hardMarginY;
					if (posY < 0)
					{
						posY = 0;
					}

					retCornerX = rect.X;
					retCornerY = rect.Y;
					retHeight = rect.Height;
					retWidth = posX - rect.X + hardMarginX;				//current X position, minus where the rect starts, plus hard margin.  If it puts us off the sheet, it no matter THAT will not print!
					if (retWidth < 0)
					{
						retWidth = 0;
					}

					break;
			}
			// DrawImage stretches the image to ImageWidth by ImageHeight whatever its aspect
			// ratio, so a zero size draws nothing visible.
			RectangleF imgRect = new RectangleF(posX, posY, ImageWidth, ImageHeight);
			g.DrawImage(loadedImage, imgRect);

			//Now figure out and return the remainder of the parent rectangle so they can use the rest for printing their text
			return new RectangleF(retCornerX, retCornerY, retWidth, retHeight);
		}


	}
}
