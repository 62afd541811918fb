/*
 * Lets the user edit shop contact details and three message lines, shows a live preview of the
 * print header built from them, and writes them back to the application preferences. Each text
 * box's TextChanged handler builds its preview line and hands it, with a slot number, to
 * updatePreview. updatePreview keeps two parallel line arrays, one without and one with an Address
 * 2 line, and shows the one that fits whether Address 2 is empty. LoadUserPreferences fills the
 * controls, so its assignments run the same handlers and build the first preview. The two check
 * boxes are mirrored into private flags, which SaveUserPreferences stores with the trimmed text.
 */
using System;
using System.Windows.Forms;
using TALTANOR.Common;
using System.Globalization;
using TALTANOR.Host.Properties;

namespace TALTANOR.Host
{
    public partial class EditShopInfoDialog : Form
    {
        private string[] _header;
        private string[] _address2header;
        private string _datetimestringformat;

        /// <summary>
        /// Mirrors the header check box; only the CheckedChanged handler updates it, and
        /// SaveUserPreferences reads it instead of the control.
        /// </summary>
        private bool _printHeader = false;
        private bool _useTimestampInCodeScanViewer = false;
        /// <summary>
        /// True only while LoadUserPreferences assigns a non-empty Address 2, so updatePreview
        /// writes that text to slot 3 of the nine-slot array alone.
        /// </summary>
        private bool _initAddress2 = false;

        public EditShopInfoDialog()
        {
            InitializeComponent();

            // Slots: 0 date, 1 name, 2 address 1, 3 city line, 4 phones, 5 to 7 messages. The
            // second array adds Address 2 at 3 and shifts the rest down by one.
            // Empty rather than null: Mono's TextBox.Lines cannot take null lines.
            _header = new string[] { "", "", "", "", "", "", "", "" };
            _address2header = new string[] { "", "", "", "", "", "", "", "", "" };

            // The culture's short date and short time patterns joined by a space; updatePreview
            // uses it to stamp slot 0 on every refresh.
            _datetimestringformat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

            // Runs after InitializeComponent so the resource strings replace the designer's
            // default captions and tooltips.
            UpdateUIText();
        }

        private void UpdateUIText()
        {
            Text = Resources.Text_ShopInfoDialogBox;
            shopName_label.Text = Resources.Text_ShopInfo_ShopName_label;
            address1_label.Text = Resources.Text_ShopInfo_Address1_label;
            address2_label.Text = Resources.Text_ShopInfo_Address2_label;
            city_label.Text = Resources.Text_ShopInfo_City_label;
            state_label.Text = Resources.Text_ShopInfo_State_label;
            zipcode_label.Text = Resources.Text_ShopInfo_Zipcode_label;
            phone1_label.Text = Resources.Text_ShopInfo_Phone1_label;
            phone2_label.Text = Resources.Text_ShopInfo_Phone2_label;
            message_label.Text = Resources.Text_ShopInfo_Message_label;
            messageL1.Text = Resources.Text_ShopInfo_MessageLine1_label;
            messageL2.Text = Resources.Text_ShopInfo_MessageLine2_label;
            messageL3.Text = Resources.Text_ShopInfo_MessageLine3_label;
            printpreview_label.Text = Resources.Text_ShopInfo_PrintPreview_label;
            useshopinfo_checkbox.Text = Resources.Text_ShopInfo_UseHeader;
            toolTip1.SetToolTip(useshopinfo_checkbox, Resources.Text_ShopInfo_UseHeader_tooltip);
            usedateinfo_checkbox.Text = Resources.Text_ShopInfo_UseTimestamp;
            toolTip2.SetToolTip(usedateinfo_checkbox, Resources.Text_ShopInfo_UseTimestamp_Tooltip);
            saveShopInfo_button.Text = CommonStrings.Text_Save;
            cancel_button.Text = CommonStrings.Text_Cancel;
        }

        /// <summary>
        /// Each assignment that changes a control fires its handler, so the preview arrays, the
        /// flags and the Save button state are rebuilt from the loaded values.
        /// </summary>
        internal void LoadUserPreferences(ApplicationPreferences preferences)
        {
            useshopinfo_checkbox.Checked = preferences.PrintShopHeader;
            usedateinfo_checkbox.Checked = preferences.UseTimestampInCodeScanViewer;
            shopname_textbox.Text = preferences.ShopName;
            address1_textbox.Text = preferences.ShopAddress1;

            // An empty Address 2 leaves the flag false, and the flag is cleared right after the
            // assignment so the city line that follows goes to the shifted slots.
            if(preferences.ShopAddress2 != "")
            {
                _initAddress2 = true;
            }

            address2_textbox.Text = preferences.ShopAddress2;
            _initAddress2 = false;
            city_textbox.Text = preferences.ShopCity;
            stateprovincecountry_textbox.Text = preferences.ShopStateProvince;
            zippostal_textbox.Text = preferences.ShopZipPostalCode;
            phone1_textbox.Text = preferences.ShopPhone1;
            phone2_textbox.Text = preferences.ShopPhone2;
            messagel1_textbox.Text = preferences.ShopMessage1;
            messagel2_textbox.Text = preferences.ShopMessage2;
            messagel3_textbox.Text = preferences.ShopMessage3;
        }

