namespace EJuiceCalculator
{
    partial class BulkEditForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkEditForm));
            this.dataGridViewIng = new System.Windows.Forms.DataGridView();
            this.IngName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngDefaultPercentage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngDefaultPGPercentage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngDefaultVGPercentage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngDefaultMGNicotineLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngDefaultOtherIngredientType = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IngDefaultNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngDefaultDropsPerML = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngDefaultGramsPerML = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngIngredientType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngCostMLs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngCostPerML = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngAmountInInventory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngInventoryThreshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngManEntry = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ManufacturerNameReadOnly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngFolderName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FolderNameReadOnly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngDeactivated = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IngPurchaseDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vendor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngIngredientLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteSelectedRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIng)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewIng
            // 
            this.dataGridViewIng.AllowUserToOrderColumns = true;
            this.dataGridViewIng.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewIng.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewIng.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewIng.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewIng.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIng.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IngName,
            this.IngDefaultPercentage,
            this.IngDefaultPGPercentage,
            this.IngDefaultVGPercentage,
            this.IngDefaultMGNicotineLevel,
            this.IngDefaultOtherIngredientType,
            this.IngDefaultNotes,
            this.IngDefaultDropsPerML,
            this.IngDefaultGramsPerML,
            this.IngIngredientType,
            this.IngCost,
            this.IngCostMLs,
            this.IngCostPerML,
            this.IngAmountInInventory,
            this.IngInventoryThreshold,
            this.IngManEntry,
            this.ManufacturerNameReadOnly,
            this.IngFolderName,
            this.FolderNameReadOnly,
            this.IngDeactivated,
            this.IngPurchaseDate,
            this.Vendor,
            this.IngIngredientLocation});
            this.dataGridViewIng.Location = new System.Drawing.Point(0, 27);
            this.dataGridViewIng.Name = "dataGridViewIng";
            this.dataGridViewIng.Size = new System.Drawing.Size(965, 525);
            this.dataGridViewIng.TabIndex = 0;
            this.dataGridViewIng.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewIng_CellBeginEdit);
            this.dataGridViewIng.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIng_CellEndEdit);
            this.dataGridViewIng.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewIng_CellFormatting);
            this.dataGridViewIng.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dataGridViewIng_CellParsing);
            this.dataGridViewIng.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewIng_CellValidating);
            this.dataGridViewIng.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewIng_DataError);
            this.dataGridViewIng.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewIng_RowValidating);
            this.dataGridViewIng.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridViewIng_UserDeletingRow);
            // 
            // IngName
            // 
            this.IngName.DataPropertyName = "Name";
            this.IngName.HeaderText = "Name";
            this.IngName.Name = "IngName";
            // 
            // IngDefaultPercentage
            // 
            this.IngDefaultPercentage.DataPropertyName = "DefaultPercentage";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "0.###########%";
            dataGridViewCellStyle2.NullValue = null;
            this.IngDefaultPercentage.DefaultCellStyle = dataGridViewCellStyle2;
            this.IngDefaultPercentage.HeaderText = "Default %";
            this.IngDefaultPercentage.Name = "IngDefaultPercentage";
            // 
            // IngDefaultPGPercentage
            // 
            this.IngDefaultPGPercentage.DataPropertyName = "DefaultPGPercentage";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "0.###########%";
            this.IngDefaultPGPercentage.DefaultCellStyle = dataGridViewCellStyle3;
            this.IngDefaultPGPercentage.HeaderText = "PG %";
            this.IngDefaultPGPercentage.Name = "IngDefaultPGPercentage";
            // 
            // IngDefaultVGPercentage
            // 
            this.IngDefaultVGPercentage.DataPropertyName = "DefaultVGPercentage";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "0.###########%";
            this.IngDefaultVGPercentage.DefaultCellStyle = dataGridViewCellStyle4;
            this.IngDefaultVGPercentage.HeaderText = "VG %";
            this.IngDefaultVGPercentage.Name = "IngDefaultVGPercentage";
            // 
            // IngDefaultMGNicotineLevel
            // 
            this.IngDefaultMGNicotineLevel.DataPropertyName = "DefaultMGNicotineLevel";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "#.###";
            this.IngDefaultMGNicotineLevel.DefaultCellStyle = dataGridViewCellStyle5;
            this.IngDefaultMGNicotineLevel.HeaderText = "MG/ML";
            this.IngDefaultMGNicotineLevel.Name = "IngDefaultMGNicotineLevel";
            // 
            // IngDefaultOtherIngredientType
            // 
            this.IngDefaultOtherIngredientType.DataPropertyName = "DefaultOtherIngredientType";
            this.IngDefaultOtherIngredientType.HeaderText = "Alc/H20/etc.";
            this.IngDefaultOtherIngredientType.Name = "IngDefaultOtherIngredientType";
            this.IngDefaultOtherIngredientType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IngDefaultOtherIngredientType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // IngDefaultNotes
            // 
            this.IngDefaultNotes.DataPropertyName = "DefaultNotes";
            this.IngDefaultNotes.HeaderText = "Notes";
            this.IngDefaultNotes.Name = "IngDefaultNotes";
            // 
            // IngDefaultDropsPerML
            // 
            this.IngDefaultDropsPerML.DataPropertyName = "DefaultDropsPerML";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "#.#";
            this.IngDefaultDropsPerML.DefaultCellStyle = dataGridViewCellStyle6;
            this.IngDefaultDropsPerML.HeaderText = "Drops/ml";
            this.IngDefaultDropsPerML.Name = "IngDefaultDropsPerML";
            // 
            // IngDefaultGramsPerML
            // 
            this.IngDefaultGramsPerML.DataPropertyName = "DefaultGramsPerML";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "#.####";
            this.IngDefaultGramsPerML.DefaultCellStyle = dataGridViewCellStyle7;
            this.IngDefaultGramsPerML.HeaderText = "Grams/ml";
            this.IngDefaultGramsPerML.Name = "IngDefaultGramsPerML";
            // 
            // IngIngredientType
            // 
            this.IngIngredientType.DataPropertyName = "IngredientType";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IngIngredientType.DefaultCellStyle = dataGridViewCellStyle8;
            this.IngIngredientType.HeaderText = "Ing Type";
            this.IngIngredientType.Name = "IngIngredientType";
            this.IngIngredientType.ReadOnly = true;
            // 
            // IngCost
            // 
            this.IngCost.DataPropertyName = "Cost";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "C";
            dataGridViewCellStyle9.NullValue = null;
            this.IngCost.DefaultCellStyle = dataGridViewCellStyle9;
            this.IngCost.HeaderText = "Total Cost";
            this.IngCost.Name = "IngCost";
            // 
            // IngCostMLs
            // 
            this.IngCostMLs.DataPropertyName = "CostMLs";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "0.#";
            this.IngCostMLs.DefaultCellStyle = dataGridViewCellStyle10;
            this.IngCostMLs.HeaderText = "Cost ML's";
            this.IngCostMLs.Name = "IngCostMLs";
            // 
            // IngCostPerML
            // 
            this.IngCostPerML.DataPropertyName = "CostPerML";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Format = "C";
            dataGridViewCellStyle11.NullValue = null;
            this.IngCostPerML.DefaultCellStyle = dataGridViewCellStyle11;
            this.IngCostPerML.HeaderText = "Cost/ml";
            this.IngCostPerML.Name = "IngCostPerML";
            this.IngCostPerML.ReadOnly = true;
            // 
            // IngAmountInInventory
            // 
            this.IngAmountInInventory.DataPropertyName = "AmountInInventory";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Format = "0.#########";
            this.IngAmountInInventory.DefaultCellStyle = dataGridViewCellStyle12;
            this.IngAmountInInventory.HeaderText = "Inventory(ml)";
            this.IngAmountInInventory.Name = "IngAmountInInventory";
            // 
            // IngInventoryThreshold
            // 
            this.IngInventoryThreshold.DataPropertyName = "InventoryThreshhold";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "0.#########";
            this.IngInventoryThreshold.DefaultCellStyle = dataGridViewCellStyle13;
            this.IngInventoryThreshold.HeaderText = "Threshhold(ml)";
            this.IngInventoryThreshold.Name = "IngInventoryThreshold";
            // 
            // IngManEntry
            // 
            this.IngManEntry.DataPropertyName = "ManEntry";
            this.IngManEntry.HeaderText = "Manufacturer";
            this.IngManEntry.Name = "IngManEntry";
            // 
            // ManufacturerNameReadOnly
            // 
            this.ManufacturerNameReadOnly.DataPropertyName = "ManufacturerName";
            this.ManufacturerNameReadOnly.HeaderText = "Manufacturer";
            this.ManufacturerNameReadOnly.Name = "ManufacturerNameReadOnly";
            this.ManufacturerNameReadOnly.ReadOnly = true;
            // 
            // IngFolderName
            // 
            this.IngFolderName.DataPropertyName = "FolderName";
            this.IngFolderName.HeaderText = "Folder Name";
            this.IngFolderName.Name = "IngFolderName";
            // 
            // FolderNameReadOnly
            // 
            this.FolderNameReadOnly.DataPropertyName = "FolderName";
            this.FolderNameReadOnly.HeaderText = "Folder name";
            this.FolderNameReadOnly.Name = "FolderNameReadOnly";
            this.FolderNameReadOnly.ReadOnly = true;
            // 
            // IngDeactivated
            // 
            this.IngDeactivated.DataPropertyName = "Deactivated";
            this.IngDeactivated.HeaderText = "Deactivated";
            this.IngDeactivated.Name = "IngDeactivated";
            // 
            // IngPurchaseDate
            // 
            this.IngPurchaseDate.DataPropertyName = "PurchaseDate";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Format = "MM/dd/yyyy";
            dataGridViewCellStyle14.NullValue = null;
            this.IngPurchaseDate.DefaultCellStyle = dataGridViewCellStyle14;
            this.IngPurchaseDate.HeaderText = "Purchase date";
            this.IngPurchaseDate.Name = "IngPurchaseDate";
            // 
            // Vendor
            // 
            this.Vendor.DataPropertyName = "Vendor";
            this.Vendor.HeaderText = "Vendor";
            this.Vendor.Name = "Vendor";
            // 
            // IngIngredientLocation
            // 
            this.IngIngredientLocation.DataPropertyName = "IngredientLocation";
            this.IngIngredientLocation.HeaderText = "Location";
            this.IngIngredientLocation.Name = "IngIngredientLocation";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleteSelectedRowsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(190, 76);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // deleteSelectedRowsToolStripMenuItem
            // 
            this.deleteSelectedRowsToolStripMenuItem.Name = "deleteSelectedRowsToolStripMenuItem";
            this.deleteSelectedRowsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.deleteSelectedRowsToolStripMenuItem.Text = "Delete selected row(s)";
            this.deleteSelectedRowsToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedRowsToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(965, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("findToolStripMenuItem.Image")));
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.findToolStripMenuItem.Text = "&Find...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // BulkEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 552);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.dataGridViewIng);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BulkEditForm";
            this.SaveRestoreLocation = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ingredient Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestBulkEdit_FormClosing);
            this.Load += new System.EventHandler(this.FormLoadedEvent);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BulkEditForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIng)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewIng;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedRowsToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngDefaultPercentage;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngDefaultPGPercentage;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngDefaultVGPercentage;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngDefaultMGNicotineLevel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IngDefaultOtherIngredientType;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngDefaultNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngDefaultDropsPerML;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngDefaultGramsPerML;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngIngredientType;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngCostMLs;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngCostPerML;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngAmountInInventory;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngInventoryThreshold;
        private System.Windows.Forms.DataGridViewComboBoxColumn IngManEntry;
        private System.Windows.Forms.DataGridViewTextBoxColumn ManufacturerNameReadOnly;
        private System.Windows.Forms.DataGridViewComboBoxColumn IngFolderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FolderNameReadOnly;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IngDeactivated;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngPurchaseDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vendor;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngIngredientLocation;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
    }
}
