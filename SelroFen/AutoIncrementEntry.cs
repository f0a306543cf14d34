/*
 * Describes one recipe field (nicotine, amount, PG, VG or flavor) for auto-incrementing, with a
 * 0-based value range, three increment settings and a list of decimal steps; ToString turns the
 * field into a display label.
 */
namespace SelroFen
{
    public class AutoIncrementEntry
    {
        public enum FieldNameTypes
        {
            TargetNicotine,
            AmountToMake,
            PGPercentage,
            VGPercentage,
            FlavorPercentage
        }
        public FieldNameTypes FieldName { get; set; }
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        /// <summary>
        /// All three increment settings start at -1 rather than 0.
        /// </summary>
        public decimal ControlIncrementValue { get; set; } = -1;
        public decimal MaxAutoIncrementValue { get; set; } = -1;
        public decimal MinAutoIncrementValue { get; set; } = -1;
        public SortableBindingList<decimal> IncrementValues;
        public AutoIncrementEntry()
        {
            // Gives the same result as the field constructor called with AmountToMake.
            FieldName = FieldNameTypes.AmountToMake;
            IncrementValues = new SortableBindingList<decimal>();
            MinValue = 0;
            MaxValue = 1000000;
        }

        public AutoIncrementEntry(FieldNameTypes fieldName)
        {
            FieldName = fieldName;
            IncrementValues = new SortableBindingList<decimal>();
            MinValue = 0;
            // Every field gets MinValue 0; AmountToMake caps at 1000000 and each other field,
            // nicotine included, at 100.
            if (FieldName == FieldNameTypes.AmountToMake)
            { MaxValue = 1000000; }
            else if (FieldName == FieldNameTypes.TargetNicotine)
            { MaxValue = 100; }
            else
            { MaxValue = 100; }
        }

        public override string ToString()
        {
            switch (FieldName)
            {
                case FieldNameTypes.AmountToMake: return "Amount to make";
                case FieldNameTypes.FlavorPercentage: return "Flavor %";
                case FieldNameTypes.PGPercentage: return "PG %";
                case FieldNameTypes.TargetNicotine: return "Target nicotine";
                case FieldNameTypes.VGPercentage: return "VG %";
                // Reached only for a value outside the five named members.
                default: return "";
            }
        }
    }
}
