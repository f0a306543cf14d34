/*
 * Subclasses WordXMLDocument without adding members; its constructor only calls the parameterless
 * base constructor.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;

namespace OpenXMLHelper
{
    public class WordDocumentItem : WordXMLDocument
    {
        public WordDocumentItem()
            : base()
        {

        }
    }

}
