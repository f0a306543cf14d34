/*
 * Shows recipe history in a list box, either for one recipe or for every recipe in the juice data,
 * ordered by date and sequence number. Before listing, both constructors remove same-day duplicate
 * LastMade entries from each recipe's own history list, so opening the form changes the stored
 * history. The Exit button and a hotkey registered on load both close the form, and resizing
 * recentres the button.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using SelroFen;

namespace EJuiceCalculator
{
    public partial class RecipeHistoryForm : MyFormClass
    {
        public RecipeHistoryForm(Recipe theRecipe)
        {
            InitializeComponent();

            if (theRecipe != null)
            {
                Text = "Recipe history for " + theRecipe;
            }

            // If any level of the history is missing, or the list is empty, a placeholder string
            // is shown instead of bound data.
            if (theRecipe == null || theRecipe.TheHistory == null || theRecipe.TheHistory.HistoryEntries == null ||
                theRecipe.TheHistory.HistoryEntries.Count == 0)
            {
                listBoxHistory.Items.Add("No history available");
                return;
            }

            CleanUpDuplicateLastMadeEntries(theRecipe);

            // Sorted by calendar date, then by SeqNumber for entries made on the same day. The
            // entries themselves are bound, so the list shows their ToString text.
            var workList = from e in theRecipe.TheHistory.HistoryEntries
                orderby e.TheDate.Date, e.SeqNumber
                select e;

            listBoxHistory.DataSource = workList.ToList();
        }

        public RecipeHistoryForm(JuiceData ourJuiceData)
        {
            InitializeComponent();

            Text = "Recipe history for all recipes";

            var workList = new System.Collections.Generic.List<string>();

            if (ourJuiceData != null)
            {
                // This query is deferred and only runs at the Select below, after the duplicates
                // have been removed. Rows read "<recipe> - <entry>", sorted by recipe name, date
                // and sequence.
                var x = from theRecipe in ourJuiceData.AllRecipes
                        where theRecipe != null && theRecipe.TheHistory != null
                        from theEntry in theRecipe.TheHistory.HistoryEntries
                        where theEntry != null
                        orderby theRecipe.ToString(), theEntry.TheDate.Date, theEntry.SeqNumber
                        select new { theRecipe = theRecipe, theHistory = theEntry };

                foreach (Recipe theRecipe in ourJuiceData.AllRecipes)
                {
                    CleanUpDuplicateLastMadeEntries(theRecipe);
                }
                
                workList = x.Select(e => e.theRecipe.ToString() + " - " + e.theHistory.ToString()).ToList();
            }

            if (workList.Count == 0)
            {
                listBoxHistory.Items.Add("No history available");
                return;
            }

            listBoxHistory.DataSource = workList;
        }
        
        // There is an older bug that creates a Last Made history entry twice - remove these here
        private void CleanUpDuplicateLastMadeEntries(Recipe theRecipe)
        {
            // Keeps the LastMade entry with the lowest SeqNumber for each calendar day and removes
            // the rest; times of day are ignored. Example: LastMade entries on one day with
            // SeqNumber 4, 7 and 9 keep 4 and lose 7 and 9.
            if (theRecipe.TheHistory == null)
                return;
            
            if (theRecipe.TheHistory.HistoryEntries == null)
                return;
            
            // The groups are materialised before removal, so the loop below doesn't change the
            // collection this query reads.
            var dups = (from fItem in theRecipe.TheHistory.HistoryEntries
                        where fItem.HistoryEvent == RecipeHistoryEntry.EntryTypes.LastMade
                        group fItem by fItem.TheDate.Date into groupedRecords
                        where groupedRecords.Count() > 1
                        select new { Dups = groupedRecords.ToList() }).ToList();

            if (dups.Count == 0)
                return;
            
            foreach (var entry in dups)
            {
                var workList = entry.Dups.OrderBy(theEntry => theEntry.SeqNumber).ToList();
                for (int x = 1; x < workList.Count; x++)
                {
                    theRecipe.TheHistory.HistoryEntries.Remove(workList[x]);
                }
            }
        }

        private void RecipeHistoryForm_SizeChanged(object sender, System.EventArgs e)
        {
            // Centres the button horizontally: a client width of 247 and a button width of 75 give
            // (247 - 75) / 2 = 86.
            int centeredX = (ClientRectangle.Width - buttonExit.Width) / 2;
            buttonExit.Location = new System.Drawing.Point(centeredX, buttonExit.Location.Y);
        }

        // Setup function event queues
        private void RecipeHistoryForm_Load(object sender, System.EventArgs e)
        {
            // Maps the RecipeHistoryExit hotkey to the Exit button's handler, scoped to the recipe
            // history window type.
            HotKeyFunctionEntry[] ourKeyFunctions = new HotKeyFunctionEntry[]
                                                        {
                                                            new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RecipeHistoryExit,
                                                                                    new HotKeyFunctionEntry.HotKeyEventHandler(buttonExit_Click)),
                                                        };

            new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.RecipeHistoryWindow, ourKeyFunctions);
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            //  Exit this form
            Close();
        }
    }
}
