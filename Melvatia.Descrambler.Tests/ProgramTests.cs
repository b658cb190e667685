using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melvatia.Descrambler.Engine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melvatia.Descrambler.Tests
{
    /// <summary>
    /// The program as MainForm joins it, started on a word list of the tests' own. Settings are
    /// kept in a folder of the tests' own, never the user's.
    /// </summary>
    public sealed class ProgramTests : IDisposable
    {
        /// <summary>
        /// A fresh name per run, so no earlier run's settings can be found there.
        /// </summary>
        private static readonly string SettingsFolder = Path.Combine(Path.GetTempPath(), "descrambler-tests-" + Guid.NewGuid().ToString("N"));

        private readonly string wordListFile = Path.GetTempFileName();
        private readonly MainForm mainForm;

        public ProgramTests()
        {
            // Both variables point at the tests' folder, so settings are read from and saved to
            // it.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", SettingsFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", SettingsFolder);
            if (Directory.Exists(SettingsFolder))
            {
                // Deleting the folder removes whatever the previous test saved before Reload reads
                // it.
                Directory.Delete(SettingsFolder, true);
            }

            // Each test starts as a first run does, with no saved settings.
            Program.Settings.Reload();
            File.WriteAllText(this.wordListFile, "act\ncat\ntac\ncart\nscat\ndog\n");
            this.mainForm = new MainForm(new[] { this.wordListFile });
            // Showing the form creates its handles; PerformClick on a button that is not visible
            // does nothing.
            this.mainForm.Show();
        }

        public void Dispose()
        {
            // The worksheets leave the shared history, as closing a tab does, so that the next
            // test's searches do not reach them once the form is gone.
            foreach (WorksheetUserControl sheet in Get<List<WorksheetUserControl>>(this.mainForm, "worksheetUserControlList"))
            {
                // Without this the shared history lists would keep feeding the disposed
                // worksheets.
                sheet.AlphabetsHistory = null;
                sheet.RegularExpressionPatternHistory = null;
            }

            this.mainForm.Dispose();
            File.Delete(this.wordListFile);
        }

        private WorksheetUserControl Sheet
        {
            get { return Get<WorksheetUserControl>(this.mainForm, "currentWorksheetUserControl"); }
        }

        private static T Get<T>(object owner, string field)
        {
            // Private field names are looked up by string, so renaming a field in the forms breaks
            // these tests at run time.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private List<string> Search(string letters, bool anagram, string pattern)
        {
            Get<ComboBox>(this.Sheet, "alphabetsComboBox").Text = letters;
            Get<CheckBox>(this.Sheet, "anagramCheckBox").Checked = anagram;
            Get<ComboBox>(this.Sheet, "regularExpressionPatternComboBox").Text = pattern;
            Get<Button>(this.Sheet, "searchButton").PerformClick();
            // This is the sheet's live list: the column-click test sees it re-sorted in place.
            return this.Sheet.SearchResults;
        }

        private void Click(string menuItem)
        {
            Get<ToolStripMenuItem>(this.mainForm, menuItem).PerformClick();
        }

        private string Status
        {
            get { return Get<ToolStripStatusLabel>(this.mainForm, "mainToolStripStatusLabel").Text; }
        }

        [Fact]
        public void StartOpensTheListGivenOnTheCommandLine()
        {
            Assert.Equal("Descrambler - " + Path.GetFileName(this.wordListFile), this.mainForm.Text);
            // The file written in the constructor holds six words.
            Assert.StartsWith("Loaded 6 words in ", this.Status);
            Assert.Equal(1, Get<TabControl>(this.mainForm, "worksheetTabControl").TabCount);
        }

        [Fact]
        public void SearchFindsTheWordsForLettersWildcardsAndPattern()
        {
            Assert.Equal(new[] { "act", "cat", "tac" }, this.Search("ta?", true, string.Empty).OrderBy(word => word));
            Assert.StartsWith("Found 3 matches for \"ta?\" in ", this.Status);
            Assert.Equal(new[] { "cat", "tac" }, this.Search("ta?", true, ".a.").OrderBy(word => word));
            Assert.False(DescramblerEngine.ValidateAlphabets("ab-c"));
        }

        [Fact]
        public void CopyTakesTheSelectedWordAndResetEmptiesTheSheet()
        {
            List<string> results = this.Search("tac", false, string.Empty);
            // The list is virtual, so item 1 is results[1].
            Get<ListView>(this.Sheet, "matchesListView").Items[1].Selected = true;
            Get<ToolStripMenuItem>(this.Sheet, "copyToolStripMenuItem").PerformClick();
            Assert.Equal(results[1], Clipboard.GetText());

            Get<Button>(this.Sheet, "resetButton").PerformClick();
            Assert.Null(this.Sheet.SearchResults);
            Assert.Equal(0, Get<ListView>(this.Sheet, "matchesListView").VirtualListSize);
            Assert.Equal(string.Empty, Get<ComboBox>(this.Sheet, "alphabetsComboBox").Text);
        }

        [Fact]
        public void ResultsComeInTheOptionsOrderAndColumnClicksResort()
        {
            Program.Settings.MatchesSortByColumn = "Length";
            Program.Settings.MatchesSortOrder = SortOrder.Descending;
            List<string> results = this.Search("tacs", false, string.Empty);
            // "scat" is the only four-letter match, so it leads a descending length sort.
            Assert.Equal("scat", results[0]);

            ListView matches = Get<ListView>(this.Sheet, "matchesListView");
            // OnColumnClick is protected, so it is called through reflection to act as a header
            // click.
            MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            columnClick.Invoke(matches, new object[] { new ColumnClickEventArgs(0) });
            Assert.Equal(new[] { "act", "cat", "scat", "tac" }, results);
            columnClick.Invoke(matches, new object[] { new ColumnClickEventArgs(1) });
            Assert.Equal("scat", results[0]);
        }

        [Fact]
        public void HistoryIsTrimmedToItsSizeAndSavedOnClose()
        {
            Program.Settings.HistorySize = 10;
            Program.Settings.SaveHistory = true;
            // Eleven searches, "a" to "k", against a history size of 10. The newest, "k", is first
            // and the oldest, "a", is dropped.
            for (char letter = 'a'; letter <= 'k'; letter++)
            {
                this.Search(letter.ToString(), false, string.Empty);
            }

            Assert.Equal(10, Program.Settings.AlphabetsHistory.Count);
            Assert.Equal("k", Program.Settings.AlphabetsHistory[0]);
            Assert.DoesNotContain("a", Program.Settings.AlphabetsHistory.Cast<string>());

            this.mainForm.Close();
            Properties.Settings saved = new Properties.Settings();
            Assert.Equal(Program.Settings.AlphabetsHistory, saved.AlphabetsHistory);
            // The values the earlier tests set must not reach this file: only the defaults and
            // this test's changes are saved.
            Assert.Equal("Word", saved.MatchesSortByColumn);
            Assert.Equal(10, saved.UnfilteredCacheCount);
        }

        [Fact]
        public void TabsMenuKeepsPagesAndWorksheetsInStep()
        {
            TabControl tabs = Get<TabControl>(this.mainForm, "worksheetTabControl");
            List<WorksheetUserControl> sheets = Get<List<WorksheetUserControl>>(this.mainForm, "worksheetUserControlList");
            Action agree = () =>
            {
                // Each tab page holds its worksheet as its first control, in the same order as the
                // list.
                Assert.Equal(sheets, tabs.TabPages.Cast<TabPage>().Select(page => page.Controls[0]));
                Assert.Same(tabs.SelectedTab, this.Sheet.Parent);
                Assert.True(tabs.SelectedTab.Visible);
            };

            this.Click("newTabToolStripMenuItem");
            this.Click("newTabToolStripMenuItem");
            Assert.Equal(2, tabs.SelectedIndex);
            agree();

            tabs.SelectedIndex = 0;
            this.Click("closeTabToolStripMenuItem");
            Assert.Equal(2, tabs.TabCount);
            agree();

            tabs.SelectedIndex = 1;
            Get<ComboBox>(this.Sheet, "alphabetsComboBox").Focus();
            this.Click("closeOtherTabsToolStripMenuItem");
            Assert.Equal(1, tabs.TabCount);
            agree();
        }

        [Fact]
        public void EditorChangesAfterOkLeaveTheListDirtyForSaving()
        {
            WordCollection wordList = Get<DescramblerController>(this.mainForm, "descramblerController").WordList;
            this.EditWords(editor =>
            {
                // Only "scat" starts with S. An empty label edit on it removes it from the list.
                Get<ComboBox>(editor, "showComboBox").SelectedItem = "S";
                MethodInfo afterLabelEdit = typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance);
                // OnAfterLabelEdit is protected and is raised here as if editing had finished.
                afterLabelEdit.Invoke(Get<ListView>(editor, "wordsListView"), new object[] { new LabelEditEventArgs(0, string.Empty) });
            });
            Assert.True(wordList.Dirty);
            // Cleared so the following edits must set it again.
            wordList.Dirty = false;

            this.EditWords(editor =>
            {
                Get<ComboBox>(editor, "showComboBox").SelectedItem = "C";
                Get<ListView>(editor, "wordsListView").Items[0].Selected = true;
                // Under "C" the first item is "cat", which is deleted.
                Get<ToolStripButton>(editor, "deleteToolStripButton").PerformClick();
            });
            // Opening the editor and pressing OK with no change must not clear the flag.
            this.EditWords(editor => { });
            Assert.True(wordList.Dirty);

            // Close saves the list on Yes; a save that fails leaves the list loaded.
            File.Delete(this.wordListFile);
            // A directory in the file's place makes the save fail. "OK" closes the error box.
            Directory.CreateDirectory(this.wordListFile);
            Answer(() => this.Click("closeToolStripMenuItem"), "Yes", "OK");
            Assert.NotNull(Get<DescramblerController>(this.mainForm, "descramblerController"));
            Directory.Delete(this.wordListFile);
            Answer(() => this.Click("closeToolStripMenuItem"), "Yes");
            Assert.Null(Get<DescramblerController>(this.mainForm, "descramblerController"));
            // After the two edits, "cat" and "scat" are gone. Blank lines are ignored.
            Assert.Equal(new[] { "act", "cart", "dog", "tac" }, File.ReadAllLines(this.wordListFile).Where(word => word.Length > 0));
        }

        /// <summary>
        /// Runs the action, pressing the named button of each message box that it shows, in turn.
        /// </summary>
        private static void Answer(Action action, params string[] buttons)
        {
            Queue<string> answers = new Queue<string>(buttons);
            // A Forms timer ticks on the UI thread while the message box's modal loop runs, so it
            // can answer the box that action is blocked on.
            using (Timer timer = new Timer())
            {
                timer.Tick += (sender, e) =>
                {
                    // Copied to a list, because closing a box changes OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        // A box that is not expected is closed, so that no test waits on it.
                        Button button = box.Controls.OfType<Button>().FirstOrDefault(candidate => answers.Count > 0 && candidate.Text == answers.Peek());
                        if (button == null)
                        {
                            box.Close();
                        }
                        else
                        {
                            answers.Dequeue();
                            button.PerformClick();
                        }
                    }
                };
                timer.Start();
                action();
            }
            // Every expected box must have been shown and answered.
            Assert.Empty(answers);
        }

        /// <summary>
        /// Opens the Word List Editor through its menu item, makes the edit and closes it with OK.
        /// </summary>
        private void EditWords(Action<WordListEditorForm> edit)
        {
            using (Timer timer = new Timer())
            {
                timer.Tick += (sender, e) =>
                {
                    WordListEditorForm editor = Application.OpenForms.OfType<WordListEditorForm>().FirstOrDefault();
                    if (editor != null)
                    {
                        // Stopped first so that the editor is handled only once.
                        timer.Stop();
                        try
                        {
                            edit(editor);
                        }
                        finally
                        {
                            // OK is pressed even if the edit throws; otherwise the modal editor
                            // would never close and Click would never return.
                            Get<Button>(editor, "okButton").PerformClick();
                        }
                    }
                };
                timer.Start();
                this.Click("wordListEditorToolStripMenuItem");
            }
        }

        [Fact]
        public void PrintPagesTakeTheResultsInTurn()
        {
            string letters = "abcdefghijklmnopqrstuvwxyz";
            // 26 × 26 = 676 words, "qaa" to "qzz", all matched by "q??".
            File.WriteAllLines(this.wordListFile, letters.SelectMany(x => letters.Select(y => "q" + x + y)));
            Get<OpenFileDialog>(this.mainForm, "openFileDialog").FileName = this.wordListFile;
            this.Click("openWordListToolStripMenuItem");
            this.Search("q??", false, string.Empty);

            PrintDocument document = Get<PrintDocument>(this.mainForm, "printDocument");
            // Pages are rendered in memory, so no printer is needed.
            document.PrintController = new PreviewPrintController();
            List<bool> morePages = new List<bool>();
            int linesPerPage = 0;
            document.PrintPage += (sender, e) =>
            {
                // This font and size must match what the form prints with, or the expected page
                // count is wrong.
                linesPerPage = (int)(e.MarginBounds.Height / new Font("Courier New", 10).GetHeight(e.Graphics));
                morePages.Add(e.HasMorePages);
                // The form's page counter starts at 1 and must equal the number of pages printed
                // so far.
                Assert.Equal(morePages.Count, Get<int>(this.mainForm, "currentPrintPageNumber"));
            };
            document.Print();

            // Ceiling division: with 60 lines per page, (676 + 59) / 60 = 12 pages.
            int pages = (676 + linesPerPage - 1) / linesPerPage;
            Assert.True(pages > 1);
            // HasMorePages is true on every page but the last.
            Assert.Equal(Enumerable.Range(1, pages).Select(page => page < pages), morePages);

            // Printing again, as the preview window's Print button does, starts at the first page.
            morePages.Clear();
            document.Print();
            Assert.Equal(Enumerable.Range(1, pages).Select(page => page < pages), morePages);
        }

        [Fact]
        public void OptionsOkSavesTheSettingsForTheNextRun()
        {
            using (OptionsForm options = new OptionsForm())
            {
                options.Show();
                Get<ComboBox>(options, "sortByColumnComboBox").SelectedItem = "Length";
                Get<ComboBox>(options, "sortOrderComboBox").SelectedItem = SortOrder.Descending;
                Get<NumericUpDown>(options, "historySizeNumericUpDown").Value = 20;
                Get<CheckBox>(options, "enableCacheCheckBox").Checked = false;
                Get<NumericUpDown>(options, "filteredCacheCountNumericUpDown").Value = 30;
                Get<Button>(options, "okButton").PerformClick();
            }

            // A new Settings instance reads what OK wrote, as the next run would.
            Properties.Settings saved = new Properties.Settings();
            Assert.Equal("Length", saved.MatchesSortByColumn);
            Assert.Equal(SortOrder.Descending, saved.MatchesSortOrder);
            Assert.Equal(20, saved.HistorySize);
            Assert.False(saved.CacheEnabled);
            Assert.Equal(30, saved.FilteredCacheCount);
        }

        [Fact]
        public void AboutShowsTheProductNameAndVersion()
        {
            using (AboutForm about = new AboutForm())
            {
                Assert.Equal("About Descrambler", about.Text);
                Assert.Equal("Version 1.0.0", Get<Label>(about, "productVersionLabel").Text);
            }
        }
    }
}
