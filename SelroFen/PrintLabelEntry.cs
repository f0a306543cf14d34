/*
 * Describes rectangular grids of labels on a printable sheet and supplies a built-in table of such
 * layouts. Each entry holds the sheet size, label size, margins, column and row counts, and gaps
 * between labels. MergeWithDefaultEntries adds every built-in layout whose name is not already in
 * a caller's list. It then calls SortLabelList, so a merged list always ends up ordered by name.
 * Both methods change the caller's list object in place rather than returning a new one.
 */
using System.Linq;
using System.Collections.Generic;

namespace SelroFen
{
    /// <summary>
    /// A mutable layout record with no validation, so zero, negative or inconsistent sizes are
    /// stored as given. Units are not fixed by the class; the built-in table uses hundredths of an
    /// inch.
    /// </summary>
    public class PrintLabelEntry
    {
        /// <summary>
        /// Key used when merging, where it is compared after Trim and ToUpper. It must not be null
        /// for any entry in a list passed to MergeWithDefaultEntries, because Trim is called on it.
        /// </summary>
        public string LabelName { get; set; }

        /// <summary>
        /// In the built-in table, 850 by 1100 hundredths is an 8.5 by 11 inch sheet; the tape-style
        /// entries use a sheet equal to one label.
        /// </summary>
        public decimal SheetWidth { get; set; }
        public decimal SheetHeight { get; set; }

        /// <summary>
        /// For the built-in sheets, the label size, margins and spacing add up across the sheet.
        /// For example, Avery5160 gives 18.8 + 3 × 262.5 + 2 × 12.5 = 831.3 of the 850 width.
        /// </summary>
        public decimal LabelWidth { get; set; }
        public decimal LabelHeight { get; set; }

        /// <summary>
        /// Offsets from the sheet's left and top edges to the grid. In Avery5160 the top margin of
        /// 50 plus 10 rows of 100 gives 1050, leaving 50 below the last row of the 1100 height.
        /// </summary>
        public decimal SheetLeftMargin { get; set; }
        public decimal SheetTopMargin { get; set; }

        /// <summary>
        /// Counts stored as decimals; every built-in value is a whole number. Labels per sheet is
        /// columns times rows, for example 3 × 10 = 30 for Avery5160.
        /// </summary>
        public decimal TotalColumns { get; set; }
        public decimal TotalRows { get; set; }

        /// <summary>
        /// Gaps between neighbouring labels. In the sheet examples above, N columns leave N − 1
        /// gaps, so Avery5160 has two gaps of 12.5 across its three columns.
        /// </summary>
        public decimal ColumnSpacing { get; set; }
        public decimal RowSpacing { get; set; }

        /// <summary>
        /// Leaves LabelName null and every number zero. The properties must be set before the entry
        /// is merged, since a null name makes the merge throw.
        /// </summary>
        public PrintLabelEntry()
        {

        }

        /// <summary>
        /// Parameters appear in the same order as the values in each row of the built-in table, and
        /// each is copied straight into its property.
        /// </summary>
        public PrintLabelEntry(string name, decimal sheetWidth, decimal sheetHeight, decimal labelWidth,
            decimal labelHeight, decimal leftMargin, decimal topMargin,
            decimal totalColumns, decimal totalRows, decimal columnSpacing, decimal rowSpacing)
        {
            LabelName = name;

            SheetWidth = sheetWidth;
            SheetHeight = sheetHeight;

            LabelWidth = labelWidth;
            LabelHeight = labelHeight;

            SheetLeftMargin = leftMargin;
            SheetTopMargin = topMargin;

            TotalColumns = totalColumns;
            TotalRows = totalRows;

            ColumnSpacing = columnSpacing;
            RowSpacing = rowSpacing;
        }

        /// <summary>
        /// Returns only the name, so any text display of an entry shows just its LabelName.
        /// </summary>
        public override string ToString()
        {
            return LabelName;
        }


