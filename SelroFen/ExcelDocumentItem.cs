using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using DocumentFormat.OpenXml;

namespace SelroFen {
    //-- Class to encapsulating an excel workbook
    public class ExcelDocumentItem {

        //-- Object representing an excel workbook that has been opened
        public SpreadsheetDocument OpenedDocument;
        private string ResultingFileName;

        //*************************************
        // Constructor
        //*************************************

        public ExcelDocumentItem() {
        }

        //-- Opens an Excel workbook object for working with in the Coretrak application
        //-- First arg is the original filename, second is the resulting file name
        //   normally these should be the same, but NOT ALWAYS
        public bool OpenExcelDocument(string originalFileName, string resultingFileName, out string errorMsg) {
            errorMsg = "";
            ResultingFileName = resultingFileName;
            // The names are compared case-insensitively, so paths differing only in case count as
            // the same file and the workbook is edited in place. Otherwise the original is copied
            // over any existing target, and the original is never modified.
            if (originalFileName.ToUpper() != resultingFileName.ToUpper()) {
                    try {
                        File.Copy(originalFileName, resultingFileName, true);
                    } catch (Exception e) {
                        errorMsg = e.Message;
                        return false;
                    }
            }
            // The file is opened for editing, so every later change lands in the resulting file,
            // not the original.
            OpenedDocument = SpreadsheetDocument.Open(resultingFileName, true);
            if (OpenedDocument == null) {
                return false;
            }
            return true;
        }

        //-- Returns ExcelSheetItem object corresponding to the sheetname
        public ExcelSheetItem SelectSheet(string sheetName) {

            foreach (Sheet theSheet in OpenedDocument.WorkbookPart.Workbook.Descendants<Sheet>()) {
                        // Matching ignores case, and the first sheet in workbook order wins.
                        if (theSheet.Name.ToString().ToUpper() == sheetName.ToUpper()) {
                            return new ExcelSheetItem(this, theSheet);
                        }
            }
            return null; //-- didn't find it
        }

        /// <summary>
        /// Close then Dispose. OpenedDocument must not be used after this call.
        /// </summary>
        public void CloseDocument() { //-- Release the memory used
            OpenedDocument.Close();
            OpenedDocument.Dispose();
        }
        //-- Returns a NEW ExcelSheetItem that is a copy of the current sheet
        public ExcelSheetItem CopySheet(string currentSheet, string newSheet) {
            //-- Returns null if the current sheet does not exist
            Sheet existingSheet = null;
            int sheetNum;
            Sheet theNewSheet;
            foreach (Sheet tSheet in OpenedDocument.WorkbookPart.Workbook.Descendants<Sheet>()) {
                // The new name is checked for duplicates first, so a clash throws even when the
                // source sheet does not exist.
                if (tSheet.Name.ToString().ToUpper() == newSheet.ToUpper())
                {
                    existingSheet = tSheet;
                    break;
                }
            }
            if (existingSheet != null) { //-- newSheet name already exist, problem
                throw new Exception("Sheet already exists: " + newSheet);
            }
            //-- First find the original sheet
            sheetNum = 0;
            foreach (Sheet tSheet in OpenedDocument.WorkbookPart.Workbook.Descendants<Sheet>()) {
                if (tSheet.Name.ToString().ToUpper() == currentSheet.ToUpper()) {
                    existingSheet = tSheet;
                    break;
                }
                // sheetNum counts only the sheets before the match. For example, the third sheet
                // gives 2, which CopyTheSheet uses as a position in the Sheets children.
                sheetNum++;
            }
            if (existingSheet == null) {
                return null; //-- couldn't find the original sheet name
            }
            //-- copy it!!
            theNewSheet = CopyTheSheet(sheetNum, newSheet);
            return new ExcelSheetItem(this, theNewSheet);
        }
        private Sheet CopyTheSheet(int sNum, string newName) {
            //-- Copy a sheet object from sheet # sNum, to a new sheet name newName.
            //-- assumes makes sure when calling this that the newName does not exist alrady!!
            var tempWorkbook = SpreadsheetDocument.Create(new MemoryStream(), SpreadsheetDocumentType.Workbook);
            var tempWorkbookpart = tempWorkbook.AddWorkbookPart();
            
            // The source part is found by position in the Sheets element, so this relies on the
            // Sheets children being in the same order that CopySheet counted.
            var sourcepart = (WorksheetPart)OpenedDocument.WorkbookPart.GetPartById(((Sheet)(OpenedDocument.WorkbookPart.Workbook.Sheets).ChildElements.GetItem(sNum)).Id);
            // The part goes through a throwaway in-memory package so that adding it back to this
            // workbook creates a separate copy with its own id. The copy is not the source part
            // shared under a second relationship.
            var temppart = tempWorkbookpart.AddPart(sourcepart);

            var worksheetPart = OpenedDocument.WorkbookPart.AddPart(temppart);
            Sheets theSheets = OpenedDocument.WorkbookPart.Workbook.GetFirstChild<Sheets>();
            var newsheet = new Sheet();
            
            newsheet.Id = OpenedDocument.WorkbookPart.GetIdOfPart(worksheetPart);
            newsheet.Name = newName;
            //-- find unique sheetid
            uint newSheetID = 1;
            bool bFound = false;
            uint tValue;
            // This finds the smallest sheetId not in use by rescanning after every bump. For
            // example, ids 1, 2 and 4 give 3, and ids 1, 3 and 2 give 4.
            while (!bFound) {
                tValue = newSheetID;
                foreach (OpenXmlElement s in theSheets.ChildElements) {
                    var sheet = s as Sheet;
                    if (newSheetID == sheet.SheetId.Value) {
                        newSheetID++;
                        break;
                    }
                }
                if (tValue == newSheetID) {
                    bFound = true;
                }
            }
            newsheet.SheetId = newSheetID;
            // The new sheet is appended last, after all existing sheets.
            theSheets.Append(newsheet);
            return newsheet;
        }

