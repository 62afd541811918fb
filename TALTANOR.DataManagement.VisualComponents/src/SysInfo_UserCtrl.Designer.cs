using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALTANOR.DataManagement.VisualComponents
{
    partial class SysInfo_UserCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_sysInfo_serialNum_label = new Label();
            this.m_sysInfo_bundleNum_label = new Label();
            this.m_sysInfo_VersionNum_label = new Label();
            this.m_sysInfo_SubStatus_label = new Label();
            this.m_sysInfo_serialNum_textBox = new TextBox();
            this.m_sysInfo_bundleNum_textBox = new TextBox();
            this.m_sysInfo_VersionNum_textBox = new TextBox();
            this.m_sysInfo_SubStatus_textBox = new TextBox();
            this.SuspendLayout();
            // 
            // m_sysInfo_serialNum_label
            // 
            this.m_sysInfo_serialNum_label.AutoSize = true;
            this.m_sysInfo_serialNum_label.Location = new Point(20, 23);
            this.m_sysInfo_serialNum_label.Name = "m_sysInfo_serialNum_label";
            this.m_sysInfo_serialNum_label.TabIndex = 0;
            this.m_sysInfo_serialNum_label.Text = "xSerial Number:";
            // 
            // m_sysInfo_serialNum_textBox
            // 
            this.m_sysInfo_serialNum_textBox.Location = new Point(170, 20);
            this.m_sysInfo_serialNum_textBox.Name = "m_sysInfo_serialNum_textBox";
            this.m_sysInfo_serialNum_textBox.ReadOnly = true;
            this.m_sysInfo_serialNum_textBox.Size = new Size(200, 20);
            this.m_sysInfo_serialNum_textBox.TabIndex = 1;
            // 
            // m_sysInfo_bundleNum_label
            // 
            this.m_sysInfo_bundleNum_label.AutoSize = true;
            this.m_sysInfo_bundleNum_label.Location = new Point(20, 53);
            this.m_sysInfo_bundleNum_label.Name = "m_sysInfo_bundleNum_label";
            this.m_sysInfo_bundleNum_label.TabIndex = 2;
            this.m_sysInfo_bundleNum_label.Text = "xBundle Number:";
            // 
            // m_sysInfo_bundleNum_textBox
            // 
            this.m_sysInfo_bundleNum_textBox.Location = new Point(170, 50);
            this.m_sysInfo_bundleNum_textBox.Name = "m_sysInfo_bundleNum_textBox";
            this.m_sysInfo_bundleNum_textBox.ReadOnly = true;
            this.m_sysInfo_bundleNum_textBox.Size = new Size(200, 20);
            this.m_sysInfo_bundleNum_textBox.TabIndex = 3;
            // 
            // m_sysInfo_VersionNum_label
            // 
            this.m_sysInfo_VersionNum_label.AutoSize = true;
            this.m_sysInfo_VersionNum_label.Location = new Point(20, 83);
            this.m_sysInfo_VersionNum_label.Name = "m_sysInfo_VersionNum_label";
            this.m_sysInfo_VersionNum_label.TabIndex = 4;
            this.m_sysInfo_VersionNum_label.Text = "xVersion Number:";
            // 
            // m_sysInfo_VersionNum_textBox
            // 
            this.m_sysInfo_VersionNum_textBox.Location = new Point(170, 80);
            this.m_sysInfo_VersionNum_textBox.Name = "m_sysInfo_VersionNum_textBox";
            this.m_sysInfo_VersionNum_textBox.ReadOnly = true;
            this.m_sysInfo_VersionNum_textBox.Size = new Size(200, 20);
            this.m_sysInfo_VersionNum_textBox.TabIndex = 5;
            // 
            // m_sysInfo_SubStatus_label
            // 
            this.m_sysInfo_SubStatus_label.AutoSize = true;
            this.m_sysInfo_SubStatus_label.Location = new Point(20, 113);
            this.m_sysInfo_SubStatus_label.Name = "m_sysInfo_SubStatus_label";
            this.m_sysInfo_SubStatus_label.TabIndex = 6;
            this.m_sysInfo_SubStatus_label.Text = "xSubscription Status:";
            // 
            // m_sysInfo_SubStatus_textBox
            // 
            this.m_sysInfo_SubStatus_textBox.Location = new Point(170, 110);
            this.m_sysInfo_SubStatus_textBox.Name = "m_sysInfo_SubStatus_textBox";
            this.m_sysInfo_SubStatus_textBox.ReadOnly = true;
            this.m_sysInfo_SubStatus_textBox.Size = new Size(200, 20);
            this.m_sysInfo_SubStatus_textBox.TabIndex = 7;
            // 
            // SysInfo_UserCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_sysInfo_serialNum_label);
            this.Controls.Add(this.m_sysInfo_serialNum_textBox);
            this.Controls.Add(this.m_sysInfo_bundleNum_label);
            this.Controls.Add(this.m_sysInfo_bundleNum_textBox);
            this.Controls.Add(this.m_sysInfo_VersionNum_label);
            this.Controls.Add(this.m_sysInfo_VersionNum_textBox);
            this.Controls.Add(this.m_sysInfo_SubStatus_label);
            this.Controls.Add(this.m_sysInfo_SubStatus_textBox);
            this.Name = "SysInfo_UserCtrl";
            this.Size = new Size(400, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label m_sysInfo_serialNum_label;
        private Label m_sysInfo_bundleNum_label;
        private Label m_sysInfo_VersionNum_label;
        private Label m_sysInfo_SubStatus_label;
        public TextBox m_sysInfo_serialNum_textBox;
        public TextBox m_sysInfo_bundleNum_textBox;
        public TextBox m_sysInfo_VersionNum_textBox;
        public TextBox m_sysInfo_SubStatus_textBox;
    }
}
