namespace EJuiceCalculator
{
    partial class ShoppingControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShoppingControl));
            this.textBoxItemName = new System.Windows.Forms.TextBox();
            this.textBoxQuantity = new System.Windows.Forms.TextBox();
            this.textBoxCostPer = new System.Windows.Forms.TextBox();
            this.textBoxTotalCost = new System.Windows.Forms.TextBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.comboBoxVendor = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // textBoxItemName
            // 
            this.textBoxItemName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxItemName.Location = new System.Drawing.Point(200, 2);
            this.textBoxItemName.Name = "textBoxItemName";
            this.textBoxItemName.Size = new System.Drawing.Size(166, 20);
            this.textBoxItemName.TabIndex = 1;
            this.textBoxItemName.Text = "Item";
            this.textBoxItemName.Leave += new System.EventHandler(this.textBoxItemName_Leave);
            // 
            // textBoxQuantity
            // 
            this.textBoxQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxQuantity.Location = new System.Drawing.Point(372, 2);
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.textBoxQuantity.Size = new System.Drawing.Size(68, 20);
            this.textBoxQuantity.TabIndex = 2;
            this.textBoxQuantity.Text = "Quantity";
            this.textBoxQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxQuantity.Leave += new System.EventHandler(this.textBoxQuantity_Leave);
            // 
            // textBoxCostPer
            // 
            this.textBoxCostPer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCostPer.Location = new System.Drawing.Point(446, 2);
            this.textBoxCostPer.Name = "textBoxCostPer";
            this.textBoxCostPer.Size = new System.Drawing.Size(54, 20);
            this.textBoxCostPer.TabIndex = 3;
            this.textBoxCostPer.Text = "CostPer";
            this.textBoxCostPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCostPer.Leave += new System.EventHandler(this.textBoxCostPer_Leave);
            // 
            // textBoxTotalCost
            // 
            this.textBoxTotalCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTotalCost.Location = new System.Drawing.Point(506, 2);
            this.textBoxTotalCost.Name = "textBoxTotalCost";
            this.textBoxTotalCost.Size = new System.Drawing.Size(54, 20);
            this.textBoxTotalCost.TabIndex = 4;
            this.textBoxTotalCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.Location = new System.Drawing.Point(0, 0);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(31, 23);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // comboBoxVendor
            // 
            this.comboBoxVendor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxVendor.FormattingEnabled = true;
            this.comboBoxVendor.Location = new System.Drawing.Point(37, 2);
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.comboBoxVendor.Size = new System.Drawing.Size(157, 21);
            this.comboBoxVendor.TabIndex = 0;
            this.comboBoxVendor.Leave += new System.EventHandler(this.textBoxVendor_Leave);
            // 
            // ShoppingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxVendor);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.textBoxTotalCost);
            this.Controls.Add(this.textBoxCostPer);
            this.Controls.Add(this.textBoxQuantity);
            this.Controls.Add(this.textBoxItemName);
            this.MaximumSize = new System.Drawing.Size(565, 23);
            this.MinimumSize = new System.Drawing.Size(565, 23);
            this.Name = "ShoppingControl";
            this.Size = new System.Drawing.Size(565, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxItemName;
        private System.Windows.Forms.TextBox textBoxQuantity;
        private System.Windows.Forms.TextBox textBoxCostPer;
        private System.Windows.Forms.TextBox textBoxTotalCost;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.ComboBox comboBoxVendor;

    }
}
