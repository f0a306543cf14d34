/*
 * Holds one mixing ingredient: its per-type default proportions, cost, inventory level,
 * manufacturer and display text. Most default-value setters go through private Set methods that
 * store a value only when it changes and then call CalculateValues, which raises
 * IngredientValueUpdated so subscribers can react. The typed constructor seeds defaults for
 * flavor, nicotine, PG or VG, and CloneEntry builds on that constructor before copying values
 * across. ToString builds the display name from the manufacturer and the current DefaultOptions,
 * and the duplicate check compares ingredients by that string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SelroFen
{
    public class Ingredient
    {
        /// <summary>
        /// The typed constructor switches on this value to choose its starting defaults.
        /// </summary>
        public enum IngredientTypeValues { Flavor, Nicotine, PGEntry, VGEntry };

        /// <summary>
        /// Unit in which CostMLs is measured; CostPerML passes it to
        /// VolumeConversionEntry.GetTotalMLs to turn CostMLs into millilitres.
        /// </summary>
        public enum CostTypes { MLs, Liters, Ounces, Pints, Quarts, Gallons };

        /// <summary>
        /// CalculateValues raises events of this type with null EventArgs, so handlers must not
        /// rely on e.
        /// </summary>
        public delegate void IngrediantValueUpdatedEventHandler(object sender, EventArgs e);

        public string Name { get; set; }
        public decimal DefaultPercentage { get; set; }
        /// <summary>
        /// Stored as a fraction: the typed constructor uses 1 for all PG and 0 for none.
        /// </summary>
        private decimal defaultPGPercentage;
        public decimal DefaultPGPercentage
        {
            get
            {
                return (defaultPGPercentage);
            }

            set
            {
                SetDefaultPGPercentage(value);
            }
        }

        private decimal defaultVGPercentage;
        public decimal DefaultVGPercentage
        {
            get
            {
                return (defaultVGPercentage);
            }

            set
            {
                SetDefaultVGPercentage(value);
            }
        }

        private decimal defaultMGNicotineLevel;
        public decimal DefaultMGNicotineLevel
        {
            get
            {
                return (defaultMGNicotineLevel);
            }

            set
            {
                SetDefaultMGNicotineLevel(value);
            }
        }

        /// <summary>
        /// Backing storage for DefaultDropsPerML; writing it directly skips the change event.
        /// </summary>
        private decimal defaultDropsPerML { get; set; }
        public decimal DefaultDropsPerML
        {
            get
            {
                return (defaultDropsPerML);
            }

            set
            {
                SetDefaultDropsPerML(value);
            }
        }

        private bool defaultOtherIngredientType;
        public bool DefaultOtherIngredientType
        {
            get
            {
                return (defaultOtherIngredientType);
            }

            set
            {
                SetDefaultOtherIngredientType(value);
            }
        }

        private string defaultNotes { get; set; }
        public string DefaultNotes
        {
            get
            {
                return (defaultNotes);
            }

            set
            {
                // Characters that XmlConvert rejects are stripped before storing; a null value is
                // stored as null.
                defaultNotes = RemoveInvalidChars(value);
            }
        }

        /// <summary>
        /// Public field and property share this value; neither path raises the change event.
        /// </summary>
        public string ingredientLocation = "";
        public string IngredientLocation
        {
            get
            {
                return (ingredientLocation);
            }

            set
            {
                ingredientLocation = value;
            }
        }

        private decimal defaultGramsPerML { get; set; }
        public decimal DefaultGramsPerML
        {
            get
            {
                return (defaultGramsPerML);
            }
            set
            {
                SetDefaultGramsPerML(value);
            }
        }

        private Ingredient.IngredientTypeValues ingredientType;
        public Ingredient.IngredientTypeValues IngredientType
        {
            get
            {
                return (ingredientType);
            }

            set
            {
                SetIngredientType(value);
            }
        }

        /// <summary>
        /// Total price paid for CostMLs units of CostType, not a per-millilitre price.
        /// </summary>
        public decimal Cost { get; set; }
        public decimal CostMLs { get; set; }

        public decimal CostPerML
        {
            get
            {
                // Only the raw CostMLs is checked for zero; the converted amount below is used as
                // the divisor. For example, Cost 12 over a converted 120 mL gives 0.1 per mL.
                if (CostMLs == decimal.Zero)
                {
                    return (decimal.Zero);
                }
                decimal costMLs = VolumeConversionEntry.GetTotalMLs(CostMLs, CostType);
                return Cost / costMLs;
            }
        }

        private CostTypes costType;
        public CostTypes CostType
        {
            get
            {
                return costType;
            }
            set
            {
                costType = value;
            }
        }

        /// <summary>
        /// Zeroed by the typed constructor and copied by CloneEntry; nothing in this class
        /// calculates it.
        /// </summary>
        public decimal CumulativeCostPerML = 0;

        public decimal AmountInInventory { get; set; }
        public decimal InventoryThreshhold { get; set; }

        /// <summary>
        /// Negative when stock is under the threshold: 30 in stock with a threshold of 50 gives
        /// -20.
        /// </summary>
        public decimal BelowThresholdAmount
        {
            get
            {
                return (AmountInInventory - InventoryThreshhold);
            }
        }
        /// <summary>
        /// Returns zero when no threshold is set (zero or negative), so an ingredient without a
        /// threshold never shows a negative alarm value; otherwise it is the same as
        /// BelowThresholdAmount.
        /// </summary>
        public decimal AlarmValue
        {
            get
            {
                if (InventoryThreshhold <= decimal.Zero)
                {
                    return (decimal.Zero);
                }
                return BelowThresholdAmount;
            }
        }

        /// <summary>
        /// Same arithmetic as BelowThresholdAmount, without the threshold guard that AlarmValue
        /// applies.
        /// </summary>
        public decimal RemainingBeforeAlarm
        {
            get
            {
                return AmountInInventory - InventoryThreshhold;
            }
        }


        public event IngrediantValueUpdatedEventHandler IngredientValueUpdated;
        private Manufacturer manEntry = null;

        public Manufacturer ManEntry
        {
            get
            {
                return (manEntry);
            }

            set
            {
                manEntry = value;
            }
        }

        /// <summary>
        /// Same logic as GetManufacturerName.
        /// </summary>
        public string ManufacturerName
        {
            get
            {
                if (ManEntry == null) //Custom Flavors mixed by the user don't have a manufacturer.
                {
                    return ("");
                }
                else
                {
                    return (ManEntry.Name);
                }
            }
        }

        private string folderName = "";
        public string FolderName
        {
            get
            {
                return (folderName);
            }

            set
            {
                folderName = value;
            }
        }
        private bool deactivated = false;
        public bool Deactivated
        {
            get
            {
                return (deactivated);
            }
            set
            {
                deactivated = value;
            }
        }

        private string vendor = "";
        public string Vendor
        {
            get
            {
                return (vendor);
            }
            set
            {
                vendor = value;
            }
        }
        private DateTime? purchaseDate = null;
        public DateTime? PurchaseDate
        {
            get
            {
                return (purchaseDate);
            }
            set
            {
                purchaseDate = value;
            }
        }

        public Ingredient()
        {
            // Routed through the setter so the notes pass through the character filter; other
            // defaults stay zero and the type stays Flavor, the enum's first value.
            DefaultNotes = "";
            this.Name = "";
            this.InventoryThreshhold = 0; //Default value
        }
        /*By default, when a new ingredient is created, give it some default characteristics*/
        public Ingredient(IngredientTypeValues ingredientType, Manufacturer manEntry = null)
        {
            DefaultNotes = "";
            this.ManEntry = manEntry;
            this.AmountInInventory = decimal.Zero;
            this.CumulativeCostPerML = 0;
            // Percentages here are fractions, so 0.1 means 10%. Nicotine differs from Flavor only
            // in a 0 default percentage and 100 mg nicotine, and VG gets a density of 1.26 where
            // the others use 1.038.
            switch (ingredientType)
            {
                case IngredientTypeValues.Flavor:
                    this.Name = "";
                    this.DefaultPercentage = 0.1m;
                    this.DefaultPGPercentage = 1;
                    this.DefaultVGPercentage = 0;
                    this.DefaultMGNicotineLevel = 0;
                    this.DefaultDropsPerML = 20;
                    this.DefaultGramsPerML = 1.038m;
                    break;

                case IngredientTypeValues.Nicotine:
                    this.Name = "";
                    this.DefaultPercentage = 0;
                    this.DefaultPGPercentage = 1;
                    this.DefaultVGPercentage = 0;
                    this.DefaultMGNicotineLevel = 100;
                    this.DefaultDropsPerML = 20;
                    this.DefaultGramsPerML = 1.038m;
                    break;
                case IngredientTypeValues.PGEntry:
                    this.Name = "PG";
                    this.DefaultPercentage = .5m;
                    this.DefaultPGPercentage = 1;
                    this.DefaultVGPercentage = 0;
                    this.DefaultMGNicotineLevel = 0;
                    this.DefaultDropsPerML = 20;
                    this.DefaultGramsPerML = 1.038m;
                    break;
                case IngredientTypeValues.VGEntry:
                    this.Name = "VG";
                    this.DefaultPercentage = .5m;
                    this.DefaultPGPercentage = 0;
                    this.DefaultVGPercentage = 1;
                    this.DefaultMGNicotineLevel = 0;
                    this.DefaultDropsPerML = 20;
                    this.DefaultGramsPerML = 1.26m;
                    break;
            }
            // Set after the switch; the setter raises the event only when the type differs from
            // the field's starting value of Flavor.
            this.IngredientType = ingredientType;

            CalculateValues();
        }

        /// <summary>
        /// Builds the result one character at a time from the characters accepted by
        /// XmlConvert.IsXmlChar. Each UTF-16 unit is tested on its own, so both halves of a
        /// surrogate pair are dropped, which removes characters outside the basic plane such as
        /// emoji.
        /// </summary>
        private string RemoveInvalidChars(string source)
        {
            string message = "";
            if (source == null)
                return (source);
            int length = source.Length;
            for (int i = 0; i < length; ++i)
            {
                if (XmlConvert.IsXmlChar(source[i]))
                    message += source[i];
            }

            return (message);
        }

        public bool IsIngredientUnderThreshold()
        {
            // Strictly below the threshold only: stock equal to the threshold returns false.
            if (BelowThresholdAmount < 0)
            {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Stores the amount as given, with no clamp at zero, unlike ReduceInventory and
        /// IncreaseInventory.
        /// </summary>
        public void UpdateInventory(decimal newAmount)
        {
            this.AmountInInventory = newAmount;
        }

        public void ReduceInventory(decimal amountToReduce)
        {
            // Clamped at zero: reducing 5 by 8 leaves 0, not -3.
            AmountInInventory -= amountToReduce;
            if (AmountInInventory < 0)
                AmountInInventory = 0;
            return;
        }

        public void IncreaseInventory(decimal amountToIncrease)
        {
            this.AmountInInventory += amountToIncrease;
            // The clamp matters only when a negative amount is passed in.
            if (AmountInInventory < 0)
                AmountInInventory = 0;
            return;
        }
        /// <summary>
        /// Sets the three cost fields together so CostPerML never combines a new price with an old
        /// quantity or unit.
        /// </summary>
        public void UpdateCost(decimal totalCost, decimal totalML, CostTypes costType)
        {
            Cost = totalCost;
            CostMLs = totalML;
            CostType = costType;
        }

        public Ingredient CloneEntry()
        {
            // Starts from the typed constructor's defaults, then overwrites them. ManEntry is the
            // same shared reference. Threshold, location, folder, vendor, purchase date, the
            // Deactivated flag and event subscribers are not carried over.
            Ingredient retIngrediant = new Ingredient(IngredientType, ManEntry);
            retIngrediant.Name = Name;
            retIngrediant.UpdateCost(Cost, CostMLs, CostType);
            retIngrediant.AmountInInventory = AmountInInventory;
            retIngrediant.DefaultDropsPerML = DefaultDropsPerML;
            retIngrediant.DefaultGramsPerML = DefaultGramsPerML;
            retIngrediant.DefaultMGNicotineLevel = DefaultMGNicotineLevel;
            retIngrediant.DefaultNotes = this.DefaultNotes;
            retIngrediant.DefaultOtherIngredientType = DefaultOtherIngredientType;
            retIngrediant.DefaultPercentage = DefaultPercentage;
            retIngrediant.DefaultPGPercentage = DefaultPGPercentage;
            retIngrediant.DefaultVGPercentage = DefaultVGPercentage;
            retIngrediant.CumulativeCostPerML = CumulativeCostPerML;
            retIngrediant.CostType = CostType;
            return (retIngrediant);
        }
        public string GetManufacturerName()
        {
            if (ManEntry == null)
            {
                return ("");
            }
            else
            {
                return (ManEntry.Name);
            }
        }

        /// <summary>
        /// Each Set method compares before storing, so assigning an unchanged value does not raise
        /// IngredientValueUpdated.
        /// </summary>
        private void SetDefaultPGPercentage(decimal value)
        {
            if (value != this.defaultPGPercentage)
            {
                defaultPGPercentage = value;
                CalculateValues();
            }
        }

        private void SetDefaultVGPercentage(decimal value)
        {
            if (value != this.defaultVGPercentage)
            {
                defaultVGPercentage = value;
                CalculateValues();
            }
        }

        private void SetDefaultMGNicotineLevel(decimal value)
        {
            if (value != this.defaultMGNicotineLevel)
            {
                defaultMGNicotineLevel = value;
                CalculateValues();
            }
        }

        private void SetDefaultDropsPerML(decimal value)
        {
            if (value != this.defaultDropsPerML)
            {
                defaultDropsPerML = value;
                CalculateValues();
            }
        }

        private void SetDefaultGramsPerML(decimal value)
        {
            if (value != this.defaultGramsPerML)
            {
                defaultGramsPerML = value;
                CalculateValues();
            }
        }
        private void SetIngredientType(IngredientTypeValues value)
        {
            if (value != this.ingredientType)
            {
                this.ingredientType = value;
                CalculateValues();
            }
        }

        private void SetDefaultOtherIngredientType(bool value)
        {
            if (value != this.defaultOtherIngredientType)
            {
                this.defaultOtherIngredientType = value;
                CalculateValues();
            }
        }

        private void CalculateValues()
        {
            // Nothing is recalculated here; this only tells subscribers that a value changed.
            if (IngredientValueUpdated != null)
            {
                IngredientValueUpdated(this, null);
            }
        }

        #region Utility Functions
        public static List<Ingredient> CheckForDuplicatNamesUsingCurrentView(List<Ingredient> ingredientList)
        {
            // Self-join on display text that skips pairs where both sides are the same object.
            // Each ingredient appears once for every other ingredient with the same text: two
            // matches give each one once, and three give each twice. The same object listed twice
            // is not reported. Results are sorted by display text, and the matching follows
            // whatever ToString currently produces under the display options.
            List<Ingredient> retList = (from c in (from iEntry1 in ingredientList
                                                   join iEntry2 in ingredientList on iEntry1.ToString() equals iEntry2.ToString()
                                                   where (iEntry1 != iEntry2)
                                                   select new { iEntry1 = iEntry1, iEntry2 = iEntry2 })
                                        orderby c.iEntry1.ToString()
                                        select c.iEntry1).ToList();
            return (retList);
        }

        #endregion Utility Functions

        public override string ToString()
        {
            string retString = Name;
            string manName = "";
            // manName is assigned only when ManEntry is not null, because && short-circuits; a
            // manufacturer whose text is blank after trimming adds nothing.
            if ((ManEntry != null) && ((manName = ManEntry.ToString().Trim()) != ""))
            {
                // When there are no current options, TrailingParens is used. For example, with
                // Name Vanilla and manufacturer Maker, TrailingDash gives "Vanilla - Maker" and
                // LeadingParens gives "(Maker) Vanilla".
                switch (DefaultOptions.CurrentOptions?.IngredientDisplayStyle ?? DefaultOptions.IngredientDisplayStyles.TrailingParens)
                {
                    case DefaultOptions.IngredientDisplayStyles.TrailingParens:
                        retString = Name + " (" + manName + ")";
                        break;

                    case DefaultOptions.IngredientDisplayStyles.TrailingDash:
                        retString = Name + " - " + manName;
                        break;

                    case DefaultOptions.IngredientDisplayStyles.LeadingParens:
                        retString = "(" + manName + ") " + Name;
                        break;

                    case DefaultOptions.IngredientDisplayStyles.LeadingDash:
                        retString = manName + " - " + Name;
                        break;

                    case DefaultOptions.IngredientDisplayStyles.None:
                        retString = Name;
                        break;

                    default: //TrailingParens is the most backwards compatable option if the display style is not found.
                        retString = Name + " (" + manName + ")";
                        break;
                }
            }

            // Appended after any manufacturer style, including None, so TrailingParens with a
            // location gives "Vanilla (Maker) (Shelf 2)".
            if ((DefaultOptions.CurrentOptions?.DisplayLocationInName == true) && (IngredientLocation != null) && (IngredientLocation.Trim() != ""))
                retString += " (" + IngredientLocation.Trim() + ")";
            return (retString);
        }
    }
}
