/*
 * Carries drag-and-drop state as an XML string: SerializeToString writes the ingredient and recipe
 * lists plus the move and right-button flags, and DeSerializeToObject rebuilds a record from such
 * a string.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace SelroFen
{
    public class DragDropEventRecord
    {
         /// <summary>
         /// XmlIgnore keeps both controls out of the string, so they are null after
         /// DeSerializeToObject.
         /// </summary>
         [XmlIgnore] public Control SourceControl;
         public List<Ingredient> SourceIngredients;
         public List<Recipe>     SourceRecipes;
         public bool             MoveOperation;
         public bool             RightMouseButton;
         [XmlIgnore] public Control DestControl;
        
        /// <summary>
        /// XmlSerializer requires this parameterless constructor.
        /// </summary>
        public DragDropEventRecord()
        {

        }
        public DragDropEventRecord(Control sourceControl)
        {
            SourceControl = sourceControl;
        }
        public string SerializeToString()
        {
            XmlSerializer mySerializer = new XmlSerializer(typeof(DragDropEventRecord));
            StringWriter sw = new StringWriter();
            mySerializer.Serialize(sw, this);
            string returnValue = sw.ToString();
            sw.Close();
            sw.Dispose();
            return returnValue;
        }

        public static DragDropEventRecord DeSerializeToObject(string theString)
        {
            XmlSerializer mySerializer = new XmlSerializer(typeof(DragDropEventRecord));
            TextReader tr = new StringReader(theString);
            return (DragDropEventRecord)mySerializer.Deserialize(tr);
        }
    }
}
