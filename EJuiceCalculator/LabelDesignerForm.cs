/*
 * Lets the user build and edit label layouts and preview them. A layout sets the line (1 to 5, or
 * none) and centering of each recipe field, the fonts and colors, and an optional image with its
 * placement and size. The constructor fills the paper, label and recipe combo boxes in that order.
 * Selecting a label copies its LabelEntry into the controls while change handling is switched off.
 * After that, each control change goes through ValueUpdated or a dedicated handler back into that
 * same entry, followed by a repaint of the preview. Edits go directly into entries held by the
 * shared LabelDefinitions, which is saved when the form closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using SelroFen;

// the purpose of this class is to allow someone to define their own label layout according to the design tools that are made available.

namespace EJuiceCalculator
{
	public partial class LabelDesignerForm : MyFormClass
	{

		/// <summary>
		/// Passed to LabelLayoutForm and to LabelEntry.PrintLabel; it is not read otherwise here.
		/// </summary>
		private DefaultOptions     OurDefaultOptions;
		/// <summary>
		/// Paper sheet definitions; if the caller passes null they are replaced by
		/// LabelSheetDefinitions.LoadDefaults().
		/// </summary>
		private LabelSheetDefinitions OurSheetDefinitions;
		/// <summary>
		/// Label layouts being edited; if the caller passes null they are replaced by
		/// LabelDefinitions.LoadDefaults(). They are saved in LabelDesignerForm_FormClosing.
		/// </summary>
		private LabelDefinitions OurLabelDefinitions;
		/// <summary>
		/// Supplies AllRecipes, which fill the sample recipe combo box for the preview.
		/// </summary>
		private JuiceData          OurJuiceData;
		/// <summary>
		/// The label currently shown in the controls, or null when no label is selected; every
		/// handler writes edits straight into this object.
		/// </summary>
		public LabelEntry SelectedEntry = null;
		/// <summary>
		/// Set by comboBoxPaper_SelectedIndexChanged to the chosen paper entry; its LabelWidth and
		/// LabelHeight cap the image size spinners.
		/// </summary>
		public PrintLabelEntry SelectedPageEntry = null;


		/// <summary>
		/// The data fields are assigned before InitializeComponent and PerformInitializations
		/// because filling the combo boxes fires selection handlers that read them.
		/// </summary>
		public LabelDesignerForm(DefaultOptions ourDefaultOptions,JuiceData ourJuiceData,Recipe selectedRecipe, LabelDefinitions ourLabelDefinitions,LabelSheetDefinitions ourSheetDefinitions,LabelEntry selectLabel,PrintLabelEntry printPageEntry)
		{
			this.OurDefaultOptions=ourDefaultOptions;
			this.OurJuiceData=ourJuiceData;
			this.OurLabelDefinitions=ourLabelDefinitions;
			this.OurSheetDefinitions=ourSheetDefinitions;
			// The designer sets the default radio and checkbox states before it attaches
			// CheckedChanged, so building the controls never calls ValueUpdated.
			InitializeComponent();
			PerformInitializations(selectedRecipe,selectLabel,printPageEntry);
		}

		/// <summary>
		/// The paper list must be loaded before the label list. Selecting a paper sets the image
		/// spinner maxima, and the label selection handler then clamps the stored image size
		/// against those maxima.
		/// </summary>
		private void PerformInitializations(Recipe selectedRecipe, LabelEntry selectLabel, PrintLabelEntry printPageEntry)
		{
			// These placeholder captions stay until a label is selected, when each is replaced by
			// that entry's font description.
			buttonRecipeFont.Text="Click to select font";
			buttonPGVGFont.Text="Click to select font";
			buttonNicFont.Text="Click to select font";
			buttonDateFont.Text="Click to select font";
			buttonLDateFont.Text="Click to select font";
			buttonTextFont.Text="Click to select font";
			buttonAmountFont.Text="Click to select font";
			buttonImagePath.Text="Click to select image";

			if(this.OurSheetDefinitions==null)
			{
				this.OurSheetDefinitions=LabelSheetDefinitions.LoadDefaults();
			}

			// Selecting an item here fires comboBoxPaper_SelectedIndexChanged, which stores
			// SelectedPageEntry and sizes the preview area.
			LoadPaperComboBox(printPageEntry);

			if(this.OurLabelDefinitions==null)
			{
				this.OurLabelDefinitions=LabelDefinitions.LoadDefaults();
			}

			// Selecting an item here fires comboBoxLabelName_SelectedIndexChanged, which enables
			// the groups and loads the entry into the controls.
			LoadLabelComboBox(selectLabel);

			// in order to display some demo appearance the user will need to select an example recipe from their own database
			comboBoxRecipe.Items.Clear();
			// Every recipe is listed so the preview can use real data; changing the selection only
			// repaints the preview.
			foreach(Recipe item in this.OurJuiceData.AllRecipes)
			{
				comboBoxRecipe.Items.Add(item);
			}
			// select either the currently selected recipe, or select the first recipe
			if(selectedRecipe!=null)
			{
				comboBoxRecipe.SelectedItem=selectedRecipe;
			}
			else
			{
				// With no selected recipe and an empty list nothing is selected, and
				// pictureBoxDemo_Paint then draws only a blank white label.
				if(comboBoxRecipe.Items.Count>0)
				{
					comboBoxRecipe.SelectedIndex=0;
				}
			}
		}

		/// <summary>
		/// Rebuilds the label list from AllLabelEntries and selects the given entry, or the first
		/// item when it is null. Each selection change fires the label selection handler.
		/// </summary>
		private void LoadLabelComboBox(LabelEntry selectEntry)
		{
			comboBoxLabelName.Items.Clear();
			foreach(LabelEntry label in this.OurLabelDefinitions.AllLabelEntries)
			{
				comboBoxLabelName.Items.Add(label);
			}
			// The given entry is the one to show, for example a newly created label.
			if(selectEntry!=null)
			{
				comboBoxLabelName.SelectedItem=selectEntry;
			}
			else
			{
				if(comboBoxLabelName.Items.Count>0)
				{
					comboBoxLabelName.SelectedIndex=0;
				}
			}
		}

		/// <summary>
		/// Rebuilds the paper list from AllLabelSheetNames and selects the given entry or the first
		/// one; it is used at start-up and after the paper types dialog closes.
		/// </summary>
		private void LoadPaperComboBox(PrintLabelEntry selectEntry)
		{
			comboBoxPaper.Items.Clear();
			foreach(PrintLabelEntry entry in this.OurSheetDefinitions.AllLabelSheetNames)
			{
				comboBoxPaper.Items.Add(entry);
			}
			if(selectEntry!=null)
			{
				comboBoxPaper.SelectedItem=selectEntry;
			}
			else
			{
				if(comboBoxPaper.Items.Count>0)
				{
					comboBoxPaper.SelectedIndex=0;
				}
			}
		}

		/// <summary>
		/// Shows a font dialog preset to the current font and color. It returns the chosen font and
		/// puts the chosen color in theColor, or returns null on Cancel.
		/// </summary>
		private Font GetFontInfo(Font currentFont, Color currentColor, out Color theColor)
		{
			// The out parameter must be assigned on every path, so Cancel returns black along with
			// the null font; callers ignore the color when the font is null.
			theColor=Color.Black;
			FontDialog form=new FontDialog();
			form.ShowColor=true;
			form.Font=currentFont;
			form.Color=currentColor;
			if(form.ShowDialog()==DialogResult.Cancel)
			{
				return(null);
			}
			theColor=form.Color;
			Font retVal=form.Font;
			form.Dispose();
			return(retVal);
		}

		/// <summary>
		/// Copies the state of every radio group and centering checkbox into SelectedEntry. Fonts,
		/// image path and image size are stored by their own handlers. Does nothing when no label
		/// is selected.
		/// </summary>
		private void UpdateValuesInRecord()
		{
			if(this.SelectedEntry==null)
			{
				return;
			}

			// this one just toggles whether or not the font will auto-fit or not
			this.SelectedEntry.AutoFitFont=checkBoxAutoFit.Checked;

			// these describe the date
			this.SelectedEntry.DateCenterOnLine=this.checkBoxDateCenterText.Checked;
			// In each group, the first checked Line radio wins, and when none of Line1 to Line5 is
			// checked the location becomes None.
			if(this.radioButtonDateLine1.Checked) this.SelectedEntry.DateLocation=LabelEntry.LineValues.Line1;
			else if(this.radioButtonDateLine2.Checked) this.SelectedEntry.DateLocation=LabelEntry.LineValues.Line2;
			else if(this.radioButtonDateLine3.Checked) this.SelectedEntry.DateLocation=LabelEntry.LineValues.Line3;
			else if(this.radioButtonDateLine4.Checked) this.SelectedEntry.DateLocation=LabelEntry.LineValues.Line4;
			else if(this.radioButtonDateLine5.Checked) this.SelectedEntry.DateLocation=LabelEntry.LineValues.Line5;
			else this.SelectedEntry.DateLocation=LabelEntry.LineValues.None;

			// these describe the last made date
			this.SelectedEntry.LDateCenterOnLine=this.checkBoxLDateCenterText.Checked;
			// The last made date group is kept exclusive with the date group by ValueUpdated, so
			// at most one of the two holds a line number after a user click.
			if(this.radioButtonLDateLine1.Checked) this.SelectedEntry.LDateLocation=LabelEntry.LineValues.Line1;
			else if(this.radioButtonLDateLine2.Checked) this.SelectedEntry.LDateLocation=LabelEntry.LineValues.Line2;
			else if(this.radioButtonLDateLine3.Checked) this.SelectedEntry.LDateLocation=LabelEntry.LineValues.Line3;
			else if(this.radioButtonLDateLine4.Checked) this.SelectedEntry.LDateLocation=LabelEntry.LineValues.Line4;
			else if(this.radioButtonLDateLine5.Checked) this.SelectedEntry.LDateLocation=LabelEntry.LineValues.Line5;
			else this.SelectedEntry.LDateLocation=LabelEntry.LineValues.None;

			// these describe the literal text
			this.SelectedEntry.TextCenterOnLine=this.checkBoxTextCenterText.Checked;
			if(this.radioButtonTextLine1.Checked) this.SelectedEntry.TextLocation=LabelEntry.LineValues.Line1;
			else if(this.radioButtonTextLine2.Checked) this.SelectedEntry.TextLocation=LabelEntry.LineValues.Line2;
			else if(this.radioButtonTextLine3.Checked) this.SelectedEntry.TextLocation=LabelEntry.LineValues.Line3;
			else if(this.radioButtonTextLine4.Checked) this.SelectedEntry.TextLocation=LabelEntry.LineValues.Line4;
			else if(this.radioButtonTextLine5.Checked) this.SelectedEntry.TextLocation=LabelEntry.LineValues.Line5;
			else this.SelectedEntry.TextLocation=LabelEntry.LineValues.None;
			// Leading and trailing spaces are trimmed, so "  Shake well " is stored as "Shake
			// well".
			this.SelectedEntry.TextValue=this.textBoxTextValue.Text.Trim();
			// right now trailing spaces are removed from the text
			if(this.SelectedEntry.TextValue=="")
			{
				// Text that is blank after trimming is never placed on a line, even if a Line
				// radio is still checked in the Literal group.
				this.SelectedEntry.TextLocation=LabelEntry.LineValues.None;
			}

			// these describe the PG/VG value
			this.SelectedEntry.PGVGOnlyCenterOneLine=this.checkBoxPGVGCenterText.Checked;
			// The PG/VG and nicotine groups are stored separately, so the two values can go on
			// different lines.
			if(this.radioButtonPGVGLine1.Checked) this.SelectedEntry.PGVGOnlyLocation=LabelEntry.LineValues.Line1;
			else if(this.radioButtonPGVGLine2.Checked) this.SelectedEntry.PGVGOnlyLocation=LabelEntry.LineValues.Line2;
			else if(this.radioButtonPGVGLine3.Checked) this.SelectedEntry.PGVGOnlyLocation=LabelEntry.LineValues.Line3;
			else if(this.radioButtonPGVGLine4.Checked) this.SelectedEntry.PGVGOnlyLocation=LabelEntry.LineValues.Line4;
			else if(this.radioButtonPGVGLine5.Checked) this.SelectedEntry.PGVGOnlyLocation=LabelEntry.LineValues.Line5;
			else this.SelectedEntry.PGVGOnlyLocation=LabelEntry.LineValues.None;

			// these describe the Nic Level
			this.SelectedEntry.NicCenterOneLine=this.checkBoxNicCenterText.Checked;
			if(this.radioButtonNicLine1.Checked) this.SelectedEntry.NicLocation=LabelEntry.LineValues.Line1;
			else if(this.radioButtonNicLine2.Checked) this.SelectedEntry.NicLocation=LabelEntry.LineValues.Line2;
			else if(this.radioButtonNicLine3.Checked) this.SelectedEntry.NicLocation=LabelEntry.LineValues.Line3;
			else if(this.radioButtonNicLine4.Checked) this.SelectedEntry.NicLocation=LabelEntry.LineValues.Line4;
			else if(this.radioButtonNicLine5.Checked) this.SelectedEntry.NicLocation=LabelEntry.LineValues.Line5;
			else this.SelectedEntry.NicLocation=LabelEntry.LineValues.None;

			// and these describe the recipe name
			this.SelectedEntry.RecipeCenterOnLine=this.checkBoxRecipeCenterText.Checked;
			// The recipe name group defaults to Line1 in the designer, but a selected label always
			// overwrites that from its own RecipeNameLocation.
			if(this.radioButtonNameLine1.Checked) this.SelectedEntry.RecipeNameLocation=LabelEntry.LineValues.Line1;
			else if(this.radioButtonNameLine2.Checked) this.SelectedEntry.RecipeNameLocation=LabelEntry.LineValues.Line2;
			else if(this.radioButtonNameLine3.Checked) this.SelectedEntry.RecipeNameLocation=LabelEntry.LineValues.Line3;
			else if(this.radioButtonNameLine4.Checked) this.SelectedEntry.RecipeNameLocation=LabelEntry.LineValues.Line4;
			else if(this.radioButtonNameLine5.Checked) this.SelectedEntry.RecipeNameLocation=LabelEntry.LineValues.Line5;
			else this.SelectedEntry.RecipeNameLocation=LabelEntry.LineValues.None;

			// these describe the amount to make
			this.SelectedEntry.AmountCenterOnLine=this.checkBoxAmountCenterText.Checked;
			// The amount to make group follows the same Line1 to Line5, else None mapping as the
			// other text groups.
			if(this.radioButtonAmountLine1.Checked) this.SelectedEntry.AmountLocation=LabelEntry.LineValues.Line1;
			else if(this.radioButtonAmountLine2.Checked) this.SelectedEntry.AmountLocation=LabelEntry.LineValues.Line2;
			else if(this.radioButtonAmountLine3.Checked) this.SelectedEntry.AmountLocation=LabelEntry.LineValues.Line3;
			else if(this.radioButtonAmountLine4.Checked) this.SelectedEntry.AmountLocation=LabelEntry.LineValues.Line4;
			else if(this.radioButtonAmountLine5.Checked) this.SelectedEntry.AmountLocation=LabelEntry.LineValues.Line5;
			else this.SelectedEntry.AmountLocation=LabelEntry.LineValues.None;

			// this describes the image location on the label
			if(this.radioButtonImageBottom.Checked) this.SelectedEntry.ImageLocation=LabelEntry.ImageValues.Bottom;
			else if(this.radioButtonImageLeft.Checked) this.SelectedEntry.ImageLocation=LabelEntry.ImageValues.Left;
			else if(this.radioButtonImageRight.Checked) this.SelectedEntry.ImageLocation=LabelEntry.ImageValues.Right;
			else this.SelectedEntry.ImageLocation=LabelEntry.ImageValues.Top;
		}

		/// <summary>
		/// Removes the selected label from both the definitions and the list. The removal is
		/// written to storage only when the form closes and SaveData runs.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if(comboBoxLabelName.SelectedIndex<0)
			{
				return;
			}
			// The entry is removed from the definitions before the combo item, because removing
			// the combo item changes SelectedItem.
			this.OurLabelDefinitions.AllLabelEntries.Remove((LabelEntry)comboBoxLabelName.SelectedItem);
			comboBoxLabelName.Items.Remove(comboBoxLabelName.SelectedItem);
			// Selecting the first remaining label reloads the controls through the selection
			// handler; if none remain, no label is selected.
			if(comboBoxLabelName.Items.Count>0)
			{
				comboBoxLabelName.SelectedIndex=0;
			}
		}

		/// <summary>
		/// Asks for a name, rejects a duplicate, creates the entry through LabelDefinitions and
		/// then reselects the list so the new entry is shown.
		/// </summary>
		private void buttonCreateNew_Click(object sender, EventArgs e)
		{
			GetNewLabelNameForm form=new GetNewLabelNameForm("Label name","New Label Name");
			if(form.ShowDialog()==DialogResult.Cancel)
			{
				form.Dispose();
				return;
			}
			string newName=form.TheName;
			form.Dispose();

			// make sure that this name doesn't already exist!
			// if it does, just return
			if(this.OurLabelDefinitions.AllLabelEntries.Where((LabelEntry theEntry)=>{return(theEntry.Name.ToUpper().Trim()==newName.Trim().ToUpper());}).FirstOrDefault()!=null)
			{
				// The name comparison ignores case and surrounding spaces, so " fruit" is treated
				// as a duplicate of "FRUIT".
				MessageBox.Show("Duplicate label name","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			// A fresh layout is created under the new name; its default values come from
			// CreateNewLabelEntry.
			LabelEntry newEntry=this.OurLabelDefinitions.CreateNewLabelEntry(newName);

			// Rebuilding the list and selecting newEntry fires the selection handler, which loads
			// the new entry into the controls.
			LoadLabelComboBox(newEntry);
		}

		private void buttonManage_Click(object sender, EventArgs e)
		{
			// load here the page layout designer editor
			PrintLabelEntry currentlySelected=(PrintLabelEntry)comboBoxPaper.SelectedItem;
			// Opens the paper type editor as a modal dialog on the shared sheet definitions,
			// starting from the current paper.
			LabelLayoutForm form=new LabelLayoutForm((PrintLabelEntry)comboBoxPaper.SelectedItem,this.OurSheetDefinitions,this.OurDefaultOptions);
			form.ShowDialog();
			// The previous paper stays selected unless the editor reports a selection of its own.
			if(form.CurrentlySelected!=null)
			{
				currentlySelected=form.CurrentlySelected;
			}
			form.Dispose();
			// Reloading the list picks up added or changed paper types. The reselection fires
			// comboBoxPaper_SelectedIndexChanged, which clamps the image size and resizes the
			// preview.
			LoadPaperComboBox(currentlySelected);
		}

		/// <summary>
		/// Builds the current recipe name font from the entry's stored name, size and style flags,
		/// then lets the user change it. On OK, it writes the result back, refreshes the button
		/// caption and repaints.
		/// </summary>
		private void buttonRecipeFont_Click(object sender, EventArgs e)
		{
			Color theColor;
			// Style flags combine bitwise; a bold italic font gives Bold | Italic.
			FontStyle style=FontStyle.Regular;
			if(this.SelectedEntry==null) return;
			if(SelectedEntry.RecipeFontBold) style |=FontStyle.Bold;
			if(SelectedEntry.RecipeFontItalic) style |=FontStyle.Italic;
			if(SelectedEntry.RecipeFontStrikeout) style |=FontStyle.Strikeout;
			if(SelectedEntry.RecipeFontUnderline) style |=FontStyle.Underline;
			// Font rejects a size of zero or less, so this relies on the entry already holding a
			// positive RecipeFontSize.
			Font useFont=new Font(SelectedEntry.RecipeFontName,SelectedEntry.RecipeFontSize,style);
			useFont=GetFontInfo(useFont,(Color)SelectedEntry.RecipeFontColor,out theColor);
			// A cancelled dialog leaves the entry unchanged.
			if(useFont==null) return;
			SelectedEntry.RecipeFontName=useFont.Name;
			SelectedEntry.RecipeFontSize=useFont.Size;
			SelectedEntry.RecipeFontColor=(XmlColor)theColor;
			SelectedEntry.RecipeFontBold=useFont.Bold;
			SelectedEntry.RecipeFontItalic=useFont.Italic;
			SelectedEntry.RecipeFontStrikeout=useFont.Strikeout;
			SelectedEntry.RecipeFontUnderline=useFont.Underline;
			// The button caption shows the chosen font's description, so the selection is visible
			// without opening the dialog.
			this.buttonRecipeFont.Text=SelectedEntry.RecipeFontToString();
			this.pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Same steps as the recipe font button, applied to the PG/VG font fields.
		/// </summary>
		private void buttonPGVGFont_Click(object sender, EventArgs e)
		{
			Color theColor;
			FontStyle style=FontStyle.Regular;
			if(this.SelectedEntry==null) return;
			if(SelectedEntry.PGVGOnlyFontBold) style |=FontStyle.Bold;
			if(SelectedEntry.PGVGOnlyFontItalic) style |=FontStyle.Italic;
			if(SelectedEntry.PGVGOnlyFontStrikeout) style |=FontStyle.Strikeout;
			if(SelectedEntry.PGVGOnlyFontUnderline) style |=FontStyle.Underline;
			Font useFont=new Font(SelectedEntry.PGVGOnlyFontName,SelectedEntry.PGVGOnlyFontSize,style);
			useFont=GetFontInfo(useFont,(Color)SelectedEntry.PGVGOnlyFontColor,out theColor);
			if(useFont==null) return;
			SelectedEntry.PGVGOnlyFontName=useFont.Name;
			SelectedEntry.PGVGOnlyFontSize=useFont.Size;
			SelectedEntry.PGVGOnlyFontColor=(XmlColor)theColor;
			SelectedEntry.PGVGOnlyFontBold=useFont.Bold;
			SelectedEntry.PGVGOnlyFontItalic=useFont.Italic;
			SelectedEntry.PGVGOnlyFontStrikeout=useFont.Strikeout;
			SelectedEntry.PGVGOnlyFontUnderline=useFont.Underline;
			this.buttonPGVGFont.Text=SelectedEntry.PGVGOnlyFontToString();
			this.pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Same steps as the recipe font button, applied to the nicotine level font fields.
		/// </summary>
		private void buttonNicFont_Click(object sender, EventArgs e)
		{
			Color theColor;
			FontStyle style=FontStyle.Regular;
			if(this.SelectedEntry==null) return;
			if(SelectedEntry.NicFontBold) style |=FontStyle.Bold;
			if(SelectedEntry.NicFontItalic) style |=FontStyle.Italic;
			if(SelectedEntry.NicFontStrikeout) style |=FontStyle.Strikeout;
			if(SelectedEntry.NicFontUnderline) style |=FontStyle.Underline;
			Font useFont=new Font(SelectedEntry.NicFontName,SelectedEntry.NicFontSize,style);
			useFont=GetFontInfo(useFont,(Color)SelectedEntry.NicFontColor,out theColor);
			if(useFont==null) return;
			SelectedEntry.NicFontName=useFont.Name;
			SelectedEntry.NicFontSize=useFont.Size;
			SelectedEntry.NicFontColor=(XmlColor)theColor;
			SelectedEntry.NicFontBold=useFont.Bold;
			SelectedEntry.NicFontItalic=useFont.Italic;
			SelectedEntry.NicFontStrikeout=useFont.Strikeout;
			SelectedEntry.NicFontUnderline=useFont.Underline;
			this.buttonNicFont.Text=SelectedEntry.NicFontToString();
			this.pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Same steps as the recipe font button, applied to the amount to make font fields.
		/// </summary>
		private void buttonAmountFont_Click(object sender, EventArgs e)
		{
			Color theColor;
			FontStyle style=FontStyle.Regular;
			if(this.SelectedEntry==null) return;
			if(SelectedEntry.AmountFontBold) style |=FontStyle.Bold;
			if(SelectedEntry.AmountFontItalic) style |=FontStyle.Italic;
			if(SelectedEntry.AmountFontStrikeout) style |=FontStyle.Strikeout;
			if(SelectedEntry.AmountFontUnderline) style |=FontStyle.Underline;
			Font useFont=new Font(SelectedEntry.AmountFontName,SelectedEntry.AmountFontSize,style);
			useFont=GetFontInfo(useFont,(Color)SelectedEntry.AmountFontColor,out theColor);
			if(useFont==null) return;
			SelectedEntry.AmountFontName=useFont.Name;
			SelectedEntry.AmountFontSize=useFont.Size;
			SelectedEntry.AmountFontColor=(XmlColor)theColor;
			SelectedEntry.AmountFontBold=useFont.Bold;
			SelectedEntry.AmountFontItalic=useFont.Italic;
			SelectedEntry.AmountFontStrikeout=useFont.Strikeout;
			SelectedEntry.AmountFontUnderline=useFont.Underline;
			this.buttonAmountFont.Text=SelectedEntry.AmountFontToString();
			this.pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Same steps as the recipe font button, applied to the literal text font. An empty name or
		/// a zero size is first replaced with defaults.
		/// </summary>
		private void buttonTextFont_Click(object sender, EventArgs e)
		{
			Color theColor;
			FontStyle style=FontStyle.Regular;
			if(this.SelectedEntry==null) return;
			if(SelectedEntry.TextFontBold) style |=FontStyle.Bold;
			if(SelectedEntry.TextFontItalic) style |=FontStyle.Italic;
			if(SelectedEntry.TextFontStrikeout) style |=FontStyle.Strikeout;
			if(SelectedEntry.TextFontUnderline) style |=FontStyle.Underline;
			// correct obviously wrong values
			if(SelectedEntry.TextFontName==null || SelectedEntry.TextFontName=="") 
				SelectedEntry.TextFontName="Arial";
			if(SelectedEntry.TextFontSize==0) 
				SelectedEntry.TextFontSize=10;
			// The defaults Arial and 10 are written into the entry before the dialog opens, so
			// they remain even if the user cancels. Without them the Font constructor would fail
			// on a zero size.
			Font useFont=new Font(SelectedEntry.TextFontName,SelectedEntry.TextFontSize,style);
			useFont=GetFontInfo(useFont,(Color)SelectedEntry.TextFontColor,out theColor);
			if(useFont==null) return;
			SelectedEntry.TextFontName=useFont.Name;
			SelectedEntry.TextFontSize=useFont.Size;
			SelectedEntry.TextFontColor=(XmlColor)theColor;
			SelectedEntry.TextFontBold=useFont.Bold;
			SelectedEntry.TextFontItalic=useFont.Italic;
			SelectedEntry.TextFontStrikeout=useFont.Strikeout;
			SelectedEntry.TextFontUnderline=useFont.Underline;
			this.buttonTextFont.Text=SelectedEntry.TextFontToString();
			this.pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Same steps as the recipe font button, applied to the current date font fields.
		/// </summary>
		private void buttonDateFont_Click(object sender, EventArgs e)
		{
			Color theColor;
			FontStyle style=FontStyle.Regular;
			if(this.SelectedEntry==null) return;
			if(SelectedEntry.DateFontBold) style |=FontStyle.Bold;
			if(SelectedEntry.DateFontItalic) style |=FontStyle.Italic;
			if(SelectedEntry.DateFontStrikeout) style |=FontStyle.Strikeout;
			if(SelectedEntry.DateFontUnderline) style |=FontStyle.Underline;
			Font useFont=new Font(SelectedEntry.DateFontName,SelectedEntry.DateFontSize,style);
			useFont=GetFontInfo(useFont,(Color)SelectedEntry.DateFontColor,out theColor);
			if(useFont==null) return;
			SelectedEntry.DateFontName=useFont.Name;
			SelectedEntry.DateFontSize=useFont.Size;
			SelectedEntry.DateFontColor=(XmlColor)theColor;
			SelectedEntry.DateFontBold=useFont.Bold;
			SelectedEntry.DateFontItalic=useFont.Italic;
			SelectedEntry.DateFontStrikeout=useFont.Strikeout;
			SelectedEntry.DateFontUnderline=useFont.Underline;
			this.buttonDateFont.Text=SelectedEntry.DateFontToString();
			this.pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Same steps as the recipe font button, applied to the last made date font fields.
		/// </summary>
		private void buttonLDateFont_Click(object sender, EventArgs e)
		{
			Color theColor;
			FontStyle style=FontStyle.Regular;
			if(this.SelectedEntry==null) return;
			if(SelectedEntry.LDateFontBold) style |=FontStyle.Bold;
			if(SelectedEntry.LDateFontItalic) style |=FontStyle.Italic;
			if(SelectedEntry.LDateFontStrikeout) style |=FontStyle.Strikeout;
			if(SelectedEntry.LDateFontUnderline) style |=FontStyle.Underline;
			Font useFont=new Font(SelectedEntry.LDateFontName,SelectedEntry.LDateFontSize,style);
			useFont=GetFontInfo(useFont,(Color)SelectedEntry.LDateFontColor,out theColor);
			if(useFont==null) return;
			SelectedEntry.LDateFontName=useFont.Name;
			SelectedEntry.LDateFontSize=useFont.Size;
			SelectedEntry.LDateFontColor=(XmlColor)theColor;
			SelectedEntry.LDateFontBold=useFont.Bold;
			SelectedEntry.LDateFontItalic=useFont.Italic;
			SelectedEntry.LDateFontStrikeout=useFont.Strikeout;
			SelectedEntry.LDateFontUnderline=useFont.Underline;
			this.buttonLDateFont.Text=SelectedEntry.LDateFontToString();
			this.pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Loads the newly selected label into every control, or disables all groups and clears
		/// SelectedEntry when nothing is selected.
		/// </summary>
		private void comboBoxLabelName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An index of -1 happens when the list is empty; the preview repaint then falls back
			// to the blank label or to a cleared area.
			if(comboBoxLabelName.SelectedIndex<0)
			{
				groupBoxRecipe.Enabled=false;
				groupBoxPGVG.Enabled=false;
				groupBoxNic.Enabled=false;
				groupBoxDate.Enabled=false;
				groupBoxLDate.Enabled=false;
				groupBoxImage.Enabled=false;
				groupBoxText.Enabled=false;
				groupBoxAmount.Enabled=false;
				this.SelectedEntry=null;
				pictureBoxDemo.Invalidate();
				return;
			}
			// Enabling the groups comes before loading values, so the controls show as active once
			// their values appear.
			groupBoxText.Enabled=true;
			groupBoxRecipe.Enabled=true;
			groupBoxPGVG.Enabled=true;
			groupBoxNic.Enabled=true;
			groupBoxDate.Enabled=true;
			groupBoxLDate.Enabled=true;
			groupBoxImage.Enabled=true;
			groupBoxAmount.Enabled=true;
			// While this list is non-empty, ValueUpdated returns at once. Otherwise every
			// programmatic check below would run UpdateValuesInRecord and write the half-loaded
			// controls (for example the old label's date radios) into the new entry. It would also
			// trigger the date / last made date exclusion.
			ignoreValueUpdatedEvent.Add(true);

			// From here on, edits made by the handlers go to this entry object itself.
			this.SelectedEntry=(LabelEntry)comboBoxLabelName.SelectedItem;
			// setup recipe name
			switch(SelectedEntry.RecipeNameLocation)
			{
				case LabelEntry.LineValues.Line1:radioButtonNameLine1.Checked=true;break;
				case LabelEntry.LineValues.Line2:radioButtonNameLine2.Checked=true;break;
				case LabelEntry.LineValues.Line3:radioButtonNameLine3.Checked=true;break;
				case LabelEntry.LineValues.Line4:radioButtonNameLine4.Checked=true;break;
				case LabelEntry.LineValues.Line5:radioButtonNameLine5.Checked=true;break;
				default:radioButtonNameNone.Checked=true;break;
			}
			// setup pg/vg
			switch(SelectedEntry.PGVGOnlyLocation)
			{
				case LabelEntry.LineValues.Line1:radioButtonPGVGLine1.Checked=true;break;
				case LabelEntry.LineValues.Line2:radioButtonPGVGLine2.Checked=true;break;
				case LabelEntry.LineValues.Line3:radioButtonPGVGLine3.Checked=true;break;
				case LabelEntry.LineValues.Line4:radioButtonPGVGLine4.Checked=true;break;
				case LabelEntry.LineValues.Line5:radioButtonPGVGLine5.Checked=true;break;
				default:radioButtonPGVGNone.Checked=true;break;
			}
			// setup nic
			switch(SelectedEntry.NicLocation)
			{
				case LabelEntry.LineValues.Line1:radioButtonNicLine1.Checked=true;break;
				case LabelEntry.LineValues.Line2:radioButtonNicLine2.Checked=true;break;
				case LabelEntry.LineValues.Line3:radioButtonNicLine3.Checked=true;break;
				case LabelEntry.LineValues.Line4:radioButtonNicLine4.Checked=true;break;
				case LabelEntry.LineValues.Line5:radioButtonNicLine5.Checked=true;break;
				default:radioButtonNicNone.Checked=true;break;
			}
			// setup amount
			switch(SelectedEntry.AmountLocation)
			{
				case LabelEntry.LineValues.Line1:radioButtonAmountLine1.Checked=true;break;
				case LabelEntry.LineValues.Line2:radioButtonAmountLine2.Checked=true;break;
				case LabelEntry.LineValues.Line3:radioButtonAmountLine3.Checked=true;break;
				case LabelEntry.LineValues.Line4:radioButtonAmountLine4.Checked=true;break;
				case LabelEntry.LineValues.Line5:radioButtonAmountLine5.Checked=true;break;
				default:radioButtonAmountNone.Checked=true;break;
			}
			// setup date
			switch(SelectedEntry.DateLocation)
			{
				case LabelEntry.LineValues.Line1:radioButtonDateLine1.Checked=true;break;
				case LabelEntry.LineValues.Line2:radioButtonDateLine2.Checked=true;break;
				case LabelEntry.LineValues.Line3:radioButtonDateLine3.Checked=true;break;
				case LabelEntry.LineValues.Line4:radioButtonDateLine4.Checked=true;break;
				case LabelEntry.LineValues.Line5:radioButtonDateLine5.Checked=true;break;
				default:radioButtonDateNone.Checked=true;break;
			}
			// setup last date
			switch(SelectedEntry.LDateLocation)
			{
				case LabelEntry.LineValues.Line1:radioButtonLDateLine1.Checked=true;break;
				case LabelEntry.LineValues.Line2:radioButtonLDateLine2.Checked=true;break;
				case LabelEntry.LineValues.Line3:radioButtonLDateLine3.Checked=true;break;
				case LabelEntry.LineValues.Line4:radioButtonLDateLine4.Checked=true;break;
				case LabelEntry.LineValues.Line5:radioButtonLDateLine5.Checked=true;break;
				default:radioButtonLDateNone.Checked=true;break;
			}
			// setup text
			switch(SelectedEntry.TextLocation)
			{
				case LabelEntry.LineValues.Line1:radioButtonTextLine1.Checked=true;break;
				case LabelEntry.LineValues.Line2:radioButtonTextLine2.Checked=true;break;
				case LabelEntry.LineValues.Line3:radioButtonTextLine3.Checked=true;break;
				case LabelEntry.LineValues.Line4:radioButtonTextLine4.Checked=true;break;
				case LabelEntry.LineValues.Line5:radioButtonTextLine5.Checked=true;break;
				default:radioButtonTextNone.Checked=true;break;
			}
			// setup the values for center on line for specific items
			textBoxTextValue.Text=SelectedEntry.TextValue;
			// Setting textBoxTextValue.Text above fires its TextChanged handler. That handler may
			// check the Literal None radio for blank text, and its ValueUpdated call is suppressed
			// while the list is non-empty.
			checkBoxRecipeCenterText.Checked=SelectedEntry.RecipeCenterOnLine;
			checkBoxDateCenterText.Checked=SelectedEntry.DateCenterOnLine;
			checkBoxLDateCenterText.Checked=SelectedEntry.LDateCenterOnLine;
			checkBoxPGVGCenterText.Checked=SelectedEntry.PGVGOnlyCenterOneLine;
			checkBoxNicCenterText.Checked=SelectedEntry.NicCenterOneLine;
			checkBoxAmountCenterText.Checked=SelectedEntry.AmountCenterOnLine;
			checkBoxTextCenterText.Checked=SelectedEntry.TextCenterOnLine;

			// this toggles whether or not the text will autofit or not
			checkBoxAutoFit.Checked=SelectedEntry.AutoFitFont;

			// There is no default case, so an ImageLocation outside these four values leaves the
			// previously checked image radio in place.
			switch(SelectedEntry.ImageLocation)
			{
				case LabelEntry.ImageValues.Bottom:radioButtonImageBottom.Checked=true;break;
				case LabelEntry.ImageValues.Left:radioButtonImageLeft.Checked=true;break;
				case LabelEntry.ImageValues.Right:radioButtonImageRight.Checked=true;break;
				case LabelEntry.ImageValues.Top:radioButtonImageTop.Checked=true;break;
			}
			string imageButtonText="Click to select image";
			// A label without an image path can never show an image, and its spinner values are
			// left as they were.
			if(SelectedEntry.ImagePathName==null || SelectedEntry.ImagePathName.Trim()=="")
			{
				SelectedEntry.ImageShow=false;
			}
			else
			{
				// Both spinners share NumericUpDownSizeChanged, which writes both values into the
				// entry. The flag stops the first Value assignment from copying the other
				// spinner's stale value.
				ignoreNumericUpDownEvent=true;
				// NumericUpDown throws when Value is set above Maximum, so stored sizes larger
				// than the current paper are first cut down to the spinner maximum. For example,
				// width 120 on a paper whose maximum is 100 is stored as 100.
				if((decimal)SelectedEntry.ImageWidth>numericUpDownImageWidth.Maximum)
				{
					SelectedEntry.ImageWidth=(float)numericUpDownImageWidth.Maximum;
					numericUpDownImageWidth.Maximum=(decimal)SelectedEntry.ImageWidth;
				}
				if((decimal)SelectedEntry.ImageHeight>numericUpDownImageHeight.Maximum)
				{
					SelectedEntry.ImageHeight=(float)numericUpDownImageHeight.Maximum;
					numericUpDownImageHeight.Maximum=(decimal)SelectedEntry.ImageHeight;
				}
				// Each entry size is now no larger than its spinner's Maximum, so these
				// assignments stay inside the allowed range.
				numericUpDownImageWidth.Value=(decimal)SelectedEntry.ImageWidth;
				numericUpDownImageHeight.Value=(decimal)SelectedEntry.ImageHeight;
				ignoreNumericUpDownEvent=false;
				imageButtonText=Path.GetFileName(SelectedEntry.ImagePathName);
			}
			buttonImagePath.Text=imageButtonText;
			// This is not covered by the ValueUpdated suppression. If the checkbox changes from
			// checked to unchecked, checkBoxNoImage_CheckedChanged checks the image file, may show
			// a message and may set ImageShow back to false.
			checkBoxNoImage.Checked=(!SelectedEntry.ImageShow);

			// these are based in font, so cause an update based on the current selection
			this.buttonRecipeFont.Text=SelectedEntry.RecipeFontToString();
			// The captions are refreshed from the entry so they describe this label's fonts rather
			// than the previous one's.
			this.buttonPGVGFont.Text=SelectedEntry.PGVGOnlyFontToString();
			this.buttonNicFont.Text=SelectedEntry.NicFontToString();
			this.buttonAmountFont.Text=SelectedEntry.AmountFontToString();
			this.buttonDateFont.Text=SelectedEntry.DateFontToString();
			this.buttonLDateFont.Text=SelectedEntry.LDateFontToString();
			this.buttonTextFont.Text=SelectedEntry.TextFontToString();

			// Removing the marker added above re-enables ValueUpdated; one repaint then shows the
			// whole loaded label.
			ignoreValueUpdatedEvent.RemoveAt(0);
			pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Set while this handler changes checkBoxNoImage itself, so the resulting CheckedChanged
		/// event returns at once instead of running the checks again.
		/// </summary>
		private bool ignoreCheckChangedEvent=false;
		/// <summary>
		/// Checking "No image" always hides the image. Unchecking shows it only if a path is stored
		/// and the file exists; otherwise the box is checked again and an error is shown.
		/// </summary>
		private void checkBoxNoImage_CheckedChanged(object sender, EventArgs e)
		{
			if(this.ignoreCheckChangedEvent)
			{
				return;
			}
			if(this.SelectedEntry==null) return;
			// Hiding the image needs no validation, only the flag change and a repaint.
			if(checkBoxNoImage.Checked)
			{
				this.ignoreCheckChangedEvent=true;
				this.SelectedEntry.ImageShow=false;
				this.ignoreCheckChangedEvent=false;
			}
			else
			{
				string showMessage="";
				// The box is set back to checked under the guard, so the control keeps matching
				// ImageShow being false.
				if(this.SelectedEntry.ImagePathName==null || this.SelectedEntry.ImagePathName.Trim()=="")
				{
					showMessage="You must first select an image to display";
					this.ignoreCheckChangedEvent=true;
					checkBoxNoImage.Checked=true;
					this.ignoreCheckChangedEvent=false;
					this.SelectedEntry.ImageShow=false;
				}
				else if(!File.Exists(this.SelectedEntry.ImagePathName))
				{
					// A stored path whose file was moved or deleted is handled like a missing
					// path, but with a different message.
					showMessage="Image file not found";
					this.ignoreCheckChangedEvent=true;
					checkBoxNoImage.Checked=true;
					this.ignoreCheckChangedEvent=false;
					this.SelectedEntry.ImageShow=false;
				}
				else
				{
					this.SelectedEntry.ImageShow=true;
				}
				if(showMessage!="")
				{
					MessageBox.Show(showMessage,"File not found",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}

			pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Lets the user pick an image file and loads it to find its size. The size is scaled to
		/// fit the spinner maxima (the label size) with the aspect ratio kept, and then stored with
		/// the path in the entry.
		/// </summary>
		private void buttonImagePath_Click(object sender, EventArgs e)
		{
			if(this.SelectedEntry==null)
			{
				return;
			}
			OpenFileDialog form=new OpenFileDialog();
			// The filter lists only these bitmap types; the dialog accepts only files and folders
			// that exist.
			form.Filter="Image Files (*.BMP;*.GIF;*.JPG;*.JPEG;*.PNG;*.TIF;*.TIFF)|*.BMP;*.GIF;*.JPG;*.JPEG;*.PNG;*.TIF;*.TIFF";
			form.CheckFileExists=true;
			form.CheckPathExists=true;
			form.RestoreDirectory=true;
			form.DereferenceLinks=true;
			if(form.ShowDialog()!=DialogResult.OK)
			{
				form.Dispose();
				return;
			}
			string fileName=form.FileName;
			form.Dispose();
			Image theImage=null;
			try
			{
				// Image.FromFile fails on a file that is not a readable image; the message box
				// reports this and the entry is left unchanged.
				theImage=Image.FromFile(fileName);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Unable to load image.\nMessage = "+ex.Message,"Error loading image",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			
			// this should never happen, but just in case
			if(theImage.Width==0 || theImage.Height==0)
			{
				// A zero dimension would divide by zero in the aspect ratio scaling below.
				MessageBox.Show("Unable to use image, width or height of the image is 0","Unknown error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}


			PrintLabelEntry currentPaperEntry=(PrintLabelEntry)comboBoxPaper.SelectedItem;

			// The starting size is the image's pixel size; it is compared directly with spinner
			// maxima set from the paper's LabelWidth and LabelHeight.
			decimal newWidth=theImage.Width;
			decimal newHeight=theImage.Height;

			// Width is fitted first and height follows the ratio. A 200x400 image with maxima
			// 100x50 becomes 100x200 here.
			if(newWidth>numericUpDownImageWidth.Maximum)
			{
				newWidth=numericUpDownImageWidth.Maximum;
				newHeight=newWidth*((decimal)theImage.Height/(decimal)theImage.Width);
			}
			// Height is fitted second and width follows the ratio. Continuing the example, 100x200
			// becomes 50 high and 50*(200/400) = 25 wide, so the final size is 25x50.
			if(newHeight>numericUpDownImageHeight.Maximum)
			{
				newHeight=numericUpDownImageHeight.Maximum;
				newWidth=newHeight*((decimal)theImage.Width/(decimal)theImage.Height);
			}

			this.SelectedEntry.ImageHeight=(float)newHeight;
			this.SelectedEntry.ImageWidth=(float)newWidth;
			// The entry already holds both new sizes, so the spinners are updated with their
			// handler suppressed. This keeps a half-updated pair from being copied back.
			ignoreNumericUpDownEvent=true;
			numericUpDownImageHeight.Value=newHeight;
			numericUpDownImageWidth.Value=newWidth;
			ignoreNumericUpDownEvent=false;

			// The path is stored before unchecking "No image", because that checkbox handler only
			// shows the image when a path is set and the file exists.
			this.SelectedEntry.ImagePathName=fileName;
			this.buttonImagePath.Text=Path.GetFileName(SelectedEntry.ImagePathName);

			// If the box was checked, this fires checkBoxNoImage_CheckedChanged, which finds the
			// new file and sets ImageShow to true.
			this.checkBoxNoImage.Checked=false;

			// This records the radio groups as well, so the image placement currently chosen is
			// saved together with the new image.
			UpdateValuesInRecord();

			form.Dispose();
			pictureBoxDemo.Invalidate();
			return;
		}

		/// <summary>
		/// Used as a suppression counter: ValueUpdated ignores events while it holds any items.
		/// Each Add is paired with a RemoveAt(0), so nested suppression ends only when the
		/// outermost one is removed.
		/// </summary>
		private List<bool> ignoreValueUpdatedEvent=new List<bool>();
		/// <summary>
		/// Shared handler for every placement radio, centering checkbox and the auto-fit checkbox.
		/// It also runs for the literal text box (with a null sender). It keeps the date groups
		/// exclusive, writes all control states to the entry and repaints.
		/// </summary>
		private void ValueUpdated(object sender, EventArgs e)
		{
			// The early return is needed because loading a label sets many radios in turn.
			if(ignoreValueUpdatedEvent.Count>0)
			{
				return;
			}

			// CheckedChanged fires for both the radio that gains the check and the one that loses
			// it. Testing Checked means only the newly checked date line acts, and choosing any
			// date line moves the last made date to None.
			if((sender==this.radioButtonDateLine1 && this.radioButtonDateLine1.Checked) ||
				(sender==this.radioButtonDateLine2 && this.radioButtonDateLine2.Checked) ||
				(sender==this.radioButtonDateLine3 && this.radioButtonDateLine3.Checked) ||
				(sender==this.radioButtonDateLine4 && this.radioButtonDateLine4.Checked) ||
				(sender==this.radioButtonDateLine5 && this.radioButtonDateLine5.Checked))
			{
				// Suppression keeps the forced None check from starting its own update; the single
				// UpdateValuesInRecord below records both groups.
				ignoreValueUpdatedEvent.Add(true);
				this.radioButtonLDateNone.Checked=true;
				ignoreValueUpdatedEvent.RemoveAt(0);
			}
			else if((sender==this.radioButtonLDateLine1 && this.radioButtonLDateLine1.Checked) ||
				(sender==this.radioButtonLDateLine2 && this.radioButtonLDateLine2.Checked) ||
				(sender==this.radioButtonLDateLine3 && this.radioButtonLDateLine3.Checked) ||
				(sender==this.radioButtonLDateLine4 && this.radioButtonLDateLine4.Checked) ||
				(sender==this.radioButtonLDateLine5 && this.radioButtonLDateLine5.Checked))
			{
				ignoreValueUpdatedEvent.Add(true);
				this.radioButtonDateNone.Checked=true;
				ignoreValueUpdatedEvent.RemoveAt(0);
			}

			// Every control state is copied, not just the one that changed, so the entry always
			// matches the form as a whole.
			UpdateValuesInRecord();
			pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// Every edit, addition and deletion made in this window is saved here, whichever way the
		/// form is closed.
		/// </summary>
		private void LabelDesignerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.OurLabelDefinitions.SaveData();
		}

		/// <summary>
		/// Draws the selected label for the sample recipe inside a rectangle the size of one label
		/// on the chosen paper.
		/// </summary>
		private void pictureBoxDemo_Paint(object sender, PaintEventArgs e)
		{
			// Clearing to the form's back color first means the area outside the label rectangle
			// stays blank.
			e.Graphics.Clear(this.BackColor);

			if(comboBoxPaper.SelectedItem==null)
			{
				return;
			}

			PrintLabelEntry sheetEntry=(PrintLabelEntry)comboBoxPaper.SelectedItem;

			// The label's width and height from the paper entry are used as drawing units from the
			// top-left corner.
			RectangleF bounds=new RectangleF(0f,0f,(float)sheetEntry.LabelWidth,(float)sheetEntry.LabelHeight);
			// Without a label or recipe only an empty white label shape is drawn, so a paper
			// choice alone still shows the label's size.
			if(comboBoxLabelName.SelectedItem==null || comboBoxPaper.SelectedItem==null || comboBoxRecipe.SelectedItem==null)
			{
				e.Graphics.FillRectangle(Brushes.White,bounds);
				return;
			}

			// The zero offsets draw at the top-left corner, and the auto-fit flag is taken from
			// the checkbox instead of the entry.
			this.SelectedEntry.PrintLabel((Recipe)this.comboBoxRecipe.SelectedItem,e.Graphics,bounds,this.OurDefaultOptions,0f,0f,this.checkBoxAutoFit.Checked);
		}

		/// <summary>
		/// Makes the chosen paper current, keeps the image size within its label size, resizes the
		/// preview and rebalances the split panels.
		/// </summary>
		private void comboBoxPaper_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(comboBoxPaper.SelectedItem==null)
			{
				return;
			}

			this.SelectedPageEntry=(PrintLabelEntry)comboBoxPaper.SelectedItem;
			// correct the selected image height or width that is newly out of bounds
			ignoreNumericUpDownEvent=true;
			// Values are clamped before Maximum is lowered, and the entry is updated here because
			// the spinner handler is suppressed. For example, a height of 3 on a label 2 high
			// becomes 2 in both the spinner and the entry.
			if(numericUpDownImageHeight.Value>this.SelectedPageEntry.LabelHeight)
			{
				numericUpDownImageHeight.Value=(decimal)SelectedPageEntry.LabelHeight;
				if(this.SelectedEntry!=null) this.SelectedEntry.ImageHeight=(float)numericUpDownImageHeight.Value;
			}
			if(numericUpDownImageWidth.Value>this.SelectedPageEntry.LabelWidth)
			{
				numericUpDownImageWidth.Value=(decimal)SelectedPageEntry.LabelWidth;
				if(this.SelectedEntry!=null) this.SelectedEntry.ImageWidth=(float)numericUpDownImageWidth.Value;
			}
			ignoreNumericUpDownEvent=false;
			// The maxima follow the label size, so later image picks and spinner edits cannot
			// exceed the label.
			numericUpDownImageWidth.Maximum=(decimal)this.SelectedPageEntry.LabelWidth;
			numericUpDownImageHeight.Maximum=(decimal)this.SelectedPageEntry.LabelHeight;

			// update the size of the picture box based on the newly selected paper size
			SetSizeOfPictureBoxGroupBox();

			// update the size of the split container if it needs it
			LabelDesignerForm_Shown(null,null);

			// The preview is repainted because the label rectangle size has changed.
			pictureBoxDemo.Invalidate();
		}

		private bool ignoreNumericUpDownEvent=false;
		/// <summary>
		/// Both spinners use this handler, and each change copies both values into the entry. It is
		/// skipped while code sets the spinners under ignoreNumericUpDownEvent.
		/// </summary>
		private void NumericUpDownSizeChanged(object sender, EventArgs e)
		{
			if(this.ignoreNumericUpDownEvent)
			{
				return;
			}
			if(this.SelectedEntry==null) return;
			this.SelectedEntry.ImageWidth=(float)this.numericUpDownImageWidth.Value;
			this.SelectedEntry.ImageHeight=(float)this.numericUpDownImageHeight.Value;
			pictureBoxDemo.Invalidate();
		}

		/// <summary>
		/// The recipe only feeds the preview, so a repaint is all that is needed.
		/// </summary>
		private void comboBoxRecipe_SelectedIndexChanged(object sender, EventArgs e)
		{
			pictureBoxDemo.Invalidate();
		}

		private void LabelDesignerForm_SizeChanged(object sender, EventArgs e)
		{
			// Keeps the Exit button horizontally centered; with a client width of 769 and a button
			// width of 75, X is (769-75)/2 = 347.
			buttonExit.Location=new Point((this.ClientSize.Width-buttonExit.Width)/2,buttonExit.Location.Y);
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clearing the literal text switches its placement to None. The explicit ValueUpdated call
		/// then stores the new text even when no radio changed.
		/// </summary>
		private void textBoxTextValue_TextChanged(object sender, EventArgs e)
		{
			if(textBoxTextValue.Text.Trim()=="")
			{
				// Checking None fires that radio's CheckedChanged, which already calls
				// ValueUpdated once.
				radioButtonTextNone.Checked=true;
			}
			// A null sender matches none of the date radios, so only the record update and repaint
			// run.
			ValueUpdated(null,null);
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Binds this window's hotkeys to the same click handlers as the buttons, so a hotkey
		/// behaves like the matching click.
		/// </summary>
		private void LabelDesignerForm_Load(object sender, EventArgs e)
		{
			HotKeyFunctionEntry[] entries=new HotKeyFunctionEntry[]{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelAmountFont,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonAmountFont_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelBrowseFont,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonImagePath_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelDateFont,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonDateFont_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelDeleteLabel,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonDelete_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelLastMadeFont,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonLDateFont_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelLiteralFont,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonTextFont_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelManageTypes,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonManage_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelNewLabel,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonCreateNew_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelPGVGFont,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonPGVGFont_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelNicFont,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonNicFont_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelRecipeFont,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonRecipeFont_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdvLabelExit,new HotKeyFunctionEntry.HotKeyEventHandler(this.buttonExit_Click))
			};
			// The monitor is given this form, the current options, the window type and the
			// entries; no reference to it is kept here.
			new HotKeyMonitor(this,SelroFen.DefaultOptions.CurrentOptions,HotKeyDefinitions.WindowTypes.AdvLabelDesignWindow,entries);
		}

		// this is to eliminate a worry of the image picture box growing too tall for the current page size
		private void SetSizeOfPictureBoxGroupBox()
		{
			// Returns without change when no paper is selected.
			PrintLabelEntry pageEntry=((PrintLabelEntry)comboBoxPaper.SelectedItem);
			if(pageEntry==null)
			{
				return;
			}
			// set the height of the picture box
			decimal imageHeight=pageEntry.LabelHeight;
			// The new group height is its chrome (group height minus picture height) plus the
			// label height. Designer sizes give 127-108 = 19, so a label 100 high makes the group
			// 119. The int cast truncates a fraction.
			decimal heightOfParentPanel=(decimal)(groupBoxPictureBox.Height-pictureBoxDemo.Height)+imageHeight;
			groupBoxPictureBox.Size=new Size(groupBoxPictureBox.Width,(int)heightOfParentPanel);
		}

		/// <summary>
		/// Also called from comboBoxPaper_SelectedIndexChanged with null arguments, which it does
		/// not use. It moves the splitter down to give the settings panel any spare height the
		/// preview panel does not need.
		/// </summary>
		private void LabelDesignerForm_Shown(object sender, EventArgs e)
		{
			// Only acts when the settings panel is scrolling, which means its contents do not fit.
			if(!splitContainer1.Panel1.VerticalScroll.Visible)
			{
				return;
			}
			PrintLabelEntry pageEntry=((PrintLabelEntry)comboBoxPaper.SelectedItem);
			if(pageEntry==null)
			{
				return;
			}
			SetSizeOfPictureBoxGroupBox();
			// If the preview panel is already smaller than its preferred height, there is no spare
			// height to give.
			if(this.splitContainer1.Panel2.Height<this.splitContainer1.Panel2.PreferredSize.Height)
			{
				return;
			}
			// The spare height is moved by lowering the splitter. Panel2 at 130 with a preferred
			// height of 120 gives 10, so a splitter at 476 moves to 486.
			int excessHeight=splitContainer1.Panel2.Height-splitContainer1.Panel2.PreferredSize.Height;
			// The move is skipped if the splitter and its width would pass the container height,
			// for example 476+10+4 > 607 would fail.
			if(splitContainer1.SplitterDistance+excessHeight+splitContainer1.SplitterWidth>splitContainer1.Height)
			{
				return;
			}
			splitContainer1.SplitterDistance=splitContainer1.SplitterDistance+excessHeight;
		}
	}
}
