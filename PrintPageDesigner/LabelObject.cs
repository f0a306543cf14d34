/*
 * A Label that the print page designer places on its canvas as one field of a page layout, and
 * that the designer handles through IPictureBoxObject. Its FieldType decides what the label shows:
 * setting it puts up a placeholder label, and SetControlsTextValue later replaces that with a
 * constant, the current date or time, or a value read from a Recipe and one of its ingredients,
 * plus any prefix or suffix. Double-clicking opens an editor dialog chosen by field type, copies
 * the chosen font, color and label settings back, passes them on to the secondary objects of a
 * repeatable field and raises ControlUpdated. CloneEntry builds a new label with the same settings
 * and its own Delete menu.
 */
using SelroFen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace PrintPageDesigner
{
    public class LabelObject : Label, IPictureBoxObject
    {        // The name of this object 
        public string ObjectName { get; set; }        // Flag is the object is repeatable
        public bool RepeatableObject { get; set; }        // Used to define string value max length
        public int MaxStringLength { get; set; }        // Used to define constant string value
        public string ObjectStringValue { get; set; }        // Value used to define type of object
        public PictureObject.ObjectTypes ObjectType { get; set; }

        /// <summary>
        /// Text joined to the field value by SetControlsTextValue when LabelType is Prefix or
        /// Suffix; it is set from the define-field dialog.
        /// </summary>
        public string LabelValue { get; set; }
        /// <summary>
        /// Chooses whether LabelValue goes before (Prefix) or after (Suffix) the value; any other
        /// value leaves the text as built.
        /// </summary>
        public PictureObject.LabelTypes LabelType { get; set; }

        // Used to define type of field and causes the look to be updated
		private PictureObject.FieldTypes fieldType = PictureObject.FieldTypes.ConstantValue;
        /// <summary>
        /// Setting this replaces Text with the placeholder label for the new type, so a value
        /// already shown is lost until SetControlsTextValue runs again.
        /// </summary>
        public PictureObject.FieldTypes FieldType
        {
            get { return fieldType; }
            set {
                fieldType = value;
                this.Text = PictureObject.GetFieldLabel(fieldType);
            }
        }

        // Used to avoid dragging and dropping on an object that was originally added from a serialized text file
		private bool allowDragDropMove = false;
        public bool AllowDragDropMove
        {
            get { return allowDragDropMove; }
            set { allowDragDropMove = value; }
        }

        // Event to notify designer to update when certain controls are updated.
        public event EventHandler ControlUpdated;
		
        // Collection of secondary objects to move with this base object
        public List<IPictureBoxObject> SecondaryObjects { get; set; }

		// Number of pixels between multiple ingredients and/or flavors
		public int RepeatableObjectRowSpacing { get; set; }

        /// <summary>
        /// Set to true to not use the default given font.  Set to false to use the original font.
        /// </summary>
		private bool useObjectsCurrentFont = false;
		public bool UseObjectsCurrentFont
        {
            get { return useObjectsCurrentFont; }
            set { useObjectsCurrentFont = value; }
        }		// Used to control vertical spacing
		public int ControlYOffset { get; set; }

		public bool FixedLocation { get; set; }

		public int FieldNumber { get; set; }
		
		// Constructors
        public LabelObject()
        {
            // Only the parameterless constructor hooks DoubleClick, so only labels made this way,
            // including every CloneEntry result, open an editor when double-clicked.
            DoubleClick += new EventHandler(DoubleClickEvent);
        }

        // Constructors
        public LabelObject(PictureObject.FieldTypes typeOfField, bool repeatable)
        {
            // Assigned through the property so that Text becomes the placeholder label for this
            // type.
            FieldType = typeOfField;
            RepeatableObject = repeatable;
        }

        /// <summary>
        /// Return a copy of this object
        /// </summary>
        /// <returns></returns>
        public IPictureBoxObject CloneEntry()
        {
            // Built with the parameterless constructor, so the clone gets the double-click editor.
            LabelObject returnValue = new LabelObject();

            // Add an action when the "Delete" option is chosed on the "Options" right-click menu
            ContextMenuStrip rightClickMenu = new ContextMenuStrip();
            // The handler is bound to the clone's DeleteObjectEvent, not this object's, so
            // choosing Delete on the copy removes the copy.
            rightClickMenu.Items.Add("Delete").Click += new EventHandler(returnValue.DeleteObjectEvent);
            returnValue.ContextMenuStrip = rightClickMenu;
			
			// Copy/Define all other item values
			returnValue.ObjectName = this.ObjectName;
            returnValue.RepeatableObject = this.RepeatableObject;
            returnValue.RepeatableObjectRowSpacing = this.RepeatableObjectRowSpacing;
            returnValue.MaxStringLength = this.MaxStringLength;
            returnValue.ObjectStringValue = this.ObjectStringValue;
            returnValue.ObjectType = this.ObjectType;
			returnValue.AllowDragDropMove = this.AllowDragDropMove;
			
			// Text is copied here but is overwritten when FieldType is assigned below, which
			// resets it to the placeholder label for that type.
			returnValue.Text = this.Text;
			// AutoSize lets the label resize to fit whatever text SetControlsTextValue later puts
			// in it.
			returnValue.AutoSize = true;
			returnValue.Font = this.Font;
            returnValue.ForeColor = this.ForeColor;
            returnValue.FieldType = this.FieldType;
            returnValue.LabelValue = this.LabelValue;
            returnValue.LabelType = this.LabelType;
			returnValue.UseObjectsCurrentFont = this.UseObjectsCurrentFont;
			returnValue.ControlYOffset = this.ControlYOffset;
			returnValue.Location = new Point(this.Location.X, this.Location.Y);
			returnValue.FixedLocation = this.FixedLocation;
			returnValue.FieldNumber = this.FieldNumber;
			
			// If no secondaries, new list; otherwise, copy list
			if (this.SecondaryObjects == null)
			{
				// A null list on the source becomes an empty list on the clone, so code that loops
				// over the clone's secondaries finds nothing rather than null.
				returnValue.SecondaryObjects = new List<IPictureBoxObject>();
			}
			else
			{
				// The clone gets the same list instance, not a copy, so secondaries added or
				// removed through either object show up in both.
				returnValue.SecondaryObjects = this.SecondaryObjects;
			}
			
            return returnValue;
        }

        /// <summary>
        /// Delete this object
        /// </summary>
        public void DeleteObjectEvent(object sender, EventArgs e)
        {
            // A label that is not yet placed on a control has nothing to be removed from.
            if (Parent == null) return;

            // Deletion only happens when the parent is a PictureBoxDesigner; with any other parent
            // the label stays where it is.
            if (Parent is PictureBoxDesigner)
            {
                PictureBoxDesigner temp = (PictureBoxDesigner)Parent;
                // The designer removes this label together with its secondaries, then Invalidate
                // asks it to repaint so the removed items disappear from the canvas.
                temp.DeleteObjectAndSecondaries(this);
                temp.Invalidate();
            }
        }

        /// <summary>
        /// Define a constant label object
        /// </summary>
        private void ConstantForm()
        {
            // The dialog receives this label and works on it directly; nothing is copied back
            // here, and the dialog is disposed after it closes whatever the result.
            CustomLabelForm clf = new CustomLabelForm(this);
            clf.ShowDialog();
            clf.Dispose();
        }

        /// <summary>
        /// Define a variable object
        /// </summary>
        private void DoubleClickEvent(object sender, EventArgs e)
        {
            // The four constant field types use the simpler custom-label dialog; every other type
            // goes through the define-field dialog below.
            if (FieldType == PictureObject.FieldTypes.ConstantDate
                || FieldType == PictureObject.FieldTypes.ConstantDateTime
                || FieldType == PictureObject.FieldTypes.ConstantTime
                || FieldType == PictureObject.FieldTypes.ConstantValue)
            {
                ConstantForm();
                return;
            }

            // If this isn't defined then leave and don't bother with anything...
            DefinePrintFieldForm dpf = new DefinePrintFieldForm(this);

            // Add the objects values
            dpf.TheFont = Font;
            dpf.TheColor = ForeColor;

            // If the user didn't hit OK then get out as well!
            if (dpf.ShowDialog() != DialogResult.OK)
            {
                dpf.Dispose();
                return;
            }

            // Get the values out of the window
            Font = dpf.TheFont;
            ForeColor = dpf.TheColor;
            // LabelType and LabelValue only take effect the next time SetControlsTextValue builds
            // the text; the Text shown now is not rebuilt here.
            LabelType = dpf.LabelType;
            LabelValue = dpf.LabelValue;

            dpf.Dispose();

            // Update the properties on secondary objects, if any
            if (RepeatableObject)
            {
                // Secondaries receive the same font, color and label settings so every row of a
                // repeatable field looks alike; a field that is not repeatable skips this step
                // even if it has secondaries.
                foreach (IPictureBoxObject brh in SecondaryObjects)
                {
                    brh.Font = Font;
                    brh.ForeColor = ForeColor;
                    brh.LabelType = LabelType;
                    brh.LabelValue = LabelValue;
                }
            }

            // Raised only after OK, because Cancel returns earlier, so listeners hear only of
            // accepted changes; the event arguments are null.
            if (ControlUpdated != null) ControlUpdated(this, null);
        }

        /// <summary>
        /// Set the text value of the control using the given recipe
        /// </summary>
        /// <param name="theRecipe">Recipe to use to gather the values</param>
        public void SetControlsTextValue(Recipe theRecipe, int ingredientIndex)
        {
            // Constant types set Text and stop, with no prefix, suffix or empty-field handling;
            // every other type goes to the default branch, which reads the recipe, or falls back
            // to the placeholder when the recipe is null.
            switch (FieldType)
            {
				case PictureObject.FieldTypes.ConstantDate:
					// Date and time constants take the clock at the moment of the call, so each
					// refresh or print shows the current time; hh is the 12-hour clock and tt adds
					// the AM or PM marker.
					Text = DateTime.Now.ToString("MM/dd/yyyy");
					break;
                case PictureObject.FieldTypes.ConstantDateTime:
					Text = DateTime.Now.ToString("MM/dd/yyyy hh:mm tt");
					break;
				case PictureObject.FieldTypes.ConstantTime:
					Text = DateTime.Now.ToString("hh:mm tt");
					break;
				case PictureObject.FieldTypes.ConstantValue:
                    Text = ObjectStringValue;
                    break;
                default:
                    // This will just reset the original label just in case there's a recipe null issue.
                    if (theRecipe == null)
                    {
                        Text = PictureObject.GetFieldLabel(FieldType);
                        // Any index above zero, not only 1, adds the (2nd) marker, so with no
                        // recipe every repeated row after the first shows the placeholder followed
                        // by (2nd).
                        if (ingredientIndex > 0)
                        {
                            Text = Text + "(2nd)";
                        }
                    }
                    else
                    {
                        // Ingredient cases index AllIngredients with ingredientIndex, so the index
                        // must lie within that list; recipe-level cases ignore it.
                        switch (FieldType)
                        {
                            case PictureObject.FieldTypes.RecipeCost:
                                // The C format writes the value as currency in the current
                                // culture.
                                Text = theRecipe.CalculatedCost.ToString("C");
                                break;
                            case PictureObject.FieldTypes.RecipeFlavorPercentage:
                                // The level is stored as a fraction: 0.125 becomes 12.5 and is
                                // shown as 12.50%.
                                Text = (theRecipe.CalculatedFlavorLevel * 100).ToString("#0.00") + "%";
                                break;
                            case PictureObject.FieldTypes.RecipeGrams:
                                bool tmpFlag;
                                // The out flag from GetTotalWeight is not used here.
                                Text = theRecipe.GetTotalWeight(out tmpFlag).ToString("###0.000") + " g";
                                break;
                            case PictureObject.FieldTypes.RecipeGramsPerML:
                                bool temp;
                                decimal tmpAmount = 0;
                                Decimal totalWeight = theRecipe.GetTotalWeight(out temp);
                                // A zero or negative amount leaves the result at 0, so nothing is
                                // divided by zero; for example 12 g over 10 ml shows 1.200 g, and
                                // 12 g over 0 ml shows 0.000 g.
                                if (theRecipe.CalculatedAmountToMake > 0)
                                {
                                    tmpAmount = totalWeight / theRecipe.CalculatedAmountToMake;
                                }

                                Text = tmpAmount.ToString("###0.000") + " g";
                                break;
                            case PictureObject.FieldTypes.RecipeIngredientPercentage:
                                // The percentage belongs to the single ingredient at
                                // ingredientIndex; a fraction of 0.05 shows as 5.00%.
                                Text = (theRecipe.AllIngredients[ingredientIndex].CalculatedTotalPercentage * 100).ToString("#0.00") + "%";
                                break;
                            case PictureObject.FieldTypes.RecipeName:
                                Text = theRecipe.Name;
                                break;
                            case PictureObject.FieldTypes.RecipeNicotineLevel:
                                Text = theRecipe.CalculatedNicLevel.ToString("#0.00") + " mg";
                                break;
                            case PictureObject.FieldTypes.RecipeNotes:
                                Text = theRecipe.Notes;
                                break;
                            case PictureObject.FieldTypes.RecipePGLevel:
                                Text = (theRecipe.CalculatedPGLevel * 100).ToString("#0.00") + "%";
                                break;
                            case PictureObject.FieldTypes.RecipeRating:
                                // The format 0 rounds the rating to a whole number.
                                Text = theRecipe.RecipeRating.ToString("0");
                                break;
                            case PictureObject.FieldTypes.RecipeVGLevel:
                                Text = (theRecipe.CalculatedVGLevel * 100).ToString("#0.00") + "%";
                                break;
                            case PictureObject.FieldTypes.RecipeVolume:
                                // ###0.000 keeps three decimals and no group separator, so 1234.5
                                // shows as 1234.500 ml.
                                Text = theRecipe.CalculatedAmountToMake.ToString("###0.000") + " ml";
                                break;
                            case PictureObject.FieldTypes.IngredientAmountToAdd:
                                Text = theRecipe.AllIngredients[ingredientIndex].CalculatedAmountToAdd.ToString("###0.000") + " ml";
                                break;
                            case PictureObject.FieldTypes.IngredientDropsToAdd:
                                Text = theRecipe.AllIngredients[ingredientIndex].CalculatedDrops.ToString("###0.0");
                                break;
                            case PictureObject.FieldTypes.IngredientGramsToAdd:
                                Text = theRecipe.AllIngredients[ingredientIndex].CalculatedGrams.ToString("###0.000") + " g";
                                break;
                            case PictureObject.FieldTypes.IngredientDefaultPercentage:
                                Text = (theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.DefaultPercentage * 100).ToString("#0.00") + "%";
                                break;
                            case PictureObject.FieldTypes.IngredientDropsPerML:
                                Text = theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.DefaultDropsPerML.ToString("0") + " Drops";
                                break;
                            case PictureObject.FieldTypes.IngredientGramsPerML:
                                Text = theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.DefaultGramsPerML.ToString("###0.000") + " g";
                                break;
                            case PictureObject.FieldTypes.IngredientManufacturer:
                                // A missing manufacturer gives an empty string, which the check
                                // below turns into Empty field unless a prefix or suffix adds
                                // text.
                                if (theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.ManEntry == null)
                                {
                                    Text = "";
                                }
                                else
                                {
                                    Text = theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.ManEntry.Name;
                                }
                                break;
                            case PictureObject.FieldTypes.IngredientName:
                                Text = theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.Name;
                                break;
                            case PictureObject.FieldTypes.IngredientNicotineLevel:
                                Text = theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.DefaultMGNicotineLevel.ToString("#0.00") + " mg";
                                break;
                            case PictureObject.FieldTypes.IngredientNotes:
                                Text = theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.DefaultNotes;
                                break;
                            case PictureObject.FieldTypes.IngredientPGLevel:
                                Text = (theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.DefaultPGPercentage * 100).ToString("#0.00") + "%";
                                break;
                            case PictureObject.FieldTypes.IngredientTotalCost:
                                Text = theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.Cost.ToString("C");
                                break;
                            case PictureObject.FieldTypes.IngredientTotalCostML:
                                Decimal tmpML = 0;
                                // Cost per ml is Cost divided by CostMLs, left at 0 when CostMLs
                                // is not positive; for example 6.00 over 30 ml gives 0.20, shown
                                // as currency.
                                if (theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.CostMLs > 0)
                                {
                                    tmpML = theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.Cost / theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.CostMLs;
                                }

                                Text = tmpML.ToString("C");
                                break;
                            case PictureObject.FieldTypes.IngredientType:
                                // Any ingredient type other than Flavor, Nicotine or PGEntry is
                                // shown as VG.
                                if (theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
                                {
                                    Text = "Flavor";
                                }
                                else if (theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
                                {
                                    Text = "Nicotine";
                                }
                                else if (theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry)
                                {
                                    Text = "PG";
                                }
                                else
                                {
                                    Text = "VG";
                                }
                                break;
                            case PictureObject.FieldTypes.IngredientVGLevel:
                                Text = (theRecipe.AllIngredients[ingredientIndex].RecipeIngredient.DefaultVGPercentage * 100).ToString("#0.00") + "%";
                                break;
                            default:
                                // Field types that have no case here display Unknown.
                                Text = "Unknown";
                                break;
                        }

                    }

                    // ADD ANY PRE OR POSITIONING INFORMATION
                    if (LabelType == PictureObject.LabelTypes.Prefix)
                    {
                        // Prefix and suffix are joined with one space, so LabelValue Total with
                        // 10.000 ml gives Total 10.000 ml; this also applies to the placeholder
                        // text when the recipe is null.
                        Text = LabelValue + " " + Text;
                    }
                    else if (LabelType == PictureObject.LabelTypes.Suffix)
                    {
                        Text = Text + " " + LabelValue;
                    }

                    // Text that is blank or only whitespace after the label is added is replaced
                    // with Empty field, so the field never shows as nothing.
                    if (Text.Trim() == "")
                    {
                        Text = "Empty field";
                    }

                    break;
            }
        }
        
        #region IPictureBoxObject Members

        /// <summary>
        /// The explicit IPictureBoxObject members below add no logic of their own: each one passes
        /// straight to the matching Label base member, so the designer can move, size, draw and
        /// drag this label through the interface.
        /// </summary>
        event MouseEventHandler IPictureBoxObject.MouseDown
        {
            add { base.MouseDown += value; }
            remove { base.MouseDown -= value; }
        }

        event MouseEventHandler IPictureBoxObject.MouseUp
        {
            add { base.MouseUp += value; }
            remove { base.MouseUp -= value; }
        }

        event MouseEventHandler IPictureBoxObject.MouseMove
        {
            add { base.MouseMove += value; }
            remove { base.MouseMove -= value; }
        }

        event GiveFeedbackEventHandler IPictureBoxObject.GiveFeedback
        {
            add { base.GiveFeedback += value; }
            remove { base.GiveFeedback -= value; }
        }

        int IPictureBoxObject.Height
        {
            get { return base.Height; }
        }

        int IPictureBoxObject.Width
        {
            get { return base.Width; }
        }

        Rectangle IPictureBoxObject.ClientRectangle
        {
            get { return base.ClientRectangle; }
        }

        Control IPictureBoxObject.Parent
        {
            get { return base.Parent; }
            set { base.Parent = value; }
        }

        event EventHandler IPictureBoxObject.FontChanged
        {
            add { base.FontChanged += value; }
            remove { base.FontChanged -= value; }
        }

        event EventHandler IPictureBoxObject.ForeColorChanged
        {
            add { base.ForeColorChanged += value; }
            remove { base.ForeColorChanged -= value; }
        }
		
		event EventHandler IPictureBoxObject.SizeChanged
        {
            add { base.SizeChanged += value; }
            remove { base.SizeChanged -= value; }
        }

		Point IPictureBoxObject.Location
		{
			get { return base.Location; }
			set { base.Location = value; }
		}
		
		Size IPictureBoxObject.Size
        {
			get { return base.Size; }
			set { base.Size = value; }
        }

        DragDropEffects IPictureBoxObject.DoDragDrop(object data, DragDropEffects allowedEffects)
        {
            return base.DoDragDrop(data, allowedEffects);
        }

        void IPictureBoxObject.DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
        {
            base.DrawToBitmap(bitmap, targetBounds);
        }

        #endregion
    }
}
