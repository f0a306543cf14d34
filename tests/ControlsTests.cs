/*
 * Checks shared window and input pieces on their own. One test closes a MyFormClass and opens a
 * second to see the saved bounds restored. Another feeds synthetic wheel messages to
 * MyMessageFilter. A third hosts a RecipeControl in a bare form, binds a small recipe and edits a
 * flavor row. The last sends a raw message straight to a recipe row's drop-down and passes if
 * nothing throws.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EJuiceCalculator;
using SelroFen;
using Xunit;

namespace EJuiceCalculator.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void WindowReopensWhereAndAtTheSizeItWasClosed()
        {
            // The file sits in a fresh random folder, so no position saved by an earlier run can
            // apply.
            MyFormClass.LocationsFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "WindowLocations.xml");
            using (MyFormClass first = new MyFormClass { SaveRestoreLocation = true, StartPosition = FormStartPosition.CenterScreen })
            {
                first.Show();
                first.Bounds = new Rectangle(60, 70, 420, 330);
                first.Close();
            }
            // CenterScreen would put the second window in the middle. Finding it at the first
            // window's bounds shows they were restored.
            using (MyFormClass second = new MyFormClass { SaveRestoreLocation = true, StartPosition = FormStartPosition.CenterScreen })
            {
                second.Show();
                Assert.Equal(new Point(60, 70), second.Location);
                Assert.Equal(new Size(420, 330), second.Size);
                second.Close();
            }
        }

        [Fact]
        public void MessageFilterKeepsTheWheelOffCustomNumericUpDownOnlyWhenTheOptionSaysSo()
        {
            DefaultOptions theOptions = new DefaultOptions();
            MyMessageFilter theFilter = new MyMessageFilter(theOptions);
            using (CustomNumericUpDown customUpDown = new CustomNumericUpDown())
            using (NumericUpDown plainUpDown = new NumericUpDown())
            {
                // 0x020A is WM_MOUSEWHEEL, and 120 in the high word of wParam is one notch
                // forward. PreFilterMessage returning true means the message is dropped before the
                // control sees it.
                Message customWheel = Message.Create(customUpDown.Handle, 0x020A, (IntPtr)(120 << 16), IntPtr.Zero);
                Message plainWheel = Message.Create(plainUpDown.Handle, 0x020A, (IntPtr)(120 << 16), IntPtr.Zero);
                // With a new DefaultOptions, the wheel reaches even a CustomNumericUpDown.
                Assert.False(theFilter.PreFilterMessage(ref customWheel));

                theOptions.DisableCustomNumericUpDownMouseWheel = true;
                Assert.True(theFilter.PreFilterMessage(ref customWheel));
                // A plain NumericUpDown keeps the wheel even when the option is on, so only the
                // custom control is affected.
                Assert.False(theFilter.PreFilterMessage(ref plainWheel));
            }
        }

        [Fact]
        public void RecipeControlShowsTheRecipeRecalculatesWhenAFlavorPercentageChangesAndAddsAnEmptyFlavorRow()
        {
            DefaultOptions.CurrentOptions = new DefaultOptions();
            JuiceData juiceData = new JuiceData(true, DefaultOptions.CurrentOptions);
            Ingredient nicotine = new Ingredient(Ingredient.IngredientTypeValues.Nicotine, null) { Name = "Nic" };
            Ingredient strawberry = new Ingredient(Ingredient.IngredientTypeValues.Flavor, null) { Name = "Strawberry" };
            juiceData.AddNewIngredient(nicotine);
            juiceData.AddNewIngredient(strawberry);
            Recipe theRecipe = new Recipe(juiceData.AllAvailableIngredients) { Name = "Test", DefaultAmountToMake = 100, DefaultNicotineLevel = 3 };
            theRecipe.PGEntry.RecipeTotalPercentageInRecipe = 0.3m;
            theRecipe.VGEntry.RecipeTotalPercentageInRecipe = 0.7m;
            theRecipe.AddNewIngredient(new RecipeEntry(nicotine));
            // At 100 ml, a 0.1 flavor share is 10 ml, shown as 10.000.
            theRecipe.AddNewIngredient(new RecipeEntry(strawberry) { RecipePercentage = 0.1m });

            using (Form theForm = new Form { Size = new Size(1000, 500) })
            {
                RecipeControl recipeControl = new RecipeControl { Dock = DockStyle.Fill };
                theForm.Controls.Add(recipeControl);
                recipeControl.SetDefaultOptions(DefaultOptions.CurrentOptions);
                theForm.Show();
                recipeControl.AssociateRecipeToControl(juiceData, theRecipe);

                // Rows are read from the panelIngredients child. Four are expected, and exactly
                // one must be a flavor row bound to Strawberry.
                IngredientControl[] rows = recipeControl.Controls.Find("panelIngredients", false)[0].Controls.OfType<IngredientControl>().ToArray();
                Assert.Equal(4, rows.Length);
                IngredientControl flavorRow = rows.Single(theRow => theRow.ControlType == IngredientControl.IngredientControlTypeValues.Flavor);
                Assert.Same(strawberry, flavorRow.CurrentlyActiveItem.RecipeIngredient);
                Assert.Equal("10.000", flavorRow.Controls["labelAmountToAdd"].Text);

                // The control shows percent, so 20 means 20% of 100 ml. The row's amount becomes
                // 20.000, the flavor total 20.00% and the batch stays 100.00 ml, and the edit
                // marks the control as changed.
                flavorRow.numericUpDownPercentage.Value = 20;

                Assert.Equal("20.000", flavorRow.Controls["labelAmountToAdd"].Text);
                Assert.Equal("Flavor 20.00%", recipeControl.Controls.Find("labelTotalFlavor", true)[0].Text);
                Assert.Equal("Total 100.00 ml", recipeControl.Controls.Find("labelTotalAmount", true)[0].Text);
                Assert.True(recipeControl.ChangesWereMade);

                // as the main window's Add ingredient does: a row with no flavor shows no values
                recipeControl.buttonAddIngredient_Click(null, EventArgs.Empty);
                // The new row is the one with no CurrentlyActiveItem. Each of its value labels
                // must be empty rather than showing zeros.
                IngredientControl newRow = recipeControl.Controls.Find("panelIngredients", false)[0].Controls.OfType<IngredientControl>().Single(theRow => theRow.CurrentlyActiveItem == null);
                Assert.All(new[] { "labelPGPercentage", "labelVGPercentage", "labelAmountToAdd", "labelDrops", "labelTotalPercentage" },
                    labelName => Assert.Equal("", newRow.Controls[labelName].Text));
                theForm.Close();
            }
        }

        /// <summary>
        /// Mono sends message 32 on every pointer move over a recipe row's drop-down.
        /// </summary>
        [Fact]
        public void RecipeRowDropDownTakesThePointerMoveMessage()
        {
            using (Form theForm = new Form())
            {
                IngredientControl row = new IngredientControl();
                theForm.Controls.Add(row);
                theForm.Show();
                Message pointerMove = Message.Create(row.comboBoxFlavor.Handle, 32, IntPtr.Zero, IntPtr.Zero);

                // OnMessage hands the message straight to the control's window procedure. The test
                // has no assertion and passes as long as this does not throw.
                row.comboBoxFlavor.WindowTarget.OnMessage(ref pointerMove);
            }
        }
    }
}
