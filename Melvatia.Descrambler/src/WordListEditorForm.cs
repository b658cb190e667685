/*
 * A dialog for editing a word list split into one sublist per letter, a to z, working on private
 * copies of the caller's sublists. The combo box lists letters A to Z, and CurrentSubWordList maps
 * the chosen one to a sublist by its offset from 'a'. The list view is virtual, so every row is
 * read from that sublist on demand and must be refreshed after each change. Add, edit and delete
 * act on the sublist and resize the view; AfterLabelEdit checks each edited word. The
 * WordCollection property builds a new collection from the copies and carries the dirty flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Forms;
using Melvatia.Common.Data;
using Melvatia.Descrambler.Engine;
using Melvatia.Descrambler.Properties;

namespace Melvatia.Descrambler
{
    /// <summary>
    /// A form that allows you to edit the internal collection of words.
    /// </summary>
    internal sealed partial class WordListEditorForm : Form, IDirty
    {
        #region Private Fields
        private bool isDirty;
        /// <summary>
        /// Sublists indexed by letter offset: index 0 holds words starting with 'a', index 2 those
        /// starting with 'c'.
        /// </summary>
        private List<List<string>> wordList;
        #endregion

        #region Public Constructors
        public WordListEditorForm()
        {
            InitializeComponent();
            // Stops the user from shrinking the window below its designed size.
            MinimumSize = Size;
            // Item i of the combo box is the uppercase letter whose offset from 'a' is i, which
            // CurrentSubWordList relies on.
            for (char i = 'a'; i <= 'z'; i++)
            {
                showComboBox.Items.Add(i.ToString().ToUpper(CultureInfo.CurrentUICulture));                
            }
        }

        public WordListEditorForm(WordCollection wordCollection) : this()
        {
            wordList = new List<List<string>>(WordCollection.AlphabetCount);
            // Each sublist is copied, so edits do not touch the passed collection.
            // CurrentSubWordList indexes by letter offset, so the collection must enumerate its
            // sublists in a-to-z order.
            foreach (Collection<string> subList in wordCollection)
            {
                wordList.Add(new List<string>(subList));
            }
            
            // This raises SelectedIndexChanged, which sizes the list view to the 'A' sublist.
            showComboBox.SelectedIndex = 0;
        }
        #endregion

        #region Public Instance Properties
        public WordCollection WordCollection
        {
            get
            {
                // Returns a fresh copy on every read, so changes made to the result do not reach
                // the form's own lists.
                WordCollection wordCollection = new WordCollection();
                foreach (List<string> subList in wordList)
                {
                    wordCollection.Add(new Collection<string>(subList));
                }
                wordCollection.Dirty = isDirty;

                return wordCollection;
            }
        }
        #endregion

        #region Private Event Handlers
        private void addToolStripButton_Click(object sender, EventArgs e)
        {
            // The empty placeholder row goes in the editor at once. AfterLabelEdit either stores a
            // valid word or removes the row.
            CurrentSubWordList.Add(string.Empty);
            ++wordsListView.VirtualListSize;
            wordsListView.Items[CurrentSubWordList.Count - 1].BeginEdit();
        }

        private void editToolStripButton_Click(object sender, EventArgs e)
        {
            if (wordsListView.SelectedIndices.Count > 0)
            {
                wordsListView.Items[wordsListView.SelectedIndices[0]].BeginEdit();                
            }
        }

        private void deleteToolStripButton_Click(object sender, EventArgs e)
        {
            // Removes from the highest selected index down, so earlier removals do not shift the
            // rest. With rows 1 and 3 selected, row 3 goes first and then row 1.
            for (int i = wordsListView.SelectedIndices.Count - 1; i >= 0; --i)
            {
                CurrentSubWordList.RemoveAt(wordsListView.SelectedIndices[i]);
                isDirty = true;
            }

            // The view has not changed inside the loop, so SelectedIndices.Count still gives the
            // number of rows removed.
            wordsListView.VirtualListSize -= wordsListView.SelectedIndices.Count;
        }

        private void wordsListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            bool removeWord = false;
            // A null Label means the edit ended with no change; an empty one means the text was
            // cleared.
            if (string.IsNullOrEmpty(e.Label))
            {
                // user deleted something
                if (e.Item == (CurrentSubWordList.Count - 1) && CurrentSubWordList[CurrentSubWordList.Count - 1].Length == 0)
                {
                    // user left a newly added word empty, thus cancelling the add
                    removeWord = true;
                }
                else if (e.Label != null && e.Label.Length == 0)
                {
                    // user deleted an existing word                    
                    removeWord = true;
                    isDirty = true;
                }
            }
            else if (!e.Label[0].Equals(showComboBox.SelectedItem.ToString().ToLower(CultureInfo.CurrentUICulture)[0]))
            {
                // word must begin with same letter
                string message = string.Format(CultureInfo.CurrentUICulture, Resources.WordMustBeginWith, showComboBox.SelectedItem);
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (e.Item == (CurrentSubWordList.Count - 1))
                {
                    // user input a bad new word, thus cancelling the add
                    removeWord = true;
                }
            }
            else if (WordCollection.ValidateWord(e.Label))
            {
                // user input a good renaming on an existing word, or new word
                CurrentSubWordList[e.Item] = e.Label;
                // Re-sorting keeps each sublist ordered; the repaint below shows the word in its
                // new place.
                CurrentSubWordList.Sort();
                isDirty = true;
            }
            else
            {
                // user input bad name
                MessageBox.Show(Resources.WordOnlyConsistOfAlphabets, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (e.Item == (CurrentSubWordList.Count - 1))
                {
                    // user input a bad new word, thus cancelling the add
                    removeWord = true;
                }
            }

            // Removal happens after the checks, so the view's size shrinks by exactly one for each
            // removed row.
            if (removeWord)
            {
                CurrentSubWordList.RemoveAt(e.Item);
                --wordsListView.VirtualListSize;                
            }

            // Keeps the control from applying the label itself; the row text always comes from the
            // sublist.
            e.CancelEdit = true;
            // Mono does not re-read the virtual rows after an edit by itself.
            wordsListView.Refresh();
        }

        private void wordsListView_DoubleClick(object sender, EventArgs e)
        {
            // Double-click, F2 and Delete all go through the toolbar buttons, so each action has
            // one code path.
            editToolStripButton.PerformClick();
        }

        private void wordsListView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    editToolStripButton.PerformClick();
                    break;
                case Keys.Delete:
                    deleteToolStripButton.PerformClick();
                    break;
            }
        }

        private void wordsListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Builds each row on demand: the word and its length, so "apple" shows "5" in the
            // second column.
            ListViewItem item = new ListViewItem();
            item.Text = CurrentSubWordList[e.ItemIndex];
            item.SubItems.Add(item.Text.Length.ToString(CultureInfo.CurrentUICulture));

            e.Item = item;            
        }

        private void showComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches the row count to the newly chosen letter's sublist before redrawing.
            wordsListView.VirtualListSize = CurrentSubWordList.Count;
            wordsListView.Refresh();
        }
        #endregion

        #region Private Instance Properties
        private List<string> CurrentSubWordList
        {
            get
            {
                // Lowercases the shown letter and subtracts 'a': "C" gives 'c' and index 2.
                char letter = showComboBox.SelectedItem.ToString().ToLower(CultureInfo.CurrentUICulture)[0];
                return wordList[letter - 'a'];
            }
        }
        #endregion
        
        #region IDirty Members
        /// <summary>
        /// The setter lets a caller reset the flag, for example after storing the edited words.
        /// </summary>
        public bool Dirty
        {
            get 
            {
				return isDirty;
  			}
            set
            { 
                isDirty = value;
            }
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
