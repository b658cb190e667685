namespace Melvatia.Descrambler
{
    internal sealed partial class WordListEditorForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox wordsGroupBox;
        private System.Windows.Forms.ListView wordsListView;
        private System.Windows.Forms.ColumnHeader wordColumnHeader;
        private System.Windows.Forms.ColumnHeader lengthColumnHeader;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton addToolStripButton;
        private System.Windows.Forms.ToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripButton editToolStripButton;
        private System.Windows.Forms.Label showLabel;
        private System.Windows.Forms.ComboBox showComboBox;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WordListEditorForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.wordsGroupBox = new System.Windows.Forms.GroupBox();
            this.wordsListView = new System.Windows.Forms.ListView();
            this.wordColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.lengthColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.showLabel = new System.Windows.Forms.Label();
            this.showComboBox = new System.Windows.Forms.ComboBox();
            this.wordsGroupBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            // 
            // wordsGroupBox
            // 
            resources.ApplyResources(this.wordsGroupBox, "wordsGroupBox");
            this.wordsGroupBox.Controls.Add(this.wordsListView);
            this.wordsGroupBox.Name = "wordsGroupBox";
            this.wordsGroupBox.TabStop = false;
            // 
            // wordsListView
            // 
            this.wordsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.wordColumnHeader,
            this.lengthColumnHeader});
            resources.ApplyResources(this.wordsListView, "wordsListView");
            this.wordsListView.FullRowSelect = true;
            this.wordsListView.GridLines = true;
            this.wordsListView.LabelEdit = true;
            this.wordsListView.Name = "wordsListView";
            this.wordsListView.UseCompatibleStateImageBehavior = false;
            this.wordsListView.View = System.Windows.Forms.View.Details;
            this.wordsListView.VirtualMode = true;
            this.wordsListView.DoubleClick += new System.EventHandler(this.wordsListView_DoubleClick);
            this.wordsListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.wordsListView_KeyDown);
            this.wordsListView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.wordsListView_RetrieveVirtualItem);
            this.wordsListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.wordsListView_AfterLabelEdit);
            // 
            // wordColumnHeader
            // 
            resources.ApplyResources(this.wordColumnHeader, "wordColumnHeader");
            // 
            // lengthColumnHeader
            // 
            resources.ApplyResources(this.lengthColumnHeader, "lengthColumnHeader");
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripButton,
            this.editToolStripButton,
            this.deleteToolStripButton});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // addToolStripButton
            // 
            resources.ApplyResources(this.addToolStripButton, "addToolStripButton");
            this.addToolStripButton.Name = "addToolStripButton";
            this.addToolStripButton.Click += new System.EventHandler(this.addToolStripButton_Click);
            // 
            // editToolStripButton
            // 
            resources.ApplyResources(this.editToolStripButton, "editToolStripButton");
            this.editToolStripButton.Name = "editToolStripButton";
            this.editToolStripButton.Click += new System.EventHandler(this.editToolStripButton_Click);
            // 
            // deleteToolStripButton
            // 
            resources.ApplyResources(this.deleteToolStripButton, "deleteToolStripButton");
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Click += new System.EventHandler(this.deleteToolStripButton_Click);
            // 
            // showLabel
            // 
            resources.ApplyResources(this.showLabel, "showLabel");
            this.showLabel.Name = "showLabel";
            // 
            // showComboBox
            // 
            this.showComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.showComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.showComboBox, "showComboBox");
            this.showComboBox.Name = "showComboBox";
            this.showComboBox.SelectedIndexChanged += new System.EventHandler(this.showComboBox_SelectedIndexChanged);
            // 
            // WordListEditorForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.showComboBox);
            this.Controls.Add(this.showLabel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.wordsGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WordListEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.wordsGroupBox.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
