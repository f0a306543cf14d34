/*
 * Prints a modified recipe on a printer the user picks, showing for each ingredient the difference
 * between its desired and current amounts. The constructor does all the work in a fixed order: it
 * shows the printer dialog, builds OrderedEntries (nicotine, PG, VG, then sorted flavors), runs
 * DetermineErrors to set the warning flags, and calls Print. Each PrintPage event recomputes page
 * geometry and column positions. The header and warnings go only on the first page. Ingredient
 * rows then print from nextRecipeIndex until the page's line budget runs out, and that index
 * carries over to the next page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// Printing runs inside the constructor. The instance holds the state that the PrintPage
    /// handler reuses from one page to the next.
    /// </summary>
    public class PrintModifyRecipe
    {
        private PrinterSettings printerSettings;
        private Font theFont;
        private Font theBoldFont;
        private Brush theBrush;
        private Brush theRedBrush;
        private float leftMargin;
        private float topMargin;
        private float documentWidth;
        private float documentHeight;
        /// <summary>
        /// Computed as documentHeight / lineHeight and may be fractional. Both the header and the
        /// entry loop count against it through currentLine.
        /// </summary>
        private float linesPerPage;
        private float lineHeight;
        /// <summary>
        /// X position of the header values column: the widest header label's width plus leftMargin.
        /// </summary>
        private float HeaderValueXpos;
        /// <summary>
        /// Column X positions for ingredient rows, recomputed on every page. flavorGramsXpos is set
        /// only when grams are shown, which is the only case that reads it.
        /// </summary>
        private float flavorNameXpos;
        private float flavorPercentageXpos;
        private float flavorDropsXpos;
        private float flavorGramsXpos;
        private float flavorAmountXpos;
        /// <summary>
        /// Static, so these settings apply to every instance. By default grams are hidden and drops
        /// are shown; both can be changed through HideValues.
        /// </summary>
        private static bool HideGramsValue = true;
        private static bool HideDropsValue = false;
        /// <summary>
        /// Selects which amount column (drops, grams or ml) is drawn in bold. None leaves all three
        /// in the regular font.
        /// </summary>
        public static DefaultOptions.PreferredMixingMethods PreferredMixingMethod = DefaultOptions.PreferredMixingMethods.None;
        /// <summary>
        /// Warning flags set once by DetermineErrors before printing, then read on the first page.
        /// </summary>
        private bool VolumeExceeded = false;
        private bool NicotineExceed = false;
        private bool BelowDesiredNicLevel = false;
        private bool BelowDesiredPGLevel = false;
        private bool BelowDesiredVGLevel = false;
        /// <summary>
        /// The labels are printed and also measured to place the header values column.
        /// </summary>
        private string NicStrengthLabel = "Nicotine Strength";
        private string PGLevelLabel = "PG Level";
        private string VGLevelLabel = "VG Level";
        private string FlavorLabel = "Flavor Level";
        private string TotalLabel = "Amount to Make";
        private string CostLabel = "Cost of Recipe";
        private ModifyRecipeEntry theRecipe;

        /// <summary>
        /// The rows to print: nicotine (if the desired recipe has it), PG, VG, then flavors in the
        /// configured order.
        /// </summary>
        private List<RecipePair> OrderedEntries = new List<RecipePair>();
        /// <summary>
        /// Index of the first OrderedEntries row not yet printed. It persists between PrintPage
        /// calls, so each page continues where the last stopped.
        /// </summary>
        private int nextRecipeIndex = 0;

        /// <summary>
        /// Sets the static column visibility used by every later print. Omitted arguments fall back
        /// to hiding grams and showing drops.
        /// </summary>
        public static void HideValues(bool grams = true, bool drops = false)
        {
            HideGramsValue = grams;
            HideDropsValue = drops;
        }

        public PrintModifyRecipe(ModifyRecipeEntry recipeToPrint)
        {
            // If the dialog is cancelled, the constructor returns before the recipe, fonts or
            // entries are set, and nothing is printed.
            if (!GetPrinterInformation())
            {
                return;
            }

            theRecipe = recipeToPrint;

            // The nicotine row is added only when the desired recipe has a nicotine entry. The
            // paired current entry may be null, and then the full desired amount is printed.
            if (theRecipe.DesiredRecipe.NicotineEntry != null)
            {
                OrderedEntries.Add(new RecipePair(theRecipe.CurrentRecipe.NicotineEntry, theRecipe.DesiredRecipe.NicotineEntry));
            }
            OrderedEntries.Add(new RecipePair(theRecipe.CurrentRecipe.PGEntry, theRecipe.DesiredRecipe.PGEntry));
            OrderedEntries.Add(new RecipePair(theRecipe.CurrentRecipe.VGEntry, theRecipe.DesiredRecipe.VGEntry));

            // Flavors are paired by position, not by identity: desired ingredient i is matched
            // with current ingredient i. Only desired entries of type Flavor are included.
            int i = 0;
            List<RecipePair> flavors = new List<RecipePair>();
            for (i = 0; i < theRecipe.DesiredRecipe.AllIngredients.Count; i++)
            {
                if (theRecipe.DesiredRecipe.AllIngredients[i].RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
                {
                    if (i < theRecipe.CurrentRecipe.AllIngredients.Count)
                    {
                        flavors.Add(new RecipePair(theRecipe.CurrentRecipe.AllIngredients[i], theRecipe.DesiredRecipe.AllIngredients[i]));
                    }
                    else
                    {
                        flavors.Add(new RecipePair(null, theRecipe.DesiredRecipe.AllIngredients[i]));
                    }
                }
            }

            List<RecipePair> outputEntries;
            // Sorting applies only to flavors; nicotine, PG and VG always stay first. With no
            // options loaded, the order added to the recipe is kept.
            if (DefaultOptions.CurrentOptions == null || DefaultOptions.CurrentOptions.SortRecipeIngredientsBy == DefaultOptions.SortRecipeIngredientTypes.OrderAddedToRecipe)
            {
                outputEntries = flavors;
            }
            else if (DefaultOptions.CurrentOptions.SortRecipeIngredientsBy == DefaultOptions.SortRecipeIngredientTypes.OrderByName)
            {
                outputEntries = flavors.OrderBy(reEntry => reEntry.DesiredEntry.RecipeIngredient.Name).ToList();
            }
            else
            {
                // Any other sort setting orders flavors by desired RecipePercentage, highest
                // first.
                outputEntries = flavors.OrderByDescending(reEntry => reEntry.DesiredEntry.RecipePercentage).ToList();
            }
            OrderedEntries.AddRange(outputEntries);

            // Must run before Print, because the first page reads the flags it sets.
            DetermineErrors();

            PrintDocument PrintComponent = new PrintDocument();
            PrintComponent.PrinterSettings = printerSettings;
            PrintComponent.PrintPage += new PrintPageEventHandler(this.PrintDocument_PrintPageEvent);
            // Print raises PrintPage once per page until the handler sets HasMorePages to false.
            // The document is disposed only after that.
            PrintComponent.Print();
            PrintComponent.Dispose();
        }

        private bool GetPrinterInformation()
        {
            PrintDialog Printer = new PrintDialog();

            // Only Cancel aborts. Any other dialog result keeps the chosen printer settings.
            if (Printer.ShowDialog() == DialogResult.Cancel)
            {
                Printer.Dispose();

                return false;
            }

            printerSettings = Printer.PrinterSettings;
            Printer.Dispose();

            // The brushes and fonts are created only after a printer is chosen. Every measurement
            // and drawing call depends on them.
            theBrush = new SolidBrush(Color.Black);
            theRedBrush = new SolidBrush(Color.Red);
            theFont = new Font("arial", 12);
            theBoldFont = new Font("arial", 12, FontStyle.Bold);

            return true;
        }

        /// <summary>
        /// Sets the ingredient column positions from left to right. The name column is as wide as a
        /// run of X characters matching the longest ingredient or recipe name, capped at 30
        /// characters. For example, a longest name of 12 characters is measured as 12 X's. Each
        /// later column starts after the width of a sample value string.
        /// </summary>
        private void CalculateFlavorOutputPositions(Graphics g)
        {
            float stringWidth = 0;
            flavorNameXpos = leftMargin;
            int longestName = 0;

            foreach (RecipeEntry entry in theRecipe.DesiredRecipe.AllIngredients)
            {
                if (entry.RecipeIngredient.ToString().Length > longestName)
                {
                    longestName = entry.RecipeIngredient.ToString().Length;
                }
            }
            if (theRecipe.DesiredRecipe.Name.Length > longestName)
            {
                longestName = theRecipe.DesiredRecipe.Name.Length;
            }
            // The cap keeps long names from pushing the amount columns off the page. Longer names
            // are still drawn in full and may overlap the next column.
            if (longestName > 30)
            {
                longestName = 30;
            }

            // PadRight never shortens, so a longest length of 0 still measures one X.
            string longestNameString = "X".PadRight(longestName, 'X');
            stringWidth = GetStringWidth(longestNameString, g);
            flavorPercentageXpos = flavorNameXpos + stringWidth;

            stringWidth = GetStringWidth("XX.XX%", g);
            flavorDropsXpos = flavorPercentageXpos + stringWidth;

            // The four cases place the drops and grams columns only when shown. A hidden column
            // takes no width, so the next column starts at its position. For example, with both
            // hidden, the ml amount sits right after the percentage column.
            if (HideGramsValue && !HideDropsValue)
            {
                stringWidth = GetStringWidth("XXXX.X Drops", g);
                flavorAmountXpos = flavorDropsXpos + stringWidth;
            }
            else if (!HideGramsValue && !HideDropsValue)
            {
                stringWidth = GetStringWidth("XXXX.X Drops", g);
                flavorGramsXpos = flavorDropsXpos + stringWidth;
                stringWidth = GetStringWidth("XXXX.XX g", g);
                flavorAmountXpos = flavorGramsXpos + stringWidth;
            }
            else if (HideGramsValue && HideDropsValue)
            {
                flavorAmountXpos = flavorDropsXpos;
            }
            else
            {
                flavorGramsXpos = flavorDropsXpos;
                stringWidth = GetStringWidth("XXXX.XX g", g);
                flavorAmountXpos = flavorGramsXpos + stringWidth;
            }
        }

        /// <summary>
        /// Places header values at the widest of the six labels, so every value lines up in one
        /// column regardless of label length.
        /// </summary>
        private void CalculateHeaderOutputPositions(Graphics g)
        {
            float stringWidth = GetStringWidth(NicStrengthLabel, g);
            HeaderValueXpos = stringWidth;
            stringWidth = GetStringWidth(PGLevelLabel, g);
            if (stringWidth > HeaderValueXpos)
            {
                HeaderValueXpos = stringWidth;
            }
            stringWidth = GetStringWidth(VGLevelLabel, g);
            if (stringWidth > HeaderValueXpos)
            {
                HeaderValueXpos = stringWidth;
            }
            stringWidth = GetStringWidth(FlavorLabel, g);
            if (stringWidth > HeaderValueXpos)
            {
                HeaderValueXpos = stringWidth;
            }
            stringWidth = GetStringWidth(TotalLabel, g);
            if (stringWidth > HeaderValueXpos)
            {
                HeaderValueXpos = stringWidth;
            }
            stringWidth = GetStringWidth(CostLabel, g);
            if (stringWidth > HeaderValueXpos)
            {
                HeaderValueXpos = stringWidth;
            }
            HeaderValueXpos = HeaderValueXpos + leftMargin;
        }

        private float GetStringWidth(string theString, Graphics g)
        {
            // Widths are always measured with the regular font, including for text that is drawn
            // bold.
            return g.MeasureString(theString, theFont).Width;
        }

        /// <summary>
        /// Compares calculated values against the recipe's targets. Nicotine uses a tolerance of
        /// 0.001 each way: for example, calculated 3.0005 against a target of 3 gives a difference
        /// of 0.0005, and neither flag is set. PG and VG are flagged only when below target.
        /// </summary>
        private void DetermineErrors()
        {
            if (theRecipe.DesiredRecipe.CalculatedAmountToMake > theRecipe.DesiredRecipe.DefaultAmountToMake)
            {
                VolumeExceeded = true;
            }

            decimal NicDifference = theRecipe.DesiredRecipe.CalculatedNicLevel - theRecipe.DesiredRecipe.DefaultNicotineLevel;
            if (NicDifference > 0.0010m)
            {
                NicotineExceed = true;
            }
            else if (NicDifference < -0.0010m)
            {
                BelowDesiredNicLevel = true;
            }

            if (theRecipe.DesiredRecipe.CalculatedPGLevel < theRecipe.DesiredRecipe.PGEntry.RecipeTotalPercentageInRecipe)
            {
                BelowDesiredPGLevel = true;
            }
            if (theRecipe.DesiredRecipe.CalculatedVGLevel < theRecipe.DesiredRecipe.VGEntry.RecipeTotalPercentageInRecipe)
            {
                BelowDesiredVGLevel = true;
            }
        }

        private void PrintDocument_PrintPageEvent(Object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Page geometry is read from the event on every page, so the column positions always
            // match the current page's margins.
            PrinterPage.Prepare(sender, g);
            leftMargin = e.MarginBounds.Left;
            topMargin = e.MarginBounds.Top;
            documentWidth = e.MarginBounds.Width;
            documentHeight = e.MarginBounds.Height;

            lineHeight = PrinterPage.GetHeight(theFont, g);
            // For example, a margin height of 900 and a line height of 18.5 give about 48.6 lines.
            linesPerPage = documentHeight / lineHeight;

            CalculateFlavorOutputPositions(g);
            CalculateHeaderOutputPositions(g);

            // linesPrinted is the vertical drawing position. currentLine counts lines used on this
            // page against linesPerPage. Both restart on every page.
            float linesPrinted = leftMargin;
            int i = 0;
            int currentLine = 0;
            // The title, warnings, summary and original recipe sections print only on the first
            // page, before any entry has been printed.
            if (nextRecipeIndex == 0)
            {
                g.DrawString(theRecipe.DesiredRecipe.Name + " (modified)", theBoldFont, theBrush, leftMargin, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;
                if (NicotineExceed)
                {
                    g.DrawString("Desired nicotine level was exceeded", theFont, theRedBrush, leftMargin, linesPrinted);
                    linesPrinted += lineHeight * 1;
                    currentLine = currentLine + 1;
                }
                if (BelowDesiredNicLevel)
                {
                    g.DrawString("Desired nicotine level could not be reached", theFont, theBrush, leftMargin, linesPrinted);
                    linesPrinted += lineHeight * 1;
                    currentLine = currentLine + 1;
                }
                if (VolumeExceeded)
                {
                    g.DrawString("Desired total ml's was exceeded", theFont, theBrush, leftMargin, linesPrinted);
                    linesPrinted += lineHeight * 1;
                    currentLine = currentLine + 1;
                }
                if (BelowDesiredPGLevel)
                {
                    g.DrawString("Desired PG level could not be reached", theFont, theBrush, leftMargin, linesPrinted);
                    linesPrinted += lineHeight * 1;
                    currentLine = currentLine + 1;
                }
                if (BelowDesiredVGLevel)
                {
                    g.DrawString("Desired VG level could not be reached", theFont, theBrush, leftMargin, linesPrinted);
                    linesPrinted += lineHeight * 1;
                    currentLine = currentLine + 1;
                }
                // One blank line separates the warnings from the summary, added only when at least
                // one warning was printed.
                if (NicotineExceed || BelowDesiredNicLevel || VolumeExceeded || BelowDesiredPGLevel || BelowDesiredVGLevel)
                {
                    linesPrinted += lineHeight * 1;
                    currentLine = currentLine + 1;
                }

                Brush headerBrush = theBrush;
                // Only an exceeded nicotine level is drawn in red; the other warnings use the
                // black brush.
                if (NicotineExceed)
                {
                    headerBrush = theRedBrush;
                }
                g.DrawString(NicStrengthLabel, theFont, headerBrush, leftMargin, linesPrinted);
                g.DrawString(theRecipe.DesiredRecipe.CalculatedNicLevel.ToString("#0.00") + " mg", theFont, headerBrush, HeaderValueXpos, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;

                g.DrawString(PGLevelLabel, theFont, theBrush, leftMargin, linesPrinted);
                // Levels are fractions, so they are multiplied by 100: for example, 0.7 prints as
                // "70.00%".
                g.DrawString((theRecipe.DesiredRecipe.CalculatedPGLevel * 100).ToString("#0.00") + "%", theFont, theBrush, HeaderValueXpos, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;

                g.DrawString(VGLevelLabel, theFont, theBrush, leftMargin, linesPrinted);
                g.DrawString((theRecipe.DesiredRecipe.CalculatedVGLevel * 100).ToString("#0.00") + "%", theFont, theBrush, HeaderValueXpos, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;

                g.DrawString(FlavorLabel, theFont, theBrush, leftMargin, linesPrinted);
                g.DrawString((theRecipe.DesiredRecipe.CalculatedFlavorLevel * 100).ToString("#0.00") + "%", theFont, theBrush, HeaderValueXpos, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;

                g.DrawString(TotalLabel, theFont, theBrush, leftMargin, linesPrinted);
                g.DrawString(theRecipe.DesiredRecipe.CalculatedAmountToMake.ToString("###0.000") + " ml", theFont, theBrush, HeaderValueXpos, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;

                g.DrawString(CostLabel, theFont, theBrush, leftMargin, linesPrinted);
                string costNote = "";
                if (!theRecipe.DesiredRecipe.CalculatedCostIsValid)
                {
                    costNote = " Cost/ml was not provided for all ingredients";
                }
                // The "C" format uses the current culture's currency symbol. The note is appended
                // when a cost per ml is missing.
                g.DrawString(theRecipe.DesiredRecipe.CalculatedCost.ToString("C") + costNote, theFont, theBrush, HeaderValueXpos, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;

                g.DrawString("Original Recipe", theBoldFont, theBrush, leftMargin, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;

                g.DrawString(theRecipe.DesiredRecipe.Name, theFont, theBrush, leftMargin, linesPrinted);
                // Shows the current batch as a share of the desired batch: for example, 30 ml
                // current against 60 ml desired gives "50.00%". Decimal division throws
                // DivideByZeroException if the desired amount is zero.
                string stringOutput = ((theRecipe.CurrentRecipe.CalculatedAmountToMake / theRecipe.DesiredRecipe.CalculatedAmountToMake) * 100).ToString("#0.00") + "%";
                g.DrawString(stringOutput, theFont, theBrush, flavorPercentageXpos, linesPrinted);
                decimal currentAmoutToMake = theRecipe.CurrentRecipe.CalculatedAmountToMake;
                stringOutput = currentAmoutToMake.ToString("###0.000") + " ml";
                g.DrawString(stringOutput, theFont, theBrush, flavorAmountXpos, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;
            
                g.DrawString("Ingredients", theBoldFont, theBrush, leftMargin, linesPrinted);
                linesPrinted += lineHeight * 2;
                currentLine = currentLine + 2;
            }

            for (i = nextRecipeIndex; i < OrderedEntries.Count && currentLine < linesPerPage; i++)
            {
                currentLine = currentLine + 2;
                string stringOutput = "";

                //Ingredient name
                stringOutput = OrderedEntries[i].DesiredEntry.RecipeIngredient.ToString();
                g.DrawString(stringOutput, theFont, theBrush, flavorNameXpos, linesPrinted);

                //ingredient percentage
                stringOutput = (OrderedEntries[i].DesiredEntry.CalculatedTotalPercentage * 100).ToString("#0.00") + "%";
                g.DrawString(stringOutput, theFont, theBrush, flavorPercentageXpos, linesPrinted);

                Font curFont;
                decimal curResult;
                // Drops are printed as desired minus current, so the row shows the difference
                // between the two recipes. With no current entry, the full desired value is shown.
                if (!HideDropsValue)
                {
                    curFont = theFont;
                    if (PreferredMixingMethod == DefaultOptions.PreferredMixingMethods.Drops)
                    {
                        curFont = theBoldFont;
                    }
                    curResult = OrderedEntries[i].DesiredEntry.CalculatedDrops;
                    if (OrderedEntries[i].CurrentEntry != null)
                    {
                        curResult = curResult - OrderedEntries[i].CurrentEntry.CalculatedDrops;
                    }
                    stringOutput = curResult.ToString("###0.0") + " Drops";
                    g.DrawString(stringOutput, curFont, theBrush, flavorDropsXpos, linesPrinted);
                }

                if (!HideGramsValue)
                {
                    curFont = theFont;
                    if (PreferredMixingMethod == DefaultOptions.PreferredMixingMethods.Grams)
                    {
                        curFont = theBoldFont;
                    }
                    curResult = OrderedEntries[i].DesiredEntry.CalculatedGrams;
                    if (OrderedEntries[i].CurrentEntry != null)
                    {
                        curResult = curResult - OrderedEntries[i].CurrentEntry.CalculatedGrams;
                    }
                    stringOutput = curResult.ToString("###0.000") + " g";
                    g.DrawString(stringOutput, curFont, theBrush, flavorGramsXpos, linesPrinted);
                }

                // The ml column is always printed, whichever columns are hidden.
                curFont = theFont;
                if (PreferredMixingMethod == DefaultOptions.PreferredMixingMethods.MLs)
                {
                    curFont = theBoldFont;
                }
                curResult = OrderedEntries[i].DesiredEntry.CalculatedAmountToAdd;
                if (OrderedEntries[i].CurrentEntry != null)
                {
                    curResult = curResult - OrderedEntries[i].CurrentEntry.CalculatedAmountToAdd;
                }
                stringOutput = curResult.ToString("###0.000") + " ml";
                g.DrawString(stringOutput, curFont, theBrush, flavorAmountXpos, linesPrinted);
                linesPrinted += lineHeight * 2;
            }

            // i is the first row that did not fit. Saving it, and setting HasMorePages while rows
            // remain, makes the next PrintPage call continue from that row.
            nextRecipeIndex = i;
            if (i < OrderedEntries.Count)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }
    }

    /// <summary>
    /// Pairs an ingredient's entry in the current recipe with its entry in the desired recipe.
    /// CurrentEntry may be null, and then the printed amounts are the desired values unchanged.
    /// </summary>
    public class RecipePair
    {
        public RecipeEntry CurrentEntry;
        public RecipeEntry DesiredEntry;

        public RecipePair(RecipeEntry currentEntry, RecipeEntry desiredEntry)
        {
            CurrentEntry = currentEntry;
            DesiredEntry = desiredEntry;
        }
    }
}
