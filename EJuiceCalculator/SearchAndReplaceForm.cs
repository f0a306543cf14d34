/*
 * Lets the user pick an ingredient to find and another of the same type to put in its place, then
 * swaps it in every recipe that uses it or in one chosen recipe. Choosing the find ingredient runs
 * LoadLists, which refills the replacement and recipe lists. Through EnableReplace it keeps the
 * Replace button off until a replacement is picked and some recipe uses the ingredient. A click
 * hands each target recipe to ReplaceInRecipe, which edits and recalculates it, and then the lists
 * are reloaded so the edited recipes drop out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// Finds the recipes that use an ingredient and replaces it by another ingredient of the same
	/// type, in all of them or in one. The replacement keeps the entry's place and percentages.
	/// UpdatesMade tells the caller that a recipe was changed.
	/// </summary>
	public class SearchAndReplaceForm : MyFormClass
	{
		/// <summary>
		/// Set once any recipe has been edited and never cleared, so it stays true even if later
		/// replacements find nothing.
		/// </summary>
		public bool UpdatesMade = false;

		private JuiceData OurJuiceData;
		/// <summary>
		/// First item of the recipe box; because it is a string rather than a Recipe,
		/// buttonReplace_Click treats it as every recipe using the ingredient.
		/// </summary>
		private const string AllRecipesText = "All recipes";

		/// <summary>
		/// findIngredient, when given, is selected as the ingredient to find.
		/// </summary>
		public SearchAndReplaceForm(JuiceData juiceData, Ingredient findIngredient)
		{
			OurJuiceData = juiceData;
			InitializeComponent();

			foreach (Ingredient theIngredient in OurJuiceData.AllAvailableIngredients)
				comboBoxFind.Items.Add(theIngredient);

			// Setting the selection here fires comboBoxFind_SelectedIndexChanged, which fills the
			// other lists; with no ingredients nothing is selected and the Replace button stays
			// disabled.
			if (findIngredient != null && comboBoxFind.Items.Contains(findIngredient))
				comboBoxFind.SelectedItem = findIngredient;
			else if (comboBoxFind.Items.Count > 0)
				comboBoxFind.SelectedIndex = 0;
		}

		/// <summary>
		/// The recipes holding an entry of the ingredient.
		/// </summary>
		private List<Recipe> RecipesUsing(Ingredient theIngredient)
		{
			// An entry matches when its ingredient compares equal with ==; the list is built fresh
			// on each call, so it reflects edits already made.
			return (OurJuiceData.AllRecipes.Where(theRecipe => theRecipe.AllIngredients.Any(theEntry => theEntry.RecipeIngredient == theIngredient)).ToList());
		}

		/// <summary>
		/// Fills the replacement list (other ingredients of the same type) and the recipes that use
		/// the ingredient to find.
		/// </summary>
		private void LoadLists()
		{
			Ingredient findIngredient = comboBoxFind.SelectedItem as Ingredient;

			// Clearing the replacement box drops its selection, so after every reload a
			// replacement must be chosen again before Replace is enabled.
			comboBoxReplace.Items.Clear();
			comboBoxRecipes.Items.Clear();
			listBoxRecipes.Items.Clear();

			if (findIngredient != null)
			{
				// Deactivated ingredients are not offered as replacements.
				foreach (Ingredient theIngredient in OurJuiceData.GetActiveIngredients((Recipe)null))
				{
					if (theIngredient != findIngredient && theIngredient.IngredientType == findIngredient.IngredientType)
						comboBoxReplace.Items.Add(theIngredient);
				}

				comboBoxRecipes.Items.Add(AllRecipesText);
				foreach (Recipe theRecipe in RecipesUsing(findIngredient))
				{
					comboBoxRecipes.Items.Add(theRecipe);
					listBoxRecipes.Items.Add(theRecipe);
				}
				comboBoxRecipes.SelectedIndex = 0;
			}

			labelRecipesUsing.Text = "Recipes using the ingredient: " + listBoxRecipes.Items.Count;
			EnableReplace();
		}

		private void EnableReplace()
		{
			// Needs both ingredients chosen and at least one recipe using the one to find.
			buttonReplace.Enabled = comboBoxFind.SelectedItem != null && comboBoxReplace.SelectedItem != null && listBoxRecipes.Items.Count > 0;
		}

		/// <summary>
		/// Replaces the ingredient in one recipe. An entry of the replacement already in the recipe
		/// takes over the percentage of the one replaced; otherwise a new entry takes its place.
		/// </summary>
		private void ReplaceInRecipe(Recipe theRecipe, Ingredient findIngredient, Ingredient replaceIngredient)
		{
			// Only the first entry of the ingredient is handled; a recipe without one is left
			// untouched.
			RecipeEntry oldEntry = theRecipe.AllIngredients.FirstOrDefault(theEntry => theEntry.RecipeIngredient == findIngredient);
			if (oldEntry == null)
				return;

			RecipeEntry existingEntry = theRecipe.AllIngredients.FirstOrDefault(theEntry => theEntry.RecipeIngredient == replaceIngredient);
			if (existingEntry != null)
			{
				// Example: replacing a 5% entry when the replacement already holds 3% leaves one
				// entry of 8%.
				existingEntry.RecipePercentage += oldEntry.RecipePercentage;
				theRecipe.RemoveIngredient(oldEntry);
			}
			else
			{
				RecipeEntry newEntry = new RecipeEntry(replaceIngredient);
				newEntry.RecipePercentage = oldEntry.RecipePercentage;
				newEntry.RecipeTotalNicotineMGperML = oldEntry.RecipeTotalNicotineMGperML;
				newEntry.RecipeTotalPercentageInRecipe = oldEntry.RecipeTotalPercentageInRecipe;
				newEntry.RecipeAmountToMakeML = oldEntry.RecipeAmountToMakeML;
				// Putting the new entry at the old entry's index keeps the recipe's order of
				// entries.
				theRecipe.AllIngredients[theRecipe.AllIngredients.IndexOf(oldEntry)] = newEntry;
			}
			// The PG, VG and nicotine entries may be the one replaced.
			theRecipe.SetPGVGNicotineEntries();
			// Runs after the entries are reset so the totals are computed from the edited list.
			theRecipe.CalculateRecipe();
		}

		private void comboBoxFind_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadLists();
		}

		private void comboBoxReplace_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableReplace();
		}

		private void buttonReplace_Click(object sender, EventArgs e)
		{
			Ingredient findIngredient = comboBoxFind.SelectedItem as Ingredient;
			Ingredient replaceIngredient = comboBoxReplace.SelectedItem as Ingredient;
			// The hot key is bound to this handler too, so the selections are checked here rather
			// than relying on the button's state.
			if (findIngredient == null || replaceIngredient == null)
				return;

			List<Recipe> theRecipes;
			// A Recipe item means that one recipe; the All recipes text falls through to a fresh
			// search for every recipe using the ingredient.
			if (comboBoxRecipes.SelectedItem is Recipe)
				theRecipes = new List<Recipe> { (Recipe)comboBoxRecipes.SelectedItem };
			else
				theRecipes = RecipesUsing(findIngredient);

			foreach (Recipe theRecipe in theRecipes)
				ReplaceInRecipe(theRecipe, findIngredient, replaceIngredient);

			if (theRecipes.Count > 0)
				UpdatesMade = true;

			// Reloading removes the edited recipes from the lists, as they no longer use the
			// ingredient, and clears the replacement choice.
			LoadLists();
			labelResult.Text = findIngredient.ToString() + " replaced by " + replaceIngredient.ToString() + " in " + theRecipes.Count + " recipe(s).";
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void SearchAndReplaceForm_Load(object sender, EventArgs e)
		{
			// The window's hot keys run the same handlers as its buttons.
			HotKeyFunctionEntry[] theEntries =
			{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SearchReplace, buttonReplace_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SearchExit, buttonExit_Click)
			};
			new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.SearchReplaceWindow, theEntries);
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private Label labelFind;
		private ComboBox comboBoxFind;
		private Label labelReplace;
		private ComboBox comboBoxReplace;
		private Label labelRecipes;
		private ComboBox comboBoxRecipes;
		private Label labelRecipesUsing;
		private ListBox listBoxRecipes;
		private Label labelResult;
		private Button buttonReplace;
		private Button buttonExit;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Escape presses buttonExit as the form's CancelButton; the Replace button starts disabled
		/// until EnableReplace turns it on.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelFind = new System.Windows.Forms.Label();
			this.comboBoxFind = new System.Windows.Forms.ComboBox();
			this.labelReplace = new System.Windows.Forms.Label();
			this.comboBoxReplace = new System.Windows.Forms.ComboBox();
			this.labelRecipes = new System.Windows.Forms.Label();
			this.comboBoxRecipes = new System.Windows.Forms.ComboBox();
			this.labelRecipesUsing = new System.Windows.Forms.Label();
			this.listBoxRecipes = new System.Windows.Forms.ListBox();
			this.labelResult = new System.Windows.Forms.Label();
			this.buttonReplace = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelFind
			// 
			this.labelFind.AutoSize = true;
			this.labelFind.Location = new System.Drawing.Point(12, 15);
			this.labelFind.Name = "labelFind";
			this.labelFind.Text = "Find ingredient";
			// 
			// comboBoxFind
			// 
			this.comboBoxFind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFind.Location = new System.Drawing.Point(120, 12);
			this.comboBoxFind.Name = "comboBoxFind";
			this.comboBoxFind.Size = new System.Drawing.Size(260, 21);
			this.comboBoxFind.TabIndex = 1;
			this.comboBoxFind.SelectedIndexChanged += new System.EventHandler(this.comboBoxFind_SelectedIndexChanged);
			// 
			// labelReplace
			// 
			this.labelReplace.AutoSize = true;
			this.labelReplace.Location = new System.Drawing.Point(12, 42);
			this.labelReplace.Name = "labelReplace";
			this.labelReplace.Text = "Replace with";
			// 
			// comboBoxReplace
			// 
			this.comboBoxReplace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxReplace.Location = new System.Drawing.Point(120, 39);
			this.comboBoxReplace.Name = "comboBoxReplace";
			this.comboBoxReplace.Size = new System.Drawing.Size(260, 21);
			this.comboBoxReplace.TabIndex = 2;
			this.comboBoxReplace.SelectedIndexChanged += new System.EventHandler(this.comboBoxReplace_SelectedIndexChanged);
			// 
			// labelRecipes
			// 
			this.labelRecipes.AutoSize = true;
			this.labelRecipes.Location = new System.Drawing.Point(12, 69);
			this.labelRecipes.Name = "labelRecipes";
			this.labelRecipes.Text = "Replace in";
			// 
			// comboBoxRecipes
			// 
			this.comboBoxRecipes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRecipes.Location = new System.Drawing.Point(120, 66);
			this.comboBoxRecipes.Name = "comboBoxRecipes";
			this.comboBoxRecipes.Size = new System.Drawing.Size(260, 21);
			this.comboBoxRecipes.TabIndex = 3;
			// 
			// labelRecipesUsing
			// 
			this.labelRecipesUsing.AutoSize = true;
			this.labelRecipesUsing.Location = new System.Drawing.Point(12, 98);
			this.labelRecipesUsing.Name = "labelRecipesUsing";
			this.labelRecipesUsing.Text = "Recipes using the ingredient:";
			// 
			// listBoxRecipes
			// 
			this.listBoxRecipes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxRecipes.Location = new System.Drawing.Point(12, 116);
			this.listBoxRecipes.Name = "listBoxRecipes";
			this.listBoxRecipes.Size = new System.Drawing.Size(368, 147);
			this.listBoxRecipes.TabIndex = 4;
			// 
			// labelResult
			// 
			this.labelResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelResult.AutoSize = true;
			this.labelResult.Location = new System.Drawing.Point(12, 270);
			this.labelResult.Name = "labelResult";
			this.labelResult.Text = "";
			// 
			// buttonReplace
			// 
			this.buttonReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonReplace.Enabled = false;
			this.buttonReplace.Location = new System.Drawing.Point(12, 292);
			this.buttonReplace.Name = "buttonReplace";
			this.buttonReplace.Size = new System.Drawing.Size(75, 23);
			this.buttonReplace.TabIndex = 5;
			this.buttonReplace.Text = "Replace";
			this.buttonReplace.UseVisualStyleBackColor = true;
			this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(100, 292);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 6;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// SearchAndReplaceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(392, 327);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonReplace);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.listBoxRecipes);
			this.Controls.Add(this.labelRecipesUsing);
			this.Controls.Add(this.comboBoxRecipes);
			this.Controls.Add(this.labelRecipes);
			this.Controls.Add(this.comboBoxReplace);
			this.Controls.Add(this.labelReplace);
			this.Controls.Add(this.comboBoxFind);
			this.Controls.Add(this.labelFind);
			this.MinimizeBox = false;
			this.Name = "SearchAndReplaceForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find and replace ingredients";
			this.Load += new System.EventHandler(this.SearchAndReplaceForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
