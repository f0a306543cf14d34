using System;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// The steeping recipes: each recipe put to steep, when it started, how many days it steeps,
	/// when it is done and the days left ("Ready" once none are). Stop tracking takes the chosen
	/// entries off the saved list.
	/// </summary>
	public class SteepingRecipesForm : MyFormClass
	{
		private SteepingRecipes TheSteepingRecipes;

		public SteepingRecipesForm()
		{
			InitializeComponent();

			TheSteepingRecipes = SteepingRecipes.LoadDefaults();
			LoadList();
		}

		private void LoadList()
		{
			listViewSteeping.Items.Clear();
			foreach (SteepingRecipeEntry theEntry in TheSteepingRecipes.AllSteepingRecipes)
			{
				ListViewItem theItem = new ListViewItem(new string[] {
					theEntry.RecipeName,
					theEntry.SteepStarted.ToShortDateString(),
					theEntry.DaysToSteep.ToString(),
					theEntry.SteepCompleted.ToShortDateString(),
					theEntry.DaysRemaining > 0 ? theEntry.DaysRemaining.ToString() : "Ready" });
				theItem.Tag = theEntry;
				listViewSteeping.Items.Add(theItem);
			}
			buttonRemove.Enabled = false;
		}

		private void listViewSteeping_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonRemove.Enabled = listViewSteeping.SelectedItems.Count > 0;
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			if (listViewSteeping.SelectedItems.Count == 0)
				return;

			foreach (ListViewItem theItem in listViewSteeping.SelectedItems)
				TheSteepingRecipes.DeleteSteepingRecipe((SteepingRecipeEntry)theItem.Tag);

			TheSteepingRecipes.SaveData();
			LoadList();
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private ListView listViewSteeping;
		private Button buttonRemove;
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
			this.listViewSteeping = new System.Windows.Forms.ListView();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// SteepingRecipesForm (size first, so the anchored controls keep their places)
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 300);
			// 
			// listViewSteeping
			// 
			this.listViewSteeping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewSteeping.Columns.Add("Recipe", 200);
			this.listViewSteeping.Columns.Add("Started", 80);
			this.listViewSteeping.Columns.Add("Days to steep", 90);
			this.listViewSteeping.Columns.Add("Done on", 80);
			this.listViewSteeping.Columns.Add("Days left", 80);
			this.listViewSteeping.FullRowSelect = true;
			this.listViewSteeping.HideSelection = false;
			this.listViewSteeping.Location = new System.Drawing.Point(12, 12);
			this.listViewSteeping.Name = "listViewSteeping";
			this.listViewSteeping.Size = new System.Drawing.Size(536, 247);
			this.listViewSteeping.TabIndex = 1;
			this.listViewSteeping.View = System.Windows.Forms.View.Details;
			this.listViewSteeping.SelectedIndexChanged += new System.EventHandler(this.listViewSteeping_SelectedIndexChanged);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonRemove.Enabled = false;
			this.buttonRemove.Location = new System.Drawing.Point(12, 265);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(100, 23);
			this.buttonRemove.TabIndex = 2;
			this.buttonRemove.Text = "Stop tracking";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(120, 265);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 3;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// SteepingRecipesForm
			// 
			this.CancelButton = this.buttonExit;
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.listViewSteeping);
			this.MinimizeBox = false;
			this.Name = "SteepingRecipesForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Steeping recipes";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
