using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace SelroFen
{
	/// <summary>
	/// Prints the whole ingredient list from inside the constructor, so creating an instance shows
	/// the print dialog and sends the job at once.
	/// </summary>
	public class PrintIngredients
	{
		private DefaultOptions OurDefaultOptions;
		private JuiceData OurJuiceData;
		private PrinterSettings printerSettings;
		private Font theFont;
		private Font theBoldFont;
		private Brush theBrush;
		/// <summary>
		/// Row index that carries over between PrintPage calls, so each new page resumes at the
		/// first ingredient that did not fit. It starts at zero and is never reset.
		/// </summary>
		private Int32 iIndex;
		private Boolean printTheNotes;

		private List<Ingredient> OurIngredients;

		//	How to calculate:
		//		The left margin is saved to start the X position
		//		The width of a string is calculated
		//		That width is saved in the document width
		private Single leftMargin;
		private Single topMargin;
		private Single documentWidth;
		private Single documentHeight;
		private Single lineHeight;

		private Single XNameLocation;
		private Single XTypeLocation;
		private Single XPGVGLocation;
		private Single XNicLocation;
		private Single XDropsLocation;
		private Single XGramsLocation;
		private Single XCostMLLocation;
		private Single XDefaultPerLocation;
		private Single XNotesLocation;

		private Single XNameWidth;
		private Single XTypeWidth;
		private Single XPGVGWidth;
		private Single XNicWidth;
		private Single XDropsWidth;
		private Single XGramsWidth;
		private Single XCostMLWidth;
		private Single XDefaultPerWidth;
		private Single XNotesWidth;

		public PrintIngredients( DefaultOptions ourDefaultOptions, JuiceData ourJuiceData )
		{
			//	The print dialog comes back with the printer settings
			//	Set up the print document with the printer settings
			//	Call the method to draw the print document
			//	The PrintDocument_PrintPageEvent method is triggered
			//	When the work is done, the print document is disposed

			OurDefaultOptions = ourDefaultOptions;
			OurJuiceData = ourJuiceData;

			if( !GetPrinterInformation() )
			{
				return;
			}

			printTheNotes = OurDefaultOptions.PrintIngredientNotes;

//	Notes are too long to be printed
printTheNotes = false;

			// Sorted by the same text that is printed as the name, so the rows come out in
			// alphabetical order.
			OurIngredients = OurJuiceData.AllAvailableIngredients.OrderBy( theRecord => theRecord.ToString() ).ToList();

			PrintDocument printTheDocument = new PrintDocument();

			if (printTheNotes)
			{
				printTheDocument.DefaultPageSettings.Landscape = true;
			}
			else
			{
				printTheDocument.DefaultPageSettings.Landscape = false;
			}

			printTheDocument.PrinterSettings = printerSettings;
			printTheDocument.PrintPage += new PrintPageEventHandler( PrintDocument_PrintPageEvent );

			//	This is where the print event is called
			printTheDocument.Print();

			// Print returns only after every page event has run, so disposing here does not cut
			// the job short.
			printTheDocument.Dispose();
		}

		/// <summary>
		/// Returns false when the dialog is cancelled. The fonts and brush are then never created
		/// and nothing is printed.
		/// </summary>
		private Boolean GetPrinterInformation()
		{
			PrintDialog printDialog = new PrintDialog();

			if( printDialog.ShowDialog() == DialogResult.Cancel )
			{
				printDialog.Dispose();
				return false;
			}

			//	Saving the printer settings because the print dialog is disposed
			printerSettings = printDialog.PrinterSettings;
			// The field this checks is only assigned after this method returns, so at this point
			// it still holds its default of false.
			if( printTheNotes )
			{
				printerSettings.DefaultPageSettings.Landscape = true;
			}
			else
			{
				printerSettings.DefaultPageSettings.Landscape = false;
			}

			printDialog.Dispose();

			//	Later calculations expect a brush, setting one here removes a few checks
			theBrush = new SolidBrush( Color.Black );

			Single tempSize = 0;
			// If the saved size is not a number, 12 points is used instead.
			if( !Single.TryParse( OurDefaultOptions.DefaultPrintSize, out tempSize ) )
			{
				tempSize = 12;
			}

			theFont = new Font( OurDefaultOptions.DefaultPrintFont, tempSize );
			theBoldFont = new Font( OurDefaultOptions.DefaultPrintFont, tempSize, FontStyle.Bold );

			return true;
		}

		private void PrintDocument_PrintPageEvent( Object sender, PrintPageEventArgs e )
		{
			Graphics graphics = e.Graphics;
			PrinterPage.Prepare( sender, graphics );
			leftMargin = e.PageSettings.Margins.Left;
			topMargin = e.PageSettings.Margins.Top;

			if ( printTheNotes )
			{
				e.PageSettings.Landscape = true;
				// In landscape the paper size is still given in portrait terms, so its height
				// becomes the printable width and its width becomes the height.
				documentWidth = ( e.PageSettings.PaperSize.Height - e.PageSettings.HardMarginY - topMargin );
				documentHeight = ( e.PageSettings.PaperSize.Width - e.PageSettings.HardMarginX - leftMargin );
			}
			else
			{
				e.PageSettings.Landscape = false;
				documentWidth = ( e.PageSettings.PaperSize.Width - e.PageSettings.HardMarginX - leftMargin );
				documentHeight = ( e.PageSettings.PaperSize.Height - e.PageSettings.HardMarginY - topMargin );
			}

			lineHeight = PrinterPage.GetHeight( theFont, graphics );
			// Headers are drawn again on every page. This must follow the width calculation,
			// because the notes column width depends on documentWidth.
			PrintHeaders( graphics );

			// The first row starts two bold line heights below the top margin, which leaves room
			// for the header row.
			Single yPos = topMargin + ( ( Single )theBoldFont.Height * 2 );
			StringFormat centeredString = new StringFormat(StringFormatFlags.NoClip);
			centeredString.Alignment = StringAlignment.Center;

			while( iIndex < OurIngredients.Count )
			{
				Ingredient tempIngredient = OurIngredients[iIndex];

				//	Measure the height of the name, because one name can be longer than a line
				SizeF nameSize = graphics.MeasureString( tempIngredient.ToString(), theFont, ( Int32 )XNameWidth );
				// A row that would run past the bottom is not drawn and iIndex is not advanced, so
				// the same ingredient starts the next page.
				if( ( yPos + nameSize.Height ) > documentHeight )
				{
					e.HasMorePages = true;
					return;
				}

//	Measure the height of notes, because notes are longer than a line
SizeF notesSize = graphics.MeasureString( OurIngredients[iIndex].DefaultNotes, theFont, ( Int32 )XNotesWidth );
if( ( yPos + notesSize.Height ) > documentHeight  && printTheNotes)
{
	e.HasMorePages = true;
	return;
}

				//	Print flavor name
				RectangleF tempRectangle = new RectangleF( XNameLocation, yPos, XNameWidth, nameSize.Height );
				graphics.DrawString( tempIngredient.ToString(), theFont, theBrush, tempRectangle, PrinterPage.NoClip );

				//	Print Ingredient Type
				tempRectangle = new RectangleF( XTypeLocation, yPos, XTypeWidth, ( Single )theFont.Height );
				String tempString = tempIngredient.IngredientType.ToString();

				if ( tempIngredient.DefaultOtherIngredientType )
				{
					tempString = "Other";
				}
				graphics.DrawString( tempString, theFont, theBrush, tempRectangle, centeredString );

				//	Print PG/VG Ratio
				String tempPGVGRatio = ( tempIngredient.DefaultPGPercentage * 100 ).ToString( "0" );
				tempPGVGRatio += "/" + ( tempIngredient.DefaultVGPercentage * 100 ).ToString( "0" );
				tempRectangle = new RectangleF( XPGVGLocation, yPos, XPGVGWidth, ( Single )theFont.Height );
				graphics.DrawString( tempPGVGRatio, theFont, theBrush, tempRectangle, centeredString );

//	Print mg/ml
tempRectangle = new RectangleF( XNicLocation, yPos, XNicWidth, ( Single )theFont.Height );
graphics.DrawString( tempIngredient.DefaultMGNicotineLevel.ToString( "0" ), theFont, theBrush, tempRectangle, centeredString );

				//	Print grams/ml
				if ( XGramsWidth > 0 )
				{
				tempRectangle = new RectangleF( XGramsLocation, yPos, XGramsWidth, ( Single )theFont.Height );
				graphics.DrawString( tempIngredient.DefaultGramsPerML.ToString( "0.000" ), theFont, theBrush, tempRectangle, centeredString );
				}

				//	Print drops/ml
				if ( XDropsWidth > 0 )
				{
				tempRectangle = new RectangleF( XDropsLocation, yPos, XDropsWidth, ( Single )theFont.Height );
				graphics.DrawString( tempIngredient.DefaultDropsPerML.ToString( "0" ), theFont, theBrush, tempRectangle, centeredString );
				}

				//	Print cost/ml
				tempRectangle = new RectangleF( XCostMLLocation, yPos, XCostMLWidth, ( Single )theFont.Height );
				// The "C" format uses the currency symbol and decimal places of the current
				// culture.
				graphics.DrawString( tempIngredient.CostPerML.ToString( "C" ), theFont, theBrush, tempRectangle, centeredString );

				//	Print default percent
				tempRectangle = new RectangleF( XDefaultPerLocation, yPos, XDefaultPerWidth, ( Single )theFont.Height );
				graphics.DrawString( ( tempIngredient.DefaultPercentage * 100 ).ToString( "0" ), theFont, theBrush, tempRectangle, centeredString );

				//	Print Notes
				tempRectangle = new RectangleF( XNotesLocation, yPos, XNotesWidth, notesSize.Height );
				if( printTheNotes )
				{
					graphics.DrawString( OurIngredients[iIndex].DefaultNotes, theFont, theBrush, tempRectangle, PrinterPage.NoClip );
				}

				//	Get the height of the name or note printed into a variable
				//	This will determine the vertical position of the next item printed
				Single nameHeight = theFont.Height;

//	Check the name height against the line height
if( nameSize.Height > nameHeight )
{
	nameHeight = nameSize.Height;
}

//	Check the note height against the name height
if( notesSize.Height > nameHeight && printTheNotes)
{
	nameHeight = notesSize.Height;
}

				//	This space added to line spacing
				yPos += nameHeight;

				// When single spacing is off, a blank line's height is added after every row.
				if( !OurDefaultOptions.PrintSingleSpace )
				{
					yPos += ( ( Single )theFont.Height );
				}

				iIndex++;
			}

			//	All ingredients were printed, so there are no more pages
			e.HasMorePages = false;
		}

		private void PrintHeaders( Graphics g )
		{
			// Three spaces of bold text form the gap between neighbouring columns.
			Single dollarMarkWidth = g.MeasureString( "   ", theBoldFont ).Width;

			//	Decriptions can be long
			XNameWidth = g.MeasureString( "Toasted Almond Version 2", theBoldFont ).Width;
			XNameLocation = leftMargin;

			//	Type is a medium size
			XTypeWidth = g.MeasureString( "Nicotine", theBoldFont ).Width;
			XTypeLocation = ( XNameLocation + XNameWidth + dollarMarkWidth );

			//	PG/VG is small and not resizeable
			XPGVGWidth = g.MeasureString( " PG/VG ", theBoldFont ).Width;
			XPGVGLocation = ( XTypeLocation + XTypeWidth + dollarMarkWidth );

			//	Nicotine PG/VG is small and not resizeable
			XNicWidth = g.MeasureString( "MG/ML", theBoldFont ).Width;
			XNicLocation = ( XPGVGLocation + XPGVGWidth + dollarMarkWidth );

			Single tempX = ( XNicLocation + XNicWidth + dollarMarkWidth );

			//	Grams are a medium size and not resizeable
			if( !OurDefaultOptions.IngredientDefaultHideGrams )
			{
				XGramsWidth = g.MeasureString( "Grams/ML", theBoldFont ).Width;
				XGramsLocation = tempX;
				tempX = XGramsLocation + XGramsWidth + dollarMarkWidth;
			}
			else
			{
				//	The hidden grams column width is given to the name
				Single tempWidth = g.MeasureString( "Grams/ML", theBoldFont ).Width;

				XNameWidth += tempWidth;
				XTypeLocation += tempWidth;
				XPGVGLocation += tempWidth;
				XNicLocation += tempWidth;

				tempX += tempWidth;
			}

			//	Drops are a medium size and not resizeable
			if( !OurDefaultOptions.IngredientDefaultHideDrops )
			{
				XDropsWidth = g.MeasureString( "Drops/ML", theBoldFont ).Width;
				XDropsLocation = tempX;
				tempX = XDropsLocation + XDropsWidth + dollarMarkWidth;
			}
			else if( !OurDefaultOptions.IngredientDefaultHideGrams )
			{
				//	The hidden drops column width is given to the name
				Single tempWidth = g.MeasureString( "Drops/ML", theBoldFont ).Width;
				XNameWidth += tempWidth;
				XTypeLocation += tempWidth;
				XPGVGLocation += tempWidth;
				XNicLocation += tempWidth;

				if( !OurDefaultOptions.IngredientDefaultHideGrams )
				{
					XGramsLocation += tempWidth;
				}

				tempX += tempWidth;
			}

			//	Cost per ML is small and not resizeable
			XCostMLWidth = g.MeasureString( "Cost/ML", theBoldFont ).Width;
			XCostMLLocation = tempX;

			//	Default portion is small and not resizeable
			XDefaultPerWidth = g.MeasureString( "Def %", theBoldFont ).Width;
			XDefaultPerLocation = ( XCostMLLocation + XCostMLWidth + dollarMarkWidth );

			//	Notes are long
			XNotesLocation = ( XDefaultPerLocation + XDefaultPerWidth + dollarMarkWidth );
			// Notes take whatever width is left between the last fixed column and the right edge
			// of the printable area.
			XNotesWidth = ( documentWidth - XNotesLocation );

			StringFormat centeredString = new StringFormat(StringFormatFlags.NoClip);
			centeredString.Alignment = StringAlignment.Center;

			RectangleF tempRectangle = new RectangleF( XNameLocation, topMargin, XNameWidth, ( Single )theBoldFont.Height );
			g.DrawString( "Ingredient Name", theBoldFont, theBrush, tempRectangle, PrinterPage.NoClip );

			tempRectangle = new RectangleF( XTypeLocation, topMargin, XTypeWidth, ( Single )theBoldFont.Height );
			g.DrawString( "Type", theBoldFont, theBrush, tempRectangle, centeredString );

			tempRectangle = new RectangleF( XPGVGLocation, topMargin, XPGVGWidth, ( Single )theBoldFont.Height );
			g.DrawString( "PG/VG", theBoldFont, theBrush, tempRectangle, centeredString );

			tempRectangle = new RectangleF( XNicLocation, topMargin, XNicWidth, ( Single )theBoldFont.Height );
			g.DrawString( "MG/ML", theBoldFont, theBrush, tempRectangle, centeredString );

			if ( XGramsWidth > 0 )
			{
			tempRectangle = new RectangleF( XGramsLocation, topMargin, XGramsWidth, ( Single )theBoldFont.Height );
			g.DrawString( "Grams/ML", theBoldFont, theBrush, tempRectangle, centeredString );
			}

			if ( XDropsWidth > 0 )
			{
			tempRectangle = new RectangleF( XDropsLocation, topMargin, XDropsWidth, ( Single )theBoldFont.Height );
			g.DrawString( "Drops/ML", theBoldFont, theBrush, tempRectangle, centeredString );
			}

			tempRectangle = new RectangleF( XCostMLLocation, topMargin, XCostMLWidth, ( Single )theBoldFont.Height );
			g.DrawString( "Cost/ML", theBoldFont, theBrush, tempRectangle, centeredString );

			tempRectangle = new RectangleF( XDefaultPerLocation, topMargin, XDefaultPerWidth, ( Single )theBoldFont.Height );
			g.DrawString( "Def %", theBoldFont, theBrush, tempRectangle, centeredString );

			tempRectangle = new RectangleF( XNotesLocation, topMargin, XNotesWidth, ( Single )theBoldFont.Height );
			if( printTheNotes )
			{
				g.DrawString( "Notes", theBoldFont, theBrush, tempRectangle, PrinterPage.NoClip );
			}
		}
	}
}
