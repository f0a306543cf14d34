namespace SelroFen {

    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class GRND500 {
        
        private object[] itemsField;
        
        private GRND500Base GBase;

        private GRND500Misc GMisc;

        private GRND500Results GResults;

        public static string ErrorMessage;
        
        [System.Xml.Serialization.XmlElementAttribute("Base", typeof(GRND500Base), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("Misc", typeof(GRND500Misc), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("Results", typeof(GRND500Results), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        #region "Data Load"

        public static GRND500 LoadGrindFile(string pathName) {
            GRND500 ReturnValue = null;
            try {
                XmlSerializer serializer = new XmlSerializer(typeof(GRND500));
                System.IO.Stream sr = System.IO.File.Open(pathName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ReturnValue = (GRND500)serializer.Deserialize(sr);
                sr.Close();
                sr.Dispose();

            } catch (System.Exception erx) {
                ReturnValue = null;
                ErrorMessage = erx.Message;
            }
            return ReturnValue;
        }


        public Recipe GetRecipe() {
            
            ///See: http://www.gr-nd.com/wordpress/wp-content/uploads/2015/11/Grind_Vers_5-0.05.pdf

            GetComponents();

            //First Flavor
            Ingredient Flavor1 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE1 = new RecipeEntry(Flavor1);

            Flavor1.Name = GBase.Flav1Name;

            FlavorRE1.RecipePercentage = GBase.Flav1Pct / 100;
            Flavor1.DefaultPGPercentage = GBase.Flav1PGPct / 100;
            Flavor1.DefaultVGPercentage = GBase.Flav1VGPct / 100;
            if (GResults.rFlav1ml != decimal.Zero) {
                Flavor1.DefaultDropsPerML = GResults.rFlav1Drops / GResults.rFlav1ml;
                Flavor1.DefaultGramsPerML = GResults.rFlav1G / GResults.rFlav1ml;
            }
            FlavorRE1.RecipeAmountToMakeML = GBase.TargetAmount;


            //Second Flavor
            Ingredient Flavor2 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE2 = new RecipeEntry(Flavor2);

            Flavor2.Name = GBase.Flav2Name;

            FlavorRE2.RecipePercentage = GBase.Flav2Pct / 100;
            Flavor2.DefaultPGPercentage = GBase.Flav2PGPct / 100;
            Flavor2.DefaultVGPercentage = GBase.Flav2VGPct / 100;
            if (GResults.rFlav2Ml != decimal.Zero) {
                Flavor2.DefaultDropsPerML = GResults.rFlav2Drops / GResults.rFlav2Ml;
                Flavor2.DefaultGramsPerML = GResults.rFlav2G / GResults.rFlav2Ml;
            }
            FlavorRE2.RecipeAmountToMakeML = GBase.TargetAmount;

            //Third Flavor
            Ingredient Flavor3 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE3 = new RecipeEntry(Flavor3);

            Flavor3.Name = GBase.Flav3Name;
            FlavorRE3.RecipePercentage = GBase.Flav3Pct / 100;
            Flavor3.DefaultPGPercentage = GBase.Flav3PGPct / 100;
            Flavor3.DefaultVGPercentage = GBase.Flav3VGPct / 100;
            if (GResults.rFlav3Ml != decimal.Zero) {
                Flavor3.DefaultDropsPerML = GResults.rFlav3Drops / GResults.rFlav3Ml;
                Flavor3.DefaultGramsPerML = GResults.rFlav3G / GResults.rFlav3Ml;
            }
            FlavorRE3.RecipeAmountToMakeML = GBase.TargetAmount;


            //Fourth Flavor
            Ingredient Flavor4 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE4 = new RecipeEntry(Flavor4);
            Flavor4.Name = GBase.Flav4Name;
            FlavorRE4.RecipePercentage = GBase.Flav4Pct / 100;
            Flavor4.DefaultPGPercentage = GBase.Flav4PGPct / 100;
            Flavor4.DefaultVGPercentage = GBase.Flav4VGPct / 100;
            if (GResults.rFlav4Ml != decimal.Zero) {
                Flavor4.DefaultDropsPerML = GResults.rFlav4Drops / GResults.rFlav4Ml;
                Flavor4.DefaultGramsPerML = GResults.rFlav4G / GResults.rFlav4Ml;
            }
            FlavorRE4.RecipeAmountToMakeML = GBase.TargetAmount;


            //Fifth Flavor
            Ingredient Flavor5 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE5 = new RecipeEntry(Flavor5);

            Flavor5.Name = GBase.Flav5Name;
            FlavorRE5.RecipePercentage = GBase.Flav5Pct / 100;
            Flavor5.DefaultPGPercentage = GBase.Flav5PGPct / 100;
            Flavor5.DefaultVGPercentage = GBase.Flav5VGPct / 100;
            if (GResults.rFlav5Ml != decimal.Zero) {
                Flavor5.DefaultDropsPerML = GResults.rFlav5Drops / GResults.rFlav5Ml;
                Flavor5.DefaultGramsPerML = GResults.rFlav5G / GResults.rFlav5Ml;
            }
            FlavorRE5.RecipeAmountToMakeML = GBase.TargetAmount;


            //Sixth Flavor
            Ingredient Flavor6 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE6 = new RecipeEntry(Flavor6);
            Flavor6.Name = GBase.Flav6Name;
            FlavorRE6.RecipePercentage = GBase.Flav6Pct / 100;
            Flavor6.DefaultPGPercentage = GBase.Flav6PGPct / 100;
            Flavor6.DefaultVGPercentage = GBase.Flav6VGPct / 100;
            if (GResults.rFlav6Ml != decimal.Zero) {
                Flavor6.DefaultDropsPerML = GResults.rFlav6Drops / GResults.rFlav6Ml;
                Flavor6.DefaultGramsPerML = GResults.rFlav6G / GResults.rFlav6Ml;
            }
            FlavorRE6.RecipeAmountToMakeML = GBase.TargetAmount;


            //Seventh Flavor
            Ingredient Flavor7 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE7 = new RecipeEntry(Flavor7);

            Flavor7.Name = GBase.Flav7Name;
            FlavorRE7.RecipePercentage = GBase.Flav7Pct / 100;
            Flavor7.DefaultPGPercentage = GBase.Flav7PGPct / 100;
            Flavor7.DefaultVGPercentage = GBase.Flav7VGPct / 100;
            if (GResults.rFlav7Ml != decimal.Zero) {
                Flavor7.DefaultDropsPerML = GResults.rFlav7Drops / GResults.rFlav7Ml;
                Flavor7.DefaultGramsPerML = GResults.rFlav7G / GResults.rFlav7Ml;
            }
            FlavorRE7.RecipeAmountToMakeML = GBase.TargetAmount;


            //Eighth Flavor
            Ingredient Flavor8 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE8 = new RecipeEntry(Flavor8);
            Flavor8.Name = GBase.Flav8Name;
            FlavorRE8.RecipePercentage = GBase.Flav8Pct / 100;
            Flavor8.DefaultPGPercentage = GBase.Flav8PGPct / 100;
            Flavor8.DefaultVGPercentage = GBase.Flav8VGPct / 100;
            if (GResults.rFlav8Ml != decimal.Zero) {
                Flavor8.DefaultDropsPerML = GResults.rFlav8Drops / GResults.rFlav8Ml;
                Flavor8.DefaultGramsPerML = GResults.rFlav8G / GResults.rFlav8Ml;
            }
            FlavorRE8.RecipeAmountToMakeML = GBase.TargetAmount;


            //Ninth Flavor
            Ingredient Flavor9 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE9 = new RecipeEntry(Flavor9);

            Flavor9.Name = GBase.Flav9Name;
            FlavorRE9.RecipePercentage = GBase.Flav9Pct / 100;
            Flavor9.DefaultPGPercentage = GBase.Flav9PGPct / 100;
            Flavor9.DefaultVGPercentage = GBase.Flav9VGPct / 100;
            if (GResults.rFlav9Ml != decimal.Zero) {
                Flavor9.DefaultDropsPerML = GResults.rFlav9Drops / GResults.rFlav9Ml;
                Flavor9.DefaultGramsPerML = GResults.rFlav9G / GResults.rFlav9Ml;
            }
            FlavorRE9.RecipeAmountToMakeML = GBase.TargetAmount;


            //Tenth Flavor
            Ingredient Flavor10 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE10 = new RecipeEntry(Flavor10);
            Flavor10.Name = GBase.Flav10Name;
            FlavorRE10.RecipePercentage = GBase.Flav10Pct / 100;
            Flavor10.DefaultPGPercentage = GBase.Flav10PGPct / 100;
            Flavor10.DefaultVGPercentage = GBase.Flav10VGPct / 100;
            if (GResults.rFlav10Ml != decimal.Zero) {
                Flavor10.DefaultDropsPerML = GResults.rFlav10Drops / GResults.rFlav10Ml;
                Flavor10.DefaultGramsPerML = GResults.rFlav10G / GResults.rFlav10Ml;
            }
            FlavorRE10.RecipeAmountToMakeML = GBase.TargetAmount;


            //Eleventh Flavor     
            Ingredient Flavor11 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE11 = new RecipeEntry(Flavor11);

            Flavor11.Name = GBase.Flav11Name;
            FlavorRE11.RecipePercentage = GBase.Flav11Pct / 100;
            Flavor11.DefaultPGPercentage = GBase.Flav11PGPct / 100;
            Flavor11.DefaultVGPercentage = GBase.Flav11VGPct / 100;
            if (GResults.rFlav11ml != decimal.Zero) {
                Flavor11.DefaultDropsPerML = GResults.rFlav11Drops / GResults.rFlav11ml;
                Flavor11.DefaultGramsPerML = GResults.rFlav11G / GResults.rFlav11ml;
            }
            FlavorRE11.RecipeAmountToMakeML = GBase.TargetAmount;


            //Twelfth Flavor     
            Ingredient Flavor12 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE12 = new RecipeEntry(Flavor12);

            Flavor12.Name = GBase.Flav12Name;
            FlavorRE12.RecipePercentage = GBase.Flav12Pct / 100;
            Flavor12.DefaultPGPercentage = GBase.Flav12PGPct / 100;
            Flavor12.DefaultVGPercentage = GBase.Flav12VGPct / 100;
            if (GResults.rFlav12Ml != decimal.Zero) {
                Flavor12.DefaultDropsPerML = GResults.rFlav12Drops / GResults.rFlav12Ml;
                Flavor12.DefaultGramsPerML = GResults.rFlav12G / GResults.rFlav12Ml;
            }
            FlavorRE12.RecipeAmountToMakeML = GBase.TargetAmount;

            //Thirteenth Flavor     
            Ingredient Flavor13 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE13 = new RecipeEntry(Flavor13);

            Flavor13.Name = GBase.Flav13Name;
            FlavorRE13.RecipePercentage = GBase.Flav13Pct / 100;
            Flavor13.DefaultPGPercentage = GBase.Flav13PGPct / 100;
            Flavor13.DefaultVGPercentage = GBase.Flav13VGPct / 100;
            if (GResults.rFlav13Ml != decimal.Zero) {
                Flavor13.DefaultDropsPerML = GResults.rFlav13Drops / GResults.rFlav13Ml;
                Flavor13.DefaultGramsPerML = GResults.rFlav13G / GResults.rFlav13Ml;
            }
            FlavorRE13.RecipeAmountToMakeML = GBase.TargetAmount;


            //Fourteenth Flavor     
            Ingredient Flavor14 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE14 = new RecipeEntry(Flavor14);

            Flavor14.Name = GBase.Flav14Name;
            FlavorRE14.RecipePercentage = GBase.Flav14Pct / 100;
            Flavor14.DefaultPGPercentage = GBase.Flav14PGPct / 100;
            Flavor14.DefaultVGPercentage = GBase.Flav14VGPct / 100;
            if (GResults.rFlav14Ml != decimal.Zero) {
                Flavor14.DefaultDropsPerML = GResults.rFlav14Drops / GResults.rFlav14Ml;
                Flavor14.DefaultGramsPerML = GResults.rFlav14G / GResults.rFlav14Ml;
            }
            FlavorRE14.RecipeAmountToMakeML = GBase.TargetAmount;

            //Fifteenth Flavor     
            Ingredient Flavor15 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE15 = new RecipeEntry(Flavor15);

            Flavor15.Name = GBase.Flav15Name;
            FlavorRE15.RecipePercentage = GBase.Flav15Pct / 100;
            Flavor15.DefaultPGPercentage = GBase.Flav15PGPct / 100;
            Flavor15.DefaultVGPercentage = GBase.Flav15VGPct / 100;
            if (GResults.rFlav15Ml != decimal.Zero) {
                Flavor15.DefaultDropsPerML = GResults.rFlav15Drops / GResults.rFlav15Ml;
                Flavor15.DefaultGramsPerML = GResults.rFlav15G / GResults.rFlav15Ml;
            }
            FlavorRE15.RecipeAmountToMakeML = GBase.TargetAmount;


            //Sixteenth Flavor     
            Ingredient Flavor16 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE16 = new RecipeEntry(Flavor16);

            Flavor16.Name = GBase.Flav16Name;
            FlavorRE16.RecipePercentage = GBase.Flav16Pct / 100;
            Flavor16.DefaultPGPercentage = GBase.Flav16PGPct / 100;
            Flavor16.DefaultVGPercentage = GBase.Flav16VGPct / 100;
            if (GResults.rFlav16Ml != decimal.Zero) {
                Flavor16.DefaultDropsPerML = GResults.rFlav16Drops / GResults.rFlav16Ml;
                Flavor16.DefaultGramsPerML = GResults.rFlav16G / GResults.rFlav16Ml;
            }
            FlavorRE16.RecipeAmountToMakeML = GBase.TargetAmount;

            //Seventeenth Flavor     
            Ingredient Flavor17 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE17 = new RecipeEntry(Flavor17);

            Flavor17.Name = GBase.Flav17Name;
            FlavorRE17.RecipePercentage = GBase.Flav17Pct / 100;
            Flavor17.DefaultPGPercentage = GBase.Flav17PGPct / 100;
            Flavor17.DefaultVGPercentage = GBase.Flav17VGPct / 100;
            if (GResults.rFlav17Ml != decimal.Zero) {
                Flavor17.DefaultDropsPerML = GResults.rFlav17Drops / GResults.rFlav17Ml;
                Flavor17.DefaultGramsPerML = GResults.rFlav17G / GResults.rFlav17Ml;
            }
            FlavorRE17.RecipeAmountToMakeML = GBase.TargetAmount;

            //Eighteenth Flavor     
            Ingredient Flavor18 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE18 = new RecipeEntry(Flavor18);

            Flavor18.Name = GBase.Flav18Name;
            FlavorRE18.RecipePercentage = GBase.Flav18Pct / 100;
            Flavor18.DefaultPGPercentage = GBase.Flav18PGPct / 100;
            Flavor18.DefaultVGPercentage = GBase.Flav18VGPct / 100;
            if (GResults.rFlav18Ml != decimal.Zero) {
                Flavor18.DefaultDropsPerML = GResults.rFlav18Drops / GResults.rFlav18Ml;
                Flavor18.DefaultGramsPerML = GResults.rFlav18G / GResults.rFlav18Ml;
            }
            FlavorRE18.RecipeAmountToMakeML = GBase.TargetAmount;

            //Nineteenth Flavor     
            Ingredient Flavor19 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE19 = new RecipeEntry(Flavor19);

            Flavor19.Name = GBase.Flav19Name;
            FlavorRE19.RecipePercentage = GBase.Flav19Pct / 100;
            Flavor19.DefaultPGPercentage = GBase.Flav19PGPct / 100;
            Flavor19.DefaultVGPercentage = GBase.Flav19VGPct / 100;
            if (GResults.rFlav19Ml != decimal.Zero) {
                Flavor19.DefaultDropsPerML = GResults.rFlav19Drops / GResults.rFlav19Ml;
                Flavor19.DefaultGramsPerML = GResults.rFlav19G / GResults.rFlav19Ml;
            }
            FlavorRE19.RecipeAmountToMakeML = GBase.TargetAmount;

            //Twentieth Flavor     
            Ingredient Flavor20 = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry FlavorRE20 = new RecipeEntry(Flavor20);

            Flavor20.Name = GBase.Flav20Name;
            FlavorRE20.RecipePercentage = GBase.Flav20Pct / 100;
            Flavor20.DefaultPGPercentage = GBase.Flav20PGPct / 100;
            Flavor20.DefaultVGPercentage = GBase.Flav20VGPct / 100;
            if (GResults.rFlav20Ml != decimal.Zero) {
                Flavor20.DefaultDropsPerML = GResults.rFlav20Drops / GResults.rFlav20Ml;
                Flavor20.DefaultGramsPerML = GResults.rFlav20G / GResults.rFlav20Ml;
            }
            FlavorRE20.RecipeAmountToMakeML = GBase.TargetAmount;

            //PGA
            Ingredient PGA = new Ingredient(Ingredient.IngredientTypeValues.Flavor);
            RecipeEntry PGAre = new RecipeEntry(PGA);
            PGA.Name = "Water/Vodka/PGA";
            PGA.DefaultOtherIngredientType = true;
            PGAre.RecipePercentage = GBase.TargetPGA / 100;
            PGA.DefaultPGPercentage = 0m;
            PGA.DefaultVGPercentage = 0m;
            if (GResults.rPGAml != decimal.Zero) {
                PGA.DefaultDropsPerML = GResults.rPGADrops / GResults.rPGAml;
                PGA.DefaultGramsPerML = GResults.rPGAG / GResults.rPGAml;
            }
            PGAre.RecipeAmountToMakeML = GBase.TargetAmount;


            //Nicotine Base
            Ingredient Nicotine = new Ingredient(Ingredient.IngredientTypeValues.Nicotine);
            RecipeEntry Nicotinere = new RecipeEntry(Nicotine);
            Nicotinere.RecipeAmountToMakeML = GBase.TargetAmount;
            Nicotinere.RecipeTotalNicotineMGperML = GBase.BaseNicPct; // this is not a mistake. 'Pct' is upper case.
            Nicotine.DefaultMGNicotineLevel = GBase.BaseNicPct;
            Nicotine.DefaultPGPercentage = GBase.BaseNicPG / 100;
            Nicotine.DefaultVGPercentage = GBase.BaseNicVG / 100;
            if (GResults.rNicMl != decimal.Zero) {
                Nicotine.DefaultDropsPerML = GResults.rNicDrops / GResults.rNicMl;
                Nicotine.DefaultGramsPerML = GResults.rNicG / GResults.rNicMl;
            }
            Nicotine.Name = "Nicotine";


            //Base PG
            Ingredient PG = new Ingredient(Ingredient.IngredientTypeValues.PGEntry);
            RecipeEntry PGre = new RecipeEntry(PG);

            PGre.RecipeAmountToMakeML = GBase.TargetAmount;
            PG.DefaultPGPercentage = 1m;
            PG.DefaultVGPercentage = 0m;
            if (GResults.rPGMl != decimal.Zero) {
                PG.DefaultDropsPerML = GResults.rPGDrops / GResults.rPGMl;
                PG.DefaultGramsPerML = GResults.rPGG / GResults.rPGMl;
            }

            // Base VG
            Ingredient VG = new Ingredient(Ingredient.IngredientTypeValues.VGEntry);
            RecipeEntry VGre = new RecipeEntry(VG);
            VGre.RecipeAmountToMakeML = GBase.TargetAmount;
            VG.DefaultPGPercentage = 0m;
            VG.DefaultVGPercentage = 1m;
            if (GResults.rVGMl != decimal.Zero) {
                VG.DefaultDropsPerML = GResults.rVGDrops / GResults.rVGMl;
                VG.DefaultGramsPerML = GResults.rVGG / GResults.rVGMl;
            }

            Recipe r = new Recipe(new List<Ingredient>{PG,VG});
            r.Name = this.GMisc.RecName;
            r.RecipeRating = (int)this.GMisc.Rating/20;
            r.Notes = this.GMisc.Notes;


            //nicotine base goes first
            r.AddNewIngredient(Nicotinere);

            //Now flavors, don't add unused ones
            if (FlavorRE1.RecipePercentage > 0) r.AddNewIngredient(FlavorRE1);
            if (FlavorRE2.RecipePercentage > 0) r.AddNewIngredient(FlavorRE2);
            if (FlavorRE3.RecipePercentage > 0) r.AddNewIngredient(FlavorRE3);
            if (FlavorRE4.RecipePercentage > 0) r.AddNewIngredient(FlavorRE4);
            if (FlavorRE5.RecipePercentage > 0) r.AddNewIngredient(FlavorRE5);
            if (FlavorRE6.RecipePercentage > 0) r.AddNewIngredient(FlavorRE6);
            if (FlavorRE7.RecipePercentage > 0) r.AddNewIngredient(FlavorRE7);
            if (FlavorRE8.RecipePercentage > 0) r.AddNewIngredient(FlavorRE8);
            if (FlavorRE9.RecipePercentage > 0) r.AddNewIngredient(FlavorRE9);
            if (FlavorRE10.RecipePercentage > 0) r.AddNewIngredient(FlavorRE10);
            if (FlavorRE11.RecipePercentage > 0) r.AddNewIngredient(FlavorRE11);
            if (FlavorRE12.RecipePercentage > 0) r.AddNewIngredient(FlavorRE12);
            if (FlavorRE13.RecipePercentage > 0) r.AddNewIngredient(FlavorRE13);
            if (FlavorRE14.RecipePercentage > 0) r.AddNewIngredient(FlavorRE14);
            if (FlavorRE15.RecipePercentage > 0) r.AddNewIngredient(FlavorRE15);
            if (FlavorRE16.RecipePercentage > 0) r.AddNewIngredient(FlavorRE16);
            if (FlavorRE17.RecipePercentage > 0) r.AddNewIngredient(FlavorRE17);
            if (FlavorRE18.RecipePercentage > 0) r.AddNewIngredient(FlavorRE18);
            if (FlavorRE19.RecipePercentage > 0) r.AddNewIngredient(FlavorRE19);
            if (FlavorRE20.RecipePercentage > 0) r.AddNewIngredient(FlavorRE20);
         
            //water/vodka/PGA
            if (PGAre.RecipePercentage > 0) r.AddNewIngredient(PGAre);

 
            r.DefaultAmountToMake = GBase.TargetAmount;
            r.DefaultNicotineLevel = GBase.TargetNicMg;
            r.PGEntry.RecipeTotalPercentageInRecipe = GBase.TargetPctPG / 100;
            r.VGEntry.RecipeTotalPercentageInRecipe = GBase.TargetPctVG / 100;

            return r;
        }

        public void GetComponents() {
       
            foreach (Object item in Items) {
                if (item is GRND500Base) {
                    GBase = (GRND500Base)item;
                } else if (item is GRND500Misc) {
                    GMisc = (GRND500Misc)item; 
                } else if (item is GRND500Results) {
                    GResults = (GRND500Results)item;
                } 
            }
                
        }

        #endregion
        
    }
}
