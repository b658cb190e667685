/*
 * Shows the About dialog: the constructor fills resource-loaded texts with the product name and
 * version, and two click handlers pass web targets to Process.Start.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace Melvatia.Descrambler
{
    internal sealed partial class AboutForm : Form
    {
        public AboutForm()
        {
            this.InitializeComponent();
            // The title set by InitializeComponent is used as a format string whose {0} gets the
            // product name, so this must run after InitializeComponent.
            this.Text = string.Format(
                CultureInfo.CurrentUICulture,
                this.Text,
                Application.ProductName);
            this.productNameLabel.Text = Application.ProductName;
            this.productVersionLabel.Text = string.Format(
                CultureInfo.CurrentUICulture,
                this.productVersionLabel.Text,
                Application.ProductVersion);
        }

        private void paypalPictureBox_Click(object sender, System.EventArgs e)
        {
            // A Win32Exception from Process.Start is swallowed, so a failed launch does nothing
            // and the dialog stays open.
            try
            {
                Process.Start("https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=donation%40sample-site%2eexample&no_shipping=1&return=http%3a%2f%2fwww%2esample-site%2eexample&cancel_return=http%3a%2f%2fwww%2esample-site%2eexample&no_note=1&tax=0&currency_code=USD&bn=PP%2dDonationsBF&charset=UTF%2d8");
            }
            catch (Win32Exception)
            {
            }
        }

        private void websiteLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The target is the label's own displayed text, so changing that resource text
                // changes where the click goes.
                Process.Start(this.websiteLabel.Text);
            }
            catch (Win32Exception)
            {
            }
        }
    }
}
