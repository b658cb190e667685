/*
 * Main window of a word-list descrambler: it loads a word list file into one DescramblerController
 * and shares that controller with every worksheet tab. It unloads the list (offering to save
 * edits), edits it through a dialog working on a copy, and prints the selected worksheet's search
 * results across pages. It also adds and removes worksheet tabs and caps the length of the two
 * history lists kept in the program settings. Worksheets are kept in a list whose order matches
 * the tab pages one for one, so a tab index can be used to find its worksheet. Menu items are
 * enabled or disabled each time they paint, according to whether a list is loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Melvatia.Descrambler.Engine;

namespace Melvatia.Descrambler
{
	/// <summary>
	/// Top-level form. It holds the loaded controller, the worksheets and the page counter used
	/// while printing.
	/// </summary>
	public sealed class MainForm : Form
	{	
		//***********************************************************************
		#region Ctor
		
		public MainForm()
		{			
			// Required for Windows Form Designer support
			this.InitializeComponent();
		
			// MinimumSize takes the size set by InitializeComponent, so the window cannot shrink
			// below its designed layout.
			this.Text = Application.ProductName;
			this.MinimumSize = this.Size;
			// The list must exist before the New Tab click below, whose handler adds the first
			// worksheet to it.
			this.worksheetUserControlList = new List<WorksheetUserControl>();
		
			//
			// Hooking Up Event
			//
			Program.Settings.AlphabetsHistory.CollectionChanged += new CollectionChangeEventHandler(alphabetsHistoryCollection_CollectionChanged);
			// These handlers trim each history list whenever an item is added to it.
			Program.Settings.RegularExpressionPatternHistory.CollectionChanged += new CollectionChangeEventHandler(regularExpressionPatternHistoryCollection_CollectionChanged);
			
			// Starts the form with one worksheet tab and no word list loaded.
			this.newTabToolStripMenuItem.PerformClick();
		}
		
		public MainForm(string[] args) : this()
		{
			// The first argument is taken as a word list path. Setting FileName makes the Open
			// handler skip its file dialog.
			if (args.Length > 0)
			{
				this.openFileDialog.FileName = args[0];
				openWordListToolStripMenuItem.PerformClick();
			}
		}
		
		#endregion
		
		//***********************************************************************
		#region Methods
		
		protected override void OnClosing(CancelEventArgs e)
		{
			//
			// Saving Settings
			//
			if (Program.Settings.SaveHistory)
			{
				// Settings are written only when SaveHistory is on. Otherwise this method saves
				// nothing.
				Program.Settings.Save();
			}

			base.OnClosing(e);
		}
		
		#endregion
		
		//***********************************************************************
		#region Menu Click Event Handlers
		
		private void openWordListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A FileName that is already set, as from the command line, skips the dialog. Cancel
			// leaves everything as it was.
			if (this.openFileDialog.FileName.Length == 0)
			    if (this.openFileDialog.ShowDialog() == DialogResult.Cancel)
					return;
			
			// Refresh repaints the form with the wait cursor before the load blocks the UI thread.
			this.Cursor = Cursors.WaitCursor;
			this.Refresh();
			this.PerformLayout();
			
			Stopwatch stopWatch = Stopwatch.StartNew();		
			
			try
			{
				// The controller is assigned only if its constructor returns. A load that throws
				// leaves the field unchanged.
				descramblerController = new DescramblerController(this.openFileDialog.FileName,
					Program.Settings.CacheEnabled,
					Program.Settings.UnfilteredCacheCount, Program.Settings.FilteredCacheCount);

				// Worksheets that already exist get the new controller here. Tabs made later get
				// it when they are created.
				foreach (WorksheetUserControl control in this.worksheetUserControlList)
				{
					control.DescramblerController = descramblerController;
				}

				stopWatch.Stop();
				
				// The worksheets become usable only once a list has loaded.
				this.worksheetTabControl.Enabled = true;
			}
			catch (PathTooLongException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1, 0);
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1, 0);
			}
			catch (UnauthorizedAccessException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1, 0);
			}
			finally
			{
				// A stopwatch that is still running means the try block threw before reaching
				// Stop, so the load did not succeed. Only a successful load updates the title and
				// status.
				if (stopWatch.IsRunning)
				    stopWatch.Stop();
				else
				{
					this.Text = Application.ProductName + " - " + Path.GetFileName(this.openFileDialog.FileName);

					// Elapsed milliseconds become seconds, e.g. 2500 ms shows as 2.5, next to the
					// count of words loaded.
					this.mainToolStripStatusLabel.Text =
					    string.Format(CultureInfo.CurrentUICulture,
				  		    Properties.Resources.LoadedWordsInSeconds,
					        this.descramblerController.WordList.CountInSubWordList,
					        stopWatch.ElapsedMilliseconds / 1000.0);
					
					this.Refresh();
				}
				
				// Cleared so that the next Open shows the file dialog.
				this.openFileDialog.FileName = string.Empty;
			}
			
			this.Cursor = Cursors.Default;
		}
		
		private void openWordListToolStripMenuItem_Paint(
			object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Open stays disabled while a list is loaded, so the current list has to be closed
			// before another is opened.
			openWordListToolStripMenuItem.Enabled =
				descramblerController == null;
		}
		
		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A modified list prompts to save first. Cancel, or a save that fails, keeps the list
			// loaded. No, or Yes once saved, goes on to unload it.
			if (this.descramblerController.WordList.Dirty)
			{
				DialogResult result = MessageBox.Show(
					Properties.Resources.SaveChangesToCurrentWordList,
					Application.ProductName,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
					0);
				
				if (result == DialogResult.Cancel)
					return;
				
				if (result == DialogResult.Yes)
				{
					this.Cursor = Cursors.WaitCursor;
					this.Refresh();
					
					try
					{
						this.descramblerController.WordList.Save();
						// Dirty is cleared only after Save returns, which is what the Dirty check
						// further down relies on.
						this.descramblerController.WordList.Dirty = false;
					}
					catch (PathTooLongException ex)
					{
						MessageBox.Show(ex.Message, Application.ProductName,
							MessageBoxButtons.OK, MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1, 0);
					}
                	catch (IOException ex)
                	{
                		MessageBox.Show(ex.Message, Application.ProductName,
							MessageBoxButtons.OK, MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1, 0);
                	}
                	catch (UnauthorizedAccessException ex)
                	{
                		MessageBox.Show(ex.Message, Application.ProductName,
							MessageBoxButtons.OK, MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1, 0);
                	}
                
					this.Cursor = Cursors.Default;
					
					if (this.descramblerController.WordList.Dirty)
						return;
				}
			}
			
			// Unloading disables the tabs, drops the controller from the form and from every
			// worksheet, and restores the plain title.
			this.worksheetTabControl.Enabled = false;
			this.descramblerController = null;
			foreach (WorksheetUserControl control in this.worksheetUserControlList)
			{
				control.DescramblerController = null;
			}
			this.Text = Application.ProductName;
		}
		
		private void closeToolStripMenuItem_Paint(
			object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Close, Print, Print Preview and the editor are enabled only while a list is loaded.
			this.closeToolStripMenuItem.Enabled =
				descramblerController != null;
		}
		
		private void printToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.printDialog.ShowDialog() == DialogResult.OK)
			{
				// Mono's Print Preview leaves its own controller on the document, which prints
				// nothing to the printer.
				this.printDocument.PrintController = new StandardPrintController();
				this.printDocument.Print();
			}
		}
		
		private void printToolStripMenuItem_Paint(
			object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.printToolStripMenuItem.Enabled =
				descramblerController != null;
		}
		
		private void printPreviewToolStripMenuItem_Click(
			object sender, EventArgs e)
		{
			// The preview renders the same printDocument, so it goes through the same BeginPrint
			// and PrintPage handlers as printing does.
			this.printPreviewDialog.ShowDialog();
		}
		
		private void printPreviewToolStripMenuItem_Paint(
			object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.printPreviewToolStripMenuItem.Enabled =
				descramblerController != null;
		}
		
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void wordListEditorToolStripMenuItem_Paint(
			object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.wordListEditorToolStripMenuItem.Enabled =
				descramblerController != null;
		}
		
		private void wordListEditorToolStripMenuItem_Click(
			object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.Refresh();
			
			// The editor works on a copy, so a cancelled dialog leaves the loaded list untouched.
			WordListEditorForm wordListEditorForm =
				new WordListEditorForm(this.descramblerController.WordList.Clone() as WordCollection);

			this.Cursor = Cursors.Default;
			
			if (wordListEditorForm.ShowDialog() == DialogResult.OK)
			{
				// On OK, the loaded list is emptied and refilled from the editor's collections, so
				// the editor's result replaces it entirely.
				this.descramblerController.WordList.Clear();
				
				foreach (Collection<string> collection in wordListEditorForm.WordCollection)
				{
    				this.descramblerController.WordList.Add(collection);
    			}
				// A later OK without changes keeps an earlier edit's flag.
				this.descramblerController.WordList.Dirty |= wordListEditorForm.Dirty;
			}
			// A form shown with ShowDialog is not disposed on closing, so it is disposed here.
			wordListEditorForm.Dispose();
		}
		
		private void optionsToolStripMenuItem_Click(
			object sender, EventArgs e)
		{
			using (OptionsForm optionsForm = new OptionsForm())
			{
				optionsForm.ShowDialog();
			}
		}
		
		private void usingDescramblerToolStripMenuItem_Click(
			object sender, EventArgs e)
		{
			MessageBox.Show(
				Properties.Resources.UsingDescrambler,
				Application.ProductName, MessageBoxButtons.OK,
				MessageBoxIcon.Information,
				MessageBoxDefaultButton.Button1, 0);
		}
				
		private void forumToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ProcessStartInfo info = new ProcessStartInfo();
			// Shell execute hands the address to the system's default handler. A Win32Exception,
			// raised for example when no handler is found, shows a message instead.
			info.UseShellExecute = true;
			info.FileName = "http://forum.example";
			
			try
			{
				Process.Start(info);
			}
			catch (System.ComponentModel.Win32Exception)
			{
				MessageBox.Show(
					Properties.Resources.VisitForum,
					Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1, 0);
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (AboutForm aboutForm = new AboutForm())
			{
				aboutForm.ShowDialog();
			}
		}
		
		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			// PrintPage resumes from this counter, so every print job (Print, Print Preview and the
			// preview window's Print button) starts it at zero.
			this.currentPrintPageNumber = 0;
		}
		
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// With no results, the handler draws nothing and leaves HasMorePages false, so the job
			// ends after one blank page.
			if (this.currentWorksheetUserControl.SearchResults == null)
				return;
				
			float left = e.MarginBounds.Left;
			float top = e.MarginBounds.Top;
			// Created for each page and disposed at the end of this handler.
			Font font = new Font("Courier New", 10);
			int linesPerPage = 0;
			float yPos = 0.0f;
			float xPos1 = left;
			float xPos2 = left + 200;

			int count = 0;
			
			// Whole rows that fit in the margin height. For example, a 900-unit margin height and
			// a 15-unit font height give 60 rows.
			linesPerPage = (int) (e.MarginBounds.Height / font.GetHeight(e.Graphics));
			
			// Row count on this page maps to result count plus page times linesPerPage. With 60
			// rows, the first row of the second page (page 1) is result 60. The loop also stops at
			// the last result.
			for (; count < linesPerPage && (count + this.currentPrintPageNumber * linesPerPage) < this.currentWorksheetUserControl.SearchResults.Count; count++)
			{
				yPos = top + (count *
					font.GetHeight(e.Graphics));

				// Every other row is shaded. The band spans the word column, 200 hundredths of an
				// inch wide as all the page's positions are, plus the width of two digits, to cover
				// the length column.
				if (count % 2 == 0)
					e.Graphics.FillRectangle(Brushes.LightGray,
					                         new Rectangle((int) xPos1, (int) yPos,
					                                       (int) (200 +
					                                              Math.Round(e.Graphics.MeasureString("00", font).Width)),
					                                       (int) (Math.Round(font.GetHeight(e.Graphics)))));

				// On a printer libgdiplus takes DrawString's position in points, not in the page's
				// hundredths of an inch, but it moves text by the world transform in the page's
				// units, so each string is drawn at the origin moved to its place.
				e.Graphics.TranslateTransform(xPos1, yPos);
				// The first column is the word itself, in the fixed-width font.
				e.Graphics.DrawString(this.currentWorksheetUserControl.SearchResults[count + this.currentPrintPageNumber * linesPerPage],
					font, Brushes.Black, 0,
					0, new StringFormat());
				e.Graphics.ResetTransform();
				
				e.Graphics.TranslateTransform(xPos2, yPos);
				// The second column, 200 units to the right, is the word's length, right-aligned
				// to two characters.
				e.Graphics.DrawString(this.currentWorksheetUserControl.SearchResults[count + this.currentPrintPageNumber * linesPerPage].Length.ToString(CultureInfo.CurrentUICulture).PadLeft(2),
					font, Brushes.Black, 0,
					0, new StringFormat());
				e.Graphics.ResetTransform();
			}

			// Advances the page counter and asks for another page while results remain. With 130
			// results at 60 rows, pages print results 0-59, 60-119 and 120-129. After the third
			// page the counter is 3, and 180 is not below 130, so the job stops.
			if (++this.currentPrintPageNumber * linesPerPage <
			    this.currentWorksheetUserControl.SearchResults.Count)
				e.HasMorePages = true;
			
			font.Dispose();
		}
		
		#endregion
		
		//***********************************************************************
		#region Worksheet Event Handlers
		
		private void worksheetTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Indexes the worksheet list with the tab index, which depends on both staying in the
			// same order. With no tabs, there is no current worksheet.
			this.currentWorksheetUserControl = this.worksheetTabControl.TabCount > 0 ? this.worksheetUserControlList[this.worksheetTabControl.SelectedIndex] : null;
		}
		
		private void newTabToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TabPage tabPage = new TabPage();
			WorksheetUserControl worksheetUserControl = new WorksheetUserControl();
			
			// The worksheet is appended just as its page is appended below, which keeps list and
			// tab indexes matched.
			this.worksheetUserControlList.Add(worksheetUserControl);
			
			worksheetUserControl.Dock = DockStyle.Fill;
			// This may be null when no list is loaded. The Open handler supplies the controller
			// later.
			worksheetUserControl.DescramblerController = descramblerController;
			// Every worksheet shares the same two history collections held in the settings.
			worksheetUserControl.AlphabetsHistory =
				Program.Settings.AlphabetsHistory;
			worksheetUserControl.RegularExpressionPatternHistory =
				Program.Settings.RegularExpressionPatternHistory;
			
			// The caption is set from the worksheet's current alphabets and kept up to date by its
			// Paint handler.
			this.currentWorksheetUserControl = worksheetUserControl;
			
			tabPage.Text = worksheetUserControl.CurrentAlphabets;
			tabPage.Controls.Add(worksheetUserControl);
			this.worksheetTabControl.TabPages.Add(tabPage);
			// The new tab is the one shown, as it is the current worksheet.
			this.worksheetTabControl.SelectedTab = tabPage;
			
			//
			// Hooking Up Event Handlers
			//
			worksheetUserControl.Paint +=
				new PaintEventHandler(this.WorksheetUserControl_Paint);
			// Worksheet status messages are shown in the form's status bar.
			worksheetUserControl.StatusEvent +=
				new EventHandler<StatusEventArgs>(
					this.WorksheetUserControl_StatusEvent);
		}
		
		private void closeOtherTabsToolStripMenuItem_Click(
			object sender, EventArgs e)
		{
			// Mono's TabControl throws when the selected last page is removed while a control on
			// it has the focus, so the focus goes to the TabControl first.
			this.worksheetTabControl.Focus();
			this.worksheetTabControl.SuspendLayout();
			
			// Moves the current worksheet to the front of the list and its page to the front of
			// the tabs, so index 0 matches in both before the others are removed.
			this.worksheetUserControlList.Remove(this.currentWorksheetUserControl);
			this.worksheetUserControlList.Insert(0, this.currentWorksheetUserControl);
			
			TabPage tabPage = this.worksheetTabControl.SelectedTab;
			this.worksheetTabControl.TabPages.Remove(tabPage);
			this.worksheetTabControl.TabPages.Insert(0, tabPage);
			
			// Removes entry 1 until only the kept tab remains. Each removed worksheet is detached
			// from the shared histories.
			while (this.worksheetTabControl.TabCount > 1)
			{
				this.worksheetTabControl.TabPages.RemoveAt(1);
				this.worksheetUserControlList[1].AlphabetsHistory = null;
				this.worksheetUserControlList[1].RegularExpressionPatternHistory = null;
				this.worksheetUserControlList.RemoveAt(1);
			}
			// Mono leaves a selected page hidden once it has been removed and put back.
			tabPage.Show();
			
			// Matches the SuspendLayout above, so the tab control lays out once after all the
			// removals.
			this.worksheetTabControl.ResumeLayout();
		}
	    
	    private void closeTabToolStripMenuItem_Click(object sender, EventArgs e)
	    {
	    	// With only one tab left nothing happens, so there is always at least one worksheet.
	    	if (this.worksheetTabControl.TabCount != 1)
	    	{
	    		WorksheetUserControl control = this.currentWorksheetUserControl;
				TabPage tabPage = this.worksheetTabControl.SelectedTab;
				// A neighbour is selected first: Mono shows no page and raises no SelectedIndexChanged
				// when the selected page is removed.
				this.worksheetTabControl.SelectedIndex = this.worksheetTabControl.SelectedIndex == 0 ? 1 : this.worksheetTabControl.SelectedIndex - 1;
				this.worksheetUserControlList.Remove(control);
				this.worksheetTabControl.TabPages.Remove(tabPage);
				// The closed worksheet is detached from the shared settings histories.
				control.AlphabetsHistory = null;
				control.RegularExpressionPatternHistory = null;
	    	}
	    }
		
		private void WorksheetUserControl_Paint(object sender, PaintEventArgs e)
		{
			// Writes the current worksheet's alphabets into the caption of the tab page that holds
			// it.
			this.currentWorksheetUserControl.Parent.Text = this.currentWorksheetUserControl.CurrentAlphabets;
		}

        private void WorksheetUserControl_StatusEvent(object sender, StatusEventArgs e)
        {
            this.mainToolStripStatusLabel.Text = e.Message;
        }
		
		
		#endregion
		
		//***********************************************************************
		#region Settings Event Handlers
		
		private void alphabetsHistoryCollection_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			// The list is trimmed only on Add, by removing from its end until it fits. For
			// example, with HistorySize 10 and 11 entries, the last entry is removed.
			if (e.Action == CollectionChangeAction.Add)
				while (Program.Settings.AlphabetsHistory.Count > Program.Settings.HistorySize)
					Program.Settings.AlphabetsHistory.RemoveAt(
						Program.Settings.AlphabetsHistory.Count - 1);
		}
		
		private void regularExpressionPatternHistoryCollection_CollectionChanged(object sender,
			CollectionChangeEventArgs e)
		{
			// The same trimming as for the alphabets history, applied to the pattern history with
			// the same HistorySize.
			if (e.Action == CollectionChangeAction.Add)
				while (
					Program.Settings.RegularExpressionPatternHistory.Count >
					Program.Settings.HistorySize)
					Program.Settings.RegularExpressionPatternHistory.RemoveAt(
						Program.Settings.RegularExpressionPatternHistory.Count - 1);
		}
		
		#endregion
		
		//***********************************************************************
		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			// Disposes the components container created in InitializeComponent, which owns the
			// tooltip and the context menu.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually. 
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openWordListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSeparatorToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSeparatorToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wordListEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usingDescramblerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.forumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpSeparatorToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.mainToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.worksheetTabControl = new System.Windows.Forms.TabControl();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextSeparatorToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.closeOtherTabsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextSeparatorToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.closeTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			this.openFileDialog.InitialDirectory = ".\\Word List";
			// 
			// toolTip
			// 
			this.toolTip.Tag = "";
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.fileToolStripMenuItem,
									this.viewToolStripMenuItem,
									this.toolsToolStripMenuItem,
									this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Name = "menuStrip";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.openWordListToolStripMenuItem,
									this.closeToolStripMenuItem,
									this.fileSeparatorToolStripMenuItem1,
									this.printToolStripMenuItem,
									this.printPreviewToolStripMenuItem,
									this.fileSeparatorToolStripMenuItem2,
									this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// openWordListToolStripMenuItem
			// 
			resources.ApplyResources(this.openWordListToolStripMenuItem, "openWordListToolStripMenuItem");
			this.openWordListToolStripMenuItem.Name = "openWordListToolStripMenuItem";
			this.openWordListToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.openWordListToolStripMenuItem_Paint);
			this.openWordListToolStripMenuItem.Click += new System.EventHandler(this.openWordListToolStripMenuItem_Click);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
			this.closeToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.closeToolStripMenuItem_Paint);
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			// 
			// fileSeparatorToolStripMenuItem1
			// 
			this.fileSeparatorToolStripMenuItem1.Name = "fileSeparatorToolStripMenuItem1";
			resources.ApplyResources(this.fileSeparatorToolStripMenuItem1, "fileSeparatorToolStripMenuItem1");
			// 
			// printToolStripMenuItem
			// 
			resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.printToolStripMenuItem_Paint);
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// printPreviewToolStripMenuItem
			// 
			resources.ApplyResources(this.printPreviewToolStripMenuItem, "printPreviewToolStripMenuItem");
			this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
			this.printPreviewToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.printPreviewToolStripMenuItem_Paint);
			this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
			// 
			// fileSeparatorToolStripMenuItem2
			// 
			this.fileSeparatorToolStripMenuItem2.Name = "fileSeparatorToolStripMenuItem2";
			resources.ApplyResources(this.fileSeparatorToolStripMenuItem2, "fileSeparatorToolStripMenuItem2");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.wordListEditorToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
			// 
			// wordListEditorToolStripMenuItem
			// 
			this.wordListEditorToolStripMenuItem.Name = "wordListEditorToolStripMenuItem";
			resources.ApplyResources(this.wordListEditorToolStripMenuItem, "wordListEditorToolStripMenuItem");
			this.wordListEditorToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.wordListEditorToolStripMenuItem_Paint);
			this.wordListEditorToolStripMenuItem.Click += new System.EventHandler(this.wordListEditorToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.optionsToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.usingDescramblerToolStripMenuItem,
									this.forumToolStripMenuItem,
									this.helpSeparatorToolStripMenuItem,
									this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// usingDescramblerToolStripMenuItem
			// 
			this.usingDescramblerToolStripMenuItem.Name = "usingDescramblerToolStripMenuItem";
			resources.ApplyResources(this.usingDescramblerToolStripMenuItem, "usingDescramblerToolStripMenuItem");
			this.usingDescramblerToolStripMenuItem.Click += new System.EventHandler(this.usingDescramblerToolStripMenuItem_Click);
			// 
			// forumToolStripMenuItem
			// 
			this.forumToolStripMenuItem.Name = "forumToolStripMenuItem";
			resources.ApplyResources(this.forumToolStripMenuItem, "forumToolStripMenuItem");
			this.forumToolStripMenuItem.Click += new System.EventHandler(this.forumToolStripMenuItem_Click);
			// 
			// helpSeparatorToolStripMenuItem
			// 
			this.helpSeparatorToolStripMenuItem.Name = "helpSeparatorToolStripMenuItem";
			resources.ApplyResources(this.helpSeparatorToolStripMenuItem, "helpSeparatorToolStripMenuItem");
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mainToolStripStatusLabel});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			// 
			// mainToolStripStatusLabel
			// 
			this.mainToolStripStatusLabel.Name = "mainToolStripStatusLabel";
			resources.ApplyResources(this.mainToolStripStatusLabel, "mainToolStripStatusLabel");
			// 
			// worksheetTabControl
			// 
			this.worksheetTabControl.ContextMenuStrip = this.contextMenuStrip;
			resources.ApplyResources(this.worksheetTabControl, "worksheetTabControl");
			this.worksheetTabControl.Name = "worksheetTabControl";
			this.worksheetTabControl.SelectedIndex = 0;
			this.worksheetTabControl.SelectedIndexChanged += new System.EventHandler(this.worksheetTabControl_SelectedIndexChanged);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.newTabToolStripMenuItem,
									this.contextSeparatorToolStripMenuItem1,
									this.closeOtherTabsToolStripMenuItem,
									this.contextSeparatorToolStripMenuItem2,
									this.closeTabToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			// 
			// newTabToolStripMenuItem
			// 
			this.newTabToolStripMenuItem.Name = "newTabToolStripMenuItem";
			resources.ApplyResources(this.newTabToolStripMenuItem, "newTabToolStripMenuItem");
			this.newTabToolStripMenuItem.Click += new System.EventHandler(this.newTabToolStripMenuItem_Click);
			// 
			// contextSeparatorToolStripMenuItem1
			// 
			this.contextSeparatorToolStripMenuItem1.Name = "contextSeparatorToolStripMenuItem1";
			resources.ApplyResources(this.contextSeparatorToolStripMenuItem1, "contextSeparatorToolStripMenuItem1");
			// 
			// closeOtherTabsToolStripMenuItem
			// 
			this.closeOtherTabsToolStripMenuItem.Name = "closeOtherTabsToolStripMenuItem";
			resources.ApplyResources(this.closeOtherTabsToolStripMenuItem, "closeOtherTabsToolStripMenuItem");
			this.closeOtherTabsToolStripMenuItem.Click += new System.EventHandler(this.closeOtherTabsToolStripMenuItem_Click);
			// 
			// contextSeparatorToolStripMenuItem2
			// 
			this.contextSeparatorToolStripMenuItem2.Name = "contextSeparatorToolStripMenuItem2";
			resources.ApplyResources(this.contextSeparatorToolStripMenuItem2, "contextSeparatorToolStripMenuItem2");
			// 
			// closeTabToolStripMenuItem
			// 
			this.closeTabToolStripMenuItem.Name = "closeTabToolStripMenuItem";
			resources.ApplyResources(this.closeTabToolStripMenuItem, "closeTabToolStripMenuItem");
			this.closeTabToolStripMenuItem.Click += new System.EventHandler(this.closeTabToolStripMenuItem_Click);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			this.printDialog.UseEXDialog = true;
			// 
			// printDocument
			// 
			this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printPreviewDialog
			// 
			resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
			this.printPreviewDialog.Document = this.printDocument;
			this.printPreviewDialog.Name = "printPreviewDialog";
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.worksheetTabControl);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.Name = "MainForm";
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		//***********************************************************************
		#region Variables

		private DescramblerController descramblerController;
		
		/// <summary>
		/// Holds the worksheets in the same order as the tab pages, so one index serves both.
		/// </summary>
		private List<WorksheetUserControl> worksheetUserControlList;
		
		/// <summary>
		/// The worksheet on the selected tab. Printing and the tab captions both read it.
		/// </summary>
		private WorksheetUserControl currentWorksheetUserControl;
		
		/// <summary>
		/// The zero-based page PrintPage draws next. BeginPrint resets it to zero and PrintPage
		/// advances it.
		/// </summary>
		int currentPrintPageNumber;
		
		#endregion

        /// <summary>
        /// Container for the designer-created components that need disposal, created in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openWordListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparatorToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel mainToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forumToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator helpSeparatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usingDescramblerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wordListEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparatorToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.TabControl worksheetTabControl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem newTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator contextSeparatorToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator contextSeparatorToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem closeOtherTabsToolStripMenuItem;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
    }
}