        /// <summary>
        /// Writes to the shared ApplicationPreferences.Preferences instance rather than to the
        /// object passed to LoadUserPreferences, and returns whatever its save call reports.
        /// </summary>
        private bool SaveUserPreferences()
        {
            ApplicationPreferences.Preferences.ShopName = shopname_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopAddress1 = address1_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopAddress2 = address2_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopCity = city_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopStateProvince = stateprovincecountry_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopZipPostalCode = zippostal_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopPhone1 = phone1_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopPhone2 = phone2_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopMessage1 = messagel1_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopMessage2 = messagel2_textbox.Text.Trim();
            ApplicationPreferences.Preferences.ShopMessage3 = messagel3_textbox.Text.Trim();
            ApplicationPreferences.Preferences.PrintShopHeader = _printHeader;
            ApplicationPreferences.Preferences.UseTimestampInCodeScanViewer = _useTimestampInCodeScanViewer;

            return ApplicationPreferences.Preferences.SaveApplicationPreferences();
        }

        private void shopname_textbox_TextChanged(object sender, EventArgs e)
        {
            updatePreview(shopname_textbox.Text, 1);

            // A non-empty shop name enables Save and clearing it disables Save; changes to the
            // other text fields leave the button as it is.
            if ((shopname_textbox.Text.Length > 0))
            {
                saveShopInfo_button.Enabled = true;
                return;
            }
            saveShopInfo_button.Enabled = false;
        }

        private void address1_textbox_TextChanged(object sender, EventArgs e)
        {
            updatePreview(address1_textbox.Text, 2);
        }

        private void address2_textbox_TextChanged(object sender, EventArgs e)
        {
            updatePreview(address2_textbox.Text, 3);
        }

        private void city_textbox_TextChanged(object sender, EventArgs e)
        {
            updateCityStateZipPreview();
        }

        private void stateprovincecountry_textbox_TextChanged(object sender, EventArgs e)
        {
            updateCityStateZipPreview();
        }

        private void zippostal_textbox_TextChanged(object sender, EventArgs e)
        {
            updateCityStateZipPreview();
        }

        private void updateCityStateZipPreview()
        {
            // Both separators are single spaces and are dropped when the field before them is
            // empty: city "Springfield", state "", zip "12345" gives "Springfield12345", since
            // only the space after the city remains.
            string comma = " ";
            string space = " ";

            if (city_textbox.Text.Length == 0)
                comma = "";
            if (stateprovincecountry_textbox.Text.Length == 0)
                space = "";

            string cityStateProv = city_textbox.Text + comma + stateprovincecountry_textbox.Text + space + zippostal_textbox.Text;
            updatePreview(cityStateProv, 3);
        }

        private void phone1_textbox_TextChanged(object sender, EventArgs e)
        {
            updatePhone1Phone2Preview();
        }

        private void phone2_textbox_TextChanged(object sender, EventArgs e)
        {
            updatePhone1Phone2Preview();
        }

        private void updatePhone1Phone2Preview()
        {
            string space = " ";
            // The separator depends only on Phone 1, so "555 1234" with an empty Phone 2 gives
            // "555 1234 " with a trailing space.
            if (phone1_textbox.Text.Length == 0)
                space = "";

            string phonenumbers = phone1_textbox.Text + space + phone2_textbox.Text;
            updatePreview(phonenumbers, 4);
        }

        private void messagel1_textbox_TextChanged(object sender, EventArgs e)
        {
            updatePreview(messagel1_textbox.Text, 5);
        }

        private void messagel2_textbox_TextChanged(object sender, EventArgs e)
        {
            updatePreview(messagel2_textbox.Text, 6);
        }

        private void messagel3_textbox_TextChanged(object sender, EventArgs e)
        {
            updatePreview(messagel3_textbox.Text, 7);
        }

        private void useshopinfo_checkbox_CheckedChanged(object sender, EventArgs e)
        {
            // Any toggle enables Save, even when the shop name is empty.
            saveShopInfo_button.Enabled = true;
            if (useshopinfo_checkbox.CheckState == CheckState.Checked)
                _printHeader = true;
            else
                _printHeader = false;
        }

        private void usedateinfo_checkbox_CheckedChanged(object sender, EventArgs e)
        {
            saveShopInfo_button.Enabled = true;
            if (usedateinfo_checkbox.CheckState == CheckState.Checked)
                _useTimestampInCodeScanViewer = true;
            else
                _useTimestampInCodeScanViewer = false;
        }

        private void saveShopInfo_button_Click(object sender, EventArgs e)
        {
            // The dialog stays open after either message, so the user can keep editing or close it
            // with Cancel.
            if (SaveUserPreferences())
                MessageBox.Show(Resources.Text_ShopInfoSaveMessageBox, Resources.Text_ShopInfoDialogBox, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(Resources.Text_ShopInfoSaveMessageBox_error, Resources.Text_ShopInfoDialogBox, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// lineno is the slot in the eight-line array; index adds one for slots from 3 up, which in
        /// the nine-line array sit one lower because of Address 2.
        /// </summary>
        private void updatePreview(string text, int lineno)
        {
            int index;

            // fix index on shifted lines due to address 2
            if (lineno >= 3)
                index = 1;
            else
                index = 0;

            // While Address 2 has focus or is being loaded, the text goes only to slot 3 of the
            // nine-slot array; otherwise it fills slot lineno of the first array and lineno +
            // index of the second, e.g. phones (4) go to slots 4 and 5.
            if (address2_textbox.ContainsFocus == true || _initAddress2 == true)
            {
                _address2header[lineno] = text;
            }
            else
            {
                _header[lineno] = text;
                _address2header[lineno + index] = text;
            }


            // The array shown depends on whether Address 2 is empty, and only that array gets a
            // fresh timestamp in slot 0.
            if (address2_textbox.Text.Length == 0)
            {
                _header[0] = DateTime.Now.ToString(_datetimestringformat);
                shopinfoPrintPreview_richtextbox.Lines = _header;
            }
            else
            {
                _address2header[0] = DateTime.Now.ToString(_datetimestringformat);
                shopinfoPrintPreview_richtextbox.Lines = _address2header;
            }
        } 
    }
}
