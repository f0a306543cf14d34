#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

#endregion Namings

namespace SelroFen
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GRND500Results 
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rNicMl { get; set; }
        [XmlIgnore]
        public bool rNicMlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rNicDrops { get; set; }
        [XmlIgnore]
        public bool rNicDropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rNicPct { get; set; }
        [XmlIgnore]
        public bool rNicPctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rPGMl { get; set; }
        [XmlIgnore]
        public bool rPGMlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rPGDrops { get; set; }
        [XmlIgnore]
        public bool rPGDropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rPGPct { get; set; }
        [XmlIgnore]
        public bool rPGPctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rVGMl { get; set; }
        [XmlIgnore]
        public bool rVGMlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rVGDrops { get; set; }
        [XmlIgnore]
        public bool rVGDropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rVGPct { get; set; }
        [XmlIgnore]
        public bool rVGPctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rPGAml { get; set; }
        [XmlIgnore]
        public bool rPGAmlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rPGADrops { get; set; }
        [XmlIgnore]
        public bool rPGADropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rPGAPct { get; set; }
        [XmlIgnore]
        public bool rPGAPctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav1ml { get; set; }
        [XmlIgnore]
        public bool rFlav1mlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav1Drops { get; set; }
        [XmlIgnore]
        public bool rFlav1DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav1Pct { get; set; }
        [XmlIgnore]
        public bool rFlav1PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav2Ml { get; set; }
        [XmlIgnore]
        public bool rFlav2MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav2Drops { get; set; }
        [XmlIgnore]
        public bool rFlav2DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav2Pct { get; set; }
        [XmlIgnore]
        public bool rFlav2PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav3Ml { get; set; }
        [XmlIgnore]
        public bool rFlav3MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav3Drops { get; set; }
        [XmlIgnore]
        public bool rFlav3DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav3Pct { get; set; }
        [XmlIgnore]
        public bool rFlav3PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav4Ml { get; set; }
        [XmlIgnore]
        public bool rFlav4MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav4Drops { get; set; }
        [XmlIgnore]
        public bool rFlav4DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav4Pct { get; set; }
        [XmlIgnore]
        public bool rFlav4PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav5Ml { get; set; }
        [XmlIgnore]
        public bool rFlav5MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav5Drops { get; set; }
        [XmlIgnore]
        public bool rFlav5DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav5Pct { get; set; }
        [XmlIgnore]
        public bool rFlav5PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav6Ml { get; set; }
        [XmlIgnore]
        public bool rFlav6MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav6Drops { get; set; }
        [XmlIgnore]
        public bool rFlav6DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav6Pct { get; set; }
        [XmlIgnore]
        public bool rFlav6PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav7Ml { get; set; }
        [XmlIgnore]
        public bool rFlav7MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav7Drops { get; set; }
        [XmlIgnore]
        public bool rFlav7DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav7Pct { get; set; }
        [XmlIgnore]
        public bool rFlav7PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav8Ml { get; set; }
        [XmlIgnore]
        public bool rFlav8MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav8Drops { get; set; }
        [XmlIgnore]
        public bool rFlav8DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav8Pct { get; set; }
        [XmlIgnore]
        public bool rFlav8PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav9Ml { get; set; }
        [XmlIgnore]
        public bool rFlav9MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav9Drops { get; set; }
        [XmlIgnore]
        public bool rFlav9DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav9Pct { get; set; }
        [XmlIgnore]
        public bool rFlav9PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav10Ml { get; set; }
        [XmlIgnore]
        public bool rFlav10MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav10Drops { get; set; }
        [XmlIgnore]
        public bool rFlav10DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav10Pct { get; set; }
        [XmlIgnore]
        public bool rFlav10PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav11ml { get; set; }
        [XmlIgnore]
        public bool rFlav11mlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav11Drops { get; set; }
        [XmlIgnore]
        public bool rFlav11DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav11Pct { get; set; }
        [XmlIgnore]
        public bool rFlav11PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav12Ml { get; set; }
        [XmlIgnore]
        public bool rFlav12MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav12Drops { get; set; }
        [XmlIgnore]
        public bool rFlav12DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav12Pct { get; set; }
        [XmlIgnore]
        public bool rFlav12PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav13Ml { get; set; }
        [XmlIgnore]
        public bool rFlav13MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav13Drops { get; set; }
        [XmlIgnore]
        public bool rFlav13DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav13Pct { get; set; }
        [XmlIgnore]
        public bool rFlav13PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav14Ml { get; set; }
        [XmlIgnore]
        public bool rFlav14MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav14Drops { get; set; }
        [XmlIgnore]
        public bool rFlav14DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav14Pct { get; set; }
        [XmlIgnore]
        public bool rFlav14PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav15Ml { get; set; }
        [XmlIgnore]
        public bool rFlav15MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav15Drops { get; set; }
        [XmlIgnore]
        public bool rFlav15DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav15Pct { get; set; }
        [XmlIgnore]
        public bool rFlav15PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav16Ml { get; set; }
        [XmlIgnore]
        public bool rFlav16MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav16Drops { get; set; }
        [XmlIgnore]
        public bool rFlav16DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav16Pct { get; set; }
        [XmlIgnore]
        public bool rFlav16PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav17Ml { get; set; }
        [XmlIgnore]
        public bool rFlav17MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav17Drops { get; set; }
        [XmlIgnore]
        public bool rFlav17DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav17Pct { get; set; }
        [XmlIgnore]
        public bool rFlav17PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav18Ml { get; set; }
        [XmlIgnore]
        public bool rFlav18MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav18Drops { get; set; }
        [XmlIgnore]
        public bool rFlav18DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav18Pct { get; set; }
        [XmlIgnore]
        public bool rFlav18PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav19Ml { get; set; }
        [XmlIgnore]
        public bool rFlav19MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav19Drops { get; set; }
        [XmlIgnore]
        public bool rFlav19DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav19Pct { get; set; }
        [XmlIgnore]
        public bool rFlav19PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav20Ml { get; set; }
        [XmlIgnore]
        public bool rFlav20MlSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav20Drops { get; set; }
        [XmlIgnore]
        public bool rFlav20DropsSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav20Pct { get; set; }
        [XmlIgnore]
        public bool rFlav20PctSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rNicG { get; set; }
        [XmlIgnore]
        public bool rNicGSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rPGAG { get; set; }
        [XmlIgnore]
        public bool rPGAGSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rPGG { get; set; }
        [XmlIgnore]
        public bool rPGGSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rVGG { get; set; }
        [XmlIgnore]
        public bool rVGGSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav1G { get; set; }
        [XmlIgnore]
        public bool rFlav1GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav2G { get; set; }
        [XmlIgnore]
        public bool rFlav2GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav3G { get; set; }
        [XmlIgnore]
        public bool rFlav3GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav4G { get; set; }
        [XmlIgnore]
        public bool rFlav4GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav5G { get; set; }
        [XmlIgnore]
        public bool rFlav5GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav6G { get; set; }
        [XmlIgnore]
        public bool rFlav6GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav7G { get; set; }
        [XmlIgnore]
        public bool rFlav7GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav8G { get; set; }
        [XmlIgnore]
        public bool rFlav8GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav9G { get; set; }
        [XmlIgnore]
        public bool rFlav9GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav10G { get; set; }
        [XmlIgnore]
        public bool rFlav10GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav11G { get; set; }
        [XmlIgnore]
        public bool rFlav11GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav12G { get; set; }
        [XmlIgnore]
        public bool rFlav12GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav13G { get; set; }
        [XmlIgnore]
        public bool rFlav13GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav14G { get; set; }
        [XmlIgnore]
        public bool rFlav14GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav15G { get; set; }
        [XmlIgnore]
        public bool rFlav15GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav16G { get; set; }
        [XmlIgnore]
        public bool rFlav16GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav17G { get; set; }
        [XmlIgnore]
        public bool rFlav17GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav18G { get; set; }
        [XmlIgnore]
        public bool rFlav18GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav19G { get; set; }
        [XmlIgnore]
        public bool rFlav19GSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal rFlav20G { get; set; }
        [XmlIgnore]
        public bool rFlav20GSpecified { get; set; }
    }
}
