namespace Melvatia.Descrambler
{
    internal sealed partial class WorksheetUserControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox matchesGroupBox;
        private System.Windows.Forms.ListView matchesListView;
        private System.Windows.Forms.ColumnHeader wordColumnHeader;
        private System.Windows.Forms.ColumnHeader lengthColumnHeader;
        private System.Windows.Forms.GroupBox searchGroupBox;
        private System.Windows.Forms.ComboBox alphabetsComboBox;
        private System.Windows.Forms.CheckBox regularExpressionCheckBox;
        private System.Windows.Forms.Label regularExpressionPatternLabel;
        private System.Windows.Forms.Label alphabetsLabel;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.CheckBox anagramCheckBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ComboBox regularExpressionPatternComboBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorksheetUserControl));
            this.matchesGroupBox = new System.Windows.Forms.GroupBox();
            this.matchesListView = new System.Windows.Forms.ListView();
            this.wordColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lengthColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchGroupBox = new System.Windows.Forms.GroupBox();
            this.regularExpressionPatternComboBox = new System.Windows.Forms.ComboBox();
            this.alphabetsComboBox = new System.Windows.Forms.ComboBox();
            this.regularExpressionCheckBox = new System.Windows.Forms.CheckBox();
            this.regularExpressionPatternLabel = new System.Windows.Forms.Label();
            this.alphabetsLabel = new System.Windows.Forms.Label();
            this.resetButton = new System.Windows.Forms.Button();
            this.searchButton = new System.Windows.Forms.Button();
            this.anagramCheckBox = new System.Windows.Forms.CheckBox();
            this.matchesGroupBox.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.searchGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // matchesGroupBox
            // 
            resources.ApplyResources(this.matchesGroupBox, "matchesGroupBox");
            this.matchesGroupBox.Controls.Add(this.matchesListView);
            this.matchesGroupBox.Name = "matchesGroupBox";
            this.matchesGroupBox.TabStop = false;
            // 
            // matchesListView
            // 
            this.matchesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.wordColumnHeader,
            this.lengthColumnHeader});
            this.matchesListView.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.matchesListView, "matchesListView");
            this.matchesListView.FullRowSelect = true;
            this.matchesListView.GridLines = true;
            this.matchesListView.MultiSelect = false;
            this.matchesListView.Name = "matchesListView";
            this.matchesListView.UseCompatibleStateImageBehavior = false;
            this.matchesListView.View = System.Windows.Forms.View.Details;
            this.matchesListView.VirtualMode = true;
            this.matchesListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.matchesListView_ColumnClick);
            this.matchesListView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.matchesListView_RetrieveVirtualItem);
            // 
            // wordColumnHeader
            // 
            resources.ApplyResources(this.wordColumnHeader, "wordColumnHeader");
            // 
            // lengthColumnHeader
            // 
            resources.ApplyResources(this.lengthColumnHeader, "lengthColumnHeader");
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // searchGroupBox
            // 
            resources.ApplyResources(this.searchGroupBox, "searchGroupBox");
            this.searchGroupBox.Controls.Add(this.regularExpressionPatternComboBox);
            this.searchGroupBox.Controls.Add(this.alphabetsComboBox);
            this.searchGroupBox.Controls.Add(this.regularExpressionCheckBox);
            this.searchGroupBox.Controls.Add(this.regularExpressionPatternLabel);
            this.searchGroupBox.Controls.Add(this.alphabetsLabel);
            this.searchGroupBox.Controls.Add(this.resetButton);
            this.searchGroupBox.Controls.Add(this.searchButton);
            this.searchGroupBox.Controls.Add(this.anagramCheckBox);
            this.searchGroupBox.Name = "searchGroupBox";
            this.searchGroupBox.TabStop = false;
            // 
            // regularExpressionPatternComboBox
            // 
            this.regularExpressionPatternComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.regularExpressionPatternComboBox, "regularExpressionPatternComboBox");
            this.regularExpressionPatternComboBox.Name = "regularExpressionPatternComboBox";
            this.regularExpressionPatternComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.regularExpressionPatternComboBox_KeyDown);
            // 
            // alphabetsComboBox
            // 
            resources.ApplyResources(this.alphabetsComboBox, "alphabetsComboBox");
            this.alphabetsComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.alphabetsComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.alphabetsComboBox.FormattingEnabled = true;
            this.alphabetsComboBox.Name = "alphabetsComboBox";
            this.alphabetsComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.alphabetsComboBox_KeyDown);
            // 
            // regularExpressionCheckBox
            // 
            this.regularExpressionCheckBox.Checked = true;
            this.regularExpressionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.regularExpressionCheckBox, "regularExpressionCheckBox");
            this.regularExpressionCheckBox.Name = "regularExpressionCheckBox";
            this.regularExpressionCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.regularExpressionCheckBox_KeyDown);
            // 
            // regularExpressionPatternLabel
            // 
            resources.ApplyResources(this.regularExpressionPatternLabel, "regularExpressionPatternLabel");
            this.regularExpressionPatternLabel.Name = "regularExpressionPatternLabel";
            // 
            // alphabetsLabel
            // 
            resources.ApplyResources(this.alphabetsLabel, "alphabetsLabel");
            this.alphabetsLabel.Name = "alphabetsLabel";
            // 
            // resetButton
            // 
            this.resetButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.resetButton, "resetButton");
            this.resetButton.Name = "resetButton";
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // searchButton
            // 
            resources.ApplyResources(this.searchButton, "searchButton");
            this.searchButton.Name = "searchButton";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // anagramCheckBox
            // 
            resources.ApplyResources(this.anagramCheckBox, "anagramCheckBox");
            this.anagramCheckBox.Name = "anagramCheckBox";
            this.anagramCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.anagramCheckBox_KeyDown);
            // 
            // WorksheetUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.matchesGroupBox);
            this.Controls.Add(this.searchGroupBox);
            this.Name = "WorksheetUserControl";
            this.matchesGroupBox.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.searchGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