        /// <summary>
        /// Builds a new array of new entries on every call. Callers can therefore change or keep
        /// the returned objects without affecting later calls.
        /// </summary>
        public static PrintLabelEntry[] GetDefaultDefinitions()
        {
            // Define these in unit hundreths of an inch.

            return new PrintLabelEntry[]
            {
                new PrintLabelEntry("Avery5026", 850m, 1100m, 343.75m, 93.75m, 49.755m, 51.125m, 2m, 9m, 62.99m, 19.25m),
                new PrintLabelEntry("Avery5066", 850m, 1100m, 343.75m, 65.625m, 50m, 50m, 2m, 15m, 62.5m, 0m),
                new PrintLabelEntry("Avery5096", 850m, 1100m, 275m, 275m, 12.5m, 50m, 3m, 3m, 0m, 25m),
                new PrintLabelEntry("Avery5126", 850m, 1100m, 850m, 550m, 0m, 0m, 1m, 2m, 0m, 0m),
                new PrintLabelEntry("Avery5160", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery5161", 850m, 1100m, 400m, 100m, 12.5m, 50m, 2m, 10m, 18.75m, 0m),
                new PrintLabelEntry("Avery5162", 850m, 1100m, 400m, 133.3m, 15.63m, 83.3m, 2m, 7m, 18.75m, 0m),
                new PrintLabelEntry("Avery5163", 850m, 1100m, 400m, 200m, 18.75m, 50m, 2m, 5m, 12.5m, 0m),
                new PrintLabelEntry("Avery5164", 850m, 1100m, 400m, 333.3m, 15.6m, 50m, 2m, 3m, 18.75m, 0m),
                new PrintLabelEntry("Avery5167", 850m, 1100m, 175m, 50m, 33.3m, 50m, 4m, 20m, 28.1m, 0m),
                new PrintLabelEntry("Avery5168", 850m, 1100m, 350m, 500m, 50m, 50m, 2m, 2m, 50m, 0m),
                new PrintLabelEntry("Avery5195", 850m, 1100m, 175m, 66.6m, 30.75m, 50.5m, 4m, 15m, 29.5m, 0m),
                new PrintLabelEntry("Avery5196", 850m, 1100m, 275m, 275m, 12.5m, 50m, 3m, 3m, 0m, 25m),
                new PrintLabelEntry("Avery5197", 850m, 1100m, 400m, 150m, 16.7m, 100m, 2m, 6m, 16.7m, 0m),
                new PrintLabelEntry("Avery5199-F", 850m, 1100m, 306.2m, 181.25m, 106.3m, 96.875m, 2m, 5m, 25m, 0m),
                new PrintLabelEntry("Avery5199-S", 850m, 1100m, 581.25m, 65.6m, 133m, 50m, 1m, 15m, 0m, 0m),
                new PrintLabelEntry("Avery5260", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery5261", 850m, 1100m, 400m, 100m, 12.5m, 50m, 2m, 10m, 18.75m, 0m),
                new PrintLabelEntry("Avery5262", 850m, 1100m, 400m, 133.3m, 15.63m, 83.3m, 2m, 7m, 18.75m, 0m),
                new PrintLabelEntry("Avery5263", 850m, 1100m, 400m, 200m, 18.75m, 50m, 2m, 5m, 12.5m, 0m),
                new PrintLabelEntry("Avery5264", 850m, 1100m, 400m, 333.3m, 15.6m, 50m, 2m, 3m, 18.75m, 0m),
                new PrintLabelEntry("Avery5266", 850m, 1100m, 343.75m, 65.625m, 50m, 50m, 2m, 15m, 62.5m, 0m),
                new PrintLabelEntry("Avery5267", 850m, 1100m, 175m, 50m, 33.3m, 50m, 4m, 20m, 28.1m, 0m),
                new PrintLabelEntry("Avery5360", 850m, 1100m, 283.3m, 150m, 0m, 0m, 3m, 7m, 0m, 0m),
                new PrintLabelEntry("Avery5366", 850m, 1100m, 343.75m, 65.625m, 50m, 50m, 2m, 15m, 62.5m, 0m),
                new PrintLabelEntry("Avery5395", 850m, 1100m, 337.5m, 234.8m, 68.75m, 56.25m, 2m, 4m, 37.5m, 15.62m),
                new PrintLabelEntry("Avery5663", 850m, 1100m, 425m, 200m, 0m, 50m, 2m, 5m, 0m, 0m),
                new PrintLabelEntry("Avery5667", 850m, 1100m, 175m, 50m, 33.3m, 50m, 4m, 20m, 28.1m, 0m),
                new PrintLabelEntry("Avery5896", 850m, 1100m, 275m, 275m, 12.5m, 50m, 3m, 3m, 0m, 25m),
                new PrintLabelEntry("Avery5960", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery5961", 850m, 1100m, 400m, 100m, 12.5m, 50m, 2m, 10m, 18.75m, 0m),
                new PrintLabelEntry("Avery5962", 850m, 1100m, 400m, 133.3m, 15.63m, 83.3m, 2m, 7m, 18.75m, 0m),
                new PrintLabelEntry("Avery5963", 850m, 1100m, 400m, 200m, 18.75m, 50m, 2m, 5m, 12.5m, 0m),
                new PrintLabelEntry("Avery5970", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery5971", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery5972", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery5979", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery5979", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery5980", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery6570", 850m, 1100m, 175m, 125m, 46.8m, 50m, 4m, 8m, 18.75m, 0m),
                new PrintLabelEntry("Avery6571", 850m, 1100m, 300m, 62.5m, 84.15m, 50m, 2m, 16m, 81.699m, 0m),
                new PrintLabelEntry("Avery6572", 850m, 1100m, 200m, 262.5m, 18.75m, 50m, 3m, 5m, 12.5m, 0m),
                new PrintLabelEntry("Avery6573", 850m, 1100m, 800m, 500m, 25m, 50m, 1m, 2m, 0m, 0m),
                new PrintLabelEntry("Avery6874", 850m, 1100m, 375m, 300m, 37.5m, 62.5m, 2m, 3m, 25m, 37.5m),
                new PrintLabelEntry("Avery6878", 850m, 1100m, 375m, 475m, 37.5m, 62.5m, 2m, 2m, 25m, 25m),
                new PrintLabelEntry("Avery6879", 850m, 1100m, 375m, 125m, 37.5m, 15.95m, 2m, 6m, 25m, 23.62m),
                new PrintLabelEntry("Avery8160", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery8161", 850m, 1100m, 400m, 100m, 12.5m, 50m, 2m, 10m, 18.75m, 0m),
                new PrintLabelEntry("Avery8162", 850m, 1100m, 400m, 133.3m, 15.63m, 83.3m, 2m, 7m, 18.75m, 0m),
                new PrintLabelEntry("Avery8163", 850m, 1100m, 400m, 200m, 18.75m, 50m, 2m, 5m, 12.5m, 0m),
                new PrintLabelEntry("Avery8164", 850m, 1100m, 400m, 133.3m, 15.63m, 83.3m, 2m, 7m, 18.75m, 0m),
                new PrintLabelEntry("Avery8166", 850m, 1100m, 343.75m, 65.625m, 50m, 50m, 2m, 15m, 62.5m, 0m),
                new PrintLabelEntry("Avery8167", 850m, 1100m, 175m, 50m, 33.3m, 50m, 4m, 20m, 28.1m, 0m),
                new PrintLabelEntry("Avery8196", 850m, 1100m, 275m, 275m, 12.5m, 50m, 3m, 3m, 0m, 25m),
                new PrintLabelEntry("Avery8366", 850m, 1100m, 343.75m, 65.625m, 50m, 50m, 2m, 15m, 62.5m, 0m),
                new PrintLabelEntry("Avery8460", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("Avery8462", 850m, 1100m, 400m, 133.3m, 15.63m, 83.3m, 2m, 7m, 18.75m, 0m),
                new PrintLabelEntry("Avery8463", 850m, 1100m, 400m, 200m, 18.75m, 50m, 2m, 5m, 12.5m, 0m),
                new PrintLabelEntry("Avery8987", 850m, 1100m, 225m, 75m, 37.5m, 62.5m, 3m, 10m, 50m, 25m),
                new PrintLabelEntry("Brother TZe-241", 200m, 70.86m, 200m, 70.86m, 0m, 0m, 1m, 1m, 0m, 0m),
                new PrintLabelEntry("Brother TZe-251",  210m, 94m, 210m, 94m, 0m, 0m, 1m,1m, 63m, 0m),
                new PrintLabelEntry("DivBio CLTT-1000", 850m, 1100m, 150m, 75m, 25m, 31m, 5m, 12m, 12m, 12m),
                new PrintLabelEntry("Dymo 30330", 200m, 71.0m, 200m, 71.00m, 0m, 0m, 1m, 1m, 0m, 0m),
                new PrintLabelEntry("SheetLabels-SL100", 850m, 1100m, 262.5m, 100m, 18.8m, 50m, 3m, 10m, 12.5m, 0m),
                new PrintLabelEntry("SheetLabels-SL101", 850m, 1100m, 400m, 133.3m, 15.63m, 83.3m, 2m, 7m, 18.75m, 0m),
                new PrintLabelEntry("SheetLabels-SL102", 850m, 1100m, 400m, 200m, 18.75m, 50m, 2m, 5m, 12.5m, 0m),
                new PrintLabelEntry("SheetLabels-SL103", 850m, 1100m, 400m, 333.3m, 15.6m, 50m, 2m, 3m, 18.75m, 0m),
                new PrintLabelEntry("SheetLabels-SL105", 850m, 1100m, 175m, 50m, 33.3m, 50m, 4m, 20m, 28.1m, 0m),
                new PrintLabelEntry("SheetLabels-SL109", 850m, 1100m, 343.75m, 65.625m, 50m, 50m, 2m, 15m, 62.5m, 0m),
                new PrintLabelEntry("SheetLabels-SL116", 850m, 1100m, 400m, 150m, 16.7m, 100m, 2m, 6m, 16.7m, 0m),
                new PrintLabelEntry("SheetLabels-SL121", 850m, 1100m, 275m, 275m, 12.5m, 50m, 3m, 3m, 0m, 25m),
                new PrintLabelEntry("SheetLabels-SL145", 850m, 1100m, 350m, 500m, 50m, 50m, 2m, 2m, 50m, 0m),
                new PrintLabelEntry("SheetLabels-SL302", 850m, 1100m, 306.2m, 181.25m, 106.3m, 96.875m, 2m, 5m, 25m, 0m),
                new PrintLabelEntry("SheetLabels-SL499", 850m, 1100m, 375m, 300m, 37.5m, 62.5m, 2m, 3m, 25m, 37.5m),
                new PrintLabelEntry("SheetLabels-SL514", 850m, 1100m, 850m, 550m, 0m, 0m, 1m, 2m, 0m, 0m),
                new PrintLabelEntry("SheetLabels-SL515", 850m, 1100m, 800m, 500m, 25m, 50m, 1m, 2m, 0m, 0m),
                new PrintLabelEntry("SheetLabels-SL540", 850m, 1100m, 425m, 200m, 0m, 50m, 2m, 5m, 0m, 0m),
                new PrintLabelEntry("SheetLabels-SL550", 850m, 1100m, 400m, 100m, 12.5m, 50m, 2m, 10m, 18.75m, 0m),
                new PrintLabelEntry("SheetLabels-SL552", 850m, 1100m, 283.3m, 150m, 0m, 0m, 3m, 7m, 0m, 0m),
                new PrintLabelEntry("SheetLabels-SL571", 850m, 1100m, 375m, 475m, 37.5m, 62.5m, 2m, 2m, 25m, 25m),
                new PrintLabelEntry("SheetLabels-SL574", 850m, 1100m, 337.5m, 234.8m, 68.75m, 56.25m, 2m, 4m, 37.5m, 15.62m),
                new PrintLabelEntry("SheetLabels-SL576", 850m, 1100m, 375m, 125m, 37.5m, 15.95m, 2m, 6m, 25m, 23.62m),
                new PrintLabelEntry("SheetLabels-SL577", 850m, 1100m, 343.75m, 93.75m, 49.755m, 51.125m, 2m, 9m, 62.99m, 19.25m),
                new PrintLabelEntry("SheetLabels-SL683", 850m, 1100m, 175m, 66.6m, 30.75m, 50.5m, 4m, 15m, 29.5m, 0m),
                new PrintLabelEntry("SheetLabels-SL694", 850m, 1100m, 200m, 262.5m, 18.75m, 50m, 3m, 5m, 12.5m, 0m),
                new PrintLabelEntry("SheetLabels-SL700", 850m, 1100m, 225m, 75m, 37.5m, 62.5m, 3m, 10m, 50m, 25m),
                new PrintLabelEntry("SheetLabels-SL701", 850m, 1100m, 175m, 125m, 46.8m, 50m, 4m, 8m, 18.75m, 0m),
                new PrintLabelEntry("SheetLabels-SL704", 850m, 1100m, 300m, 62.5m, 84.15m, 50m, 2m, 16m, 81.699m, 0m),
                new PrintLabelEntry("SheetLabels-SLS02", 850m, 1100m, 581.25m, 65.6m, 133m, 50m, 1m, 15m, 0m, 0m),
            };
        }

        /// <summary>
        /// Gives entries already in origList priority over built-in entries with a matching name;
        /// their values are never replaced. The method throws if origList is null.
        /// </summary>
        public static void MergeWithDefaultEntries(List<PrintLabelEntry> origList)
        {
            // A fresh copy of the table, so the defaults added below become objects owned by the
            // caller's list.
            PrintLabelEntry[] defaultList = GetDefaultDefinitions();

            // Defaults are checked in table order. Because matches are added to origList while
            // looping, each later default is also compared against defaults added earlier in this
            // loop.
            foreach (PrintLabelEntry defEntry in defaultList)
            {
                // Names match when they are equal after trimming and upper-casing, so " avery5160
                // " in the caller's list blocks the default "Avery5160". Repeated table names are
                // also collapsed: the first "Avery5979" is added, and the second then finds it and
                // is skipped. Each check scans the whole list, so work grows with list length
                // times table size.
                if (origList.
                    Where((theRecord) => theRecord.LabelName.Trim().ToUpper() == defEntry.LabelName.Trim().ToUpper()).FirstOrDefault() == null)
                {
                    // Appended at the end of the list; the sort below moves it into name order.
                    origList.Add(defEntry);
                }
            }

            // Sorting after all additions puts the appended defaults among the caller's existing
            // entries instead of leaving them at the end.
            SortLabelList(origList);
        }

        /// <summary>
        /// Orders by LabelName using the default string comparison, which is culture-sensitive and
        /// case-aware, unlike the upper-cased matching in the merge. OrderBy is stable, so entries
        /// with equal names keep their relative order.
        /// </summary>
        public static void SortLabelList(List<PrintLabelEntry> origList)
        {
            // ToList forces the sorted copy to be built now. A deferred query would read origList
            // after the Clear below and produce nothing.
            List<PrintLabelEntry> sortedList = origList.OrderBy((theRecord) => theRecord.LabelName).ToList();
            // The same list object is emptied and refilled rather than replaced, so every holder
            // of a reference to it sees the sorted order.
            origList.Clear();
            // Adds the entries back in sorted order; the number of entries is the same as before
            // the sort.
            origList.AddRange(sortedList);
        }
    }
}
