using System;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Xml.Serialization;
using System.ComponentModel;

namespace SelroFen.Reports
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class GRND400Base
    {

        private decimal baseNicPctField;

        private decimal baseNicPGField;

        private decimal baseNicVGField;

        private decimal targetNicMgField;

        private decimal targetAmountField;

        private decimal targetPGAField;

        private decimal targetPctPGField;

        private decimal targetPctVGField;

        private string flav1NameField;

        private decimal flav1PctField;

        private string flav2NameField;

        private decimal flav2PctField;

        private string flav3NameField;

        private decimal flav3PctField;

        private string flav4NameField;

        private decimal flav4PctField;

        private string flav5NameField;

        private decimal flav5PctField;

        private string flav6NameField;

        private decimal flav6PctField;

        private string flav7NameField;

        private decimal flav7PctField;

        private string flav8NameField;

        private decimal flav8PctField;

        private string flav9NameField;

        private decimal flav9PctField;

        private string flav10NameField;

        private decimal flav10PctField;

        private string flav1CheckedField;

        private decimal flav1PGPctField;

        private decimal flav1VGPctField;

        private string flav2CheckedField;

        private decimal flav2PGPctField;

        private decimal flav2VGPctField;

        private string flav3CheckedField;

        private decimal flav3PGPctField;

        private decimal flav3VGPctField;

        private string flav4CheckedField;

        private decimal flav4PGPctField;

        private decimal flav4VGPctField;

        private string flav5CheckedField;

        private decimal flav5PGPctField;

        private decimal flav5VGPctField;

        private string flav6CheckedField;

        private decimal flav6PGPctField;

        private decimal flav6VGPctField;

        private string flav7CheckedField;

        private decimal flav7PGPctField;

        private decimal flav7VGPctField;

        private string flav8CheckedField;

        private decimal flav8PGPctField;

        private decimal flav8VGPctField;

        private string flav9CheckedField;

        private decimal flav9PGPctField;

        private decimal flav9VGPctField;

        private string flav10CheckedField;

        private decimal flav10PGPctField;

        private decimal flav10VGPctField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BaseNicPct
        {
            get
            {
                return this.baseNicPctField;
            }
            set
            {
                this.baseNicPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BaseNicPG
        {
            get
            {
                return this.baseNicPGField;
            }
            set
            {
                this.baseNicPGField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BaseNicVG
        {
            get
            {
                return this.baseNicVGField;
            }
            set
            {
                this.baseNicVGField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TargetNicMg
        {
            get
            {
                return this.targetNicMgField;
            }
            set
            {
                this.targetNicMgField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TargetAmount
        {
            get
            {
                return this.targetAmountField;
            }
            set
            {
                this.targetAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TargetPGA
        {
            get
            {
                return this.targetPGAField;
            }
            set
            {
                this.targetPGAField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TargetPctPG
        {
            get
            {
                return this.targetPctPGField;
            }
            set
            {
                this.targetPctPGField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TargetPctVG
        {
            get
            {
                return this.targetPctVGField;
            }
            set
            {
                this.targetPctVGField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav1Name
        {
            get
            {
                return this.flav1NameField;
            }
            set
            {
                this.flav1NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav1Pct
        {
            get
            {
                return this.flav1PctField;
            }
            set
            {
                this.flav1PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav2Name
        {
            get
            {
                return this.flav2NameField;
            }
            set
            {
                this.flav2NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav2Pct
        {
            get
            {
                return this.flav2PctField;
            }
            set
            {
                this.flav2PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav3Name
        {
            get
            {
                return this.flav3NameField;
            }
            set
            {
                this.flav3NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav3Pct
        {
            get
            {
                return this.flav3PctField;
            }
            set
            {
                this.flav3PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav4Name
        {
            get
            {
                return this.flav4NameField;
            }
            set
            {
                this.flav4NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav4Pct
        {
            get
            {
                return this.flav4PctField;
            }
            set
            {
                this.flav4PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav5Name
        {
            get
            {
                return this.flav5NameField;
            }
            set
            {
                this.flav5NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav5Pct
        {
            get
            {
                return this.flav5PctField;
            }
            set
            {
                this.flav5PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav6Name
        {
            get
            {
                return this.flav6NameField;
            }
            set
            {
                this.flav6NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav6Pct
        {
            get
            {
                return this.flav6PctField;
            }
            set
            {
                this.flav6PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav7Name
        {
            get
            {
                return this.flav7NameField;
            }
            set
            {
                this.flav7NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav7Pct
        {
            get
            {
                return this.flav7PctField;
            }
            set
            {
                this.flav7PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav8Name
        {
            get
            {
                return this.flav8NameField;
            }
            set
            {
                this.flav8NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav8Pct
        {
            get
            {
                return this.flav8PctField;
            }
            set
            {
                this.flav8PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav9Name
        {
            get
            {
                return this.flav9NameField;
            }
            set
            {
                this.flav9NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav9Pct
        {
            get
            {
                return this.flav9PctField;
            }
            set
            {
                this.flav9PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav10Name
        {
            get
            {
                return this.flav10NameField;
            }
            set
            {
                this.flav10NameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav10Pct
        {
            get
            {
                return this.flav10PctField;
            }
            set
            {
                this.flav10PctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav1Checked
        {
            get
            {
                return this.flav1CheckedField;
            }
            set
            {
                this.flav1CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav1PGPct
        {
            get
            {
                return this.flav1PGPctField;
            }
            set
            {
                this.flav1PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav1VGPct
        {
            get
            {
                return this.flav1VGPctField;
            }
            set
            {
                this.flav1VGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav2Checked
        {
            get
            {
                return this.flav2CheckedField;
            }
            set
            {
                this.flav2CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav2PGPct
        {
            get
            {
                return this.flav2PGPctField;
            }
            set
            {
                this.flav2PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav2VGPct
        {
            get
            {
                return this.flav2VGPctField;
            }
            set
            {
                this.flav2VGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav3Checked
        {
            get
            {
                return this.flav3CheckedField;
            }
            set
            {
                this.flav3CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav3PGPct
        {
            get
            {
                return this.flav3PGPctField;
            }
            set
            {
                this.flav3PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav3VGPct
        {
            get
            {
                return this.flav3VGPctField;
            }
            set
            {
                this.flav3VGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav4Checked
        {
            get
            {
                return this.flav4CheckedField;
            }
            set
            {
                this.flav4CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav4PGPct
        {
            get
            {
                return this.flav4PGPctField;
            }
            set
            {
                this.flav4PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav4VGPct
        {
            get
            {
                return this.flav4VGPctField;
            }
            set
            {
                this.flav4VGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav5Checked
        {
            get
            {
                return this.flav5CheckedField;
            }
            set
            {
                this.flav5CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav5PGPct
        {
            get
            {
                return this.flav5PGPctField;
            }
            set
            {
                this.flav5PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav5VGPct
        {
            get
            {
                return this.flav5VGPctField;
            }
            set
            {
                this.flav5VGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav6Checked
        {
            get
            {
                return this.flav6CheckedField;
            }
            set
            {
                this.flav6CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav6PGPct
        {
            get
            {
                return this.flav6PGPctField;
            }
            set
            {
                this.flav6PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav6VGPct
        {
            get
            {
                return this.flav6VGPctField;
            }
            set
            {
                this.flav6VGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav7Checked
        {
            get
            {
                return this.flav7CheckedField;
            }
            set
            {
                this.flav7CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav7PGPct
        {
            get
            {
                return this.flav7PGPctField;
            }
            set
            {
                this.flav7PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav7VGPct
        {
            get
            {
                return this.flav7VGPctField;
            }
            set
            {
                this.flav7VGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav8Checked
        {
            get
            {
                return this.flav8CheckedField;
            }
            set
            {
                this.flav8CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav8PGPct
        {
            get
            {
                return this.flav8PGPctField;
            }
            set
            {
                this.flav8PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav8VGPct
        {
            get
            {
                return this.flav8VGPctField;
            }
            set
            {
                this.flav8VGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav9Checked
        {
            get
            {
                return this.flav9CheckedField;
            }
            set
            {
                this.flav9CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav9PGPct
        {
            get
            {
                return this.flav9PGPctField;
            }
            set
            {
                this.flav9PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav9VGPct
        {
            get
            {
                return this.flav9VGPctField;
            }
            set
            {
                this.flav9VGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Flav10Checked
        {
            get
            {
                return this.flav10CheckedField;
            }
            set
            {
                this.flav10CheckedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav10PGPct
        {
            get
            {
                return this.flav10PGPctField;
            }
            set
            {
                this.flav10PGPctField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Flav10VGPct
        {
            get
            {
                return this.flav10VGPctField;
            }
            set
            {
                this.flav10VGPctField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class GRND400Misc
    {

        private string notesField;

        private string recNameField;

        private decimal ratingField;

        private string recDateField;

        private string createdByField;

        private string editedByField;

        private string recUpdatedField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RecName
        {
            get
            {
                return this.recNameField;
            }
            set
            {
                this.recNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Rating
        {
            get
            {
                return this.ratingField;
            }
            set
            {
                this.ratingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RecDate
        {
            get
            {
                return this.recDateField;
            }
            set
            {
                this.recDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CreatedBy
        {
            get
            {
                return this.createdByField;
            }
            set
            {
                this.createdByField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EditedBy
        {
            get
            {
                return this.editedByField;
            }
            set
            {
                this.editedByField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RecUpdated
        {
            get
            {
                return this.recUpdatedField;
            }
            set
            {
                this.recUpdatedField = value;
            }
        }

    }
}
