using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using SelroFen;
using SelroFen.Reports;
using System.IO;

namespace SelroFen
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace="", IsNullable=false)]	
    public class GRND400
    {	
        private object[] itemsField;
        public static string ErrorMessage;
        private GRND400Base GBase;
        private GRND400Misc GMisc;
        private GRND400Results GResults;

        [XmlElement("Base", typeof(GRND400Base), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlElement("Misc", typeof(GRND400Misc), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlElement("Results", typeof(GRND400Results), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        public static GRND400  LoadGrindFile(string pathName)
        {
            GRND400 rsult = null;
            try
            {
                System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(GRND400));

                System.IO.Stream readStream = File.Open(pathName, FileMode.Open, FileAccess.Read);
                rsult = (GRND400)reader.Deserialize(readStream);
                readStream.Close();
                readStream.Dispose();
            }
            catch (Exception ex)
            {
                rsult = null;
                ErrorMessage = ex.Message;
            }
            return rsult;
        }
        public void GetComponents()
        {
            foreach (object z in this.Items)
            {
                if (z is GRND400Base)
                    GBase = (GRND400Base)z;
                else if (z is GRND400Misc)
                    GMisc = (GRND400Misc)z;
                else if (z is GRND400Results)
                    GResults = (GRND400Results)z;
            }
        }
        public Recipe GetRecipe()
        {
            GetComponents();
            Ingredient flavor1 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc1 = new RecipeEntry(flavor1);

            flavor1.Name = GBase.Flav1Name;
            rc1.RecipePercentage = GBase.Flav1Pct / 100M;
            flavor1.DefaultPGPercentage = GBase.Flav1PGPct / 100M;
            flavor1.DefaultVGPercentage = GBase.Flav1VGPct / 100M;
            if (GResults.rFlav1ml != 0.0M)
            {
                flavor1.DefaultDropsPerML = GResults.rFlav1Drops / GResults.rFlav1ml;
                flavor1.DefaultGramsPerML = GResults.rFlav1G / GResults.rFlav1ml;
            }
            rc1.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient flavor2 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc2 = new RecipeEntry(flavor2);

            flavor2.Name = GBase.Flav2Name;
            rc2.RecipePercentage = GBase.Flav2Pct / 100M;
            flavor2.DefaultPGPercentage = GBase.Flav2PGPct / 100M;
            flavor2.DefaultVGPercentage = GBase.Flav2VGPct / 100M;
            if (GResults.rFlav2Ml != 0.0M)
            {
                flavor2.DefaultDropsPerML = GResults.rFlav2Drops / GResults.rFlav2Ml;
                flavor2.DefaultGramsPerML = GResults.rFlav2G / GResults.rFlav2Ml;
            }
            rc2.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient flavor3 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc3 = new RecipeEntry(flavor3);

            flavor3.Name = GBase.Flav3Name;
            rc3.RecipePercentage = GBase.Flav3Pct / 100M;
            flavor3.DefaultPGPercentage = GBase.Flav3PGPct / 100M;
            flavor3.DefaultVGPercentage = GBase.Flav3VGPct / 100M;
            if (GResults.rFlav3Ml != 0.0M)
            {
                flavor3.DefaultDropsPerML = GResults.rFlav3Drops / GResults.rFlav3Ml;
                flavor3.DefaultGramsPerML = GResults.rFlav3G / GResults.rFlav3Ml;
            }
            rc3.RecipeAmountToMakeML = GBase.TargetAmount;


            Ingredient flavor4 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc4 = new RecipeEntry(flavor4);

            flavor4.Name = GBase.Flav4Name;
            rc4.RecipePercentage = GBase.Flav4Pct / 100M;
            flavor4.DefaultPGPercentage = GBase.Flav4PGPct / 100M;
            flavor4.DefaultVGPercentage = GBase.Flav4VGPct / 100M;
            if (GResults.rFlav4Ml != 0.0M)
            {
                flavor4.DefaultDropsPerML = GResults.rFlav4Drops / GResults.rFlav4Ml;
                flavor4.DefaultGramsPerML = GResults.rFlav4G / GResults.rFlav4Ml;
            }
            rc4.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient flavor5 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc5 = new RecipeEntry(flavor5);

            flavor5.Name = GBase.Flav5Name;
            rc5.RecipePercentage = GBase.Flav5Pct / 100M;
            flavor5.DefaultPGPercentage = GBase.Flav5PGPct / 100M;
            flavor5.DefaultVGPercentage = GBase.Flav5VGPct / 100M;
            if (GResults.rFlav5Ml != 0.0M)
            {
                flavor5.DefaultDropsPerML = GResults.rFlav5Drops / GResults.rFlav5Ml;
                flavor5.DefaultGramsPerML = GResults.rFlav5G / GResults.rFlav5Ml;
            }
            rc5.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient flavor6 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc6 = new RecipeEntry(flavor6);

            flavor6.Name = GBase.Flav6Name;
            rc6.RecipePercentage = GBase.Flav6Pct / 100M;
            flavor6.DefaultPGPercentage = GBase.Flav6PGPct / 100M;
            flavor6.DefaultVGPercentage = GBase.Flav6VGPct / 100M;
            if (GResults.rFlav6Ml != 0.0M)
            {
                flavor6.DefaultDropsPerML = GResults.rFlav6Drops / GResults.rFlav6Ml;
                flavor6.DefaultGramsPerML = GResults.rFlav6G / GResults.rFlav6Ml;
            }
            rc6.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient flavor7 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc7 = new RecipeEntry(flavor7);

            flavor7.Name = GBase.Flav7Name;
            rc7.RecipePercentage = GBase.Flav7Pct / 100M;
            flavor7.DefaultPGPercentage = GBase.Flav7PGPct / 100M;
            flavor7.DefaultVGPercentage = GBase.Flav7VGPct / 100M;
            if (GResults.rFlav7Ml != 0.0M)
            {
                flavor7.DefaultDropsPerML = GResults.rFlav7Drops / GResults.rFlav7Ml;
                flavor7.DefaultGramsPerML = GResults.rFlav7G / GResults.rFlav7Ml;
            }
            rc7.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient flavor8 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc8 = new RecipeEntry(flavor8);

            flavor8.Name = GBase.Flav8Name;
            rc8.RecipePercentage = GBase.Flav8Pct / 100M;
            flavor8.DefaultPGPercentage = GBase.Flav8PGPct / 100M;
            flavor8.DefaultVGPercentage = GBase.Flav8VGPct / 100M;
            if (GResults.rFlav8Ml != 0.0M)
            {
                flavor8.DefaultDropsPerML = GResults.rFlav8Drops / GResults.rFlav8Ml;
                flavor8.DefaultGramsPerML = GResults.rFlav8G / GResults.rFlav8Ml;
            }
            rc8.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient flavor9 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc9 = new RecipeEntry(flavor9);

            flavor9.Name = GBase.Flav9Name;
            rc9.RecipePercentage = GBase.Flav9Pct / 100M;
            flavor9.DefaultPGPercentage = GBase.Flav9PGPct / 100M;
            flavor9.DefaultVGPercentage = GBase.Flav9VGPct / 100M;
            if (GResults.rFlav9Ml != 0.0M)
            {
                flavor9.DefaultDropsPerML = GResults.rFlav9Drops / GResults.rFlav9Ml;
                flavor9.DefaultGramsPerML = GResults.rFlav9G / GResults.rFlav9Ml;
            }
            rc9.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient flavor10 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rc10 = new RecipeEntry(flavor10);

            flavor10.Name = GBase.Flav10Name;
            rc10.RecipePercentage = GBase.Flav10Pct / 100M;
            flavor10.DefaultPGPercentage = GBase.Flav10PGPct / 100M;
            flavor10.DefaultVGPercentage = GBase.Flav10VGPct / 100M;
            if (GResults.rFlav10Ml != 0.0M)
            {
                flavor10.DefaultDropsPerML = GResults.rFlav10Drops / GResults.rFlav10Ml;
                flavor10.DefaultGramsPerML = GResults.rFlav10G / GResults.rFlav10Ml;
            }
            rc10.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient water = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry rcwater = new RecipeEntry(water);
            water.Name = "Water/Vodka/PGA";
            water.DefaultOtherIngredientType = true;
            rcwater.RecipePercentage = GBase.TargetPGA / 100M;
            water.DefaultPGPercentage = 0.0M;
            water.DefaultVGPercentage = 0.0M;
            if (GResults.rPGAml != 0.0M)
            {
                water.DefaultDropsPerML = GResults.rPGADrops / GResults.rPGAml;
                water.DefaultGramsPerML = GResults.rPGAG / GResults.rPGAml;
            }
            rcwater.RecipeAmountToMakeML = GBase.TargetAmount;

            Ingredient nic = new Ingredient(Ingredient.IngredientTypeValues.Nicotine);
            RecipeEntry nicentry = new RecipeEntry(nic);
            nicentry.RecipeAmountToMakeML = GBase.TargetAmount;
            nicentry.RecipeTotalNicotineMGperML = GBase.BaseNicPct;
            nic.DefaultMGNicotineLevel = GBase.BaseNicPct;
            nic.DefaultPGPercentage = GBase.BaseNicPG / 100M;
            nic.DefaultVGPercentage = GBase.BaseNicVG / 100M;
            if (GResults.rNicMl != 0.0M)
            {
                nic.DefaultDropsPerML = GResults.rNicDrops / GResults.rNicMl;
                nic.DefaultGramsPerML = GResults.rNicG / GResults.rNicMl;
            }
            nic.Name = "Nicotine";

            Ingredient pg = new Ingredient(Ingredient.IngredientTypeValues.PGEntry);
            RecipeEntry rcpg = new RecipeEntry(pg);
            rcpg.RecipeAmountToMakeML = GBase.TargetAmount;
            pg.DefaultPGPercentage = 1.0M;
            pg.DefaultVGPercentage = 0.0M;
            if (GResults.rPGMl != 0.0M)
            {
                pg.DefaultDropsPerML = GResults.rPGDrops / GResults.rPGMl;
                pg.DefaultGramsPerML = GResults.rPGG / GResults.rPGMl;
            }
            Ingredient vg = new Ingredient(Ingredient.IngredientTypeValues.VGEntry);
            RecipeEntry rcvg = new RecipeEntry(vg);
            rcvg.RecipeAmountToMakeML = GBase.TargetAmount;
            vg.DefaultPGPercentage = 0.0M;
            vg.DefaultVGPercentage = 1.0M;
            if (GResults.rVGMl != 0.0M)
            {
                vg.DefaultDropsPerML = GResults.rVGDrops / GResults.rVGMl;
                vg.DefaultGramsPerML = GResults.rVGG / GResults.rVGMl;
            }
            Recipe rec =
              new Recipe(new List<Ingredient>() { pg, vg });
            rec.Name = GMisc.RecName;
            rec.RecipeRating = (int)GMisc.Rating/20;
            rec.Notes = GMisc.Notes;
            rec.AddNewIngredient(nicentry);
            if (rc1.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc1);
            if (rc2.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc2);
            if (rc3.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc3);
            if (rc4.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc4);
            if (rc5.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc5);
            if (rc6.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc6);
            if (rc7.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc7);
            if (rc8.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc8);
            if (rc9.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc9);
            if (rc10.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rc10);
            if (rcwater.RecipePercentage > 0.0M)
                rec.AddNewIngredient(rcwater);

            
            rec.DefaultAmountToMake = GBase.TargetAmount;
            rec.DefaultNicotineLevel = GBase.TargetNicMg;
            rec.PGEntry.RecipeTotalPercentageInRecipe = GBase.TargetPctPG / 100M;
            rec.VGEntry.RecipeTotalPercentageInRecipe = GBase.TargetPctVG / 100M;

            return rec;
        }
    }
}
