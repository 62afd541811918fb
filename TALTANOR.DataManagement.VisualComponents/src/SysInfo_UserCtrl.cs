/*
 * Sets each label's text from localized resources when the control is built, and lets a caller
 * hide the bundle number row; the designer's components are released on dispose.
 */
using System.Windows.Forms;

namespace TALTANOR.DataManagement.VisualComponents
{
    /// <summary>
    /// Shows a device's serial number, bundle, software version and subscription status.
    /// </summary>
    public partial class SysInfo_UserCtrl : UserControl
    {
        public SysInfo_UserCtrl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the labels it sets are created there and
            // are still null before it runs.
            UpdateUIText();
        }

        private void UpdateUIText()
        {
            m_sysInfo_serialNum_label.Text = Properties.Resources.Text_SysInfo_SerialNumber;
            m_sysInfo_bundleNum_label.Text = Properties.Resources.Text_SysInfo_BundleNumber;
            m_sysInfo_VersionNum_label.Text = Properties.Resources.Text_SysInfo_VersionNumber;
            m_sysInfo_SubStatus_label.Text = Properties.Resources.Text_SysInfo_SubscriptionStatus;
        }

        /// <summary>
        /// Shows or hides the bundle number with its label.
        /// </summary>
        public void makeBundleNumVisible(bool visible)
        {
            // The label and box switch together, so the label is never shown without its value.
            m_sysInfo_bundleNum_label.Visible = visible;
            m_sysInfo_bundleNum_textBox.Visible = visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
