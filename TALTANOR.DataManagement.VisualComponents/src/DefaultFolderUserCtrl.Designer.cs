using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALTANOR.DataManagement.VisualComponents;

namespace TALTANOR.DataManagement.VisualComponents
{
    partial class DefaultFolderUserCtrl
    {/// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private ImageList imgListDevice;
        private ToolStrip tsShortcutButtons;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DefaultFolderUserCtrl));
            this.imgListDevice = new ImageList(this.components);
            this.tsShortcutButtons = new ToolStrip();
            this.SuspendLayout();
            // 
            // imgListDevice
            // 
            this.imgListDevice.ImageStream = ((ImageListStreamer)(resources.GetObject("imgListDevice.ImageStream")));
            this.imgListDevice.TransparentColor = Color.Transparent;
            this.imgListDevice.Images.SetKeyName(0, "Ethos_folder_16x16.png");
            this.imgListDevice.Images.SetKeyName(1, "Modis_folder_16x16.png");
            this.imgListDevice.Images.SetKeyName(2, "Solus_folder_16x16.png");
            this.imgListDevice.Images.SetKeyName(3, "Solus_Pro_Folder_16x16.png");
            this.imgListDevice.Images.SetKeyName(4, "Vantage_folder_16x16.png");
            this.imgListDevice.Images.SetKeyName(5, "Tree16x16.png");
            this.imgListDevice.Images.SetKeyName(6, "shortcut_Tree16x16.png");
            this.imgListDevice.Images.SetKeyName(7, "shortcut_24x24.png");
            // 
            // tsShortcutButtons
            // 
            this.tsShortcutButtons.AutoSize = false;
            this.tsShortcutButtons.BackColor = Color.Transparent;
            this.tsShortcutButtons.Dock = DockStyle.Fill;
            this.tsShortcutButtons.GripStyle = ToolStripGripStyle.Hidden;
            this.tsShortcutButtons.ImageScalingSize = new Size(20, 20);
            this.tsShortcutButtons.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsShortcutButtons.Location = new Point(0, 0);
            this.tsShortcutButtons.Name = "tsShortcutButtons";
            this.tsShortcutButtons.Size = new Size(203, 258);
            this.tsShortcutButtons.TabIndex = 1;
            this.tsShortcutButtons.Text = "tsShortcutButtons";
            // 
            // DefaultFolderUserCtrl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tsShortcutButtons);
            this.Name = "DefaultFolderUserCtrl";
            this.Size = new Size(203, 258);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
