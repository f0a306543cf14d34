namespace GenerateRecords {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GRND300Results {
        
        private decimal rNicMlField;
        
        private decimal rNicDropsField;
        
        private decimal rNicPctField;
        
        private decimal rPGMlField;
        
        private decimal rPGDropsField;
        
        private decimal rPGPctField;
        
        private decimal rVGMlField;
        
        private decimal rVGDropsField;
        
        private decimal rVGPctField;
        
        private decimal rPGAmlField;
        
        private decimal rPGADropsField;
        
        private decimal rPGAPctField;
        
        private decimal rFlav1mlField;
        
        private decimal rFlav1DropsField;
        
        private decimal rFlav1PctField;
        
        private decimal rFlav2MlField;
        
        private decimal rFlav2DropsField;
        
        private decimal rFlav2PctField;
        
        private decimal rFlav3MlField;
        
        private decimal rFlav3DropsField;
        
        private decimal rFlav3PctField;
        
        private decimal rFlav4MlField;
        
        private decimal rFlav4DropsField;
        
        private decimal rFlav4PctField;
        
        private decimal rFlav5MlField;
        
        private decimal rFlav5DropsField;
        
        private decimal rFlav5PctField;
        
        private decimal rFlav6MlField;
        
        private decimal rFlav6DropsField;
        
        private decimal rFlav6PctField;
        
        private decimal rFlav7MlField;
        
        private decimal rFlav7DropsField;
        
        private decimal rFlav7PctField;
        
        private decimal rFlav8MlField;
        
        private decimal rFlav8DropsField;
        
        private decimal rFlav8PctField;
        
        private decimal rFlav9MlField;
        
        private decimal rFlav9DropsField;
        
        private decimal rFlav9PctField;
        
        private decimal rFlav10MlField;
        
        private decimal rFlav10DropsField;
        
        private decimal rFlav10PctField;
        
        private decimal rNicGField;
        
        private decimal rPGAGField;
        
        private decimal rPGGField;
        
        private decimal rVGGField;
        
        private decimal rFlav1GField;
        
        private decimal rFlav2GField;
        
        private decimal rFlav3GField;
        
        private decimal rFlav4GField;
        
        private decimal rFlav5GField;
        
        private decimal rFlav6GField;
        
        private decimal rFlav7GField;
        
        private decimal rFlav8GField;
        
        private decimal rFlav9GField;
        
        private decimal rFlav10GField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rNicMl {
            get {
                return this.rNicMlField;
            }
            set {
                this.rNicMlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rNicDrops {
            get {
                return this.rNicDropsField;
            }
            set {
                this.rNicDropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rNicPct {
            get {
                return this.rNicPctField;
            }
            set {
                this.rNicPctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rPGMl {
            get {
                return this.rPGMlField;
            }
            set {
                this.rPGMlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rPGDrops {
            get {
                return this.rPGDropsField;
            }
            set {
                this.rPGDropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rPGPct {
            get {
                return this.rPGPctField;
            }
            set {
                this.rPGPctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rVGMl {
            get {
                return this.rVGMlField;
            }
            set {
                this.rVGMlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rVGDrops {
            get {
                return this.rVGDropsField;
            }
            set {
                this.rVGDropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rVGPct {
            get {
                return this.rVGPctField;
            }
            set {
                this.rVGPctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rPGAml {
            get {
                return this.rPGAmlField;
            }
            set {
                this.rPGAmlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rPGADrops {
            get {
                return this.rPGADropsField;
            }
            set {
                this.rPGADropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rPGAPct {
            get {
                return this.rPGAPctField;
            }
            set {
                this.rPGAPctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav1ml {
            get {
                return this.rFlav1mlField;
            }
            set {
                this.rFlav1mlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav1Drops {
            get {
                return this.rFlav1DropsField;
            }
            set {
                this.rFlav1DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav1Pct {
            get {
                return this.rFlav1PctField;
            }
            set {
                this.rFlav1PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav2Ml {
            get {
                return this.rFlav2MlField;
            }
            set {
                this.rFlav2MlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav2Drops {
            get {
                return this.rFlav2DropsField;
            }
            set {
                this.rFlav2DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav2Pct {
            get {
                return this.rFlav2PctField;
            }
            set {
                this.rFlav2PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav3Ml {
            get {
                return this.rFlav3MlField;
            }
            set {
                this.rFlav3MlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav3Drops {
            get {
                return this.rFlav3DropsField;
            }
            set {
                this.rFlav3DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav3Pct {
            get {
                return this.rFlav3PctField;
            }
            set {
                this.rFlav3PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav4Ml {
            get {
                return this.rFlav4MlField;
            }
            set {
                this.rFlav4MlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav4Drops {
            get {
                return this.rFlav4DropsField;
            }
            set {
                this.rFlav4DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav4Pct {
            get {
                return this.rFlav4PctField;
            }
            set {
                this.rFlav4PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav5Ml {
            get {
                return this.rFlav5MlField;
            }
            set {
                this.rFlav5MlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav5Drops {
            get {
                return this.rFlav5DropsField;
            }
            set {
                this.rFlav5DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav5Pct {
            get {
                return this.rFlav5PctField;
            }
            set {
                this.rFlav5PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav6Ml {
            get {
                return this.rFlav6MlField;
            }
            set {
                this.rFlav6MlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav6Drops {
            get {
                return this.rFlav6DropsField;
            }
            set {
                this.rFlav6DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav6Pct {
            get {
                return this.rFlav6PctField;
            }
            set {
                this.rFlav6PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav7Ml {
            get {
                return this.rFlav7MlField;
            }
            set {
                this.rFlav7MlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav7Drops {
            get {
                return this.rFlav7DropsField;
            }
            set {
                this.rFlav7DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav7Pct {
            get {
                return this.rFlav7PctField;
            }
            set {
                this.rFlav7PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav8Ml {
            get {
                return this.rFlav8MlField;
            }
            set {
                this.rFlav8MlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav8Drops {
            get {
                return this.rFlav8DropsField;
            }
            set {
                this.rFlav8DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav8Pct {
            get {
                return this.rFlav8PctField;
            }
            set {
                this.rFlav8PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav9Ml {
            get {
                return this.rFlav9MlField;
            }
            set {
                this.rFlav9MlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav9Drops {
            get {
                return this.rFlav9DropsField;
            }
            set {
                this.rFlav9DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav9Pct {
            get {
                return this.rFlav9PctField;
            }
            set {
                this.rFlav9PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav10Ml {
            get {
                return this.rFlav10MlField;
            }
            set {
                this.rFlav10MlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav10Drops {
            get {
                return this.rFlav10DropsField;
            }
            set {
                this.rFlav10DropsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav10Pct {
            get {
                return this.rFlav10PctField;
            }
            set {
                this.rFlav10PctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rNicG {
            get {
                return this.rNicGField;
            }
            set {
                this.rNicGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rPGAG {
            get {
                return this.rPGAGField;
            }
            set {
                this.rPGAGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rPGG {
            get {
                return this.rPGGField;
            }
            set {
                this.rPGGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rVGG {
            get {
                return this.rVGGField;
            }
            set {
                this.rVGGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav1G {
            get {
                return this.rFlav1GField;
            }
            set {
                this.rFlav1GField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav2G {
            get {
                return this.rFlav2GField;
            }
            set {
                this.rFlav2GField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav3G {
            get {
                return this.rFlav3GField;
            }
            set {
                this.rFlav3GField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav4G {
            get {
                return this.rFlav4GField;
            }
            set {
                this.rFlav4GField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav5G {
            get {
                return this.rFlav5GField;
            }
            set {
                this.rFlav5GField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav6G {
            get {
                return this.rFlav6GField;
            }
            set {
                this.rFlav6GField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav7G {
            get {
                return this.rFlav7GField;
            }
            set {
                this.rFlav7GField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav8G {
            get {
                return this.rFlav8GField;
            }
            set {
                this.rFlav8GField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav9G {
            get {
                return this.rFlav9GField;
            }
            set {
                this.rFlav9GField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rFlav10G {
            get {
                return this.rFlav10GField;
            }
            set {
                this.rFlav10GField = value;
            }
        }
    }
}
