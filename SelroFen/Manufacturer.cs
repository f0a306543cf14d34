/*
 * Stores a manufacturer's name, free-text aliases and notes, and keeps lists of manufacturers
 * ordered by name. Insertion scans for the first larger name, which gives alphabetical order only
 * if the list is already sorted, while renaming re-sorts the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroFen {
    public class Manufacturer {
        public string Name { get; set; }

        public string ManufacturerAliasesString { get; set; }

        public string Notes { get; set; }

        public Manufacturer() { }

        public Manufacturer(string name) {
            this.Name = name;
        }

        public override string ToString() {
            return this.Name;
        }

        public static void InsertInAlphaOrder(Manufacturer newEntry, List<Manufacturer> theList) {
            int i = 0;
            for (i = 0; i < theList.Count; i++) {
                // Equal names do not break, so a duplicate goes after existing matches; inserting
                // "B" into [A, C] stops at i = 1.
                if (newEntry.Name.CompareTo(theList[i].Name) < 0) {
                    break;
                }
            }

            // When no larger name exists, i equals Count and the entry is appended.
            if (i < theList.Count) {
                theList.Insert(i, newEntry);
            } else {
                theList.Add(newEntry);
            }
        }

        public List<string> GetAliasesAsList() {
            if (this.ManufacturerAliasesString==null || this.ManufacturerAliasesString.Trim()=="") {
                return new List<string>();
            } else { 
                // Spaces also split, so "Acme Corp, AC" yields three aliases: Acme, Corp, AC.
                char[] delimiters = new char[] { '\n', ',', ' ' };
                return this.ManufacturerAliasesString.Split(delimiters, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
        }

        public static void RenameManufacturer(Manufacturer theEntry, string newName, List<Manufacturer> theList) {
            theEntry.Name = newName; // do the simple stuff first

            // ToList copies the sorted items before Clear, since a deferred query over the cleared
            // list would re-add nothing.
            List<Manufacturer> theListOfManuf = theList
                .OrderBy(sItem => sItem.Name)
                .ToList();

            // Refilling in place keeps the same list object for anyone holding a reference to it.
            theList.Clear(); // Wipe out the whole list, then re-add in sorted order. 
            foreach (Manufacturer manuf in theListOfManuf) {
                theList.Add(manuf);
            }
        }
    }
}
