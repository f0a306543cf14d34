/*
 * Lists the recipes that contain every checked ingredient and whose name holds the typed text, and
 * passes a chosen one to whatever subscribes to RecipeSelected. Search fills the result list from
 * FindRecipes, Clear resets all inputs and results, and Show or a double-click on a result raises
 * the event while the window stays open. The Show button is enabled only while a result is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// Search for recipes: finds the recipes that hold every checked ingredient and whose name
	/// holds the text given (either may be left empty). Choosing a found recipe raises
	/// RecipeSelected, so the main window shows it; the window stays open for the next search.
	/// </summary>
	public class SearchIngredients : MyFormClass
	{
		/// <summary>
		/// Subscribers receive the recipe picked from the results.
		/// </summary>
		public delegate void RecipeSelectedEventHandler(object sender, Recipe theRecipe);
		public event RecipeSelectedEventHandler RecipeSelected;

		private JuiceData OurJuiceData;

		public SearchIngredients(JuiceData juiceData)
		{
			OurJuiceData = juiceData;
			InitializeComponent();

			foreach (Ingredient theIngredient in OurJuiceData.AllAvailableIngredients)
				checkedListBoxIngredients.Items.Add(theIngredient);
		}

		/// <summary>
		/// The recipes holding all the checked ingredients whose name contains the text (case
		/// ignored), in name order.
		/// </summary>
		private List<Recipe> FindRecipes()
		{
			List<Ingredient> chosen = checkedListBoxIngredients.CheckedItems.Cast<Ingredient>().ToList();
			string nameText = textBoxName.Text.Trim();

			// With nothing checked, All is true for every recipe, and an empty name text matches
			// every name, so a search with no criteria lists all recipes; a null name counts as
			// empty. Example: with A and B checked, a recipe holding only A is left out.
			return (OurJuiceData.AllRecipes.Where(theRecipe =>
					chosen.All(theIngredient => theRecipe.AllIngredients.Any(theEntry => theEntry.RecipeIngredient == theIngredient)) &&
					(nameText == "" || (theRecipe.Name ?? "").IndexOf(nameText, StringComparison.OrdinalIgnoreCase) >= 0))
				.OrderBy(theRecipe => theRecipe.Name).ToList());
		}

		private void buttonSearch_Click(object sender, EventArgs e)
		{
			listBoxRecipes.Items.Clear();
			foreach (Recipe theRecipe in FindRecipes())
				listBoxRecipes.Items.Add(theRecipe);

			labelFound.Text = "Recipes found: " + listBoxRecipes.Items.Count;
			// Refilling the list leaves nothing selected, so Show waits for a new selection.
			buttonShow.Enabled = false;
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			// Unchecks every ingredient by index.
			for (int i = 0; i < checkedListBoxIngredients.Items.Count; i++)
				checkedListBoxIngredients.SetItemChecked(i, false);
			textBoxName.Text = "";
			listBoxRecipes.Items.Clear();
			labelFound.Text = "";
			buttonShow.Enabled = false;
		}

		private void listBoxRecipes_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonShow.Enabled = listBoxRecipes.SelectedItem != null;
		}

		private void buttonShow_Click(object sender, EventArgs e)
		{
			Recipe theRecipe = listBoxRecipes.SelectedItem as Recipe;
			// Does nothing when no result is selected, which a double-click can cause, or when
			// nothing subscribes.
			if (theRecipe != null && RecipeSelected != null)
				RecipeSelected(this, theRecipe);
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void SearchIngredients_Load(object sender, EventArgs e)
		{
			HotKeyFunctionEntry[] ourKeyFunctions = new HotKeyFunctionEntry[]
				{
					new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SearchRecipeSearch, buttonSearch_Click),
					new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SearchRecipeExit, buttonExit_Click),
				};

			new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.SearchRecipesWindow, ourKeyFunctions);
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private Label labelIngredients;
		private CheckedListBox checkedListBoxIngredients;
		private Label labelName;
		private TextBox textBoxName;
		private Button buttonSearch;
		private Button buttonClear;
		private Label labelFound;
		private ListBox listBoxRecipes;
		private Button buttonShow;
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
		/// Enter runs Search as the AcceptButton and Escape presses Exit as the CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelIngredients = new System.Windows.Forms.Label();
			this.checkedListBoxIngredients = new System.Windows.Forms.CheckedListBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.buttonClear = new System.Windows.Forms.Button();
			this.labelFound = new System.Windows.Forms.Label();
			this.listBoxRecipes = new System.Windows.Forms.ListBox();
			this.buttonShow = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// SearchIngredients (size first, so the anchored controls keep their places)
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 380);
			// 
			// labelIngredients
			// 
			this.labelIngredients.AutoSize = true;
			this.labelIngredients.Location = new System.Drawing.Point(12, 9);
			this.labelIngredients.Name = "labelIngredients";
			this.labelIngredients.Text = "Recipes using all of these ingredients";
			// 
			// checkedListBoxIngredients
			// 
			this.checkedListBoxIngredients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.checkedListBoxIngredients.CheckOnClick = true;
			this.checkedListBoxIngredients.IntegralHeight = false;
			this.checkedListBoxIngredients.Location = new System.Drawing.Point(12, 27);
			this.checkedListBoxIngredients.Name = "checkedListBoxIngredients";
			this.checkedListBoxIngredients.Size = new System.Drawing.Size(260, 304);
			this.checkedListBoxIngredients.TabIndex = 1;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(288, 9);
			this.labelName.Name = "labelName";
			this.labelName.Text = "and whose name contains";
			// 
			// textBoxName
			// 
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxName.Location = new System.Drawing.Point(288, 27);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(260, 20);
			this.textBoxName.TabIndex = 2;
			// 
			// buttonSearch
			// 
			this.buttonSearch.Location = new System.Drawing.Point(288, 55);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(75, 23);
			this.buttonSearch.TabIndex = 3;
			this.buttonSearch.Text = "Search";
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(369, 55);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(75, 23);
			this.buttonClear.TabIndex = 4;
			this.buttonClear.Text = "Clear";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// labelFound
			// 
			this.labelFound.AutoSize = true;
			this.labelFound.Location = new System.Drawing.Point(288, 86);
			this.labelFound.Name = "labelFound";
			this.labelFound.Text = "";
			// 
			// listBoxRecipes
			// 
			this.listBoxRecipes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxRecipes.IntegralHeight = false;
			this.listBoxRecipes.Location = new System.Drawing.Point(288, 104);
			this.listBoxRecipes.Name = "listBoxRecipes";
			this.listBoxRecipes.Size = new System.Drawing.Size(260, 227);
			this.listBoxRecipes.TabIndex = 5;
			this.listBoxRecipes.SelectedIndexChanged += new System.EventHandler(this.listBoxRecipes_SelectedIndexChanged);
			this.listBoxRecipes.DoubleClick += new System.EventHandler(this.buttonShow_Click);
			// 
			// buttonShow
			// 
			this.buttonShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShow.Enabled = false;
			this.buttonShow.Location = new System.Drawing.Point(12, 345);
			this.buttonShow.Name = "buttonShow";
			this.buttonShow.Size = new System.Drawing.Size(100, 23);
			this.buttonShow.TabIndex = 6;
			this.buttonShow.Text = "Show recipe";
			this.buttonShow.UseVisualStyleBackColor = true;
			this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(120, 345);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 7;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// SearchIngredients
			// 
			this.AcceptButton = this.buttonSearch;
			this.CancelButton = this.buttonExit;
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonShow);
			this.Controls.Add(this.listBoxRecipes);
			this.Controls.Add(this.labelFound);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.buttonSearch);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.checkedListBoxIngredients);
			this.Controls.Add(this.labelIngredients);
			this.MinimizeBox = false;
			this.Name = "SearchIngredients";
			this.SaveRestoreLocation = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search for recipes";
			this.Load += new System.EventHandler(this.SearchIngredients_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
