using System;
using System.Collections.Generic;

namespace SelroFen
{
    /// <summary>
    /// used to keep track of preset configurations
    /// </summary>
    public class PreSets
    {
        /// <summary>
        /// name/description of the preset
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// whatever value is represented in the PG level of the preset
        /// </summary>
        public decimal PGLevel { get; set; }
        /// <summary>
        /// whatever value is represented in the VG level of the preset
        /// </summary>
        public decimal VGLevel { get; set; }
        /// <summary>
        /// whatever value is represented in the NicLevel of the preset
        /// </summary>
        public decimal NicLevel { get; set; }
        /// <summary>
        /// whatever value is represented in the amountToMake value of the preset
        /// </summary>
        public decimal AmountToMake { get; set; }
        /// <summary>
        /// overloaded to return the name of the preset for display purposes
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // An explicit name wins, and a name that is only whitespace is treated as absent.
            if (Name != null && Name.Trim() != "") return Name;
            // PG and VG are stored as fractions, so they are multiplied by 100 for display.
            // Example: PG 0.75, VG 0.25, Nic 24, Amount 5 gives "75/25 24mg 5ml".
            return (PGLevel * 100m).ToString("0.##") + "/" + (VGLevel * 100m).ToString("0.##") + " " + 
                NicLevel.ToString("0.##") + "mg " + AmountToMake.ToString("0.##") + "ml";
        }
        /// <summary>
        /// initializes the "PreSet" values - if you modify these do so very carefully - any JuiceFile that uses 
        /// a Preset that you delete or modify will no longer have access to the values.
        /// </summary>
        /// <param name="theOptions">options to add the pretty defaults to if none exist</param>
        public static void InitializePreSets(DefaultOptions theOptions)
        {
            // A null list is replaced with an empty one so the count check below can be made
            // safely.
            if (theOptions.PreSetValues == null)
            {
                theOptions.PreSetValues = new List<PreSets>();
            }
            // Defaults are added only to an empty list, so presets the user already has are never
            // duplicated or overwritten.
            if(theOptions.PreSetValues.Count > 0)
            {
                return;
            }
            // In each default, PG and VG add up to 1, and that is how the fractions are shown as
            // percentages in ToString.
            PreSets tShortFillPreset = new PreSets { NicLevel = 24, PGLevel = 1, VGLevel = 0, AmountToMake = 5 };
            PreSets tClassicRegularPreset = new PreSets { NicLevel = 24, PGLevel = 0.75m, VGLevel = 0.25m, AmountToMake = 5 };
            PreSets tBalancedPreset = new PreSets { NicLevel = 24, PGLevel = 0.50m, VGLevel = 0.50m, AmountToMake = 5 };
            PreSets tMoreVGRegularPreset = new PreSets { NicLevel = 24, PGLevel = 0.25m, VGLevel = 0.75m, AmountToMake = 5 };
            PreSets tCloudChasersPreset = new PreSets { NicLevel = 24, PGLevel = 0, VGLevel = 1, AmountToMake = 5 };
            theOptions.PreSetValues.Add(tShortFillPreset);
            theOptions.PreSetValues.Add(tClassicRegularPreset);
            theOptions.PreSetValues.Add(tBalancedPreset);
            theOptions.PreSetValues.Add(tMoreVGRegularPreset);
            theOptions.PreSetValues.Add(tCloudChasersPreset);
        }
    }
}
