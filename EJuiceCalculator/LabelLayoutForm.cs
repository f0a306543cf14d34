/*
 * Lets the user pick, edit, create, rename and delete label sheet layouts kept in a shared
 * LabelSheetDefinitions list, showing sizes in inches or millimeters according to
 * DefaultOptions.Measurement. Entries store lengths in hundredths of an inch. The selection
 * handler converts them into the numeric controls, and UpdateValues converts the controls back
 * into the entry. Any edit to a control sets changesPending. Switching entries, creating, exiting
 * or closing first writes pending edits into CurrentlySelected, and closing the form saves the
 * list.
 */
using SelroFen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EJuiceCalculator {
  public partial class LabelLayoutForm : MyFormClass {
    #region Our variables
    /// <summary>
    /// Its Measurement picks the display unit for captions and for every conversion to and from the
    /// stored hundredths of an inch.
    /// </summary>
    DefaultOptions OurDefaultOptions;
    /// <summary>
    /// The list is passed in by the caller and changed in place, so the caller's copy sees the
    /// creates, deletes, renames and edits made here.
    /// </summary>
    LabelSheetDefinitions SheetDefinitions;
    /// <summary>
    /// The entry whose values the controls currently show. Pending edits are flushed into this
    /// entry before another one is loaded or the form closes.
    /// </summary>
    public PrintLabelEntry CurrentlySelected;
    /// <summary>
    /// Set by any numeric control edit and cleared once the values are written to an entry.
    /// </summary>
    bool changesPending;
    /// <summary>
    /// Raised while the selection handler runs, so a nested SelectedIndexChanged raised during it
    /// returns at once.
    /// </summary>
    bool ignoreSelectedIndexChanged;
    #endregion
    /// <summary>
    /// OurDefaultOptions and SheetDefinitions must be set before LabelLayoutInitializations, which
    /// reads the unit and fills the combo box. Filling the combo box selects the first entry and
    /// loads it into the controls.
    /// </summary>
    public LabelLayoutForm (LabelSheetDefinitions sheetDefinitions, DefaultOptions ourDefaultOptions) {
      OurDefaultOptions = ourDefaultOptions;
      InitializeComponent();
      SheetDefinitions = sheetDefinitions;
      LabelLayoutInitializations();
    }

    /// <summary>
    /// Selects theEntry after the usual setup, if it is one of the listed items. The selection
    /// handler then loads its values in place of the first entry's.
    /// </summary>
    public LabelLayoutForm (PrintLabelEntry theEntry, LabelSheetDefinitions sheetDefinitions, DefaultOptions ourDefaultOptions) {
      OurDefaultOptions = ourDefaultOptions;
      InitializeComponent();
      SheetDefinitions = sheetDefinitions;
      LabelLayoutInitializations();
      comboBoxName.SelectedItem = theEntry;
    }

    /// <summary>
    /// Only the captions change with the unit. The numeric ranges and decimal places set by the
    /// designer stay the same for both units.
    /// </summary>
    private void LabelLayoutInitializations () {
      if (OurDefaultOptions.Measurement == DefaultOptions.LabelInchesMetricValues.Metric) {
        this.groupBoxSheetMeasurements.Text = "Sheet measurements (millimeters)";
        this.groupBoxSheetMargins.Text = "Sheet margins (millimeters)";
        this.groupBoxLabelMeasurements.Text = "Label measurements (millimeters)";
        this.groupBoxLabelSpacing.Text = "Label spacing (millimeters)";
        this.labelWidth.Text = "Width of each label in millimeters";
        this.labelHeight.Text = "Height of each label in millimeters";
      } else {
        this.groupBoxSheetMeasurements.Text = "Sheet measurements (inches)";
        this.groupBoxSheetMargins.Text = "Sheet margins (inches)";
        this.groupBoxLabelMeasurements.Text = "Label measurements (inches)";
        this.groupBoxLabelSpacing.Text = "Label spacing (inches)";
        this.labelWidth.Text = "Width of each label in inches";
        this.labelHeight.Text = "Height of each label in inches";
      }
      PopulateComboBox();
    }
    /// <summary>
    /// Setting SelectedIndex to 0 raises the selection handler, which loads the first entry. With
    /// no entries, nothing is selected and the edit group stays disabled.
    /// </summary>
    private void PopulateComboBox () {
      this.comboBoxName.Items.Clear();
      foreach (PrintLabelEntry aEntry in SheetDefinitions.AllLabelSheetNames) {
        this.comboBoxName.Items.Add(aEntry);
      }
      if (this.comboBoxName.Items.Count > 0) this.comboBoxName.SelectedIndex = 0;
      else this.comboBoxName.Text = "";
    }
    #region Events
    /// <summary>
    /// Flushes unsaved edits into the previous entry, then loads the new one. Stored hundredths of
    /// an inch are divided by 100 for inches, or also by 0.03937 for millimeters. For example, a
    /// stored width of 176 shows as 1.76 inches or about 44.70 mm. Counts below 1 are shown as 1 to
    /// fit the control minimum.
    /// </summary>
    private void comboBoxName_SelectedIndexChanged (object sender, EventArgs e) {
      if (ignoreSelectedIndexChanged) return;
      ignoreSelectedIndexChanged = true;
      if (changesPending && CurrentlySelected != null) {
        UpdateValues(CurrentlySelected);
      }
      CurrentlySelected = (PrintLabelEntry)comboBoxName.SelectedItem;
      changesPending = false;
      // A negative index means nothing is selected. Editing, delete and rename are then disabled,
      // and the flag is cleared before the early return.
      if (comboBoxName.SelectedIndex < 0) {
        groupBoxLabelInfo.Enabled = false;
        buttonDelete.Enabled = false;
        buttonRename.Enabled = false;
        ignoreSelectedIndexChanged = false;
        return;
      } 
      groupBoxLabelInfo.Enabled = true;
      buttonDelete.Enabled = true;
      buttonRename.Enabled = true;
      PrintLabelEntry theEntry = (PrintLabelEntry)comboBoxName.SelectedItem;
      if (theEntry.TotalColumns < 1) numericUpDownColumns.Value = 1;
      else numericUpDownColumns.Value = theEntry.TotalColumns;
      if (OurDefaultOptions.Measurement == DefaultOptions.LabelInchesMetricValues.Inches) {
        numericUpDownColumnSpacing.Value = theEntry.ColumnSpacing / 100M;
        numericUpDownLabelHeight.Value = theEntry.LabelHeight / 100M;
        numericUpDownLabelWidth.Value = theEntry.LabelWidth / 100M;
        numericUpDownLeftMargin.Value = theEntry.SheetLeftMargin / 100M;
      } else {
        numericUpDownColumnSpacing.Value = theEntry.ColumnSpacing / 100M / 0.03937M;
        numericUpDownLabelHeight.Value = theEntry.LabelHeight / 100M / 0.03937M;
        numericUpDownLabelWidth.Value = theEntry.LabelWidth / 100M / 0.03937M;
        numericUpDownLeftMargin.Value = theEntry.SheetLeftMargin / 100M / 0.03937M;
      }
      if (theEntry.TotalRows < 1) numericUpDownRows.Value = 1;
      else numericUpDownRows.Value = theEntry.TotalRows;
      if (OurDefaultOptions.Measurement == DefaultOptions.LabelInchesMetricValues.Inches) {
        numericUpDownRowSpacing.Value = theEntry.RowSpacing / 100M;
        numericUpDownSheetHeight.Value = theEntry.SheetHeight / 100M;
        numericUpDownSheetWidth.Value = theEntry.SheetWidth / 100M;
        numericUpDownTopMargin.Value = theEntry.SheetTopMargin / 100M;
      } else {
        numericUpDownRowSpacing.Value = theEntry.RowSpacing / 100M / 0.03937M;
        numericUpDownSheetHeight.Value = theEntry.SheetHeight / 100M / 0.03937M;
        numericUpDownSheetWidth.Value = theEntry.SheetWidth / 100M / 0.03937M;
        numericUpDownTopMargin.Value = theEntry.SheetTopMargin / 100M / 0.03937M;
      }
      ignoreSelectedIndexChanged = false;
    }

    private void NumericUpDownValueChangedEvent (object sender, EventArgs e) {
      changesPending = true;
    }

    private void comboBoxName_TextChanged (object sender, EventArgs e) {

    }

    /// <summary>
    /// Returns an empty string when the layout fits, otherwise the first failing message. For
    /// height, the check is top margin + rows × label height + (rows − 1) × row spacing against
    /// sheet height, all scaled by 100. With the designer defaults this is 50 + 1000 + 0 = 1050
    /// against 1100, which passes. Width works the same way with columns: 20 + 704 + 90 = 814
    /// against 850.
    /// </summary>
    private string CheckForErrors () {
      if ((numericUpDownTopMargin.Value * 100M) + (Convert.ToInt32(numericUpDownRows.Value) * numericUpDownLabelHeight.Value * 100M) + ((Convert.ToInt32(numericUpDownRows.Value) - 1) * numericUpDownRowSpacing.Value * 100M) > (numericUpDownSheetHeight.Value * 100)) {
        return "The sum of all height related values exceeds the height of the sheet.";
      }
      if ((numericUpDownLeftMargin.Value * 100M) + (Convert.ToInt32(numericUpDownColumns.Value) * numericUpDownLabelWidth.Value * 100M) + (((Convert.ToInt32(numericUpDownColumns.Value) - 1) * numericUpDownColumnSpacing.Value * 100M)) > (numericUpDownSheetWidth.Value * 100M)) {
        return "The sum of all width related values exceeds the width of the sheet."; 
      }
      numericUpDownSheetWidth.Focus();
      return "";
    }

    /// <summary>
    /// The inverse of the loading conversion. Inches are multiplied by 100; millimeters by 100 and
    /// then 0.03937, so 44.70 mm becomes about 176 hundredths of an inch.
    /// </summary>
    private void UpdateValues (PrintLabelEntry theEntry) {
      if (OurDefaultOptions.Measurement == DefaultOptions.LabelInchesMetricValues.Inches) {
        theEntry.ColumnSpacing = numericUpDownColumnSpacing.Value * 100M;
        theEntry.LabelHeight = numericUpDownLabelHeight.Value * 100M;
        theEntry.LabelWidth = numericUpDownLabelWidth.Value * 100M;
        theEntry.RowSpacing = numericUpDownRowSpacing.Value * 100M;
        theEntry.SheetHeight = numericUpDownSheetHeight.Value * 100M;
        theEntry.SheetLeftMargin = numericUpDownLeftMargin.Value * 100M;
        theEntry.SheetTopMargin = numericUpDownTopMargin.Value * 100M;
        theEntry.SheetWidth = numericUpDownSheetWidth.Value * 100M;
      } else {
        theEntry.ColumnSpacing = numericUpDownColumnSpacing.Value * 100M * 0.03937M;
        theEntry.LabelHeight = numericUpDownLabelHeight.Value * 100M * 0.03937M;
        theEntry.LabelWidth = numericUpDownLabelWidth.Value * 100M * 0.03937M;
        theEntry.RowSpacing = numericUpDownRowSpacing.Value * 100M * 0.03937M;
        theEntry.SheetHeight = numericUpDownSheetHeight.Value * 100M * 0.03937M;
        theEntry.SheetLeftMargin = numericUpDownLeftMargin.Value * 100M * 0.03937M;
        theEntry.SheetTopMargin = numericUpDownTopMargin.Value * 100M * 0.03937M;
        theEntry.SheetWidth = numericUpDownSheetWidth.Value * 100M * 0.03937M;
      }
      theEntry.TotalColumns = Convert.ToInt32(numericUpDownColumns.Value);
      theEntry.TotalRows = Convert.ToInt32(numericUpDownRows.Value);
      changesPending = false;
    }

    /// <summary>
    /// Writes the controls into the selected entry only when CheckForErrors passes; otherwise it
    /// shows the message and leaves the entry unchanged.
    /// </summary>
    private void buttonUpdate_Click (object sender, EventArgs e) {
      string results = CheckForErrors();
      if (results != "") {
        MessageBox.Show(results, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      PrintLabelEntry theEntry = (PrintLabelEntry)comboBoxName.SelectedItem;
      UpdateValues(theEntry);
      changesPending = false;
    }

    /// <summary>
    /// Repopulating selects the first remaining entry. Any pending edits are written into the
    /// removed entry, since it is still CurrentlySelected at that point.
    /// </summary>
    private void buttonDelete_Click (object sender, EventArgs e) {
      if (comboBoxName.SelectedItem == null) return;
      SheetDefinitions.AllLabelSheetNames.Remove((PrintLabelEntry)comboBoxName.SelectedItem);
      PopulateComboBox();
    }

    private void buttonRename_Click (object sender, EventArgs e) {
      GetNewLabelNameForm theName = new GetNewLabelNameForm(comboBoxName.Text.Trim(), "New Label Name");
      if (theName.ShowDialog() != DialogResult.OK) {
        theName.Dispose();
        return;
      }
      string newName = theName.TheName.Trim();
      theName.Dispose();
      // Names are compared trimmed and upper-cased against every entry, including the selected
      // one, so keeping the same name is reported as a duplicate.
      if (SheetDefinitions.AllLabelSheetNames.Where(theRecord => theRecord.LabelName.Trim().ToUpper() == newName.ToUpper()).FirstOrDefault() != null) {
        MessageBox.Show("Duplicate name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      PrintLabelEntry thelayout = (PrintLabelEntry)comboBoxName.SelectedItem;
      thelayout.LabelName = newName;
      // After sorting, the list is rebuilt and the renamed entry is selected again by reference,
      // so its new position is shown.
      PrintLabelEntry.SortLabelList(SheetDefinitions.AllLabelSheetNames);
      PopulateComboBox();
      comboBoxName.SelectedItem = thelayout;
    }

    /// <summary>
    /// Flushes pending edits first, so the current entry keeps them before the new entry copies the
    /// controls.
    /// </summary>
    private void buttonCreate_Click (object sender, EventArgs e) {
      if (changesPending && CurrentlySelected != null) {
        UpdateValues(CurrentlySelected);
      }

      GetNewLabelNameForm theName = new GetNewLabelNameForm(comboBoxName.Text.Trim(), "New Label Name");
      if (theName.ShowDialog() != DialogResult.OK) {
        theName.Dispose();
        return;
      }
      string newName = theName.TheName.Trim();
      theName.Dispose();
      if (SheetDefinitions.AllLabelSheetNames.Where(theRecord => theRecord.LabelName.Trim().ToUpper() == newName.ToUpper()).FirstOrDefault() != null) {
        MessageBox.Show("Duplicate name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      PrintLabelEntry thelayout =  new PrintLabelEntry();
      thelayout.LabelName = newName;
      // The new entry takes the shown values only if they pass the fit checks. Otherwise it keeps
      // the values PrintLabelEntry gives it.
      if (CheckForErrors() == "") UpdateValues(thelayout);
      SheetDefinitions.AllLabelSheetNames.Add(thelayout);
      PrintLabelEntry.SortLabelList(SheetDefinitions.AllLabelSheetNames);
      PopulateComboBox();
      comboBoxName.SelectedItem = thelayout;
      // Set explicitly because repopulating and reselecting run the selection handler, and
      // CurrentlySelected must end on the new entry.
      CurrentlySelected = thelayout;
    }

    /// <summary>
    /// Close raises FormClosing, which flushes again and saves the list.
    /// </summary>
    private void buttonExit_Click (object sender, EventArgs e) {
      if (changesPending && CurrentlySelected != null) {
        UpdateValues(CurrentlySelected);
      }
      Close();
    }

    private void buttonSave_Click(object sender, EventArgs e) {
      SheetDefinitions.SaveData();
    }

    /// <summary>
    /// Runs on every close, including the Escape key through CancelButton. Pending edits reach the
    /// entry before SaveData writes the list.
    /// </summary>
    private void LabelLayoutForm_FormClosing (object sender, FormClosingEventArgs e) {
      if (changesPending && CurrentlySelected != null) {
        UpdateValues(CurrentlySelected);
      }
      SheetDefinitions.SaveData();
    }

    private void LabelLayoutForm_Load (object sender, EventArgs e) {
      // Binds the create, delete, exit and rename handlers to the keys that
      // DefaultOptions.CurrentOptions defines for the label paper window.
      HotKeyFunctionEntry[] theFunctions = {
        new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.LabelPaperCreate, buttonCreate_Click),
        new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.LabelPaperDelete, buttonDelete_Click),
        new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.LabelPaperExit, buttonExit_Click),
        new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.LabelPaperRename, buttonRename_Click)
      };
      HotKeyMonitor theMonitor = new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.LabelPaperWindow, theFunctions);
    }
    #endregion
  }
}
