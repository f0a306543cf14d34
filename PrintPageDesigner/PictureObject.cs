/*
 * Converts between a designer surface of picture-box controls and a saved PageLayout for a printed
 * recipe page, and supplies captions for the recipe and ingredient fields those controls can show.
 * SaveSettings numbers the controls on a parent and records the vertical span of each repeatable
 * group. It then writes one field definition per plain control or per repeatable group head,
 * anchoring fields that sit below a group by a Y offset. BuildControlsForDesigner reverses this:
 * it clones a prototype control per definition, places fixed fields first, positions anchored
 * fields under the built group's last row, and expands repeatable fields into one row per recipe
 * ingredient. Field numbers link the two steps: they are assigned at save time and matched against
 * RelativeToFieldNumber at build time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroFen;
using System.Xml.Serialization;

namespace PrintPageDesigner
{
    public static class PictureObject
    {
        /// <summary>
        /// Every field a layout control can display: recipe-level values, per-ingredient values,
        /// and constants that show fixed text or the current date and time.
        /// </summary>
        public enum FieldTypes
        {
            RecipeName,
            RecipeRating,
            RecipeNicotineLevel,
            RecipeNotes,
            RecipePGLevel,
            RecipeVGLevel,
            RecipeFlavorPercentage,
            RecipeVolume,

            RecipeCost,
            RecipeGrams,
            RecipeGramsPerML,
            RecipeIngredientPercentage,

            IngredientName,
            IngredientAmountToAdd,
            IngredientDropsToAdd,
            IngredientGramsToAdd,
            IngredientManufacturer,
            IngredientType,
            IngredientPGLevel,
            IngredientVGLevel,
            IngredientTotalCost,
            IngredientTotalCostML,
            IngredientNicotineLevel,
            IngredientDropsPerML,
            IngredientDefaultPercentage,
            IngredientGramsPerML,
            IngredientNotes,

            ConstantDate,
            ConstantTime,
            ConstantDateTime,
            ConstantValue,
        }

        /// <summary>
        /// Recipe-level choices: every Recipe* value except RecipeIngredientPercentage, which is
        /// listed with the ingredient fields instead; the Constant* values are in neither array.
        /// </summary>
        public static FieldTypes[] RecipeFields = new FieldTypes[]
        {
            FieldTypes.RecipeName,
            FieldTypes.RecipeRating,
            FieldTypes.RecipeNicotineLevel,
            FieldTypes.RecipePGLevel,
            FieldTypes.RecipeVGLevel,
            FieldTypes.RecipeVolume,
            FieldTypes.RecipeNotes,
            FieldTypes.RecipeGramsPerML,
            FieldTypes.RecipeGrams,
            FieldTypes.RecipeCost,
            FieldTypes.RecipeFlavorPercentage,
        };

        /// <summary>
        /// Per-ingredient choices: RecipeIngredientPercentage plus all fifteen Ingredient* values.
        /// </summary>
        public static FieldTypes[] IngredientFields = new FieldTypes[]
        {
            FieldTypes.RecipeIngredientPercentage,
            FieldTypes.IngredientName,
            FieldTypes.IngredientManufacturer,
            FieldTypes.IngredientType,
            FieldTypes.IngredientAmountToAdd,
            FieldTypes.IngredientDropsToAdd,
            FieldTypes.IngredientGramsToAdd,
            FieldTypes.IngredientPGLevel,
            FieldTypes.IngredientVGLevel,
            FieldTypes.IngredientTotalCost,
            FieldTypes.IngredientTotalCostML,
            FieldTypes.IngredientNicotineLevel,
            FieldTypes.IngredientDropsPerML,
            FieldTypes.IngredientDefaultPercentage,
            FieldTypes.IngredientGramsPerML,
            FieldTypes.IngredientNotes,
        };

        public enum ObjectTypes
        { String}

        /// <summary>
        /// Stored with each field as LabelType, next to LabelValue, and copied both ways by
        /// SaveSettings and BuildControlsForDesigner.
        /// </summary>
        public enum LabelTypes
        { None,Prefix,Suffix }

        /// <summary>
        /// Returns the caption for a field type. Every FieldTypes member has its own case, so
        /// "Unknown" is only reached for an integer cast outside the enum. Recipe and ingredient
        /// variants can share a caption, such as "Name" or "PG %".
        /// </summary>
        public static string GetFieldLabel(FieldTypes fieldType)
        {
            switch (fieldType)
            {
                case FieldTypes.IngredientDefaultPercentage:
                    return "Default ingredient %";
                case FieldTypes.IngredientDropsPerML:
                    return "Drops/ml";
                case FieldTypes.IngredientGramsPerML:
                    return "Grams/ml";
                case FieldTypes.IngredientManufacturer:
                    return "Manufacturer";
                case FieldTypes.IngredientName:
                    return "Name";
                case FieldTypes.IngredientAmountToAdd:
                    return "Total ml's";
                case FieldTypes.IngredientDropsToAdd:
                    return "Total drops";
                case FieldTypes.IngredientGramsToAdd:
                    return "Total grams";
                case FieldTypes.IngredientNicotineLevel:
                    return "Nicotine mg";
                case FieldTypes.IngredientNotes:
                    return "Notes";
                case FieldTypes.IngredientPGLevel:
                    return "PG %";
                case FieldTypes.IngredientTotalCost:
                    return "Total cost";
                case FieldTypes.IngredientTotalCostML:
                    return "Cost/ml";
                case FieldTypes.IngredientType:
                    return "Type";
                case FieldTypes.IngredientVGLevel:
                    return "VG %";
                case FieldTypes.RecipeIngredientPercentage:
                    return "Ingredient %";
                case FieldTypes.RecipeCost:
                    return "Total cost";
                case FieldTypes.RecipeFlavorPercentage:
                    return "Flavor %";
                case FieldTypes.RecipeGrams:
                    return "Total grams";
                case FieldTypes.RecipeGramsPerML:
                    return "Grams/ml";
                case FieldTypes.RecipeName:
                    return "Name";
                case FieldTypes.RecipeNicotineLevel:
                    return "Nicotine mg";
                case FieldTypes.RecipeNotes:
                    return "Notes";
                case FieldTypes.RecipePGLevel:
                    return "PG %";
                case FieldTypes.RecipeRating:
                    return "Rating";
                case FieldTypes.RecipeVGLevel:
                    return "VG %";
                case FieldTypes.RecipeVolume:
                    return "Volume";
                // The date and time constants return the current local time, formatted when the
                // call is made, so the text differs between calls.
                case FieldTypes.ConstantDate:
                    return DateTime.Now.ToString("MM/dd/yyyy");
                case FieldTypes.ConstantDateTime:
                    return DateTime.Now.ToString("MM/dd/yyyy hh:mm");
                case FieldTypes.ConstantTime:
                    return DateTime.Now.ToString("hh:mm");
                // ConstantValue has no caption of its own; its text is a prompt shown until a
                // value is set.
                case FieldTypes.ConstantValue:
                    return "Double click to set";                


                default:
                    return "Unknown";

            }
        }

        /// <summary>
        /// Rebuilds LayoutEntry from the controls on parentControl, creating a new layout when it
        /// is null. Existing field entries are cleared first, so the result holds only the controls
        /// present now. Returns the same instance it filled.
        /// </summary>
        public static PageLayout SaveSettings(PageLayout LayoutEntry, float GridRowSpacing, float GridColumnSpacing, float PaperHeight, float PaperWidth, Control parentControl)
        {
            // Save the updated layout for this sheet.
            if (LayoutEntry == null)
            {
                LayoutEntry = new PageLayout();
            }
            LayoutEntry.ClearAllFieldEntries();
            LayoutEntry.RowGridLineSpacing = GridRowSpacing;
            LayoutEntry.ColumnGridLineSpacing = GridColumnSpacing;
            LayoutEntry.Height = PaperHeight;
            LayoutEntry.Width = PaperWidth;

            List<IPictureBoxObject> TheControlList = new List<IPictureBoxObject>();
            List<FirstLastRepeatableEntry> FirstLastRepeatableList = new List<FirstLastRepeatableEntry>();
            
            // Number the controls
            int thisFieldNumber = 1;
            // Numbers start at 1 and follow parentControl.Controls order. A control that is later
            // skipped as a repeatable copy still takes a number, so the saved numbers may skip
            // values.
            foreach (var TheControl in parentControl.Controls)
            {
                if (TheControl is IPictureBoxObject)
                {
                    IPictureBoxObject theObject = (IPictureBoxObject)TheControl;
                    theObject.FieldNumber = thisFieldNumber;
                    thisFieldNumber++;
                    TheControlList.Add(theObject);

                    // CreateObject returns null for repeatable rows after the head, so each
                    // repeatable group adds a single span to the list.
                    FirstLastRepeatableEntry newEntry = FirstLastRepeatableEntry.CreateObject(theObject);
                    if (newEntry != null)
                    {
                        FirstLastRepeatableList.Add(newEntry);
                    }
                }
            }  // Number The Controls
           
            // Sort the controls by location, so we can save a simpler layout.
            TheControlList = TheControlList.OrderBy(theObject => theObject.Location.Y).ThenBy(theObject => theObject.Location.X).ToList();

            foreach (IPictureBoxObject theObject in TheControlList)
            {
                // Only plain controls and the head of each repeatable group (index 0 of its
                // SecondaryObjects) are saved; the other rows are regenerated from the recipe when
                // the layout is built.
                if ((!theObject.RepeatableObject) || (theObject == theObject.SecondaryObjects[0]))
                {


                    PageFieldDefinition newEntry1 = new PageFieldDefinition();
                    newEntry1.FontColor = theObject.ForeColor;
                    newEntry1.FontName = theObject.Font.Name;
                    newEntry1.FontSize = theObject.Font.Size;
                    newEntry1.FontStyle = theObject.Font.Style;
                    newEntry1.ObjectName = theObject.ObjectName;
                    newEntry1.MaxStringLength = theObject.MaxStringLength;
                    newEntry1.ObjectStringValue = theObject.Text;
                    newEntry1.RepeatableObject = theObject.RepeatableObject;
                    newEntry1.AllowDragDropMove = theObject.AllowDragDropMove;
                    newEntry1.ObjectType = theObject.ObjectType;
                    newEntry1.RepeatableObjectRowSpacing = theObject.RepeatableObjectRowSpacing;
                    newEntry1.LocationX = theObject.Location.X;
                    newEntry1.LocationY = theObject.Location.Y;
                    newEntry1.FieldType = theObject.FieldType;
                    newEntry1.LabelValue = theObject.LabelValue;
                    newEntry1.LabelType = theObject.LabelType;
                    newEntry1.ThisFieldNumber = theObject.FieldNumber;
                    // Candidate anchors are repeatable groups whose last row's top Y lies strictly
                    // above this control's Y. A group's own head never qualifies, because its Y is
                    // at most its last row's Y. Plain controls are never anchors.
                    List<FirstLastRepeatableEntry> validFirstLastEntries = FirstLastRepeatableList.Where((theRecord) =>
                        theRecord.Repeatable && (theObject.Location.Y > theRecord.HighLocationY)).ToList();
                    // With no repeatable group above it, the control keeps its absolute position.
                    if (validFirstLastEntries.Count == 0)
                    {
                        newEntry1.FixedLocation = true;
                        newEntry1.LocationY = theObject.Location.Y;
                    }
                    else
                    {
                        // Otherwise the control anchors to the nearest group above and stores the
                        // gap from that group's last row. Example: rows at 100, 120 and 140 give
                        // HighLocationY 140, so a control at Y 170 gets offset 30. The strict
                        // comparison keeps the earlier candidate on a tie. LocationY stays set as
                        // well.
                        newEntry1.FixedLocation = false;
                        newEntry1.ControlYOffset = theObject.Location.Y - validFirstLastEntries[0].HighLocationY;
                        newEntry1.RelativeToFieldNumber = validFirstLastEntries[0].TheObject.FieldNumber;
                        for (int indexEntry = 1; indexEntry < validFirstLastEntries.Count; indexEntry++)
                        {
                            if ((theObject.Location.Y - validFirstLastEntries[indexEntry].HighLocationY) < newEntry1.ControlYOffset)
                            {
                                newEntry1.ControlYOffset = theObject.Location.Y - validFirstLastEntries[indexEntry].HighLocationY;
                                newEntry1.RelativeToFieldNumber = validFirstLastEntries[indexEntry].TheObject.FieldNumber;
                            }
                        }
                    }
                    LayoutEntry.AddFieldEntry(newEntry1);
                }
            }
            
            return LayoutEntry;
        }

        /// <summary>
        /// Creates designer controls for theLayout by cloning one instance of objectType, which
        /// must implement IPictureBoxObject and have a parameterless constructor. Returns every
        /// control built, repeatable copies included. theRecipe may be null; it supplies the text
        /// and the number of repeatable rows.
        /// </summary>
        public static List<Control> BuildControlsForDesigner(PageLayout theLayout, Type objectType, Recipe theRecipe)
        {
            List<Control> TheControlList = new List<Control>();
            // Fixed fields come first, because true sorts before false in descending order, then
            // top to bottom. A fixed anchor group is therefore already built and expanded when a
            // relative field looks it up.
            List<PageFieldDefinition> TheFieldList = theLayout.FieldEntries.OrderByDescending(theEntry => theEntry.FixedLocation).ThenBy(theEntry => theEntry.LocationY).ThenBy(theEntry => theEntry.LocationX).ToList();
            // The prototype is not added to the result; each field gets a CloneEntry of it.
            IPictureBoxObject newControl = (IPictureBoxObject)Activator.CreateInstance(objectType);
            foreach (PageFieldDefinition theField in TheFieldList)
            {
                IPictureBoxObject newPictureObject = newControl.CloneEntry();
                TheControlList.Add((Control)newPictureObject);

                newPictureObject.ForeColor = theField.FontColor;
                newPictureObject.Font = theField.GetFont();
                newPictureObject.ObjectName = theField.ObjectName;
                newPictureObject.MaxStringLength = theField.MaxStringLength;
                newPictureObject.ObjectStringValue = theField.ObjectStringValue;
                newPictureObject.RepeatableObject = theField.RepeatableObject;
                newPictureObject.AllowDragDropMove = theField.AllowDragDropMove;
                newPictureObject.ObjectType = theField.ObjectType;
                newPictureObject.RepeatableObjectRowSpacing = theField.RepeatableObjectRowSpacing;
                newPictureObject.FieldType = theField.FieldType;
                newPictureObject.LabelType=theField.LabelType;
                newPictureObject.LabelValue = theField.LabelValue;
                newPictureObject.UseObjectsCurrentFont = true;
                newPictureObject.ControlYOffset = theField.ControlYOffset;
                newPictureObject.FixedLocation = theField.FixedLocation;
                newPictureObject.FieldNumber = theField.ThisFieldNumber;
                newPictureObject.Text = theField.ObjectStringValue; 

                // Do Location Stuff here.
                if (theField.FixedLocation)
                {
                    newPictureObject.Location = new Point(theField.LocationX, theField.LocationY);
                }
                else
                {
                    // Calculate the height.
                    PageFieldDefinition findEntry = theLayout.FieldEntries.Where((theRecord) => (theRecord.ThisFieldNumber == theField.RelativeToFieldNumber)).FirstOrDefault();
                    if (findEntry == null)
                    {
                        throw new Exception("Something is wrong 2");
                    }
                    // Check for a Repeatable Object
                    int findLocationY = findEntry.LocationY;
                    // The saved offset is measured from a repeatable anchor's last row, so the Y
                    // of the last row built here replaces the saved Y of its head. If the anchor
                    // control has not been built yet, the saved head Y is used.
                    if (findEntry.RepeatableObject)
                    {
                        foreach (IPictureBoxObject theObject in TheControlList)
                        {
                            // if this is a repeatable object 
                            if (theObject.FieldNumber == theField.RelativeToFieldNumber)
                            {
                                findLocationY = theObject.SecondaryObjects[theObject.SecondaryObjects.Count-1].Location.Y;
                                break;
                            }
                        }
                    }

                    // Example: a last row at Y 160 and an offset of 30 place the field at 190.
                    newPictureObject.Location = new Point(theField.LocationX, findLocationY + theField.ControlYOffset);
                }
                // Record index 0 fills the head control from the first record.
                newPictureObject.SetControlsTextValue(theRecipe,0);
                
                // Construct Repeatable objects here
                if (newPictureObject.RepeatableObject)
                {
                    // The head is element 0 of its own SecondaryObjects, which CreateObject and
                    // SaveSettings use to recognise group heads.
                    newPictureObject.SecondaryObjects = new List<IPictureBoxObject>();
                    newPictureObject.SecondaryObjects.Add(newPictureObject);
                    // This gives one row per ingredient. With four ingredients recordCount becomes
                    // 3, so there are rows 0 to 3. With a null recipe or at most one ingredient,
                    // one copy is still added, giving two rows.
                    int recordCount=1;
                    if((theRecipe!=null) && (theRecipe.AllIngredients.Count>recordCount))
                   {
                       recordCount = theRecipe.AllIngredients.Count - 1;
                   }
                   for(int index=0;index<recordCount;index++)
                   {
                       // Each copy sits one row spacing, taken from the clone, below the previous
                       // row: a head at 100 with spacing 20 puts copies at 120, 140 and 160. The
                       // copies are filled from records 1 upward.
                       IPictureBoxObject newPictureObject2 = newPictureObject.CloneEntry();
                       newPictureObject.SecondaryObjects.Add(newPictureObject2);
                       newPictureObject2.Location = new Point(newPictureObject.Location.X, newPictureObject.SecondaryObjects[index].Location.Y + newPictureObject2.RepeatableObjectRowSpacing);
                       TheControlList.Add((Control)newPictureObject2);
                       newPictureObject2.SetControlsTextValue(theRecipe,index+1);
                   }
                }


                
            }
            return TheControlList;
           
        }
    }


    /// <summary>
    /// Records the vertical span of one plain control or one repeatable group while SaveSettings
    /// works out anchors.
    /// </summary>
    public class FirstLastRepeatableEntry
    {

        public IPictureBoxObject TheObject;
        /// <summary>
        /// The bottom edge of a plain control, or the top Y of a repeatable group's last row.
        /// </summary>
        public int HighLocationY;
        /// <summary>
        /// The top Y of the control or of the group's head row.
        /// </summary>
        public int LowLocationY;
        /// <summary>
        /// False for plain controls, which SaveSettings filters out as anchors.
        /// </summary>
        public bool Repeatable;


        /// <summary>
        /// For a repeatable object, SecondaryObjects must already be filled with the head at index
        /// 0. Returns null for the other rows of a group.
        /// </summary>
        public static FirstLastRepeatableEntry CreateObject(IPictureBoxObject theObject)
        {
            if (!theObject.RepeatableObject)
            {
                return new FirstLastRepeatableEntry()
                {
                    TheObject = theObject,
                    LowLocationY = theObject.Location.Y,
                    HighLocationY = theObject.Location.Y + theObject.Height
                };
            }
            else
            {
                if (theObject != theObject.SecondaryObjects[0])
                {
                    return null;
                }
                return new FirstLastRepeatableEntry()
                {
                    Repeatable = true,
                    TheObject = theObject,
                    LowLocationY = theObject.Location.Y,
                    HighLocationY = theObject.SecondaryObjects[theObject.SecondaryObjects.Count - 1].Location.Y
                };
            }


        }

    }
}
