/*
 * Builds the document title block and lets the user tag the scan as pre-scan or post-scan with two
 * checkboxes that appear only while the mouse is over the title. CreateDocumentTitle reads the
 * current tag from the third data item's CodeScanType, sets the title text and the starting
 * checkbox states, and registers the handlers. The checkbox handlers find the title label and the
 * other checkbox by their child positions, update both the label and CodeScanType, and set
 * IsDirty. The title container's MouseLeave handler hides the checkboxes and writes VDocData to
 * the codes file once if anything changed, so several toggles in one hover produce a single write.
 */
using TALTANOR.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    /// <summary>
    /// A specialized doucment creator for 19.4 Codes File that has the Document Title 
    /// assignment of Pre-Scan and Post-Scan.
    /// </summary>
    public class CodeScanFile_19_4 : CodeScanFile_18_2
    {
        /// <summary>
        /// Set by any checkbox handler that changes CodeScanType. Cleared after the write in
        /// UiCont_MouseLeave and at the start of CreateDocumentTitle.
        /// </summary>
        private bool IsDirty { get; set; }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="codesFile">The codes file to process</param>
        /// <param name="shopInfo">Some shop information</param>
        /// <param name="vdocData">The result of the XML file lining up to a class</param>
        public CodeScanFile_19_4(string codesFile, ShopInfo shopInfo, TALTANOR.Common.VDoc vdocData)
            : base(codesFile, shopInfo, vdocData)
        {
        }

        /// <summary>
        /// Requires VDocSection.DataItems to have at least three entries, since index 2 holds the
        /// scan type.
        /// </summary>
        internal override void CreateDocumentTitle()
        {
            string type = string.Empty;
            string name = string.Empty;
            bool isPrescan = false;
            bool isPostscan = false;
            StackPanel contentLoadModePanel = null;
            StackPanel documentTitlePanel = null;
            string documentTitle = string.Empty;

            IsDirty = false;

            if (VDocData.VDocSection.DataItems[2].CodeScanType != null)
            {
                type = VDocData.VDocSection.DataItems[2].CodeScanType.name;
                name = VDocData.VDocSection.DataItems[2].CodeScanType.value;

                // The tag name is trimmed and lower-cased before matching, so " PreScan ",
                // "prescan" and "PRESCAN" all count. Any other name leaves both flags false.
                if (type.ToLower().Trim().Equals("prescan"))
                {
                    isPrescan = true;
                }
                else if (type.ToLower().Trim().Equals("postscan"))
                {
                    isPostscan = true;
                }
            }

            // Only a recognized tag puts its value on its own line above the base title. An
            // unrecognized name falls to the plain title, so its value is not shown.
            if (isPrescan | isPostscan)
            {
                documentTitle = $"{name}{Environment.NewLine}{Properties.Resources.Text_Title}";
            }
            else
            {
                documentTitle = Properties.Resources.Text_Title;
            }


            // Hidden, unlike Collapsed, keeps the row's space in the layout, so showing it on
            // hover does not push the title down.
            contentLoadModePanel = new StackPanel
            {
                Visibility = Visibility.Hidden,
                Orientation = Orientation.Horizontal
            };

            // IsChecked is set in the initializer, before the handlers are attached. Loading a
            // tagged file therefore fires no Checked event and does not set IsDirty.
            CheckBox preScanCheckBox = new CheckBox
            {
                Margin = _zeroThickness,
                VerticalAlignment = VerticalAlignment.Center,
                IsChecked = isPrescan
            };
            preScanCheckBox.Checked += PreScanCheckbox_Checked;
            preScanCheckBox.Unchecked += PreScanCheckbox_Unchecked;

            Label preScanLabel = new Label
            {
                Margin = new Thickness(3d, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Content = Properties.Resources.Text_Pre_Scan
            };

            CheckBox postScanCheckBox = new CheckBox
            {
                Margin = new Thickness(6d, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                IsChecked = isPostscan
            };
            postScanCheckBox.Checked += PostScanCheckbox_Checked;
            postScanCheckBox.Unchecked += PostScanCheckbox_Unchecked;

            Label postScanLabel = new Label
            {
                Margin = new Thickness(3d, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Content = Properties.Resources.Text_Post_Scan
            };

            // The handlers depend on this order: index 0 is the pre-scan box and index 2 the
            // post-scan box. Inserting a child here shifts those indexes.
            contentLoadModePanel.Children.Add(preScanCheckBox);
            contentLoadModePanel.Children.Add(preScanLabel);
            contentLoadModePanel.Children.Add(postScanCheckBox);
            contentLoadModePanel.Children.Add(postScanLabel);

            documentTitlePanel = new StackPanel
            {
                Orientation = Orientation.Vertical,
                Margin = _zeroThickness
            };

            // For the printer the checkbox row is left out, which makes the title label child 0
            // instead of child 1. UiCont_MouseEnter then meets a Label at index 0, its cast yields
            // null, and nothing is shown.
            if (!_isForPrinter)
            {
                documentTitlePanel.Children.Add(contentLoadModePanel);
            }

            Label titleLabel = new Label
            {
                FontSize = _documentTitleFontSize,
                FontWeight = FontWeights.Bold,
                Foreground = _documentTitleTextColor,
                Content = documentTitle
            };

            // On screen the label must be the second child, because every checkbox handler reads
            // parent.Children[1] to update the title.
            documentTitlePanel.Children.Add(titleLabel);

            BlockUIContainer titleContainer = new BlockUIContainer
            {
                Padding = _bodyPadding1,
            };

            // Entering the title shows the checkbox row; leaving it hides the row and writes any
            // pending change.
            titleContainer.MouseEnter += UiCont_MouseEnter;
            titleContainer.MouseLeave += UiCont_MouseLeave;
            titleContainer.Child = documentTitlePanel;
            this.FlowDocument.Blocks.Add(titleContainer);
        }

        /// <summary>
        /// Walks up from the checkbox to its row and then to the title panel, and picks the title
        /// label and the post-scan box by position.
        /// </summary>
        private void PreScanCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            var preScanCheckBox = sender as CheckBox;
            if (preScanCheckBox != null)
            {
                var leftStackPanel = preScanCheckBox.Parent as StackPanel;
                if (leftStackPanel != null)
                {
                    var parent = leftStackPanel.Parent as StackPanel;
                    if (parent != null)
                    {
                        var documentTitleLabel = parent.Children[1] as Label;
                        var postScanCheckBox = leftStackPanel.Children[2] as CheckBox;
                        if (documentTitleLabel != null || preScanCheckBox != null || postScanCheckBox != null)
                        {
                            if (preScanCheckBox.IsChecked == true)
                            {
                                // If post-scan was checked, clearing it fires
                                // PostScanCheckbox_Unchecked, which resets the label and sets
                                // CodeScanType to null. The lines below then overwrite both with
                                // pre-scan values, so this step must come first.
                                postScanCheckBox.IsChecked = false;
                                documentTitleLabel.Content = $"{Properties.Resources.Text_Pre_Scan}{Environment.NewLine}{Properties.Resources.Text_Title}";
                                // The stored name "PreScan" is one CreateDocumentTitle recognizes
                                // on the next load. The value, which the title shows, comes from
                                // the localized resource.
                                VDocData.VDocSection.DataItems[2].CodeScanType = new CodeScanType
                                {
                                    name = "PreScan",
                                    value = Properties.Resources.Text_Pre_Scan
                                };

                                IsDirty = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the user clears pre-scan or when the post-scan handler clears it. Either way
        /// the tag is dropped and the title returns to the plain text.
        /// </summary>
        private void PreScanCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            var preScanCheckBox = sender as CheckBox;
            if (preScanCheckBox != null)
            {
                var leftStackPanel = preScanCheckBox.Parent as StackPanel;
                if (leftStackPanel != null)
                {
                    var parent = leftStackPanel.Parent as StackPanel;
                    if (parent != null)
                    {
                        var documentTitleLabel = parent.Children[1] as Label;
                        if (documentTitleLabel != null)
                        {
                            documentTitleLabel.Content = Properties.Resources.Text_Title;
                            VDocData.VDocSection.DataItems[2].CodeScanType = null;
                            IsDirty = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of PreScanCheckbox_Checked with the roles swapped; the pre-scan box is found at
        /// index 0 of the row.
        /// </summary>
        private void PostScanCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            var postScanCheckBox = sender as CheckBox;
            if (postScanCheckBox != null)
            {
                var leftStackPanel = postScanCheckBox.Parent as StackPanel;
                if (leftStackPanel != null)
                {
                    var parent = leftStackPanel.Parent as StackPanel;
                    if (parent != null)
                    {
                        var documentTitleLabel = parent.Children[1] as Label;
                        var preScanCheckBox = leftStackPanel.Children[0] as CheckBox;
                        if (documentTitleLabel != null || preScanCheckBox != null || postScanCheckBox != null)
                        {
                            if (postScanCheckBox.IsChecked == true)
                            {
                                // Clearing pre-scan first lets its Unchecked handler null the tag
                                // before the post-scan values below replace it.
                                preScanCheckBox.IsChecked = false;
                                documentTitleLabel.Content = $"{Properties.Resources.Text_Post_Scan}{Environment.NewLine}{Properties.Resources.Text_Title}";
                                VDocData.VDocSection.DataItems[2].CodeScanType = new CodeScanType
                                {
                                    name = "PostScan",
                                    value = Properties.Resources.Text_Post_Scan
                                };

                                IsDirty = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of PreScanCheckbox_Unchecked; unchecking either box leaves the file with no scan
        /// tag.
        /// </summary>
        private void PostScanCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            var postScanCheckBox = sender as CheckBox;
            if (postScanCheckBox != null)
            {
                var leftStackPanel = postScanCheckBox.Parent as StackPanel;
                if (leftStackPanel != null)
                {
                    var parent = leftStackPanel.Parent as StackPanel;
                    if (parent != null)
                    {
                        var documentTitleLabel = parent.Children[1] as Label;
                        if (documentTitleLabel != null)
                        {
                            documentTitleLabel.Content = Properties.Resources.Text_Title;
                            VDocData.VDocSection.DataItems[2].CodeScanType = null;
                            IsDirty = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the checkbox row as child 0 of the title panel and makes it visible. The cast
        /// covers the printer layout, where child 0 is the title label.
        /// </summary>
        private void UiCont_MouseEnter(object sender, MouseEventArgs e)
        {
            var parent = sender as BlockUIContainer;
            if (parent != null)
            {
                var parentStackPanel = parent.Child as StackPanel;
                if (parentStackPanel != null)
                {
                    var contentLoadModePanel = parentStackPanel.Children[0] as StackPanel;
                    if (contentLoadModePanel != null)
                    {
                        contentLoadModePanel.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the row again, then writes VDocData only if a checkbox changed the tag. It clears
        /// IsDirty so the next hover-out does not write again.
        /// </summary>
        private void UiCont_MouseLeave(object sender, MouseEventArgs e)
        {
            var parent = sender as BlockUIContainer;
            if (parent != null)
            {
                var parentStackPanel = parent.Child as StackPanel;
                if (parentStackPanel != null)
                {
                    var contentLoadModePanel = parentStackPanel.Children[0] as StackPanel;
                    if (contentLoadModePanel != null)
                    {
                        contentLoadModePanel.Visibility = Visibility.Hidden;
                    }
                }
            }

            if (IsDirty)
            {
                WriteCodesFile(VDocData);
                IsDirty = false;
            }
        }
    }
}
