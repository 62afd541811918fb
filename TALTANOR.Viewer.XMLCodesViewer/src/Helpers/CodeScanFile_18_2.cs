/*
 * Builds the editable vehicle information block of the codes document and writes edits straight
 * back to the codes file. CreateVehicleInformationSection lays out a header, a VIN row, one row
 * per remaining vehicle item, a license plate row and an odometer row, then appends the whole
 * block to FlowDocument. The VIN, plate and odometer rows are TextBoxes built by the three
 * CreateEditable methods, each wired to its own focus-loss and mouse handlers. Those handlers copy
 * the upper-cased, trimmed text into the matching VDocData property and call WriteCodesFile, so
 * VDocData is the shared state every edit flows through.
 */
using TALTANOR.Common;
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    /// <summary>
    /// A specialized document creator for 18.2 Codes File and one that has
    /// the enhanced Vehicle Information section.
    /// </summary>
    public class CodeScanFile_18_2 : CodeScanFile_17_4
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="codesFile">The codes file to process</param>
        /// <param name="shopInfo">Some shop information</param>
        /// <param name="vdocData">The result of the XML file lining up to a class</param>
        public CodeScanFile_18_2(string codesFile, ShopInfo shopInfo, VDoc vdocData)
            : base(codesFile, shopInfo, vdocData)
        {
        }

        /// <summary>
        /// Overrides the base section builder. Rows appear top to bottom in the order they are
        /// added to vehicleInformation, so moving an Add call reorders the block.
        /// </summary>
        internal override void CreateVehicleInformationSection()
        {
            StackPanel stackPanel = new StackPanel
            {
                Orientation = Orientation.Vertical,
            };

            // The header goes into the outer panel rather than vehicleInformation, so it does not
            // take the vehicle background color.
            Label sectionHeader = CreateSectionHeader(Properties.Resources.Text_MainWindow_SectionTitle_VehicleInfo.ToUpper());
            stackPanel.Children.Add(sectionHeader);

            StackPanel vehicleInformation = new StackPanel
            {
                Orientation = Orientation.Vertical,
                Background = _vehicleInfoBackgroundColor
            };

            // VIN
            StackPanel vin = new StackPanel
            {
                Orientation = Orientation.Horizontal,
            };

            vin.Children.Add(CreateVehicleInformationColumn1("VIN"));
            // A null or empty VIN falls to the parameterless call, which gives the box empty text
            // instead of null. Either way the row still appears, so the user can type a VIN in.
            if (!string.IsNullOrEmpty(_vehicleVin))
                vin.Children.Add(CreateEditableVIN(_vehicleVin));
            else
                vin.Children.Add(CreateEditableVIN());

            vehicleInformation.Children.Add(vin);

            // Other Stuff
            foreach (Item vehicleInfoItem in _vehicleInfoItems)
            {
                // Items named BEN or CodeType in any letter case are skipped. The comparison
                // lower-cases the name, so every item must have a non-null name.
                if (!vehicleInfoItem.name.ToLower().Equals("ben") &&
                    !vehicleInfoItem.name.ToLower().Equals("codetype"))
                {
                    StackPanel stackPane = new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                    };

                    // The item name goes in the first column and its value in the second, the same
                    // label column the editable rows use.
                    stackPane.Children.Add(CreateVehicleInformationColumn1(vehicleInfoItem.name));
                    stackPane.Children.Add(CreateVehicleInformationColumn2(vehicleInfoItem.value));
                    vehicleInformation.Children.Add(stackPane);
                }
            }

            // License Plate
            StackPanel licencesPlate = new StackPanel
            {
                Orientation = Orientation.Horizontal,
            };

            licencesPlate.Children.Add(CreateVehicleInformationColumn1(Properties.Resources.Text_LicensePlate));
            // Same null-or-empty split as the VIN row: a missing plate still yields an empty
            // editable box.
            if (!string.IsNullOrEmpty(_licensePlateNumber))
                licencesPlate.Children.Add(CreateEditableLicensePlateInfo(_licensePlateNumber));
            else
                licencesPlate.Children.Add(CreateEditableLicensePlateInfo());

            vehicleInformation.Children.Add(licencesPlate);

            // Odomter
            StackPanel odometerStackPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
            };

            odometerStackPanel.Children.Add(CreateVehicleInformationColumn1(Properties.Resources.Text_Odometer));
            // A missing odometer reading likewise leaves an empty box for the user to fill.
            if (!string.IsNullOrEmpty(_odometer))
                odometerStackPanel.Children.Add(CreateEditableOdometerInfo(_odometer));
            else
                odometerStackPanel.Children.Add(CreateEditableOdometerInfo());

            vehicleInformation.Children.Add(odometerStackPanel);

            stackPanel.Children.Add(vehicleInformation);

            // Wrapping the panel tree in a BlockUIContainer lets WPF controls sit inside the
            // FlowDocument. It is added after any blocks already created, so the caller's call
            // order decides where the section lands.
            var vehicleInformationContainer = new BlockUIContainer
            {
                Padding = _bodyPadding1,
                Child = stackPanel,
            };

            this.FlowDocument.Blocks.Add(vehicleInformationContainer);
        }

        /// <summary>
        /// MaxLength 17 caps what the user can type. It does not cut text set through the Text
        /// property, so a longer stored VIN is shown in full.
        /// </summary>
        private TextBox CreateEditableVIN(string text = "")
        {
            var tbox = new TextBox
            {
                Margin = _zeroThickness,
                Width = 666,        // Setting the width manually here because if the font changes or the length of the data changes the spacing for the side isn't lined up the way we want it.
                Background = _vehicleInfoBackgroundColor,
                Foreground = Brushes.White,
                BorderThickness = _zeroThickness,
                Text = text,
                MaxLength = 17
            };
            // Both losing focus and the mouse leaving the box save its text, so an edit is written
            // even while the box keeps focus.
            tbox.PreviewLostKeyboardFocus += VinInfo_PreviewLostKeyboardFocus;
            tbox.MouseEnter += VinInfo_MouseEnter;
            tbox.MouseLeave += VinInfo_MouseLeave;
            return tbox;
        }

        /// <summary>
        /// Same layout as the VIN box, but with a 60-character typing limit.
        /// </summary>
        private TextBox CreateEditableLicensePlateInfo(string text = "")
        {
            var tbox = new TextBox
            {
                Margin = _zeroThickness,
                Width = 666,        // Setting the width manually here because if the font changes or the length of the data changes the spacing for the side isn't lined up the way we want it.
                Background = _vehicleInfoBackgroundColor,
                Foreground = Brushes.White,
                BorderThickness = _zeroThickness,
                Text = text,
                MaxLength = 60
            };
            tbox.PreviewLostKeyboardFocus += LicensePlateInfo_PreviewLostKeyboardFocus;
            tbox.MouseEnter += LicensePlateInfo_MouseEnter;
            tbox.MouseLeave += LicensePlateInfo_MouseLeave;
            return tbox;
        }

        /// <summary>
        /// Odometer box, also limited to 60 typed characters and kept as text rather than a number.
        /// </summary>
        private TextBox CreateEditableOdometerInfo(string text = "")
        {
            var tbox = new TextBox
            {
                Margin = _zeroThickness,
                Width = 666,        // Setting the width manually here because if the font changes or the length of the data changes the spacing for the side isn't lined up the way we want it.
                Background = _vehicleInfoBackgroundColor,
                Foreground = Brushes.White,
                BorderThickness = _zeroThickness,
                Text = text,
                MaxLength = 60
            };
            tbox.PreviewLostKeyboardFocus += OdometerInfo_PreviewLostKeyboardFocus;
            tbox.MouseEnter += OdometerInfo_MouseEnter;
            tbox.MouseLeave += OdometerInfo_MouseLeave;
            return tbox;
        }
        /// <summary>
        /// Runs before focus actually moves. The whole VDocData is passed to WriteCodesFile, not
        /// just the VIN. Input such as " ab12 " is saved as "AB12".
        /// </summary>
        private void VinInfo_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                VDocData.VehicleIdentificationNumber = tbox.Text.ToUpper().Trim();
                WriteCodesFile(VDocData);
            }
        }

        /// <summary>
        /// Shows the box as white with black text while hovered; MouseLeave restores the colors.
        /// </summary>
        private void VinInfo_MouseEnter(object sender, MouseEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                tbox.Background = Brushes.White;
                tbox.Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Restores a fixed opaque background and white text, then saves exactly as the focus
        /// handler does. Just moving the mouse out of the box rewrites the codes file, even when
        /// the text is unchanged.
        /// </summary>
        private void VinInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                tbox.Background = new SolidColorBrush(Color.FromArgb(255, 127, 140, 153));
                tbox.Foreground = Brushes.White;
                VDocData.VehicleIdentificationNumber = tbox.Text.ToUpper().Trim();
                WriteCodesFile(VDocData);
            }
        }

        private void LicensePlateInfo_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                // The license plate is normalized the same way: " ab 123 " becomes "AB 123". The
                // inner space survives because Trim only strips the ends.
                VDocData.LicensePlateNumber = tbox.Text.ToUpper().Trim();
                WriteCodesFile(VDocData);
            }
        }

        private void LicensePlateInfo_MouseEnter(object sender, MouseEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                tbox.Background = Brushes.White;
                tbox.Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Same color restore and save as the VIN version, targeting LicensePlateNumber.
        /// </summary>
        private void LicensePlateInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                tbox.Background = new SolidColorBrush(Color.FromArgb(255, 127, 140, 153));
                tbox.Foreground = Brushes.White;
                VDocData.LicensePlateNumber = tbox.Text.ToUpper().Trim();
                WriteCodesFile(VDocData);
            }
        }

        private void OdometerInfo_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                // Odometer text is upper-cased too, so a reading like "12345 km" is stored as
                // "12345 KM".
                VDocData.Odometer = tbox.Text.ToUpper().Trim();
                WriteCodesFile(VDocData);
            }
        }

        private void OdometerInfo_MouseEnter(object sender, MouseEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                tbox.Background = Brushes.White;
                tbox.Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Same color restore and save, targeting Odometer.
        /// </summary>
        private void OdometerInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                tbox.Background = new SolidColorBrush(Color.FromArgb(255, 127, 140, 153));
                tbox.Foreground = Brushes.White;
                VDocData.Odometer = tbox.Text.ToUpper().Trim();
                WriteCodesFile(VDocData);
            }
        }
    }
}
