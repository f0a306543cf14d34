/*
 * Prints one recipe or a list of recipes, either to a printer picked in a PrintDialog or into a
 * preview dialog. Each constructor sets up the recipe list, fonts and brushes, then hands a
 * PrintDocument to the framework, which calls PrintDocument_PrintPageEvent once per page. On a
 * recipe's first page that handler runs PrepareRecipe to order the entries and set the error
 * flags. It then lays out the columns and draws the header, the ingredient lines, the recipe notes
 * and the ingredient notes. Progress fields such as nextRecipeIndex, nextPrintIndex and
 * noteCharactersPrinted carry the position from page to page and are reset when a recipe is
 * finished, so the next recipe starts on a fresh page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
namespace SelroFen
{
  /// <summary>
  /// All work starts in the constructors; the instance keeps its layout and progress state in
  /// fields that the page handler reads and updates between PrintPage calls.
  /// </summary>
  public class PrintRecipe
  {
    /// <summary>
    /// In preview mode no PrintDialog is shown and the recipe is prepared up front, and the preview
    /// dialog renders it through the same page handler.
    /// </summary>
    public PrintRecipe(Recipe recipeToPrint, DefaultOptions ourDefaultOptions, bool preview = false)
    {
      OurDefaultOptions = ourDefaultOptions;
      if (preview)
      {
        AllRecipes = new List<Recipe>();
        AllRecipes.Add(recipeToPrint);
        AllRecipesIndex = 0;
        PrepareRecipe(recipeToPrint);
        PrintPreview();
        return;
      }
      // A cancelled dialog ends the constructor with AllRecipes still null and nothing printed.
      if (!GetPrinterInformation())
        return;

      AllRecipes = new List<Recipe>();
      AllRecipes.Add(recipeToPrint);
      AllRecipesIndex = 0;
      PrintDocument printDocument = new PrintDocument();
      printDocument.PrinterSettings = printerSettings;
      printDocument.PrintPage += PrintDocument_PrintPageEvent;

      // Print raises PrintPage again and again until a page leaves HasMorePages false, and only
      // then is the document disposed.
      printDocument.Print();
      printDocument.Dispose();
    }
    /// <summary>
    /// Prints every recipe in the list in order, each starting on a new page. The list is kept by
    /// reference and must hold at least one recipe, because the first page reads AllRecipes[0].
    /// </summary>
    public PrintRecipe(List<Recipe> allRecipes, DefaultOptions ourDefaultOptions)
    {
      OurDefaultOptions = ourDefaultOptions;
      if (!GetPrinterInformation())
        return;

      AllRecipes = allRecipes;
      AllRecipesIndex = 0;

      PrintDocument printDocument = new PrintDocument();
      printDocument.PrinterSettings = printerSettings;
      printDocument.PrintPage += PrintDocument_PrintPageEvent;

      printDocument.Print();
      printDocument.Dispose();
    }

    private void PrintRecipes(List<Recipe> allRecipes, bool preview)
    {
      
    }
    /// <summary>
    /// Resets all per-recipe progress and builds OrderedEntries in print order: nicotine when the
    /// recipe has it, then PG, VG and the flavors. The same order drives both the ingredient table
    /// and the ingredient notes.
    /// </summary>
    void PrepareRecipe(Recipe recipeToPrint)
    {
      theRecipe = recipeToPrint;
      OrderedEntries = new List<RecipeEntry>();
      nextRecipeIndex = 0;
      nextPrintIndex = 0;
      recipeNotesLabelPrinted = false;
      recipeNotesPrinted = false;
      ingredientNotesLabelPrinted = false;
      noteCharactersPrinted = 0;


      if (theRecipe.NicotineEntry != null)
        OrderedEntries.Add(theRecipe.NicotineEntry);
      OrderedEntries.Add(theRecipe.PGEntry);
      OrderedEntries.Add(theRecipe.VGEntry);

      LineSpacing = 2;
      if (OurDefaultOptions.PrintSingleSpace)
        LineSpacing = 1;


      List<RecipeEntry> Flavors;

      // Sorting reads the static DefaultOptions.CurrentOptions rather than OurDefaultOptions. When
      // there are no current options, the flavors keep the order they have in AllIngredients.
      if (DefaultOptions.CurrentOptions == null || DefaultOptions.CurrentOptions.SortRecipeIngredientsBy == DefaultOptions.SortRecipeIngredientTypes.OrderAddedToRecipe)
      {
        Flavors = (from RecipeEntry reEntry in theRecipe.AllIngredients
                   where reEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor
                   select reEntry).ToList();
      }
      else if (DefaultOptions.CurrentOptions.SortRecipeIngredientsBy == DefaultOptions.SortRecipeIngredientTypes.OrderByName)
      {
        Flavors = (from RecipeEntry reEntry in theRecipe.AllIngredients
                   where reEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor
                   orderby reEntry.RecipeIngredient.Name
                   select reEntry).ToList();
      }
      else
      {
        Flavors = (from RecipeEntry reEntry in theRecipe.AllIngredients
                   where reEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor
                   orderby reEntry.RecipePercentage descending
                   select reEntry).ToList();
      }

      OrderedEntries.AddRange(Flavors);


      // The flags come from the recipe's calculated values, and the header reads them only on the
      // recipe's first page.
      DetermineErrors();
    }
    /// <summary>
    /// Preview skips GetPrinterInformation, so the brushes and fonts the page handler needs are
    /// built here. The dialog then gets a fresh PrintDocument wired to the same handler, and the
    /// result is always false.
    /// </summary>
    bool PrintPreview()
    {
      
      theBrush = new SolidBrush(Color.Black);
      theRedBrush = new SolidBrush(Color.Red);

      float theTextSize = 0;
      // A size text that does not parse as a float falls back to 12 points.
      if (!float.TryParse(OurDefaultOptions.DefaultPrintSize, out theTextSize))
        theTextSize = 12;
      theFont = new Font(OurDefaultOptions.DefaultPrintFont, theTextSize);
      theBoldFont = new Font(OurDefaultOptions.DefaultPrintFont, theTextSize, FontStyle.Bold);

      CoolPrintPreviewDialog printPreview = new CoolPrintPreviewDialog();
      printPreview.Document = new PrintDocument();
      printPreview.Document.PrinterSettings = printerSettings;
      printPreview.Document.PrintPage += PrintDocument_PrintPageEvent;
      printPreview.ShowDialog();
      
      return false;
    }
    /// <summary>
    /// Returns false and sets nothing when the user cancels. Otherwise it keeps the chosen printer
    /// settings and builds the black and red brushes and the regular and bold fonts from the print
    /// options.
    /// </summary>
    bool GetPrinterInformation()
    {
      PrintDialog printDialog = new PrintDialog();
      DialogResult result = printDialog.ShowDialog();
      if (result == DialogResult.Cancel)
      {
        printDialog.Dispose();
        return false;
      }
      printerSettings = printDialog.PrinterSettings;
      printDialog.Dispose();

      theBrush = new SolidBrush(Color.Black);
      theRedBrush = new SolidBrush(Color.Red);

      float theTextSize = 0;
      if (!float.TryParse(OurDefaultOptions.DefaultPrintSize, out theTextSize))
        theTextSize = 12;
      theFont = new Font(OurDefaultOptions.DefaultPrintFont, theTextSize);
      theBoldFont = new Font(OurDefaultOptions.DefaultPrintFont, theTextSize, FontStyle.Bold);

      return true;
    }
    /// <summary>
    /// Builds the numeric columns: Drops and Grams unless the options hide them, plus Volume and
    /// Percent. The column for the preferred mixing method uses the bold font.
    /// </summary>
    void CalculateFlavorOutputPostions(Graphics g)
    {
      if (!OurDefaultOptions.IngredientDefaultHideDrops)
      {
        Font theDropsFont = theFont;
        if (OurDefaultOptions.PreferredMixingMethod == DefaultOptions.PreferredMixingMethods.Drops)
          theDropsFont = theBoldFont;
        DropsLocation = new PrintDecimalHelper(g, theDropsFont, theBrush, "###0.0", "");
        DropsLocation.SetColumnHeader(" Drops", theBoldFont);
      }
      if (!OurDefaultOptions.IngredientDefaultHideGrams)
      {
        Font theGramsFont = theFont;
        if (OurDefaultOptions.PreferredMixingMethod == DefaultOptions.PreferredMixingMethods.Grams)
          theGramsFont = theBoldFont;
        GramsLocation = new PrintDecimalHelper(g, theGramsFont, theBrush, "###0.000", " g");
        GramsLocation.SetColumnHeader("Weight", theBoldFont);
      }
      Font theVolFont = theFont;
      if (OurDefaultOptions.PreferredMixingMethod == DefaultOptions.PreferredMixingMethods.MLs)
        theVolFont = theBoldFont;
      VolumeLocation = new PrintDecimalHelper(g, theVolFont, theBrush, "###0.000", " ml");
      VolumeLocation.SetColumnHeader("Volume", theBoldFont);
      PercentLocation = new PrintDecimalHelper(g, theFont, theBrush, "#0.00", "%");
      PercentLocation.SetColumnHeader("Ing %", theBoldFont);

      // The name width and every column are measured over all of the recipe's ingredients, so the
      // columns keep the same place on every page. ingNameSize is never cleared, so it keeps the
      // widest value from earlier calls as well.
      foreach(RecipeEntry curEntry in theRecipe.AllIngredients)
      {
        Single tempSize;
        Single testSize = g.MeasureString(curEntry.ToString(), theFont).Width;
        tempSize = testSize;
        if (tempSize > ingNameSize)
          ingNameSize = tempSize;

        PercentLocation.MeasureDecimalSizes(curEntry.CalculatedTotalPercentage * 100);
        VolumeLocation.MeasureDecimalSizes(curEntry.CalculatedAmountToAdd);
        if (DropsLocation != null)
          DropsLocation.MeasureDecimalSizes(curEntry.CalculatedDrops);
        if (GramsLocation != null)
          GramsLocation.MeasureDecimalSizes(curEntry.CalculatedGrams);
      }
      // Columns are placed from right to left starting at documentWidth: Volume, then Grams, then
      // Drops, then Percent, with ingSpacing between them. After Percent, theEndPoint marks where
      // the name column has to end.
      float theEndPoint = documentWidth;

      VolumeLocation.DetermineDecimalPointLocationBasedOnEndPoint(theEndPoint);
      theEndPoint = theEndPoint - VolumeLocation.MaxTotalWidth - (ingSpacing);
      if (GramsLocation != null)
      {
        GramsLocation.DetermineDecimalPointLocationBasedOnEndPoint(theEndPoint);
        theEndPoint = theEndPoint - GramsLocation.MaxTotalWidth - (ingSpacing);
      }

      if (DropsLocation != null)
      {
        DropsLocation.DetermineDecimalPointLocationBasedOnEndPoint(theEndPoint);
        theEndPoint = theEndPoint - DropsLocation.MaxTotalWidth - (ingSpacing);
      }
      PercentLocation.DetermineDecimalPointLocationBasedOnEndPoint(theEndPoint);
      theEndPoint = theEndPoint - PercentLocation.MaxTotalWidth - (ingSpacing);

      ingNamePosition = leftMargin;
      // When the widest name would run past theEndPoint, the name column is narrowed to fit and
      // the columns stay right-aligned. PrintIngredientLine then shows long names on two lines.
      if ((ingNamePosition + ingNameSize) > theEndPoint)
      {
        ingNameSize = theEndPoint - ingNamePosition;
        return;
      }

      Single adjustDistance = PercentLocation.StartPosition - theEndPoint;
      // Otherwise every column moves left so that Percent starts ingSpacing after the widest name.
      // For example, with leftMargin 100, ingNameSize 150 and Percent starting at 400,
      // adjustDistance is 400 - (100 + 150 + 20) = 130, and each column gets -130.
      adjustDistance = PercentLocation.StartPosition - (ingNamePosition + (Single)ingNameSize + ingSpacing);
      VolumeLocation.AdjustDecimalPosition(-adjustDistance);
      PercentLocation.AdjustDecimalPosition(-adjustDistance);
      if(DropsLocation != null)
        DropsLocation.AdjustDecimalPosition(-adjustDistance);
      if(GramsLocation != null)
        GramsLocation.AdjustDecimalPosition(-adjustDistance);

    }
    /// <summary>
    /// Draws one entry's name in the name column and its values in each active column. It returns
    /// false without drawing when the entry would cross documentHeight, and linesFitted tells the
    /// caller how many lines to move down.
    /// </summary>
    bool PrintIngredientLine(Graphics g, RecipeEntry theIngredient, float yPos, out int linesFitted)
    {
      string printMe = "";
      printMe = theIngredient.ToString();

      linesFitted = 1;
      int charsFitted = 0;
      RectangleF layoutRect;
      float yAdjustment = 0;
      if (charsFitted != 0)
        layoutRect = new RectangleF(ingNamePosition, yPos, ingNameSize, lineHeight);
      else
      {
        //Get the right location for the string box.
        SizeF layoutSize = new SizeF(ingNameSize, lineHeight);

        // The measuring box is one line high, so a name that does not fit completely is treated as
        // two lines. The values then move down half a line to sit centred against the name: with
        // lineHeight 16 they drop by 8.
        SizeF ourStringSize = g.MeasureString(printMe, theFont, layoutSize, StringFormat.GenericDefault, out charsFitted, out linesFitted);
        if (charsFitted < printMe.Length)
        {
          linesFitted = 2;
          yAdjustment = lineHeight / 2;
        }
        else
          linesFitted = 1;

        // Returning false here leaves the entry unprinted so the caller can start the next page
        // with it.
        if ((yPos + (lineHeight * linesFitted)) > this.documentHeight)
        {
          return false;
        }

        layoutRect = new RectangleF(ingNamePosition, yPos, ingNameSize, lineHeight * linesFitted);
      }
      yPos = yPos + yAdjustment;
      g.DrawString(printMe, theFont, theBrush, layoutRect, PrinterPage.NoClip);
      PercentLocation.PrintDecimalValue(theIngredient.CalculatedTotalPercentage * 100, yPos);
      if (DropsLocation != null)
        DropsLocation.PrintDecimalValue(theIngredient.CalculatedDrops, yPos);
      if(GramsLocation != null)
        GramsLocation.PrintDecimalValue(theIngredient.CalculatedGrams, yPos);
      VolumeLocation.PrintDecimalValue(theIngredient.CalculatedAmountToAdd, yPos);
      return true;
    }

    /// <summary>
    /// Values in the header start right after the widest of the six labels. For example, if "Amount
    /// to Make" measures 110 and leftMargin is 100, HeaderValueXpos is 210.
    /// </summary>
    void CalculateHeaderOutputPositions(Graphics g)
    {
      HeaderValueXpos = GetStringWidth(NicStrengthLabel, g);
      
      float tempXpos = GetStringWidth(PGLevelLabel, g);
      if (tempXpos > HeaderValueXpos)
        HeaderValueXpos = tempXpos;
      
      tempXpos = GetStringWidth(VGLevelLabel, g);
      if (tempXpos > HeaderValueXpos)
        HeaderValueXpos = tempXpos;
      
      tempXpos = GetStringWidth(FlavorLabel, g);
      if (tempXpos > HeaderValueXpos)
        HeaderValueXpos = tempXpos;
      
      tempXpos = GetStringWidth(TotalLabel, g);
      if (tempXpos > HeaderValueXpos)
        HeaderValueXpos = tempXpos;

      tempXpos = GetStringWidth(CostLabel, g);
      if (tempXpos > HeaderValueXpos)
        HeaderValueXpos = tempXpos;

      HeaderValueXpos = HeaderValueXpos + leftMargin;
    }
    private float GetStringWidth(string theString, Graphics g)
    {
      return g.MeasureString(theString, theFont).Width;
    }
    /// <summary>
    /// The nicotine level is flagged whether it is above or below the target, so at most one
    /// nicotine flag is set. Volume is flagged only when it is over, and PG and VG only when they
    /// fall under their target percentage.
    /// </summary>
    private void DetermineErrors()
    {
      VolumeExceeded = false;
      NicotineExceed = false;
      BelowDesiredNicLevel = false;
      BelowDesiredPGLevel = false;
      BelowDesiredVGLevel = false;

      if (theRecipe.CalculatedAmountToMake > theRecipe.DefaultAmountToMake)
        VolumeExceeded = true;

      if (theRecipe.CalculatedNicLevel > theRecipe.DefaultNicotineLevel)
        NicotineExceed = true;
      else if (theRecipe.CalculatedNicLevel < theRecipe.DefaultNicotineLevel)
        BelowDesiredNicLevel = true;

      if (theRecipe.CalculatedPGLevel < theRecipe.PGEntry.RecipeTotalPercentageInRecipe)
        BelowDesiredPGLevel = true;
      if (theRecipe.CalculatedVGLevel < theRecipe.VGEntry.RecipeTotalPercentageInRecipe)
        BelowDesiredVGLevel = true;
    }
    /// <summary>
    /// Each call draws one page and asks for another through e.HasMorePages. The progress fields
    /// left by the previous call decide where it resumes.
    /// </summary>
    private void PrintDocument_PrintPageEvent(Object sender, PrintPageEventArgs e)
    {
      Graphics g = e.Graphics;
      PrinterPage.Prepare(sender, g);

      // PrepareRecipe runs only when a recipe starts, since nextRecipeIndex is 0 and headerPrinted
      // is false only on a recipe's first page; later pages of the same recipe keep the order,
      // error flags and note progress already built.
      if (nextRecipeIndex == 0 && !headerPrinted)
        PrepareRecipe(AllRecipes[AllRecipesIndex]);


      leftMargin = e.MarginBounds.Left;
      topMargin = e.MarginBounds.Top;
      documentWidth = e.MarginBounds.Width;
      // documentWidth ends as the x-coordinate of the right margin, which serves as the end point
      // of the rightmost column. documentHeight is likewise the bottom margin's y-coordinate
      // rather than a height.
      documentWidth = e.MarginBounds.Right;
      documentHeight = e.MarginBounds.Bottom;
      
      lineHeight = PrinterPage.GetHeight(theFont, g);

      // Layout is worked out again on every page because the Graphics object and the margins come
      // from this page's event.
      CalculateFlavorOutputPostions(g);
      CalculateHeaderOutputPositions(g);
      

      Single pageYPos = leftMargin;
      int curIndex = 0;

      // The header block is drawn only on a recipe's first page.
      if (nextRecipeIndex == 0 && !headerPrinted)
      {
        String printString;

        printString = DateTime.Now.ToString();
        if (theRecipe.LastMadeDate.HasValue)
          printString = printString + "    (Last made on: " + theRecipe.LastMadeDate.Value.Date.ToString("d") + ")";
        g.DrawString(printString, theFont, theBrush, leftMargin, pageYPos);
        // The date line is followed by LineSpacing + 1 lines, one line more than the other header
        // lines.
        pageYPos = pageYPos + (lineHeight * (LineSpacing + 1));

        g.DrawString(theRecipe.Name, theBoldFont, theBrush, leftMargin, pageYPos);
        pageYPos = pageYPos + (lineHeight * LineSpacing);
        if (NicotineExceed)
        {
          g.DrawString("Desired nicotine level was exceeded", theFont, theRedBrush, leftMargin, pageYPos);
          pageYPos = pageYPos + (lineHeight * LineSpacing);
        }
        if (BelowDesiredNicLevel)
        {
          g.DrawString("Desired nicotine level could not be reached", theFont, theBrush, leftMargin, pageYPos);
          pageYPos = pageYPos + (lineHeight * LineSpacing);
        }
        if (VolumeExceeded)
        {
          g.DrawString("Desired total ml's was exceeded", theFont, theBrush, leftMargin, pageYPos);
          pageYPos = pageYPos + (lineHeight * LineSpacing);
        }

        if (BelowDesiredPGLevel)
        {
          g.DrawString("Desired PG level could not be reached", theFont, theBrush, leftMargin, pageYPos);
          pageYPos = pageYPos + (lineHeight * LineSpacing);
        }

        if (BelowDesiredVGLevel)
        {
          g.DrawString("Desired VG level could not be reached", theFont, theBrush, leftMargin, pageYPos);
          pageYPos = pageYPos + (lineHeight * LineSpacing);
        }

        if (OurDefaultOptions.InventoryWarningsEnabled)
        {
          List<string> warnings;
          theRecipe.CheckInventory(out warnings);
          foreach(string warningText in warnings)
          {
            g.DrawString(warningText, theFont, theBrush, leftMargin, pageYPos);
            pageYPos = pageYPos + (lineHeight * LineSpacing);
          }
        }
        // With single spacing, an extra blank line separates the warnings from the values that
        // follow.
        if (NicotineExceed || BelowDesiredNicLevel || VolumeExceeded || BelowDesiredPGLevel || BelowDesiredVGLevel)
        {
          if (LineSpacing == 1)
            pageYPos = pageYPos + (lineHeight * LineSpacing);
        }

        // Only the nicotine label turns red when the target was exceeded; all the values use
        // theBrush.
        Brush headerBrush = theBrush;
        if (NicotineExceed)
          headerBrush = theRedBrush;
        // All six header values are measured with their own formats before any of them is drawn.
        // This gives one shared decimal position that lines them up starting at HeaderValueXpos.
        PrintDecimalHelper headerDecimalLocation = new PrintDecimalHelper(g, theFont, theBrush, "#0.00", " mg");
        headerDecimalLocation.MeasureDecimalSizes(theRecipe.CalculatedNicLevel, "#0.00", " mg");
        headerDecimalLocation.MeasureDecimalSizes(theRecipe.CalculatedPGLevel * 100, "#0.00", "%");
        headerDecimalLocation.MeasureDecimalSizes(theRecipe.CalculatedVGLevel * 100, "#0.00", "%");
        headerDecimalLocation.MeasureDecimalSizes(theRecipe.CalculatedFlavorLevel * 100, "#0.00", "%");
        headerDecimalLocation.MeasureDecimalSizes(theRecipe.CalculatedAmountToMake, "###0.000", " ml");
        headerDecimalLocation.MeasureDecimalSizes(theRecipe.CalculatedCost, "C", "");
        headerDecimalLocation.DetermineDecimalPointLocationBasedOnStartPoint(HeaderValueXpos);

        g.DrawString(NicStrengthLabel, theFont, headerBrush, leftMargin, pageYPos);
        headerDecimalLocation.PrintDecimalValue(theRecipe.CalculatedNicLevel, pageYPos, "#0.00", " mg");
        pageYPos = pageYPos + (lineHeight * LineSpacing);

        g.DrawString(PGLevelLabel, theFont, theBrush, leftMargin, pageYPos);
        headerDecimalLocation.PrintDecimalValue(theRecipe.CalculatedPGLevel * 100, pageYPos, "#0.00", "%");
        pageYPos = pageYPos + (lineHeight * LineSpacing);

        g.DrawString(VGLevelLabel, theFont, theBrush, leftMargin, pageYPos);
        headerDecimalLocation.PrintDecimalValue(theRecipe.CalculatedVGLevel * 100, pageYPos, "#0.00", "%");
        pageYPos = pageYPos + (lineHeight * LineSpacing);

        g.DrawString(FlavorLabel, theFont, theBrush, leftMargin, pageYPos);
        headerDecimalLocation.PrintDecimalValue(theRecipe.CalculatedFlavorLevel * 100, pageYPos, "#0.00", "%");
        pageYPos = pageYPos + (lineHeight * LineSpacing);

        g.DrawString(TotalLabel, theFont, theBrush, leftMargin, pageYPos);
        headerDecimalLocation.PrintDecimalValue(theRecipe.CalculatedAmountToMake, pageYPos, "###0.000", " ml");
        pageYPos = pageYPos + (lineHeight * LineSpacing);

        g.DrawString(CostLabel, theFont, theBrush, leftMargin, pageYPos);
        if (!theRecipe.CalculatedCostIsValid)
          headerDecimalLocation.PrintDecimalValue(theRecipe.CalculatedCost, pageYPos, "C", " Cost/ml was not provided for all ingredients");
        else
          headerDecimalLocation.PrintDecimalValue(theRecipe.CalculatedCost, pageYPos, "C", "");
        // The gap before the ingredient table is always two lines, whatever LineSpacing is.
        pageYPos = pageYPos + (lineHeight * 2);

        // The column headers go on the same line as the "Ingredients" title.
        g.DrawString("Ingredients", theBoldFont, theBrush, leftMargin, pageYPos);

        if (DropsLocation != null)
          DropsLocation.PrintColumnHeader(pageYPos);
        if (GramsLocation != null)
          GramsLocation.PrintColumnHeader(pageYPos);
        if (VolumeLocation != null)
          VolumeLocation.PrintColumnHeader(pageYPos);
        if (PercentLocation != null)
          PercentLocation.PrintColumnHeader(pageYPos);

        pageYPos = pageYPos + (lineHeight * LineSpacing);
        // This keeps later pages of the recipe from drawing the header again or rerunning
        // PrepareRecipe.
        headerPrinted = true;
      }
      // The loop resumes at the first entry that did not fit on the previous page. It stops when
      // even one line would pass the bottom, or when a two-line name does not fit.
      for (curIndex = nextRecipeIndex; curIndex < OrderedEntries.Count; curIndex++)
      {
        if ((pageYPos + lineHeight) > documentHeight)
          break;

        int linesFitted = 1;
        if (!PrintIngredientLine(g, OrderedEntries[curIndex], pageYPos, out linesFitted))
          break;

        pageYPos = pageYPos + (lineHeight * linesFitted);
        if (LineSpacing > 1)
          pageYPos = pageYPos + ((LineSpacing - 1) * lineHeight);
      }

      // When entries remain, the page ends and the next call resumes at curIndex. Once every entry
      // is printed, the index stays at the count, which keeps the first-page test false while the
      // notes run over later pages.
      nextRecipeIndex = curIndex;
      if (curIndex < OrderedEntries.Count)
      {
        e.HasMorePages = true;
        return;
      }

      // Empty notes, or notes turned off in the options, count as already printed.
      if (theRecipe.Notes.Trim() == "" || (!OurDefaultOptions.PrintRecipeNotes))
        recipeNotesPrinted = true; //There is no Recipe notes to print

      if (!recipeNotesPrinted)
      {
        SizeF printSize;
        int charactersFitted;
        int linesFitted;
        string notesString;
        SizeF layoutSize;
        RectangleF layoutRect;

        // The label is drawn only once, and only if all of it fits; otherwise the whole label
        // moves to the next page.
        if (!recipeNotesLabelPrinted)
        {
          if (LineSpacing == 1)
            pageYPos = pageYPos + lineHeight;
          
          printSize = g.MeasureString("Recipe notes:", theBoldFont, e.MarginBounds.Width);
          if ((printSize.Height + pageYPos) > documentHeight)
          {
            e.HasMorePages = true;
            return;
          }
          g.DrawString("Recipe notes:", theBoldFont, theBrush, leftMargin, pageYPos);
          pageYPos = pageYPos + printSize.Height;
          recipeNotesLabelPrinted = true;
        }

        layoutSize = new SizeF(e.MarginBounds.Width, documentHeight - pageYPos);

        // noteCharactersPrinted is where the last page stopped inside the trimmed notes.
        notesString = theRecipe.Notes.Trim().Substring(noteCharactersPrinted);

        printSize = g.MeasureString(notesString, theFont, layoutSize, StringFormat.GenericDefault, out charactersFitted, out linesFitted);

        //Adjust the size of the layoutSize if it won't fit a full line of text:
        //This may cause some of the text to not print
        if ((linesFitted * lineHeight) > layoutSize.Height)
        {
          // For example, with lineHeight 16 and 70 units left, five reported lines need 80. The
          // box is cut to four lines (64) and measured again, so only whole lines are drawn.
          layoutSize = new SizeF(e.MarginBounds.Width, (linesFitted - 1) * lineHeight);
          printSize = g.MeasureString(notesString, theFont, layoutSize, StringFormat.GenericDefault, out charactersFitted, out linesFitted);
        }
        // When nothing fits in the space left, the notes continue from the same offset on the next
        // page.
        if (charactersFitted == 0)
        {
          e.HasMorePages = true;
          return;
        }

        layoutRect = new RectangleF(ingNamePosition, pageYPos, layoutSize.Width, layoutSize.Height);

        g.DrawString(notesString, theFont, theBrush, layoutRect, PrinterPage.NoClip);
        pageYPos = pageYPos + printSize.Height;

        // The offset moves past the characters drawn, and the rest of the notes go to the next
        // page.
        if (charactersFitted < notesString.Length)
        {
          noteCharactersPrinted = noteCharactersPrinted + charactersFitted;
          e.HasMorePages = true; //We have more characters to print from the Recipe's notes
          return;
        }
        else
        {
          recipeNotesPrinted = true;
          if (LineSpacing > 1)
            pageYPos = pageYPos + ((LineSpacing - 1) * lineHeight);
        }
      }

      // Ingredient notes follow in OrderedEntries order, each under its own bold label.
      if (OurDefaultOptions.PrintIngredientNotes)
      {
        if (OurDefaultOptions.PrintSingleSpace)
          pageYPos = pageYPos + lineHeight;
        // nextPrintIndex walks OrderedEntries apart from the table index, so a note list that was
        // cut off resumes at the entry where it stopped.
        while(nextPrintIndex < OrderedEntries.Count)
        {
          // Entries with null or blank notes get no label and no space.
          if(OrderedEntries[nextPrintIndex].RecipeIngredient.DefaultNotes == null || OrderedEntries[nextPrintIndex].RecipeIngredient.DefaultNotes.Trim() == "")
          {
            nextPrintIndex = nextPrintIndex + 1;
            continue;
          }

          SizeF printSize;
          int charactersFitted;
          int linesFitted;
          string notesString;
          SizeF layoutSize;
          RectangleF layoutRect;

          if (!ingredientNotesLabelPrinted)
          {
            if (LineSpacing == 1)
              pageYPos = pageYPos + lineHeight;

            String printMe = OrderedEntries[nextPrintIndex].RecipeIngredient.ToString() + " notes:";
            printSize = g.MeasureString(printMe, theBoldFont, e.MarginBounds.Width);
            if (printSize.Height + pageYPos > documentHeight)
            {
              e.HasMorePages = true;
              return;
            }
            g.DrawString(printMe, theBoldFont, theBrush, leftMargin, pageYPos);
            pageYPos = pageYPos + printSize.Height;
            ingredientNotesLabelPrinted = true;
            // noteCharactersPrinted is shared with the recipe notes, so it is cleared when a new
            // label is drawn. Without this, an offset left from the recipe notes would cut into
            // this ingredient's text.
            noteCharactersPrinted = 0;
          }

          layoutSize = new SizeF(e.MarginBounds.Width, documentHeight - pageYPos);

          notesString = OrderedEntries[nextPrintIndex].RecipeIngredient.DefaultNotes.Trim().Substring(noteCharactersPrinted);

          printSize = g.MeasureString(notesString, theFont, layoutSize, StringFormat.GenericDefault, out charactersFitted, out linesFitted);

          //Adjust the size of the layoutSize if it won't fit a full line of text:
          //This may cause some of the text to not print
          if ((linesFitted * lineHeight) > layoutSize.Height)
          {
            layoutSize = new SizeF(e.MarginBounds.Width, (linesFitted - 1) * lineHeight);
            printSize = g.MeasureString(notesString, theFont, layoutSize, StringFormat.GenericDefault, out charactersFitted, out linesFitted);
          }

          if (charactersFitted == 0)
          {
            e.HasMorePages = true;
            return;
          }

          layoutRect = new RectangleF(ingNamePosition, pageYPos, layoutSize.Width, layoutSize.Height);

          g.DrawString(notesString, theFont, theBrush, layoutRect, PrinterPage.NoClip);
          pageYPos = pageYPos + printSize.Height;

          // The label stays marked as printed, so the next page goes on with this ingredient's
          // text without drawing the label again.
          if (charactersFitted < notesString.Length)
          {
            noteCharactersPrinted = noteCharactersPrinted + charactersFitted;
            e.HasMorePages = true; //We have more characters to print from the Ingredient's notes
            return;
          }
          else
          {
            // This ingredient is done, so the offset and the label flag are cleared for the next
            // entry that has notes.
            noteCharactersPrinted = 0;
            ingredientNotesLabelPrinted = false;
            if (LineSpacing > 1)
              pageYPos = pageYPos + ((LineSpacing - 1) * lineHeight);

            nextPrintIndex = nextPrintIndex + 1;
            continue;
          }
        }
        e.HasMorePages = false;
      }

      // The recipe is complete. The progress fields go back to their starting values so the next
      // PrintPage call treats its recipe as new and runs PrepareRecipe.
      nextRecipeIndex = 0;
      nextPrintIndex = 0;
      recipeNotesLabelPrinted = false;
      recipeNotesPrinted = false;
      ingredientNotesLabelPrinted = false;
      noteCharactersPrinted = 0;
      headerPrinted = false;
      if (e.HasMorePages)
        return;

      // Moves on to the next recipe, which starts on a new page. After the last recipe the index
      // wraps to 0 and HasMorePages stays false, which ends the job and leaves the list ready to
      // be rendered again from the first recipe.
      AllRecipesIndex = AllRecipesIndex + 1;
      if (AllRecipesIndex == AllRecipes.Count)
        AllRecipesIndex = 0;
      else
        e.HasMorePages = true;
    }


    //***************************************************
    //Class Object Variables
    DefaultOptions OurDefaultOptions;
    /// <summary>
    /// Set by GetPrinterInformation from the dialog and handed to each PrintDocument created here.
    /// </summary>
    public PrinterSettings printerSettings;
    Font theFont;
    Font theBoldFont;
    Brush theBrush;
    Brush theRedBrush;
    
    Single leftMargin;      
    Single topMargin;       
    /// <summary>
    /// Holds the right margin's x-coordinate after each page setup, not a width.
    /// </summary>
    Single documentWidth;   
    Single documentHeight;  
    Single lineHeight;      

    /// <summary>
    /// The x-coordinate where header values start: leftMargin plus the widest label.
    /// </summary>
    Single HeaderValueXpos;
    string NicStrengthLabel = "Nicotine Strength";
    string PGLevelLabel = "PG Level";
    string VGLevelLabel = "VG Level";
    string FlavorLabel = "Flavor Level";
    string TotalLabel = "Amount to Make";
    string CostLabel = "Cost of Recipe";

    bool VolumeExceeded;
    bool NicotineExceed;
    bool BelowDesiredNicLevel;
    bool BelowDesiredPGLevel;
    bool BelowDesiredVGLevel;

    /// <summary>
    /// The gap between the name column and each numeric column, and between the columns themselves.
    /// </summary>
    Single ingSpacing = 20;
    Single ingNamePosition;
    /// <summary>
    /// The width of the name column, which grows to the widest name and is narrowed when the
    /// columns need the room.
    /// </summary>
    Single ingNameSize;

    Recipe theRecipe;
    PrintDecimalHelper PercentLocation;
    /// <summary>
    /// Drops and Grams are built only when the options do not hide them, and every use checks for
    /// null.
    /// </summary>
    PrintDecimalHelper DropsLocation;
    PrintDecimalHelper GramsLocation;
    PrintDecimalHelper VolumeLocation;

    /// <summary>
    /// Index of the next OrderedEntries item to draw in the ingredient table.
    /// </summary>
    int nextRecipeIndex;
    /// <summary>
    /// Index of the next OrderedEntries item whose notes still have to be printed.
    /// </summary>
    int nextPrintIndex;
    bool recipeNotesLabelPrinted;
    bool recipeNotesPrinted;
    bool ingredientNotesLabelPrinted;
    /// <summary>
    /// Number of characters already drawn from whichever notes are in progress, the recipe's or an
    /// ingredient's.
    /// </summary>
    int noteCharactersPrinted;
    bool headerPrinted;

    List<RecipeEntry> OrderedEntries = new List<RecipeEntry>();
    /// <summary>
    /// 1 for single spacing and 2 for double spacing; it multiplies lineHeight for most line
    /// advances.
    /// </summary>
    int LineSpacing = 2;
    List<Recipe> AllRecipes;
    /// <summary>
    /// Index of the recipe being printed in AllRecipes; it wraps to 0 after the last one.
    /// </summary>
    int AllRecipesIndex;
  }
}
