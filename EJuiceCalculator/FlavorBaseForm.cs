using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// Makes a flavor base from a recipe: its flavors, in their proportions, saved as one new
	/// flavor ingredient (Save ingredient), then a copy of the recipe that uses that ingredient at
	/// the recipe's total flavor percentage in place of the separate flavors (Save recipe).
	/// A recipe with Strawberry 10% and Vanilla 5% gives a base of 2/3 Strawberry and 1/3 Vanilla
	/// used at 15%. TheRecipe is the recipe to show afterwards; UpdatesMade tells the caller that
	/// the data changed.
	/// </summary>
	public class FlavorBaseForm : MyFormClass
	{
		public Recipe TheRecipe;
		public bool UpdatesMade = false;

		/// <summary>
		/// The flavor base ingredient, once saved.
		/// </summary>
		public Ingredient BaseIngredient;

		private Recipe SourceRecipe;
		private DefaultOptions OurDefaultOptions;
		private JuiceData OurJuiceData;
		private List<RecipeEntry> FlavorEntries;
		private decimal TotalFlavor;

		public FlavorBaseForm(Recipe theRecipe, DefaultOptions ourDefaultOptions, JuiceData juiceData)
		{
			SourceRecipe = theRecipe;
			// TheRecipe stays the source recipe unless a new recipe is saved, so the caller always
			// has a recipe to show.
			TheRecipe = theRecipe;
			OurDefaultOptions = ourDefaultOptions;
			OurJuiceData = juiceData;
			InitializeComponent();

			// Only flavors with a non-zero share are kept. Entries without an ingredient are
			// skipped. The same filter is used again when building the new recipe.
			FlavorEntries = SourceRecipe.AllIngredients.Where(theEntry => theEntry.RecipeIngredient != null && theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor && theEntry.RecipePercentage != 0).ToList();
			// TotalFlavor is a fraction: Strawberry 0.10 and Vanilla 0.05 give 0.15, shown as
			// 15.00%.
			TotalFlavor = FlavorEntries.Sum(theEntry => theEntry.RecipePercentage);

			Text = "Create flavor base - " + SourceRecipe.Name;
			foreach (RecipeEntry theEntry in FlavorEntries)
			{
				ListViewItem theItem = new ListViewItem(theEntry.ToString());
				theItem.SubItems.Add((theEntry.RecipePercentage * 100).ToString("##0.00"));
				// This is the flavor's share of the base. Example: 0.10 / 0.15 × 100 = 66.67.
				theItem.SubItems.Add((theEntry.RecipePercentage / TotalFlavor * 100).ToString("##0.00"));
				listViewFlavors.Items.Add(theItem);
			}
			labelTotal.Text = "Total flavor in the recipe: " + (TotalFlavor * 100).ToString("##0.00") + "%";

			textBoxIngredientName.Text = SourceRecipe.Name + " Flavor Base";
			textBoxRecipeName.Text = SourceRecipe.Name + " (flavor base)";
			EnableButtons();
		}

		private void EnableButtons()
		{
			// A zero total would make Weighted divide by zero, so the ingredient cannot be saved
			// then. Once saved, it cannot be saved again from this window.
			buttonSaveIngredient.Enabled = BaseIngredient == null && TotalFlavor != 0 && textBoxIngredientName.Text.Trim() != "";
			// The recipe needs the saved base ingredient.
			buttonSaveRecipe.Enabled = BaseIngredient != null && textBoxRecipeName.Text.Trim() != "";
		}

		/// <summary>
		/// Each value of the base is the flavors' value weighted by their share of the base.
		/// </summary>
		private decimal Weighted(Func<Ingredient, decimal> theValue)
		{
			// Example: PG values 1 and 0 give (0.10×1 + 0.05×0) / 0.15 = 0.667. The caller
			// guarantees that TotalFlavor is not zero.
			return (FlavorEntries.Sum(theEntry => theEntry.RecipePercentage * theValue(theEntry.RecipeIngredient)) / TotalFlavor);
		}

		private void buttonSaveIngredient_Click(object sender, EventArgs e)
		{
			// Hot keys call this handler directly, so the enabled state is checked again here.
			if (!buttonSaveIngredient.Enabled)
				return;

			string theName = textBoxIngredientName.Text.Trim();
			// Names match trimmed and ignoring case, among ingredients whose ManEntry is null.
			if (OurJuiceData.AllAvailableIngredients.Any(theIng => theIng.ManEntry == null && theIng.Name.Trim().ToUpper() == theName.ToUpper()))
			{
				MessageBox.Show("Ingredient with this name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			Ingredient theBase = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
			theBase.Name = theName;
			// At its default percentage, the base supplies the recipe's whole flavor share.
			theBase.DefaultPercentage = TotalFlavor;
			theBase.DefaultPGPercentage = Weighted(theIng => theIng.DefaultPGPercentage);
			theBase.DefaultVGPercentage = Weighted(theIng => theIng.DefaultVGPercentage);
			theBase.DefaultMGNicotineLevel = Weighted(theIng => theIng.DefaultMGNicotineLevel);
			theBase.DefaultDropsPerML = Weighted(theIng => theIng.DefaultDropsPerML);
			theBase.DefaultGramsPerML = Weighted(theIng => theIng.DefaultGramsPerML);
			// The weighted cost is stated as the price of 1 ml.
			theBase.UpdateCost(Weighted(theIng => theIng.CostPerML), 1, Ingredient.CostTypes.MLs);
			theBase.DefaultNotes = "Flavor base of " + SourceRecipe.Name + ": " +
				string.Join(", ", FlavorEntries.Select(theEntry => theEntry.ToString() + " " + (theEntry.RecipePercentage / TotalFlavor * 100).ToString("##0.00") + "%"));

			OurJuiceData.AddNewIngredient(theBase);
			// Setting BaseIngredient disables Save ingredient and enables Save recipe.
			BaseIngredient = theBase;
			UpdatesMade = true;
			labelResult.Text = "Ingredient " + theBase.ToString() + " saved.";
			EnableButtons();
		}

		private void buttonSaveRecipe_Click(object sender, EventArgs e)
		{
			if (!buttonSaveRecipe.Enabled)
				return;

			string theName = textBoxRecipeName.Text.Trim();
			// A name that differs only in case counts as taken.
			if (OurJuiceData.AllRecipes.Any(theRecipe => theRecipe.Name.ToUpper() == theName.ToUpper()))
			{
				MessageBox.Show("Recipe with this name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			Recipe newRecipe = SourceRecipe.CloneAsNewRecipe(theName);
			// ToList copies the matches first, so removing entries does not change the sequence
			// being looped over.
			foreach (RecipeEntry theEntry in newRecipe.AllIngredients.Where(theEntry => theEntry.RecipeIngredient != null && theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor && theEntry.RecipePercentage != 0).ToList())
				newRecipe.RemoveIngredient(theEntry);
			RecipeEntry baseEntry = new RecipeEntry(BaseIngredient);
			// The base replaces the flavors at their combined share, for example 0.15.
			baseEntry.RecipePercentage = TotalFlavor;
			newRecipe.AddNewIngredient(baseEntry);
			newRecipe.CalculateRecipe();

			OurJuiceData.AddNewRecipe(newRecipe);
			TheRecipe = newRecipe;
			UpdatesMade = true;
			labelResult.Text = "Recipe " + newRecipe.Name + " saved.";
			// Editing either name calls EnableButtons, which enables this button again.
			buttonSaveRecipe.Enabled = false;
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FlavorBaseForm_Load(object sender, EventArgs e)
		{
			// The window's hot keys run the same handlers as its buttons.
			HotKeyFunctionEntry[] theEntries =
			{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CreateSaveIngredient, buttonSaveIngredient_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CreateSaveRecipe, buttonSaveRecipe_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CreateExit, buttonExit_Click)
			};
			new HotKeyMonitor(this, OurDefaultOptions, HotKeyDefinitions.WindowTypes.CreateFlavorBase, theEntries);
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private ListView listViewFlavors;
		private Label labelTotal;
		private Label labelIngredientName;
		private TextBox textBoxIngredientName;
		private Button buttonSaveIngredient;
		private Label labelRecipeName;
		private TextBox textBoxRecipeName;
		private Button buttonSaveRecipe;
		private Label labelResult;
		private Button buttonExit;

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
			this.listViewFlavors = new System.Windows.Forms.ListView();
			this.labelTotal = new System.Windows.Forms.Label();
			this.labelIngredientName = new System.Windows.Forms.Label();
			this.textBoxIngredientName = new System.Windows.Forms.TextBox();
			this.buttonSaveIngredient = new System.Windows.Forms.Button();
			this.labelRecipeName = new System.Windows.Forms.Label();
			this.textBoxRecipeName = new System.Windows.Forms.TextBox();
			this.buttonSaveRecipe = new System.Windows.Forms.Button();
			this.labelResult = new System.Windows.Forms.Label();
			this.buttonExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewFlavors
			// 
			this.listViewFlavors.Columns.Add("Flavor", 200);
			this.listViewFlavors.Columns.Add("% of recipe", 80);
			this.listViewFlavors.Columns.Add("% of base", 80);
			this.listViewFlavors.FullRowSelect = true;
			this.listViewFlavors.Location = new System.Drawing.Point(12, 12);
			this.listViewFlavors.Name = "listViewFlavors";
			this.listViewFlavors.Size = new System.Drawing.Size(420, 150);
			this.listViewFlavors.TabIndex = 0;
			this.listViewFlavors.View = System.Windows.Forms.View.Details;
			// 
			// labelTotal
			// 
			this.labelTotal.AutoSize = true;
			this.labelTotal.Location = new System.Drawing.Point(12, 168);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Text = "Total flavor in the recipe:";
			// 
			// labelIngredientName
			// 
			this.labelIngredientName.AutoSize = true;
			this.labelIngredientName.Location = new System.Drawing.Point(12, 196);
			this.labelIngredientName.Name = "labelIngredientName";
			this.labelIngredientName.Text = "Base ingredient name";
			// 
			// textBoxIngredientName
			// 
			this.textBoxIngredientName.Location = new System.Drawing.Point(130, 193);
			this.textBoxIngredientName.Name = "textBoxIngredientName";
			this.textBoxIngredientName.Size = new System.Drawing.Size(200, 20);
			this.textBoxIngredientName.TabIndex = 1;
			this.textBoxIngredientName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// buttonSaveIngredient
			// 
			this.buttonSaveIngredient.Location = new System.Drawing.Point(340, 191);
			this.buttonSaveIngredient.Name = "buttonSaveIngredient";
			this.buttonSaveIngredient.Size = new System.Drawing.Size(92, 23);
			this.buttonSaveIngredient.TabIndex = 2;
			this.buttonSaveIngredient.Text = "Save ingredient";
			this.buttonSaveIngredient.UseVisualStyleBackColor = true;
			this.buttonSaveIngredient.Click += new System.EventHandler(this.buttonSaveIngredient_Click);
			// 
			// labelRecipeName
			// 
			this.labelRecipeName.AutoSize = true;
			this.labelRecipeName.Location = new System.Drawing.Point(12, 225);
			this.labelRecipeName.Name = "labelRecipeName";
			this.labelRecipeName.Text = "Recipe using the base";
			// 
			// textBoxRecipeName
			// 
			this.textBoxRecipeName.Location = new System.Drawing.Point(130, 222);
			this.textBoxRecipeName.Name = "textBoxRecipeName";
			this.textBoxRecipeName.Size = new System.Drawing.Size(200, 20);
			this.textBoxRecipeName.TabIndex = 3;
			this.textBoxRecipeName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// buttonSaveRecipe
			// 
			this.buttonSaveRecipe.Location = new System.Drawing.Point(340, 220);
			this.buttonSaveRecipe.Name = "buttonSaveRecipe";
			this.buttonSaveRecipe.Size = new System.Drawing.Size(92, 23);
			this.buttonSaveRecipe.TabIndex = 4;
			this.buttonSaveRecipe.Text = "Save recipe";
			this.buttonSaveRecipe.UseVisualStyleBackColor = true;
			this.buttonSaveRecipe.Click += new System.EventHandler(this.buttonSaveRecipe_Click);
			// 
			// labelResult
			// 
			this.labelResult.AutoSize = true;
			this.labelResult.Location = new System.Drawing.Point(12, 254);
			this.labelResult.Name = "labelResult";
			this.labelResult.Text = "";
			// 
			// buttonExit
			// 
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(12, 278);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 5;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// FlavorBaseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(444, 313);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.buttonSaveRecipe);
			this.Controls.Add(this.textBoxRecipeName);
			this.Controls.Add(this.labelRecipeName);
			this.Controls.Add(this.buttonSaveIngredient);
			this.Controls.Add(this.textBoxIngredientName);
			this.Controls.Add(this.labelIngredientName);
			this.Controls.Add(this.labelTotal);
			this.Controls.Add(this.listViewFlavors);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FlavorBaseForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create flavor base";
			this.Load += new System.EventHandler(this.FlavorBaseForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