        public void DeleteAWorkSheet( string sheetToDelete) {
            
            // http://stackoverflow.com/questions/34320329/delete-sheet-openxml-excel

            string Sheetid = "";
            WorkbookPart workbookPart = OpenedDocument.WorkbookPart;

            // Get a list of the cache definition parts. We need to load these into memory so that we can delete
            // one or more of them later. If we try to iterate over workbookPart.PivotTableCacheDefinitionParts,
            // we'll get this exception: System.InvalidOperationException: Collection was modified; enumeration operation may not execute.
            IEnumerable<PivotTableCacheDefinitionPart> cacheDefinitionParts = workbookPart.PivotTableCacheDefinitionParts;
            Dictionary<PivotTableCacheDefinitionPart, String> cacheDefinitionPartsState = new Dictionary<PivotTableCacheDefinitionPart, string>();

            // Loop through each of the pivot table cache definition parts. 
            foreach (PivotTableCacheDefinitionPart pivotTableCacheDefinitionPart in cacheDefinitionParts) {
                // The pivot cache source is matched to the sheet name exactly, including case,
                // unlike SelectSheet. The matches are collected first and deleted in the next
                // loop, because the part collection cannot change while it is being enumerated.
                if (pivotTableCacheDefinitionPart.PivotCacheDefinition.Descendants<CacheSource>().
                    Where(s => s.WorksheetSource.Sheet == sheetToDelete).Count() > 0) {
                    cacheDefinitionPartsState.Add(pivotTableCacheDefinitionPart, pivotTableCacheDefinitionPart.ToString());
                }
            }
            foreach (var def in cacheDefinitionPartsState) {
                string cacheRelId = workbookPart.GetIdOfPart(def.Key);
                PivotCaches pivotCaches = workbookPart.Workbook.GetFirstChild<PivotCaches>();
                if (pivotCaches != null) {
                    foreach (PivotCache pc in pivotCaches.Elements<PivotCache>().Where(p => p.Id != null && p.Id.Value == cacheRelId).ToList()) {
                        pc.Remove();
                    }
                    if (!pivotCaches.HasChildren) {
                        pivotCaches.Remove();
                    }
                }
                foreach (WorksheetPart wsPart in workbookPart.WorksheetParts) {
                    foreach (PivotTablePart ptPart in wsPart.PivotTableParts.Where(p => p.PivotTableCacheDefinitionPart == def.Key).ToList()) {
                        wsPart.DeletePart(ptPart);
                    }
                }
                workbookPart.DeletePart(def.Key);
            }

            // Remove Sheet from Workbook
            // _____________________________________________________________________________________________________
            Sheet theSheet = workbookPart.Workbook.Descendants<Sheet>().
                   Where(s => s.Name == sheetToDelete).FirstOrDefault();
            // This check runs after the pivot caches have already been deleted.
            if (theSheet == null) {
                throw new Exception("Sheet does not exist: " + sheetToDelete);
            }
            // The SheetId is saved now because the Sheet element is removed below and calcChain
            // entries refer to sheets by this id.
            Sheetid = theSheet.SheetId;  // store this for deleting cells referencing this sheetid
            // The part is looked up through the relationship id before the Sheet element and the
            // part are removed.
            WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(theSheet.Id);
            theSheet.Remove();
            workbookPart.DeletePart(worksheetPart);

            // Remove any  Name Ranges with sheetname prefix
            // _____________________________________________________________________________________________________
            DefinedNames tDefinedNames = workbookPart.Workbook.Descendants<DefinedNames>().FirstOrDefault();
            if (tDefinedNames != null) {
                List<DefinedName> deleteNames = new List<DefinedName>();
                string namePattern = "(?<![\\w.'])(" + Regex.Escape(sheetToDelete) + "|'" + Regex.Escape(sheetToDelete.Replace("'", "''")) + "')!";
                foreach (DefinedName dName in tDefinedNames) {
                    // This matches a whole sheet reference, quoted or not, in the formula text,
                    // and it is case-sensitive.
                    if (Regex.IsMatch(dName.Text, namePattern)) {
                        deleteNames.Add(dName);
                    }
                }
                foreach (var delName in deleteNames) { //--must delete the cell objects outside of the foreach statement, otherwise get error doing it inside
                    delName.Remove();
                }
            }

            // Remove cells in the calculation chaing that reference the sheet
            // _____________________________________________________________________________________________________

            CalculationChainPart calcChainPart = workbookPart.CalculationChainPart;
            if (calcChainPart != null) {
                           
                    // This query is deferred, so the cells are copied into a list before any are
                    // removed.
                    string lastSheetId = "0";
                    IEnumerable<CalculationCell> cellsFromDeletedSheet =
                        calcChainPart.CalculationChain.Descendants<CalculationCell>()
                                   .Where(c => (lastSheetId = (c.SheetId != null ? c.SheetId.Value.ToString() : lastSheetId)) == Sheetid);

                var deleteCells = new List<CalculationCell>();

                        foreach (var cfd in cellsFromDeletedSheet) { 
                            deleteCells.Add(cfd);
                        }
                        foreach (var cCell in deleteCells) {  //--must delete the cell objects outside of the foreach statement, otherwise get error doing it inside
                            cCell.Remove();
                        }

                        // When every entry was removed, the calculation chain part is deleted
                        // rather than left empty.
                        if (calcChainPart.CalculationChain.Count() == 0) {
                            workbookPart.DeletePart(calcChainPart);
                        }
                    }
                }
    }
         
         
}
