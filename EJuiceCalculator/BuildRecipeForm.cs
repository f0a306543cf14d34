using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// Builds a recipe from the amounts of its ingredients: one BuildRecipeControl row each for PG,
	/// VG and nicotine and one for each flavor, in ml, drops or grams. Saving turns the amounts
	/// into a recipe of their total volume: each flavor's share of the total, the nicotine strength
	/// of the whole and its PG/VG ratio. Opened with a recipe name, the rows start with that
	/// recipe's amounts. SavedRecipe is the recipe saved; ChangesWereMade tells the caller that the
	/// data changed.
	/// </summary>
	public class BuildRecipeForm : MyFormClass
	{
		/// <summary>
		/// Set only by a successful save. Exit leaves it false.
		/// </summary>
		public bool ChangesWereMade = false;
		public Recipe SavedRecipe = null;

		private JuiceData OurJuiceData;
		private DefaultOptions OurDefaultOptions;
		private List<Ingredient> ActiveIngredients;

		public BuildRecipeForm(JuiceData juiceData, DefaultOptions ourDefaultOptions, string theName)
		{
			OurJuiceData = juiceData;
			OurDefaultOptions = ourDefaultOptions;
			InitializeComponent();

			Recipe theRecipe = null;
			if (theName != null)
				theRecipe = OurJuiceData.AllRecipes.FirstOrDefault(loopRecipe => loopRecipe.Name == theName);
			ActiveIngredients = OurJuiceData.GetActiveIngredients(theRecipe);

			if (theRecipe == null)
			{
				// A new recipe starts with the first active PG and VG ingredients, nicotine set to
				// "None", and one empty flavor row.
				AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.PGEntry, ActiveIngredients.FirstOrDefault(theIng => theIng.IngredientType == Ingredient.IngredientTypeValues.PGEntry), 0);
				AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.VGEntry, ActiveIngredients.FirstOrDefault(theIng => theIng.IngredientType == Ingredient.IngredientTypeValues.VGEntry), 0);
				AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.Nicotine, null, 0);
				AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.Flavor, null, 0);
			}
			else
			{
				// The rows start with the amounts the recipe makes now.
				textBoxName.Text = theRecipe.Name;
				theRecipe.CalculateRecipe();
				AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.PGEntry, theRecipe.PGEntry.RecipeIngredient, theRecipe.PGEntry.CalculatedAmountToAdd);
				AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.VGEntry, theRecipe.VGEntry.RecipeIngredient, theRecipe.VGEntry.CalculatedAmountToAdd);
				if (theRecipe.NicotineEntry == null)
					AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.Nicotine, null, 0);
				else
					AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.Nicotine, theRecipe.NicotineEntry.RecipeIngredient, theRecipe.NicotineEntry.CalculatedAmountToAdd);
				// Only flavor entries get rows here. PG, VG and nicotine already have their own
				// rows, so this avoids duplicates.
				foreach (RecipeEntry theEntry in theRecipe.AllIngredients.Where(loopEntry => loopEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor))
					AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.Flavor, theEntry.RecipeIngredient, theEntry.CalculatedAmountToAdd);
			}
			UpdateSummary();
		}

		/// <summary>
		/// Adds a row of the type with the ingredient selected (the first of the list when none
		/// is given, "None" for nicotine) and the amount in ml.
		/// </summary>
		private BuildRecipeControl AddRow(BuildRecipeControl.BuildRecipeControlTypeValues theType, Ingredient theIngredient, decimal theVolume)
		{
			// Order matters. The type must be set before the list is filled, because the list is
			// filtered by it. The row must join the panel before an amount is set, so the
			// recalculation finds its siblings. The handlers must be attached before the amount is
			// set, so the summary updates.
			BuildRecipeControl theRow = new BuildRecipeControl();
			theRow.ControlType = theType;
			theRow.UpdateComboboxListItems(ActiveIngredients);
			flowLayoutPanelRows.Controls.Add(theRow);
			// Nicotine is selected even when null, so that row shows "None".
			if (theIngredient != null || theType == BuildRecipeControl.BuildRecipeControlTypeValues.Nicotine)
				theRow.SelectIngredient(theIngredient);
			theRow.RecipeUpdated += new BuildRecipeControl.RecipeUpdatedEventHandler(Row_RecipeUpdated);
			theRow.RemoveMe += new BuildRecipeControl.RemoveControlRequestedEventHandler(Row_RemoveMe);
			if (theVolume != 0)
				theRow.SetIngredientVolume(theVolume);
			return (theRow);
		}

		private List<BuildRecipeControl> AllRows()
		{
			return (flowLayoutPanelRows.Controls.OfType<BuildRecipeControl>().ToList());
		}

		/// <summary>
		/// The rows that hold an ingredient and an amount.
		/// </summary>
		private List<BuildRecipeControlEntry> UsedEntries()
		{
			// Leaves out "None" nicotine, rows with nothing selected and zero amounts, so none of
			// them reach the summary or the saved recipe.
			return (AllRows().Select(theRow => theRow.BuildEntry).Where(theEntry => theEntry.TheIngredient != null && theEntry.TotalVolume > 0).ToList());
		}

		private void UpdateSummary()
		{
			List<BuildRecipeControlEntry> theEntries = UsedEntries();
			decimal totalVolume = theEntries.Sum(theEntry => theEntry.TotalVolume);
			// Also guards the divisions below against a zero total.
			if (totalVolume == 0)
			{
				labelSummary.Text = "Total 0 ml";
			}
			else
			{
				// Each value is weighted by volume. For example, 10 ml at 100 mg/ml in a 100 ml
				// total shows as 10.00 mg/ml.
				decimal nicotine = theEntries.Sum(theEntry => theEntry.TotalVolume * theEntry.TheIngredient.DefaultMGNicotineLevel) / totalVolume;
				decimal vg = theEntries.Sum(theEntry => theEntry.TotalVolume * theEntry.TheIngredient.DefaultVGPercentage) / totalVolume;
				decimal pg = theEntries.Sum(theEntry => theEntry.TotalVolume * theEntry.TheIngredient.DefaultPGPercentage) / totalVolume;
				decimal flavor = theEntries.Where(theEntry => theEntry.TheIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor).Sum(theEntry => theEntry.TotalVolume) / totalVolume;
				labelSummary.Text = "Total " + totalVolume.ToString("###0.00") + " ml, nicotine " + nicotine.ToString("##0.00") + " mg/ml, PG " + (pg * 100).ToString("##0.0") +
					"% / VG " + (vg * 100).ToString("##0.0") + "%, flavor " + (flavor * 100).ToString("##0.00") + "%";
			}
			// buttonSave_Click checks this again because the save hot key calls it directly, even
			// while the button is disabled.
			buttonSave.Enabled = totalVolume > 0 && textBoxName.Text.Trim() != "";
		}

		/// <summary>
		/// The recipe the amounts make.
		/// </summary>
		private Recipe BuildTheRecipe(string theName)
		{
			// Only called after the Save check, so totalVolume is above zero for the divisions
			// below.
			List<BuildRecipeControlEntry> theEntries = UsedEntries();
			decimal totalVolume = theEntries.Sum(theEntry => theEntry.TotalVolume);

			// The PG and VG rows' ingredients become the recipe's PG and VG entries.
			List<Ingredient> baseIngredients = AllRows().Select(theRow => theRow.BuildEntry.TheIngredient).Where(theIng => theIng != null).ToList();
			baseIngredients.AddRange(OurJuiceData.AllAvailableIngredients);
			Recipe newRecipe = new Recipe(baseIngredients);
			newRecipe.Name = theName;
			newRecipe.RecipeCategory = "";
			newRecipe.DefaultAmountToMake = totalVolume;
			if (OurDefaultOptions.RecipeDefaultPrecedence == DefaultOptions.RecipePrecedenceValues.PG)
				newRecipe.DefaultPGVGPrecedence = Recipe.PGVGPrecedenceValues.PGFirst;
			else
				newRecipe.DefaultPGVGPrecedence = Recipe.PGVGPrecedenceValues.VGFirst;

			// Nicotine is the strength of the whole, nicotine carried by flavors included.
			newRecipe.DefaultNicotineLevel = theEntries.Sum(theEntry => theEntry.TotalVolume * theEntry.TheIngredient.DefaultMGNicotineLevel) / totalVolume;

			foreach (BuildRecipeControlEntry theEntry in theEntries)
			{
				if (theEntry.TheIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
				{
					// Only the first nicotine row becomes an entry. Every nicotine row still
					// counts toward DefaultNicotineLevel above.
					if (newRecipe.NicotineEntry == null)
						newRecipe.AddNewIngredient(new RecipeEntry(theEntry.TheIngredient));
				}
				else if (theEntry.TheIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
				{
					// A flavor in two rows is one entry with both amounts.
					RecipeEntry flavorEntry = newRecipe.AllIngredients.FirstOrDefault(loopEntry => loopEntry.RecipeIngredient == theEntry.TheIngredient);
					if (flavorEntry == null)
					{
						flavorEntry = new RecipeEntry(theEntry.TheIngredient);
						flavorEntry.RecipePercentage = 0;
						newRecipe.AddNewIngredient(flavorEntry);
					}
					// For example, two rows of one flavor at 5 ml and 3 ml in 100 ml give 0.08.
					flavorEntry.RecipePercentage += theEntry.TotalVolume / totalVolume;
				}
			}

			// The PG/VG ratio of everything in the bottle; as a share of the whole batch when the
			// options base percentages on the total volume, else of the PG and VG in it.
			decimal totalPG = theEntries.Sum(theEntry => theEntry.TotalVolume * theEntry.TheIngredient.DefaultPGPercentage);
			decimal totalVG = theEntries.Sum(theEntry => theEntry.TotalVolume * theEntry.TheIngredient.DefaultVGPercentage);
			// For example, 30 ml of PG and 60 ml of VG in 100 ml give 0.30/0.60 against the total,
			// or 0.333/0.667 against PG plus VG.
			decimal ratioBase = OurDefaultOptions.PercentagesBasedOnTotalVolume ? totalVolume : totalPG + totalVG;
			// The base is zero when no entry carries PG or VG. In that case the constructor's
			// values are kept.
			if (ratioBase != 0)
			{
				newRecipe.PGEntry.RecipeTotalPercentageInRecipe = totalPG / ratioBase;
				newRecipe.VGEntry.RecipeTotalPercentageInRecipe = totalVG / ratioBase;
			}

			newRecipe.CalculateRecipe();
			return (newRecipe);
		}

		private void Row_RecipeUpdated(object sender, decimal e)
		{
			UpdateSummary();
		}

		private void Row_RemoveMe(object sender, EventArgs e)
		{
			BuildRecipeControl theRow = (BuildRecipeControl)sender;
			flowLayoutPanelRows.Controls.Remove(theRow);
			theRow.Dispose();
			// The other rows' shares of the total change.
			BuildRecipeControl otherRow = AllRows().FirstOrDefault();
			if (otherRow != null)
				otherRow.ForceRecalculation();
			UpdateSummary();
		}

		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			UpdateSummary();
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			BuildRecipeControl theRow = AddRow(BuildRecipeControl.BuildRecipeControlTypeValues.Flavor, null, 0);
			flowLayoutPanelRows.ScrollControlIntoView(theRow);
			theRow.Focus();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			UpdateSummary();
			if (!buttonSave.Enabled)
				return;

			string theName = textBoxName.Text.Trim();
			Recipe newRecipe = BuildTheRecipe(theName);
			// Names are compared ignoring case, so "Mint" replaces "MINT".
			Recipe existingRecipe = OurJuiceData.AllRecipes.FirstOrDefault(theRecipe => theRecipe.Name.ToUpper() == theName.ToUpper());

			if (existingRecipe == null)
			{
				OurJuiceData.AddNewRecipe(newRecipe);
				SavedRecipe = newRecipe;
			}
			else
			{
				if (MessageBox.Show("A recipe named " + existingRecipe.Name + " exists. Replace its ingredients and amounts with these?", "Recipe exists",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				// The recipe keeps its notes, rating, category and history.
				existingRecipe.AllIngredients = newRecipe.AllIngredients;
				existingRecipe.SetPGVGNicotineEntries();
				existingRecipe.DefaultAmountToMake = newRecipe.DefaultAmountToMake;
				existingRecipe.DefaultNicotineLevel = newRecipe.DefaultNicotineLevel;
				existingRecipe.DefaultPGVGPrecedence = newRecipe.DefaultPGVGPrecedence;
				existingRecipe.CalculateRecipe();
				SavedRecipe = existingRecipe;
			}

			ChangesWereMade = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void BuildRecipeForm_Load(object sender, EventArgs e)
		{
			// The window's hot keys run the same handlers as its buttons.
			HotKeyFunctionEntry[] theEntries =
			{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.BuildAdd, buttonAdd_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.BuildSave, buttonSave_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.BuildExit, buttonExit_Click)
			};
			new HotKeyMonitor(this, OurDefaultOptions, HotKeyDefinitions.WindowTypes.BuildRecipeWindow, theEntries);
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private Label labelName;
		private TextBox textBoxName;
		private Button buttonAdd;
		private Button buttonSave;
		private Button buttonExit;
		private FlowLayoutPanel flowLayoutPanelRows;
		private Label labelSummary;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.flowLayoutPanelRows = new System.Windows.Forms.FlowLayoutPanel();
			this.labelSummary = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Text = "Recipe name";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(90, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(250, 20);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(360, 10);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(95, 23);
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Text = "Add ingredient";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(465, 10);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 3;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(550, 10);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 4;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// flowLayoutPanelRows
			// 
			this.flowLayoutPanelRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanelRows.AutoScroll = true;
			this.flowLayoutPanelRows.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanelRows.Location = new System.Drawing.Point(12, 42);
			this.flowLayoutPanelRows.Name = "flowLayoutPanelRows";
			this.flowLayoutPanelRows.Size = new System.Drawing.Size(730, 300);
			this.flowLayoutPanelRows.TabIndex = 5;
			this.flowLayoutPanelRows.WrapContents = false;
			// 
			// labelSummary
			// 
			this.labelSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelSummary.AutoSize = true;
			this.labelSummary.Location = new System.Drawing.Point(12, 352);
			this.labelSummary.Name = "labelSummary";
			this.labelSummary.Text = "";
			// 
			// BuildRecipeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(754, 376);
			this.Controls.Add(this.labelSummary);
			this.Controls.Add(this.flowLayoutPanelRows);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelName);
			this.MinimizeBox = false;
			this.Name = "BuildRecipeForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Build recipe from ingredient amounts";
			this.Load += new System.EventHandler(this.BuildRecipeForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
