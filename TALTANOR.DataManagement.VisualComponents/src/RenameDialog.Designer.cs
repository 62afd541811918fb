using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALTANOR.DataManagement.VisualComponents
{
    partial class RenameDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_okButton = new TALTANOR.Common.Control.TALTANORDialogButton(this.components);
            this.m_cancelButton = new TALTANOR.Common.Control.TALTANORDialogButton(this.components);
            this.m_promptLabel = new Label();
            this.m_NewFileName = new TextBox();
            this.m_addInfoLabel = new Label();
            this.m_buttonPanel = new TALTANOR.Common.Control.TALTANORDialogButtonPanel(this.components);
            this.m_buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_okButton
            // 
            this.m_okButton.ButtonType = TALTANOR.Common.Control.ButtonType.DialogButton;
            this.m_okButton.DialogResult = DialogResult.OK;
            this.m_okButton.Location = new Point(118, 4);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new Size(100, 28);
            this.m_okButton.TabIndex = 0;
            this.m_okButton.Text = "&Ok";
            this.m_okButton.UseVisualStyleBackColor = true;
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.ButtonType = TALTANOR.Common.Control.ButtonType.CancelButton;
            this.m_cancelButton.DialogResult = DialogResult.Cancel;
            this.m_cancelButton.Location = new Point(238, 4);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new Size(100, 28);
            this.m_cancelButton.TabIndex = 1;
            this.m_cancelButton.Text = "&Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            // 
            // m_promptLabel
            // 
            this.m_promptLabel.AutoSize = true;
            this.m_promptLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.m_promptLabel.Location = new Point(17, 19);
            this.m_promptLabel.Name = "m_promptLabel";
            this.m_promptLabel.TabIndex = 3;
            this.m_promptLabel.Text = "xNew File Name:";
            // 
            // m_NewFileName
            // 
            this.m_NewFileName.Location = new Point(153, 16);
            this.m_NewFileName.Name = "m_NewFileName";
            this.m_NewFileName.Size = new Size(249, 20);
            this.m_NewFileName.TabIndex = 2;
            // 
            // m_addInfoLabel
            // 
            this.m_addInfoLabel.AutoSize = true;
            this.m_addInfoLabel.Location = new Point(17, 46);
            this.m_addInfoLabel.Name = "m_addInfoLabel";
            this.m_addInfoLabel.TabIndex = 4;
            this.m_addInfoLabel.Text = "xThe file extension is kept.";
            // 
            // m_buttonPanel
            // 
            this.m_buttonPanel.BorderStyle = BorderStyle.FixedSingle;
            this.m_buttonPanel.Controls.Add(this.m_cancelButton);
            this.m_buttonPanel.Controls.Add(this.m_okButton);
            this.m_buttonPanel.Dock = DockStyle.Bottom;
            this.m_buttonPanel.Location = new Point(0, 72);
            this.m_buttonPanel.Name = "m_buttonPanel";
            this.m_buttonPanel.Size = new Size(418, 38);
            this.m_buttonPanel.TabIndex = 5;
            // 
            // RenameDialog
            // 
            this.AcceptButton = this.m_okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new Size(418, 110);
            this.Controls.Add(this.m_buttonPanel);
            this.Controls.Add(this.m_addInfoLabel);
            this.Controls.Add(this.m_NewFileName);
            this.Controls.Add(this.m_promptLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenameDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "xRename File";
            this.m_buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TALTANOR.Common.Control.TALTANORDialogButton m_okButton;
        private TALTANOR.Common.Control.TALTANORDialogButton m_cancelButton;
        private Label m_promptLabel;
        public TextBox m_NewFileName;
        private Label m_addInfoLabel;
        private TALTANOR.Common.Control.TALTANORDialogButtonPanel m_buttonPanel;
    }
}
