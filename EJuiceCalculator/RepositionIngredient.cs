/*
 * Decides whether a flavor ingredient control can move one slot up or down among the flavor
 * controls of a recipe panel, and performs that move. CanControlBeMoved rebuilds the shared static
 * list of flavor controls, sorted by vertical position, and samples the stripe colours. The index
 * lookup and the swap then depend on that list. A move swaps the two controls' positions, tells
 * the recipe to reposition the ingredient, and re-stripes the flavor rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SelroFen;

namespace EJuiceCalculator {
  public static class RepositionIngredient {
    public enum IngredientMoveOptions { Up, Down, Both, Neither }
    /// <summary>
    /// Flavor controls sorted top to bottom, rebuilt on each CanControlBeMoved call and then read
    /// by the move helpers.
    /// </summary>
    private static List<FlavorControlItem> flavorControls;
    /// <summary>
    /// Stripe colours, taken from the nicotine and PG-entry controls, that alternate down the
    /// flavor rows after a move.
    /// </summary>
    private static Color NormalColor;
    private static Color ShadedColor;

    public static IngredientMoveOptions CanControlBeMoved(RecipeControl rControl, IngredientControl iControl) {
      // Only flavor controls can move; any other control type gets Neither.
      if (iControl.ControlType != IngredientControl.IngredientControlTypeValues.Flavor) {
        return IngredientMoveOptions.Neither;
      }
      flavorControls = new List<FlavorControlItem>();
      FlavorControlItem flavorControlItem = null;
      // Scans every control in the same container as the nicotine control, collecting the flavor
      // controls and sampling the two stripe colours.
      foreach (var theControl in rControl.ingredientControlNicotine.Parent.Controls) {
        if (theControl is IngredientControl) {
          IngredientControl ingControl = (IngredientControl)theControl;
          if (ingControl.ControlType == IngredientControl.IngredientControlTypeValues.Nicotine) {
            NormalColor = ingControl.BackColor;
          }
          else if (ingControl.ControlType == IngredientControl.IngredientControlTypeValues.PGEntry) {
            ShadedColor = ingControl.BackColor;
          }
          if (ingControl.ControlType == IngredientControl.IngredientControlTypeValues.Flavor) {
            FlavorControlItem thisItem = new FlavorControlItem(ingControl);
            flavorControls.Add(thisItem);
            if (ingControl == iControl) {
              flavorControlItem = thisItem;
            }
          }
        }
      }
      // The given control was not among those siblings.
      if (flavorControlItem == null) {
        return IngredientMoveOptions.Neither;
      }
      // Sorting by Y makes the list index match the on-screen order. With three flavors, index 0
      // gives Down, index 2 gives Up and index 1 gives Both; a single flavor gives Neither.
      flavorControls = flavorControls.OrderBy(theEntry => theEntry.YLocation).ToList();
      var theIndex = flavorControls.IndexOf(flavorControlItem);
      if (theIndex == 0) {
        if (theIndex + 1 == flavorControls.Count) {
          return IngredientMoveOptions.Neither;
        }
        return IngredientMoveOptions.Down;
      }
      if (theIndex + 1 == flavorControls.Count) {
        return IngredientMoveOptions.Up;
      }
      return IngredientMoveOptions.Both;
    }

    public static bool MoveIngredientDown(RecipeControl rControl, IngredientControl iControl, Panel thePanel) {
      if (rControl.RecipeAssociatedWithControl == null) {
        return false;
      }
      // Also refreshes flavorControls, so the index found below matches the current layout.
      var theMove = CanControlBeMoved(rControl, iControl);
      if (theMove != IngredientMoveOptions.Both && theMove != IngredientMoveOptions.Down) {
        return false;
      }
      var theIndex = GetIndexOfControl(iControl);
      if (theIndex < 0) {
        return false;
      }
      // CanControlBeMoved returned Down or Both, so theIndex + 1 is a valid index.
      return MoveTheControl(rControl.RecipeAssociatedWithControl, theIndex, theIndex + 1, thePanel);
    }

    public static bool MoveIngredientUp(RecipeControl rControl, IngredientControl iControl, Panel thePanel) {
      if (rControl.RecipeAssociatedWithControl == null) {
        return false;
      }
      var theMove = CanControlBeMoved(rControl, iControl);
      if (theMove != IngredientMoveOptions.Both && theMove != IngredientMoveOptions.Up) {
        return false;
      }
      var theIndex = GetIndexOfControl(iControl);
      if (theIndex < 0) {
        return false;
      }
      // Up or Both guarantees that theIndex is at least 1, so there is a flavor just above.
      return MoveTheControl(rControl.RecipeAssociatedWithControl, theIndex, theIndex - 1, thePanel);
    }

    private static int GetIndexOfControl(IngredientControl iControl) {
      for (int i = 0; i < flavorControls.Count; i++) {
        if (iControl == flavorControls[i].IngControl) {
          return i;
        }
      }
      return -1;
    }

    private static bool MoveTheControl(Recipe theRecipe, int fromIndex, int toIndex, Panel thePanel) {
      // AutoScrollPosition reads as negative. Scrolling to the top first makes the live YLocation
      // values and the new Locations use one frame. If the panel was scrolled 120 px down, the
      // getter returns -120, and setting the position to 0 - (-120) restores the scroll
      // afterwards.
      int theScrollPosition = thePanel.AutoScrollPosition.Y;
      thePanel.AutoScrollPosition = new Point(thePanel.AutoScrollPosition.X, 0);
      var fromControl = flavorControls[fromIndex].IngControl;
      var toControl = flavorControls[toIndex].IngControl;
      int toYLocation = flavorControls[toIndex].YLocation;
      int fromYLocation = flavorControls[fromIndex].YLocation;
      // Swaps the two Y positions while each control keeps its own X.
      fromControl.Location = new Point(flavorControls[fromIndex].XLocation, toYLocation + thePanel.AutoScrollPosition.Y);
      toControl.Location = new Point(flavorControls[toIndex].XLocation, fromYLocation + thePanel.AutoScrollPosition.Y);
      thePanel.AutoScrollPosition = new Point(thePanel.AutoScrollPosition.X, 0 - theScrollPosition);
      // The list is not yet re-sorted, so fromIndex still names the moved control. The code passes
      // true when it moves up and false when it moves down.
      if (fromIndex > toIndex) {
        theRecipe.RepositionIngredient(flavorControls[fromIndex].IngControl.CurrentlyActiveItem, true);
      }
      else {
        theRecipe.RepositionIngredient(flavorControls[fromIndex].IngControl.CurrentlyActiveItem, false);
      }
      // Re-sorting picks up the swapped positions, because YLocation is read live from each
      // control.
      flavorControls = flavorControls.OrderBy(theRecord => theRecord.YLocation).ToList();
      // Stripes from the top, starting with the shaded colour: the first, third and fifth flavors
      // get ShadedColor and the others get NormalColor.
      bool isShaded = true;
      foreach (var flavorControl in flavorControls) {
        if (isShaded) {
          flavorControl.IngControl.BackColor = ShadedColor;
        }
        else {
          flavorControl.IngControl.BackColor = NormalColor;
        }
        isShaded = !isShaded;
      }
      return true;
    }

  }

  public class FlavorControlItem {
    public IngredientControl IngControl { get; set; }
    /// <summary>
    /// Read live from the control's Location, so the value changes when the control moves or the
    /// panel scrolls.
    /// </summary>
    public int YLocation { get { return IngControl.Location.Y; } }
    public int XLocation { get { return IngControl.Location.X; } }
    public FlavorControlItem(IngredientControl iControl) {
      IngControl = iControl;
    }
  }
}
