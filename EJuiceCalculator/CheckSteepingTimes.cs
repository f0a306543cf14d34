namespace EJuiceCalculator
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using SelroFen;

    /// <summary>
    /// Check if any steeping times are done
    /// </summary>
    public class CheckSteepingTimes
    {
        /// <summary>
        /// Check steeping entries
        /// </summary>
        public static void CheckSteepingEntries(DefaultOptions ourDefaultOptions)
        {
            // Check for warning flag
            if (ourDefaultOptions.SteepingWarningsEnabled == false)
            {
                // Nothing is loaded or shown when steeping warnings are turned off.
                return;
            }

            // Get defaults
            SteepingRecipes steepingTimes = SteepingRecipes.LoadDefaults();

            // Entries whose steeping time is zero or less
            List<SteepingRecipeEntry> steepingToRemove = steepingTimes.AllSteepingRecipes.Where(theEntry => theEntry.DaysRemaining <= 0).ToList();

            // Are there any entries at or below zero time?
            if (steepingToRemove.Count == 0)
            {
                // No need to do anything
                return;
            }

            // Notify the user that something has completed steeping
            string listOfSteepings = "The following recipes have completed steeping:\n\n";
            // Same entries as steepingToRemove, collected before any deletion, so deleting never
            // alters a collection that is being enumerated.
            List<SteepingRecipeEntry> removedEntries = new List<SteepingRecipeEntry>();
            // Entries with zero or negative days remaining are all listed, including overdue ones.
            foreach (SteepingRecipeEntry anEntry in steepingToRemove)
            {
                // Save for removal
                removedEntries.Add(anEntry);

                // Show in a list
                listOfSteepings = listOfSteepings + anEntry.RecipeName + " was made on " + anEntry.SteepStarted + "\n";
            }

            // Add instructions
            listOfSteepings += "\nClick 'Yes' to stop tracking\nClick 'No' to continue tracking";

            // Alert the user
            if (MessageBox.Show(listOfSteepings, "Steeping completed", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                // Choosing No leaves the stored list untouched, so the same entries are reported
                // again at the next check.
                return;
            }

            // Delete from list
            foreach (SteepingRecipeEntry aRemovedEntry in removedEntries)
            {
                // Deletions only reach storage through the SaveData call after this loop.
                steepingTimes.DeleteSteepingRecipe(aRemovedEntry);
            }

            // Save
            steepingTimes.SaveData();
        }
    }
}
