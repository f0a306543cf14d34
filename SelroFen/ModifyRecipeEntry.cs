/*
 * Pairs a recipe with the recipe it should become, calculates both up front, and gathers a
 * newline-separated log of the changes made.
 */
using System;

namespace SelroFen
{
    public class ModifyRecipeEntry
    {
        public Recipe CurrentRecipe;
        public Recipe DesiredRecipe;
        public string LoggingEntry;
        public int TotalLogEntries;
        public ModifyRecipeEntry(Recipe currentEntry, Recipe desiredEntry)
        {
            this.CurrentRecipe = currentEntry;
            this.DesiredRecipe = desiredEntry;
            // Without a desired recipe, a clone of the current one is used, so currentEntry must
            // not be null.
            if (this.DesiredRecipe == null)
                {
                this.DesiredRecipe = this.CurrentRecipe.CloneEntry();
                }
            this.LoggingEntry = "";
            this.TotalLogEntries = 0;
            this.CurrentRecipe.CalculateRecipe();
            this.DesiredRecipe.CalculateRecipe();
        }
        public string AddLoggingEvent(string message) // If we prepend a newline, it doesn't print the first line in a log viewer
        {
            if (this.TotalLogEntries > 0) // Only prepend a new line if the entry before is non-zero
            {
                // A message that the log already ends with is skipped and not counted, so "A"
                // followed by "A" leaves just "A".
                if (this.LoggingEntry.EndsWith(message))
                    {
                    return this.LoggingEntry;
                    }
                this.LoggingEntry += "\n";
            }
            this.TotalLogEntries++;
            this.LoggingEntry += message;
            return this.LoggingEntry;
        }
        public override string ToString()
        {
            if (this.CurrentRecipe == null)
                {
                return "";
                }
            return this.CurrentRecipe.ToString();
        }
    }
}
