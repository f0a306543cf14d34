#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class GRND500Base {
    
    private decimal baseNicPctField;
    
    private bool baseNicPctFieldSpecified;
    
    private decimal baseNicPGField;
    
    private bool baseNicPGFieldSpecified;

    private decimal baseNicVGField;
    
    private bool baseNicVGFieldSpecified;
    
    private decimal targetNicMgField;
    
    private bool targetNicMgFieldSpecified;
    
    private decimal targetAmountField;
    
    private bool targetAmountFieldSpecified;
    
    private decimal targetPGAField;
    
    private bool targetPGAFieldSpecified;
    
    private decimal targetPctPGField;
    
    private bool targetPctPGFieldSpecified;
    
    private decimal targetPctVGField;
    
    private bool targetPctVGFieldSpecified;
    
    private string flav1NameField;
    
    private decimal flav1PctField;
    
    private bool flav1PctFieldSpecified;
    
    private string flav2NameField;
    
    private decimal flav2PctField;
    
    private bool flav2PctFieldSpecified;
    
    private string flav3NameField;
    
    private decimal flav3PctField;
    
    private bool flav3PctFieldSpecified;

    private string flav4NameField;
    
    private decimal flav4PctField;
    
    private bool flav4PctFieldSpecified;
    
    private string flav5NameField;
    
    private decimal flav5PctField;
    
    private bool flav5PctFieldSpecified;
    
    private string flav6NameField;
    
    private decimal flav6PctField;
    
    private bool flav6PctFieldSpecified;

    private string flav7NameField;
    
    private decimal flav7PctField;
    
    private bool flav7PctFieldSpecified;
    
    private string flav8NameField;
    
    private decimal flav8PctField;
    
    private bool flav8PctFieldSpecified;
    
    private string flav9NameField;
    
    private decimal flav9PctField;
    
    private bool flav9PctFieldSpecified;

    private string flav10NameField;
    
    private decimal flav10PctField;
    
    private bool flav10PctFieldSpecified;
    
    private string flav11NameField;
    
    private decimal flav11PctField;
    
    private bool flav11PctFieldSpecified;
    
    private string flav12NameField;
    
    private decimal flav12PctField;
    
    private bool flav12PctFieldSpecified;
    
    private string flav13NameField;
    
    private decimal flav13PctField;
    
    private bool flav13PctFieldSpecified;
    
    private string flav14NameField;
    
    private decimal flav14PctField;
    
    private bool flav14PctFieldSpecified;
    
    private string flav15NameField;
    
    private decimal flav15PctField;
    
    private bool flav15PctFieldSpecified;
    
    private string flav16NameField;
    
    private decimal flav16PctField;
    
    private bool flav16PctFieldSpecified;
    
    private string flav17NameField;
    
    private decimal flav17PctField;
    
    private bool flav17PctFieldSpecified;
    
    private string flav18NameField;
    
    private decimal flav18PctField;
    
    private bool flav18PctFieldSpecified;
    
    private string flav19NameField;
    
    private decimal flav19PctField;
    
    private bool flav19PctFieldSpecified;
    
    private string flav20NameField;
    
    private decimal flav20PctField;
    
    private bool flav20PctFieldSpecified;

    private string flav1CheckedField;
    
    private decimal flav1PGPctField;
    
    private bool flav1PGPctFieldSpecified;
    
    private decimal flav1VGPctField;
    
    private bool flav1VGPctFieldSpecified;
    
    private string flav2CheckedField;
    
    private decimal flav2PGPctField;
    
    private bool flav2PGPctFieldSpecified;
    
    private decimal flav2VGPctField;
    
    private bool flav2VGPctFieldSpecified;
    
    private string flav3CheckedField;
    
    private decimal flav3PGPctField;
    
    private bool flav3PGPctFieldSpecified;
    
    private decimal flav3VGPctField;
    
    private bool flav3VGPctFieldSpecified;

    private string flav4CheckedField;
    
    private decimal flav4PGPctField;
    
    private bool flav4PGPctFieldSpecified;
    
    private decimal flav4VGPctField;
    
    private bool flav4VGPctFieldSpecified;
    
    private string flav5CheckedField;
    
    private decimal flav5PGPctField;
    
    private bool flav5PGPctFieldSpecified;
    
    private decimal flav5VGPctField;
    
    private bool flav5VGPctFieldSpecified;

    private string flav6CheckedField;
    
    private decimal flav6PGPctField;
    
    private bool flav6PGPctFieldSpecified;
    
    private decimal flav6VGPctField;
    
    private bool flav6VGPctFieldSpecified;
    
    private string flav7CheckedField;
    
    private decimal flav7PGPctField;
    
    private bool flav7PGPctFieldSpecified;
    
    private decimal flav7VGPctField;
    
    private bool flav7VGPctFieldSpecified;

    private string flav8CheckedField;
    
    private decimal flav8PGPctField;
    
    private bool flav8PGPctFieldSpecified;
    
    private decimal flav8VGPctField;
    
    private bool flav8VGPctFieldSpecified;
    
    private string flav9CheckedField;
    
    private decimal flav9PGPctField;
    
    private bool flav9PGPctFieldSpecified;
    
    private decimal flav9VGPctField;
    
    private bool flav9VGPctFieldSpecified;

    private string flav10CheckedField;
    
    private decimal flav10PGPctField;
    
    private bool flav10PGPctFieldSpecified;
    
    private decimal flav10VGPctField;
    
    private bool flav10VGPctFieldSpecified;
    
    private string flav11CheckedField;
    
    private decimal flav11PGPctField;
    
    private bool flav11PGPctFieldSpecified;
    
    private decimal flav11VGPctField;
    
    private bool flav11VGPctFieldSpecified;
    
    private string flav12CheckedField;
    
    private decimal flav12PGPctField;
    
    private bool flav12PGPctFieldSpecified;
    
    private decimal flav12VGPctField;
    
    private bool flav12VGPctFieldSpecified;

    private string flav13CheckedField;
    
    private decimal flav13PGPctField;
    
    private bool flav13PGPctFieldSpecified;
    
    private decimal flav13VGPctField;
    
    private bool flav13VGPctFieldSpecified;

    private string flav14CheckedField;
    
    private decimal flav14PGPctField;
    
    private bool flav14PGPctFieldSpecified;
    
    private decimal flav14VGPctField;
    
    private bool flav14VGPctFieldSpecified;

    private string flav15CheckedField;
    
    private decimal flav15PGPctField;
    
    private bool flav15PGPctFieldSpecified;
    
    private decimal flav15VGPctField;
    
    private bool flav15VGPctFieldSpecified;
    
    private string flav16CheckedField;
    
    private decimal flav16PGPctField;
    
    private bool flav16PGPctFieldSpecified;
    
    private decimal flav16VGPctField;
    
    private bool flav16VGPctFieldSpecified;

    private string flav17CheckedField;
    
    private decimal flav17PGPctField;
    
    private bool flav17PGPctFieldSpecified;
    
    private decimal flav17VGPctField;
    
    private bool flav17VGPctFieldSpecified;

    private string flav18CheckedField;
    
    private decimal flav18PGPctField;
    
    private bool flav18PGPctFieldSpecified;
    
    private decimal flav18VGPctField;
    
    private bool flav18VGPctFieldSpecified;
    
    private string flav19CheckedField;
    
    private decimal flav19PGPctField;
    
    private bool flav19PGPctFieldSpecified;
    
    private decimal flav19VGPctField;
    
    private bool flav19VGPctFieldSpecified;
    
    private string flav20CheckedField;
    
    private decimal flav20PGPctField;
    
    private bool flav20PGPctFieldSpecified;
    
    private decimal flav20VGPctField;
    
    private bool flav20VGPctFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal BaseNicPct {
        get {
            return this.baseNicPctField;
        }
        set {
            this.baseNicPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BaseNicPctSpecified {
        get {
            return this.baseNicPctFieldSpecified;
        }
        set {
            this.baseNicPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal BaseNicPG {
        get {
            return this.baseNicPGField;
        }
        set {
            this.baseNicPGField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BaseNicPGSpecified {
        get {
            return this.baseNicPGFieldSpecified;
        }
        set {
            this.baseNicPGFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal BaseNicVG {
        get {
            return this.baseNicVGField;
        }
        set {
            this.baseNicVGField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BaseNicVGSpecified {
        get {
            return this.baseNicVGFieldSpecified;
        }
        set {
            this.baseNicVGFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal TargetNicMg {
        get {
            return this.targetNicMgField;
        }
        set {
            this.targetNicMgField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TargetNicMgSpecified {
        get {
            return this.targetNicMgFieldSpecified;
        }
        set {
            this.targetNicMgFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal TargetAmount {
        get {
            return this.targetAmountField;
        }
        set {
            this.targetAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TargetAmountSpecified {
        get {
            return this.targetAmountFieldSpecified;
        }
        set {
            this.targetAmountFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal TargetPGA {
        get {
            return this.targetPGAField;
        }
        set {
            this.targetPGAField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TargetPGASpecified {
        get {
            return this.targetPGAFieldSpecified;
        }
        set {
            this.targetPGAFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal TargetPctPG {
        get {
            return this.targetPctPGField;
        }
        set {
            this.targetPctPGField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TargetPctPGSpecified {
        get {
            return this.targetPctPGFieldSpecified;
        }
        set {
            this.targetPctPGFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal TargetPctVG {
        get {
            return this.targetPctVGField;
        }
        set {
            this.targetPctVGField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TargetPctVGSpecified {
        get {
            return this.targetPctVGFieldSpecified;
        }
        set {
            this.targetPctVGFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav1Name {
        get {
            return this.flav1NameField;
        }
        set {
            this.flav1NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav1Pct {
        get {
            return this.flav1PctField;
        }
        set {
            this.flav1PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav1PctSpecified {
        get {
            return this.flav1PctFieldSpecified;
        }
        set {
            this.flav1PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav2Name {
        get {
            return this.flav2NameField;
        }
        set {
            this.flav2NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav2Pct {
        get {
            return this.flav2PctField;
        }
        set {
            this.flav2PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav2PctSpecified {
        get {
            return this.flav2PctFieldSpecified;
        }
        set {
            this.flav2PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav3Name {
        get {
            return this.flav3NameField;
        }
        set {
            this.flav3NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav3Pct {
        get {
            return this.flav3PctField;
        }
        set {
            this.flav3PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav3PctSpecified {
        get {
            return this.flav3PctFieldSpecified;
        }
        set {
            this.flav3PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav4Name {
        get {
            return this.flav4NameField;
        }
        set {
            this.flav4NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav4Pct {
        get {
            return this.flav4PctField;
        }
        set {
            this.flav4PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav4PctSpecified {
        get {
            return this.flav4PctFieldSpecified;
        }
        set {
            this.flav4PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav5Name {
        get {
            return this.flav5NameField;
        }
        set {
            this.flav5NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav5Pct {
        get {
            return this.flav5PctField;
        }
        set {
            this.flav5PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav5PctSpecified {
        get {
            return this.flav5PctFieldSpecified;
        }
        set {
            this.flav5PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav6Name {
        get {
            return this.flav6NameField;
        }
        set {
            this.flav6NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav6Pct {
        get {
            return this.flav6PctField;
        }
        set {
            this.flav6PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav6PctSpecified {
        get {
            return this.flav6PctFieldSpecified;
        }
        set {
            this.flav6PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav7Name {
        get {
            return this.flav7NameField;
        }
        set {
            this.flav7NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav7Pct {
        get {
            return this.flav7PctField;
        }
        set {
            this.flav7PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav7PctSpecified {
        get {
            return this.flav7PctFieldSpecified;
        }
        set {
            this.flav7PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav8Name {
        get {
            return this.flav8NameField;
        }
        set {
            this.flav8NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav8Pct {
        get {
            return this.flav8PctField;
        }
        set {
            this.flav8PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav8PctSpecified {
        get {
            return this.flav8PctFieldSpecified;
        }
        set {
            this.flav8PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav9Name {
        get {
            return this.flav9NameField;
        }
        set {
            this.flav9NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav9Pct {
        get {
            return this.flav9PctField;
        }
        set {
            this.flav9PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav9PctSpecified {
        get {
            return this.flav9PctFieldSpecified;
        }
        set {
            this.flav9PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav10Name {
        get {
            return this.flav10NameField;
        }
        set {
            this.flav10NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav10Pct {
        get {
            return this.flav10PctField;
        }
        set {
            this.flav10PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav10PctSpecified {
        get {
            return this.flav10PctFieldSpecified;
        }
        set {
            this.flav10PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav11Name {
        get {
            return this.flav11NameField;
        }
        set {
            this.flav11NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav11Pct {
        get {
            return this.flav11PctField;
        }
        set {
            this.flav11PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav11PctSpecified {
        get {
            return this.flav11PctFieldSpecified;
        }
        set {
            this.flav11PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav12Name {
        get {
            return this.flav12NameField;
        }
        set {
            this.flav12NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav12Pct {
        get {
            return this.flav12PctField;
        }
        set {
            this.flav12PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav12PctSpecified {
        get {
            return this.flav12PctFieldSpecified;
        }
        set {
            this.flav12PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav13Name {
        get {
            return this.flav13NameField;
        }
        set {
            this.flav13NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav13Pct {
        get {
            return this.flav13PctField;
        }
        set {
            this.flav13PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav13PctSpecified {
        get {
            return this.flav13PctFieldSpecified;
        }
        set {
            this.flav13PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav14Name {
        get {
            return this.flav14NameField;
        }
        set {
            this.flav14NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav14Pct {
        get {
            return this.flav14PctField;
        }
        set {
            this.flav14PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav14PctSpecified {
        get {
            return this.flav14PctFieldSpecified;
        }
        set {
            this.flav14PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav15Name {
        get {
            return this.flav15NameField;
        }
        set {
            this.flav15NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav15Pct {
        get {
            return this.flav15PctField;
        }
        set {
            this.flav15PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav15PctSpecified {
        get {
            return this.flav15PctFieldSpecified;
        }
        set {
            this.flav15PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav16Name {
        get {
            return this.flav16NameField;
        }
        set {
            this.flav16NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav16Pct {
        get {
            return this.flav16PctField;
        }
        set {
            this.flav16PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav16PctSpecified {
        get {
            return this.flav16PctFieldSpecified;
        }
        set {
            this.flav16PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav17Name {
        get {
            return this.flav17NameField;
        }
        set {
            this.flav17NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav17Pct {
        get {
            return this.flav17PctField;
        }
        set {
            this.flav17PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav17PctSpecified {
        get {
            return this.flav17PctFieldSpecified;
        }
        set {
            this.flav17PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav18Name {
        get {
            return this.flav18NameField;
        }
        set {
            this.flav18NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav18Pct {
        get {
            return this.flav18PctField;
        }
        set {
            this.flav18PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav18PctSpecified {
        get {
            return this.flav18PctFieldSpecified;
        }
        set {
            this.flav18PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav19Name {
        get {
            return this.flav19NameField;
        }
        set {
            this.flav19NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav19Pct {
        get {
            return this.flav19PctField;
        }
        set {
            this.flav19PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav19PctSpecified {
        get {
            return this.flav19PctFieldSpecified;
        }
        set {
            this.flav19PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav20Name {
        get {
            return this.flav20NameField;
        }
        set {
            this.flav20NameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav20Pct {
        get {
            return this.flav20PctField;
        }
        set {
            this.flav20PctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav20PctSpecified {
        get {
            return this.flav20PctFieldSpecified;
        }
        set {
            this.flav20PctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav1Checked {
        get {
            return this.flav1CheckedField;
        }
        set {
            this.flav1CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav1PGPct {
        get {
            return this.flav1PGPctField;
        }
        set {
            this.flav1PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav1PGPctSpecified {
        get {
            return this.flav1PGPctFieldSpecified;
        }
        set {
            this.flav1PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav1VGPct {
        get {
            return this.flav1VGPctField;
        }
        set {
            this.flav1VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav1VGPctSpecified {
        get {
            return this.flav1VGPctFieldSpecified;
        }
        set {
            this.flav1VGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav2Checked {
        get {
            return this.flav2CheckedField;
        }
        set {
            this.flav2CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav2PGPct {
        get {
            return this.flav2PGPctField;
        }
        set {
            this.flav2PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav2PGPctSpecified {
        get {
            return this.flav2PGPctFieldSpecified;
        }
        set {
            this.flav2PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav2VGPct {
        get {
            return this.flav2VGPctField;
        }
        set {
            this.flav2VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav2VGPctSpecified {
        get {
            return this.flav2VGPctFieldSpecified;
        }
        set {
            this.flav2VGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav3Checked {
        get {
            return this.flav3CheckedField;
        }
        set {
            this.flav3CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav3PGPct {
        get {
            return this.flav3PGPctField;
        }
        set {
            this.flav3PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav3PGPctSpecified {
        get {
            return this.flav3PGPctFieldSpecified;
        }
        set {
            this.flav3PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav3VGPct {
        get {
            return this.flav3VGPctField;
        }
        set {
            this.flav3VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav3VGPctSpecified {
        get {
            return this.flav3VGPctFieldSpecified;
        }
        set {
            this.flav3VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav4Checked {
        get {
            return this.flav4CheckedField;
        }
        set {
            this.flav4CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav4PGPct {
        get {
            return this.flav4PGPctField;
        }
        set {
            this.flav4PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav4PGPctSpecified {
        get {
            return this.flav4PGPctFieldSpecified;
        }
        set {
            this.flav4PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav4VGPct {
        get {
            return this.flav4VGPctField;
        }
        set {
            this.flav4VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav4VGPctSpecified {
        get {
            return this.flav4VGPctFieldSpecified;
        }
        set {
            this.flav4VGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav5Checked {
        get {
            return this.flav5CheckedField;
        }
        set {
            this.flav5CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav5PGPct {
        get {
            return this.flav5PGPctField;
        }
        set {
            this.flav5PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav5PGPctSpecified {
        get {
            return this.flav5PGPctFieldSpecified;
        }
        set {
            this.flav5PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav5VGPct {
        get {
            return this.flav5VGPctField;
        }
        set {
            this.flav5VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav5VGPctSpecified {
        get {
            return this.flav5VGPctFieldSpecified;
        }
        set {
            this.flav5VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav6Checked {
        get {
            return this.flav6CheckedField;
        }
        set {
            this.flav6CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav6PGPct {
        get {
            return this.flav6PGPctField;
        }
        set {
            this.flav6PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav6PGPctSpecified {
        get {
            return this.flav6PGPctFieldSpecified;
        }
        set {
            this.flav6PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav6VGPct {
        get {
            return this.flav6VGPctField;
        }
        set {
            this.flav6VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav6VGPctSpecified {
        get {
            return this.flav6VGPctFieldSpecified;
        }
        set {
            this.flav6VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav7Checked {
        get {
            return this.flav7CheckedField;
        }
        set {
            this.flav7CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav7PGPct {
        get {
            return this.flav7PGPctField;
        }
        set {
            this.flav7PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav7PGPctSpecified {
        get {
            return this.flav7PGPctFieldSpecified;
        }
        set {
            this.flav7PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav7VGPct {
        get {
            return this.flav7VGPctField;
        }
        set {
            this.flav7VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav7VGPctSpecified {
        get {
            return this.flav7VGPctFieldSpecified;
        }
        set {
            this.flav7VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav8Checked {
        get {
            return this.flav8CheckedField;
        }
        set {
            this.flav8CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav8PGPct {
        get {
            return this.flav8PGPctField;
        }
        set {
            this.flav8PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav8PGPctSpecified {
        get {
            return this.flav8PGPctFieldSpecified;
        }
        set {
            this.flav8PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav8VGPct {
        get {
            return this.flav8VGPctField;
        }
        set {
            this.flav8VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav8VGPctSpecified {
        get {
            return this.flav8VGPctFieldSpecified;
        }
        set {
            this.flav8VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav9Checked {
        get {
            return this.flav9CheckedField;
        }
        set {
            this.flav9CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav9PGPct {
        get {
            return this.flav9PGPctField;
        }
        set {
            this.flav9PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav9PGPctSpecified {
        get {
            return this.flav9PGPctFieldSpecified;
        }
        set {
            this.flav9PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav9VGPct {
        get {
            return this.flav9VGPctField;
        }
        set {
            this.flav9VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav9VGPctSpecified {
        get {
            return this.flav9VGPctFieldSpecified;
        }
        set {
            this.flav9VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav10Checked {
        get {
            return this.flav10CheckedField;
        }
        set {
            this.flav10CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav10PGPct {
        get {
            return this.flav10PGPctField;
        }
        set {
            this.flav10PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav10PGPctSpecified {
        get {
            return this.flav10PGPctFieldSpecified;
        }
        set {
            this.flav10PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav10VGPct {
        get {
            return this.flav10VGPctField;
        }
        set {
            this.flav10VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav10VGPctSpecified {
        get {
            return this.flav10VGPctFieldSpecified;
        }
        set {
            this.flav10VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav11Checked {
        get {
            return this.flav11CheckedField;
        }
        set {
            this.flav11CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav11PGPct {
        get {
            return this.flav11PGPctField;
        }
        set {
            this.flav11PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav11PGPctSpecified {
        get {
            return this.flav11PGPctFieldSpecified;
        }
        set {
            this.flav11PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav11VGPct {
        get {
            return this.flav11VGPctField;
        }
        set {
            this.flav11VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav11VGPctSpecified {
        get {
            return this.flav11VGPctFieldSpecified;
        }
        set {
            this.flav11VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav12Checked {
        get {
            return this.flav12CheckedField;
        }
        set {
            this.flav12CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav12PGPct {
        get {
            return this.flav12PGPctField;
        }
        set {
            this.flav12PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav12PGPctSpecified {
        get {
            return this.flav12PGPctFieldSpecified;
        }
        set {
            this.flav12PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav12VGPct {
        get {
            return this.flav12VGPctField;
        }
        set {
            this.flav12VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav12VGPctSpecified {
        get {
            return this.flav12VGPctFieldSpecified;
        }
        set {
            this.flav12VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav13Checked {
        get {
            return this.flav13CheckedField;
        }
        set {
            this.flav13CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav13PGPct {
        get {
            return this.flav13PGPctField;
        }
        set {
            this.flav13PGPctField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav13PGPctSpecified {
        get {
            return this.flav13PGPctFieldSpecified;
        }
        set {
            this.flav13PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav13VGPct {
        get {
            return this.flav13VGPctField;
        }
        set {
            this.flav13VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav13VGPctSpecified {
        get {
            return this.flav13VGPctFieldSpecified;
        }
        set {
            this.flav13VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav14Checked {
        get {
            return this.flav14CheckedField;
        }
        set {
            this.flav14CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav14PGPct {
        get {
            return this.flav14PGPctField;
        }
        set {
            this.flav14PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav14PGPctSpecified {
        get {
            return this.flav14PGPctFieldSpecified;
        }
        set {
            this.flav14PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav14VGPct {
        get {
            return this.flav14VGPctField;
        }
        set {
            this.flav14VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav14VGPctSpecified {
        get {
            return this.flav14VGPctFieldSpecified;
        }
        set {
            this.flav14VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav15Checked {
        get {
            return this.flav15CheckedField;
        }
        set {
            this.flav15CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav15PGPct {
        get {
            return this.flav15PGPctField;
        }
        set {
            this.flav15PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav15PGPctSpecified {
        get {
            return this.flav15PGPctFieldSpecified;
        }
        set {
            this.flav15PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav15VGPct {
        get {
            return this.flav15VGPctField;
        }
        set {
            this.flav15VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav15VGPctSpecified {
        get {
            return this.flav15VGPctFieldSpecified;
        }
        set {
            this.flav15VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav16Checked {
        get {
            return this.flav16CheckedField;
        }
        set {
            this.flav16CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav16PGPct {
        get {
            return this.flav16PGPctField;
        }
        set {
            this.flav16PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav16PGPctSpecified {
        get {
            return this.flav16PGPctFieldSpecified;
        }
        set {
            this.flav16PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav16VGPct {
        get {
            return this.flav16VGPctField;
        }
        set {
            this.flav16VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav16VGPctSpecified {
        get {
            return this.flav16VGPctFieldSpecified;
        }
        set {
            this.flav16VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav17Checked {
        get {
            return this.flav17CheckedField;
        }
        set {
            this.flav17CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav17PGPct {
        get {
            return this.flav17PGPctField;
        }
        set {
            this.flav17PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav17PGPctSpecified {
        get {
            return this.flav17PGPctFieldSpecified;
        }
        set {
            this.flav17PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav17VGPct {
        get {
            return this.flav17VGPctField;
        }
        set {
            this.flav17VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav17VGPctSpecified {
        get {
            return this.flav17VGPctFieldSpecified;
        }
        set {
            this.flav17VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav18Checked {
        get {
            return this.flav18CheckedField;
        }
        set {
            this.flav18CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav18PGPct {
        get {
            return this.flav18PGPctField;
        }
        set {
            this.flav18PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav18PGPctSpecified {
        get {
            return this.flav18PGPctFieldSpecified;
        }
        set {
            this.flav18PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav18VGPct {
        get {
            return this.flav18VGPctField;
        }
        set {
            this.flav18VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav18VGPctSpecified {
        get {
            return this.flav18VGPctFieldSpecified;
        }
        set {
            this.flav18VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav19Checked {
        get {
            return this.flav19CheckedField;
        }
        set {
            this.flav19CheckedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav19PGPct {
        get {
            return this.flav19PGPctField;
        }
        set {
            this.flav19PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav19PGPctSpecified {
        get {
            return this.flav19PGPctFieldSpecified;
        }
        set {
            this.flav19PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav19VGPct {
        get {
            return this.flav19VGPctField;
        }
        set {
            this.flav19VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav19VGPctSpecified {
        get {
            return this.flav19VGPctFieldSpecified;
        }
        set {
            this.flav19VGPctFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Flav20Checked {
        get {
            return this.flav20CheckedField;
        }
        set {
            this.flav20CheckedField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav20PGPct {
        get {
            return this.flav20PGPctField;
        }
        set {
            this.flav20PGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav20PGPctSpecified {
        get {
            return this.flav20PGPctFieldSpecified;
        }
        set {
            this.flav20PGPctFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public decimal Flav20VGPct {
        get {
            return this.flav20VGPctField;
        }
        set {
            this.flav20VGPctField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Flav20VGPctSpecified {
        get {
            return this.flav20VGPctFieldSpecified;
        }
        set {
            this.flav20VGPctFieldSpecified = value;
        }
    }
}

#pragma warning restore 1591
