/*
 * On construction, reports whether the licence library sees an activated licence. It asks a
 * TLLInterface built from the assembly's product id and a resource string.
 */
using System.Windows.Forms;
using TreeksLicensingLibrary2.EasyIntegration;

namespace LanvaTor
{
    /// <summary>
    /// Shows the licence state, read through the licence library as Dashboard reads it.
    /// </summary>
    public sealed class OptionsDialog : Form
    {
        private System.Windows.Forms.Label licenceLabel;
        private System.Windows.Forms.Button closeButton;

        public OptionsDialog()
        {
            InitializeComponent();
            TLLInterface easyIntegration = new TLLInterface(AppResources.PopupProductId(), ResourceStrings.GetString(-887109872));
            // A missing licence counts as demo. The null test comes first, so IsDemo is never read
            // from a null licence.
            if (easyIntegration.MyLicense == null || easyIntegration.MyLicense.IsDemo)
            {
                licenceLabel.Text = "Licence: not activated (demo version)";
            }
            else
            {
                licenceLabel.Text = "Licence: activated";
            }
        }

        private void InitializeComponent()
        {
            this.licenceLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // licenceLabel
            // 
            this.licenceLabel.Location = new System.Drawing.Point(12, 12);
            this.licenceLabel.Name = "licenceLabel";
            this.licenceLabel.Size = new System.Drawing.Size(296, 40);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(233, 60);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            // 
            // OptionsDialog
            // 
            this.AcceptButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(320, 95);
            this.Controls.Add(this.licenceLabel);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.ResumeLayout(false);
        }
    }
}
