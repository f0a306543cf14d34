/*
 * Builds an upper-cased alias list for one manufacturer from its alias string plus its trimmed
 * name; with no alias string, only the name is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroFen
{
	public class SearchManufacturerItem
	{
		public Manufacturer ManEntry;
		public List<string> UpperCaseAliases = new List<string>();

		public SearchManufacturerItem(Manufacturer manEntry)
		{
			ManEntry = manEntry;
			if (ManEntry.ManufacturerAliasesString == null || ManEntry.ManufacturerAliasesString.Trim() == "")
			{
				if (ManEntry.Name != null)
				{
					UpperCaseAliases.Add(ManEntry.Name.Trim().ToUpper());
				}
				return;
			}

			string tempSt = ManEntry.ManufacturerAliasesString.Trim().ToUpper();
			// Splitting on spaces breaks a multi-word alias into separate words, and empty pieces
			// are dropped.
			UpperCaseAliases = tempSt.Split(new[] {'\r', '\n', ',', ' '}, StringSplitOptions.RemoveEmptyEntries).ToList();
			if (ManEntry.Name != null)
			{
				UpperCaseAliases.Add(ManEntry.Name.Trim().ToUpper());
			}
		}
	}

}
