/*
 * Owner-drawn, select-only combo box that shows each recipe as a row of rating dots followed by
 * its name. The draw handler resolves the item to a Recipe, either directly or through a
 * ModifyRecipeEntry's CurrentRecipe. It stores that recipe in a shared field and passes its rating
 * and name to the painter. When ShowInventoryAmounts is set and the control is not in design mode,
 * recipes reporting they are out of inventory get red text or a red highlight.
 */
using System.Windows.Forms;
using System.Drawing;
using SelroFen;
using System.ComponentModel;

namespace EJuiceCalculator
{
    public class RecipeComboBox : ComboBox
    {
        /// <summary>
        /// Initializes a new instance of the RecipeComboBox class.
        /// </summary>
        public RecipeComboBox()
            : base()
        {
            // Fixed owner-draw sends every item's painting through the DrawItem handler, and the
            // drop-down list style stops free text entry.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += new DrawItemEventHandler(ComboBox1_DrawItem);
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            BackColor = SystemColors.Control;
        }

        #region event handlers

        /// <summary>
        /// Turns on the out-of-inventory check; it defaults to false, so red painting is off unless
        /// a caller sets it.
        /// </summary>
        public bool ShowInventoryAmounts = false;

        /// <summary>
        /// Set by the draw handler before each paint and read by DrawRatingsItem for the inventory
        /// check, so the handler must assign it first.
        /// </summary>
        private Recipe recipeEntry;
        
        private void ComboBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            recipeEntry = null;
            if (e.Index > -1 && e.Index < Items.Count)
            {
                if(Items[e.Index] is Recipe)
                {
                    recipeEntry = (Recipe)Items[e.Index];
                }
                else
                {
                    // Any item that is not a Recipe is treated as a ModifyRecipeEntry and shown
                    // through its current recipe.
                    recipeEntry = ((ModifyRecipeEntry)Items[e.Index]).CurrentRecipe;
                }
            }
            if (recipeEntry == null)
            {
                // With no valid item, such as index -1, a rating of -1 and empty text are passed,
                // so no dots are filled.
                DrawRatingsItem(5, 1, -1, "", e);
                return;
            }
            DrawRatingsItem(5, 1, recipeEntry.RecipeRating, recipeEntry.Name, e);
        }

        private Brush backgroundBrush;
        private Brush whiteTextBrush;
        private Brush blackTextBrush;
        private Brush ratingBrush;
        private Pen whitePen;
        private Pen blackPen;
        private Pen redPen;
        private Pen greenPen;
        private Brush greenBrush;
        private Brush redBrush;

        private void DrawRatingsItem(int maxRating, int spacing, int theRating, string theText, DrawItemEventArgs e)
        {
            // Brushes and pens are created on the first paint, keyed on backgroundBrush being
            // null, and reused for every later item.
            if (backgroundBrush == null)
            {
                backgroundBrush = new SolidBrush(SystemColors.Control);
                whiteTextBrush = new SolidBrush(Color.White);
                blackTextBrush = new SolidBrush(Color.Black);
                ratingBrush = new SolidBrush(Color.Green);
                whitePen = new Pen(whiteTextBrush, 1);
                blackPen = new Pen(blackTextBrush, 1);
                greenBrush = new SolidBrush(Color.Green);
                redBrush = new SolidBrush(Color.Red);
                greenPen = new Pen(greenBrush, 1);
                redPen = new Pen(redBrush, 1);
            }

            bool weAreOutOfInventory = false;
            if (recipeEntry != null && 
                !this.DesignMode && 
                LicenseManager.UsageMode != LicenseUsageMode.Designtime &&
                this.ShowInventoryAmounts)
            {
                weAreOutOfInventory = recipeEntry.AreWeOutOfInventory();
            }

            // A negative index only clears the bounds and draws nothing else.
            if (e.Index < 0)
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                return;
            }



            // Dot size is 55% of the font height. For example, Font.Height 15 gives (int)8.25 = 8,
            // and y centres the dot vertically, raised one pixel.
            int theRadius = (int)(Font.Height * 0.55);
            int y = e.Bounds.Y + ((e.Bounds.Height - (int)theRadius) / 2) - 1;

            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus ||
                (e.State & DrawItemState.Selected) == DrawItemState.Selected ||
                (e.State & DrawItemState.HotLight) == DrawItemState.HotLight)
            {
                if (weAreOutOfInventory)
                {
                    e.Graphics.FillRectangle(redBrush, e.Bounds);
                }
                else
                {
                    e.DrawBackground();
                }
            }
            else
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
            }


            // Text starts after all dots plus one extra dot width. With size 8, five dots and
            // spacing 1 this is 8*5 + 1*4 + 8 = 52.
            int x = theRadius * maxRating + spacing * (maxRating - 1) + theRadius;

            // The edit portion and unselected rows are refilled with the control colour, covering
            // the highlight or red fill above. Only selected list rows keep that fill and get
            // white text.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit ||
                (e.State & DrawItemState.Selected) != DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                if (weAreOutOfInventory)
                {
                    e.Graphics.DrawString(theText, this.Font, redBrush, new Point(x, e.Bounds.Y));
                }
                else
                {
                    e.Graphics.DrawString(theText, this.Font, blackTextBrush, new Point(x, e.Bounds.Y));
                }

            }
            else
            {
                e.Graphics.DrawString(theText, this.Font, whiteTextBrush, new Point(x, e.Bounds.Y));
            }

            int xCord = e.Bounds.X;
            for (int i = 0; i < maxRating; i++)
            {
                Rectangle theCircleRect = new Rectangle(new Point(xCord, y), new Size((int)theRadius, (int)theRadius));
                // Only dots whose index is below theRating are filled, so a rating of 0 or less
                // leaves every dot blank.
                if (i < theRating)
                {
                    e.Graphics.FillEllipse(ratingBrush, theCircleRect);
                }
                xCord += (int)theRadius + spacing;
            }

            // The focus rectangle is drawn only for rows in the drop-down list, never on the edit
            // portion.
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus && (e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
            {
                e.DrawFocusRectangle();
            }
        }

        #endregion
    }
}
