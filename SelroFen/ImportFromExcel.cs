/*
 * Runs a whole Excel ingredient import from inside the constructor. It checks for Excel, asks for
 * a file, opens the first worksheet and maps the labels in header row 1 onto sheet columns through
 * AllColumns. It then reads each row from 2 down into an Ingredient through LoadIngredient and the
 * GetIngValue overloads, which need OurWorksheet open and every column located. A missing heading,
 * a bad row or a duplicate ends the import before the database is changed, and each of these exits
 * after Excel starts closes the workbook and quits the helper. On success, new manufacturers are
 * appended to the options list, and each ingredient is either added or copied over a same-named
 * existing one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SelroFen
{
    public class ImportFromExcel
    {
        /// <summary>
        /// Created by the constructor, which is its only user; the workbook and worksheet stay null
        /// until they are opened there.
        /// </summary>
        ExcelHelperNameSpace.ExcelHelper OurHelper;
        ExcelHelperNameSpace.ExcelWorkbook OurWorkbook = null;
        ExcelHelperNameSpace.ExcelWorksheet OurWorksheet = null;

        /// <summary>
        /// Builds the path of TemplateFileName in the folder that holds the running executable and
        /// passes it to Shell.Open.
        /// </summary>
        public static void OpenTemplate()
        {
            string theExePath = Application.ExecutablePath;

            string theFolderPath = Path.GetDirectoryName(theExePath);
            string theSomethingPath = Path.Combine(theFolderPath, TemplateFileName);

            Shell.Open(theSomethingPath);

        }
        
        /// <summary>
        /// Kept per instance because LocateAllColumnHeadings writes ColumnFound and ColumnNumber
        /// into these entries for this one import. Lookups go by ColumnType, so the array order has
        /// no effect; the labels must match header cells after trimming, ignoring case.
        /// </summary>
        public ColumnInfo[] AllColumns = new ColumnInfo[]
        {
         new ColumnInfo("Ingredient Name",ColumnInfo.ColumnTypes.IngredientName),       //0
         new ColumnInfo("Manufactur Name",ColumnInfo.ColumnTypes.ManufacturName),       //1
         new ColumnInfo("Category Name",ColumnInfo.ColumnTypes.CategoryName),           //2
         new ColumnInfo("Purchase Date",ColumnInfo.ColumnTypes.PurcaseDate),            //3
         new ColumnInfo("Vendor",ColumnInfo.ColumnTypes.Vendor),                        //4
         new ColumnInfo("Type",ColumnInfo.ColumnTypes.Type),                            //5
         new ColumnInfo("PG %",ColumnInfo.ColumnTypes.PGPer),                           //6
         new ColumnInfo("VG %",ColumnInfo.ColumnTypes.VGPer),                           //7
         new ColumnInfo("MG/ML",ColumnInfo.ColumnTypes.MGperML),                        //8
         new ColumnInfo("Drops/ML",ColumnInfo.ColumnTypes.DropsPerML),                  //9
         new ColumnInfo("Grams/ML",ColumnInfo.ColumnTypes.GramsPerML),                  //10
         new ColumnInfo("Cost $",ColumnInfo.ColumnTypes.Cost),                          //11
         new ColumnInfo("Cost MLs",ColumnInfo.ColumnTypes.CostMLs),                     //12
         new ColumnInfo("Default %",ColumnInfo.ColumnTypes.DefaultPer),                 //13
         new ColumnInfo("Inventory",ColumnInfo.ColumnTypes.Inventory),                  //14
         new ColumnInfo("Alarm Threshold",ColumnInfo.ColumnTypes.AlarmThreshold),       //15
         new ColumnInfo("Notes",ColumnInfo.ColumnTypes.Notes)                           //16
        };

        /// <summary>
        /// Headings are read from row 1 only; data rows are read from row 2 through TotalRows.
        /// </summary>
        const int ColumnTitleRow = 1;
        const string TemplateFileName = "ImportTemplate.xltx";
        /// <summary>
        /// Both are -1 until the worksheet's last used row and column are read; they bound the
        /// header scan and the row loop.
        /// </summary>
        int TotalColumns = -1;
        int TotalRows = -1;

        string ImportFileName;
        JuiceData OurJuiceData;
        DefaultOptions OurDefaultOptions;
        /// <summary>
        /// Manufacturers named in the sheet but absent from OurDefaultOptions.ManufacturerList.
        /// LoadIngredient searches this list before creating one, so rows naming the same new
        /// manufacturer share one object.
        /// </summary>
        List<Manufacturer> NewManufacturers = new List<Manufacturer>();
        List<Ingredient> AllIngredients = new List<Ingredient>();
        
        public ImportFromExcel(JuiceData ourJuiceData,DefaultOptions ourDefaultOptions)
        {
            OurJuiceData = ourJuiceData;
            OurDefaultOptions = ourDefaultOptions;

            // The check comes before the file dialog, so a user without Excel is never asked for a
            // file.
            if (ExportToExcel.IsExcelInstalled() == false)
            {
                MessageBox.Show("It appears that you do not have Excel installed. You will not be able to import from Excel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
                                                                                                                                        
            string theFolderName = OurDefaultOptions.DefaultDirectoryName;            
            string filterCriteria = "Excel Files|*.xl*;*.xls;*.xlsx;*.xlsm";
            string theFileName = JuiceData.GetOpenFileName("", filterCriteria);

            // An empty name from the dialog ends the import before Excel is started.
            if (theFileName == "") return;          
            ImportFileName = theFileName;

            
            //get the data

            try
            {
                // Starting Excel can throw; the exception text is shown and nothing else is
                // opened.
                OurHelper = new ExcelHelperNameSpace.ExcelHelper(false);
            }
            catch(Exception e)
            {
                MessageBox.Show("It appears that you do not have Excel installed. You will not be able to import from Excel. Exception message was:\n" + e.ToString(), "Error launching Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            OurWorkbook = OurHelper.OpenExcelWorkbook(ImportFileName);

            if ( OurWorkbook == null)
            {
                MessageBox.Show("Error opening Excel workbook", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OurHelper.Quit();
                return;                
            };
            

            // A null result from selecting worksheet 1 is reported as a workbook with no sheets.
            OurWorksheet = OurWorkbook.SelectWorksheet(1);
            if (OurWorksheet == null)
            {
                MessageBox.Show("There are no worksheets in the Excel file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OurWorkbook.CloseWorkbook();
                OurWorkbook.Dispose();
                OurHelper.Quit();
                return;
            };

            TotalRows = OurWorksheet.GetLastUsedRow();
            TotalColumns = OurWorksheet.GetLastUsedCol();

            int theStep = 5000;
            if (TotalRows < theStep)
            {
                theStep = TotalRows;
            }

            // Sized from the used range and set before any cell is read, including the header scan
            // that follows.
            OurWorksheet.Cells.SetBufferSize(TotalRows, TotalColumns);
            
            //find the column headings
            LocateAllColumnHeadings();

            //error check that all of the column headings are found
            string allErrors = "";
            // Every label in AllColumns must be present, so a sheet lacking any of the 17 headings
            // is rejected. All missing labels are collected so that one message lists them
            // together.
            foreach (ColumnInfo entry in AllColumns)
            {
                if (!entry.ColumnFound)
                {
                    allErrors += "Missing column: " + entry.ColumnLabel + "\n";
                }
            }

            if (allErrors != "")
            {
                MessageBox.Show(allErrors + "\n \nImport aborted","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);

                OurWorksheet.Dispose();
                OurWorkbook.CloseWorkbook();
                OurWorkbook.Dispose();
                OurHelper.Quit();

                return;
            };
        
            //----------------------------------
            // populate the AllIngredients list
            for (int theRow = 2; theRow <= TotalRows; theRow++)
            {
                
                string theError;
                // LoadIngredient returns null with an empty error for a row with a blank name;
                // such rows are skipped, and the loop goes on.
                Ingredient theIng = LoadIngredient(theRow,out theError);

                //duplicate entry check
                if (theIng != null && theError == "")
                {
                    // A row is compared only with the rows accepted before it. Two rows whose
                    // Ingredient.ToString() texts differ only in letter case count as duplicates.
                    if (AllIngredients.Where((theEntry) => theIng.ToString().ToUpper() == theEntry.ToString().ToUpper()).FirstOrDefault() != null)
                    {
                        theError = "Duplicate ingredient provided - " + theIng.ToString();
                    }
                }

                //abort on error
                if (theError != "")
                {
                    // The first failing row stops the whole import, and nothing gathered so far is
                    // saved. The number shown is the sheet row, counting the header as row 1.
                    MessageBox.Show("Error loading ingredient on row number " + theRow.ToString() + ", import aborted.\nError = " + theError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    OurWorksheet.Dispose();
                    OurWorkbook.CloseWorkbook();
                    OurWorkbook.Dispose();
                    OurHelper.Quit();

                    return;
                }
                else if (theIng != null)
                {
                    AllIngredients.Add(theIng);
                }
            }

            // Excel is closed before the database is touched, so the merge below runs on the
            // gathered lists alone.
            OurWorksheet.Dispose();
            OurWorkbook.CloseWorkbook();
            OurWorkbook.Dispose();
            OurHelper.Quit();

            // add the new varibles into the database

            // update the ingredient list
            if (AllIngredients.Count == 0)
            {
                // Reached when every data row had a blank ingredient name.
                MessageBox.Show("No ingredients found in the spreadsheet, nothing updated or imported", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            };
            

            int TotalAdded = 0;
            int TotalUpdated = 0;
            int TotalManAdded = 0;
            //Add the manufacturers first
            foreach (Manufacturer manEntry in NewManufacturers)
            {
                // Added before the ingredients so that every ManEntry on an imported ingredient is
                // already in ManufacturerList by the time that ingredient reaches the database.
                OurDefaultOptions.ManufacturerList.Add(manEntry);
                TotalManAdded++;
            }



            //add the ingredients
            foreach (Ingredient ingEntry in AllIngredients)
            {
                // Matches an existing ingredient by its ToString() text, ignoring case; a match is
                // updated in place and not replaced.
                Ingredient theEntryInDB = OurJuiceData.AllAvailableIngredients.Where((fEntry) => fEntry.ToString().ToUpper() == ingEntry.ToString().ToUpper()).FirstOrDefault();
                
                //new entry - add to DB
                if ( theEntryInDB == null)
                {
                    TotalAdded++;
                    OurJuiceData.AddNewIngredient(ingEntry);
                }
                //update entry in DB
                else
                {
                    // Only the fields below are copied. Name, category folder, manufacturer, type,
                    // vendor and alarm threshold of the existing entry stay as they were.
                    TotalUpdated++;

                    theEntryInDB.AmountInInventory = ingEntry.AmountInInventory;
                    theEntryInDB.Cost = ingEntry.Cost;
                    theEntryInDB.CostMLs = ingEntry.CostMLs;
                    theEntryInDB.DefaultPercentage = ingEntry.DefaultPercentage;
                    theEntryInDB.DefaultPGPercentage = ingEntry.DefaultPGPercentage;
                    theEntryInDB.DefaultVGPercentage = ingEntry.DefaultVGPercentage;
                    theEntryInDB.DefaultDropsPerML = ingEntry.DefaultDropsPerML;
                    theEntryInDB.DefaultGramsPerML = ingEntry.DefaultGramsPerML;
                    theEntryInDB.AmountInInventory = ingEntry.AmountInInventory;
                    theEntryInDB.DefaultMGNicotineLevel = ingEntry.DefaultMGNicotineLevel;
                    theEntryInDB.DefaultNotes = ingEntry.DefaultNotes;
                    theEntryInDB.PurchaseDate = ingEntry.PurchaseDate;

                }
            };

            MessageBox.Show("Added " + TotalAdded + " ingredients.\nUpdated " + TotalUpdated + " ingredients.\nAdded " + TotalManAdded + " manufacturers.", "Import complete", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Reads one sheet row into a new Ingredient. A blank name returns null with an empty
        /// error. Otherwise the ingredient is returned even when errorMessage is set, and the
        /// caller must test the message before using it. Percent columns hold 0 to 100 and are
        /// divided by 100.
        /// </summary>
        Ingredient LoadIngredient(int rowNumber, out string errorMessage)
        {
            errorMessage = "";

            Ingredient theNewIng = new Ingredient();

            string outString;
            decimal outDecimal;
            DateTime? outDate;

            theNewIng.Name = GetIngValue(ColumnInfo.ColumnTypes.IngredientName, rowNumber, out outString);
            if (theNewIng.Name == "") return null;
            theNewIng.InventoryThreshhold = GetIngValue(ColumnInfo.ColumnTypes.AlarmThreshold, rowNumber, out outDecimal);
            theNewIng.FolderName = GetIngValue(ColumnInfo.ColumnTypes.CategoryName, rowNumber, out outString);
            theNewIng.Cost = GetIngValue(ColumnInfo.ColumnTypes.Cost, rowNumber, out outDecimal);
            theNewIng.CostMLs = GetIngValue(ColumnInfo.ColumnTypes.CostMLs, rowNumber, out outDecimal);
            // Example: a cell of 5 gives 0.05. A zero result, which includes a cell whose decimal
            // value is null, is replaced by 0.00000001, so the stored default is never exactly
            // zero.
            theNewIng.DefaultPercentage = GetIngValue(ColumnInfo.ColumnTypes.DefaultPer, rowNumber, out outDecimal) / 100M;
            if (theNewIng.DefaultPercentage == 0.0M)
            {
                theNewIng.DefaultPercentage = 0.00000001M;
            };
            theNewIng.DefaultDropsPerML = GetIngValue(ColumnInfo.ColumnTypes.DropsPerML, rowNumber, out outDecimal);
            // Anything below 1, such as 0.5 or an empty cell read as 0, is raised to 1.
            if (theNewIng.DefaultDropsPerML < 1)
            {
                theNewIng.DefaultDropsPerML = 1;
            };
            theNewIng.DefaultGramsPerML = GetIngValue(ColumnInfo.ColumnTypes.GramsPerML, rowNumber, out outDecimal);
            theNewIng.AmountInInventory = GetIngValue(ColumnInfo.ColumnTypes.Inventory, rowNumber, out outDecimal);
            // Kept as text here and resolved to a Manufacturer object after all cells are read.
            string ManufacturerName = GetIngValue(ColumnInfo.ColumnTypes.ManufacturName, rowNumber, out outString);
            theNewIng.DefaultMGNicotineLevel = GetIngValue(ColumnInfo.ColumnTypes.MGperML, rowNumber, out outDecimal);
            theNewIng.DefaultNotes = GetIngValue(ColumnInfo.ColumnTypes.Notes, rowNumber, out outString);
            theNewIng.DefaultPGPercentage = GetIngValue(ColumnInfo.ColumnTypes.PGPer, rowNumber, out outDecimal) / 100M;
            // Stays null when the cell gives no date value.
            theNewIng.PurchaseDate = GetIngValue(ColumnInfo.ColumnTypes.PurcaseDate, rowNumber, out outDate);
            string TypeValue = GetIngValue(ColumnInfo.ColumnTypes.Type, rowNumber, out outString);
            theNewIng.Vendor = GetIngValue(ColumnInfo.ColumnTypes.Vendor, rowNumber, out outString);            
            theNewIng.DefaultVGPercentage = GetIngValue(ColumnInfo.ColumnTypes.VGPer, rowNumber, out outDecimal) / 100M;


            //find or make the manufacturer
            if (ManufacturerName == "")
            {
                theNewIng.ManEntry = null;
            }
            else
            {
                // Lookup order, ignoring case: the saved manufacturer list first, then those
                // created earlier in this import, and only then a new one. That new one is not
                // saved until the import succeeds.
                Manufacturer theMan = OurDefaultOptions.ManufacturerList.Where(manEntry => ManufacturerName.ToUpper() == manEntry.Name.ToUpper()).FirstOrDefault();
                if (theMan == null)
                {                    
                    theMan = NewManufacturers.Where(manEntry => ManufacturerName.ToUpper() == manEntry.Name.ToUpper()).FirstOrDefault();

                    if (theMan == null)
                    {
                        theMan = new Manufacturer(ManufacturerName);
                        NewManufacturers.Add(theMan);
                    }
                }
                theNewIng.ManEntry = theMan;
            }
            
            //get the type of ingredient
            if (TypeValue.ToUpper() == Ingredient.IngredientTypeValues.Nicotine.ToString().ToUpper())
            {
                theNewIng.IngredientType = Ingredient.IngredientTypeValues.Nicotine;
            }
            else if (TypeValue.ToUpper() == Ingredient.IngredientTypeValues.PGEntry.ToString().ToUpper())
            {
                theNewIng.IngredientType = Ingredient.IngredientTypeValues.PGEntry;
            }
            else if (TypeValue.ToUpper() == Ingredient.IngredientTypeValues.VGEntry.ToString().ToUpper())
            {
                theNewIng.IngredientType = Ingredient.IngredientTypeValues.VGEntry;
            }
            else
            {
                theNewIng.IngredientType = Ingredient.IngredientTypeValues.Flavor;
            };

            //error check for a bunch of entries
            if (theNewIng.DefaultPercentage < 0 || theNewIng.DefaultPercentage > 1.0M)
            {
                errorMessage = "Invalid default percentage, it must be between 0 and 100";
            }
            else if (theNewIng.DefaultPGPercentage < 0 || theNewIng.DefaultPGPercentage > 1.0M)
            {
                errorMessage = "Invalid PG percentage, it must be between 0 and 100";
            }
            else if (theNewIng.DefaultVGPercentage < 0 || theNewIng.DefaultVGPercentage > 1.0M)
            {
                errorMessage = "Invalid VG percentage, it must be between 0 and 100";
            }
            else if (theNewIng.DefaultPGPercentage + theNewIng.DefaultVGPercentage > 1.0M)
            {
                errorMessage = "PG % + VG % must be less or equal to 100";
            };

            //done
            return theNewIng;
        }
        
        /// <summary>
        /// Relies on the constructor's heading check having located every column before any row is
        /// read. A null cell text becomes "", and any other text is trimmed, so a cell holding only
        /// spaces reads as "".
        /// </summary>
        string GetIngValue(ColumnInfo.ColumnTypes colType, int rowNumber, out string theValue)
        {
            int theColNumber = ColumnInfo.GetColumnNumber((colType), AllColumns);
            theValue = OurWorksheet.Cells[rowNumber, theColNumber].TextValue;
            if (theValue == null)
            {
                theValue = "";
            }
            else
            {
                theValue = theValue.Trim();
            }
            
            return theValue;
        }

        /// <summary>
        /// A null DecimalValue reads as 0. The out value and the return value are the same, and
        /// callers use only the return.
        /// </summary>
        decimal GetIngValue(ColumnInfo.ColumnTypes colType, int rowNumber, out decimal theValue)
        {
            int theColNumber = ColumnInfo.GetColumnNumber((colType), AllColumns);

            decimal? outDecval = OurWorksheet.Cells[rowNumber, theColNumber].DecimalValue;

            if (outDecval == null)
            {
                theValue = 0;
                }
            else
            {
                theValue = (decimal)outDecval;
            }
            

            return theValue;
        }

        /// <summary>
        /// Passes the cell's DateTimeValue through unchanged, null included.
        /// </summary>
        DateTime? GetIngValue(ColumnInfo.ColumnTypes colType, int rowNumber, out DateTime? theValue)
        {
            int theColNumber = ColumnInfo.GetColumnNumber((colType), AllColumns);

            theValue = OurWorksheet.Cells[rowNumber, theColNumber].DateTimeValue;         

            return theValue;
        }

        /// <summary>
        /// Scans row 1 across columns 1 through TotalColumns. Each cell is trimmed and upper-cased
        /// before the labels are compared; for example, "  pg % " matches "PG %". Cells matching no
        /// label are ignored, and if a label appears twice, the later column wins.
        /// </summary>
        private void LocateAllColumnHeadings()
        {            
            for (int theCol = 1; theCol <= TotalColumns; theCol++)
            {
                string TextValue = OurWorksheet.Cells[ColumnTitleRow, theCol].TextValue;
                if (TextValue == null) continue;
                TextValue = TextValue.Trim().ToUpper();

                ColumnInfo theCell = AllColumns.Where((theEntry) => theEntry.ColumnLabel.ToUpper() == TextValue).FirstOrDefault();
                
                if (theCell != null)
                {
                    theCell.ColumnFound = true;
                    theCell.ColumnNumber = theCol;
                }
            };
        }
        
    }
}
