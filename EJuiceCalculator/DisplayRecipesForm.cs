using System;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// Display all recipes: one row a recipe with its main figures, as calculated for its default
	/// amount to make. A column heading sorts by that column.
	/// </summary>
	public class DisplayRecipesForm : MyFormClass
	{
		public DisplayRecipesForm(JuiceData juiceData)
		{
			InitializeComponent();

			foreach (Recipe theRecipe in juiceData.AllRecipes)
			{
				// CalculateRecipe runs first so that the Calculated figures read below are current
				// for this recipe's default amount.
				theRecipe.CalculateRecipe();
				// Values must follow the column order in InitializeComponent. PG, VG and flavor
				// levels are fractions, so 0.7 shows as 70.00 under "PG %". Cost is passed as
				// finished text, either currency or "n/a".
				dataGridViewRecipes.Rows.Add(theRecipe.Name, theRecipe.RecipeCategory, theRecipe.RecipeRating,
					theRecipe.CalculatedAmountToMake, theRecipe.CalculatedNicLevel,
					theRecipe.CalculatedPGLevel * 100, theRecipe.CalculatedVGLevel * 100, theRecipe.CalculatedFlavorLevel * 100,
					theRecipe.CalculatedCostIsValid ? theRecipe.CalculatedCost.ToString("C") : "n/a",
					theRecipe.DaysToSteep, theRecipe.RecipeCreatedDate, theRecipe.LastMadeDate);
			}

			labelCount.Text = "Recipes: " + juiceData.AllRecipes.Count;
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private DataGridView dataGridViewRecipes;
		private Label labelCount;
		private Button buttonExit;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private DataGridViewTextBoxColumn NewColumn(string headerText, string format, int width)
		{
			DataGridViewTextBoxColumn theColumn = new DataGridViewTextBoxColumn();
			theColumn.HeaderText = headerText;
			theColumn.Width = width;
			// A null format keeps a text column left-aligned. Only formatted columns are
			// right-aligned.
			if (format != null)
			{
				theColumn.DefaultCellStyle.Format = format;
				theColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
			return (theColumn);
		}

		private void InitializeComponent()
		{
			this.dataGridViewRecipes = new System.Windows.Forms.DataGridView();
			this.labelCount = new System.Windows.Forms.Label();
			this.buttonExit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecipes)).BeginInit();
			this.SuspendLayout();
			// 
			// DisplayRecipesForm (size first, so the anchored controls keep their places)
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 450);
			// 
			// dataGridViewRecipes
			// 
			this.dataGridViewRecipes.AllowUserToAddRows = false;
			this.dataGridViewRecipes.AllowUserToDeleteRows = false;
			this.dataGridViewRecipes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewRecipes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				NewColumn("Recipe", null, 180),
				NewColumn("Category", null, 90),
				NewColumn("Rating", "0", 50),
				NewColumn("Amount (ml)", "0.00", 75),
				NewColumn("Nicotine (mg/ml)", "0.00", 100),
				NewColumn("PG %", "0.00", 55),
				NewColumn("VG %", "0.00", 55),
				NewColumn("Flavor %", "0.00", 60),
				NewColumn("Cost", null, 60),
				NewColumn("Days to steep", "0", 85),
				NewColumn("Created", "d", 75),
				NewColumn("Last made", "d", 75)});
			this.dataGridViewRecipes.Location = new System.Drawing.Point(12, 12);
			this.dataGridViewRecipes.MultiSelect = false;
			this.dataGridViewRecipes.Name = "dataGridViewRecipes";
			this.dataGridViewRecipes.ReadOnly = true;
			this.dataGridViewRecipes.RowHeadersVisible = false;
			this.dataGridViewRecipes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewRecipes.Size = new System.Drawing.Size(876, 397);
			this.dataGridViewRecipes.TabIndex = 1;
			// 
			// labelCount
			// 
			this.labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCount.AutoSize = true;
			this.labelCount.Location = new System.Drawing.Point(100, 420);
			this.labelCount.Name = "labelCount";
			this.labelCount.Text = "";
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(12, 415);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 2;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// DisplayRecipesForm
			// 
			this.CancelButton = this.buttonExit;
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.labelCount);
			this.Controls.Add(this.dataGridViewRecipes);
			this.MinimizeBox = false;
			this.Name = "DisplayRecipesForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "All recipes";
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecipes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
