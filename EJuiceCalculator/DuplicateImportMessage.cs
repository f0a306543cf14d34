using System;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    public partial class DuplicateImportMessage : EJuiceCalculator.MyFormClass 
    {
        /// <summary>
        /// Static, so the remembered choice outlives each dialog and carries across calls until
        /// ResetApplyToAll clears it. A new import batch should reset it first.
        /// </summary>
        private static bool ApplyToAll = false;
        private static DuplicateNameResults.HowToHandleValues HowToApply;

        private bool rememberLastApplyToAll;
        private Recipe TheRecipe;
        private JuiceData OurJuiceData;

        // Creates a static method to process the duplicates for you. Allows re-testing, etc. without
        // duplicating the code.

        /// <summary>
        /// Checks to see if a recipe is a duplicate and asks the user how to handle it if so. 
        /// </summary>
        /// <returns>Returns how the caller should handle the recipe, whether that applies to all
        /// further duplicates, and the new name if the user chose one.</returns>
        public static DuplicateNameResults DuplicateNameProcessing(Recipe theRecipe, JuiceData theJuiceData, bool singleRecipeProcessing)
        {
            DuplicateNameResults results = new DuplicateNameResults();

            // Both sides are upper-cased, so "Mango" and "MANGO" count as the same name.
            if(!IsDuplicateName(theRecipe.Name.ToUpper(), theJuiceData))
            {
                // A name that is not a duplicate comes back as Rename with its own name. This
                // leaves the remembered choice untouched.
                results.ApplyToAll = false;
                results.HowToHandle = DuplicateNameResults.HowToHandleValues.Rename;
                results.NewName = theRecipe.Name;
                return results;
            }
            // A remembered choice is checked only after a duplicate is found. NewName stays empty
            // on this path.
            if (ApplyToAll)
            {
                results.ApplyToAll = ApplyToAll;
                results.HowToHandle = HowToApply;
                return results;
            }

            DuplicateImportMessage importMessage = new DuplicateImportMessage(theRecipe, theJuiceData, singleRecipeProcessing);
            importMessage.ShowDialog();

            // The controls are read after ShowDialog returns. This must happen before Dispose
            // below.
            results.ApplyToAll = importMessage.checkBoxApplyToAll.Checked;
            if(importMessage.radioButtonDontImport.Checked)
            {
                results.HowToHandle = DuplicateNameResults.HowToHandleValues.DontImport;
            }
            else
            {
                if (importMessage.radioButtonImporterChoose.Checked)
                {
                    results.HowToHandle = DuplicateNameResults.HowToHandleValues.LetImporterDecide;
                }
                else
                {
                    // Only this path changes the caller's recipe, using the trimmed name. A typed
                    // name cannot fit other recipes, so ApplyToAll is forced off and the next
                    // duplicate asks again.
                    results.NewName = importMessage.textBoxNewName.Text.Trim(); 
                    theRecipe.Name = results.NewName;
                    results.ApplyToAll = false;
                    results.HowToHandle = DuplicateNameResults.HowToHandleValues.Rename;
                }
            }
            ApplyToAll = results.ApplyToAll;
            HowToApply = results.HowToHandle;
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            importMessage.Dispose();

            return results;
        }


        /// <summary>
        /// HowToApply is left as is; it is read only while ApplyToAll is true.
        /// </summary>
        public static void ResetApplyToAll()
        {
            ApplyToAll = false;
        }


        /// <summary>
        /// Creates a new DuplicateImportMessage dialog box and fills in the message based on the duplicate recipe found
        /// </summary>
        /// <param name="theRecipe"></param>
        /// <param name="theJuiceData"></param>
        /// <param name="singleRecipeProcessing"></param>
        public DuplicateImportMessage(Recipe theRecipe, JuiceData theJuiceData, bool singleRecipeProcessing)
        {
            TheRecipe = theRecipe;
            OurJuiceData = theJuiceData;
            InitializeComponent();

            if (singleRecipeProcessing)
            {
                checkBoxApplyToAll.Visible = false;
            }
            else
            {
                checkBoxApplyToAll.Visible = true;
            }


            textBoxNewName.Text = theRecipe.Name;
            labelMessage.Text = "Recipe \"" + theRecipe.Name + "\" already exists. What would you like to do?";
        }

        /// <summary>
        /// CheckedChanged also fires on uncheck. The saved checkbox state is restored when another
        /// option is picked.
        /// </summary>
        private void radioButtonUseThisName_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUseThisName.Checked)
            {
                textBoxNewName.Enabled = true;
                // Make sure apply to all is disabled
                rememberLastApplyToAll = checkBoxApplyToAll.Checked;
                checkBoxApplyToAll.Checked = false;
                checkBoxApplyToAll.Enabled = false;
                // The rules for enabling OK differ per option, so they are re-evaluated.
                textBoxNewName_TextChanged(null, null);
            }
            else
            {
                textBoxNewName.Enabled = false;
                checkBoxApplyToAll.Checked = rememberLastApplyToAll;
                checkBoxApplyToAll.Enabled = true;
                textBoxNewName_TextChanged(null, null);
            }

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only a typed name needs checking against the library; the other options close at
            // once.
            if (!radioButtonUseThisName.Checked)
            {
                Close();
            }
            else
            {
                // Check to make sure the name isn't already there:
                if (IsDuplicateName(textBoxNewName.Text.Trim().ToUpper(),OurJuiceData))
                {
                    // The dialog stays open until a free name is entered.
                    MessageBox.Show("The new name already exists. Choose a different name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    Close();
                }
            }
        }

        // Determines whether there is a recipe with the same name in the libarary
        private static bool IsDuplicateName(string theName, JuiceData theJuiceData)
        {
            // Process is to find the first matching name in the list. If the FirstOrDefault returns null, then there is not a match
            // and we are ok to proceed.
            if (theJuiceData.AllRecipes.Where((SelroFen.Recipe theRecord) =>
            {
                //  If the name is the same as the other one, return true
                if (theName == theRecord.Name.ToUpper())
                {
                    // theName must already be upper-cased by the caller. An empty recipe list
                    // never matches.
                    return true;
                }
                return false;
            }).FirstOrDefault() == null)
            {
                return false;
            }
            return true;
        }

        private void textBoxNewName_TextChanged(object sender, EventArgs e)
        {
            if (!radioButtonUseThisName.Checked)
            {
                buttonOK.Enabled = true;
            }
            else
            {
                // A name of only spaces counts as empty, matching the Trim at save time.
                if(textBoxNewName.Text.Trim() == "")
                {
                    buttonOK.Enabled = false;
                }
                else
                {
                    buttonOK.Enabled = true;
                }
            }
        }
    }

    public class DuplicateNameResults
    {
        /// <summary>
        /// Indicates how the caller should process teh duplicate
        /// </summary>
        public enum HowToHandleValues
        {
            LetImporterDecide,
            Rename,
            DontImport
        }

        /// <summary>
        /// Unless set, this is the first enum value, LetImporterDecide.
        /// </summary>
        public HowToHandleValues HowToHandle;
        /// <summary>
        /// Every path in DuplicateNameProcessing overwrites this default.
        /// </summary>
        public bool ApplyToAll = true;
        public string NewName = "";
    }

}
