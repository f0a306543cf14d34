namespace EJuiceCalculator
{
    partial class ShoppingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShoppingForm));
            this.groupBoxShopping = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTotalCost = new System.Windows.Forms.TextBox();
            this.shoppingControlLabel = new EJuiceCalculator.ShoppingControl();
            this.advancedPanelControl1 = new SelroFen.AdvancedPanelControl();
            this.shoppingControl4 = new EJuiceCalculator.ShoppingControl();
            this.shoppingControl3 = new EJuiceCalculator.ShoppingControl();
            this.shoppingControl2 = new EJuiceCalculator.ShoppingControl();
            this.shoppingControl1 = new EJuiceCalculator.ShoppingControl();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripButtonNewRecipe = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItemAddIngredients = new System.Windows.Forms.ToolStripMenuItem();
            this.addBelowThresholdIngredientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.removeVendorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxShopping.SuspendLayout();
            this.advancedPanelControl1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxShopping
            // 
            this.groupBoxShopping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxShopping.Controls.Add(this.label1);
            this.groupBoxShopping.Controls.Add(this.textBoxTotalCost);
            this.groupBoxShopping.Controls.Add(this.shoppingControlLabel);
            this.groupBoxShopping.Controls.Add(this.advancedPanelControl1);
            this.groupBoxShopping.Location = new System.Drawing.Point(12, 41);
            this.groupBoxShopping.Name = "groupBoxShopping";
            this.groupBoxShopping.Size = new System.Drawing.Size(739, 187);
            this.groupBoxShopping.TabIndex = 0;
            this.groupBoxShopping.TabStop = false;
            this.groupBoxShopping.Text = "Shopping items";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(447, 164);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Total";
            // 
            // textBoxTotalCost
            // 
            this.textBoxTotalCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxTotalCost.Location = new System.Drawing.Point(500, 161);
            this.textBoxTotalCost.Name = "textBoxTotalCost";
            this.textBoxTotalCost.ReadOnly = true;
            this.textBoxTotalCost.Size = new System.Drawing.Size(54, 20);
            this.textBoxTotalCost.TabIndex = 5;
            this.textBoxTotalCost.TabStop = false;
            this.textBoxTotalCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // shoppingControlLabel
            // 
            this.shoppingControlLabel.LabelControl = true;
            this.shoppingControlLabel.Location = new System.Drawing.Point(1, 19);
            this.shoppingControlLabel.MaximumSize = new System.Drawing.Size(559, 22);
            this.shoppingControlLabel.MinimumSize = new System.Drawing.Size(559, 22);
            this.shoppingControlLabel.Name = "shoppingControlLabel";
            this.shoppingControlLabel.Size = new System.Drawing.Size(559, 22);
            this.shoppingControlLabel.TabIndex = 1;
            this.shoppingControlLabel.TotalControl = false;
            this.shoppingControlLabel.TotalCost = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.shoppingControlLabel.SortRequestedEvent += new EJuiceCalculator.ShoppingControl.SortRequested(this.shoppingControlLabel_SortRequestedEvent);
            // 
            // advancedPanelControl1
            // 
            this.advancedPanelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedPanelControl1.AutoScroll = true;
            this.advancedPanelControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.advancedPanelControl1.Controls.Add(this.shoppingControl4);
            this.advancedPanelControl1.Controls.Add(this.shoppingControl3);
            this.advancedPanelControl1.Controls.Add(this.shoppingControl2);
            this.advancedPanelControl1.Controls.Add(this.shoppingControl1);
            this.advancedPanelControl1.IgnoreInvisibleControls = true;
            this.advancedPanelControl1.LeftMargin = 1;
            this.advancedPanelControl1.Location = new System.Drawing.Point(0, 47);
            this.advancedPanelControl1.Name = "advancedPanelControl1";
            this.advancedPanelControl1.Size = new System.Drawing.Size(733, 108);
            this.advancedPanelControl1.TabIndex = 0;
            this.advancedPanelControl1.TopMargin = 1;
            this.advancedPanelControl1.VerticalSpacing = 0;
            // 
            // shoppingControl4
            // 
            this.shoppingControl4.LabelControl = false;
            this.shoppingControl4.Location = new System.Drawing.Point(1, 1);
            this.shoppingControl4.MaximumSize = new System.Drawing.Size(559, 22);
            this.shoppingControl4.MinimumSize = new System.Drawing.Size(559, 22);
            this.shoppingControl4.Name = "shoppingControl4";
            this.shoppingControl4.Size = new System.Drawing.Size(559, 22);
            this.shoppingControl4.TabIndex = 4;
            this.shoppingControl4.TotalControl = false;
            this.shoppingControl4.TotalCost = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // shoppingControl3
            // 
            this.shoppingControl3.LabelControl = false;
            this.shoppingControl3.Location = new System.Drawing.Point(1, 23);
            this.shoppingControl3.MaximumSize = new System.Drawing.Size(559, 22);
            this.shoppingControl3.MinimumSize = new System.Drawing.Size(559, 22);
            this.shoppingControl3.Name = "shoppingControl3";
            this.shoppingControl3.Size = new System.Drawing.Size(559, 22);
            this.shoppingControl3.TabIndex = 3;
            this.shoppingControl3.TotalControl = false;
            this.shoppingControl3.TotalCost = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // shoppingControl2
            // 
            this.shoppingControl2.LabelControl = false;
            this.shoppingControl2.Location = new System.Drawing.Point(1, 45);
            this.shoppingControl2.MaximumSize = new System.Drawing.Size(559, 22);
            this.shoppingControl2.MinimumSize = new System.Drawing.Size(559, 22);
            this.shoppingControl2.Name = "shoppingControl2";
            this.shoppingControl2.Size = new System.Drawing.Size(559, 22);
            this.shoppingControl2.TabIndex = 2;
            this.shoppingControl2.TotalControl = false;
            this.shoppingControl2.TotalCost = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // shoppingControl1
            // 
            this.shoppingControl1.LabelControl = false;
            this.shoppingControl1.Location = new System.Drawing.Point(1, 67);
            this.shoppingControl1.MaximumSize = new System.Drawing.Size(559, 22);
            this.shoppingControl1.MinimumSize = new System.Drawing.Size(559, 22);
            this.shoppingControl1.Name = "shoppingControl1";
            this.shoppingControl1.Size = new System.Drawing.Size(559, 22);
            this.shoppingControl1.TabIndex = 1;
            this.shoppingControl1.TotalControl = false;
            this.shoppingControl1.TotalCost = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewRecipe,
            this.toolStripMenuItemAddIngredients,
            this.addBelowThresholdIngredientsToolStripMenuItem,
            this.clearAllItemsToolStripMenuItem,
            this.toolStripButtonExit,
            this.toolStripMenuItem2,
            this.toolStripButtonPrint,
            this.removeVendorsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(764, 27);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripButtonNewRecipe
            // 
            this.toolStripButtonNewRecipe.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewRecipe.Image")));
            this.toolStripButtonNewRecipe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewRecipe.Name = "toolStripButtonNewRecipe";
            this.toolStripButtonNewRecipe.Size = new System.Drawing.Size(76, 20);
            this.toolStripButtonNewRecipe.Text = "Add item";
            this.toolStripButtonNewRecipe.ToolTipText = "Add new recipe";
            this.toolStripButtonNewRecipe.Click += new System.EventHandler(this.buttonAddItem_Click);
            // 
            // toolStripMenuItemAddIngredients
            // 
            this.toolStripMenuItemAddIngredients.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemAddIngredients.Image")));
            this.toolStripMenuItemAddIngredients.Name = "toolStripMenuItemAddIngredients";
            this.toolStripMenuItemAddIngredients.Size = new System.Drawing.Size(119, 23);
            this.toolStripMenuItemAddIngredients.Text = "Add ingredients";
            this.toolStripMenuItemAddIngredients.Click += new System.EventHandler(this.toolStripMenuItemAddIngredients_Click);
            // 
            // addBelowThresholdIngredientsToolStripMenuItem
            // 
            this.addBelowThresholdIngredientsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addBelowThresholdIngredientsToolStripMenuItem.Image")));
            this.addBelowThresholdIngredientsToolStripMenuItem.Name = "addBelowThresholdIngredientsToolStripMenuItem";
            this.addBelowThresholdIngredientsToolStripMenuItem.Size = new System.Drawing.Size(207, 23);
            this.addBelowThresholdIngredientsToolStripMenuItem.Text = "Add below threshold ingredients";
            this.addBelowThresholdIngredientsToolStripMenuItem.Click += new System.EventHandler(this.buttonAddUnderThreshold_Click);
            // 
            // clearAllItemsToolStripMenuItem
            // 
            this.clearAllItemsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clearAllItemsToolStripMenuItem.Image")));
            this.clearAllItemsToolStripMenuItem.Name = "clearAllItemsToolStripMenuItem";
            this.clearAllItemsToolStripMenuItem.Size = new System.Drawing.Size(109, 23);
            this.clearAllItemsToolStripMenuItem.Text = "Clear all items";
            this.clearAllItemsToolStripMenuItem.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExit.Image")));
            this.toolStripButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Size = new System.Drawing.Size(45, 20);
            this.toolStripButtonExit.Text = "Exit";
            this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(12, 23);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrint.Image")));
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(52, 20);
            this.toolStripButtonPrint.Text = "Print";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // removeVendorsToolStripMenuItem
            // 
            this.removeVendorsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeVendorsToolStripMenuItem.Image")));
            this.removeVendorsToolStripMenuItem.Name = "removeVendorsToolStripMenuItem";
            this.removeVendorsToolStripMenuItem.Size = new System.Drawing.Size(100, 23);
            this.removeVendorsToolStripMenuItem.Text = "Edit vendors";
            this.removeVendorsToolStripMenuItem.Click += new System.EventHandler(this.removeVendorsToolStripMenuItem_Click);
            // 
            // ShoppingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 244);
            this.Controls.Add(this.groupBoxShopping);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(780, 283);
            this.Name = "ShoppingForm";
            this.SaveRestoreLocation = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Shopping list";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShoppingForm_FormClosing);
            this.Load += new System.EventHandler(this.ShoppingForm_Load);
            this.groupBoxShopping.ResumeLayout(false);
            this.groupBoxShopping.PerformLayout();
            this.advancedPanelControl1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxShopping;
        private SelroFen.AdvancedPanelControl advancedPanelControl1;
        private ShoppingControl shoppingControlLabel;
        private ShoppingControl shoppingControl1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewRecipe;
        private System.Windows.Forms.ToolStripMenuItem addBelowThresholdIngredientsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddIngredients;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxTotalCost;
        private ShoppingControl shoppingControl4;
        private ShoppingControl shoppingControl3;
        private ShoppingControl shoppingControl2;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.ToolStripMenuItem removeVendorsToolStripMenuItem;
    }
}
