/*
 * Lets the user view and edit the whole ingredient list in one grid, bound through a
 * SortableBindingList and a BindingSource to OurJuiceData.AllAvailableIngredients. InitColumnEvent
 * stores a ColumnInfo in each special column's Tag, and the grid's CellParsing, CellFormatting,
 * CellValidating and CellEndEdit handlers dispatch to the handlers found there. The ReadOnlyCells
 * table, matched against each row's ingredient type, locks or blanks particular cells for typing,
 * paste and display. Copy and paste go through the clipboard, and pasting writes cell by cell
 * through the grid's edit cycle and then the column validators. Closing is refused while any row
 * or cell shows error text; otherwise rows added in the grid are handed to
 * JuiceData.AddNewIngredient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace EJuiceCalculator
{
    public partial class BulkEditForm : MyFormClass
    {
        /// <summary>
        /// Set true by cell parsing, committed value changes, pastes and successful deletions, and
        /// never reset here, so it reports whether anything was touched while the form was open.
        /// </summary>
        public bool IngredientUpdated;
        JuiceData OurJuiceData;
        DefaultOptions OurDefaultOptions;
        /// <summary>
        /// Item list behind the grid; deleteSelectedRowsToolStripMenuItem_Click removes items from
        /// it directly once JuiceData.RemoveIngredient has accepted the removal.
        /// </summary>
        SortableBindingList<Ingredient> IngBindingList;
        BindingSource TheBindingSource;
        /// <summary>
        /// The single find window: non-null while it is open, reused by
        /// findToolStripMenuItem_Click, cleared by SearchFormClosing and closed when this form
        /// closes.
        /// </summary>
        BulkEditSearch SearchForm;

        /// <summary>
        /// Each entry pairs a row type with a column name; a match blocks typing (CellBeginEdit)
        /// and pasting (IsCellReadOnly), and its FormatAsNA flag, read in FormatValueAsNA, decides
        /// whether the value is blanked. No entry uses FlavorEntry, so flavor rows are never locked
        /// by this table.
        /// </summary>
        RowReadOnlyCell[] ReadOnlyCells = new RowReadOnlyCell[]{
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.PGEntry, "IngDefaultPGPercentage", false),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.PGEntry, "IngDefaultVGPercentage", true),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.PGEntry, "IngDefaultPercentage", true),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.PGEntry, "IngDefaultMGNicotineLevel", true),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.PGEntry, "IngDefaultOtherIngredientType", false),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.PGEntry, "IngDeactivated", false),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.VGEntry, "IngDefaultPGPercentage", true),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.VGEntry, "IngDefaultVGPercentage", false),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.VGEntry, "IngDefaultPercentage", true),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.VGEntry, "IngDefaultMGNicotineLevel", true),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.VGEntry, "IngDefaultOtherIngredientType", false),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.VGEntry, "IngDeactivated", false),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.Nicotine, "IngDefaultPercentage", true),
            new RowReadOnlyCell(RowReadOnlyCell.IngredientTypeValues.Nicotine, "IngDefaultOtherIngredientType", true)
        };

        /// <summary>
        /// Order matters here: InitializeComponent creates the columns that the following lines
        /// configure, and the combo sources and column ValueTypes are set before DataSource is
        /// assigned.
        /// </summary>
        public BulkEditForm(JuiceData ourJuiceData, DefaultOptions ourDefaultOptions)
        {
            this.OurJuiceData = ourJuiceData;
            this.OurDefaultOptions = ourDefaultOptions;
            InitializeComponent();

            // ToList makes a separate list, so inserting a Manufacturer built from an empty string
            // at index 0 gives the combo an extra first choice without changing
            // OurJuiceData.ManufacturerList.
            List<Manufacturer> ManEOList = OurJuiceData.ManufacturerList.ToList();
            Manufacturer AddMan = new Manufacturer("");
            ManEOList.Insert(0, AddMan);

            (dataGridViewIng.Columns["IngManEntry"] as DataGridViewComboBoxColumn).DataSource = ManEOList;

            // Folder choices are the distinct folder names already used by some ingredient,
            // sorted; a folder no ingredient uses yet cannot be picked from this combo.
            List<string> FolderNames = OurJuiceData.AllAvailableIngredients.
                OrderBy((Ingredient ingEntry) => ingEntry.FolderName).
                Select((Ingredient ingEntry) => ingEntry.FolderName).Distinct().ToList();
            (dataGridViewIng.Columns["IngFolderName"] as DataGridViewComboBoxColumn).DataSource = FolderNames;
            // With auto-generation off, binding fills only the designer's columns instead of
            // adding a column for every public Ingredient property.
            dataGridViewIng.AutoGenerateColumns = false;

            // The grid binds to a sortable wrapper over the shared ingredient list, so
            // column-header sorting works.
            // Each bound column takes the type of its Ingredient property (Mono leaves it unset and
            // its rows keep the type their column had when they were made),
            // so pasted text is converted to that type.
            foreach (DataGridViewColumn GridCol in dataGridViewIng.Columns)
                if (GridCol.DataPropertyName != "" && (GridCol.ValueType == null || GridCol.ValueType == typeof(object)))
                    GridCol.ValueType = GridCol.CellTemplate.ValueType = TypeDescriptor.GetProperties(typeof(Ingredient))[GridCol.DataPropertyName]?.PropertyType;
            // Chain is ingredient list, then SortableBindingList, then BindingSource, then grid;
            // grid rows show items in the current sort order, so row indexes are positions in that
            // order.
            IngBindingList = new SortableBindingList<Ingredient>(OurJuiceData.AllAvailableIngredients);
            TheBindingSource = new BindingSource();
            TheBindingSource.DataSource = IngBindingList;
            dataGridViewIng.DataSource = TheBindingSource;
            // A committed cell edit counts as an update too (Mono raises no CellParsing event).
            dataGridViewIng.CellValueChanged += (sender, e) => IngredientUpdated = true;

            // Sets the live column style's NullValue, so a missing purchase date shows as an empty
            // cell.
            dataGridViewIng.Columns["IngPurchaseDate"].DefaultCellStyle.NullValue = null;

            // On first use a settings object is built from this grid and stored in the shared
            // options; later, the stored settings are handed to this grid through
            // InitializeGridSettings.
            if (OurDefaultOptions.EditIngredientSettings == null)
                OurDefaultOptions.EditIngredientSettings = new
                    DataGridViewSettings(dataGridViewIng);

            else OurDefaultOptions.EditIngredientSettings.InitializeGridSettings(dataGridViewIng);
        }

        /// <summary>
        /// Until this runs every column Tag is null, so the Tag-based dispatchers below do nothing
        /// during construction.
        /// </summary>
        void FormLoadedEvent(object sender, EventArgs e)
        {
            InitColumnEvent();  // do this in the forms_loaded event to make sure that the UI registers a dirty column
            //  edit in a timely fashion.
        }

        /// <summary>
        /// Two entries name IngDefaultOtherIngredientType; since Tags are assigned in array order,
        /// the later one, carrying OtherIngTypeCellEndEdit, is the one left on the column.
        /// </summary>
        void InitColumnEvent()
        {
            ColumnInfo[] Temp = new ColumnInfo[]{
                new ColumnInfo("IngManEntry", IngManEntryParsingEvent, null,
                    null, null), 
                new ColumnInfo("IngDefaultPercentage", null, FormatValueAsNA,
                    DefaultPercentageValidation, null),
                new ColumnInfo("IngDefaultPGPercentage", null, FormatValueAsNA,
                    PercentageValidation, PGVGPercentageCellEndEdit),
                new ColumnInfo("IngDefaultVGPercentage", null, FormatValueAsNA,
                    PercentageValidation, PGVGPercentageCellEndEdit),
                new ColumnInfo("IngDefaultMGNicotineLevel", null, FormatValueAsNA,
                    DecimalValidation, null),
                new ColumnInfo("IngDefaultOtherIngredientType", null, FormatValueAsNA,
                    null, null),
                new ColumnInfo("IngDeactivated", null, FormatValueAsNA, null, null),
                new ColumnInfo("IngDefaultDropsPerML", null, null,
                    DropsValidation, null),
                new ColumnInfo("IngDefaultGramsPerML", null, null,
                    DecimalValidation, null),
                new ColumnInfo("IngCost", null, null, DecimalValidation, null),
                new ColumnInfo("IngCostMLs", null, null, DecimalValidation, null),
                new ColumnInfo("IngAmountInInventory", null, null, DecimalValidation,
                    null),
                new ColumnInfo("IngInventoryThreshold", null, null, DecimalValidation,
                    null),
                new ColumnInfo("IngDefaultOtherIngredientType", null, FormatValueAsNA, null,
                    OtherIngTypeCellEndEdit),
                new ColumnInfo("IngPurchaseDate", IngDateParsingEvent, null, DateValidation,
                    null),
                new ColumnInfo("IngName", null, null, IngredientNameValidation, null)
            };

            // The dispatchers cast Tag straight to ColumnInfo, so these columns' Tags must hold
            // nothing else.
            foreach (ColumnInfo ColEntry in Temp) dataGridViewIng.Columns[ColEntry.ColName].Tag = ColEntry;
        }


        /// <summary>
        /// Linear search by column Name; returns -1 for a null, empty or unknown name, where
        /// Columns[name].Index would need the column to exist.
        /// </summary>
        int GetColIndex(string colName)
        {
            if (colName == null || colName == "") return -1;
            for (int i = 0; i < dataGridViewIng.Columns.Count; i++)
                if (dataGridViewIng.Columns[i].Name == colName) return i;
            return -1;
        }
        /// <summary>
        /// Collects, in current grid order, the row indexes whose bound Ingredient has the given
        /// type; rows without an Ingredient, such as the new row, are left out.
        /// </summary>
        List<int> GetRowIndexes(Ingredient.IngredientTypeValues iType)
        {
            List<int> RetList = new List<int>();
            for (int i = 0; i < dataGridViewIng.Rows.Count; i++)
                if (dataGridViewIng.Rows[i].DataBoundItem is Ingredient)
                    if (((Ingredient)dataGridViewIng.Rows[i].DataBoundItem).IngredientType ==
                        iType) RetList.Add(i);
            return RetList;
        }
        /// <summary>
        /// An Ingredient that is in the grid but not found by reference in AllAvailableIngredients
        /// is a row the user added. They are collected first and added afterwards, so the grid rows
        /// are not being enumerated while the ingredient list changes.
        /// </summary>
        void CommitAddedRows()
        {
            List<Ingredient> Deferred = new List<Ingredient>();
            foreach (DataGridViewRow GridRow in dataGridViewIng.Rows)
            {
                if (GridRow.DataBoundItem == null) continue;
                Ingredient JuiceRow = OurJuiceData.AllAvailableIngredients.Where(
                    (Ingredient juiceRow) => GridRow.DataBoundItem == juiceRow).FirstOrDefault();
                if (JuiceRow == null) Deferred.Add((Ingredient)GridRow.DataBoundItem);
            }
            foreach (Ingredient IngEntry in Deferred)
            {
                // Raises added ingredients to the lower bounds the validators expect, e.g. a
                // DefaultPercentage of 0 becomes 0.00000001 and a DefaultDropsPerML of 0.5 becomes
                // 1.
                if (IngEntry.DefaultPercentage < .00000001M) IngEntry.DefaultPercentage = .00000001M;
                if (IngEntry.DefaultDropsPerML < 1M) IngEntry.DefaultDropsPerML = 1M;
                OurJuiceData.AddNewIngredient(IngEntry);
            }
        }
        /// <summary>
        /// Only purchase-date errors are handled: a value the grid could not convert or commit is
        /// replaced by null, clearing the date. Errors in other columns are left to the grid.
        /// </summary>
        void dataGridViewIng_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (dataGridViewIng.Columns[e.ColumnIndex].Name == "IngPurchaseDate")
                if (e.RowIndex >= 0)
                    dataGridViewIng.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
        }

        /// <summary>
        /// Turns the combo's chosen text back into a Manufacturer object: empty text gives null,
        /// otherwise the first manufacturer whose Name matches exactly, or null when none does. A
        /// null input is left to the grid's own parsing.
        /// </summary>
        void IngManEntryParsingEvent(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (dataGridViewIng.Columns[e.ColumnIndex].Name == "IngManEntry")
            {
                Ingredient IngEntry = (Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem;
                if (e.Value != null)
                {
                    if (e.Value.ToString() == "") e.Value = null;
                    else e.Value = OurJuiceData.ManufacturerList.Where(
                            (Manufacturer theEntry) => e.Value.ToString() == theEntry.Name).FirstOrDefault();
                    e.ParsingApplied = true;
                }
            }
        }
        /// <summary>
        /// Blank or whitespace-only text becomes null so the date can be cleared; any other text is
        /// left unparsed so the grid converts it, and a failed conversion ends in DataError, which
        /// nulls the cell. The cast expects a string value.
        /// </summary>
        void IngDateParsingEvent(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.Value == null) return;
            if (((string)e.Value).Trim() == "")
            {
                e.Value = null;
                e.ParsingApplied = true;
            }
        }
        /// <summary>
        /// Maps the row's Ingredient type onto RowReadOnlyCell's type; anything other than
        /// Nicotine, PGEntry or VGEntry counts as FlavorEntry, which no table entry matches.
        /// </summary>
        void FormatValueAsNA(object sender, DataGridViewCellFormattingEventArgs e)
        {
            RowReadOnlyCell.IngredientTypeValues RowTypes = RowReadOnlyCell.IngredientTypeValues.FlavorEntry;
            if (((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                Ingredient.IngredientTypeValues.Nicotine) RowTypes = RowReadOnlyCell.IngredientTypeValues.Nicotine;
            else if (((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                Ingredient.IngredientTypeValues.PGEntry) RowTypes = RowReadOnlyCell.IngredientTypeValues.PGEntry;
            else if (((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                 Ingredient.IngredientTypeValues.VGEntry) RowTypes = RowReadOnlyCell.IngredientTypeValues.VGEntry;
            else RowTypes = RowReadOnlyCell.IngredientTypeValues.FlavorEntry;

            // Three outcomes: an entry with FormatAsNA shows blank text on gray, an entry without
            // it stays gray but shows its value, and no entry paints the cell white. The back
            // colour is written to the cell style on every formatting pass, so a row keeps the
            // right colours after re-sorting.
            RowReadOnlyCell ROCellEntry = GetReadOnlyRowEntry(dataGridViewIng.Columns[e.ColumnIndex].Name, RowTypes);
            if (ROCellEntry != null && ROCellEntry.FormatAsNA)
            {
                e.Value = "";
                e.FormattingApplied = true;
                DataGridViewCellStyle NewStyle = new DataGridViewCellStyle();
                NewStyle.BackColor = Color.LightGray;
                dataGridViewIng.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.LightGray;
            }
            else if (ROCellEntry != null) dataGridViewIng.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.LightGray;
            else dataGridViewIng.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
        }

        /// <summary>
        /// Used for PG and VG percentages of flavor and nicotine rows; PG and VG rows return early
        /// for these columns. Accepts a fraction or a value with '%': "45%" gives 45 / 100 = 0.45
        /// and "0.45" gives 0.45, both valid, while "45" is read as 45 and fails the 0 to 1 check.
        /// Blank text fails TryParse.
        /// </summary>
        void PercentageValidation(object sender, ValidationEventArgs e)
        {
            if (e.FormattedValue == null) return;
            if (!(dataGridViewIng.Rows[e.RowIndex].DataBoundItem == null))
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                    if (((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                        Ingredient.IngredientTypeValues.PGEntry ||
                        ((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                        Ingredient.IngredientTypeValues.VGEntry)
                        if (dataGridViewIng.Columns[e.ColumnIndex].Name == "IngDefaultPGPercentage" ||
                            dataGridViewIng.Columns[e.ColumnIndex].Name == "IngDefaultVGPercentage") return;

            Boolean IsDecimal = false;

            string FormMS = (string)e.FormattedValue;
            // The '%' handling matters because RowValidating passes the cell's formatted value,
            // which the "0.###%" style shows with a percent sign; the sign becomes a space, which
            // TryParse's default style accepts as trailing white space.
            if (FormMS.Contains('%'))
            {
                FormMS = FormMS.Replace('%', ' ');
                IsDecimal = true;
            }
            decimal TestDec;
            if (!decimal.TryParse(FormMS, out TestDec))
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "Invalid percentage value";
                e.Cancel = true;
                return;
            }

            if (IsDecimal) TestDec = TestDec / (decimal)100M;
            if (TestDec < 0 || TestDec > 1)
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "Percentage value must be between 0 and 100";
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// Shared by the nicotine, grams, cost, cost-ml, inventory and threshold columns. Blank is
        /// accepted for all of them; otherwise the value must parse and be zero or more, e.g. "-3"
        /// gives "Value cannot be negative". A '%' is not stripped here, so "5%" is an invalid
        /// numeric value.
        /// </summary>
        void DecimalValidation(object sender, ValidationEventArgs e)
        {
            if (e.FormattedValue == null) return;
            if (((string)e.FormattedValue).Trim() == "") return; // allow null values for grams per ml (easier to leave alone)
            if (!(dataGridViewIng.Rows[e.RowIndex].DataBoundItem == null))
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                    if (((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                        Ingredient.IngredientTypeValues.PGEntry ||
                        ((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                        Ingredient.IngredientTypeValues.VGEntry)
                        if (dataGridViewIng.Columns[e.ColumnIndex].Name == "IngDefaultMGNicotineLevel")
                            // having a null value is ok for this value in pg or vg rows, but not for any other rows.
                            return;


            // Both '$' and the culture's currency symbol are blanked because the Cost columns use
            // the "C" format, so during row validation "$12.50" arrives and parses as 12.50. The
            // "#.###"-style formats show zero as empty text, which the blank check above lets
            // through.
            decimal TestDec;
            if (decimal.TryParse(((string)e.FormattedValue).Replace('$', ' ').Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, " "), out TestDec))
            {
                if (TestDec < 0)
                {
                    dataGridViewIng.Rows[e.RowIndex].ErrorText = "Value cannot be negative";
                    e.Cancel = true;
                }
            }
            else
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "Invalid numeric value";
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Unlike DecimalValidation, blank is rejected and no currency symbol is stripped. The
        /// minimum is 1: "0.5" and "" both get the 'Drops' message, "1" passes. The "#.#" format
        /// shows a zero value as blank, so a stored zero fails during row validation.
        /// </summary>
        void DropsValidation(object sender, ValidationEventArgs e)
        {
            if (e.FormattedValue == null || ((string)e.FormattedValue).Trim() == "")
            { dataGridViewIng.Rows[e.RowIndex].ErrorText = "A value greater than or equal to 1 must be provided for 'Drops'";
                e.Cancel = true;
                return; }
            Decimal ParsedValue;
            if (!decimal.TryParse((string)e.FormattedValue, out ParsedValue))
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "Invalid numeric value";
                e.Cancel = true;
                return;
            }
            if (ParsedValue < 1)
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "A value greater than or equal to 1 must be provided for 'Drops'";
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// Only checks that a name is present; no uniqueness check is made here.
        /// </summary>
        void IngredientNameValidation(object sender, ValidationEventArgs e)
        {
            if (e.FormattedValue == null || ((string)e.FormattedValue).Trim() == "")
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "Ingredient name must be provided";
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// Any row type other than Flavor skips this check, since those rows do not use a default
        /// percentage. The allowed range is 0.00000001 to 1 after '%' conversion: "0%" fails,
        /// "0.5%" gives 0.005 and passes, "100%" gives 1 and passes, "100" stays 100 and fails.
        /// </summary>
        void DefaultPercentageValidation(object sender, ValidationEventArgs e)
        {
            if (!(dataGridViewIng.Rows[e.RowIndex].DataBoundItem == null))
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                    if (((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType !=
                            Ingredient.IngredientTypeValues.Flavor)
                        if (dataGridViewIng.Columns[e.ColumnIndex].Name == "IngDefaultPercentage") return;

            if (e.FormattedValue == null || ((string)e.FormattedValue).Trim() == "")
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "A value greater than 0 must be provided for 'Default Percentage'";
                e.Cancel = true;
                return;
            }
            string TestS = (string)e.FormattedValue;
            Boolean IsDecimal = false;
            if (TestS.Contains('%'))
            {
                TestS = TestS.Replace('%', ' ');
                IsDecimal = true;
            }
            decimal TestResult;
            if (!decimal.TryParse(TestS, out TestResult))
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "Invalid numeric value";
                e.Cancel = true;
                return;
            }

            if (IsDecimal) TestResult = TestResult / 100M;
            if (TestResult < .00000001M || TestResult > 1M)
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "A value other than 0 and less than or equal to 100% must be provided for 'Default percentage'";
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// A purchase date is optional, so null and blank pass; other text must parse with
        /// DateTime.TryParse under the current culture.
        /// </summary>
        void DateValidation(object sender, ValidationEventArgs e)
        {
            if (e.FormattedValue == null) return;
            if (((string)e.FormattedValue).Trim() == "") return;
            DateTime TestResult;
            if (!DateTime.TryParse((string)e.FormattedValue, out TestResult))
            {
                dataGridViewIng.Rows[e.RowIndex].ErrorText = "Invalid value for date";
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// After a PG or VG edit, if the two sum to more than 1 the other one is lowered so the
        /// total is exactly 1, and the column just edited keeps its value. Example: PG 0.7 and VG
        /// entered as 0.5 give 1.2, the edited column is VG, so PG becomes 1 - 0.5 = 0.5. Sums of 1
        /// or less are left alone.
        /// </summary>
        void PGVGPercentageCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int PGIndex = dataGridViewIng.Columns["IngDefaultPGPercentage"].Index;
            int VGIndex = dataGridViewIng.Columns["IngDefaultVGPercentage"].Index;

            decimal PGValue;
            // Both cells are cast to decimal, so these columns must hold decimal or null; null
            // counts as 0.
            if (dataGridViewIng.Rows[e.RowIndex].Cells[PGIndex].Value == null) PGValue = 0;
            else PGValue = (decimal)dataGridViewIng.Rows[e.RowIndex].Cells[PGIndex].Value;

            decimal VGValue;
            if (dataGridViewIng.Rows[e.RowIndex].Cells[VGIndex].Value == null) VGValue = 0;
            else VGValue = (decimal)dataGridViewIng.Rows[e.RowIndex].Cells[VGIndex].Value;

            decimal SumOfPGVG = PGValue + VGValue;
            Ingredient IngItem=null;
            if (!(dataGridViewIng.Rows[e.RowIndex].DataBoundItem == null))
                IngItem = (Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem;
            // With a bound Ingredient the property is set directly instead of the cell.
            if (SumOfPGVG > 1M)
            {
                if (e.ColumnIndex != PGIndex)
                {
                    if (IngItem == null)
                        dataGridViewIng.Rows[e.RowIndex].Cells[PGIndex].Value = 1M - VGValue;
                    else IngItem.DefaultPGPercentage = 1M - VGValue;
                }
                else
                {
                    if (IngItem == null)
                        dataGridViewIng.Rows[e.RowIndex].Cells[VGIndex].Value = 1M - PGValue;
                    else IngItem.DefaultVGPercentage = 1M - PGValue;
                }
            }
        }
        /// <summary>
        /// When the other-ingredient box is ticked, zeroes the nicotine, PG and VG cells, but only
        /// for a row with no bound Ingredient; bound rows are not changed by this handler.
        /// </summary>
        void OtherIngTypeCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int AlcIndex = dataGridViewIng.Columns["IngDefaultOtherIngredientType"].Index;
            int NReadonlyIndex = dataGridViewIng.Columns["IngDefaultMGNicotineLevel"].Index;
            int PGReadOnlyIndex = dataGridViewIng.Columns["IngDefaultPGPercentage"].Index;
            int VGReadOnlyIndex = dataGridViewIng.Columns["IngDefaultVGPercentage"].Index;
            Ingredient IngItem = null;
            if (!(dataGridViewIng.Rows[e.RowIndex].DataBoundItem == null))
                IngItem = (Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem;
            if ((Boolean)dataGridViewIng.Rows[e.RowIndex].Cells[AlcIndex].Value)
                if (IngItem == null)
                {
                    dataGridViewIng.Rows[e.RowIndex].Cells[NReadonlyIndex].Value = 0;
                    dataGridViewIng.Rows[e.RowIndex].Cells[PGReadOnlyIndex].Value = 0;
                    dataGridViewIng.Rows[e.RowIndex].Cells[VGReadOnlyIndex].Value = 0;
                }
        }

        /// <summary>
        /// Cancels typing into any cell whose row type and column match a ReadOnlyCells entry; rows
        /// with no bound Ingredient, such as the new row, are not restricted. Column-level ReadOnly
        /// is left to the grid.
        /// </summary>
        void dataGridViewIng_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridViewIng.Rows[e.RowIndex].DataBoundItem == null) return;
            RowReadOnlyCell.IngredientTypeValues RowTypes = RowReadOnlyCell.IngredientTypeValues.FlavorEntry;
            if (((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                Ingredient.IngredientTypeValues.Nicotine) RowTypes = RowReadOnlyCell.IngredientTypeValues.Nicotine;
            else if (((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                Ingredient.IngredientTypeValues.PGEntry) RowTypes = RowReadOnlyCell.IngredientTypeValues.PGEntry;
            else if (((Ingredient)dataGridViewIng.Rows[e.RowIndex].DataBoundItem).IngredientType ==
                 Ingredient.IngredientTypeValues.VGEntry) RowTypes = RowReadOnlyCell.IngredientTypeValues.VGEntry;
            else RowTypes = RowReadOnlyCell.IngredientTypeValues.FlavorEntry;

            RowReadOnlyCell ROCellEntry = GetReadOnlyRowEntry(dataGridViewIng.Columns[e.ColumnIndex].Name,
                RowTypes);
            if (ROCellEntry != null) e.Cancel = true;

        }

        /// <summary>
        /// First entry matching both row type and column name, or null; with no FlavorEntry
        /// entries, a flavor row always gets null.
        /// </summary>
        RowReadOnlyCell GetReadOnlyRowEntry(string colName, RowReadOnlyCell.IngredientTypeValues iType)
        {
            return ReadOnlyCells.Where(
                (RowReadOnlyCell rEntry) => iType == rEntry.RowType && colName == rEntry.ColName).FirstOrDefault();
        }
        /// <summary>
        /// Used by paste to skip the cells a user cannot type into: column-level ReadOnly first,
        /// then the row-type table. A row with no bound Ingredient is checked as a flavor row, so
        /// only column ReadOnly applies to it.
        /// </summary>
        Boolean IsCellReadOnly(int rowIndex, int colIndex)
        {
            if (dataGridViewIng.Columns[colIndex].ReadOnly) return true;

            // test if should be read only based on type of row
            Ingredient IngItem = (Ingredient)dataGridViewIng.Rows[rowIndex].DataBoundItem;
            RowReadOnlyCell.IngredientTypeValues RowTypes = RowReadOnlyCell.IngredientTypeValues.FlavorEntry;
            if (IngItem != null)
            {
                if (IngItem.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
                    RowTypes = RowReadOnlyCell.IngredientTypeValues.Nicotine;
                else if (IngItem.IngredientType == Ingredient.IngredientTypeValues.PGEntry)
                    RowTypes = RowReadOnlyCell.IngredientTypeValues.PGEntry;
                else if (IngItem.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
                    RowTypes = RowReadOnlyCell.IngredientTypeValues.VGEntry;
            }
            if (GetReadOnlyRowEntry(dataGridViewIng.Columns[colIndex].Name, RowTypes) == null) return false;
            return true;
        }
        void dataGridViewIng_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // the E.value is always a string value - the cell is a string cell. (probably because
            // the designer built it as a text cell). Change the value into the appropriate object value.
            if (dataGridViewIng.Rows[e.RowIndex].DataBoundItem == null) return;
            // A column with its own parse handler never gets the generic decimal conversion below,
            // even when that handler leaves ParsingApplied false.
            Boolean SpecialParsedApplied = false;
            // Set before any conversion is tried, so even a failed or unchanged entry marks the
            // data as updated.
            IngredientUpdated = true;
            if (dataGridViewIng.Columns[e.ColumnIndex].Tag != null)
            {
                ColumnInfo Temp = (ColumnInfo)dataGridViewIng.Columns[e.ColumnIndex].Tag;
                if (Temp.ParseEvent != null)
                {
                    SpecialParsedApplied = true;
                    Temp.ParseEvent(sender, e);
                }
            }
            // Generic conversion for decimal columns: "$1,250.50" becomes 1250.50 under a culture
            // that allows the group separator, and "12.5%" becomes 12.5 / 100 = 0.125. Text that
            // does not parse leaves ParsingApplied false, so the grid's own parsing takes over.
            if (!SpecialParsedApplied && e.DesiredType == typeof(decimal) && e.Value is string)
            {
                decimal TempValue;
                string CleanedValue = ((string)e.Value).Replace('$', ' ');
                CleanedValue = CleanedValue.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, " ");
                Boolean PercentageDecimal = false;
                if (CleanedValue.Contains('%'))
                {
                    PercentageDecimal = true;
                    CleanedValue = CleanedValue.Replace('%', ' ');
                }
                if (decimal.TryParse(CleanedValue, out TempValue))
                {
                    if (PercentageDecimal) e.Value = TempValue / (decimal)100M;
                    else e.Value = TempValue;
                    e.ParsingApplied = true;
                }
            }
        }
        /// <summary>
        /// Negative indexes and unbound rows are skipped before the column's format handler runs,
        /// so handlers such as FormatValueAsNA can cast the bound item without checks.
        /// </summary>
        void dataGridViewIng_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (dataGridViewIng.Rows[e.RowIndex].DataBoundItem == null) return;
            if (dataGridViewIng.Columns[e.ColumnIndex].Tag != null)
            {
                ColumnInfo Temp = (ColumnInfo)dataGridViewIng.Columns[e.ColumnIndex].Tag;
                if (Temp.FormattingEvent != null) Temp.FormattingEvent(sender, e);
            }
        }
        /// <summary>
        /// Clears earlier cell and row errors before running the edited column's validator; the
        /// validators write only to the row's ErrorText.
        /// </summary>
        void dataGridViewIng_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            dataGridViewIng[e.ColumnIndex, e.RowIndex].ErrorText = "";
            dataGridViewIng.Rows[e.RowIndex].ErrorText = "";
            if (dataGridViewIng.Rows[e.RowIndex].DataBoundItem == null) return;
            if (dataGridViewIng.Columns[e.ColumnIndex].Tag != null)
            {
                ColumnInfo Temp = (ColumnInfo)dataGridViewIng.Columns[e.ColumnIndex].Tag;
                if (Temp.ValidatingEvent != null) Temp.ValidatingEvent(sender, new ValidationEventArgs(e));
            }
        }
        void dataGridViewIng_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dataGridViewIng.Rows[e.RowIndex].ErrorText = ""; // but leave the offending error in the cell so users can fix it.

            // The row error is cleared before this guard, so it is cleared even when no column is
            // involved.
            if (e.ColumnIndex < 0) return;
            if (dataGridViewIng.Columns[e.ColumnIndex].Tag != null)
            {
                ColumnInfo Temp = (ColumnInfo)dataGridViewIng.Columns[e.ColumnIndex].Tag;
                // This is where PGVGPercentageCellEndEdit and OtherIngTypeCellEndEdit run, after
                // the value has been committed.
                if (Temp.EndEditEvent != null) Temp.EndEditEvent(sender, e);
            }
        }

        void TestBulkEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaving the current cell commits any open edit and runs its validation; an exception
            // from that is ignored, and whatever error text it leaves is caught by the scan below.
            try
            {
                dataGridViewIng.CurrentCell = null;
            }
            catch { }
            // Any row error (from validators or paste) or cell error blocks closing, and the first
            // one found shows one message box.
            foreach (DataGridViewRow Row in dataGridViewIng.Rows)
            {
                if (Row.ErrorText != null && Row.ErrorText.Trim() != "")
                {
                    MessageBox.Show("Errors must be corrected before closing the window", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
                foreach (DataGridViewCell Cell in Row.Cells)
                {
                    if (Cell.ErrorText != null && Cell.ErrorText.Trim() != "")
                    {
                        MessageBox.Show("Errors must be corrected before closing the window", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Added rows are committed only after every error check has passed, so a cancelled
            // close commits nothing.
            CommitAddedRows();
            if (SearchForm != null) SearchForm.Close();
        }
        /// <summary>
        /// Leaving a row runs every registered validator on its formatted values, so a column never
        /// edited is still checked; for example, an added row with no drops value fails
        /// DropsValidation.
        /// </summary>
        void dataGridViewIng_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                Object RowObj = dataGridViewIng.Rows[e.RowIndex].DataBoundItem; // this is null, or the row is still the untouched new row,
                // so the row must be the 'last, empty row', and there is no need to test. Allow the user to cancel entry
                // on the row if they wish
                if (RowObj == null || dataGridViewIng.Rows[e.RowIndex].IsNewRow) return;
            }
            catch
            {
                return;
            }
            // One argument object is reused; its ColumnIndex and FormattedValue are overwritten
            // for each column in column-index order.
            ValidationEventArgs VEArgs = new ValidationEventArgs(e, dataGridViewIng, 0);
            foreach (DataGridViewColumn GridCol in dataGridViewIng.Columns)
            {
                if (GridCol.Tag != null && GridCol.Tag is ColumnInfo)
                {
                    ColumnInfo TempColInfo = (ColumnInfo)GridCol.Tag;
                    if (TempColInfo.ValidatingEvent != null)
                    {
                        VEArgs.ColumnIndex = GridCol.Index;
                        VEArgs.FormattedValue = dataGridViewIng.Rows[e.RowIndex].Cells[GridCol.Index].FormattedValue;
                        TempColInfo.ValidatingEvent(sender, VEArgs);
                        // The first failing column stops the loop.
                        if (e.Cancel) // the event only causes this row to be cancelled is the orw doesn't contain propertly validated data. The
                        // user must fix the data or actively cancel the edit.
                        {
                            // Moves focus to the offending cell so the user lands on the value to
                            // fix.
                            dataGridViewIng.CurrentCell = dataGridViewIng.Rows[e.RowIndex].Cells[GridCol.Index];
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each clipboard value goes through a full edit cycle on its target cell: end the previous
        /// edit, move the current cell, begin editing, mark it dirty, write the value, then run the
        /// column's validator. The block is written RepeatCount times, one block below the other.
        /// </summary>
        void PasteClipboardV5()
        {
            ClipboardObjectFromMe ClipObj = new ClipboardObjectFromMe(dataGridViewIng);

            int CurrentRow = ClipObj.StartingRow;
            int StartingCol = ClipObj.StartingCol;
            dataGridViewIng.SuspendLayout();
            for (int RepeatIndex = 0; RepeatIndex < ClipObj.RepeatCount; RepeatIndex++)
            {
                for (int ClipRowIndex = 0; ClipRowIndex < ClipObj.TheRows.Count; ClipRowIndex++)
                {
                    IngredientUpdated = true;
                    // Clipboard rows past the grid's last row are dropped; paste never creates
                    // rows.
                    if (ClipRowIndex + CurrentRow >= dataGridViewIng.RowCount) continue;
                    if (ClipObj.TheRows[ClipRowIndex].CellValues.Count <= 0) continue;

                    Boolean Skip = false;
                    for (int ClipCellIndex = 0; ClipCellIndex < ClipObj.TheRows[ClipRowIndex].CellValues.Count; ClipCellIndex++)
                    {
                        if (ClipObj.TheRows[ClipRowIndex].CellValues[ClipCellIndex] == null) continue;
                        // Clipboard cells are placed by display position, since columns can be
                        // reordered; a position past the last column gives -1 and the rest of that
                        // clipboard row is dropped.
                        int ColumnIndex = ConvertDisplayIndexToIndex(ClipCellIndex + StartingCol);
                        if (ColumnIndex < 0) break;

                        try
                        {
                            // Moving the current cell can fail, for example when leaving a cell
                            // fails validation; Skip then drops the remaining rows of this repeat,
                            // and the next repeat still runs.
                            dataGridViewIng.EndEdit();
                            dataGridViewIng.CurrentCell = dataGridViewIng[ColumnIndex,
                                CurrentRow + ClipRowIndex];
                            dataGridViewIng.BeginEdit(false);
                            dataGridViewIng.NotifyCurrentCellDirty(true);
                        }
                        catch
                        {
                            Skip = true;
                            break;
                        }

                        // A value that cannot be converted writes a row error and stops that row;
                        // the error then blocks closing until it is fixed.
                        if (!ProcessPastedValue(ClipObj.TheRows[ClipRowIndex].CellValues[ClipCellIndex],
                             ColumnIndex, ClipRowIndex + CurrentRow))
                        {
                            dataGridViewIng.Rows[ClipRowIndex + CurrentRow].ErrorText = "Unable to paste value: " + ClipObj.TheRows[ClipRowIndex].CellValues[ClipCellIndex];
                            break;
                        }
                        if (dataGridViewIng.Columns[ColumnIndex].Tag != null)
                        {
                            ColumnInfo TempColumnInfo = (ColumnInfo)dataGridViewIng.Columns[ColumnIndex].Tag;
                            if (TempColumnInfo.ValidatingEvent != null)
                            {
                                ValidationEventArgs VEArgs = new ValidationEventArgs(ClipRowIndex + CurrentRow,
                                    ColumnIndex, dataGridViewIng);
                                VEArgs.Cancel = false;
                                TempColumnInfo.ValidatingEvent(this, VEArgs);
                                // A failing validator stops the rest of this row and leaves its
                                // row error in place.
                                if (VEArgs.Cancel) break;
                            }
                        }
                        // Reached only for cells that were written and passed their validator.
                        dataGridViewIng[ColumnIndex, ClipRowIndex + CurrentRow].ErrorText = "";
                    }
                    if (Skip) break;
                }
                // Each repeat starts below the previous block: two clipboard rows, RepeatCount 3
                // and starting row 4 fill rows 4-5, 6-7 and 8-9.
                CurrentRow += ClipObj.TheRows.Count;
            }
            dataGridViewIng.ResumeLayout(true);
        }

        /// <summary>
        /// Users may reorder columns, so display order differs from Index; if IngCost (Index 10) is
        /// dragged to display position 0, display index 0 returns 10. Returns -1 when no column has
        /// that position.
        /// </summary>
        int ConvertDisplayIndexToIndex(int displayIndex)
        {
            foreach (DataGridViewColumn DGVC in dataGridViewIng.Columns)
                if (DGVC.DisplayIndex == displayIndex) return DGVC.Index;
            return -1;
        }
        /// <summary>
        /// Returns true without writing for read-only cells, and false only when conversion throws.
        /// "25%" becomes 25, then 25 / 100 = 0.25; "abc%" gets its '%' back and is tried as text.
        /// Under a culture using '$', "$4.20" becomes "4.20" only if the remainder parses.
        /// </summary>
        Boolean ProcessPastedValue(string theValue, int colIndex, int rowIndex)
        {
            if (IsCellReadOnly(rowIndex, colIndex)) return true;

            if (theValue == null) theValue = ""; else theValue = theValue.Trim();
            Boolean ConvertToDecimalFirstForPercentage = false;
            if (theValue.EndsWith("%"))
            {
                ConvertToDecimalFirstForPercentage = true;
                theValue = theValue.Substring(0, theValue.Length - 1); // only handling case where a percent
                // is pasted to a decimal column. 
                decimal TestDec;
                if (!decimal.TryParse(theValue, out TestDec))
                // if we still can't parse the value, put the percent sign back in the string (like in text cells).
                {
                    theValue = theValue + "%";
                    ConvertToDecimalFirstForPercentage = false;
                }
            }
            if (theValue.Contains(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol))
            {
                string TempS = theValue.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, string.Empty);
                decimal TempD;
                if (decimal.TryParse(TempS, out TempD)) theValue = TempS;
            }
            // Blank text into a decimal column becomes "0"; this applies only when the cell's
            // ValueType is exactly decimal.
            if (dataGridViewIng[colIndex, rowIndex].ValueType == typeof(decimal))
            {
                if (theValue == null || theValue.Trim() == "")  // convert null values to 'zero' if there is
                    // a 'value type' of decimal.
                    theValue = "0";
            }
            // Combo cells take the first item whose ToString equals the text; no match leaves the
            // cell unchanged but still counts as success.
            if (dataGridViewIng[colIndex, rowIndex] is DataGridViewComboBoxCell)
            {
                DataGridViewComboBoxCell ComboCell = (DataGridViewComboBoxCell)dataGridViewIng[colIndex, rowIndex];
                for (int i = 0; i < ComboCell.Items.Count; i++)
                    if (ComboCell.Items[i].ToString() == theValue)
                    {
                        ComboCell.Value = ComboCell.Items[i];
                        return true;
                    }
                return true;
            }
            try
            {
                // Relies on the ValueTypes set in the constructor; the zero substitution below
                // casts to decimal, so DefaultPercentage must hold decimal values.
                dataGridViewIng[colIndex, rowIndex].Value =
                    Convert.ChangeType(theValue, dataGridViewIng[colIndex, rowIndex].ValueType);
                // Zero is replaced before the percent division, so "0%" goes 0, then 0.000001,
                // then / 100 = 0.00000001, while a plain "0" stays 0.000001.
                if (dataGridViewIng.Columns[colIndex].Name == "IngDefaultPercentage" &&
                    (decimal)dataGridViewIng[colIndex, rowIndex].Value == 0)
                    dataGridViewIng[colIndex, rowIndex].Value = .000001M;

                if (ConvertToDecimalFirstForPercentage)
                    dataGridViewIng[colIndex, rowIndex].Value =
                        (decimal)dataGridViewIng[colIndex, rowIndex].Value / 100M;
                // The open editor is given the pasted value (Mono keeps the old text otherwise
                // and EndEdit writes it back).
                dataGridViewIng.RefreshEdit();
            }
            catch { return false; }
            return true;
        }
        void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // no multi-select in Big edit grid, so probably don't have to worry about copying multiple rows (to the clipboard).
            // Copy the selected cells to the clipboard.
            DataObject ClipObject = dataGridViewIng.GetClipboardContent();
            // With no grid content, falls back to text selected inside an open text-box editor,
            // and otherwise reports that nothing is selected.
            if (ClipObject == null)
            {
                if (dataGridViewIng.CurrentCell != null && dataGridViewIng.EditingControl != null)
                    if (dataGridViewIng.EditingControl is DataGridViewTextBoxEditingControl)
                    {
                        string TempString = ((DataGridViewTextBoxEditingControl)dataGridViewIng.EditingControl).SelectedText;
                        if (TempString != null && TempString != "")
                        {
                            ClipObject = new DataObject(TempString);
                            Clipboard.SetText(TempString);
                            string X = Clipboard.GetText();
                        }
                        else MessageBox.Show("No text or cells have been selected to copy", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else MessageBox.Show("No text or cells have been selected to copy", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("No text or cells have been selected to copy", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Adds a default-constructed ClipboardObjectFromMe beside the grid's own formats,
                // which include header text because of the grid's ClipboardCopyMode, before
                // placing it on the clipboard.
                ClipboardObjectFromMe C5 = new ClipboardObjectFromMe();
                ClipObject.SetData(C5);
                Clipboard.SetDataObject(ClipObject);
                // the cell styles seem to be lost in the process, if any were originally defined.
            }
        }
        void pasteToolStripMenuItem_Click(object sender, EventArgs e) { PasteClipboardV5(); }
        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the grid. Modifiers must be exactly
        /// Control, so Ctrl+Shift+C does not match; Ctrl+C is marked handled, while Ctrl+V is not.
        /// </summary>
        private void BulkEditForm_KeyDown(object sender, KeyEventArgs e)
        { // optional handling of keyboard stroke events that are not setup as part of the context menu.
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    copyToolStripMenuItem_Click(sender, e);
                    e.Handled = true;
                    return;
                }
                if (e.KeyCode == Keys.V)
                    pasteToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// A deletion goes ahead unless JuiceData.RemoveIngredient returns a message, in which case
        /// it is cancelled and the message shown; an empty string means the removal was accepted.
        /// </summary>
        void dataGridViewIng_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            Ingredient TempIng = null;
            try
            {
                // A bound item that is not an Ingredient makes the cast throw, and the handler
                // returns without cancelling.
                TempIng = (Ingredient)e.Row.DataBoundItem;
            }
            catch
            {
                return;
            }
            if (TempIng == null)
            {
                // A row with no Ingredient is the new row: rebinding the same source drops its
                // pending edit before the grid deletes it.
                Object OldDataSource = dataGridViewIng.DataSource; // erase any current edit so the row being deleted won't cause
                // an error.
                dataGridViewIng.DataSource = null;
                dataGridViewIng.DataSource = OldDataSource;
                return;
            }

            string TempS = OurJuiceData.RemoveIngredient(TempIng);
            if (TempS == "") IngredientUpdated = true;
            else
            {
                e.Cancel = true;
                MessageBox.Show(TempS, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gathers rows from both selected rows and the rows of selected cells, each row once, then
        /// deletes them in that order. The first refusal stops the loop, and rows already removed
        /// stay removed.
        /// </summary>
        void deleteSelectedRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewIng.SelectedRows.Count == 0 && dataGridViewIng.SelectedCells.Count == 0) return;

            if (MessageBox.Show("Are you sure you want to delete the selected rows?", "Are you sure",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            List<DataGridViewRow> SelRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow SelRow in dataGridViewIng.SelectedRows)
                SelRows.Add(SelRow);
            foreach (DataGridViewCell TheCell in dataGridViewIng.SelectedCells)
                if (SelRows.Where(
                    (DataGridViewRow theRow) => theRow == dataGridViewIng.Rows[TheCell.RowIndex]).FirstOrDefault() == null)
                    SelRows.Add(dataGridViewIng.Rows[TheCell.RowIndex]);

            foreach (DataGridViewRow DelRow in SelRows)
            {
                if (DelRow.DataBoundItem == null)
                {
                    // An unbound row that is not the new row is skipped; reaching the new row
                    // cancels its edit, rebinds, and ends the loop, so later rows in the list are
                    // not processed.
                    if (!DelRow.IsNewRow) continue;
                    dataGridViewIng.CancelEdit(); // erase any current edit so the row being deleted won't cause
                    // an error. (propagates down the binding source to the data source?)
                    Object OldDataSource = dataGridViewIng.DataSource;
                    dataGridViewIng.DataSource = null;
                    dataGridViewIng.DataSource = OldDataSource;
                    return;
                }
                Ingredient TempIng = (Ingredient)DelRow.DataBoundItem;
                string TempS = OurJuiceData.RemoveIngredient(TempIng);
                if (TempS != "")
                {
                    MessageBox.Show(TempS, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // This path does not go through the grid's own row deletion, so the item is
                    // removed from the binding list here.
                    IngBindingList.Remove(TempIng);
                    IngredientUpdated = true;
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // change the enabled state of the menu if necessary.

            if (dataGridViewIng.SelectedRows.Count == 0 && dataGridViewIng.SelectedCells.Count == 0)
                deleteSelectedRowsToolStripMenuItem.Enabled = false;
            else
                deleteSelectedRowsToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Only one find window exists at a time; a second click just focuses it. It is owned by
        /// this form and shown modeless, so the grid stays usable while it is open.
        /// </summary>
        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SearchForm != null) { SearchForm.Focus();
            return;
            }
            SearchForm = new BulkEditSearch(dataGridViewIng);
            SearchForm.Owner = this;
            SearchForm.FormClosing += SearchFormClosing;
            SearchForm.Show();
        }

        /// <summary>
        /// Disposes the window as it closes and clears the field, so the next Find opens a new
        /// window.
        /// </summary>
        void SearchFormClosing(object sender, EventArgs e)
        {
            SearchForm.Dispose();
            SearchForm = null;
        }
    }
}
