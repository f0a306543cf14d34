/*
 * Reads keyword=value lines of a recipe text and writes each value into a recipe, its ingredient
 * list and its recipe entries. ProcessRow fills the shared static keyword table on first use
 * through InitializeKeyWords, picks the first table entry whose keyword starts the row, parses the
 * rest of the row by that entry's value type, then dispatches on its destination. Both lists are
 * read by fixed positions: 1 is PG, 2 is VG, 3 is vodka/water and flavor n sits at 3 + n, with
 * ingredient 0 being the nicotine base. Ratio values become PG and VG fractions through
 * PGVGLevels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelroFen
{
    public class KeyWordDef
    {
        /// <summary>
        /// Shared keyword table filled by InitializeKeyWords; ProcessRow fills it while it is still
        /// null and takes the first match in list order.
        /// </summary>
        public static List<KeyWordDef> KeyWords;

        /// <summary>
        /// How the text after the keyword is read: Decimal as a number, Percentage as a number
        /// divided by 100, Ratio as a PGVGLevels table index, String as raw text.
        /// </summary>
        public enum ValueType { String, Decimal, Percentage, Ratio };
        public enum DestType { RName, INicCost, INicCostQty, INicName, IPGCost, IPGQty, IVGCost, IVGQty, 
                                IFCost, IFQty, IOCost, IOQty, IFName, INicPGVGLvls, INicTotalMG, 
                                IDesNicPGLVLvls, IFPGVGLvls, RNicDesMG,
                                IFPercentage, IOPercentage,
                                RTotalAmount, EPrecision, EIgnoreCost,
                                NLines, NText};

        public string KeyWord;
        public int KeyWordLth;
        public ValueType ValueTypeValue;
        public DestType DestTypeValue;

        /// <summary>
        /// KeyWordLth holds the keyword length, which ProcessRow uses as the start of the value
        /// text, so the value begins right after the keyword's '='.
        /// </summary>
        private KeyWordDef(string keyWord, ValueType valueTypeVal, DestType destTypeValue)
        {
            this.KeyWord = keyWord;
            this.ValueTypeValue = valueTypeVal;
            this.KeyWordLth = this.KeyWord.Length;
            this.DestTypeValue = destTypeValue;
            return;
        } // private KeyWordDef(string keyWord, ...)

        /// <summary>
        /// Returns false when no keyword starts the row or a case is not handled, and true
        /// otherwise, even when the number fails to parse. rowIndex and theLines are used only by
        /// Lines=, which reads the rows after the current one.
        /// </summary>
        public static bool ProcessRow(string theRow, List<Ingredient> allIngredients, Recipe theRecipe,
                                        List<RecipeEntry> allRecipeEntries, int rowIndex, string[] theLines)
        {
            if (KeyWords == null)
            {
                InitializeKeyWords();
            }
            // A prefix match, so "Flav2Cost=1.50" picks the Flav2Cost= entry; leading spaces in
            // the row stop any keyword from matching.
            KeyWordDef theKW = (from theRecord in KeyWords where theRow.StartsWith(theRecord.KeyWord) select theRecord).FirstOrDefault();
            if (theKW == null)
            {
                return false;
            }
            decimal theQty=0;
            string theName="";
            decimal thePG, theVG;
            thePG = theVG = 0;
            switch (theKW.ValueTypeValue)
            {
                case ValueType.Decimal:
                    // decimal.TryParse leaves theQty at 0 when the text is not a number, so a bad
                    // value is stored as 0 rather than rejected.
                    decimal.TryParse(theRow.Substring(theKW.KeyWordLth), out theQty);
                    break;
                case ValueType.Percentage:
                    decimal.TryParse(theRow.Substring(theKW.KeyWordLth), out theQty);
                    // Example: "%Flav1=3.5" parses to 3.5 and is stored as 0.035.
                    theQty = theQty / 100;
                    break;
                case ValueType.Ratio:
                    decimal.TryParse(theRow.Substring(theKW.KeyWordLth), out theQty);
                    // The number is truncated to an int index, so "MixNicPGVG=5" selects the 50/50
                    // row and gives PG 0.5 and VG 0.5. An index outside 0 to 11 throws from the
                    // list indexer.
                    PGVGLevels ourPGVG = PGVGLevels.GetPGVGLevel(theQty);
                    theVG = ourPGVG.VGLevel;
                    thePG = ourPGVG.PGLevel;
                    break;
                case ValueType.String:
                    // The raw rest of the row, not trimmed, so any spaces after '=' stay in the
                    // name.
                    theName = theRow.Substring(theKW.KeyWordLth);
                    break;
                default:
                    return false;
            } // switch (theKW.ValueTypeValue)
            // at this point, we have a keyword, value, and destination, so process it
            switch (theKW.DestTypeValue)
            {
                case DestType.RName:                    // name of the recipe
                    theRecipe.Name = theName;
                    break;
                case DestType.INicCost:                 // nic column value, and want to use raw cost
                    // Cost and quantity arrive on separate rows, so each case passes the other
                    // half back unchanged from the ingredient's current Cost or CostMLs. The pair
                    // is complete once both rows have been seen, in either order.
                    allIngredients[0].UpdateCost(theQty, allIngredients[0].CostMLs, Ingredient.CostTypes.MLs);
                    break;
                case DestType.INicCostQty:
                    allIngredients[0].UpdateCost(allIngredients[0].Cost, theQty, Ingredient.CostTypes.MLs);
                    break;
                case DestType.INicName:                  // name of the nic base
                    allIngredients[0].Name = theName;
                    break;
                case DestType.IPGCost:                   // PG cost to use for the desired level
                    allIngredients[1].UpdateCost(theQty, allIngredients[1].CostMLs, Ingredient.CostTypes.MLs);
                    break;
                case DestType.IPGQty:
                    allIngredients[1].UpdateCost(allIngredients[1].Cost, theQty, Ingredient.CostTypes.MLs);
                    break;
                case DestType.IVGCost:                   // VG cost to use for the desired level
                    allIngredients[2].UpdateCost(theQty, allIngredients[2].CostMLs, Ingredient.CostTypes.MLs);
                    break;
                case DestType.IVGQty:
                    allIngredients[2].UpdateCost(allIngredients[2].Cost, theQty, Ingredient.CostTypes.MLs);
                    break;
                case DestType.IFCost:                   // cost of the various Flavors
                    ProcessFlavorCost(theKW.KeyWord, theQty, allIngredients);
                    break;
                case DestType.IFQty:
                    ProcessFlavorQty(theKW.KeyWord, theQty, allIngredients);
                    break;
                case DestType.IOCost:                    // Other (vodka) cost
                    allIngredients[3].UpdateCost(theQty, allIngredients[3].CostMLs, Ingredient.CostTypes.MLs);
                    break;
                case DestType.IOQty:
                    allIngredients[3].UpdateCost(allIngredients[3].Cost, theQty, Ingredient.CostTypes.MLs);
                    break;
                case DestType.IFName:
                    ProcessFlavorName(theKW.KeyWord, theName, allIngredients);
                    break;
                case DestType.INicPGVGLvls:
                    // For the nicotine base, the ratio fractions become its default PG/VG split.
                    allIngredients[0].DefaultPGPercentage = thePG;
                    allIngredients[0].DefaultVGPercentage = theVG;
                    break;
                case DestType.INicTotalMG:
                    allIngredients[0].DefaultMGNicotineLevel = theQty;
                    break;
                // The mix ratio goes to the PG and VG entries at 1 and 2, as both their recipe
                // percentage and their total percentage.
                case DestType.IDesNicPGLVLvls:
                    allRecipeEntries[1].RecipePercentage = thePG;
                    allRecipeEntries[2].RecipePercentage = theVG;
                    allRecipeEntries[1].RecipeTotalPercentageInRecipe = thePG;
                    allRecipeEntries[2].RecipeTotalPercentageInRecipe = theVG;
                    break;
                case DestType.IFPGVGLvls:
                    ProcessFlavorLevels(theKW.KeyWord, thePG, theVG, allIngredients);
                    break;
                case DestType.RNicDesMG:                    // target nicotine level
                    theRecipe.DefaultNicotineLevel = theQty;
                    break;
                case DestType.IFPercentage:
                    ProcessFlavorPercentage(theKW.KeyWord, theQty, allRecipeEntries);
                    break;
                case DestType.IOPercentage:
                    // The vodka/water share goes to entry 3, the same slot its cost and quantity
                    // use in the ingredient list.
                    allRecipeEntries[3].RecipePercentage = theQty;
                    break;
                case DestType.RTotalAmount:
                    theRecipe.DefaultAmountToMake = theQty;
                    break;
                case DestType.NLines:
                    // theQty is the number of following rows to read, and the loop stops early at
                    // the end of theLines. Each row contributes the text after its first '=', or
                    // the whole row when it has no '=', since IndexOf then gives -1 and the
                    // substring starts at 0.
                    for (int i = 0; i < theQty; i++)
                    {
                        if (i + rowIndex + 1 >= theLines.Length)
                        {
                            break;
                        }
                        theRow = theLines[i + rowIndex + 1];
                        int equalSignIndex = theRow.IndexOf('=');
                        // Rows are joined with "\n", with no separator before the first one.
                        if(theRecipe.Notes == "")
                        {
                            theRecipe.Notes = theRow.Substring(equalSignIndex + 1);
                        }
                        else
                        {
                            theRecipe.Notes = theRecipe.Notes + "\n" + theRow.Substring(equalSignIndex + 1);
                        }
                    } // for (int i = 0; i < theQty;
                    break;
                // These keywords count as processed, but their values are dropped.
                case DestType.EPrecision:        // (for now, always high precision)
                case DestType.EIgnoreCost:
                case DestType.NText:
                    break;
                default:
                    return false;
            }
            // if we get to this point it is processed
            return true;

        } // public static bool ProcessRow(string theRow, ...)

        /// <summary>
        /// The flavor number sits between "Flav" (4 characters) and the 'C' of Cost. For
        /// "Flav3Cost=" the 'C' is at 5, so the length is 1; the text "3" gives position 3 and
        /// ingredient index 4 + 3 - 1 = 6.
        /// </summary>
        private static void ProcessFlavorCost(string keyWord, decimal cost, List<Ingredient> allIngredients)
        {
            int startIndex = 4;
            int qtyLth = keyWord.IndexOf('C') - startIndex;
            decimal   thePos;
            decimal.TryParse(keyWord.Substring(startIndex, qtyLth), out thePos);
            allIngredients[startIndex + (int)thePos - 1].UpdateCost(cost, allIngredients[startIndex + (int)thePos - 1].CostMLs, Ingredient.CostTypes.MLs);
        }

        /// <summary>
        /// Parses the same way as ProcessFlavorCost but stops at the 'Q' of Qty. It keeps the
        /// existing cost and sets the quantity.
        /// </summary>
        private static void ProcessFlavorQty(string keyWord, decimal qty, List<Ingredient> allIngredients)
        {
            int startIndex = 4;
            int qtyLth = keyWord.IndexOf('Q') - startIndex;
            decimal thePos;
            decimal.TryParse(keyWord.Substring(startIndex, qtyLth), out thePos);
            allIngredients[startIndex + (int)thePos - 1].UpdateCost(allIngredients[startIndex + (int)thePos - 1].Cost, qty, Ingredient.CostTypes.MLs);
        }

        /// <summary>
        /// Stops at the 'N' of Name; "Flav8Name=" lands on ingredient index 11.
        /// </summary>
        private static void ProcessFlavorName(string keyWord, string name, List<Ingredient> allIngredients)
        {
            int startIndex = 4;
            int qtyLth = keyWord.IndexOf('N') - startIndex;
            decimal thePos;
            decimal.TryParse(keyWord.Substring(startIndex, qtyLth), out thePos);
            allIngredients[startIndex + (int)thePos - 1].Name = name;
        }

        /// <summary>
        /// The keyword starts with "%Flav" (5 characters) and the number ends at '='. "%Flav2="
        /// gives position 2 and entry index 5, and this writes to recipe entries, not ingredients.
        /// </summary>
        public static void ProcessFlavorPercentage(string keyWord, decimal pValue, List<RecipeEntry> allEntries)
        {
            int startIndex = 5;
            int qtyLth = keyWord.IndexOf('=') - startIndex;
            decimal thePos;
            decimal.TryParse(keyWord.Substring(startIndex, qtyLth), out thePos);
            allEntries[4 + (int)thePos - 1].RecipePercentage = pValue;
        }

        /// <summary>
        /// The number ends at the 'N' of NicPGVG, so "Flav4NicPGVG=" gives ingredient index 7.
        /// </summary>
        public static void ProcessFlavorLevels(string keyWord, decimal pgLevel, decimal vgLevel, List<Ingredient> allIngredients)
        {
            int startIndex = 4;
            int qtyLth = keyWord.IndexOf('N') - startIndex;
            decimal thePos;
            decimal.TryParse(keyWord.Substring(startIndex, qtyLth), out thePos);
            allIngredients[startIndex + (int)thePos - 1].DefaultPGPercentage = pgLevel;
            allIngredients[startIndex + (int)thePos - 1].DefaultVGPercentage = vgLevel;
        }

        /// <summary>
        /// Builds a new table on each call. No keyword here is a prefix of another, so list order
        /// does not change which entry matches. "Text" has no '=', so any row beginning with Text
        /// matches it.
        /// </summary>
        public static void InitializeKeyWords()
        {
            KeyWords = new List<KeyWordDef>();

            KeyWords.Add(new KeyWordDef("Name=", ValueType.String, DestType.RName));
            KeyWords.Add(new KeyWordDef("NicBaseCost=", ValueType.Decimal, DestType.INicCost));
            KeyWords.Add(new KeyWordDef("NicBaseQty=", ValueType.Decimal, DestType.INicCostQty));
            KeyWords.Add(new KeyWordDef("NicBaseName=", ValueType.String, DestType.INicName));
            KeyWords.Add(new KeyWordDef("PGCost=", ValueType.Decimal, DestType.IPGCost));
            KeyWords.Add(new KeyWordDef("PGQty=", ValueType.Decimal, DestType.IPGQty));
            KeyWords.Add(new KeyWordDef("VGCost=", ValueType.Decimal, DestType.IVGCost));
            KeyWords.Add(new KeyWordDef("VGQty=", ValueType.Decimal, DestType.IVGQty));
            KeyWords.Add(new KeyWordDef("Flav1Cost=", ValueType.Decimal, DestType.IFCost));
            KeyWords.Add(new KeyWordDef("Flav1Qty=", ValueType.Decimal, DestType.IFQty));
            KeyWords.Add(new KeyWordDef("Flav2Cost=", ValueType.Decimal, DestType.IFCost));
            KeyWords.Add(new KeyWordDef("Flav2Qty=", ValueType.Decimal, DestType.IFQty));
            KeyWords.Add(new KeyWordDef("Flav3Cost=", ValueType.Decimal, DestType.IFCost));
            KeyWords.Add(new KeyWordDef("Flav3Qty=", ValueType.Decimal, DestType.IFQty));
            KeyWords.Add(new KeyWordDef("Flav4Cost=", ValueType.Decimal, DestType.IFCost));
            KeyWords.Add(new KeyWordDef("Flav4Qty=", ValueType.Decimal, DestType.IFQty));
            KeyWords.Add(new KeyWordDef("Flav5Cost=", ValueType.Decimal, DestType.IFCost));
            KeyWords.Add(new KeyWordDef("Flav5Qty=", ValueType.Decimal, DestType.IFQty));
            KeyWords.Add(new KeyWordDef("Flav6Cost=", ValueType.Decimal, DestType.IFCost));
            KeyWords.Add(new KeyWordDef("Flav6Qty=", ValueType.Decimal, DestType.IFQty));
            KeyWords.Add(new KeyWordDef("Flav7Cost=", ValueType.Decimal, DestType.IFCost));
            KeyWords.Add(new KeyWordDef("Flav7Qty=", ValueType.Decimal, DestType.IFQty));
            KeyWords.Add(new KeyWordDef("Flav8Cost=", ValueType.Decimal, DestType.IFCost));
            KeyWords.Add(new KeyWordDef("Flav8Qty=", ValueType.Decimal, DestType.IFQty));
            KeyWords.Add(new KeyWordDef("Vodka/WaterCost=", ValueType.Decimal, DestType.IOCost));
            KeyWords.Add(new KeyWordDef("Vodka/WaterQty=", ValueType.Decimal, DestType.IOQty));
            KeyWords.Add(new KeyWordDef("Flav1Name=", ValueType.String, DestType.IFName));
            KeyWords.Add(new KeyWordDef("Flav2Name=", ValueType.String, DestType.IFName));
            KeyWords.Add(new KeyWordDef("Flav3Name=", ValueType.String, DestType.IFName));
            KeyWords.Add(new KeyWordDef("Flav4Name=", ValueType.String, DestType.IFName));
            KeyWords.Add(new KeyWordDef("Flav5Name=", ValueType.String, DestType.IFName));
            KeyWords.Add(new KeyWordDef("Flav6Name=", ValueType.String, DestType.IFName));
            KeyWords.Add(new KeyWordDef("Flav7Name=", ValueType.String, DestType.IFName));
            KeyWords.Add(new KeyWordDef("Flav8Name=", ValueType.String, DestType.IFName));
            KeyWords.Add(new KeyWordDef("BaseNicPGVG=", ValueType.Ratio, DestType.INicPGVGLvls));
            KeyWords.Add(new KeyWordDef("BaseNicStrength=", ValueType.Decimal, DestType.INicTotalMG));
            KeyWords.Add(new KeyWordDef("MixNicPGVG=", ValueType.Ratio, DestType.IDesNicPGLVLvls));
            KeyWords.Add(new KeyWordDef("Flav1NicPGVG=", ValueType.Ratio, DestType.IFPGVGLvls));
            KeyWords.Add(new KeyWordDef("Flav2NicPGVG=", ValueType.Ratio, DestType.IFPGVGLvls));
            KeyWords.Add(new KeyWordDef("Flav3NicPGVG=", ValueType.Ratio, DestType.IFPGVGLvls));
            KeyWords.Add(new KeyWordDef("Flav4NicPGVG=", ValueType.Ratio, DestType.IFPGVGLvls));
            KeyWords.Add(new KeyWordDef("Flav5NicPGVG=", ValueType.Ratio, DestType.IFPGVGLvls));
            KeyWords.Add(new KeyWordDef("Flav6NicPGVG=", ValueType.Ratio, DestType.IFPGVGLvls));
            KeyWords.Add(new KeyWordDef("Flav7NicPGVG=", ValueType.Ratio, DestType.IFPGVGLvls));
            KeyWords.Add(new KeyWordDef("Flav8NicPGVG=", ValueType.Ratio, DestType.IFPGVGLvls));
            KeyWords.Add(new KeyWordDef("MixStrength=", ValueType.Decimal, DestType.RNicDesMG));
            KeyWords.Add(new KeyWordDef("%Flav1=", ValueType.Percentage, DestType.IFPercentage));
            KeyWords.Add(new KeyWordDef("%Flav2=", ValueType.Percentage, DestType.IFPercentage));
            KeyWords.Add(new KeyWordDef("%Flav3=", ValueType.Percentage, DestType.IFPercentage));
            KeyWords.Add(new KeyWordDef("%Flav4=", ValueType.Percentage, DestType.IFPercentage));
            KeyWords.Add(new KeyWordDef("%Flav5=", ValueType.Percentage, DestType.IFPercentage));
            KeyWords.Add(new KeyWordDef("%Flav6=", ValueType.Percentage, DestType.IFPercentage));
            KeyWords.Add(new KeyWordDef("%Flav7=", ValueType.Percentage, DestType.IFPercentage));
            KeyWords.Add(new KeyWordDef("%Flav8=", ValueType.Percentage, DestType.IFPercentage));
            KeyWords.Add(new KeyWordDef("%Vodka/Water=", ValueType.Percentage, DestType.IOPercentage));
            KeyWords.Add(new KeyWordDef("MixQty=", ValueType.Decimal, DestType.RTotalAmount));
            KeyWords.Add(new KeyWordDef("HiPrecision=", ValueType.Decimal, DestType.EPrecision));
            KeyWords.Add(new KeyWordDef("IgnoreCost=", ValueType.Decimal, DestType.EIgnoreCost));
            // The value is the count of following rows that ProcessRow copies into the recipe
            // notes.
            KeyWords.Add(new KeyWordDef("Lines=", ValueType.Decimal, DestType.NLines));
            KeyWords.Add(new KeyWordDef("Text", ValueType.Decimal, DestType.NText));
            return;
        }
    } // public Class KeyWordDef
}
