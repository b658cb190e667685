/*
 * Runs a word search and shows its results: letters and an optional regular expression from two
 * history-backed combo boxes are normalised, validated and passed to the assigned
 * DescramblerController, and the returned words go into searchResults. A virtual-mode ListView
 * builds each row from that list by index, so sorting reorders the list in place and
 * VirtualListSize must track its Count. Each history collection is both drop-down data and
 * autocomplete source, and its change handler rebinds the box and restores the last searched text.
 * Status text leaves through StatusEvent, and Enter and Escape in the inputs act as Search and
 * Reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Melvatia.Descrambler.Engine;

namespace Melvatia.Descrambler
{
    internal sealed partial class WorksheetUserControl : UserControl
    {
        /// <summary>
        /// Must be assigned through DescramblerController before the first search, because
        /// searchButton_Click calls Search on it directly.
        /// </summary>
        private DescramblerController descramblerController;

        /// <summary>
        /// Direction of the current order of searchResults. It stays None until a search finds the
        /// saved sort column, and ColumnClick flips it.
        /// </summary>
        private SortOrder matchesSortOrder;
        /// <summary>
        /// Last letters and pattern actually searched. AutoCompleteCustomSource_CollectionChanged
        /// writes them back into the boxes after each rebind.
        /// </summary>
        private string currentAlphabets;
        private string currentRegularExpressionPattern;
        /// <summary>
        /// Null before the first search and after Reset. Otherwise every virtual row and the Copy
        /// command index into it.
        /// </summary>
        private List<string> searchResults;

        public event EventHandler<StatusEventArgs> StatusEvent;

        public WorksheetUserControl()
        {
            this.InitializeComponent();
            // Starts empty rather than null, so the Length check in CurrentAlphabets works before
            // any search.
            this.currentAlphabets = string.Empty;
        }

        public DescramblerController DescramblerController
        {
            get
            {
                return this.descramblerController;
            }
            set
            {
                this.descramblerController = value;
            }
        }

        /// <summary>
        /// The letters of the last search, or empty before any search and after Reset, not what is
        /// typed in the box now.
        /// </summary>
        public string CurrentAlphabets
        {
            get
            {
                if (this.currentAlphabets.Length > 0)
                {
                    return this.currentAlphabets;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public AutoCompleteStringCollection AlphabetsHistory
        {
            get
            {
                return this.alphabetsComboBox.AutoCompleteCustomSource;
            }
            // The old collection's handler is detached first, so a replaced collection no longer
            // drives this box. The value must not be null, since the handler is attached to it
            // afterwards. DataSource is cleared and then set again so the drop-down is rebuilt
            // from the new list.
            set
            {
                if (this.alphabetsComboBox.AutoCompleteCustomSource != null)
                {
                    this.alphabetsComboBox.AutoCompleteCustomSource.CollectionChanged -= this.AutoCompleteCustomSource_CollectionChanged;
                }
                this.alphabetsComboBox.DataSource = null;
                this.alphabetsComboBox.DataSource = value;
                this.alphabetsComboBox.AutoCompleteCustomSource = value;
                this.alphabetsComboBox.AutoCompleteCustomSource.CollectionChanged += this.AutoCompleteCustomSource_CollectionChanged;
            }
        }

        public AutoCompleteStringCollection RegularExpressionPatternHistory
        {
            get
            {
                return this.regularExpressionPatternComboBox.AutoCompleteCustomSource;
            }
            // Same rebinding as AlphabetsHistory, applied to the pattern box.
            set
            {
                if (this.regularExpressionPatternComboBox.AutoCompleteCustomSource != null)
                {
                    this.regularExpressionPatternComboBox.AutoCompleteCustomSource.CollectionChanged -= this.AutoCompleteCustomSource_CollectionChanged;
                }
                this.regularExpressionPatternComboBox.DataSource = null;
                this.regularExpressionPatternComboBox.DataSource = value;
                this.regularExpressionPatternComboBox.AutoCompleteCustomSource = value;
                this.regularExpressionPatternComboBox.AutoCompleteCustomSource.CollectionChanged += this.AutoCompleteCustomSource_CollectionChanged;
            }
        }

        public List<string> SearchResults
        {
            get
            {
                // Returns the live list, not a copy, so column sorting reorders what callers see.
                // It is null before a search and after Reset.
                return this.searchResults;
            }
        }

        /// <summary>
        /// Insert and Remove on either history collection land here; any other sender is ignored.
        /// Rebinding DataSource resets the box's Text, so the last searched value is put back and
        /// the caret moved to its end.
        /// </summary>
        private void AutoCompleteCustomSource_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            ComboBox comboBox = null;
            if (sender == this.alphabetsComboBox.AutoCompleteCustomSource)
            {
                comboBox = this.alphabetsComboBox;
            }
            else if (sender == this.regularExpressionPatternComboBox.AutoCompleteCustomSource)
            {
                comboBox = this.regularExpressionPatternComboBox;
            }
            else
            {
                return;
            }
            comboBox.DataSource = null;
            comboBox.DataSource = comboBox.AutoCompleteCustomSource;
            if (comboBox == this.alphabetsComboBox)
            {
                comboBox.Text = this.currentAlphabets;
            }
            else if (comboBox == this.regularExpressionPatternComboBox)
            {
                comboBox.Text = this.currentRegularExpressionPattern;
            }
            comboBox.Select(comboBox.Text.Length, 0);
        }

        /// <summary>
        /// The same menu is attached to the list view and to the control itself. Opening over the
        /// control's own surface is cancelled, so Copy only appears over the list.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (sender is ContextMenuStrip)
            {
                if (((ContextMenuStrip)sender).SourceControl == this)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one index is selected, and it maps straight into
        /// searchResults. Clipboard failures are swallowed, so a failed copy produces no message.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.matchesListView.SelectedIndices.Count > 0)
            {
                try
                {
                    Clipboard.SetText(this.searchResults[this.matchesListView.SelectedIndices[0]]);
                }
                catch (ExternalException)
                {
                }
                catch (ThreadStateException)
                {
                }
            }
        }

        /// <summary>
        /// All four input KeyDown handlers forward only the key code to ProcessInput.
        /// </summary>
        private void alphabetsComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.ProcessInput(e.KeyCode);
        }

        private void regularExpressionPatternComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.ProcessInput(e.KeyCode);
        }

        private void regularExpressionCheckBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.ProcessInput(e.KeyCode);
        }

        private void anagramCheckBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.ProcessInput(e.KeyCode);
        }

        private void regularExpressionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.regularExpressionPatternComboBox.Enabled = this.regularExpressionCheckBox.Checked;
            this.Refresh();
        }

        /// <summary>
        /// Normalises the input first: "  AbC " becomes "abc", while the pattern is only trimmed so
        /// its case is kept. The three checks run in order (empty letters, invalid letters, bad
        /// pattern). On any failure the box is focused and the method returns before any state
        /// changes.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            this.alphabetsComboBox.Text = this.alphabetsComboBox.Text.Trim().ToLower(CultureInfo.CurrentUICulture);
            this.regularExpressionPatternComboBox.Text = this.regularExpressionPatternComboBox.Text.Trim();
            if (this.alphabetsComboBox.Text.Length == 0)
            {
                MessageBox.Show(
                    Properties.Resources.PleaseInputAlphabets,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1,
                    0);
                this.alphabetsComboBox.Focus();
                return;
            }
            if (!DescramblerEngine.ValidateAlphabets(this.alphabetsComboBox.Text))
            {
                MessageBox.Show(
                    Properties.Resources.OnlyAlphanumericsAndWildcardAllowed,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1,
                    0);
                this.alphabetsComboBox.Focus();
                return;
            }
            // The pattern is compiled only when it will be used, so a bad pattern typed while the
            // box is unticked is never reported.
            if (this.regularExpressionCheckBox.Checked && this.regularExpressionPatternComboBox.Text.Length > 0)
            {
                try
                {
                    DescramblerEngine.TestRegexPattern(this.regularExpressionPatternComboBox.Text);
                }
                catch (ArgumentException exception)
                {
                    MessageBox.Show(
                        exception.Message,
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1,
                        0);
                    this.regularExpressionPatternComboBox.Focus();
                    return;
                }
            }
            // The current values are set before the history lists are touched at the end, because
            // each Remove or Insert there rebinds the box and writes these values back into it.
            this.Cursor = Cursors.WaitCursor;
            this.currentAlphabets = this.alphabetsComboBox.Text;
            this.currentRegularExpressionPattern = this.regularExpressionPatternComboBox.Text;
            // The list is emptied before searchResults is replaced so no row is read from the old
            // list. Refresh paints the status now, since the search blocks the UI thread.
            this.matchesListView.VirtualListSize = 0;
            this.RaiseStatusEvent(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.Searching, this.currentAlphabets));
            this.Refresh();
            Stopwatch stopwatch = Stopwatch.StartNew();
            // The regular-expression overload is used only when the box is ticked and the pattern
            // is non-empty. Otherwise a typed pattern is ignored, though it is still saved to
            // history below.
            if (this.regularExpressionCheckBox.Checked && this.regularExpressionPatternComboBox.Text.Length > 0)
            {
                this.searchResults = new List<string>(
                    this.descramblerController.Search(
                        this.alphabetsComboBox.Text,
                        this.regularExpressionPatternComboBox.Text,
                        this.anagramCheckBox.Checked));
            }
            else
            {
                this.searchResults = new List<string>(
                    this.descramblerController.Search(
                        this.alphabetsComboBox.Text,
                        this.anagramCheckBox.Checked));
            }
            stopwatch.Stop();
            // Restores the saved sort by matching header text. Index 1 is the length column, so
            // true sorts by length. If no header matches, the Search order is kept and
            // matchesSortOrder keeps its old value.
            foreach (ColumnHeader columnHeader in this.matchesListView.Columns)
            {
                if (columnHeader.Text.Equals(Program.Settings.MatchesSortByColumn))
                {
                    this.searchResults.Sort(
                        new WordComparer(
                            columnHeader.Index == 1,
                            Program.Settings.MatchesSortOrder == SortOrder.Ascending));
                    this.matchesSortOrder = Program.Settings.MatchesSortOrder;
                    break;
                }
            }
            // Set only after sorting, so rows are built from the final order.
            this.matchesListView.VirtualListSize = this.searchResults.Count;
            // Remove and then Insert at 0 moves the term to the top without duplicating it: "abc"
            // at position 3 moves to position 0.
            this.alphabetsComboBox.AutoCompleteCustomSource.Remove(this.alphabetsComboBox.Text);
            this.alphabetsComboBox.AutoCompleteCustomSource.Insert(0, this.alphabetsComboBox.Text);
            if (this.regularExpressionPatternComboBox.Text.Length > 0)
            {
                this.regularExpressionPatternComboBox.AutoCompleteCustomSource.Remove(this.regularExpressionPatternComboBox.Text);
                this.regularExpressionPatternComboBox.AutoCompleteCustomSource.Insert(0, this.regularExpressionPatternComboBox.Text);
            }
            // Elapsed milliseconds are divided by 1000D to give fractional seconds, so 1250 ms
            // shows as 1.25.
            this.RaiseStatusEvent(
                string.Format(
                    CultureInfo.CurrentUICulture,
                    Properties.Resources.MatchesFoundForInSeconds,
                    this.searchResults.Count,
                    this.alphabetsComboBox.Text,
                    stopwatch.ElapsedMilliseconds / 1000D));
            this.Cursor = Cursors.Default;
            this.Refresh();
        }

        /// <summary>
        /// Clears the search state and the boxes, but keeps the histories, the pattern check box
        /// and matchesSortOrder.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            this.currentAlphabets = string.Empty;
            this.currentRegularExpressionPattern = string.Empty;
            this.searchResults = null;
            this.alphabetsComboBox.Text = string.Empty;
            this.regularExpressionPatternComboBox.Text = string.Empty;
            this.anagramCheckBox.Checked = false;
            this.matchesListView.VirtualListSize = 0;
            this.RaiseStatusEvent(string.Empty);
            this.Refresh();
            this.alphabetsComboBox.Focus();
        }

        /// <summary>
        /// Called for each visible row: column one is the word and column two its length as text,
        /// so "stone" gives "5".
        /// </summary>
        private void matchesListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem item = new ListViewItem();
            item.Text = this.searchResults[e.ItemIndex];
            item.SubItems.Add(item.Text.Length.ToString(CultureInfo.CurrentUICulture));
            e.Item = item;
        }

        private void matchesListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // One toggle is shared by both columns and starts from the search's sort, so each click
            // flips the direction of the last sort, and switching columns also flips direction.
            if (this.matchesSortOrder == SortOrder.None || this.matchesSortOrder == SortOrder.Ascending)
            {
                this.matchesSortOrder = SortOrder.Descending;
            }
            else
            {
                this.matchesSortOrder = SortOrder.Ascending;
            }
            // The direction flips even when there are no results, so clicks before a search still
            // change the direction used next.
            if (this.searchResults == null)
            {
                return;
            }
            // Sorts by length for column 1 and by word otherwise. Refresh makes the list view
            // fetch the reordered rows again.
            this.searchResults.Sort(
                new WordComparer(
                    e.Column == 1,
                    this.matchesSortOrder == SortOrder.Ascending));
            this.matchesListView.Refresh();
        }

        private void RaiseStatusEvent(string eventArgument)
        {
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot cause a null call. An empty string clears the status.
            EventHandler<StatusEventArgs> statusEvent = this.StatusEvent;
            if (statusEvent != null)
            {
                statusEvent(this, new StatusEventArgs(eventArgument));
            }
        }

        /// <summary>
        /// Enter goes through PerformClick, so a search always passes the same validation as a
        /// button click. Escape resets, and other keys are ignored.
        /// </summary>
        private void ProcessInput(Keys keyCode)
        {
            switch (keyCode)
            {
                case Keys.Return:
                    this.searchButton.PerformClick();
                    break;
                case Keys.Escape:
                    this.resetButton.PerformClick();
                    break;
            }
        }
    }
}
