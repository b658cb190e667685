namespace Melvatia.Descrambler
{
    internal sealed partial class AboutForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox iconPictureBox;
        private System.Windows.Forms.Label productNameLabel;
        private System.Windows.Forms.Label productVersionLabel;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.LinkLabel websiteLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox donateGroupBox;
        private System.Windows.Forms.Label donateLabel;
        private System.Windows.Forms.PictureBox paypalPictureBox;
        private System.Windows.Forms.GroupBox aboutGroupBox;
        private System.Windows.Forms.Label aboutLabel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.productNameLabel = new System.Windows.Forms.Label();
            this.productVersionLabel = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.websiteLabel = new System.Windows.Forms.LinkLabel();
            this.okButton = new System.Windows.Forms.Button();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.donateGroupBox = new System.Windows.Forms.GroupBox();
            this.donateLabel = new System.Windows.Forms.Label();
            this.paypalPictureBox = new System.Windows.Forms.PictureBox();
            this.aboutGroupBox = new System.Windows.Forms.GroupBox();
            this.aboutLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.donateGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paypalPictureBox)).BeginInit();
            this.aboutGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // productNameLabel
            // 
            resources.ApplyResources(this.productNameLabel, "productNameLabel");
            this.productNameLabel.Name = "productNameLabel";
            // 
            // productVersionLabel
            // 
            resources.ApplyResources(this.productVersionLabel, "productVersionLabel");
            this.productVersionLabel.Name = "productVersionLabel";
            // 
            // copyrightLabel
            // 
            resources.ApplyResources(this.copyrightLabel, "copyrightLabel");
            this.copyrightLabel.Name = "copyrightLabel";
            // 
            // websiteLabel
            // 
            resources.ApplyResources(this.websiteLabel, "websiteLabel");
            this.websiteLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.websiteLabel.Name = "websiteLabel";
            this.websiteLabel.TabStop = true;
            this.websiteLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.websiteLabel_LinkClicked);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Image = Melvatia.Descrambler.Properties.Resources.Icon;
            resources.ApplyResources(this.iconPictureBox, "iconPictureBox");
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.TabStop = false;
            // 
            // donateGroupBox
            // 
            this.donateGroupBox.Controls.Add(this.donateLabel);
            this.donateGroupBox.Controls.Add(this.paypalPictureBox);
            resources.ApplyResources(this.donateGroupBox, "donateGroupBox");
            this.donateGroupBox.Name = "donateGroupBox";
            this.donateGroupBox.TabStop = false;
            // 
            // donateLabel
            // 
            resources.ApplyResources(this.donateLabel, "donateLabel");
            this.donateLabel.Name = "donateLabel";
            // 
            // paypalPictureBox
            // 
            this.paypalPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.paypalPictureBox, "paypalPictureBox");
            this.paypalPictureBox.Name = "paypalPictureBox";
            this.paypalPictureBox.TabStop = false;
            this.paypalPictureBox.Click += new System.EventHandler(this.paypalPictureBox_Click);
            // 
            // aboutGroupBox
            // 
            this.aboutGroupBox.Controls.Add(this.aboutLabel);
            resources.ApplyResources(this.aboutGroupBox, "aboutGroupBox");
            this.aboutGroupBox.Name = "aboutGroupBox";
            this.aboutGroupBox.TabStop = false;
            // 
            // aboutLabel
            // 
            resources.ApplyResources(this.aboutLabel, "aboutLabel");
            this.aboutLabel.Name = "aboutLabel";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okButton;
            this.Controls.Add(this.aboutGroupBox);
            this.Controls.Add(this.donateGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.websiteLabel);
            this.Controls.Add(this.copyrightLabel);
            this.Controls.Add(this.productVersionLabel);
            this.Controls.Add(this.productNameLabel);
            this.Controls.Add(this.iconPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.donateGroupBox.ResumeLayout(false);
            this.donateGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paypalPictureBox)).EndInit();
            this.aboutGroupBox.ResumeLayout(false);
            this.aboutGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
