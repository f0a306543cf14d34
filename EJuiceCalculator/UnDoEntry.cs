/*
 * Records one undoable change: its kind, the object it touched and the value that object held
 * before.
 */
namespace EJuiceCalculator
{
    public class UnDoEntry
    {
        public enum UndoTypes 
        { 
            NotSet,
            IngredientChanged,
            IngredientFlavorPercentage

        }

        public UnDoEntry.UndoTypes UnDoType { get; set; }
        public object ObjectAffected { get; set; }
        
        /// <summary>
        /// Kept as object, so reading it back requires a cast to its original type.
        /// </summary>
        public object PreviousValue { get; set; }

        public UnDoEntry(UnDoEntry.UndoTypes undoType, object objectAffected, object previousValue)
        {
            UnDoType = undoType;
            ObjectAffected = objectAffected;
            PreviousValue = previousValue;
        }


    }
}
