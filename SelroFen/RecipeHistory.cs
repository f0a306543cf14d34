/*
 * Records when a recipe was printed or made as a list of dated entries, numbering each one from a
 * single counter shared by both kinds so that entries of either type can be ordered by when they
 * were recorded.
 */
using System;
using System.Collections.Generic;

namespace SelroFen
{
    public class RecipeHistory
    {
        public List<RecipeHistoryEntry> HistoryEntries;
        public int LastSeqNumber;

        /// <summary>
        /// Add an entry to the history list
        /// </summary>
        public void UpdatePrintedHistory(DateTime theDate)
        {
            // The list has no initializer, so it is created on first use.
            if (HistoryEntries == null)
                HistoryEntries = new List<RecipeHistoryEntry>();

            // The counter is incremented before use, so with LastSeqNumber at 0 the first entry
            // gets 1.
            LastSeqNumber++;
            HistoryEntries.Add(new RecipeHistoryEntry(RecipeHistoryEntry.EntryTypes.Printed, theDate, LastSeqNumber));
        }

        /// <summary>
        /// Add an entry to the history list
        /// </summary>
        public void UpdateLastMadeHistory(DateTime theDate)
        {
            if (HistoryEntries == null)
                HistoryEntries = new List<RecipeHistoryEntry>();

            LastSeqNumber++;
            HistoryEntries.Add(new RecipeHistoryEntry(RecipeHistoryEntry.EntryTypes.LastMade, theDate, LastSeqNumber));
        }
    }
}
