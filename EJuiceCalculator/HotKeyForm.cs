using System;
using System.Linq;
using System.Windows.Forms;

using SelroFen;

namespace EJuiceCalculator
{
    /// <summary>
    /// The hot key options window: lists the user's hot keys and lets the user bind a modifier
    /// and key to one action of one window, or delete a binding. Each change is saved with the
    /// options.
    /// </summary>
    public partial class HotKeyForm : Form
    {
        private readonly DefaultOptions OurDefaultOptions;

        public HotKeyForm(DefaultOptions theOptions)
        {
            InitializeComponent();
            OurDefaultOptions = theOptions;
            if (OurDefaultOptions.UserKeyDefinitions == null)
                OurDefaultOptions.UserKeyDefinitions = new HotKeyDefinitions();

            comboBoxWindow.Items.AddRange(HotKeyDefinitions.WindowList);
            comboBoxSpecialKey.Items.AddRange(HotKeyDefinitions.SpecialLabelList);
            for (char aKey = 'a'; aKey <= 'z'; aKey++)
                comboBoxKey.Items.Add(aKey);
            for (char aKey = '0'; aKey <= '9'; aKey++)
                comboBoxKey.Items.Add(aKey);

            LoadHotKeyList();
        }

        // one line per user hot key: window, key and action
        private void LoadHotKeyList()
        {
            listViewHotKeys.Items.Clear();
            foreach (HotKeyEntry anEntry in OurDefaultOptions.UserKeyDefinitions.UserDefinedHotKeys)
            {
                HotKeyWindowLabels windowLabel = HotKeyDefinitions.WindowList.FirstOrDefault(w => w.WindowType == anEntry.WindowType);
                HotKeySpecialLabels specialLabel = HotKeyDefinitions.SpecialLabelList.FirstOrDefault(s => s.SpecialKey == anEntry.SpecialKey);
                HotKeyKeyLabels keyLabel = HotKeyDefinitions.KeyList.FirstOrDefault(k => k.WindowType == anEntry.WindowType && k.KeyFunction == anEntry.KeyFunction);

                ListViewItem anItem = new ListViewItem(windowLabel != null ? windowLabel.Label : anEntry.WindowType.ToString());
                anItem.SubItems.Add((specialLabel != null ? specialLabel.Label : anEntry.SpecialKey.ToString()) + "+" + char.ToUpper(anEntry.Key));
                anItem.SubItems.Add(keyLabel != null ? keyLabel.Label : anEntry.KeyFunction.ToString());
                anItem.Tag = anEntry;
                listViewHotKeys.Items.Add(anItem);
            }
        }

        // the actions offered are those of the selected window
        private void comboBoxWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxFunction.Items.Clear();
            HotKeyWindowLabels theWindow = comboBoxWindow.SelectedItem as HotKeyWindowLabels;
            if (theWindow == null)
                return;
            comboBoxFunction.Items.AddRange(HotKeyDefinitions.KeyList.Where(k => k.WindowType == theWindow.WindowType).ToArray());
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            HotKeyWindowLabels theWindow = comboBoxWindow.SelectedItem as HotKeyWindowLabels;
            HotKeyKeyLabels theFunction = comboBoxFunction.SelectedItem as HotKeyKeyLabels;
            HotKeySpecialLabels theSpecialKey = comboBoxSpecialKey.SelectedItem as HotKeySpecialLabels;
            if (theWindow == null || theFunction == null || theSpecialKey == null || comboBoxKey.SelectedItem == null)
            {
                MessageBox.Show("Select a window, an action, a modifier and a key.", "Hot key", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            char theKey = (char)comboBoxKey.SelectedItem;

            // a key runs one action in a window, so the new binding replaces an old one of the same key
            OurDefaultOptions.UserKeyDefinitions.UserDefinedHotKeys.RemoveAll(k => k.WindowType == theWindow.WindowType &&
                k.SpecialKey == theSpecialKey.SpecialKey && k.Key == theKey);
            OurDefaultOptions.UserKeyDefinitions.UserDefinedHotKeys.Add(new HotKeyEntry(theWindow.WindowType, theSpecialKey.SpecialKey,
                theKey, theFunction.KeyFunction));
            OurDefaultOptions.SaveData();
            LoadHotKeyList();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listViewHotKeys.SelectedItems.Count == 0)
                return;
            OurDefaultOptions.UserKeyDefinitions.UserDefinedHotKeys.Remove((HotKeyEntry)listViewHotKeys.SelectedItems[0].Tag);
            OurDefaultOptions.SaveData();
            LoadHotKeyList();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void HotKeyForm_Load(object sender, EventArgs e)
        {
            HotKeyFunctionEntry[] theEntries =
            {
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.HotAddHotKey, buttonAdd_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.HotDeleteKey, buttonDelete_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.HotExit, buttonExit_Click)
            };
            new HotKeyMonitor(this, OurDefaultOptions, HotKeyDefinitions.WindowTypes.HotKeyOptions, theEntries);
        }
    }
}
