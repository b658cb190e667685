/*
 * Shows the saved sort, history and cache settings from Program.Settings and writes them back only
 * when OK is pressed. The constructor fills each control from the settings. The cache checkbox
 * handler enables or disables the two cache count boxes. The OK handler copies every control into
 * the settings, clears both history lists when saving history is off, then calls Settings.Save.
 * The OK and Cancel buttons carry dialog results, so the form closes after either.
 */
using System;
using System.Windows.Forms;

namespace Melvatia.Descrambler
{
    internal sealed partial class OptionsForm : Form
    {
        #region Public Constructor
        public OptionsForm()
        {
            InitializeComponent();

            sortOrderComboBox.Items.Add(SortOrder.Ascending);
            sortOrderComboBox.Items.Add(SortOrder.Descending);
            sortOrderComboBox.SelectedItem = Program.Settings.MatchesSortOrder;

            sortByColumnComboBox.Items.AddRange(new object[]
            {
                "Word",
                "Length"
            });

            sortByColumnComboBox.SelectedItem = Program.Settings.MatchesSortByColumn;
            historySizeNumericUpDown.Value = Program.Settings.HistorySize;
            saveHistoryCheckBox.Checked = Program.Settings.SaveHistory;

            // These lines match the count boxes to the checkbox's starting state. Setting Checked
            // below raises CheckedChanged only if the value changes, and that handler then
            // re-syncs them.
            unfilteredCacheCountNumericUpDown.Enabled = enableCacheCheckBox.Checked;
            filteredCacheCountNumericUpDown.Enabled = enableCacheCheckBox.Checked;

            enableCacheCheckBox.Checked = Program.Settings.CacheEnabled;
            unfilteredCacheCountNumericUpDown.Value = Program.Settings.UnfilteredCacheCount;
            filteredCacheCountNumericUpDown.Value = Program.Settings.FilteredCacheCount;
        }
        #endregion

        #region Private Event Handlers
        private void enableCacheCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            unfilteredCacheCountNumericUpDown.Enabled = enableCacheCheckBox.Checked;
            filteredCacheCountNumericUpDown.Enabled = enableCacheCheckBox.Checked;
        }
        
        /// <summary>
        /// Clears both history lists at once. Cancel does not restore them, and this handler does
        /// not call Save itself.
        /// </summary>
        private void clearHistoryButton_Click(object sender, EventArgs e)
        {
            Program.Settings.AlphabetsHistory.Clear();
            Program.Settings.RegularExpressionPatternHistory.Clear();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Program.Settings.MatchesSortByColumn = sortByColumnComboBox.SelectedItem.ToString();
            Program.Settings.MatchesSortOrder = (SortOrder) sortOrderComboBox.SelectedItem;
            
            Program.Settings.HistorySize = (int)historySizeNumericUpDown.Value;
            Program.Settings.SaveHistory = saveHistoryCheckBox.Checked;

            Program.Settings.CacheEnabled = enableCacheCheckBox.Checked;
            Program.Settings.UnfilteredCacheCount = (int)unfilteredCacheCountNumericUpDown.Value;
            Program.Settings.FilteredCacheCount = (int)filteredCacheCountNumericUpDown.Value;

            // With saving turned off, stored history is dropped here rather than kept for a later
            // session.
            if (!saveHistoryCheckBox.Checked)
            {
                Program.Settings.AlphabetsHistory.Clear();
                Program.Settings.RegularExpressionPatternHistory.Clear();
            }

            Program.Settings.Save();
        }
        #endregion

        #region Protected Instance Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
