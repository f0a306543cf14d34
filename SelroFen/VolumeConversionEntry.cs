using System.Collections.Generic;
using System.Linq;

namespace SelroFen
  {
  /// <summary>
  /// Class to handle volume conversions between various runtime-selected Volumes.
  /// Implemented this to handle steeping volume conversions
  /// </summary>
  public class VolumeConversionEntry 
    {
    /// <summary>
    /// Static collection of all known conversins>  Presrnt for steeping conversions but maybe bigger later
    /// </summary>
    private static List<VolumeConversionEntry> volumeEntries = null;
    // write-once at startup only
    private static VolumeConversionEntry[] volumeEntriesInit = new VolumeConversionEntry[]
      {
        new VolumeConversionEntry("MLs", 1M, Ingredient.CostTypes.MLs),
        new VolumeConversionEntry("Liters", 1000M, Ingredient.CostTypes.Liters),
        new VolumeConversionEntry("Ounces", 29.5735M, Ingredient.CostTypes.Ounces),
        // iffy, since Imperial Puints are 20 Oz and US Pint is 16
        new VolumeConversionEntry("Pints", 473.176M, Ingredient.CostTypes.Pints),
        new VolumeConversionEntry("Quarts", 946.353M, Ingredient.CostTypes.Quarts),
        // iffy, since Imperial Gallon is 160 OZ and US GAllon is 128
        new VolumeConversionEntry("Gallons", 3785.41M, Ingredient.CostTypes.Gallons)
      };

    public static List<VolumeConversionEntry> VolumeEntries
      {
      get
        {
        return BuildVolumeEntries();
        }
      }

    //instance variables
    public string Label { get; set; }
    public decimal MultiplierForML  { get; set; }
    public Ingredient.CostTypes VolumeType { get; set; }

    //class methods
    /// <summary>
    /// A helper method to make sure the VolumeEntries (list) is fully constructed, and return the static reference
    /// </summary>
    public static List<VolumeConversionEntry> BuildVolumeEntries()
      {
      // Builds the list on first use, without locking. Callers get the same list each time, so a
      // change made by one caller is seen by all the others.
      if (volumeEntries == null)
        {
        volumeEntries = new List<VolumeConversionEntry>(volumeEntriesInit);
        }
      return volumeEntries;
      }

    public static VolumeConversionEntry GetVolumeEntry(Ingredient.CostTypes volType)
      {
      // Returns null for a type that has no entry, and GetTotalMLs relies on that.
      return VolumeEntries.Where(theEntry => theEntry.VolumeType == volType).FirstOrDefault<VolumeConversionEntry>();
      }

    public VolumeConversionEntry(string label, decimal mlMultiplier, Ingredient.CostTypes volumeType)
      {
      Label = label;
      MultiplierForML = mlMultiplier;
      VolumeType = volumeType;
      }

    public static decimal GetTotalMLs(decimal quantityAmount, Ingredient.CostTypes volumeType)
      {
      VolumeConversionEntry theEntry = GetVolumeEntry(volumeType);
      // An unknown or unset type gives 0 mL, not an error.
      if (theEntry == null)
        {
        // unknown or not set
        return 0M;
        }
      // For example, 2 Quarts is 946.353 × 2 = 1892.706 mL.
      return theEntry.MultiplierForML * quantityAmount;
      }

    #region Overriden base methods

    public override string ToString()
      {
      return Label;
      }

    #endregion
    }
  }
