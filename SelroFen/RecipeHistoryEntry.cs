/*
 * Holds one dated history event and renders it for display as the date followed by "Printed" or
 * "Last made".
 */
using System;

namespace SelroFen
{
    public class RecipeHistoryEntry
    {
        public enum EntryTypes { Printed, LastMade };
        public DateTime TheDate;
        public int SeqNumber;
        /// <summary>
        /// An instance built by the parameterless constructor stays LastMade until the field is
        /// set.
        /// </summary>
        public EntryTypes HistoryEvent = EntryTypes.LastMade;

        public RecipeHistoryEntry()
        {
            //No param constructor for serialization
        }
        public RecipeHistoryEntry(EntryTypes theType, DateTime theDate, int seqNumber)
        {
            TheDate = theDate;
            HistoryEvent = theType;
            SeqNumber = seqNumber;
        }

        public override string ToString()
        {
            string typeString = "Printed";
            if (HistoryEvent == EntryTypes.LastMade)
                typeString = "Last made";

            // In this custom format, "/" is replaced by the current culture's date separator.
            return(TheDate.ToString("MM/dd/yyyy") + " " + typeString);
        }
    }
}
