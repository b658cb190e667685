namespace Melvatia.Descrambler
{
    internal sealed partial class OptionsForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TabControl optionsTabControl;
        private System.Windows.Forms.TabPage displayTabPage;
        private System.Windows.Forms.ComboBox sortByColumnComboBox;
        private System.Windows.Forms.ComboBox sortOrderComboBox;
        private System.Windows.Forms.Label sortOrderLabel;
        private System.Windows.Forms.Label sortByColumnLabel;
        private System.Windows.Forms.TabPage cacheTabPage;
        private System.Windows.Forms.CheckBox enableCacheCheckBox;
        private System.Windows.Forms.NumericUpDown filteredCacheCountNumericUpDown;
        private System.Windows.Forms.NumericUpDown unfilteredCacheCountNumericUpDown;
        private System.Windows.Forms.Label filteredCacheCountLabel;
        private System.Windows.Forms.Label unfilteredCacheCountLabel;
        private System.Windows.Forms.TabPage historyTabPage;
        private System.Windows.Forms.Button clearHistoryButton;
        private System.Windows.Forms.NumericUpDown historySizeNumericUpDown;
        private System.Windows.Forms.Label historySizeLabel;
        private System.Windows.Forms.CheckBox saveHistoryCheckBox;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.optionsTabControl = new System.Windows.Forms.TabControl();
            this.displayTabPage = new System.Windows.Forms.TabPage();
            this.sortByColumnComboBox = new System.Windows.Forms.ComboBox();
            this.sortOrderComboBox = new System.Windows.Forms.ComboBox();
            this.sortOrderLabel = new System.Windows.Forms.Label();
            this.sortByColumnLabel = new System.Windows.Forms.Label();
            this.historyTabPage = new System.Windows.Forms.TabPage();
            this.saveHistoryCheckBox = new System.Windows.Forms.CheckBox();
            this.clearHistoryButton = new System.Windows.Forms.Button();
            this.historySizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.historySizeLabel = new System.Windows.Forms.Label();
            this.cacheTabPage = new System.Windows.Forms.TabPage();
            this.enableCacheCheckBox = new System.Windows.Forms.CheckBox();
            this.filteredCacheCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.unfilteredCacheCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.filteredCacheCountLabel = new System.Windows.Forms.Label();
            this.unfilteredCacheCountLabel = new System.Windows.Forms.Label();
            this.optionsTabControl.SuspendLayout();
            this.displayTabPage.SuspendLayout();
            this.historyTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historySizeNumericUpDown)).BeginInit();
            this.cacheTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filteredCacheCountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unfilteredCacheCountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            // 
            // optionsTabControl
            // 
            this.optionsTabControl.Controls.Add(this.displayTabPage);
            this.optionsTabControl.Controls.Add(this.historyTabPage);
            this.optionsTabControl.Controls.Add(this.cacheTabPage);
            resources.ApplyResources(this.optionsTabControl, "optionsTabControl");
            this.optionsTabControl.Name = "optionsTabControl";
            this.optionsTabControl.SelectedIndex = 0;
            // 
            // displayTabPage
            // 
            this.displayTabPage.Controls.Add(this.sortByColumnComboBox);
            this.displayTabPage.Controls.Add(this.sortOrderComboBox);
            this.displayTabPage.Controls.Add(this.sortOrderLabel);
            this.displayTabPage.Controls.Add(this.sortByColumnLabel);
            resources.ApplyResources(this.displayTabPage, "displayTabPage");
            this.displayTabPage.Name = "displayTabPage";
            this.displayTabPage.UseVisualStyleBackColor = true;
            // 
            // sortByColumnComboBox
            // 
            this.sortByColumnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortByColumnComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.sortByColumnComboBox, "sortByColumnComboBox");
            this.sortByColumnComboBox.Name = "sortByColumnComboBox";
            // 
            // sortOrderComboBox
            // 
            this.sortOrderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortOrderComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.sortOrderComboBox, "sortOrderComboBox");
            this.sortOrderComboBox.Name = "sortOrderComboBox";
            // 
            // sortOrderLabel
            // 
            resources.ApplyResources(this.sortOrderLabel, "sortOrderLabel");
            this.sortOrderLabel.Name = "sortOrderLabel";
            // 
            // sortByColumnLabel
            // 
            resources.ApplyResources(this.sortByColumnLabel, "sortByColumnLabel");
            this.sortByColumnLabel.Name = "sortByColumnLabel";
            // 
            // historyTabPage
            // 
            this.historyTabPage.Controls.Add(this.saveHistoryCheckBox);
            this.historyTabPage.Controls.Add(this.clearHistoryButton);
            this.historyTabPage.Controls.Add(this.historySizeNumericUpDown);
            this.historyTabPage.Controls.Add(this.historySizeLabel);
            resources.ApplyResources(this.historyTabPage, "historyTabPage");
            this.historyTabPage.Name = "historyTabPage";
            this.historyTabPage.UseVisualStyleBackColor = true;
            // 
            // saveHistoryCheckBox
            // 
            resources.ApplyResources(this.saveHistoryCheckBox, "saveHistoryCheckBox");
            this.saveHistoryCheckBox.Name = "saveHistoryCheckBox";
            this.saveHistoryCheckBox.UseVisualStyleBackColor = true;
            // 
            // clearHistoryButton
            // 
            resources.ApplyResources(this.clearHistoryButton, "clearHistoryButton");
            this.clearHistoryButton.Name = "clearHistoryButton";
            this.clearHistoryButton.UseVisualStyleBackColor = true;
            this.clearHistoryButton.Click += new System.EventHandler(this.clearHistoryButton_Click);
            // 
            // historySizeNumericUpDown
            // 
            resources.ApplyResources(this.historySizeNumericUpDown, "historySizeNumericUpDown");
            this.historySizeNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.historySizeNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.historySizeNumericUpDown.Name = "historySizeNumericUpDown";
            this.historySizeNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // historySizeLabel
            // 
            resources.ApplyResources(this.historySizeLabel, "historySizeLabel");
            this.historySizeLabel.Name = "historySizeLabel";
            // 
            // cacheTabPage
            // 
            this.cacheTabPage.Controls.Add(this.enableCacheCheckBox);
            this.cacheTabPage.Controls.Add(this.filteredCacheCountNumericUpDown);
            this.cacheTabPage.Controls.Add(this.unfilteredCacheCountNumericUpDown);
            this.cacheTabPage.Controls.Add(this.filteredCacheCountLabel);
            this.cacheTabPage.Controls.Add(this.unfilteredCacheCountLabel);
            resources.ApplyResources(this.cacheTabPage, "cacheTabPage");
            this.cacheTabPage.Name = "cacheTabPage";
            this.cacheTabPage.UseVisualStyleBackColor = true;
            // 
            // enableCacheCheckBox
            // 
            resources.ApplyResources(this.enableCacheCheckBox, "enableCacheCheckBox");
            this.enableCacheCheckBox.Name = "enableCacheCheckBox";
            this.enableCacheCheckBox.UseVisualStyleBackColor = true;
            this.enableCacheCheckBox.CheckedChanged += new System.EventHandler(this.enableCacheCheckBox_CheckedChanged);
            // 
            // filteredCacheCountNumericUpDown
            // 
            resources.ApplyResources(this.filteredCacheCountNumericUpDown, "filteredCacheCountNumericUpDown");
            this.filteredCacheCountNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.filteredCacheCountNumericUpDown.Name = "filteredCacheCountNumericUpDown";
            this.filteredCacheCountNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // unfilteredCacheCountNumericUpDown
            // 
            resources.ApplyResources(this.unfilteredCacheCountNumericUpDown, "unfilteredCacheCountNumericUpDown");
            this.unfilteredCacheCountNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.unfilteredCacheCountNumericUpDown.Name = "unfilteredCacheCountNumericUpDown";
            this.unfilteredCacheCountNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // filteredCacheCountLabel
            // 
            resources.ApplyResources(this.filteredCacheCountLabel, "filteredCacheCountLabel");
            this.filteredCacheCountLabel.Name = "filteredCacheCountLabel";
            // 
            // unfilteredCacheCountLabel
            // 
            resources.ApplyResources(this.unfilteredCacheCountLabel, "unfilteredCacheCountLabel");
            this.unfilteredCacheCountLabel.Name = "unfilteredCacheCountLabel";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.optionsTabControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.optionsTabControl.ResumeLayout(false);
            this.displayTabPage.ResumeLayout(false);
            this.displayTabPage.PerformLayout();
            this.historyTabPage.ResumeLayout(false);
            this.historyTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historySizeNumericUpDown)).EndInit();
            this.cacheTabPage.ResumeLayout(false);
            this.cacheTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filteredCacheCountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unfilteredCacheCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
