using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// Edits the percentage of each flavor of a recipe, one box a flavor, with the resulting total.
	/// Save writes the percentages into the recipe and closes with OK.
	/// </summary>
	public class AdjustFlavorPercentages : MyFormClass
	{
		private Recipe TheRecipe;
		private List<RecipeEntry> FlavorEntries;
		private List<NumericUpDown> PercentageBoxes = new List<NumericUpDown>();

		public AdjustFlavorPercentages(Recipe theRecipe)
		{
			TheRecipe = theRecipe;
			InitializeComponent();
			Text = "Adjust flavor percentages - " + TheRecipe.Name;

			FlavorEntries = TheRecipe.AllIngredients.Where(theEntry => theEntry.RecipeIngredient != null && theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor).ToList();

			// One row a flavor: its name and its percentage of the recipe.
			// The rows take the height they need; a last empty row takes up the rest.
			tableLayoutPanelFlavors.RowCount = FlavorEntries.Count + 1;
			for (int i = 0; i < FlavorEntries.Count; i++)
			{
				tableLayoutPanelFlavors.RowStyles.Add(new RowStyle(SizeType.AutoSize));

				Label theLabel = new Label();
				theLabel.AutoSize = true;
				theLabel.Anchor = AnchorStyles.Left;
				theLabel.Text = FlavorEntries[i].ToString();

				NumericUpDown theBox = new NumericUpDown();
				theBox.Name = "numericUpDownFlavor" + i;
				theBox.DecimalPlaces = 2;
				theBox.Increment = 0.25m;
				theBox.Maximum = 100;
				theBox.Width = 70;
				theBox.Value = FlavorEntries[i].RecipePercentage * 100;
				theBox.ValueChanged += new EventHandler(numericUpDownFlavor_ValueChanged);
				PercentageBoxes.Add(theBox);

				tableLayoutPanelFlavors.Controls.Add(theLabel, 0, i);
				tableLayoutPanelFlavors.Controls.Add(theBox, 1, i);
			}
			tableLayoutPanelFlavors.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			UpdateTotal();
		}

		private void UpdateTotal()
		{
			labelTotal.Text = "Total flavor: " + PercentageBoxes.Sum(theBox => theBox.Value).ToString("##0.00") + "%";
		}

		private void numericUpDownFlavor_ValueChanged(object sender, EventArgs e)
		{
			UpdateTotal();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			// Flavors and the other ingredients together can't be more than the whole recipe.
			if (PercentageBoxes.Sum(theBox => theBox.Value) > 100)
			{
				MessageBox.Show("The flavors add up to more than 100%.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			for (int i = 0; i < FlavorEntries.Count; i++)
				FlavorEntries[i].RecipePercentage = PercentageBoxes[i].Value / 100;
			TheRecipe.CalculateRecipe();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void AdjustFlavorPercentages_Load(object sender, EventArgs e)
		{
			// The window's hot keys run the same handlers as its buttons.
			HotKeyFunctionEntry[] theEntries =
			{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdjustSave, buttonSave_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdjustExit, buttonExit_Click)
			};
			new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.AdjustFlavorPercentages, theEntries);
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel tableLayoutPanelFlavors;
		private Label labelTotal;
		private Button buttonSave;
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
			this.tableLayoutPanelFlavors = new System.Windows.Forms.TableLayoutPanel();
			this.labelTotal = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tableLayoutPanelFlavors
			// 
			this.tableLayoutPanelFlavors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelFlavors.AutoScroll = true;
			this.tableLayoutPanelFlavors.ColumnCount = 2;
			this.tableLayoutPanelFlavors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelFlavors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanelFlavors.Location = new System.Drawing.Point(12, 12);
			this.tableLayoutPanelFlavors.Name = "tableLayoutPanelFlavors";
			this.tableLayoutPanelFlavors.Size = new System.Drawing.Size(330, 210);
			this.tableLayoutPanelFlavors.TabIndex = 0;
			// 
			// labelTotal
			// 
			this.labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelTotal.AutoSize = true;
			this.labelTotal.Location = new System.Drawing.Point(12, 232);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Text = "Total flavor:";
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSave.Location = new System.Drawing.Point(12, 258);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 1;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(100, 258);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 2;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// AdjustFlavorPercentages
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(354, 293);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.labelTotal);
			this.Controls.Add(this.tableLayoutPanelFlavors);
			this.MinimizeBox = false;
			this.Name = "AdjustFlavorPercentages";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Adjust flavor percentages";
			this.Load += new System.EventHandler(this.AdjustFlavorPercentages_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
