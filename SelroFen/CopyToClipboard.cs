/*
 * Turns one Recipe into formatted text and places it on the Windows clipboard in one of six
 * layouts chosen by CopyHow. PutDataInClipboard calls the ToString override, which sends the work
 * to one private builder per layout. Five builders read the same recipe totals and ingredient
 * values from TheRecipe and differ mainly in markup. The HTML builder wraps the HTML text output
 * in the clipboard HTML header with byte offsets. Any change to a builder's output therefore also
 * changes what the HTML layout carries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
 
namespace SelroFen
{
#region Copy To Clipboard
    /// <summary>
    /// Holds no state beyond the chosen layout and the recipe, so one instance can be reused by
    /// changing either public field between calls.
    /// </summary>
    public class CopyToClipboard
    {   
        /// <summary>
        /// Picks the builder in ToString; only HTML changes the clipboard format, all others are
        /// put on the clipboard as plain text.
        /// </summary>
        public enum CopyHowValues
        {
            Markdown,
            BBCode,
            HTMLText,
            HTML,
            Text,
            TextSimple
        }

        /// <summary>
        /// The BBCode default is replaced by every call of the shown constructor; it only matters
        /// for code that sets the field some other way.
        /// </summary>
        public CopyHowValues  CopyHow = CopyHowValues.BBCode;
        /// <summary>
        /// Read at call time by every builder, so it must be set and non-null before ToString or
        /// PutDataInClipboard runs.
        /// </summary>
        public Recipe TheRecipe;

        public CopyToClipboard(CopyHowValues copyHow, Recipe theRecipe)
        {
            CopyHow = copyHow;
            TheRecipe = theRecipe;
        }

        /// <summary>
        /// Builds the text for the current CopyHow and replaces the clipboard contents with it;
        /// Clipboard.SetDataObject requires the calling thread to be STA, as the WinForms UI thread
        /// is.
        /// </summary>
        public void PutDataInClipboard()
        {
            // Uses the override below, so the text on the clipboard matches what ToString would
            // show for the same settings.
            string copyString = this.ToString();

            // Put data in clipboard, once for each target mode
            DataObject o = new DataObject();

            // Only the HTML case stores under DataFormats.Html so rich editors can paste the
            // rendered table; the other five cases store the same string under DataFormats.Text.
            switch (CopyHow)
            {
                // Add the different ways to copy the string

                case CopyHowValues.HTML:
                    o.SetData(DataFormats.Html, copyString);
                    break;

                case CopyHowValues.BBCode:
                    o.SetData(DataFormats.Text, copyString);
                    break;

                case CopyHowValues.HTMLText:
                    o.SetData(DataFormats.Text, copyString);
                    break;

                case CopyHowValues.Markdown:
                    o.SetData(DataFormats.Text, copyString);
                    break;

                case CopyHowValues.Text:
                    o.SetData(DataFormats.Text, copyString);
                    break;

                case CopyHowValues.TextSimple:
                    o.SetData(DataFormats.Text, copyString);
                    break;
            }

            // Finally, set the data onto the clipboard
            Clipboard.SetDataObject(o);
        }

        /// <summary>
        /// Checks each enum value in turn and returns the first match; Markdown is built by
        /// RedditString.
        /// </summary>
        public override string ToString()
        {
            if (CopyHow == CopyHowValues.BBCode)
            {
                return BBCodeString();
            }

            if (CopyHow == CopyHowValues.Markdown)
            {
                return RedditString();
            }

            if (CopyHow == CopyHowValues.HTMLText)
            {
                return HTMLTextString();
            }

            if (CopyHow == CopyHowValues.HTML)
            {
                return HTMLString();
            }

            if (CopyHow == CopyHowValues.Text)
            {
                return TextString();
            }

            if (CopyHow == CopyHowValues.TextSimple)
            {
                return TextSimpleString();
            }

            // Reached only for a value outside the six named ones, such as an integer cast to the
            // enum.
            return "";
        }


        /// <summary>
        /// Builds the clipboard HTML format: a header holding four byte offsets, then a document
        /// whose fragment is the HTMLTextString output.
        /// </summary>
        private string HTMLString()
        {
            // See http://msdn.microsoft.com/en-us/library/aa767917(VS.85).aspx 
            // for information on the clipboard HTML format.
            // The offsets are padded to a fixed width so replacing the markers keeps the overall length unchanged
            StringBuilder buffer = new StringBuilder();
            // Each marker is nine '<' plus a digit, ten characters in all, and the final digit
            // keeps the four Replace calls from matching each other. This prefix is 100 characters
            // long.
            string prefix = "Version:0.9\nStartHTML:<<<<<<<<<1\n" +
                 "EndHTML:<<<<<<<<<2\n" +
                 "StartFragment:<<<<<<<<<3\n" +
                 "EndFragment:<<<<<<<<<4\n";

             buffer.Append(prefix);

             // Everything before this point is ASCII, so the character count equals the UTF-8 byte
             // offset; here startHTML is 100.
             int startHTML = buffer.Length;
             
             // "{0,10}" right-pads to ten characters, for example 100 becomes seven spaces then
             // "100", so the header keeps its 100-character length and offsets taken earlier stay
             // valid.
             buffer.Replace("<<<<<<<<<1", String.Format("{0,10}", startHTML));

             string prefix2 = "<HTML>\n" +
                   "<BODY>\n" +
                   "<!--StartFragment-->\n";

             buffer.Append(prefix2);
             // The 35 ASCII characters of prefix2 give startFragment = 135; a character count is
             // still correct because no recipe text has been added yet.
             int startFragment = buffer.Length;

             buffer.Replace("<<<<<<<<<3", String.Format("{0,10}", startFragment));

             // From here on the text may contain non-ASCII recipe names or notes, so the later
             // offsets are counted as UTF-8 bytes instead of characters.
             buffer.Append(HTMLTextString());
             buffer.Append("<!--EndFragment-->\n");

             // Counted after the end marker is appended, so the fragment range includes the
             // "<!--EndFragment-->" comment line.
             int endFragment = Encoding.UTF8.GetByteCount(buffer.ToString());

             buffer.Replace("<<<<<<<<<4", String.Format("{0,10}", endFragment));
             // The trailing NUL is appended before endHTML is measured, so EndHTML counts it as
             // well.
             buffer.Append("</BODY>\n</HTML>\0");

             int endHTML = Encoding.UTF8.GetByteCount(buffer.ToString());

             buffer.Replace("<<<<<<<<<2", String.Format("{0,10}", endHTML));

             return buffer.ToString();
        }
            
        /// <summary>
        /// Builds forum BBCode: a bold title, a two-column summary table, a five-column ingredient
        /// table, then any notes.
        /// </summary>
        private string BBCodeString()
        {
            // Levels below are stored as fractions and multiplied by 100 for display, so 0.7 shows
            // as "70.00%"; "#0.00" keeps at least one integer digit, so 0.055 shows as "5.50%".
            string stringToPutInClipboard = "[SIZE=3][B]" + TheRecipe.Name + "[/B][/SIZE]";

            stringToPutInClipboard += "[TABLE]";
            stringToPutInClipboard += "[TR][TD]Nicotine Strength[/TD][TD]" + TheRecipe.CalculatedNicLevel.ToString("#0.00") + " mg[/TD][/TR]\n";
            stringToPutInClipboard += "[TR][TD]PG Level[/TD][TD]" + (TheRecipe.CalculatedPGLevel * 100).ToString("#0.00") + "%[/TD][/TR]\n";
            stringToPutInClipboard += "[TR][TD]VG Level[/TD][TD]" + (TheRecipe.CalculatedVGLevel * 100).ToString("#0.00") + "%[/TD][/TR]\n";
            stringToPutInClipboard += "[TR][TD]Flavor Level[/TD][TD]" + (TheRecipe.CalculatedFlavorLevel * 100).ToString("#0.00") + "%[/TD][/TR]\n";
            stringToPutInClipboard += "[TR][TD]Amount to Make[/TD][TD]" + TheRecipe.CalculatedAmountToMake.ToString("###0.000") + " ml[/TD][/TR]\n";
            
            stringToPutInClipboard += "[/TABLE]";

            // Add the ingredients list
            stringToPutInClipboard += "[TABLE]";
            // Header row for the five columns that each ingredient row below fills in the same
            // order.
            stringToPutInClipboard += "[TR][TD][LEFT][B]Ingredients[/B][/LEFT][/TD][TD][CENTER][B]Ing %[/B][/CENTER][/TD][TD][CENTER][B]Drops[/B][/CENTER][/TD][TD][CENTER][B]Weight[/B][/CENTER][/TD][TD][CENTER][B]Volume[/B][/CENTER][/TD][/TR]\n";

            // Generate and add each ingredient 
            List<RecipeEntry> theList = TheRecipe.AllIngredients
                    .Where(theIng => (TheRecipe.PGEntry != theIng && TheRecipe.VGEntry != theIng && (TheRecipe.NicotineEntry != theIng)))
                    .ToList();

            // Inserting at index 0 in the order VG, PG, nicotine leaves nicotine, PG, VG at the
            // top, followed by the other ingredients in AllIngredients order.
            theList.Insert(0, TheRecipe.VGEntry);
            theList.Insert(0, TheRecipe.PGEntry);
            theList.Insert(0, TheRecipe.NicotineEntry);

            // A recipe without one of the three base entries inserts a null, which this check
            // skips, so that row is left out and no exception occurs.
            foreach (RecipeEntry theIngredient in theList)
            {
                if (theIngredient != null)
                {
                    stringToPutInClipboard += "[TR]";
                    stringToPutInClipboard += "[TD]" + theIngredient.ToString() + "[/TD]";
                    stringToPutInClipboard += "[TD][CENTER]" + ((theIngredient.CalculatedTotalPercentage) * 100).ToString("#0.00") + "%[/CENTER][/TD]";
                    stringToPutInClipboard += "[TD][CENTER]" + theIngredient.CalculatedDrops.ToString("###0.0") + "[/CENTER][/TD]";
                    stringToPutInClipboard += "[TD][CENTER]" + theIngredient.CalculatedGrams.ToString("###0.000") + " g[/CENTER][/TD]";
                    stringToPutInClipboard += "[TD][CENTER]" + theIngredient.CalculatedAmountToAdd.ToString("###0.000") + " ml[/CENTER][/TD]";
                    stringToPutInClipboard += "[/TR]\n";
                }
            }

            stringToPutInClipboard += "[/TABLE]";

            

            // Add the notes
            if (TheRecipe.Notes != null && TheRecipe.Notes.Trim() != "")
            {
                // Notes are appended unchanged, with no line break after the closing table tag,
                // and only when they contain something other than whitespace.
                stringToPutInClipboard += TheRecipe.Notes;
            }

            // Done
            return stringToPutInClipboard;
        }

        /// <summary>
        /// Builds Markdown tables with the same rows and number formats as the BBCode builder.
        /// </summary>
        private string RedditString()
        {
            string stringToPutInClipboard = "**" + TheRecipe.Name + "**\n\n";

            // A table header with blank column titles; the next line aligns the label column left
            // and the value column right.
            stringToPutInClipboard += " | |\n";
            stringToPutInClipboard += ":---|---:|\n";
            stringToPutInClipboard += "Nicotine Strength|" + TheRecipe.CalculatedNicLevel.ToString("#0.00") + " mg\n";
            stringToPutInClipboard += "PG Level|" + (TheRecipe.CalculatedPGLevel * 100).ToString("#0.00") + "%\n";
            stringToPutInClipboard += "VG Level|" + (TheRecipe.CalculatedVGLevel * 100).ToString("#0.00") + "%\n";
            stringToPutInClipboard += "Flavor Level|" + (TheRecipe.CalculatedFlavorLevel * 100).ToString("#0.00") + "%\n";
            stringToPutInClipboard += "Amount to Make|" + TheRecipe.CalculatedAmountToMake.ToString("###0.000") + " ml\n";

            // The blank line ends the summary table so the ingredient header starts a second table
            // instead of extending the first.
            stringToPutInClipboard += "\n";

            // Add the ingredients list
            stringToPutInClipboard += "Ingredients|Ing %|Drops|Weight|Volume\n";
            // Left-aligns ingredient names and right-aligns the four numeric columns.
            stringToPutInClipboard += ":---|---:|---:|---:|---:\n";

            // Generate and add each ingredient 
            List<RecipeEntry> theList = TheRecipe.AllIngredients
                    .Where(theIng => (TheRecipe.PGEntry != theIng && TheRecipe.VGEntry != theIng && (TheRecipe.NicotineEntry != theIng)))
                    .ToList();

            // Same nicotine, PG, VG ordering and null skipping as in BBCodeString.
            theList.Insert(0, TheRecipe.VGEntry);
            theList.Insert(0, TheRecipe.PGEntry);
            theList.Insert(0, TheRecipe.NicotineEntry);

            foreach (RecipeEntry theIngredient in theList)
            {
                if (theIngredient != null)
                {
                    stringToPutInClipboard += theIngredient.ToString() + "|";
                    stringToPutInClipboard += ((theIngredient.CalculatedTotalPercentage) * 100).ToString("#0.00") + "%|";
                    stringToPutInClipboard += theIngredient.CalculatedDrops.ToString("###0.0") + "|";
                    stringToPutInClipboard += theIngredient.CalculatedGrams.ToString("###0.000") + " g|";
                    stringToPutInClipboard += theIngredient.CalculatedAmountToAdd.ToString("###0.000") + " ml\n";
                }
            }

            // Blank line separates the table from the notes so they are not read as another table
            // row.
            stringToPutInClipboard += "\n";

            // Add the notes
            if (TheRecipe.Notes != null && TheRecipe.Notes.Trim() != "")
            {
                stringToPutInClipboard += TheRecipe.Notes;
            }

            stringToPutInClipboard += "\n";

            // Done
            return stringToPutInClipboard;
        }

        /// <summary>
        /// Builds HTML tables with CRLF line endings; its result is also the fragment placed inside
        /// HTMLString.
        /// </summary>
        private string HTMLTextString()
        {
            // The recipe name, ingredient names and notes are inserted without HTML escaping, so
            // any markup characters in them pass into the output as they are.
            string stringToPutInClipboard = "<h2>" + TheRecipe.Name + "</h2>\r\n";

            // cellspacing=10 sets the gap between cells when the table is rendered.
            stringToPutInClipboard += "<table cellspacing=10>\r\n";
            stringToPutInClipboard += "<tr><td>Nicotine Strength</td><td>" + TheRecipe.CalculatedNicLevel.ToString("#0.00") + " mg</td></tr>\r\n";
            stringToPutInClipboard += "<tr><td>PG Level</td><td>" + (TheRecipe.CalculatedPGLevel * 100).ToString("#0.00") + "%</td></tr>\r\n";
            stringToPutInClipboard += "<tr><td>VG Level</td><td>" + (TheRecipe.CalculatedVGLevel * 100).ToString("#0.00") + "%</td></tr>\r\n";
            stringToPutInClipboard += "<tr><td>Flavor Level</td><td>" + (TheRecipe.CalculatedFlavorLevel * 100).ToString("#0.00") + "%</td></tr>\r\n";
            stringToPutInClipboard += "<tr><td>Amount to Make</td><td>" + TheRecipe.CalculatedAmountToMake.ToString("###0.000") + " ml</td></tr>\r\n";
            stringToPutInClipboard += "</table>\r\n";

            // Add the ingredients list
            stringToPutInClipboard += "<table cellspacing=10>\r\n";
            stringToPutInClipboard += "<tr><td><b>Ingredients</b></td><td><center><b>Ing %</b></center></td><td><center><b>Drops</b></center></td><td><center><b>Weight</b></center></td><td><center><b>Volume</b></center></td></tr>\r\n";

            // Generate and add each ingredient 
            List<RecipeEntry> theList = TheRecipe.AllIngredients
                    .Where(theIng => (TheRecipe.PGEntry != theIng && TheRecipe.VGEntry != theIng && (TheRecipe.NicotineEntry != theIng)))
                    .ToList();

            theList.Insert(0, TheRecipe.VGEntry);
            theList.Insert(0, TheRecipe.PGEntry);
            theList.Insert(0, TheRecipe.NicotineEntry);

            foreach (RecipeEntry theIngredient in theList)
            {
                if (theIngredient != null)
                {
                    stringToPutInClipboard += "<tr>";
                    stringToPutInClipboard += "<td>" + theIngredient.ToString() + "</td>";
                    stringToPutInClipboard += "<td><center>" + ((theIngredient.CalculatedTotalPercentage) * 100).ToString("#0.00") + "%</center></td>";
                    stringToPutInClipboard += "<td><center>" + theIngredient.CalculatedDrops.ToString("###0.0") + "</center></td>";
                    stringToPutInClipboard += "<td><center>" + theIngredient.CalculatedGrams.ToString("###0.000") + " g</center></td>";
                    stringToPutInClipboard += "<td><center>" + theIngredient.CalculatedAmountToAdd.ToString("###0.000") + " ml</center></td>";
                    stringToPutInClipboard += "</tr>\r\n";
                }
            }

            stringToPutInClipboard += "</table>\r\n";

            // Add the notes
            if (TheRecipe.Notes != null && TheRecipe.Notes.Trim() != "")
            {
                stringToPutInClipboard += TheRecipe.Notes + "\r\n";
            }

            // Done
            return stringToPutInClipboard;
        }

        /// <summary>
        /// Builds plain text with one summary line per value and comma-separated ingredient rows;
        /// this summary has no flavor-level line.
        /// </summary>
        private string TextString()
        {
            string stringToPutInClipboard = TheRecipe.Name + "\r\n";

            stringToPutInClipboard += "Nicotine Strength " + TheRecipe.CalculatedNicLevel.ToString("#0.00") + " mg\r\n";
            stringToPutInClipboard += "PG Level " + (TheRecipe.CalculatedPGLevel * 100).ToString("#0.00") + "%\r\n";
            stringToPutInClipboard += "VG Level " + (TheRecipe.CalculatedVGLevel * 100).ToString("#0.00") + "%\r\n";
            stringToPutInClipboard += "Amount to make " + TheRecipe.CalculatedAmountToMake.ToString("###0.000") + " ml\r\n";

            // Add the ingredients list
            stringToPutInClipboard += "Ingredient, Ing %, Drops, Weight, Volume\r\n";

            // Generate and add each ingredient
            List<RecipeEntry> theList = TheRecipe.AllIngredients
                    .Where(theIng => (TheRecipe.PGEntry != theIng && TheRecipe.VGEntry != theIng && (TheRecipe.NicotineEntry != theIng)))
                    .ToList();

            // Same nicotine, PG, VG ordering and null skipping as the table builders.
            theList.Insert(0, TheRecipe.VGEntry);
            theList.Insert(0, TheRecipe.PGEntry);
            theList.Insert(0, TheRecipe.NicotineEntry);

            foreach (RecipeEntry theIngredient in theList)
            {
                if (theIngredient != null)
                {
                    stringToPutInClipboard += theIngredient.ToString() + ", ";
                    stringToPutInClipboard += ((theIngredient.CalculatedTotalPercentage) * 100).ToString("#0.00") + "%, ";
                    stringToPutInClipboard += theIngredient.CalculatedDrops.ToString("###0.0") + ", ";
                    stringToPutInClipboard += theIngredient.CalculatedGrams.ToString("###0.000") + " g, ";
                    stringToPutInClipboard += theIngredient.CalculatedAmountToAdd.ToString("###0.000") + " ml\r\n";
                }
            }

            // Add the notes
            if (TheRecipe.Notes != null && TheRecipe.Notes.Trim() != "")
            {
                stringToPutInClipboard += TheRecipe.Notes + "\r\n";
            }

            // Done
            return stringToPutInClipboard;
        }

        /// <summary>
        /// Builds a short list of the ingredients other than nicotine, PG and VG, one "percent
        /// name" line each, followed by the notes.
        /// </summary>
        private string TextSimpleString()
        {
            // Sorted largest share first, with equal shares ordered by ingredient name. For
            // example, 0.05 and 0.02 print as "5.00% ..." and then "2.00% ...".
            string stringToPutInClipboard = TheRecipe.Name + "\r\n";

            // Generate and add each ingredient - order by greatest percentage
            List<RecipeEntry> theList = TheRecipe.AllIngredients
                .Where(theIng => (TheRecipe.PGEntry != theIng && TheRecipe.VGEntry != theIng && (TheRecipe.NicotineEntry != theIng)))
                .OrderByDescending(theIng => theIng.CalculatedTotalPercentage)
                .ThenBy(theIng => theIng.ToString())
                .ToList();

            foreach (RecipeEntry theIngredient in theList)
            {
                if (theIngredient != null)
                {
                    // Add the percent
                    stringToPutInClipboard += ((theIngredient.CalculatedTotalPercentage) * 100).ToString("#0.00") + "% ";

                    // Add the name of the ingredient
                    stringToPutInClipboard += theIngredient.ToString() + "\r\n";
                }
            }

            // Add the notes
            if (TheRecipe.Notes != null && TheRecipe.Notes.Trim() != "")
            {
                // Notes get a trailing CRLF here as in the other plain and HTML builders; only the
                // BBCode builder adds no line ending after them.
                stringToPutInClipboard += TheRecipe.Notes + "\r\n";
            }

            // Done
            return stringToPutInClipboard;
        }
    }
#endregion
}
