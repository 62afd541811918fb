namespace TALTANOR.Host
{
    partial class Shell
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editShopInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moduleToolStrip = new System.Windows.Forms.ToolStrip();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(984, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editShopInfoToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // editShopInfoToolStripMenuItem
            // 
            this.editShopInfoToolStripMenuItem.Name = "editShopInfoToolStripMenuItem";
            this.editShopInfoToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editShopInfoToolStripMenuItem.Text = "Edit Shop Info";
            this.editShopInfoToolStripMenuItem.Click += new System.EventHandler(this.editShopInfoToolStripMenuItem_Click);
            // 
            // moduleToolStrip
            // 
            this.moduleToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.moduleToolStrip.Location = new System.Drawing.Point(0, 24);
            this.moduleToolStrip.Name = "moduleToolStrip";
            this.moduleToolStrip.Size = new System.Drawing.Size(984, 25);
            this.moduleToolStrip.TabIndex = 1;
            // 
            // contentPanel
            // 
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 49);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(984, 612);
            this.contentPanel.TabIndex = 2;
            // 
            // Shell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.moduleToolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Shell";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editShopInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStrip moduleToolStrip;
        private System.Windows.Forms.Panel contentPanel;
    }
}
