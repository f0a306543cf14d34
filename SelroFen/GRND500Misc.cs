using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SelroFen
{
    /// <summary>
    /// The "Misc" element of a Juice Grinder 5 file (recipe name, rating out of 100, notes), as
    /// GRND300Misc and GRND400Misc are for the older versions.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GRND500Misc
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Notes { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string RecName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal Rating { get; set; }
    }
}
