/*
 * Holds one ingredient's levels and volume, and combines a set of ingredients into a
 * volume-weighted mix written into a caller-supplied totals object. The five-argument constructor
 * stores PGLevel and VGLevel as fractions, and CalculateTotals weights each level by Volume.
 */
using System.Collections.Generic;

namespace SimpleCalculators
{
    public class IngInfo
    {
        public decimal NicLevel { get; set; }

        public decimal PGLevel { get; set; }

        public decimal VGLevel { get; set; }

        public decimal Volume { get; set; }

        public string Name { get; set; }

        public IngInfo()
        {
            NicLevel = 0;
            PGLevel = 0;
            VGLevel = 0;
            Volume = 0;
        }

        public IngInfo(string name, decimal nicLevel, decimal pgLevel, decimal vgLevel, decimal volume)
        {
            Name = name;
            NicLevel = nicLevel;
            // Percentages become fractions, so 70 is stored as 0.7; NicLevel is stored unscaled.
            PGLevel = pgLevel / 100;
            VGLevel = vgLevel / 100;
            Volume = volume;
        }

        public static void CalculateTotals(IngInfo totals, IEnumerable<IngInfo> allIng)
        {
            decimal totalConc = 0;
            decimal totalPG = 0;
            decimal totalVG = 0;
            decimal totalVolume = 0;
            foreach (var ing in allIng)
            {
                totalVolume += ing.Volume;
                // Level-times-volume sums divided by total volume below give volume-weighted
                // means.
                totalConc += ing.NicLevel * ing.Volume;
                totalPG += ing.PGLevel * ing.Volume;
                totalVG += ing.VGLevel * ing.Volume;
            }

            // With zero total volume, totals keeps its previous values rather than dividing by
            // zero.
            if (totalVolume != 0)
            {
                totals.Volume = totalVolume;
                totals.NicLevel = totalConc / totalVolume;

                if (totalPG + totalVG != 0)
                {
                    // Normalised so the two sum to 1: weighted sums 3 and 1 give 0.75 and 0.25.
                    totals.PGLevel = totalPG / (totalPG + totalVG);
                    totals.VGLevel = totalVG / (totalPG + totalVG);
                }
            }
        }
    }
}
