using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using SelroFen;
using GenerateRecords;

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class GRND300
{
    private object[] itemsField;
    private GRND300Base GBase;
    private GRND300Misc GMisc;
    private GRND300Results GResults;
    public static string ErrorMessage;

    [System.Xml.Serialization.XmlElementAttribute("Base", typeof(GRND300Base), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("Misc", typeof(GRND300Misc), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlElementAttribute("Results", typeof(GRND300Results), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public object[] Items
    {
        get
        {
            return this.itemsField;
        }
        set
        {
            this.itemsField = value;
        }
    }


    public static GRND300 LoadGrindFile(string pathName)
    {
        GRND300 GRND;

        try
        {
            GRND = null; 

            XmlSerializer Xser = new XmlSerializer(typeof(GRND300));

            Stream objStreamReader = File.Open(pathName, FileMode.Open, FileAccess.Read);
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            GRND = (GRND300)Xser.Deserialize(XmlReader.Create(objStreamReader, settings));
            
            objStreamReader.Close();
            objStreamReader.Dispose();

        }
        catch (Exception Ex)
        {
           GRND = null;
           ErrorMessage = Ex.Message;
        }
        return GRND;
    }


    public  void GetComponents()
    {
        foreach (var item in Items)
        {
            if (item is GRND300Base)
            {
                GBase = (GRND300Base)item;

                continue;
            }
            if (item is GRND300Misc)
            {
                GMisc = (GRND300Misc)item;

                continue;
            }
            if (item is GRND300Results)
            {
                GResults = (GRND300Results)(item);

                continue;
            }
        }

    }


    public Recipe GetRecipe()
    {
        GetComponents();


        Ingredient GingFlav1 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav1 = new RecipeEntry(GingFlav1);
        
        GingFlav1.Name = GBase.Flav1Name;
        GREntryFlav1.RecipePercentage = GBase.Flav1Pct  / 100;
        GingFlav1.DefaultPGPercentage = GBase.Flav1PGPct / 100;
        GingFlav1.DefaultVGPercentage = GBase.Flav1VGPct / 100;
        if (GResults.rFlav1ml != 0)
        {
            GingFlav1.DefaultDropsPerML = GResults.rFlav1Drops / GResults.rFlav1ml;
            GingFlav1.DefaultGramsPerML = GResults.rFlav1G / GResults.rFlav1ml;
        }
        GREntryFlav1.RecipeAmountToMakeML = GBase.TargetAmount;



        Ingredient GingFlav2 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav2 = new RecipeEntry(GingFlav2);

        GingFlav2.Name = GBase.Flav2Name;
        GREntryFlav2.RecipePercentage = GBase.Flav2Pct / 100;
        GingFlav2.DefaultPGPercentage = GBase.Flav2PGPct / 100;
        GingFlav2.DefaultVGPercentage = GBase.Flav2VGPct / 100;
        if (GResults.rFlav2Ml != 0)
        {
            GingFlav2.DefaultDropsPerML = GResults.rFlav2Drops / GResults.rFlav2Ml;
            GingFlav2.DefaultGramsPerML = GResults.rFlav2G / GResults.rFlav2Ml;
        }
        GREntryFlav2.RecipeAmountToMakeML = GBase.TargetAmount;

        Ingredient GingFlav3 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav3 = new RecipeEntry(GingFlav3);

        GingFlav3.Name = GBase.Flav3Name;
        GREntryFlav3.RecipePercentage = GBase.Flav3Pct / 100;
        GingFlav3.DefaultPGPercentage = GBase.Flav3PGPct / 100;
        GingFlav3.DefaultVGPercentage = GBase.Flav3VGPct / 100;
        if (GResults.rFlav3Ml != 0)
        {
            GingFlav3.DefaultDropsPerML = GResults.rFlav3Drops / GResults.rFlav3Ml;
            GingFlav3.DefaultGramsPerML = GResults.rFlav3G / GResults.rFlav3Ml;
        }
        GREntryFlav3.RecipeAmountToMakeML = GBase.TargetAmount;

        Ingredient GingFlav4 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav4 = new RecipeEntry(GingFlav4);

        GingFlav4.Name = GBase.Flav4Name;
        GREntryFlav4.RecipePercentage = GBase.Flav4Pct / 100;
        GingFlav4.DefaultPGPercentage = GBase.Flav4PGPct / 100;
        GingFlav4.DefaultVGPercentage = GBase.Flav4VGPct / 100;
        if (GResults.rFlav4Ml != 0)
        {
            GingFlav4.DefaultDropsPerML = GResults.rFlav4Drops / GResults.rFlav4Ml;
            GingFlav4.DefaultGramsPerML = GResults.rFlav4G / GResults.rFlav4Ml;
        }
        GREntryFlav4.RecipeAmountToMakeML = GBase.TargetAmount;

        Ingredient GingFlav5 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav5 = new RecipeEntry(GingFlav5);

        GingFlav5.Name = GBase.Flav5Name;
        GREntryFlav5.RecipePercentage = GBase.Flav5Pct / 100;
        GingFlav5.DefaultPGPercentage = GBase.Flav5PGPct / 100;
        GingFlav5.DefaultVGPercentage = GBase.Flav5VGPct / 100;
        if (GResults.rFlav5Ml != 0)
        {
            GingFlav5.DefaultDropsPerML = GResults.rFlav5Drops / GResults.rFlav5Ml;
            GingFlav5.DefaultGramsPerML = GResults.rFlav5G / GResults.rFlav5Ml;
        }
        GREntryFlav5.RecipeAmountToMakeML = GBase.TargetAmount;

        Ingredient GingFlav6 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav6 = new RecipeEntry(GingFlav6);

        GingFlav6.Name = GBase.Flav6Name;
        GREntryFlav6.RecipePercentage = GBase.Flav6Pct / 100;
        GingFlav6.DefaultPGPercentage = GBase.Flav6PGPct / 100;
        GingFlav6.DefaultVGPercentage = GBase.Flav6VGPct / 100;
        if (GResults.rFlav6Ml != 0)
        {
            GingFlav6.DefaultDropsPerML = GResults.rFlav6Drops / GResults.rFlav6Ml;
            GingFlav6.DefaultGramsPerML = GResults.rFlav6G / GResults.rFlav6Ml;
        }
        GREntryFlav6.RecipeAmountToMakeML = GBase.TargetAmount;

        Ingredient GingFlav7 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav7 = new RecipeEntry(GingFlav7);

        GingFlav7.Name = GBase.Flav7Name;
        GREntryFlav7.RecipePercentage = GBase.Flav7Pct / 100;
        GingFlav7.DefaultPGPercentage = GBase.Flav7PGPct / 100;
        GingFlav7.DefaultVGPercentage = GBase.Flav7VGPct / 100;
        if (GResults.rFlav7Ml != 0)
        {
            GingFlav7.DefaultDropsPerML = GResults.rFlav7Drops / GResults.rFlav7Ml;
            GingFlav7.DefaultGramsPerML = GResults.rFlav7G / GResults.rFlav7Ml;
        }
        GREntryFlav7.RecipeAmountToMakeML = GBase.TargetAmount;

        Ingredient GingFlav8 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav8 = new RecipeEntry(GingFlav8);

        GingFlav8.Name = GBase.Flav8Name;
        GREntryFlav8.RecipePercentage = GBase.Flav8Pct / 100;
        GingFlav8.DefaultPGPercentage = GBase.Flav8PGPct / 100;
        GingFlav8.DefaultVGPercentage = GBase.Flav8VGPct / 100;
        if (GResults.rFlav8Ml != 0)
        {
            GingFlav8.DefaultDropsPerML = GResults.rFlav8Drops / GResults.rFlav8Ml;
            GingFlav8.DefaultGramsPerML = GResults.rFlav8G / GResults.rFlav8Ml;
        }
        GREntryFlav8.RecipeAmountToMakeML = GBase.TargetAmount;

        Ingredient GingFlav9 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav9 = new RecipeEntry(GingFlav9);

        GingFlav9.Name = GBase.Flav9Name;
        GREntryFlav9.RecipePercentage = GBase.Flav9Pct / 100;
        GingFlav9.DefaultPGPercentage = GBase.Flav9PGPct / 100;
        GingFlav9.DefaultVGPercentage = GBase.Flav9VGPct / 100;
        if (GResults.rFlav9Ml != 0)
        {
            GingFlav9.DefaultDropsPerML = GResults.rFlav9Drops / GResults.rFlav9Ml;
            GingFlav9.DefaultGramsPerML = GResults.rFlav9G / GResults.rFlav9Ml;
        }
        GREntryFlav9.RecipeAmountToMakeML = GBase.TargetAmount;

        Ingredient GingFlav10 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        RecipeEntry GREntryFlav10 = new RecipeEntry(GingFlav10);

        GingFlav10.Name = GBase.Flav10Name;
        GREntryFlav10.RecipePercentage = GBase.Flav10Pct / 100;
        GingFlav10.DefaultPGPercentage = GBase.Flav10PGPct / 100;
        GingFlav10.DefaultVGPercentage = GBase.Flav10VGPct / 100;
        if (GResults.rFlav10Ml != 0)
        {
            GingFlav10.DefaultDropsPerML = GResults.rFlav10Drops / GResults.rFlav10Ml;
            GingFlav10.DefaultGramsPerML = GResults.rFlav10G / GResults.rFlav10Ml;
        }
        GREntryFlav10.RecipeAmountToMakeML = GBase.TargetAmount;


        var GingPGA = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
        var GREntryPGA = new RecipeEntry(GingPGA);
        GingPGA.Name = "Water/Vodka/PGA";
        GingPGA.DefaultOtherIngredientType = true;
        GREntryPGA.RecipePercentage = (GBase.TargetPGA / 100);
        GingPGA.DefaultPGPercentage = 0;
        GingPGA.DefaultVGPercentage = 0;
        if (GResults.rPGAml != 0)
        {
            GingPGA.DefaultDropsPerML = GResults.rPGADrops / GResults.rPGAml;
            GingPGA.DefaultGramsPerML = GResults.rPGAG / GResults.rPGAml;
        }
        GREntryPGA.RecipeAmountToMakeML = GBase.TargetAmount;



        var GingNic = new Ingredient(Ingredient.IngredientTypeValues.Nicotine);
        var GREntryNic = new RecipeEntry(GingNic);

        GREntryNic.RecipeAmountToMakeML = GBase.TargetAmount;
        GREntryNic.RecipeTotalNicotineMGperML = GBase.BaseNicPct;
        GingNic.DefaultMGNicotineLevel = GBase.BaseNicPct;
        GingNic.DefaultPGPercentage = GBase.BaseNicPG / 100;
        GingNic.DefaultVGPercentage = GBase.BaseNicVG / 100;
        if (GResults.rNicMl != 0)
        {
            GingNic.DefaultDropsPerML = GResults.rNicDrops / GResults.rNicMl;
            GingNic.DefaultGramsPerML = GResults.rNicG / GResults.rNicMl;
        }
        GingNic.Name = "Nicotine";


        var GingPG = new Ingredient(Ingredient.IngredientTypeValues.PGEntry);
        var GREntryPG = new RecipeEntry(GingPG);

        GREntryPG.RecipeAmountToMakeML = GBase.TargetAmount;
        GingPG.DefaultPGPercentage = 1;
        GingPG.DefaultVGPercentage = 0;
        if (GResults.rPGMl != 0)
        {
            GingPG.DefaultDropsPerML = GResults.rPGDrops / GResults.rPGMl;
            GingPG.DefaultGramsPerML = GResults.rPGG / GResults.rPGMl;
        }


        var GingVG = new Ingredient(Ingredient.IngredientTypeValues.VGEntry);
        var GREntryVG = new RecipeEntry(GingVG);

        GREntryVG.RecipeAmountToMakeML = GBase.TargetAmount;
        GingVG.DefaultPGPercentage = 0;
        GingVG.DefaultVGPercentage = 1;
        if (GResults.rVGMl != 0)
        {
            GingVG.DefaultDropsPerML = GResults.rVGDrops / GResults.rVGMl;
            GingVG.DefaultGramsPerML = GResults.rVGG / GResults.rVGMl;
        }

    

        var GRecipe = new Recipe(new [] { GingPG, GingVG });
        GRecipe.Name = GMisc.RecName;
        GRecipe.RecipeRating = (int)GMisc.Rating / 20;
        GRecipe.Notes = GMisc.Notes;

        GRecipe.AddNewIngredient(GREntryNic);
        if (GREntryFlav1.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav1); }
        if (GREntryFlav2.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav2); }
        if (GREntryFlav3.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav3); }
        if (GREntryFlav4.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav4); }
        if (GREntryFlav5.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav5); }
        if (GREntryFlav6.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav6); }
        if (GREntryFlav7.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav7); }
        if (GREntryFlav8.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav8); }
        if (GREntryFlav9.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav9); }
        if (GREntryFlav10.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryFlav10); }
        if (GREntryPGA.RecipePercentage > 0) { GRecipe.AddNewIngredient(GREntryPGA); }
        GRecipe.DefaultAmountToMake = GBase.TargetAmount;
        GRecipe.DefaultNicotineLevel = GBase.TargetNicMg;
        GRecipe.PGEntry.RecipeTotalPercentageInRecipe = GBase.TargetPctPG / 100;
        GRecipe.VGEntry.RecipeTotalPercentageInRecipe = GBase.TargetPctVG / 100;


        return GRecipe;
    }
}
