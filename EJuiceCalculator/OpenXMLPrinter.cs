/*
 * Fills the merge fields of a Word template with recipe and ingredient values, then opens the
 * result. The constructor builds a temporary path with the template's extension, opens the
 * template through WordXMLDocument and reads every field the template defines into AllFields,
 * noting the column and starting row of repeatable fields. Every value goes through PrintTheField,
 * which writes a non-repeatable field once and writes a repeatable field into its current row
 * before moving that row down. The public print methods end by removing unset merge codes, closing
 * the document and opening the file with the shell; PrintAllRecipes holds this step back until
 * every recipe has been written.
 */
using System;
using OpenXMLHelper;
using SelroFen;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EJuiceCalculator
{
	/// <summary>
	/// Prints all the recipes or just a single recipe
	/// </summary>
	public class OpenXMLPrinter
	{
		/// <summary>
		/// Path of the working copy that gets filled in and then opened.
		/// </summary>
		string TempPath = "";
		WordXMLDocument TheHelper;
		string[] RecipeFields = { "RecipeName", "RecipeNotes", "RecipeNicStrength", "RecipePGLevel", "RecipeVGLevel", "RecipeFlavorLevel", "RecipeAmount", "RecipeCost", "RecipeCreateDate", "RecipeRating", "RecipeLastModDate" };
		string[] RecIngFields = { "IngPercentage","IngDrops","IngWeight","IngVolume","IngName","IngPGPercentage","IngVGPercentage","IngNicLevel","IngDropsPerML","IngType","IngGramsPerML","IngCost","IngCostML","IngCostPerML","IngAmountInInventory","IngInventoryThreshhold","IngManufacturerName","IngCategoryName","IngDeactivated","IngPurchaseDate","IngVendor" };
		/// <summary>
		/// Each entry carries printing state (printed flag, next row) that persists across all
		/// print calls on this instance.
		/// </summary>
		List<FieldInfo> AllFields = new List<FieldInfo>();

		public OpenXMLPrinter(string pathName)
		{
			// GetTempFileName creates an empty .tmp file; only its folder and base name are
			// reused, with the template's extension swapped in, so tmpAB12.tmp plus a .docx
			// template gives tmpAB12.docx in the same folder.
			TempPath = Path.GetTempFileName();
			TempPath = Path.Combine(Path.GetDirectoryName(TempPath), Path.GetFileNameWithoutExtension(TempPath) + Path.GetExtension(pathName));
			TheHelper = new WordXMLDocument();
			TheHelper.OpenWordDocument(pathName, TempPath);
			// Must come after OpenWordDocument because it asks the helper for the document's
			// fields.
			BuildFieldList();
		}

		public void PrintAllRecipes(IEnumerable<SelroFen.Recipe> allRecipes)
		{
			foreach (SelroFen.Recipe r in allRecipes)
			{
				// dontClose true keeps the document open so each recipe continues filling rows;
				// cleanup and launch run once after the loop.
				PrintRecipe(r, true);
			}
			TheHelper.RemoveAllUnsetMergeCodes();
			LaunchTheDocument();
		}

		private void LaunchTheDocument()
		{
			// The document is closed before its file is handed to the shell to open.
			TheHelper.CloseOpenedDocument(false);
			try
			{
				SelroFen.Shell.Open(TempPath);
			}
			catch
			{
				// Any exception from the shell open is reported as a missing .DOCX viewer.
				System.Windows.Forms.MessageBox.Show("Error launching the document, it appears that you do not have an application installed that is capable of viewing .DOCX files.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				
			}
		}

		public void PrintRecipe(SelroFen.Recipe theRecipe, bool dontClose=false)
		{
			PrintTheField("RecipeName", theRecipe.Name);
			PrintTheField("RecipeNotes", theRecipe.Notes);
			// Fractions are scaled to percent for display, e.g. a PG level of 0.7 prints as
			// 70.00%.
			PrintTheField("RecipeNicStrength", theRecipe.CalculatedNicLevel.ToString("#0.00")+" mg");
			PrintTheField("RecipePGLevel", (theRecipe.CalculatedPGLevel * 100M).ToString("#0.00")+"%" );
			PrintTheField("RecipeVGLevel", (theRecipe.CalculatedVGLevel * 100M).ToString("#0.00") + "%");
			PrintTheField("RecipeFlavorLevel", (theRecipe.CalculatedFlavorLevel * 100M).ToString("#0.00") + "%");
			PrintTheField("RecipeAmount", theRecipe.CalculatedAmountToMake.ToString("###0.000")+" ml");

			if (theRecipe.CalculatedCostIsValid)
			{
				PrintTheField("RecipeCost", theRecipe.CalculatedCost.ToString("C"));
			}
			else
			{
				// When the cost isn't valid, the partial total still prints, followed by a note.
				PrintTheField("RecipeCost", theRecipe.CalculatedCost.ToString("C")+" Cost/ml was not provided for all ingredients");
			}

			// A null date leaves the field unwritten, and RemoveAllUnsetMergeCodes clears it
			// later.
			if (theRecipe.RecipeCreatedDate != null)
			{
				PrintTheField("RecipeCreateDate", ((DateTime)theRecipe.RecipeCreatedDate).ToString("MM/dd/yyyy"));
			}

			PrintTheField("RecipeRating", theRecipe.RecipeRating.ToString());

			if (theRecipe.LastMadeDate != null)
				PrintTheField("RecipeLastModDate", ((DateTime)theRecipe.LastMadeDate).ToString("MM/dd/yyyy"));


			// Only flavor entries are gathered and sorted by display text; nicotine, PG and VG are
			// inserted at the front afterwards in a fixed order.
			List<SelroFen.RecipeEntry> RE = (from theIng in theRecipe.AllIngredients where
				theIng.RecipeIngredient.IngredientType==Ingredient.IngredientTypeValues.Flavor orderby theIng.ToString() select theIng).ToList();

			// i is where PG goes, just after nicotine when present: with nicotine and flavors A, B
			// the order is Nicotine, PG, VG, A, B; without it, PG, VG, A, B.
			int i = 0;
			if (theRecipe.NicotineEntry != null)
			{
				RE.Insert(0, theRecipe.NicotineEntry);
				i++;
			}
			
			RE.Insert(i, theRecipe.PGEntry);
			RE.Insert(i + 1, theRecipe.VGEntry);

			foreach (RecipeEntry theIng in RE)
			{
				// Each entry writes its calculated values and then its ingredient's defaults,
				// advancing the rows of the repeatable fields it touches.
				PrintRecipeEntryValues(theIng);
				PrintIngredientValues(theIng.RecipeIngredient);
			}

			if (!dontClose)
			{
				TheHelper.RemoveAllUnsetMergeCodes();
				LaunchTheDocument();
			}
		}

		private void PrintRecipeEntryValues(RecipeEntry theIng)
		{
			PrintTheField("IngPercentage", (theIng.CalculatedTotalPercentage * 100M).ToString("#0.00")+"%");
			PrintTheField("IngDrops", theIng.CalculatedDrops.ToString("###0.0"));
			PrintTheField("IngWeight", (theIng.CalculatedGrams.ToString("###0.000")+" g"));
			PrintTheField("IngVolume", (theIng.CalculatedAmountToAdd.ToString("###0.000") + " ml"));
		}

		public void PrintAllIngredients(IEnumerable<SelroFen.Ingredient> allIngredients)
		{
			foreach (SelroFen.Ingredient theIng in allIngredients)
			{
				PrintIngredientValues(theIng);
			}

			TheHelper.RemoveAllUnsetMergeCodes();
			LaunchTheDocument();
		}

		private void PrintIngredientValues(Ingredient theIng)
		{
			PrintTheField("IngName", theIng.ToString());
			PrintTheField("IngNotes", theIng.DefaultNotes);
			PrintTheField("IngPGPercentage", (theIng.DefaultPGPercentage*100M).ToString("#0.00")+"%");
			PrintTheField("IngVGPercentage", (theIng.DefaultVGPercentage * 100M).ToString("#0.00") + "%");
			PrintTheField("IngNicLevel", theIng.DefaultMGNicotineLevel.ToString("#0.00")+" mg" );
			PrintTheField("IngDropsPerML", theIng.DefaultDropsPerML.ToString("###0.0"));

			// A flavor ingredient flagged as other prints Other; a type that matches none of the
			// branches prints an empty string.
			string Type = "";
			if (theIng.IngredientType ==  Ingredient.IngredientTypeValues.Flavor)
			{
				if (theIng.DefaultOtherIngredientType)
				{
					Type="Other";
				}
				else
				{
					Type = "Flavor";
				}
			}
			else if (theIng.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
			{
				Type = "Nicotine";
			}
			else if (theIng.IngredientType == Ingredient.IngredientTypeValues.PGEntry)
			{
				Type = "PG";
			}
			else if (theIng.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
			{
				Type = "VG";
			}

			PrintTheField("IngType", Type);
			PrintTheField("IngGramsPerML", theIng.DefaultGramsPerML.ToString("###0.000")+" g");
			PrintTheField("IngCost", theIng.Cost.ToString("C"));
			PrintTheField("IngCostML", theIng.CostMLs.ToString("###0.000")+" ml");
			PrintTheField("IngCostPerML",theIng.CostPerML.ToString("C") );
			PrintTheField("IngAmountInInventory", theIng.AmountInInventory.ToString("###0.000")+" ml");
			PrintTheField("IngInventoryThreshhold", theIng.InventoryThreshhold.ToString("###0.000")+" ml");
			PrintTheField("IngManufacturerName", theIng.ManufacturerName);
			PrintTheField("IngCategoryName", theIng.FolderName);

			// An active ingredient still writes an empty string, so the field is set and its row
			// advances.
			string Deact = "";

			if (theIng.Deactivated)
			{
				Deact="Deactivated";
			}

			PrintTheField("IngDeactivated", Deact);

			if (theIng.PurchaseDate != null)
			{
				PrintTheField("IngPurchaseDate", ((DateTime)theIng.PurchaseDate).ToString("MM/dd/yyyy"));
			}

			PrintTheField("IngVendor", theIng.Vendor);


		}

		/// <summary>
		/// Build the list of fields and see if they are repeatable
		/// </summary>
		private void BuildFieldList()
		{
			foreach (string s in TheHelper.GetAllDefinedFields())
			{
				FieldInfo FI = new FieldInfo();
				FI.FieldName = s;

				bool repeatable;
				// Only the out value is used; the method's return value is ignored.
				TheHelper.DoesFieldExist(s, out repeatable);
				FI.Repeatable = repeatable;
				if (repeatable)
				{
					FI.ColIndex = TheHelper.GetColumnIndexOfField(s);
					FI.RowIndex = TheHelper.GetOriginalRowOfField(s);
				}

				AllFields.Add(FI);
			}
		}

		/// <summary>
		/// Does the actual printing of the field, keeps track of the next row for all repeatable items
		/// </summary>
		private void PrintTheField(string fieldName, string fieldValue)
		{
			// Names match case-insensitively, and each matching entry is handled, so a name
			// defined more than once is written to every occurrence.
			foreach (FieldInfo theEntry in (from z in AllFields where z.FieldName.ToUpper() == fieldName.ToUpper() select z).ToList())
			{
				if (!theEntry.Repeatable)
				{
					// A non-repeatable field keeps the first value it gets; a later one, such as
					// the second recipe's name in PrintAllRecipes, is ignored.
					if (!theEntry.NonRepeatablePrinted)
					{
						TheHelper.SetFieldValue(theEntry.FieldName, fieldValue);
						theEntry.NonRepeatablePrinted = true;
					}
					continue;
				}
				
				// A null value skips the write but the row still advances, so the next value goes
				// to the next row and this cell stays unset.
				if (fieldValue != null)
					TheHelper.SetFieldValue(theEntry.FieldName, theEntry.RowIndex, fieldValue, false);

				theEntry.RowIndex++;
			}
		}

		private void PrintAllRecipeFields()
		{
		
		}

	}
}
